namespace P7DataCenter
{
    // The settings area's columns beyond Entities.cs: whose rights a row holds, and the saved
    // order of the catalogues (list position, set by the drag panel).

    public partial class ProfilScreenConfiguration
    {
        public string Screen_ProfilID { get; set; }
        public string Screen_Code { get; set; }
    }

    public partial class InterrogatoryHeader
    {
        public int? Inhe_Order { get; set; }
    }

    public partial class InterrogatoryChild
    {
        public int? Inch_Order { get; set; }
    }

    public partial class PrescriptionHeader
    {
        public int? Prhe_Order { get; set; }
    }

    public partial class PrescriptionLine
    {
        public int? Prli_Order { get; set; }
    }
}

namespace P7DataCenter.Models
{
    public partial class ProfilFieldConfiguration
    {
        public string Conf_ProfilID { get; set; }
        public string Conf_FieldName { get; set; }
    }
}
