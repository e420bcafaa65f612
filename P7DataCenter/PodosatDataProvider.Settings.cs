/*
 * Reads and writes the settings through the same Open() pattern: one context and at most one
 * SaveChanges per call. Uniqueness and linkage checks return status strings ("ok", "exists",
 * "error", "linked" or empty) instead of throwing, so callers branch on the text. Reordering takes
 * a list in its new display order and writes each item's index as its order value: SetOrder
 * handles rows found by key, UpdateCaptionOrder handles captions. A profile is a Profil row plus a
 * caption that share a random Prof_Code. Its screen and field rights live in rows keyed by profile
 * ID and are upserted one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using P7DataCenter.CustomClasses;
using P7DataCenter.Models;

namespace P7DataCenter
{
    /// <summary>
    /// Settings: appointment types, shoe brands and models, catalogues and their order,
    /// profiles and their rights, takings, report fields. Names shown in several languages
    /// (profiles, screens, report sub-modules and fields) are captions: families "profil"
    /// (code = Prof_Code), "profil-screen", "report-submodul" and "report-field" (Capt_Tag =
    /// its sub-module's code).
    /// </summary>
    public static partial class PodosatDataProvider
    {
        #region Appointment types

        public static List<AppointmentType> GetAllAppoinmentTypes()
        {
            using (PodosatContext db = Open())
            {
                return db.AppointmentType.Where(ro => ro.Apty_Deleted != true).OrderBy(ro => ro.Apty_Label).ToList();
            }
        }

        public static AppointmentType GetAppointmentTypeByID(string appointmentTypeID)
        {
            using (PodosatContext db = Open())
            {
                return db.AppointmentType.FirstOrDefault(ro => ro.Apty_ID == appointmentTypeID);
            }
        }

        private static bool AppointmentTypeExists(PodosatContext db, AppointmentType type)
        {
            // A null label is compared as "", and both sides are lowercased, so "Bilan" clashes
            // with "BILAN". Rows with the same Apty_ID are skipped so that an update does not
            // clash with itself, and deleted types never block a label.
            string label = (type.Apty_Label ?? "").ToLower();
            return db.AppointmentType.Any(ro => ro.Apty_ID != type.Apty_ID && ro.Apty_Deleted != true && ro.Apty_Label.ToLower() == label);
        }

        /// <summary>
        /// "ok" when stored; "exists" when a type with the same label is already there.
        /// </summary>
        public static string InsertAppointmentType(AppointmentType type)
        {
            using (PodosatContext db = Open())
            {
                // Nothing is stored on "exists"; otherwise the caller's object is added as given,
                // ID included.
                if (AppointmentTypeExists(db, type))
                    return "exists";
                db.AppointmentType.Add(type);
                db.SaveChanges();
                return "ok";
            }
        }

        /// <summary>
        /// Also the soft delete (Apty_Deleted). "ok" when stored, "exists" when another type has
        /// the label, "error" when the type is not there.
        /// </summary>
        public static string UpdateAppointmentType(AppointmentType type)
        {
            using (PodosatContext db = Open())
            {
                AppointmentType stored = db.AppointmentType.FirstOrDefault(ro => ro.Apty_ID == type.Apty_ID);
                // An unknown ID is reported before the label check.
                if (stored == null)
                    return "error";
                // A delete skips the label check; any other update must keep the label unique
                // among live types.
                if (type.Apty_Deleted != true && AppointmentTypeExists(db, type))
                    return "exists";
                // Every property of the passed type is copied onto the tracked row, so fields the
                // caller leaves null are stored as null.
                db.Entry(stored).CurrentValues.SetValues(type);
                db.SaveChanges();
                return "ok";
            }
        }

        #endregion

        #region Shoe brands and models

        public static List<Ex_ShoeBrands> GetShoeBrands()
        {
            using (PodosatContext db = Open())
            {
                // Live brands by name; a null Brand_Deleted counts as live.
                return db.Ex_ShoeBrands.Where(ro => ro.Brand_Deleted != true).OrderBy(ro => ro.Brand_Name).ToList();
            }
        }

        public static List<Ex_ShoeModels> GetShoeModels(string brandID)
        {
            using (PodosatContext db = Open())
            {
                // Only the model's own flag is tested, so models of a deleted brand are still
                // listed when asked for by brand ID.
                return db.Ex_ShoeModels.Where(ro => ro.Model_BrandID == brandID && ro.Model_Deleted != true).OrderBy(ro => ro.Model_Name).ToList();
            }
        }

        public static void InsertBrand(Ex_ShoeBrands brand)
        {
            using (PodosatContext db = Open())
            {
                db.Ex_ShoeBrands.Add(brand);
                db.SaveChanges();
            }
        }

        public static void UpdateBrand(Ex_ShoeBrands brand)
        {
            using (PodosatContext db = Open())
            {
                // Update attaches the passed object and marks all its columns modified, so the
                // whole row is written from it rather than merged. Setting Brand_Deleted here
                // hides the brand from GetShoeBrands.
                db.Ex_ShoeBrands.Update(brand);
                db.SaveChanges();
            }
        }

        public static void InsertShoeModel(Ex_ShoeModels model)
        {
            using (PodosatContext db = Open())
            {
                db.Ex_ShoeModels.Add(model);
                db.SaveChanges();
            }
        }

        public static void UpdateShoeModel(Ex_ShoeModels model)
        {
            using (PodosatContext db = Open())
            {
                // Same full-row write as UpdateBrand; setting Model_Deleted here hides the model
                // from GetShoeModels.
                db.Ex_ShoeModels.Update(model);
                db.SaveChanges();
            }
        }

        #endregion

        #region Catalogues and their order

        /// <summary>
        /// The whole catalogue, ticked or not, in its saved order (the consultation's lists leave
        /// out what a practitioner unticked).
        /// </summary>
        public static List<InterrogatoryHeader> GetAllInterrogatoryHeaders(string agencyID)
        {
            using (PodosatContext db = Open())
            {
                // Sorted by the saved Inhe_Order, with equal orders broken by text so the result
                // is stable.
                return db.InterrogatoryHeader.Where(ro => ro.Inhe_AgencyID == agencyID).OrderBy(ro => ro.Inhe_Order).ThenBy(ro => ro.Inhe_Text).ToList();
            }
        }

        public static List<InterrogatoryChild> GetAllInterrogatoryChildren(string headerID)
        {
            using (PodosatContext db = Open())
            {
                // Same ordering for a header's children: Inch_Order, then label.
                return db.InterrogatoryChild.Where(ro => ro.Inch_HeaderID == headerID).OrderBy(ro => ro.Inch_Order).ThenBy(ro => ro.Inch_Label).ToList();
            }
        }

        public static void DeleteInterrogatoryChild(string childID)
        {
            using (PodosatContext db = Open())
            {
                // Hard delete. Find checks the rows the context tracks before querying; an unknown
                // ID does nothing and saves nothing.
                InterrogatoryChild stored = db.InterrogatoryChild.Find(childID);
                if (stored != null)
                {
                    db.InterrogatoryChild.Remove(stored);
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// The list position is the new order; the items carry only their family and code.
        /// </summary>
        public static void UpdateCaptionOrder(List<CaptionVM> captions)
        {
            using (PodosatContext db = Open())
            {
                // Example: [A, B, C] stores 0, 1 and 2. Each item costs one query, and every
                // caption row sharing the family and code gets the same order. Items with no
                // stored row change nothing.
                for (int i = 0; i < captions.Count; i++)
                {
                    // These are copied to locals, so the query captures plain strings rather than
                    // the list element.
                    string family = captions[i].Family, code = captions[i].Code;
                    foreach (CustomCaption caption in db.CustomCaption.Where(ro => ro.Capt_Family == family && ro.Capt_Code == code))
                        caption.Capt_Order = i;
                }
                // All the orders are written by one SaveChanges at the end.
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The list position is the new order of each stored row, found by its key.
        /// </summary>
        private static void SetOrder<T>(List<T> items, Func<T, string> key, Action<T, int> setOrder) where T : class
        {
            using (PodosatContext db = Open())
            {
                for (int i = 0; i < items.Count; i++)
                {
                    // The row is found by the key the caller's selector returns, and only its
                    // order is set, so other edits on the passed items are ignored. A missing row
                    // leaves its index unused, so [A, gone, C] gives A 0 and C 2.
                    T stored = db.Set<T>().Find(key(items[i]));
                    if (stored != null)
                        setOrder(stored, i);
                }
                // One SaveChanges writes every changed order together.
                db.SaveChanges();
            }
        }

        public static void UpdateInterrogatoryChildOrder(List<InterrogatoryChild> children)
        {
            // Each wrapper only names the key and the order property for SetOrder.
            SetOrder(children, ro => ro.Inch_ID, (ro, order) => ro.Inch_Order = order);
        }

        public static void UpdateInterrogatoryHeaderOrder(List<InterrogatoryHeader> headers)
        {
            SetOrder(headers, ro => ro.Inhe_ID, (ro, order) => ro.Inhe_Order = order);
        }

        public static void UpdatePrescriptionHeaderOrder(List<PrescriptionHeader> headers)
        {
            SetOrder(headers, ro => ro.Prhe_ID, (ro, order) => ro.Prhe_Order = order);
        }

        public static void UpdatePrescriptionChildOrder(List<PrescriptionLine> lines)
        {
            SetOrder(lines, ro => ro.Prli_ID, (ro, order) => ro.Prli_Order = order);
        }

        public static void DeletePrescriptionChild(string lineID)
        {
            using (PodosatContext db = Open())
            {
                // Hard delete through Find; an unknown line ID is ignored.
                PrescriptionLine stored = db.PrescriptionLine.Find(lineID);
                if (stored != null)
                {
                    db.PrescriptionLine.Remove(stored);
                    db.SaveChanges();
                }
            }
        }

        #endregion

        #region Profiles and rights

        private static void SetCaptionText(CustomCaption caption, string language, string text)
        {
            // Picks the language column by reflection, so "fr" or "FR" writes Capt_FR. A language
            // with no such property makes GetProperty return null, and the call throws.
            typeof(CustomCaption).GetProperty("Capt_" + (language ?? "").ToUpper()).SetValue(caption, text);
        }

        public static List<ProfilVM> GetProfilList(string language)
        {
            using (PodosatContext db = Open())
            {
                // Profile names come from captions of family "profil" keyed by code; when a code
                // has several rows, the first one is used.
                Dictionary<string, CustomCaption> names = db.CustomCaption.Where(ro => ro.Capt_Family == "profil").ToList()
                    .GroupBy(ro => ro.Capt_Code).ToDictionary(ro => ro.Key, ro => ro.First());
                // A profile without a caption shows its raw Prof_Code. The sort by shown name runs
                // in memory, after the language text is picked.
                return db.Profil.ToList()
                    .Select(ro => new ProfilVM() { ID = ro.Prof_ID, Code = ro.Prof_Code, Display = names.ContainsKey(ro.Prof_Code) ? CaptionText(names[ro.Prof_Code], language) : ro.Prof_Code })
                    .OrderBy(ro => ro.Display).ToList();
            }
        }

        /// <summary>
        /// "" when made; "exists" when a profile already has that name in the language.
        /// </summary>
        public static string InsertProfil(string name, string language)
        {
            // The name check runs on the display list in this language only, ignoring case, before
            // a separate context is opened for the insert.
            if (GetProfilList(language).Any(ro => string.Equals(ro.Display, name, StringComparison.OrdinalIgnoreCase)))
                return "exists";
            using (PodosatContext db = Open())
            {
                // Prof_Code is the first 10 characters of a new GUID string: eight hex digits, a
                // dash and one more hex digit. The caption reuses it as Capt_Code, which ties the
                // name to the profile.
                Profil profil = new Profil() { Prof_ID = Guid.NewGuid().ToString(), Prof_Code = Guid.NewGuid().ToString().Substring(0, 10) };
                CustomCaption caption = new CustomCaption() { Capt_ID = Guid.NewGuid().ToString(), Capt_Family = "profil", Capt_Code = profil.Prof_Code };
                // Only the given language's column is filled; the other languages stay empty until
                // UpdateProfil sets them.
                SetCaptionText(caption, language, name);
                db.Profil.Add(profil);
                db.CustomCaption.Add(caption);
                db.SaveChanges();
                return string.Empty;
            }
        }

        public static void UpdateProfil(string profilCode, string name, string language)
        {
            using (PodosatContext db = Open())
            {
                // The caption is found by profile code, not by ID. A missing caption is created,
                // so renaming also gives a name to a profile shown by its raw code, and only the
                // given language's text changes.
                CustomCaption caption = db.CustomCaption.FirstOrDefault(ro => ro.Capt_Family == "profil" && ro.Capt_Code == profilCode);
                if (caption == null)
                {
                    caption = new CustomCaption() { Capt_ID = Guid.NewGuid().ToString(), Capt_Family = "profil", Capt_Code = profilCode };
                    db.CustomCaption.Add(caption);
                }
                SetCaptionText(caption, language, name);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// "" when deleted with its name and rights; "linked" when a practitioner has the profile.
        /// </summary>
        public static string DeleteProfil(string profilID)
        {
            using (PodosatContext db = Open())
            {
                // A profile that any practitioner uses is refused before anything is removed.
                if (db.Practitioner.Any(ro => ro.Prac_ProfilID == profilID))
                    return "linked";
                Profil profil = db.Profil.Find(profilID);
                if (profil != null)
                {
                    db.CustomCaption.RemoveRange(db.CustomCaption.Where(ro => ro.Capt_Family == "profil" && ro.Capt_Code == profil.Prof_Code));
                    db.Profil.Remove(profil);
                }
                // Screen and field rights are removed by profile ID even when the Profil row was
                // not found. Everything is written by one SaveChanges.
                db.ProfilScreenConfiguration.RemoveRange(db.ProfilScreenConfiguration.Where(ro => ro.Screen_ProfilID == profilID));
                db.ProfilFieldConfiguration.RemoveRange(db.ProfilFieldConfiguration.Where(ro => ro.Conf_ProfilID == profilID));
                db.SaveChanges();
                return string.Empty;
            }
        }

        /// <summary>
        /// Every profile is given rights on the same screens.
        /// </summary>
        public static List<CustomItem> GetScreenNames(string profilID, string language)
        {
            // Each caption's Code and Display feed a CustomItem.
            return GetCaptionsByFamily(language, "profil-screen").Select(ro => new CustomItem(ro.Code, ro.Display)).ToList();
        }

        /// <summary>
        /// Never null: rights not stored come back with null flags.
        /// </summary>
        public static ProfilScreenConfiguration GetScreenRights(string profilID, string screenCode)
        {
            using (PodosatContext db = Open())
            {
                // The fallback object is neither added to the context nor saved and has no
                // Screen_ID, so it is not a stored row.
                return db.ProfilScreenConfiguration.FirstOrDefault(ro => ro.Screen_ProfilID == profilID && ro.Screen_Code == screenCode)
                    ?? new ProfilScreenConfiguration() { Screen_ProfilID = profilID, Screen_Code = screenCode };
            }
        }

        public static void InsertOrUpdateScreenRights(string profilID, string screenCode, bool view, bool create, bool edit, bool delete)
        {
            using (PodosatContext db = Open())
            {
                // Upsert by profile and screen code: a new row gets a fresh GUID, and all four
                // flags are overwritten every time.
                ProfilScreenConfiguration stored = db.ProfilScreenConfiguration.FirstOrDefault(ro => ro.Screen_ProfilID == profilID && ro.Screen_Code == screenCode);
                if (stored == null)
                {
                    stored = new ProfilScreenConfiguration() { Screen_ID = Guid.NewGuid().ToString(), Screen_ProfilID = profilID, Screen_Code = screenCode };
                    db.ProfilScreenConfiguration.Add(stored);
                }
                stored.Screen_View = view;
                stored.Screen_Create = create;
                stored.Screen_Edit = edit;
                stored.Screen_Delete = delete;
                db.SaveChanges();
            }
        }

        public static ProfilFieldConfiguration GetProfilRightsOnField(string profilID, string fieldName)
        {
            using (PodosatContext db = Open())
            {
                // Unlike GetScreenRights, this returns null when no row is stored for the field.
                return db.ProfilFieldConfiguration.FirstOrDefault(ro => ro.Conf_ProfilID == profilID && ro.Conf_FieldName == fieldName);
            }
        }

        public static void InsertOrUpdateProfilRightsOnField(string profilID, string fieldName, bool view, bool edit, bool required)
        {
            using (PodosatContext db = Open())
            {
                // Same upsert by profile and field name; view, edit and required are all
                // overwritten.
                ProfilFieldConfiguration stored = db.ProfilFieldConfiguration.FirstOrDefault(ro => ro.Conf_ProfilID == profilID && ro.Conf_FieldName == fieldName);
                if (stored == null)
                {
                    stored = new ProfilFieldConfiguration() { Conf_ID = Guid.NewGuid().ToString(), Conf_ProfilID = profilID, Conf_FieldName = fieldName };
                    db.ProfilFieldConfiguration.Add(stored);
                }
                stored.Conf_View = view;
                stored.Conf_Edit = edit;
                stored.Conf_Required = required;
                db.SaveChanges();
            }
        }

        #endregion

        #region Takings

        public static List<Payments> GetPayments()
        {
            using (PodosatContext db = Open())
            {
                // Every payment row, unfiltered and in database order.
                return db.Payments.ToList();
            }
        }

        #endregion

        #region Reports

        public static List<ReportItemVM> GetSubModuls(string language)
        {
            // ID and Code both carry the caption code, so an item's ID can be passed straight to
            // GetFieldsOfModul as subModulID.
            return GetCaptionsByFamily(language, "report-submodul").Select(ro => new ReportItemVM() { ID = ro.Code, Code = ro.Code, Display = ro.Display }).ToList();
        }

        public static List<ReportItemVM> GetFieldsOfModul(string subModulID, string language)
        {
            // Here ID is the caption's own Capt_ID, not its code as for sub-modules, and Display
            // comes from CaptionText in the given language.
            return GetCaptionsByFamily("report-field").Where(ro => ro.Capt_Tag == subModulID)
                .Select(ro => new ReportItemVM() { ID = ro.Capt_ID, Code = ro.Capt_Code, Display = CaptionText(ro, language) }).ToList();
        }

        #endregion
    }
}
