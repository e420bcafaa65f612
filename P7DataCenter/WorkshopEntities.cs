using System.ComponentModel.DataAnnotations;

namespace P7DataCenter.Models
{
    // The workshop's tables: a project's choices (its template, form, orthesis model, base and
    // covering), its correction pieces and its thermo pieces (WorkshopProject_ThermoPieces, by
    // Thpi_ProjectID). The stored projects are the project templates, kept under their name.
    // Ids and materials are the workshop service's; the material names are kept as chosen.

    public partial class WorkshopProject
    {
        [Key]
        public string Proj_ID { get; set; }
        public string Proj_Name { get; set; }
        public int? Proj_MACTemplateID { get; set; }
        public int? Proj_FormID { get; set; }
        public int? Proj_ModelID { get; set; }
        public int? Proj_TemplateMaterialID { get; set; }
        public string Proj_TemplateMaterialName { get; set; }
        public decimal? Proj_TemplateThickness { get; set; }
        public int? Proj_RecoverMaterialID { get; set; }
        public string Proj_RecoverMaterialName { get; set; }
        public decimal? Proj_RecoverMaterialThickness { get; set; }
    }

    /// <summary>
    /// A correction piece placed on a foot (Left, Right or Both); a milled piece has no size or
    /// material.
    /// </summary>
    public partial class WorkshopProject_Pieces
    {
        [Key]
        public string Prpi_ID { get; set; }
        public string Prpi_ProjectID { get; set; }
        public int? Prpi_PieceID { get; set; }
        public string Prpi_PieceDisplay { get; set; }
        public string Prpi_Foot { get; set; }
        public int? Prpi_Size { get; set; }
        public int? Prpi_MaterialID { get; set; }
        public string Prpi_MaterialName { get; set; }
    }

    public partial class WorkshopProject_ThermoPieces
    {
        public string Thpi_ProjectID { get; set; }
        public string Thpi_PieceDisplay { get; set; }
        public string Thpi_ImagePath { get; set; }
        public string Thpi_Foot { get; set; }
        public int? Thpi_MaterialID { get; set; }
        public string Thpi_MaterialName { get; set; }
        public decimal? Thpi_Thickness { get; set; }
    }

    public partial class ProjectTemplateVM
    {
        public string ID { get; set; }
    }
}
