/*
 * Declares the EF Core entity classes of the local database, one per table, plus a few view and
 * mail shapes. Each mapped class names its key with [Key], because names like Acte_ID do not fit
 * EF Core's Id or TypeId convention, and building the model fails for a DbSet entity without a
 * key. Rows refer to one another only through string ID columns such as Appo_PatientID, since no
 * class here has a navigation property, so related rows are read by matching those strings. Nearly
 * every value column is nullable, so a null read from the database reaches callers unchanged.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace P7DataCenter
{
    public partial class Acte
    {
        /// <summary>
        /// The key is a string, and EF Core does not generate string keys by convention, so each
        /// new row needs its ID set before it is saved.
        /// </summary>
        [Key]
        public string Acte_ID { get; set; }
        public string Acte_CreatedBy { get; set; }
        public DateTime? Acte_CreatedDate { get; set; }
        /// <summary>
        /// A bool? holds three distinct values (null, false and true), so a test must choose
        /// between == true and != true according to how a null row should count.
        /// </summary>
        public bool? Acte_Deleted { get; set; }
        public string Acte_Description { get; set; }
        /// <summary>
        /// Adding a null decimal? to any amount yields null, so a sum over several rows must decide
        /// how nulls count.
        /// </summary>
        public decimal? Acte_TTC { get; set; }
    }

    public partial class ActeDetail
    {
        [Key]
        public string Acde_ID { get; set; }
        public string Acde_LineDescription { get; set; }
        /// <summary>
        /// Quantity is an int? and the amount a decimal?, so 2 * 12.50m gives 25.00 only when both
        /// are set; a null in either makes the product null.
        /// </summary>
        public int? Acde_Quantity { get; set; }
        public decimal? Acde_TTC { get; set; }
    }

    public partial class Appointment
    {
        [Key]
        public string Appo_ID { get; set; }
        public string Appo_CreatedBy { get; set; }
        public DateTime? Appo_CreatedDate { get; set; }
        public string Appo_UpdatedBy { get; set; }
        public DateTime? Appo_UpdatedDate { get; set; }
        public bool? Appo_Deleted { get; set; }
        /// <summary>
        /// This is an int? while AppointmentType.Apty_Duration is a short?, so copying a type's
        /// duration into it widens implicitly.
        /// </summary>
        public int? Appo_Duration { get; set; }
        public string Appo_PatientID { get; set; }
        /// <summary>
        /// Spelled differently from the Practitioner class's Prac_ columns; LINQ and SQL must use
        /// this exact name.
        /// </summary>
        public string Appo_PracticionnerID { get; set; }
        public string Appo_Room { get; set; }
        public DateTime? Appo_StartDate { get; set; }
        public string Appo_Status { get; set; }
        public string Appo_Subject { get; set; }
        public string Appo_TypeID { get; set; }
    }

    public partial class VAppointment
    {
        /// <summary>
        /// No [Key] here: the class repeats Appo_ID as a plain property and combines appointment
        /// columns with Pati_FullName, PatientPhone and Prac_FullName.
        /// </summary>
        public string Appo_ID { get; set; }
        public int? Appo_Duration { get; set; }
        public string Appo_Motif { get; set; }
        public string Appo_PatientID { get; set; }
        public string Appo_Room { get; set; }
        public DateTime? Appo_StartDate { get; set; }
        public string Appo_Status { get; set; }
        public string Appo_Subject { get; set; }
        public string Pati_FullName { get; set; }
        public string PatientPhone { get; set; }
        public string Prac_FullName { get; set; }
    }

    public partial class AppointmentType
    {
        [Key]
        public string Apty_ID { get; set; }
        public string Apty_CreatedBy { get; set; }
        public DateTime? Apty_CreatedDate { get; set; }
        public string Apty_UpdatedBy { get; set; }
        public DateTime? Apty_UpdatedDate { get; set; }
        public bool? Apty_Deleted { get; set; }
        /// <summary>
        /// A short? holds at most 32767, so assigning an int back needs an explicit cast, and in an
        /// unchecked context 40000 becomes -25536.
        /// </summary>
        public short? Apty_Duration { get; set; }
        public string Apty_Label { get; set; }
        public string Apty_RoomCode { get; set; }
    }

    public partial class City
    {
        [Key]
        public string City_ID { get; set; }
        public string City_CountryCode { get; set; }
        public string City_Name { get; set; }
        public string City_PostCode { get; set; }
    }

    public partial class CurrentSelection
    {
        [Key]
        public string Select_ID { get; set; }
        /// <summary>
        /// The three IDs are separate nullable strings, so a selection can name a patient while its
        /// appointment ID stays null.
        /// </summary>
        public string Select_AppointmentID { get; set; }
        public string Select_PCName { get; set; }
        public string Select_PatientID { get; set; }
        public string Select_PractitionerID { get; set; }
    }

    public partial class CustomCaption
    {
        [Key]
        public string Capt_ID { get; set; }
        /// <summary>
        /// CaptionVM carries this same code, family and order; Capt_ID alone is the table key.
        /// </summary>
        public string Capt_Code { get; set; }
        public string Capt_Family { get; set; }
        public string Capt_Tag { get; set; }
        public int? Capt_Order { get; set; }
        /// <summary>
        /// Twelve nullable text columns that differ only in their suffix; supporting another suffix
        /// means adding a property here and a column to the table.
        /// </summary>
        public string Capt_FR { get; set; }
        public string Capt_EN { get; set; }
        public string Capt_DE { get; set; }
        public string Capt_ES { get; set; }
        public string Capt_IT { get; set; }
        public string Capt_PT { get; set; }
        public string Capt_PL { get; set; }
        public string Capt_TR { get; set; }
        public string Capt_NL { get; set; }
        public string Capt_JA { get; set; }
        public string Capt_CH { get; set; }
        public string Capt_CS { get; set; }
    }

    public partial class Documents
    {
        [Key]
        public string Docu_ID { get; set; }
        public string Docu_CreatedBy { get; set; }
        public DateTime? Docu_CreatedDate { get; set; }
        public string Docu_UpdatedBy { get; set; }
        public DateTime? Docu_UpdatedDate { get; set; }
        /// <summary>
        /// Docu_Date is a column of its own, apart from the CreatedDate and UpdatedDate stamps, so
        /// setting those stamps leaves it untouched.
        /// </summary>
        public DateTime? Docu_Date { get; set; }
        public string Docu_Description { get; set; }
        public string Docu_Name { get; set; }
        public string Docu_PatientID { get; set; }
    }

    public partial class Ex_ShoeBrands
    {
        [Key]
        public string Brand_ID { get; set; }
        public bool? Brand_Deleted { get; set; }
        public string Brand_Name { get; set; }
    }

    public partial class Ex_ShoeModels
    {
        [Key]
        public string Model_ID { get; set; }
        public string Model_BrandID { get; set; }
        public bool? Model_Deleted { get; set; }
        public string Model_Name { get; set; }
    }

    public partial class Foyer
    {
        [Key]
        public string Foy_ID { get; set; }
        /// <summary>
        /// Each row links one member ID to a role; Foy_FoyerID, which groups the rows of one
        /// household, is declared in PatientsEntities.cs.
        /// </summary>
        public string Foy_MemberID { get; set; }
        public string Foy_Role { get; set; }
    }

    public partial class Interrogatory
    {
        [Key]
        public string Inter_ID { get; set; }
        public string Inter_Comment { get; set; }
        /// <summary>
        /// The appointment link and the audit stamps of this class are declared in
        /// ConsultationEntities.cs.
        /// </summary>
        public string Inter_HeaderID { get; set; }
    }

    public partial class InterrogatoryChild
    {
        [Key]
        public string Inch_ID { get; set; }
        public string Inch_CreatedBy { get; set; }
        public DateTime? Inch_CreatedDate { get; set; }
        public string Inch_HeaderID { get; set; }
        public string Inch_Label { get; set; }
    }

    public partial class InterrogatoryHeader
    {
        [Key]
        public string Inhe_ID { get; set; }
        public string Inhe_Text { get; set; }
    }

    public partial class MailBarVM
    {
        /// <summary>
        /// No [Key] here; if one of these strings is passed as a MailModel address list, MailHelper
        /// splits it on ';' and ','.
        /// </summary>
        public string PatientMail { get; set; }
        public string PrescriberMail { get; set; }
        public string SentByMail { get; set; }
    }

    public partial class MailConfiguration
    {
        [Key]
        public string Mail_ID { get; set; }
        /// <summary>
        /// Holds the output of PasswordEncyripter.Encrypt, which is the Base64 of a 16-byte IV
        /// followed by the ciphertext; SendMail decrypts it before building the SMTP credential.
        /// </summary>
        public string Mai_Password { get; set; }
        public string Mail_OutgoingServer { get; set; }
        /// <summary>
        /// When the port is null SendMail uses 25, and Mail_SSL turns SSL on only when it is true,
        /// so a null counts as off.
        /// </summary>
        public int? Mail_Port { get; set; }
        public bool? Mail_SSL { get; set; }
        /// <summary>
        /// SendMail uses this both as the From address, with Mail_Title as its display name, and as
        /// the credential user name.
        /// </summary>
        public string Mail_Sender { get; set; }
        public string Mail_Title { get; set; }
    }

    public partial class MailModels
    {
        [Key]
        public string Mamo_ID { get; set; }
        public string Mamo_Body { get; set; }
        public string Mamo_Subject { get; set; }
    }

    public partial class Parameter
    {
        [Key]
        public string Param_ID { get; set; }
        public string Param_AgencyID { get; set; }
        public string Param_CreatedBy { get; set; }
        public DateTime? Param_CreatedDate { get; set; }
        public string Param_Name { get; set; }
        public string Param_PractitionerID { get; set; }
        /// <summary>
        /// A string whatever the setting holds, so readers must parse numbers or flags themselves.
        /// </summary>
        public string Param_Value { get; set; }
    }

    public partial class Pathology
    {
        [Key]
        public string Path_ID { get; set; }
        public string Path_AgencyID { get; set; }
        public string Path_CreatedBy { get; set; }
        public DateTime? Path_CreatedDate { get; set; }
        public string Path_UpdatedBy { get; set; }
        public DateTime? Path_UpdatedDate { get; set; }
        public string Path_Name { get; set; }
        /// <summary>
        /// Three nullable byte columns, each from 0 to 255; any of them may be null on its own.
        /// </summary>
        public byte? Path_R { get; set; }
        public byte? Path_G { get; set; }
        public byte? Path_B { get; set; }
    }

    public partial class Patient
    {
        [Key]
        public string Pati_ID { get; set; }
        /// <summary>
        /// Stored beside the first and last names; nothing in this class keeps it in step when
        /// either name changes.
        /// </summary>
        public string Pati_FullName { get; set; }
        public string Pati_FirstName { get; set; }
        public string Pati_LastName { get; set; }
        public DateTime? Pati_BirthDate { get; set; }
        public string Pati_Gender { get; set; }
        /// <summary>
        /// A decimal? here, while PatientVM takes an int, so (int)42.5m gives 42 and the fraction
        /// is lost.
        /// </summary>
        public decimal? Pati_FootSize { get; set; }
        public string Pati_MobileNumber { get; set; }
        public string Pati_PhoneNumber { get; set; }
    }

    public partial class VPatient
    {
        /// <summary>
        /// Only the ID is declared, and there is no [Key].
        /// </summary>
        public string Pati_ID { get; set; }
    }

    public partial class PatientEvents
    {
        [Key]
        public string Event_ID { get; set; }
        public string Event_CreatedBy { get; set; }
        public DateTime? Event_CreatedDate { get; set; }
        public string Event_UpdatedBy { get; set; }
        public DateTime? Event_UpdatedDate { get; set; }
        public DateTime? Event_Date { get; set; }
        public string Event_DocumentPath { get; set; }
        public string Event_Info { get; set; }
        public string Event_PatientID { get; set; }
        public string Event_Type { get; set; }
    }

    public partial class Payments
    {
        [Key]
        public string Paym_ID { get; set; }
        /// <summary>
        /// The check number is a string, so leading zeros such as 00123 are kept.
        /// </summary>
        public decimal? Paym_Amount { get; set; }
        public string Paym_CheckNumber { get; set; }
        public string Paym_Method { get; set; }
    }

    public partial class PodosatVersions
    {
    }

    public partial class Practitioner
    {
        [Key]
        public string Prac_ID { get; set; }
        public string Prac_AgencyID { get; set; }
        public string Prac_MailAddress { get; set; }
        public string Prac_ProfilID { get; set; }
        public string Prac_FullName { get; set; }
        public string Prac_Country { get; set; }
    }

    public partial class Prescriber
    {
        [Key]
        public string Pres_ID { get; set; }
        /// <summary>
        /// Pres_ADELI and Pres_RPPS are plain strings; nothing here checks their format.
        /// </summary>
        public string Pres_ADELI { get; set; }
        public string Pres_Address1 { get; set; }
        public string Pres_AgencyID { get; set; }
        public string Pres_CityID { get; set; }
        public string Pres_CountryID { get; set; }
        public string Pres_CreatedBy { get; set; }
        public DateTime? Pres_CreatedDate { get; set; }
        public string Pres_UpdatedBy { get; set; }
        public DateTime? Pres_UpdatedDate { get; set; }
        public bool? Pres_Deleted { get; set; }
        public string Pres_FirstName { get; set; }
        public string Pres_LastName { get; set; }
        public string Pres_FullName { get; set; }
        public string Pres_IDNumber { get; set; }
        public string Pres_MailAddress { get; set; }
        public string Pres_PhoneNumber { get; set; }
        public string Pres_SecondPhoneNumber { get; set; }
        public string Pres_PostCode { get; set; }
        public string Pres_Profession { get; set; }
        public string Pres_RPPS { get; set; }
        public string Pres_Title { get; set; }
    }

    public partial class VPrescriber
    {
        /// <summary>
        /// No [Key]; in place of Prescriber's city and country IDs it carries City_Name and
        /// Pres_Country, and it adds Pres_Speciality.
        /// </summary>
        public string Pres_ID { get; set; }
        public string City_Name { get; set; }
        public string Pres_ADELI { get; set; }
        public string Pres_Address1 { get; set; }
        public string Pres_Country { get; set; }
        public string Pres_FirstName { get; set; }
        public string Pres_LastName { get; set; }
        public string Pres_FullName { get; set; }
        public string Pres_MailAddress { get; set; }
        public string Pres_PhoneNumber { get; set; }
        public string Pres_SecondPhoneNumber { get; set; }
        public string Pres_PostCode { get; set; }
        public string Pres_RPPS { get; set; }
        public string Pres_Speciality { get; set; }
    }

    public partial class PrescriptionHeader
    {
        [Key]
        public string Prhe_ID { get; set; }
        public string Prhe_Display { get; set; }
    }

    public partial class PrescriptionLine
    {
        [Key]
        public string Prli_ID { get; set; }
        public string Prli_Display { get; set; }
    }

    public partial class Prescriptions
    {
        /// <summary>
        /// The columns use two prefixes, Prit_ and Pres_, and Pres_ is also Prescriber's prefix, so
        /// a column name alone does not tell which class owns it.
        /// </summary>
        [Key]
        public string Prit_ID { get; set; }
        public string Prit_CreatedBy { get; set; }
        public DateTime? Prit_CreatedDate { get; set; }
        public string Prit_LineID { get; set; }
        public int? Prit_Quantity { get; set; }
        public string Prit_Unit { get; set; }
        public string Pres_AppointmentID { get; set; }
        public string Pres_HeaderID { get; set; }
        public string Pres_Comment { get; set; }
        public string Pres_During { get; set; }
        /// <summary>
        /// Four separate tri-state flags; any mix of them may be set at once.
        /// </summary>
        public bool? Pres_Morning { get; set; }
        public bool? Pres_Noon { get; set; }
        public bool? Pres_Evening { get; set; }
        public bool? Pres_WhenHurts { get; set; }
        public string Pres_Way { get; set; }
    }

    public partial class Reminder
    {
        [Key]
        public string Remi_ID { get; set; }
        public string Remi_CreatedBy { get; set; }
        public DateTime? Remi_CreatedDate { get; set; }
        public string Remi_UpdatedBy { get; set; }
        public DateTime? Remi_UpdatedDate { get; set; }
        public DateTime? Remi_Date { get; set; }
        public string Remi_Message { get; set; }
        public string Remi_PatientID { get; set; }
        public string Remi_PractitionerID { get; set; }
    }

    public partial class ProfilScreenConfiguration
    {
        [Key]
        public string Screen_ID { get; set; }
        /// <summary>
        /// Four separate tri-state flags; a check written as == true denies on null, while one
        /// written as != false allows it.
        /// </summary>
        public bool? Screen_View { get; set; }
        public bool? Screen_Create { get; set; }
        public bool? Screen_Edit { get; set; }
        public bool? Screen_Delete { get; set; }
    }

    public partial class Agency
    {
        [Key]
        public string Agen_ID { get; set; }
        public string Agen_Name { get; set; }
    }

    public partial class Profil
    {
        [Key]
        public string Prof_ID { get; set; }
        public string Prof_Code { get; set; }
        public string Prof_AgencyID { get; set; }
    }
}
