using System;
using System.ComponentModel.DataAnnotations;

namespace P7DataCenter
{
    public partial class Patient
    {
        public string Pati_MailAddress { get; set; }
        public string Pati_Template { get; set; }
    }

    /// <summary>
    /// One row per member of a household; the members of one household share Foy_FoyerID.
    /// </summary>
    public partial class Foyer
    {
        public string Foy_FoyerID { get; set; }
    }

    public partial class Reminder
    {
        public bool? Remi_Deleted { get; set; }
    }

    public partial class PatientEvents
    {
        public bool? Event_Deleted { get; set; }
    }

    public partial class Documents
    {
        public bool? Docu_Deleted { get; set; }
    }

    public partial class Pathology
    {
        public bool? Path_Deleted { get; set; }
    }

    /// <summary>
    /// A prescriber of the patient's medical team (GetPrescriberLinksOfPatient).
    /// </summary>
    public partial class PatientPrescriber
    {
        [Key]
        public string PaPr_ID { get; set; }
        public string PaPr_PatientID { get; set; }
        public string PaPr_PrescriberID { get; set; }
        public bool? PaPr_MainDoctor { get; set; }
    }

    /// <summary>
    /// A pathology of the patient's: its tag is on in the Pedicury place.
    /// </summary>
    public partial class PatientPathology
    {
        [Key]
        public string PaPa_ID { get; set; }
        public string PaPa_PatientID { get; set; }
        public string PaPa_PathologyID { get; set; }
    }
}
