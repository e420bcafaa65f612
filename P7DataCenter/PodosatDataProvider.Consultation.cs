/*
 * Reads and writes a consultation's data: appointments, interrogatory comments, prescriptions and
 * billed acts. Each public method opens its own PodosatContext with Open() and disposes it before
 * returning. Writes look up the stored row by its ID, change it and call SaveChanges, once per
 * call or once per copied row where a later copy must find an earlier one. Appointments,
 * appointment types, act lines and the acts catalogue carry a deleted flag that the reads filter
 * on, while interrogatory comments and prescriptions are removed from their tables. The lists
 * offered during a consultation leave out the items a practitioner unticked, through the shared
 * HiddenItems lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using P7DataCenter.CustomClasses;

namespace P7DataCenter
{
    public static partial class PodosatDataProvider
    {
        #region Appointments

        /// <summary>
        /// Returns the stored row, whether it is flagged deleted or not, or null when no
        /// appointment has the ID.
        /// </summary>
        public static Appointment GetAppointmentByID(string appointmentID)
        {
            // The context is disposed when the block ends, so a result must be materialized inside
            // it, as every method here does with ToList, First, FirstOrDefault, Count or Any.
            using (PodosatContext db = Open())
            {
                return db.Appointment.FirstOrDefault(ro => ro.Appo_ID == appointmentID);
            }
        }

        /// <summary>
        /// The appointments not deleted, with the patient's name and phone (mobile first), the
        /// practitioner's name and the type's label.
        /// </summary>
        private static IQueryable<VAppointment> VAppointments(PodosatContext db)
        {
            // The left joins keep an appointment whose patient, practitioner or type row is
            // missing, and that side's columns then come out null. Appo_Motif carries the type's
            // label, not a field of the appointment. When Pati_FullName is null the name is the
            // last name, one space, then the first name. The query stays an IQueryable, so callers
            // add their filter and ordering before it runs in the database.
            return from a in db.Appointment
                   where a.Appo_Deleted != true
                   join p in db.Patient on a.Appo_PatientID equals p.Pati_ID into patients
                   from p in patients.DefaultIfEmpty()
                   join pr in db.Practitioner on a.Appo_PracticionnerID equals pr.Prac_ID into practitioners
                   from pr in practitioners.DefaultIfEmpty()
                   join t in db.AppointmentType on a.Appo_TypeID equals t.Apty_ID into types
                   from t in types.DefaultIfEmpty()
                   select new VAppointment()
                   {
                       Appo_ID = a.Appo_ID,
                       Appo_Duration = a.Appo_Duration,
                       Appo_Motif = t.Apty_Label,
                       Appo_PatientID = a.Appo_PatientID,
                       Appo_Room = a.Appo_Room,
                       Appo_StartDate = a.Appo_StartDate,
                       Appo_Status = a.Appo_Status,
                       Appo_Subject = a.Appo_Subject,
                       Pati_FullName = p.Pati_FullName ?? (p.Pati_LastName + " " + p.Pati_FirstName),
                       PatientPhone = !string.IsNullOrEmpty(p.Pati_MobileNumber) ? p.Pati_MobileNumber : p.Pati_PhoneNumber,
                       Prac_FullName = pr.Prac_FullName
                   };
        }

        public static VAppointment GetVAppointmentByID(string appointmentID)
        {
            using (PodosatContext db = Open())
            {
                // Unlike GetAppointmentByID, a flagged deleted appointment is not found here,
                // because VAppointments filters Appo_Deleted, and null is returned instead.
                return VAppointments(db).FirstOrDefault(ro => ro.Appo_ID == appointmentID);
            }
        }

        /// <summary>
        /// The patient's consultations, the latest first.
        /// </summary>
        public static List<VAppointment> GetVAppointmentsOfPatient(string patientID)
        {
            using (PodosatContext db = Open())
            {
                return VAppointments(db).Where(ro => ro.Appo_PatientID == patientID).OrderByDescending(ro => ro.Appo_StartDate).ToList();
            }
        }

        /// <summary>
        /// Inserts the appointment, or updates it when its ID is stored. "success", else the
        /// message to show, in the given language.
        /// </summary>
        public static string SaveAppointment(Appointment appointment, string language)
        {
            try
            {
                using (PodosatContext db = Open())
                {
                    // The ID alone decides between insert and update, so a new appointment must
                    // arrive with its ID already set, since none is generated here.
                    Appointment stored = db.Appointment.FirstOrDefault(ro => ro.Appo_ID == appointment.Appo_ID);
                    // SetValues copies every scalar property of the argument onto the tracked row,
                    // so fields the caller left empty overwrite the stored values; only properties
                    // whose value differs are written.
                    if (stored == null)
                        db.Appointment.Add(appointment);
                    else
                        db.Entry(stored).CurrentValues.SetValues(appointment);
                    db.SaveChanges();
                }
                return "success";
            }
            catch (Exception)
            {
                // A failure in the lookup or the save ends here: no exception leaves the method,
                // and the caller gets the caption of the unexpected-error message in its language.
                return GetCaptionByFamilyAndCode(language, "message", "unexpected-error");
            }
        }

        /// <summary>
        /// Soft delete: the caller sends the ID, the deleted flag and the update stamp.
        /// </summary>
        public static void DeleteAppointment(Appointment appointment, string language)
        {
            using (PodosatContext db = Open())
            {
                Appointment stored = db.Appointment.FirstOrDefault(ro => ro.Appo_ID == appointment.Appo_ID);
                // An unknown ID is ignored without error.
                if (stored == null)
                    return;
                // Only these three fields are taken from the argument, so its other properties may
                // be empty; the row stays in the table and GetAppointmentByID still returns it.
                stored.Appo_Deleted = appointment.Appo_Deleted;
                stored.Appo_UpdatedBy = appointment.Appo_UpdatedBy;
                stored.Appo_UpdatedDate = appointment.Appo_UpdatedDate;
                db.SaveChanges();
            }
        }

        public static void ValidateAppointment(string appointmentID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                // First throws when the ID is unknown. Once Appo_ValidatedBy is set, CanDeleteActe
                // answers false for the appointment's billed acts; the date comes from the local
                // clock.
                Appointment stored = db.Appointment.First(ro => ro.Appo_ID == appointmentID);
                stored.Appo_ValidatedBy = practitionerID;
                stored.Appo_ValidatedDate = DateTime.Now;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The types for the agenda's combo; index 0 is the "none" row. Tag is the duration in
        /// minutes.
        /// </summary>
        public static List<CustomItem> GetAppoinmentTypes(string language)
        {
            using (PodosatContext db = Open())
            {
                // ToList runs the filtered, sorted query first, so each CustomItem is built in
                // memory rather than translated to SQL.
                List<CustomItem> items = db.AppointmentType.Where(ro => ro.Apty_Deleted != true).OrderBy(ro => ro.Apty_Label).ToList()
                    .Select(ro => new CustomItem(ro.Apty_ID, ro.Apty_Label) { Tag = ro.Apty_Duration.ToString() }).ToList();
                // Inserted after sorting, so the none row stays first whatever the labels are; its
                // key is the literal none rather than a type ID.
                items.Insert(0, new CustomItem("none", GetCaptionByFamilyAndCode(language, "display", "none")));
                return items;
            }
        }

        #endregion

        #region Interrogatory

        /// <summary>
        /// The items a practitioner unticked in the settings: a parameter named by the item's ID
        /// with the value "False". An item without a parameter is shown.
        /// </summary>
        private static List<string> HiddenItems(PodosatContext db, string practitionerID)
        {
            // The value is lowercased before the test, so False, FALSE or false all hide the item,
            // while any other value, or no parameter at all, leaves it shown. Only the names are
            // returned. The callers match them against header, item or line IDs, and the list is
            // read once so that their own query can use it as a set of values.
            return db.Parameter.Where(ro => ro.Param_PractitionerID == practitionerID && ro.Param_Value.ToLower() == "false").Select(ro => ro.Param_Name).ToList();
        }

        public static List<InterrogatoryHeader> GetInterrogatoryHeaders(Practitioner practitioner)
        {
            using (PodosatContext db = Open())
            {
                List<string> hidden = HiddenItems(db, practitioner.Prac_ID);
                // Headers are limited to the practitioner's agency; headers with equal Inhe_Order
                // values are sorted by their text.
                return db.InterrogatoryHeader.Where(ro => ro.Inhe_AgencyID == practitioner.Prac_AgencyID && !hidden.Contains(ro.Inhe_ID))
                    .OrderBy(ro => ro.Inhe_Order).ThenBy(ro => ro.Inhe_Text).ToList();
            }
        }

        public static InterrogatoryHeader GetInterrogatoryHeaderByID(string headerID)
        {
            using (PodosatContext db = Open())
            {
                return db.InterrogatoryHeader.FirstOrDefault(ro => ro.Inhe_ID == headerID);
            }
        }

        public static InterrogatoryHeader GetInterrogatoryHeaderByCode(string code)
        {
            using (PodosatContext db = Open())
            {
                return db.InterrogatoryHeader.FirstOrDefault(ro => ro.Inhe_Code == code);
            }
        }

        public static Interrogatory GetInterrogatory(string appointmentID, string headerID)
        {
            using (PodosatContext db = Open())
            {
                // InsertInterrogatory and CopyInterrogatory both reuse an existing row for this
                // pair rather than adding one, and this lookup returns the first such row, or
                // null.
                return db.Interrogatory.FirstOrDefault(ro => ro.Inter_AppointmentID == appointmentID && ro.Inter_HeaderID == headerID);
            }
        }

        /// <summary>
        /// One comment per appointment and header: the row is made on the first save and
        /// overwritten by the next ones. Called from a timer thread while the user types.
        /// </summary>
        public static void InsertInterrogatory(string appointmentID, string practitionerID, string headerID, string comment, bool overwrite)
        {
            using (PodosatContext db = Open())
            {
                // Each call opens its own context, so the timer thread shares no context with
                // other callers. With overwrite false an existing row is left as it is, and the
                // SaveChanges that follows has nothing to write.
                Interrogatory stored = db.Interrogatory.FirstOrDefault(ro => ro.Inter_AppointmentID == appointmentID && ro.Inter_HeaderID == headerID);
                if (stored == null)
                {
                    // The first save records the creator; later saves only set the Updated fields.
                    db.Interrogatory.Add(new Interrogatory() { Inter_ID = Guid.NewGuid().ToString(), Inter_AppointmentID = appointmentID, Inter_HeaderID = headerID, Inter_Comment = comment, Inter_CreatedBy = practitionerID, Inter_CreatedDate = DateTime.Now });
                }
                else if (overwrite)
                {
                    stored.Inter_Comment = comment;
                    stored.Inter_UpdatedBy = practitionerID;
                    stored.Inter_UpdatedDate = DateTime.Now;
                }
                db.SaveChanges();
            }
        }

        public static void UpdateInterrogatory(Interrogatory interrogatory, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                // Only the comment is taken from the argument; First throws when the ID is
                // unknown.
                Interrogatory stored = db.Interrogatory.First(ro => ro.Inter_ID == interrogatory.Inter_ID);
                stored.Inter_Comment = interrogatory.Inter_Comment;
                stored.Inter_UpdatedBy = practitionerID;
                stored.Inter_UpdatedDate = DateTime.Now;
                db.SaveChanges();
            }
        }

        public static void DeleteInterrogatory(string interrogatoryID)
        {
            using (PodosatContext db = Open())
            {
                // RemoveRange over a query deletes nothing, without error, when the ID is unknown.
                db.Interrogatory.RemoveRange(db.Interrogatory.Where(ro => ro.Inter_ID == interrogatoryID));
                db.SaveChanges();
            }
        }

        public static List<Interrogatory> GetInterrogatoriesOfAppointment(string appointmentID)
        {
            using (PodosatContext db = Open())
            {
                return db.Interrogatory.Where(ro => ro.Inter_AppointmentID == appointmentID).OrderBy(ro => ro.Inter_CreatedDate).ToList();
            }
        }

        public static int GetSymptomesCount(string appointmentID)
        {
            using (PodosatContext db = Open())
            {
                return db.Interrogatory.Count(ro => ro.Inter_AppointmentID == appointmentID);
            }
        }

        public static List<InterrogatoryChild> GetInterrogatoryChildren(string headerID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                List<string> hidden = HiddenItems(db, practitionerID);
                // Unlike headers, items are not filtered by agency, only by header and by the
                // practitioner's unticked list.
                return db.InterrogatoryChild.Where(ro => ro.Inch_HeaderID == headerID && !hidden.Contains(ro.Inch_ID))
                    .OrderBy(ro => ro.Inch_Order).ThenBy(ro => ro.Inch_Label).ToList();
            }
        }

        /// <summary>
        /// A new item goes after the header's other items.
        /// </summary>
        public static void InsertInterrogatoryChild(InterrogatoryChild child)
        {
            using (PodosatContext db = Open())
            {
                // A missing order is the only one computed. Max over the nullable column gives
                // null when the header has no item yet, so the first item gets 1, and with orders
                // 1, 2 and 4 the new item gets 5. An order the caller set is kept.
                if (child.Inch_Order == null)
                    child.Inch_Order = (db.InterrogatoryChild.Where(ro => ro.Inch_HeaderID == child.Inch_HeaderID).Max(ro => ro.Inch_Order) ?? 0) + 1;
                db.InterrogatoryChild.Add(child);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Copies a comment into the target appointment, keeping one row per header there: a
        /// comment already written for that header gets the copied text after it.
        /// </summary>
        private static void CopyInterrogatory(PodosatContext db, Interrogatory source, string toAppointmentID, string practitionerID)
        {
            // The lookup queries the database, which does not see rows that were added but not
            // saved. SaveChanges therefore runs at the end of every copy, so a second source
            // comment for the same header is appended to the row the first one created instead of
            // adding another.
            Interrogatory stored = db.Interrogatory.FirstOrDefault(ro => ro.Inter_AppointmentID == toAppointmentID && ro.Inter_HeaderID == source.Inter_HeaderID);
            if (stored == null)
            {
                db.Interrogatory.Add(new Interrogatory() { Inter_ID = Guid.NewGuid().ToString(), Inter_AppointmentID = toAppointmentID, Inter_HeaderID = source.Inter_HeaderID, Inter_Comment = source.Inter_Comment, Inter_CreatedBy = practitionerID, Inter_CreatedDate = DateTime.Now });
            }
            else
            {
                // A stored comment A and a copied comment B give A, a line break, then B; an empty
                // or null stored comment is simply replaced.
                stored.Inter_Comment = string.IsNullOrEmpty(stored.Inter_Comment) ? source.Inter_Comment : stored.Inter_Comment + Environment.NewLine + source.Inter_Comment;
                stored.Inter_UpdatedBy = practitionerID;
                stored.Inter_UpdatedDate = DateTime.Now;
            }
            db.SaveChanges();
        }

        public static void CloneInterrogatorries(string fromAppointmentID, string toAppointmentID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                // The sources are read untracked and fully listed before any write, so the copies
                // made in the loop do not change what is iterated. Copying in creation order makes
                // appended texts follow the order in which they were written.
                foreach (Interrogatory source in db.Interrogatory.AsNoTracking().Where(ro => ro.Inter_AppointmentID == fromAppointmentID).OrderBy(ro => ro.Inter_CreatedDate).ToList())
                    CopyInterrogatory(db, source, toAppointmentID, practitionerID);
            }
        }

        public static void CloneInterrogatoryLine(Interrogatory source, string toAppointmentID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                // Only the source's header and comment are used, as the caller passed them,
                // without reloading the source.
                CopyInterrogatory(db, source, toAppointmentID, practitionerID);
            }
        }

        #endregion

        #region Prescription

        public static List<PrescriptionHeader> GetPrescriptionHeaders(string agencyID)
        {
            using (PodosatContext db = Open())
            {
                // Every header of the agency, including those a practitioner unticked.
                return db.PrescriptionHeader.Where(ro => ro.Prhe_AgencyID == agencyID).OrderBy(ro => ro.Prhe_Order).ThenBy(ro => ro.Prhe_Display).ToList();
            }
        }

        /// <summary>
        /// The headers the consultation offers: the agency's, less those the practitioner unticked.
        /// </summary>
        public static List<PrescriptionHeader> GetPrescriptionHeaders(Practitioner practitioner)
        {
            using (PodosatContext db = Open())
            {
                List<string> hidden = HiddenItems(db, practitioner.Prac_ID);
                return db.PrescriptionHeader.Where(ro => ro.Prhe_AgencyID == practitioner.Prac_AgencyID && !hidden.Contains(ro.Prhe_ID))
                    .OrderBy(ro => ro.Prhe_Order).ThenBy(ro => ro.Prhe_Display).ToList();
            }
        }

        public static PrescriptionHeader GetPrescriptionHeaderByID(string headerID)
        {
            using (PodosatContext db = Open())
            {
                return db.PrescriptionHeader.FirstOrDefault(ro => ro.Prhe_ID == headerID);
            }
        }

        public static List<PrescriptionLine> GetPrescriptionLines(string headerID)
        {
            using (PodosatContext db = Open())
            {
                // Every line of the header, including those a practitioner unticked.
                return db.PrescriptionLine.Where(ro => ro.Prli_HeaderID == headerID).OrderBy(ro => ro.Prli_Order).ThenBy(ro => ro.Prli_Display).ToList();
            }
        }

        /// <summary>
        /// The header's lines the consultation offers: those the practitioner did not untick.
        /// </summary>
        public static List<PrescriptionLine> GetPrescriptionLines(string headerID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                List<string> hidden = HiddenItems(db, practitionerID);
                return db.PrescriptionLine.Where(ro => ro.Prli_HeaderID == headerID && !hidden.Contains(ro.Prli_ID))
                    .OrderBy(ro => ro.Prli_Order).ThenBy(ro => ro.Prli_Display).ToList();
            }
        }

        public static void InsertPrescription(Prescriptions prescription)
        {
            using (PodosatContext db = Open())
            {
                // The prescription is inserted with the ID the caller set; none is generated here.
                db.Prescriptions.Add(prescription);
                db.SaveChanges();
            }
        }

        public static void UpdatePrescription(Prescriptions prescription)
        {
            using (PodosatContext db = Open())
            {
                // First throws when the ID is unknown; SetValues then writes every scalar property
                // of the argument over the stored row.
                Prescriptions stored = db.Prescriptions.First(ro => ro.Prit_ID == prescription.Prit_ID);
                db.Entry(stored).CurrentValues.SetValues(prescription);
                db.SaveChanges();
            }
        }

        public static void DeletePrescription(string prescriptionID)
        {
            using (PodosatContext db = Open())
            {
                db.Prescriptions.RemoveRange(db.Prescriptions.Where(ro => ro.Prit_ID == prescriptionID));
                db.SaveChanges();
            }
        }

        public static List<Prescriptions> GetPrescriptionsOfAppointment(string appointmentID)
        {
            using (PodosatContext db = Open())
            {
                // The appointment link uses the Pres_ prefix, while the ID and stamps use Prit_,
                // as in this filter and ordering.
                return db.Prescriptions.Where(ro => ro.Pres_AppointmentID == appointmentID).OrderBy(ro => ro.Prit_CreatedDate).ToList();
            }
        }

        public static int GetPrescriptionCount(string appointmentID)
        {
            using (PodosatContext db = Open())
            {
                return db.Prescriptions.Count(ro => ro.Pres_AppointmentID == appointmentID);
            }
        }

        /// <summary>
        /// The stored lines are read untracked, so each becomes a new line of the target
        /// appointment once it has a new ID.
        /// </summary>
        private static void CopyPrescriptions(PodosatContext db, IQueryable<Prescriptions> sources, string toAppointmentID, string practitionerID)
        {
            // Each listed row is untracked, so giving it a new key and adding it makes EF insert a
            // new row while the source row stays as it is. Every other column, the line's content
            // included, is carried over, and the single SaveChanges after the loop writes all the
            // copies.
            foreach (Prescriptions copy in sources.AsNoTracking().OrderBy(ro => ro.Prit_CreatedDate).ToList())
            {
                copy.Prit_ID = Guid.NewGuid().ToString();
                copy.Pres_AppointmentID = toAppointmentID;
                copy.Prit_CreatedBy = practitionerID;
                copy.Prit_CreatedDate = DateTime.Now;
                db.Prescriptions.Add(copy);
            }
            db.SaveChanges();
        }

        public static void ClonePrescriptions(string fromAppointmentID, string toAppointmentID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                // Every prescription of the source appointment is copied, oldest first, and added
                // to any the target already has.
                CopyPrescriptions(db, db.Prescriptions.Where(ro => ro.Pres_AppointmentID == fromAppointmentID), toAppointmentID, practitionerID);
            }
        }

        public static void ClonePrescriptionLine(Prescriptions source, string toAppointmentID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                // The source is re-read by its ID, so the stored values are copied, not any
                // unsaved edits the caller holds; an unknown ID copies nothing.
                CopyPrescriptions(db, db.Prescriptions.Where(ro => ro.Prit_ID == source.Prit_ID), toAppointmentID, practitionerID);
            }
        }

        #endregion

        #region Acts

        /// <summary>
        /// The acts catalogue, without the deleted ones.
        /// </summary>
        public static List<Acte> GetActes()
        {
            using (PodosatContext db = Open())
            {
                // An act flagged deleted leaves the catalogue, but lines already billed keep their
                // own copy of its description and price.
                return db.Acte.Where(ro => ro.Acte_Deleted != true).OrderBy(ro => ro.Acte_Description).ToList();
            }
        }

        public static void InsertActe(Acte acte)
        {
            using (PodosatContext db = Open())
            {
                // An ID the caller set is kept; only an empty or null one is replaced.
                if (string.IsNullOrEmpty(acte.Acte_ID))
                    acte.Acte_ID = Guid.NewGuid().ToString();
                db.Acte.Add(acte);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Also the soft delete, with Acte_Deleted set.
        /// </summary>
        public static void UpdateActe(Acte acte)
        {
            using (PodosatContext db = Open())
            {
                Acte stored = db.Acte.First(ro => ro.Acte_ID == acte.Acte_ID);
                // SetValues writes every scalar property of the argument over the stored act, the
                // deleted flag included; First throws when the ID is unknown.
                db.Entry(stored).CurrentValues.SetValues(acte);
                db.SaveChanges();
            }
        }

        public static List<ActeDetail> GetActeDetailsOfAppointment(string appointmentID)
        {
            using (PodosatContext db = Open())
            {
                // Lines removed through DeleteActeDetail stay in the table with Acde_Deleted set
                // and are left out here.
                return db.ActeDetail.Where(ro => ro.Acde_AppointmentID == appointmentID && ro.Acde_Deleted != true).OrderBy(ro => ro.Acde_CreatedDate).ToList();
            }
        }

        /// <summary>
        /// Bills one of the act on the appointment, at the act's price.
        /// </summary>
        public static void AddActeToAppointment(string appointmentID, string acteID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                Acte acte = db.Acte.First(ro => ro.Acte_ID == acteID);
                // The description and TTC price are copied into the line now, so a later change to
                // the catalogue does not alter acts already billed. Adding the same act again
                // makes a second line rather than raising the first line's quantity;
                // ChangeActeQuantity does that.
                db.ActeDetail.Add(new ActeDetail() { Acde_ID = Guid.NewGuid().ToString(), Acde_AppointmentID = appointmentID, Acde_LineDescription = acte.Acte_Description, Acde_TTC = acte.Acte_TTC, Acde_Quantity = 1, Acde_CreatedBy = practitionerID, Acde_CreatedDate = DateTime.Now });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// A billed act can be deleted until its consultation is validated.
        /// </summary>
        public static bool CanDeleteActe(string acdeID)
        {
            using (PodosatContext db = Open())
            {
                // The inner join requires the appointment row. An unknown ID, a line already
                // flagged deleted, a line whose appointment row is missing, or an appointment
                // stamped by ValidateAppointment all give false.
                return (from d in db.ActeDetail
                        join a in db.Appointment on d.Acde_AppointmentID equals a.Appo_ID
                        where d.Acde_ID == acdeID && d.Acde_Deleted != true && a.Appo_ValidatedBy == null
                        select d).Any();
            }
        }

        public static void DeleteActeDetail(string acdeID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                // Validation is not checked here, because CanDeleteActe is the separate test;
                // First throws on an unknown ID.
                ActeDetail stored = db.ActeDetail.First(ro => ro.Acde_ID == acdeID);
                stored.Acde_Deleted = true;
                stored.Acde_UpdatedBy = practitionerID;
                stored.Acde_UpdatedDate = DateTime.Now;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Adds delta to the quantity; it does not go below one (deleting the line takes it off).
        /// </summary>
        public static void ChangeActeQuantity(string acdeID, string practitionerID, int delta)
        {
            using (PodosatContext db = Open())
            {
                ActeDetail stored = db.ActeDetail.First(ro => ro.Acde_ID == acdeID);
                // A null quantity counts as 0. From 3, a delta of 2 gives 5, and a delta of -5
                // gives max(1, -2) = 1; a null quantity with a delta of 1 gives 1.
                stored.Acde_Quantity = Math.Max(1, (stored.Acde_Quantity ?? 0) + delta);
                stored.Acde_UpdatedBy = practitionerID;
                stored.Acde_UpdatedDate = DateTime.Now;
                db.SaveChanges();
            }
        }

        #endregion
    }
}
