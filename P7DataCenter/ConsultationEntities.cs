/*
 * Adds nullable columns to six entity classes declared in Entities.cs; since each class is
 * partial, the two halves compile into one class, so the [Key] set in Entities.cs stays the only
 * key and these properties map to the same table.
 */
using System;

namespace P7DataCenter
{
    // The consultation area's columns beyond Entities.cs: the appointment each row belongs to,
    // the catalogues' agency, code and order, the audit and validation stamps.

    public partial class Appointment
    {
        /// <summary>
        /// Both are nullable and are set on their own; nothing here makes one depend on the other.
        /// </summary>
        public string Appo_ValidatedBy { get; set; }
        public DateTime? Appo_ValidatedDate { get; set; }
    }

    public partial class ActeDetail
    {
        public string Acde_AppointmentID { get; set; }
        public string Acde_CreatedBy { get; set; }
        public DateTime? Acde_CreatedDate { get; set; }
        public string Acde_UpdatedBy { get; set; }
        public DateTime? Acde_UpdatedDate { get; set; }
        /// <summary>
        /// Tri-state, so a filter written as Acde_Deleted == true and one written as != true
        /// disagree on rows that hold null.
        /// </summary>
        public bool? Acde_Deleted { get; set; }
    }

    public partial class Interrogatory
    {
        public string Inter_AppointmentID { get; set; }
        public string Inter_CreatedBy { get; set; }
        public DateTime? Inter_CreatedDate { get; set; }
        public string Inter_UpdatedBy { get; set; }
        public DateTime? Inter_UpdatedDate { get; set; }
    }

    public partial class InterrogatoryHeader
    {
        public string Inhe_AgencyID { get; set; }
        public string Inhe_Code { get; set; }
        public int? Inhe_Order { get; set; }
    }

    public partial class InterrogatoryChild
    {
        public int? Inch_Order { get; set; }
    }

    public partial class PrescriptionHeader
    {
        public string Prhe_AgencyID { get; set; }
        public int? Prhe_Order { get; set; }
    }

    public partial class PrescriptionLine
    {
        public string Prli_HeaderID { get; set; }
        public int? Prli_Order { get; set; }
    }
}
