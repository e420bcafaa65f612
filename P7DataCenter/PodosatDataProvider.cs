/*
 * Opens the local SQLite database through Entity Framework Core and reads and writes its captions,
 * parameters, practitioners and current selections. Open checks once per DatabasePath, under a
 * lock, that the file exists, creates it if needed and runs the embedded seed script only on a
 * file it has just created. Every public method takes a fresh context from Open and disposes it
 * before returning. Captions are shown in a language chosen at run time by reading a Capt_
 * property whose name is built from the language code, falling back to French and then English.
 * Parameters and current selections are inserted or updated by their natural keys rather than by
 * their ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using P7DataCenter.CustomClasses;

namespace P7DataCenter
{
    /// <summary>
    /// The data layer of the program: every read and write of the local database goes through
    /// here. The database file is DatabasePath; it is made, with its seed, on first use.
    /// </summary>
    public static partial class PodosatDataProvider
    {
        public enum ExamType
        {
            Walking,
            Shoes,
            Front,
            Back,
            PlumbLine,
            Podoscopy,
            Pedicure
        }

        /// <summary>
        /// A relative name, so the file is looked up from the process's working directory unless
        /// DatabasePath is set.
        /// </summary>
        private static string _databasePath = "Podosat.db";
        /// <summary>
        /// Becomes true only after Open has checked, and if needed created, the database at the
        /// current path.
        /// </summary>
        private static bool _databaseReady = false;
        private static readonly object _databaseLock = new object();

        /// <summary>
        /// The database file. Setting it makes the next call check (and make) that database.
        /// </summary>
        public static string DatabasePath
        {
            get { return _databasePath; }
            set
            {
                // Changing the path and the check in Open hold the same lock, so Open never marks
                // a path as ready while the path is being replaced.
                lock (_databaseLock)
                {
                    _databasePath = value;
                    _databaseReady = false;
                }
            }
        }

        public static string GenerateConnectionString
        {
            // The builder quotes the path as needed, so a path with spaces or semicolons stays a
            // single data source.
            get { return new SqliteConnectionStringBuilder() { DataSource = DatabasePath }.ToString(); }
        }

        /// <summary>
        /// A context on the database, made with its seed the first time it is used.
        /// </summary>
        private static PodosatContext Open()
        {
            // Only one thread at a time can run the creation and the seed.
            lock (_databaseLock)
            {
                if (!_databaseReady)
                {
                    using (PodosatContext db = new PodosatContext())
                    {
                        // EnsureCreated returns true only when it has just made the database, so
                        // an existing file is never seeded a second time.
                        if (db.Database.EnsureCreated())
                            RunSeed(db);
                    }
                    // This is set only after creation and seeding succeed, so an exception leaves
                    // the flag false and passes to the caller.
                    _databaseReady = true;
                }
            }
            // Each call returns a new context that the caller must dispose, which every method
            // here does with using.
            return new PodosatContext();
        }

        private static void RunSeed(PodosatContext db)
        {
            string script;
            // GetManifestResourceStream returns null when no resource has that name, and the
            // StreamReader constructor then throws ArgumentNullException.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("P7DataCenter.Seed.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                script = reader.ReadToEnd();
            }
            // The whole script goes to the database as the text of one command, on the connection
            // the context uses.
            var connection = db.Database.GetDbConnection();
            connection.Open();
            using (var command = connection.CreateCommand())
            {
                command.CommandText = script;
                command.ExecuteNonQuery();
            }
            connection.Close();
        }

        #region Captions

        private static string CaptionText(CustomCaption caption, string language)
        {
            // The property name comes from the language code, so "fr" reads Capt_FR. A null
            // language, or a code with no such property, leaves the text null and falls back
            // below.
            PropertyInfo property = typeof(CustomCaption).GetProperty("Capt_" + (language ?? "").ToUpper());
            string text = property == null ? null : property.GetValue(caption) as string;
            // A caption not yet translated shows its French, then English, text.
            if (string.IsNullOrEmpty(text))
                text = !string.IsNullOrEmpty(caption.Capt_FR) ? caption.Capt_FR : caption.Capt_EN;
            // Gives an empty string, not null, when the caption has no text in any language.
            return text ?? string.Empty;
        }

        private static CaptionVM ToCaptionVM(CustomCaption caption, string language)
        {
            return new CaptionVM() { Code = caption.Capt_Code, Family = caption.Capt_Family, Display = CaptionText(caption, language), Order = caption.Capt_Order };
        }

        public static CustomCaption GetCaption(string family, string code)
        {
            using (PodosatContext db = Open())
            {
                // Gives null when no caption matches. When several rows share the family and code,
                // the first one returned wins.
                return db.CustomCaption.FirstOrDefault(ro => ro.Capt_Family == family && ro.Capt_Code == code);
            }
        }

        /// <summary>
        /// Never throws and never returns null: a missing caption gives its code, so the screen
        /// still shows something.
        /// </summary>
        public static string GetCaptionByFamilyAndCode(string language, string family, string code)
        {
            // Any exception, a database error included, is swallowed, and the code is returned in
            // its place.
            try
            {
                CustomCaption caption = GetCaption(family, code);
                if (caption != null)
                    return CaptionText(caption, language);
            }
            catch (Exception)
            {
            }
            return code ?? string.Empty;
        }

        public static List<CustomCaption> GetCaptionsByFamily(string family)
        {
            using (PodosatContext db = Open())
            {
                // The code breaks ties, so captions with the same order always come out in the
                // same sequence.
                return db.CustomCaption.Where(ro => ro.Capt_Family == family).OrderBy(ro => ro.Capt_Order).ThenBy(ro => ro.Capt_Code).ToList();
            }
        }

        public static List<CaptionVM> GetCaptionsByFamily(string language, string family)
        {
            return GetCaptionsByFamily(family).Select(ro => ToCaptionVM(ro, language)).ToList();
        }

        public static List<CaptionVM> GetCurrentContent(string language)
        {
            using (PodosatContext db = Open())
            {
                // All captions are loaded untracked and then mapped in memory, since CaptionText
                // reads properties by reflection.
                return db.CustomCaption.AsNoTracking().ToList().Select(ro => ToCaptionVM(ro, language)).ToList();
            }
        }

        public static void InsertCaption(CustomCaption caption)
        {
            using (PodosatContext db = Open())
            {
                // A caption that arrives with an id keeps it. A null or empty id gets a new GUID.
                if (string.IsNullOrEmpty(caption.Capt_ID))
                    caption.Capt_ID = Guid.NewGuid().ToString();
                db.CustomCaption.Add(caption);
                db.SaveChanges();
            }
        }

        public static void UpdateCaption(CustomCaption caption)
        {
            using (PodosatContext db = Open())
            {
                // The lookup falls back to family and code, so a caption edited without its id
                // still updates the row that has the same pair.
                CustomCaption stored = db.CustomCaption.FirstOrDefault(ro => ro.Capt_ID == caption.Capt_ID);
                if (stored == null)
                    stored = db.CustomCaption.FirstOrDefault(ro => ro.Capt_Family == caption.Capt_Family && ro.Capt_Code == caption.Capt_Code);
                if (stored == null)
                    return;
                // SetValues copies every property, the incoming id included. Putting the stored id
                // back keeps the tracked row's key unchanged.
                string id = stored.Capt_ID;
                db.Entry(stored).CurrentValues.SetValues(caption);
                stored.Capt_ID = id;
                db.SaveChanges();
            }
        }

        public static bool DeleteCaption(string family, string code)
        {
            using (PodosatContext db = Open())
            {
                // Every row with this family and code is removed, duplicates included. The result
                // is false only when there was none.
                List<CustomCaption> captions = db.CustomCaption.Where(ro => ro.Capt_Family == family && ro.Capt_Code == code).ToList();
                if (captions.Count == 0)
                    return false;
                db.CustomCaption.RemoveRange(captions);
                db.SaveChanges();
                return true;
            }
        }

        #endregion

        #region Parameters, practitioners and selection

        public static Parameter GetParameter(string practitionerID, string name)
        {
            using (PodosatContext db = Open())
            {
                // Gives null when the practitioner has no parameter with that name.
                return db.Parameter.FirstOrDefault(ro => ro.Param_PractitionerID == practitionerID && ro.Param_Name == name);
            }
        }

        /// <summary>
        /// Keyed on practitioner and name, never on Param_ID: a toggle sends only those and the
        /// value, so the stored row keeps its ID and audit fields.
        /// </summary>
        public static void InsertOrUpdateParameter(Parameter parameter)
        {
            using (PodosatContext db = Open())
            {
                // When no row matches, the incoming parameter is added. When one does, only its
                // value changes.
                Parameter stored = db.Parameter.FirstOrDefault(ro => ro.Param_PractitionerID == parameter.Param_PractitionerID && ro.Param_Name == parameter.Param_Name);
                if (stored == null)
                {
                    // The id, creation date and agency are filled only for a new row, and only
                    // where the caller left them empty.
                    if (string.IsNullOrEmpty(parameter.Param_ID))
                        parameter.Param_ID = Guid.NewGuid().ToString();
                    if (parameter.Param_CreatedDate == null)
                        parameter.Param_CreatedDate = DateTime.Now;
                    // The agency is taken from the practitioner. It stays null when no
                    // practitioner has that id.
                    if (string.IsNullOrEmpty(parameter.Param_AgencyID))
                        parameter.Param_AgencyID = db.Practitioner.Where(ro => ro.Prac_ID == parameter.Param_PractitionerID).Select(ro => ro.Prac_AgencyID).FirstOrDefault();
                    db.Parameter.Add(parameter);
                }
                else
                {
                    // Only the value is copied, so the stored row keeps its id, its creation date
                    // and its agency.
                    stored.Param_Value = parameter.Param_Value;
                }
                db.SaveChanges();
            }
        }

        public static Practitioner GetPractitionerByID(string practitionerID)
        {
            using (PodosatContext db = Open())
            {
                return db.Practitioner.FirstOrDefault(ro => ro.Prac_ID == practitionerID);
            }
        }

        /// <summary>
        /// The agency's practitioners for a combo; index 0 is the "none" row, which callers
        /// treat as no choice.
        /// </summary>
        public static List<CustomItem> GetPractitioners(string agencyID, string language)
        {
            using (PodosatContext db = Open())
            {
                // The rows are sorted by full name in the query, then loaded, then turned into
                // items in memory.
                List<CustomItem> items = db.Practitioner.Where(ro => ro.Prac_AgencyID == agencyID).OrderBy(ro => ro.Prac_FullName).ToList()
                    .Select(ro => new CustomItem(ro.Prac_ID, ro.Prac_FullName)).ToList();
                // The text of "none" comes from the caption lookup, so a missing caption shows
                // "none", the code itself.
                items.Insert(0, new CustomItem("none", GetCaptionByFamilyAndCode(language, "display", "none")));
                return items;
            }
        }

        /// <summary>
        /// One row per practitioner and PC.
        /// </summary>
        public static void InsertOrUpdateCurrentSelection(string practitionerID, CurrentSelection selection)
        {
            using (PodosatContext db = Open())
            {
                // Both the practitioner and the PC name must match, so the same practitioner has a
                // separate selection on each machine.
                CurrentSelection stored = db.CurrentSelection.FirstOrDefault(ro => ro.Select_PractitionerID == practitionerID && ro.Select_PCName == selection.Select_PCName);
                if (stored == null)
                {
                    // A new row always gets a new id, replacing any id the caller set, and is tied
                    // to the practitioner given.
                    selection.Select_ID = Guid.NewGuid().ToString();
                    selection.Select_PractitionerID = practitionerID;
                    db.CurrentSelection.Add(selection);
                }
                else
                {
                    // Only the patient and the appointment are copied onto an existing row.
                    stored.Select_PatientID = selection.Select_PatientID;
                    stored.Select_AppointmentID = selection.Select_AppointmentID;
                }
                db.SaveChanges();
            }
        }

        #endregion
    }
}
