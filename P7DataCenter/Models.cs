/*
 * View models for workshop pieces, materials, report items, the protocoled-exam screens and the
 * medical team, plus two keyed tables that PodosatContext maps. Only WorkshopProject_ThermoPieces
 * and ProfilFieldConfiguration carry [Key]; the other classes are plain holders with no behaviour.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace P7DataCenter.Models
{
    public partial class PieceVM
    {
        /// <summary>
        /// The underlying values are Left 0, Right 1, Both 2 and None 3, so a SelectedFoot never
        /// set reads as Left, not None.
        /// </summary>
        public enum WhichFoot { Left, Right, Both, None }
        public string UniqueID { get; set; }
        public bool BySize { get; set; }
        public int DesiredSize { get; set; }
        public string Display { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// An int, unlike the string keys of the entities;
        /// WorkshopProject_ThermoPieces.Thpi_PieceID is the matching int?.
        /// </summary>
        public int PieceID { get; set; }
        public string PieceType { get; set; }
        public decimal? Price { get; set; }
        public WhichFoot SelectedFoot { get; set; }
        public int SelectedMaterialID { get; set; }
        public decimal? SelectedThickness { get; set; }
    }

    public partial class ReportItemVM
    {
        public string ID { get; set; }
        public string Code { get; set; }
        public string Display { get; set; }
    }

    public partial class MaterialVM
    {
        public int ID { get; set; }
        public string Hardness { get; set; }
        public string ImagePath { get; set; }
        public string MaterialRef { get; set; }
        public string Name { get; set; }
        public decimal SelectedThickness { get; set; }
        /// <summary>
        /// An array of nullable decimals, so entries may be null; SelectedThickness is a plain
        /// decimal and reads 0 until it is set.
        /// </summary>
        public decimal?[] Thicknesses { get; set; }
    }

    public partial class VisioVM
    {
        public DateTime Date { get; set; }
        public string Name { get; set; }
        public string RootPath { get; set; }
    }

    public partial class ProjectTemplateVM
    {
        public string Display { get; set; }
        public string ImagePath { get; set; }
    }

    public partial class EpQuestionVM
    {
        public string Preq_ID { get; set; }
        public string Display { get; set; }
        public string ResponseText { get; set; }
        public int? Score { get; set; }
    }

    public partial class EpHeaderVM
    {
        public string Preh_ID { get; set; }
        public string Display { get; set; }
        /// <summary>
        /// Nullable ints, so a header with nothing scored can keep CalculatedScore null rather than
        /// 0; ResponseCoef is text, not a number.
        /// </summary>
        public int? CalculatedScore { get; set; }
        public int? Preh_MaxScore { get; set; }
        public string ResponseCoef { get; set; }
    }

    public partial class EpChildVM
    {
        public string Prec_ID { get; set; }
        public string Display { get; set; }
    }

    public partial class EpAnswerVM
    {
        public string Prpa_ID { get; set; }
        public bool Checked { get; set; }
        public string Display { get; set; }
        public int? Prpa_Score { get; set; }
    }

    public partial class EPResumeVM
    {
        public string HeaderID { get; set; }
        public string Display { get; set; }
        public int? Score { get; set; }
        public int? MaxScore { get; set; }
    }

    public partial class MedicalTeamVM
    {
        public string PrescriptorID { get; set; }
        public string FullName { get; set; }
        public bool MainDoctor { get; set; }
        public string Profession { get; set; }
    }

    public partial class WorkshopProject_ThermoPieces
    {
        /// <summary>
        /// The [Key] lets EF Core map this class through its DbSet in PodosatContext.cs; without
        /// it, building the model would fail.
        /// </summary>
        [Key]
        public string Thpi_ID { get; set; }
        public int? Thpi_PieceID { get; set; }
        public string Thpi_PieceType { get; set; }
    }

    public partial class ProfilVM
    {
        public string ID { get; set; }
        public string Code { get; set; }
        public string Display { get; set; }
    }

    public partial class ProfilFieldConfiguration
    {
        [Key]
        public string Conf_ID { get; set; }
        /// <summary>
        /// Three tri-state flags; a null allows or denies only once the caller's test decides how
        /// to treat it.
        /// </summary>
        public bool? Conf_View { get; set; }
        public bool? Conf_Edit { get; set; }
        public bool? Conf_Required { get; set; }
    }

    public partial class CustomLookupItem
    {
        /// <summary>
        /// Typed as object, so a value type stored here is boxed and must be cast back to its exact
        /// type; a boxed int read as (long) throws.
        /// </summary>
        public object Value { get; set; }
        public string Unit { get; set; }
    }
}
