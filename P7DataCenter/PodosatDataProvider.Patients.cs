/*
 * Reads and writes the patient side of the database through Entity Framework Core: patients,
 * cities, reminders, events, documents, households, pathologies, prescribers and mail settings.
 * Each method opens its own PodosatContext with Open() and builds its result before the using
 * block disposes it. Each write ends in one SaveChanges, so it commits on its own. Reminders,
 * events, documents and pathologies are soft-deleted: a flag is set to true with the practitioner
 * and the time. The lists filter with != true, so a null flag counts as live. Upserts look the row
 * up by key, then either add the caller's object or copy its values onto the stored row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using P7DataCenter.CustomClasses;
using P7DataCenter.Models;

namespace P7DataCenter
{
    public static partial class PodosatDataProvider
    {
        #region Patients and cities

        public static Patient GetPatientByID(string patientID)
        {
            using (PodosatContext db = Open())
            {
                return db.Patient.FirstOrDefault(ro => ro.Pati_ID == patientID);
            }
        }

        /// <summary>
        /// The associated template (a "Template" caption code, or null) and the shoe size.
        /// </summary>
        public static void UpdateTemplateOfPatient(string patientID, string templateCode, double? shoeSize)
        {
            using (PodosatContext db = Open())
            {
                // First throws InvalidOperationException when no patient has that ID, so this only
                // updates a stored patient. Both columns are overwritten, and a null template or
                // size clears them.
                Patient stored = db.Patient.First(ro => ro.Pati_ID == patientID);
                stored.Pati_Template = templateCode;
                stored.Pati_FootSize = (decimal?)shoeSize;
                db.SaveChanges();
            }
        }

        public static VPatient GetVPatientByID(string patientID, string language)
        {
            using (PodosatContext db = Open())
            {
                return db.Patient.Where(ro => ro.Pati_ID == patientID).Select(ro => new VPatient() { Pati_ID = ro.Pati_ID }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Patients whose first, last or full name holds the typed text.
        /// </summary>
        public static List<PatientVM> GetPatientsByFilter(string pattern)
        {
            using (PodosatContext db = Open())
            {
                // The typed text is wrapped in LIKE wildcards, so "dur" becomes "%dur%" and
                // matches any name containing it. A null pattern concatenates as empty and gives
                // "%%", which matches every non-null name. A % or _ typed by the user also acts as
                // a wildcard.
                string like = "%" + pattern + "%";
                // The filter and the last-name then first-name sort run in the database. ToList
                // brings the rows into memory before the PatientVM constructor runs; there a
                // missing foot size becomes 0, and a stored 41.5 is cut to 41 by the int cast.
                return db.Patient.Where(ro => EF.Functions.Like(ro.Pati_LastName, like) || EF.Functions.Like(ro.Pati_FirstName, like) || EF.Functions.Like(ro.Pati_FullName, like))
                    .OrderBy(ro => ro.Pati_LastName).ThenBy(ro => ro.Pati_FirstName).ToList()
                    .Select(ro => new PatientVM(ro.Pati_Gender, (int)(ro.Pati_FootSize ?? 0)) { Pati_ID = ro.Pati_ID, Pati_FirstName = ro.Pati_FirstName, Pati_LastName = ro.Pati_LastName, Pati_BirthDate = ro.Pati_BirthDate }).ToList();
            }
        }

        /// <summary>
        /// Cities whose post code starts with the typed text; Tag is the full post code.
        /// </summary>
        public static List<CustomItem> GetCitiesByPostcode(string postCode)
        {
            using (PodosatContext db = Open())
            {
                // StartsWith is a prefix match, so "75" returns every city whose post code begins
                // with 75, sorted by post code and then by name.
                return db.City.Where(ro => ro.City_PostCode.StartsWith(postCode)).OrderBy(ro => ro.City_PostCode).ThenBy(ro => ro.City_Name).ToList()
                    .Select(ro => new CustomItem(ro.City_ID, ro.City_Name) { Tag = ro.City_PostCode }).ToList();
            }
        }

        /// <summary>
        /// The stored city, or a city whose City_ID is "exist" (same post code, name and country)
        /// or "error". Names are compared trimmed and in any case, accents included.
        /// </summary>
        public static City InsertNewCityForPatient(City city)
        {
            try
            {
                using (PodosatContext db = Open())
                {
                    // The name test runs in memory on the rows that share the post code and
                    // country, so " Lyon" and "LYON" count as the same city and return the marker
                    // instead of adding a row. A null City_Name on either side throws inside the
                    // try and ends as the "error" city.
                    if (db.City.Where(ro => ro.City_PostCode == city.City_PostCode && ro.City_CountryCode == city.City_CountryCode).ToList().Any(ro => string.Equals(ro.City_Name.Trim(), city.City_Name.Trim(), StringComparison.OrdinalIgnoreCase)))
                        return new City() { City_ID = "exist" };
                    // The caller's object is added as it stands, with the City_ID it already
                    // carries, and that same instance is returned. Callers tell it apart from the
                    // two markers by its City_ID.
                    db.City.Add(city);
                    db.SaveChanges();
                    return city;
                }
            }
            catch (Exception)
            {
                // Any failure, from the query or from SaveChanges, becomes a fresh City whose only
                // set field is City_ID.
                return new City() { City_ID = "error" };
            }
        }

        #endregion

        #region Reminders, events and documents

        public static Reminder GetReminder(string reminderID)
        {
            using (PodosatContext db = Open())
            {
                // This lookup ignores Remi_Deleted, so a soft-deleted reminder is still returned;
                // it is null only for an unknown ID.
                return db.Reminder.FirstOrDefault(ro => ro.Remi_ID == reminderID);
            }
        }

        public static List<Reminder> GetRemindersOfPatient(string patientID)
        {
            using (PodosatContext db = Open())
            {
                // Oldest date first; rows whose Remi_Deleted is null count as live.
                return db.Reminder.Where(ro => ro.Remi_PatientID == patientID && ro.Remi_Deleted != true).OrderBy(ro => ro.Remi_Date).ToList();
            }
        }

        public static void InsertOrUpdateReminder(Reminder reminder)
        {
            using (PodosatContext db = Open())
            {
                // Upsert by Remi_ID. A new ID adds the caller's object itself. A known ID copies
                // each matching property onto the tracked row, so EF writes only the columns whose
                // values differ, and the passed object stays untracked.
                Reminder stored = db.Reminder.FirstOrDefault(ro => ro.Remi_ID == reminder.Remi_ID);
                if (stored == null)
                    db.Reminder.Add(reminder);
                else
                    db.Entry(stored).CurrentValues.SetValues(reminder);
                db.SaveChanges();
            }
        }

        public static void AddReminderToPatient(Reminder reminder, string patientID, string practitionerID)
        {
            // The stamp overwrites whatever patient and author the reminder carried, so an already
            // stored reminder is also moved to patientID.
            reminder.Remi_PatientID = patientID;
            reminder.Remi_UpdatedBy = practitionerID;
            reminder.Remi_UpdatedDate = DateTime.Now;
            InsertOrUpdateReminder(reminder);
        }

        public static void DeleteReminder(string reminderID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                // The row stays and only the flag and stamp change. First throws
                // InvalidOperationException on an unknown ID, and a repeated delete only refreshes
                // the stamp.
                Reminder stored = db.Reminder.First(ro => ro.Remi_ID == reminderID);
                stored.Remi_Deleted = true;
                stored.Remi_UpdatedBy = practitionerID;
                stored.Remi_UpdatedDate = DateTime.Now;
                db.SaveChanges();
            }
        }

        public static PatientEvents GetEventByID(string eventID)
        {
            using (PodosatContext db = Open())
            {
                // A soft-deleted event reads as null here, the same as an unknown ID.
                return db.PatientEvents.FirstOrDefault(ro => ro.Event_ID == eventID && ro.Event_Deleted != true);
            }
        }

        public static void DeleteEvent(string eventID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                // Same soft delete as reminders: an unknown ID throws, and a second delete only
                // refreshes the stamp.
                PatientEvents stored = db.PatientEvents.First(ro => ro.Event_ID == eventID);
                stored.Event_Deleted = true;
                stored.Event_UpdatedBy = practitionerID;
                stored.Event_UpdatedDate = DateTime.Now;
                db.SaveChanges();
            }
        }

        public static Documents GetDocumentByID(string documentID)
        {
            using (PodosatContext db = Open())
            {
                // A soft-deleted document reads as null, the same as an unknown ID.
                return db.Documents.FirstOrDefault(ro => ro.Docu_ID == documentID && ro.Docu_Deleted != true);
            }
        }

        public static void DeleteDocument(string documentID, string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                Documents stored = db.Documents.First(ro => ro.Docu_ID == documentID);
                stored.Docu_Deleted = true;
                stored.Docu_UpdatedBy = practitionerID;
                stored.Docu_UpdatedDate = DateTime.Now;
                db.SaveChanges();
            }
        }

        #endregion

        #region Household

        /// <summary>
        /// Puts memberID in patientID's household (made on the first link, with the patient in
        /// it); false when the member is the patient or already in a household.
        /// </summary>
        public static bool InsertFoyer(string patientID, string memberID, string role)
        {
            using (PodosatContext db = Open())
            {
                // Foy_MemberID is checked across all households before anything is added, so a
                // member belongs to one household only. patientID may itself already be in a
                // household, which is then reused below.
                if (memberID == patientID || db.Foyer.Any(ro => ro.Foy_MemberID == memberID))
                    return false;
                // This is the patient's household ID, or null when the patient has no Foyer row
                // yet.
                string foyerID = db.Foyer.Where(ro => ro.Foy_MemberID == patientID).Select(ro => ro.Foy_FoyerID).FirstOrDefault();
                if (foyerID == null)
                {
                    // On the first link a new household ID is made and the patient joins it with
                    // an empty role. For example, A alone adding B gives rows (A, "") and (B,
                    // role) under one new ID. Adding C to A later finds that ID and adds only (C,
                    // role).
                    foyerID = Guid.NewGuid().ToString();
                    db.Foyer.Add(new Foyer() { Foy_ID = Guid.NewGuid().ToString(), Foy_FoyerID = foyerID, Foy_MemberID = patientID, Foy_Role = "" });
                }
                db.Foyer.Add(new Foyer() { Foy_ID = Guid.NewGuid().ToString(), Foy_FoyerID = foyerID, Foy_MemberID = memberID, Foy_Role = role });
                // Both rows are written by one SaveChanges, so a household is never stored holding
                // the patient alone.
                db.SaveChanges();
                return true;
            }
        }

        public static void UpdateFoyer(string foyerID, string role)
        {
            using (PodosatContext db = Open())
            {
                // foyerID is matched against Foy_ID, the member row's own key, not the shared
                // Foy_FoyerID; First throws on an unknown row.
                db.Foyer.First(ro => ro.Foy_ID == foyerID).Foy_Role = role;
                db.SaveChanges();
            }
        }

        public static void DeleteFoyer(string foyerID)
        {
            using (PodosatContext db = Open())
            {
                Foyer row = db.Foyer.First(ro => ro.Foy_ID == foyerID);
                db.Foyer.Remove(row);
                // A household is its members together: the one left alone is free again.
                List<Foyer> left = db.Foyer.Where(ro => ro.Foy_FoyerID == row.Foy_FoyerID && ro.Foy_ID != foyerID).ToList();
                // Remove only marks the row, so the query above still reads it from the database;
                // that is why it is excluded by Foy_ID. In {A, B}, deleting B leaves only A, which
                // is removed too, so the household disappears. In {A, B, C}, deleting C leaves two
                // rows and both stay.
                if (left.Count == 1)
                    db.Foyer.Remove(left[0]);
                db.SaveChanges();
            }
        }

        #endregion

        #region Pathologies

        public static List<Pathology> GetPathologies(string agencyID)
        {
            using (PodosatContext db = Open())
            {
                return db.Pathology.Where(ro => ro.Path_AgencyID == agencyID && ro.Path_Deleted != true).OrderBy(ro => ro.Path_Name).ToList();
            }
        }

        public static Pathology GetPathologyByID(string pathologyID)
        {
            using (PodosatContext db = Open())
            {
                return db.Pathology.FirstOrDefault(ro => ro.Path_ID == pathologyID);
            }
        }

        public static void InsertPathology(Pathology pathology)
        {
            using (PodosatContext db = Open())
            {
                db.Pathology.Add(pathology);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Writes the name and colour; the caller has stamped the update.
        /// </summary>
        public static void UpdatePathology(Pathology pathology)
        {
            using (PodosatContext db = Open())
            {
                // Only the name, the R, G and B colour parts and the stamp are copied; the agency,
                // the deleted flag and every other column keep their stored values. First throws
                // on an unknown ID.
                Pathology stored = db.Pathology.First(ro => ro.Path_ID == pathology.Path_ID);
                stored.Path_Name = pathology.Path_Name;
                stored.Path_R = pathology.Path_R;
                stored.Path_G = pathology.Path_G;
                stored.Path_B = pathology.Path_B;
                stored.Path_UpdatedBy = pathology.Path_UpdatedBy;
                stored.Path_UpdatedDate = pathology.Path_UpdatedDate;
                db.SaveChanges();
            }
        }

        public static void UpdatePathology(Pathology pathology, string practitionerID)
        {
            // Stamps the passed object with the practitioner and the current time, then writes it
            // through the one-argument overload.
            pathology.Path_UpdatedBy = practitionerID;
            pathology.Path_UpdatedDate = DateTime.Now;
            UpdatePathology(pathology);
        }

        /// <summary>
        /// "success", or the reason in the given language.
        /// </summary>
        public static string DeletePathology(string pathologyID, string language, string practitionerID)
        {
            try
            {
                using (PodosatContext db = Open())
                {
                    // An already deleted pathology counts as not found and gets the not-found
                    // caption instead of a second stamp.
                    Pathology stored = db.Pathology.FirstOrDefault(ro => ro.Path_ID == pathologyID && ro.Path_Deleted != true);
                    if (stored == null)
                        return GetCaptionByFamilyAndCode(language, "messages", "pathology-not-found");
                    stored.Path_Deleted = true;
                    stored.Path_UpdatedBy = practitionerID;
                    stored.Path_UpdatedDate = DateTime.Now;
                    db.SaveChanges();
                    // "success" is the only result that is not a caption, so callers compare
                    // against this literal.
                    return "success";
                }
            }
            catch (Exception)
            {
                // Any exception from opening, querying or saving comes back as the
                // unexpected-error caption instead of propagating.
                return GetCaptionByFamilyAndCode(language, "message", "unexpected-error");
            }
        }

        public static string DeletePathology(Pathology pathology, string language)
        {
            // The practitioner recorded is taken from Path_UpdatedBy, so the caller must set it on
            // the object first.
            return DeletePathology(pathology.Path_ID, language, pathology.Path_UpdatedBy);
        }

        public static List<string> GetPathologiesOfPatient(string patientID)
        {
            using (PodosatContext db = Open())
            {
                return db.PatientPathology.Where(ro => ro.PaPa_PatientID == patientID).Select(ro => ro.PaPa_PathologyID).ToList();
            }
        }

        public static void InsertPathologyOfPatient(string patientID, string pathologyID)
        {
            using (PodosatContext db = Open())
            {
                // A pair that is already linked is skipped, so a second call changes nothing.
                if (!db.PatientPathology.Any(ro => ro.PaPa_PatientID == patientID && ro.PaPa_PathologyID == pathologyID))
                    db.PatientPathology.Add(new PatientPathology() { PaPa_ID = Guid.NewGuid().ToString(), PaPa_PatientID = patientID, PaPa_PathologyID = pathologyID });
                db.SaveChanges();
            }
        }

        public static void DeletePathologyOfPatient(string patientID, string pathologyID)
        {
            using (PodosatContext db = Open())
            {
                // Removes every link for the pair, duplicates included; when nothing matches,
                // nothing changes.
                db.PatientPathology.RemoveRange(db.PatientPathology.Where(ro => ro.PaPa_PatientID == patientID && ro.PaPa_PathologyID == pathologyID));
                db.SaveChanges();
            }
        }

        #endregion

        #region Prescribers

        /// <summary>
        /// The agency's prescribers not deleted, for a combo; index 0 is the "none" row.
        /// </summary>
        public static List<CustomItem> GetPrescribers(string agencyID, string language)
        {
            using (PodosatContext db = Open())
            {
                List<CustomItem> items = db.Prescriber.Where(ro => ro.Pres_AgencyID == agencyID && ro.Pres_Deleted != true).OrderBy(ro => ro.Pres_FullName).ToList()
                    .Select(ro => new CustomItem(ro.Pres_ID, ro.Pres_FullName)).ToList();
                // The "none" row is inserted after sorting so that it stays first. Its key is the
                // literal "none", and its text is the display caption in the requested language.
                items.Insert(0, new CustomItem("none", GetCaptionByFamilyAndCode(language, "display", "none")));
                return items;
            }
        }

        public static Prescriber GetPrescriberByIDAdmin(string prescriberID)
        {
            using (PodosatContext db = Open())
            {
                return db.Prescriber.FirstOrDefault(ro => ro.Pres_ID == prescriberID);
            }
        }

        /// <summary>
        /// The prescriber with its city, speciality and country as labels.
        /// </summary>
        public static VPrescriber GetPrescriberByID(string prescriberID, string language = "FR")
        {
            using (PodosatContext db = Open())
            {
                Prescriber p = db.Prescriber.FirstOrDefault(ro => ro.Pres_ID == prescriberID);
                if (p == null)
                    return null;
                // The city name is read by a second query on Pres_CityID and is null when that
                // city is missing. The country and speciality become captions only when their
                // codes are set; otherwise they are null.
                return new VPrescriber()
                {
                    Pres_ID = p.Pres_ID,
                    City_Name = db.City.Where(ro => ro.City_ID == p.Pres_CityID).Select(ro => ro.City_Name).FirstOrDefault(),
                    Pres_ADELI = p.Pres_ADELI,
                    Pres_Address1 = p.Pres_Address1,
                    Pres_Country = p.Pres_CountryID == null ? null : GetCaptionByFamilyAndCode(language, "Country", p.Pres_CountryID),
                    Pres_FirstName = p.Pres_FirstName,
                    Pres_LastName = p.Pres_LastName,
                    Pres_FullName = p.Pres_FullName,
                    Pres_MailAddress = p.Pres_MailAddress,
                    Pres_PhoneNumber = p.Pres_PhoneNumber,
                    Pres_SecondPhoneNumber = p.Pres_SecondPhoneNumber,
                    Pres_PostCode = p.Pres_PostCode,
                    Pres_RPPS = p.Pres_RPPS,
                    Pres_Speciality = p.Pres_Profession == null ? null : GetCaptionByFamilyAndCode(language, "speciality", p.Pres_Profession)
                };
            }
        }

        /// <summary>
        /// Insert or update; a delete comes as Pres_Deleted set.
        /// </summary>
        public static void SavePrescriber(Prescriber prescriber)
        {
            using (PodosatContext db = Open())
            {
                // Same upsert as for reminders: a known ID copies every property of the passed
                // object over the tracked row, so each column takes the caller's value.
                Prescriber stored = db.Prescriber.FirstOrDefault(ro => ro.Pres_ID == prescriber.Pres_ID);
                if (stored == null)
                    db.Prescriber.Add(prescriber);
                else
                    db.Entry(stored).CurrentValues.SetValues(prescriber);
                db.SaveChanges();
            }
        }

        public static List<string> GetPrescriberLinksOfPatient(string patientID)
        {
            using (PodosatContext db = Open())
            {
                // Reads the link table alone, so links to soft-deleted prescribers are included.
                return db.PatientPrescriber.Where(ro => ro.PaPr_PatientID == patientID).Select(ro => ro.PaPr_PrescriberID).ToList();
            }
        }

        #endregion

        #region Mail

        public static MailConfiguration GetMailConfig()
        {
            using (PodosatContext db = Open())
            {
                // Takes the first row the database returns, with no ordering; null when none is
                // stored.
                return db.MailConfiguration.FirstOrDefault();
            }
        }

        /// <summary>
        /// The stored configuration, or null when it could not be stored.
        /// </summary>
        public static MailConfiguration InserOrUpdateMailConfig(MailConfiguration config)
        {
            try
            {
                using (PodosatContext db = Open())
                {
                    // Upsert by Mail_ID. On update the values are copied onto the tracked row, and
                    // the caller's own object is returned, not the stored entity.
                    MailConfiguration stored = db.MailConfiguration.FirstOrDefault(ro => ro.Mail_ID == config.Mail_ID);
                    if (stored == null)
                        db.MailConfiguration.Add(config);
                    else
                        db.Entry(stored).CurrentValues.SetValues(config);
                    db.SaveChanges();
                    return config;
                }
            }
            catch (Exception)
            {
                // Any exception, from the lookup or from the save, is reported as null.
                return null;
            }
        }

        public static List<MailModels> GetMailModels()
        {
            using (PodosatContext db = Open())
            {
                return db.MailModels.OrderBy(ro => ro.Mamo_Subject).ToList();
            }
        }

        public static void InsertMailModel(string subject, string body)
        {
            using (PodosatContext db = Open())
            {
                db.MailModels.Add(new MailModels() { Mamo_ID = Guid.NewGuid().ToString(), Mamo_Subject = subject, Mamo_Body = body });
                db.SaveChanges();
            }
        }

        public static void DeleteMailModel(string mailModelID)
        {
            using (PodosatContext db = Open())
            {
                // Hard delete; First throws InvalidOperationException when the ID is unknown.
                db.MailModels.Remove(db.MailModels.First(ro => ro.Mamo_ID == mailModelID));
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The patient's address, the main doctor's and the configured sender's; never null.
        /// </summary>
        public static MailBarVM GetMailBarOfPatient(string patientID)
        {
            using (PodosatContext db = Open())
            {
                // Three separate queries; each field is null on its own when there is no patient,
                // no live main-doctor link or no configuration. With several main-doctor links the
                // first one returned wins, and the sender comes from the first configuration row.
                return new MailBarVM()
                {
                    PatientMail = db.Patient.Where(ro => ro.Pati_ID == patientID).Select(ro => ro.Pati_MailAddress).FirstOrDefault(),
                    PrescriberMail = (from link in db.PatientPrescriber
                                      join p in db.Prescriber on link.PaPr_PrescriberID equals p.Pres_ID
                                      where link.PaPr_PatientID == patientID && link.PaPr_MainDoctor == true && p.Pres_Deleted != true
                                      select p.Pres_MailAddress).FirstOrDefault(),
                    SentByMail = db.MailConfiguration.Select(ro => ro.Mail_Sender).FirstOrDefault()
                };
            }
        }

        #endregion

        #region The patient's file on the patients page

        /// <summary>
        /// The members of the patient's household, the patient included.
        /// </summary>
        public static List<Foyer> GetFoyerOfPatient(string patientID)
        {
            using (PodosatContext db = Open())
            {
                // This is the household ID from the patient's first Foyer row, or null when the
                // patient is in no household.
                string foyerID = db.Foyer.Where(ro => ro.Foy_MemberID == patientID).Select(ro => ro.Foy_FoyerID).FirstOrDefault();
                // foyerID is captured into the query, so a null ID makes the filter false and the
                // list empty. A patient with no household gets no rows, not a list holding only
                // itself.
                return db.Foyer.Where(ro => foyerID != null && ro.Foy_FoyerID == foyerID).ToList();
            }
        }

        public static List<PatientEvents> GetEventsOfPatient(string patientID)
        {
            using (PodosatContext db = Open())
            {
                return db.PatientEvents.Where(ro => ro.Event_PatientID == patientID && ro.Event_Deleted != true).OrderByDescending(ro => ro.Event_Date).ToList();
            }
        }

        public static void InsertOrUpdateEvent(PatientEvents patientEvent)
        {
            using (PodosatContext db = Open())
            {
                // Same upsert as for reminders: a new Event_ID adds the caller's object, and a
                // known one has its values copied onto the stored row.
                PatientEvents stored = db.PatientEvents.FirstOrDefault(ro => ro.Event_ID == patientEvent.Event_ID);
                if (stored == null)
                    db.PatientEvents.Add(patientEvent);
                else
                    db.Entry(stored).CurrentValues.SetValues(patientEvent);
                db.SaveChanges();
            }
        }

        public static List<Documents> GetDocumentsOfPatient(string patientID)
        {
            using (PodosatContext db = Open())
            {
                return db.Documents.Where(ro => ro.Docu_PatientID == patientID && ro.Docu_Deleted != true).OrderByDescending(ro => ro.Docu_Date).ToList();
            }
        }

        public static void InsertOrUpdateDocument(Documents document)
        {
            using (PodosatContext db = Open())
            {
                // Same upsert by Docu_ID; nothing is stamped here, so the caller fills in the
                // author and date.
                Documents stored = db.Documents.FirstOrDefault(ro => ro.Docu_ID == document.Docu_ID);
                if (stored == null)
                    db.Documents.Add(document);
                else
                    db.Entry(stored).CurrentValues.SetValues(document);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The patient's prescribers (not deleted), with the speciality as a label.
        /// </summary>
        public static List<MedicalTeamVM> GetMedicalTeamOfPatient(string patientID, string language)
        {
            using (PodosatContext db = Open())
            {
                // The join and the sort run in the database. After ToList, each profession code
                // becomes a speciality caption in memory, one lookup per prescriber. A null
                // profession gives "" and a null main-doctor flag gives false.
                return (from link in db.PatientPrescriber
                        join p in db.Prescriber on link.PaPr_PrescriberID equals p.Pres_ID
                        where link.PaPr_PatientID == patientID && p.Pres_Deleted != true
                        orderby p.Pres_FullName
                        select new { p.Pres_ID, p.Pres_FullName, link.PaPr_MainDoctor, p.Pres_Profession }).ToList()
                    .Select(ro => new MedicalTeamVM() { PrescriptorID = ro.Pres_ID, FullName = ro.Pres_FullName, MainDoctor = ro.PaPr_MainDoctor == true, Profession = ro.Pres_Profession == null ? "" : GetCaptionByFamilyAndCode(language, "speciality", ro.Pres_Profession) }).ToList();
            }
        }

        /// <summary>
        /// Links prescriberID to the patient once, in place of previousPrescriberID when given;
        /// the main doctor is one per patient.
        /// </summary>
        public static void SavePrescriberLink(string patientID, string previousPrescriberID, string prescriberID, bool mainDoctor)
        {
            using (PodosatContext db = Open())
            {
                // link is the row already pointing at the new prescriber, and previous is the row
                // pointing at the one being replaced; either may be null.
                PatientPrescriber link = db.PatientPrescriber.FirstOrDefault(ro => ro.PaPr_PatientID == patientID && ro.PaPr_PrescriberID == prescriberID);
                PatientPrescriber previous = db.PatientPrescriber.FirstOrDefault(ro => ro.PaPr_PatientID == patientID && ro.PaPr_PrescriberID == previousPrescriberID);
                // A link reused from another row keeps its main doctor; only its own row turns that off.
                bool keepMain = link != null && (previous == null || previous.PaPr_ID != link.PaPr_ID) && link.PaPr_MainDoctor == true;
                // If the new prescriber has no row, the previous row is retargeted. If both rows
                // exist, the previous one is removed so that the prescriber stays linked once.
                // Example: with links X (main) and Y, replacing Y by X keeps X's row and drops
                // Y's, and keepMain leaves X main even with mainDoctor false.
                if (link == null)
                    link = previous;
                else if (previous != null && previous.PaPr_ID != link.PaPr_ID)
                    db.PatientPrescriber.Remove(previous);
                // Neither row exists, as when previousPrescriberID matches no link, so a new row
                // is made for the patient.
                if (link == null)
                {
                    link = new PatientPrescriber() { PaPr_ID = Guid.NewGuid().ToString(), PaPr_PatientID = patientID };
                    db.PatientPrescriber.Add(link);
                }
                link.PaPr_PrescriberID = prescriberID;
                // A retargeted row takes mainDoctor as passed. Replacing the main X by a new Z
                // with mainDoctor false gives Z's row a false flag.
                link.PaPr_MainDoctor = mainDoctor || keepMain;
                // Setting a main doctor clears the flag on every other row of the patient, so this
                // row becomes the only main one.
                if (mainDoctor)
                {
                    foreach (PatientPrescriber other in db.PatientPrescriber.Where(ro => ro.PaPr_PatientID == patientID && ro.PaPr_ID != link.PaPr_ID))
                        other.PaPr_MainDoctor = false;
                }
                db.SaveChanges();
            }
        }

        public static void DeletePrescriberLink(string patientID, string prescriberID)
        {
            using (PodosatContext db = Open())
            {
                // Removes every link for the pair. A removed main doctor is not replaced, so the
                // patient may be left with none.
                db.PatientPrescriber.RemoveRange(db.PatientPrescriber.Where(ro => ro.PaPr_PatientID == patientID && ro.PaPr_PrescriberID == prescriberID));
                db.SaveChanges();
            }
        }

        #endregion
    }
}
