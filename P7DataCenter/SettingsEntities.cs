namespace P7DataCenter
{
    // The settings area's columns beyond Entities.cs: whose rights a row holds. The catalogues'
    // order columns (Inhe_Order, Inch_Order, Prhe_Order, Prli_Order) are in ConsultationEntities.cs.

    public partial class ProfilScreenConfiguration
    {
        public string Screen_ProfilID { get; set; }
        public string Screen_Code { get; set; }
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
