/*
 * Runs the patients page's data calls through PodosatDataProvider against a shared TempDatabase.
 * Every patient gets a fresh GUID and a surname that no other test uses, so each filter search
 * finds only the patients of its own test. AddPatient writes straight through PodosatContext, and
 * the mail and prescriber tests reuse it. The household tests pin down how InsertFoyer,
 * UpdateFoyer and DeleteFoyer keep each patient in at most one household, with one row per member.
 * The other tests write reminders, events, documents, pathologies, templates and cities, then read
 * them back, and check the caption families those screens use.
 */
using System;
using System.Linq;
using P7DataCenter;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// The patients page's jobs P1 to P8, and the rules they rest on.
    /// </summary>
    public class PatientTests : IClassFixture<TempDatabase>
    {
        /// <summary>
        /// The fixture's admin ID is passed as the acting practitioner wherever a call records who
        /// created, updated or deleted a row.
        /// </summary>
        private const string Prac = TempDatabase.AdminID;

        public PatientTests(TempDatabase db)
        {
            db.Use();
        }

        /// <summary>
        /// It inserts straight through the context, bypassing the provider, with a fixed birth date
        /// and foot size 41 that P6 reads back; the full name is the first and last names joined by
        /// a space, and GetPatientByID returns that value.
        /// </summary>
        internal static string AddPatient(string first, string last, string mail = null)
        {
            string id = Guid.NewGuid().ToString();
            using (PodosatContext db = new PodosatContext())
            {
                db.Patient.Add(new Patient() { Pati_ID = id, Pati_FirstName = first, Pati_LastName = last, Pati_FullName = first + " " + last, Pati_BirthDate = new DateTime(1980, 5, 2), Pati_FootSize = 41, Pati_MailAddress = mail });
                db.SaveChanges();
            }
            return id;
        }

        [Fact]
        public void P6_SearchListsPatientsAndPickingOneIsTheCurrentSelection()
        {
            string id = AddPatient("Claire", "Vautrin");
            // A lower-case fragment of the surname finds the patient, so the filter ignores case.
            var found = PodosatDataProvider.GetPatientsByFilter("vaut");
            // The display puts the surname in capitals, then the first name, then the birth date
            // as day/month/year in parentheses.
            Assert.Equal("VAUTRIN Claire (02/05/1980)", found.Single().Display);
            Assert.Equal(41, found.Single().FootSize);
            // A search with no match gives an empty list, not null.
            Assert.Empty(PodosatDataProvider.GetPatientsByFilter("zzz"));

            // This saves the picked patient as the admin's current selection on a named PC; the ID
            // taken from the search result must resolve back to the same patient.
            PodosatDataProvider.InsertOrUpdateCurrentSelection(Prac, new CurrentSelection() { Select_PCName = "PC", Select_PatientID = found.Single().Pati_ID });
            Assert.Equal("Claire Vautrin", PodosatDataProvider.GetPatientByID(id).Pati_FullName);
        }

        [Fact]
        public void P1_ReminderIsAddedEditedAndDeleted()
        {
            string patient = AddPatient("Paul", "Reminder");
            // The test expects the admin at index 1 of the French practitioner list, not at index
            // 0.
            Assert.Equal(Prac, PodosatDataProvider.GetPractitioners(TempDatabase.AgencyID, "FR")[1].Value);
            Reminder reminder = new Reminder() { Remi_ID = Guid.NewGuid().ToString(), Remi_CreatedBy = Prac, Remi_Date = DateTime.Today, Remi_Message = "Rappeler", Remi_PatientID = patient };
            // A new Remi_ID makes this call an insert.
            PodosatDataProvider.InsertOrUpdateReminder(reminder);
            Reminder shown = PodosatDataProvider.GetRemindersOfPatient(patient).Single();

            shown.Remi_Message = "Rappeler lundi";
            // Passing the shown reminder back with its existing ID updates the same row and stamps
            // Remi_UpdatedBy with the given practitioner, as the assertions below check.
            PodosatDataProvider.AddReminderToPatient(shown, patient, Prac);
            Reminder edited = PodosatDataProvider.GetReminder(reminder.Remi_ID);
            Assert.Equal("Rappeler lundi", edited.Remi_Message);
            Assert.Equal(Prac, edited.Remi_UpdatedBy);

            // The delete takes the acting practitioner; afterwards the patient's reminder list is
            // empty.
            PodosatDataProvider.DeleteReminder(reminder.Remi_ID, Prac);
            Assert.Empty(PodosatDataProvider.GetRemindersOfPatient(patient));
        }

        [Fact]
        public void P2_EventsAndDocumentsAreSavedShownAndDeleted()
        {
            string patient = AddPatient("Eve", "Event");
            var months = PodosatDataProvider.GetCaptionsByFamily("EN", "months");
            // The months family has twelve captions whose codes are the month numbers as text, so
            // the third entry has code 3, and each display is at least three characters long.
            Assert.Equal(12, months.Count);
            Assert.Equal("3", months[2].Code);
            Assert.All(months, ro => Assert.True(ro.Display.Length >= 3));
            // The display text of the first French event type, not a code, is stored on the event
            // and read back unchanged.
            string type = PodosatDataProvider.GetCaptionsByFamily("FR", "EventType").First().Display;

            PatientEvents ev = new PatientEvents() { Event_ID = Guid.NewGuid().ToString(), Event_PatientID = patient, Event_Info = "Entorse", Event_Type = type, Event_Date = new DateTime(2020, 3, 1), Event_DocumentPath = "radio.pdf" };
            PodosatDataProvider.InsertOrUpdateEvent(ev);
            Documents doc = new Documents() { Docu_ID = Guid.NewGuid().ToString(), Docu_PatientID = patient, Docu_Description = "Bilan", Docu_Date = new DateTime(2021, 1, 1), Docu_Name = "bilan.pdf" };
            PodosatDataProvider.InsertOrUpdateDocument(doc);

            // Single also checks that the patient has exactly one event before the event is
            // reloaded by its ID.
            PatientEvents loaded = PodosatDataProvider.GetEventByID(PodosatDataProvider.GetEventsOfPatient(patient).Single().Event_ID);
            Assert.Equal(type, loaded.Event_Type);
            Assert.Equal("radio.pdf", loaded.Event_DocumentPath);
            Assert.Equal("bilan.pdf", PodosatDataProvider.GetDocumentByID(PodosatDataProvider.GetDocumentsOfPatient(patient).Single().Docu_ID).Docu_Name);

            PodosatDataProvider.DeleteEvent(ev.Event_ID, Prac);
            PodosatDataProvider.DeleteDocument(doc.Docu_ID, Prac);
            // A deleted event reads back as null, and a deleted document drops out of the
            // patient's list.
            Assert.Null(PodosatDataProvider.GetEventByID(ev.Event_ID));
            Assert.Empty(PodosatDataProvider.GetDocumentsOfPatient(patient));
        }

        [Fact]
        public void P3_HouseholdMemberIsLinkedOnceRoleChangedAndRemoved()
        {
            string patient = AddPatient("Marc", "Foyer");
            AddPatient("Lina", "Foyer");
            // The filter matches both new patients, and Single picks the second one by its first
            // name.
            PatientVM member = PodosatDataProvider.GetPatientsByFilter("foyer").Single(ro => ro.Pati_FirstName == "Lina");
            Assert.True(PodosatDataProvider.InsertFoyer(patient, member.Pati_ID, "child"));
            // A second link to the same member is refused whatever the role, and the first role
            // stays as it was.
            Assert.False(PodosatDataProvider.InsertFoyer(patient, member.Pati_ID, "spouse"));

            var foyer = PodosatDataProvider.GetFoyerOfPatient(patient);
            // One link gives two rows, one for the patient and one for the member, and the
            // member's own list holds the same two rows.
            Assert.Equal(2, foyer.Count);
            Foyer link = foyer.Single(ro => ro.Foy_MemberID == member.Pati_ID);
            Assert.Equal("child", link.Foy_Role);
            Assert.Equal("Lina Foyer", PodosatDataProvider.GetPatientByID(link.Foy_MemberID).Pati_FullName);
            Assert.Equal(2, PodosatDataProvider.GetFoyerOfPatient(member.Pati_ID).Count);

            // UpdateFoyer changes only the role of the row with that Foy_ID.
            PodosatDataProvider.UpdateFoyer(link.Foy_ID, "spouse");
            Assert.Equal("spouse", PodosatDataProvider.GetFoyerOfPatient(patient).Single(ro => ro.Foy_ID == link.Foy_ID).Foy_Role);
            // Removing the member's row also empties the patient's list, so a household left with
            // one member is gone entirely.
            PodosatDataProvider.DeleteFoyer(link.Foy_ID);
            Assert.Empty(PodosatDataProvider.GetFoyerOfPatient(patient));
        }

        [Fact]
        public void P3_PatientLeftAloneInAHouseholdCanJoinAnother()
        {
            string omar = AddPatient("Omar", "Seul");
            string zoe = AddPatient("Zoe", "Seul");
            string hugo = AddPatient("Hugo", "Seul");
            string ines = AddPatient("Ines", "Seul");
            // With two links, omar's household has three rows.
            Assert.True(PodosatDataProvider.InsertFoyer(omar, zoe, "child"));
            Assert.True(PodosatDataProvider.InsertFoyer(omar, ines, "spouse"));

            // FoyerItem's delete on Omar's file: a household of two members is left.
            PodosatDataProvider.DeleteFoyer(PodosatDataProvider.GetFoyerOfPatient(omar).Single(ro => ro.Foy_MemberID == zoe).Foy_ID);
            // Removing zoe leaves omar and ines, which is still a household, so hugo cannot take
            // omar in.
            Assert.Equal(2, PodosatDataProvider.GetFoyerOfPatient(omar).Count);
            Assert.False(PodosatDataProvider.InsertFoyer(hugo, omar, "spouse"));

            PodosatDataProvider.DeleteFoyer(PodosatDataProvider.GetFoyerOfPatient(omar).Single(ro => ro.Foy_MemberID == ines).Foy_ID);
            // Removing ines would leave omar alone, so omar's list empties and omar is free to
            // join hugo.
            Assert.Empty(PodosatDataProvider.GetFoyerOfPatient(omar));
            Assert.True(PodosatDataProvider.InsertFoyer(hugo, omar, "spouse"));
            // Both patients list the same Foy_IDs, so they read one shared household of two rows.
            Assert.Equal(PodosatDataProvider.GetFoyerOfPatient(hugo).Select(ro => ro.Foy_ID).OrderBy(ro => ro), PodosatDataProvider.GetFoyerOfPatient(omar).Select(ro => ro.Foy_ID).OrderBy(ro => ro));
            Assert.Equal(2, PodosatDataProvider.GetFoyerOfPatient(omar).Count);
        }

        [Fact]
        public void P3_HouseholdRefusesTheSelfAndAMemberOfAnother()
        {
            string anne = AddPatient("Anne", "Maison");
            string claire = AddPatient("Claire", "Maison");
            string bruno = AddPatient("Bruno", "Maison");
            // A patient cannot join its own household, and the refusal writes nothing.
            Assert.False(PodosatDataProvider.InsertFoyer(anne, anne, "spouse"));
            Assert.Empty(PodosatDataProvider.GetFoyerOfPatient(anne));

            Assert.True(PodosatDataProvider.InsertFoyer(anne, claire, "child"));
            // A patient who is already in a household can be added neither to another household
            // nor again to its own.
            Assert.False(PodosatDataProvider.InsertFoyer(bruno, claire, "child"));
            Assert.False(PodosatDataProvider.InsertFoyer(claire, anne, "spouse"));
            Assert.Empty(PodosatDataProvider.GetFoyerOfPatient(bruno));
            Assert.Contains(PodosatDataProvider.GetFoyerOfPatient(claire), ro => ro.Foy_MemberID == anne);
            Assert.Equal(2, PodosatDataProvider.GetFoyerOfPatient(anne).Count);
        }

        [Fact]
        public void P4_PathologyCatalogueAndItsDeleteReasons()
        {
            // The colour channels are bytes, as the assertions that cast to byte show.
            Pathology p = new Pathology() { Path_ID = Guid.NewGuid().ToString(), Path_AgencyID = TempDatabase.AgencyID, Path_Name = "Hallux valgus", Path_R = 10, Path_G = 20, Path_B = 30 };
            PodosatDataProvider.InsertPathology(p);
            Assert.Contains(PodosatDataProvider.GetPathologies(TempDatabase.AgencyID), ro => ro.Path_ID == p.Path_ID);

            // This overload takes a pathology built from scratch that carries only the ID, name,
            // colours and Path_UpdatedBy, and the stored name and colours follow it.
            PodosatDataProvider.UpdatePathology(new Pathology() { Path_ID = p.Path_ID, Path_Name = "Hallux", Path_R = 1, Path_G = 2, Path_B = 3, Path_UpdatedBy = Prac });
            Pathology stored = PodosatDataProvider.GetPathologyByID(p.Path_ID);
            Assert.Equal("Hallux", stored.Path_Name);
            Assert.Equal((byte)3, stored.Path_B);
            stored.Path_R = 200;
            // The second overload takes the acting practitioner as a separate argument; here it
            // saves a change to the loaded entity.
            PodosatDataProvider.UpdatePathology(stored, Prac);
            Assert.Equal((byte)200, PodosatDataProvider.GetPathologyByID(p.Path_ID).Path_R);

            // A delete by entity returns the literal success; deleting the same ID again returns
            // the English not-found message instead of failing.
            Assert.Equal("success", PodosatDataProvider.DeletePathology(stored, "EN"));
            Assert.DoesNotContain(PodosatDataProvider.GetPathologies(TempDatabase.AgencyID), ro => ro.Path_ID == p.Path_ID);
            Assert.Equal("This pathology no longer exists.", PodosatDataProvider.DeletePathology(p.Path_ID, "EN", Prac));
        }

        [Fact]
        public void P4_PatientPathologiesAreStoredReadBackAndRemoved()
        {
            string patient = AddPatient("Rita", "Pathos");
            Pathology picked = new Pathology() { Path_ID = Guid.NewGuid().ToString(), Path_AgencyID = TempDatabase.AgencyID, Path_Name = "Onychose", Path_R = 1, Path_G = 2, Path_B = 3 };
            Pathology switched = new Pathology() { Path_ID = Guid.NewGuid().ToString(), Path_AgencyID = TempDatabase.AgencyID, Path_Name = "Verrue", Path_R = 1, Path_G = 2, Path_B = 3 };
            PodosatDataProvider.InsertPathology(picked);
            PodosatDataProvider.InsertPathology(switched);

            // The combo's pick, then a tag switched on; reopening shows exactly these on.
            PodosatDataProvider.InsertPathologyOfPatient(patient, picked.Path_ID);
            PodosatDataProvider.InsertPathologyOfPatient(patient, switched.Path_ID);
            // Both sides are sorted, so only the set of IDs is compared.
            Assert.Equal(new[] { picked.Path_ID, switched.Path_ID }.OrderBy(ro => ro), PodosatDataProvider.GetPathologiesOfPatient(patient).OrderBy(ro => ro));
            // A patient with no pathologies gets an empty list.
            Assert.Empty(PodosatDataProvider.GetPathologiesOfPatient(AddPatient("Other", "Pathos")));

            // The combo's ✕.
            PodosatDataProvider.DeletePathologyOfPatient(patient, picked.Path_ID);
            // Only the switched-on tag is left.
            Assert.Equal(switched.Path_ID, PodosatDataProvider.GetPathologiesOfPatient(patient).Single());
        }

        [Fact]
        public void P5_TemplateAndShoeSizeAreReadBack()
        {
            string patient = AddPatient("Tom", "Gabarit");
            // The template code and the foot size are written in one call, and the search result's
            // FootSize follows the new size.
            PodosatDataProvider.UpdateTemplateOfPatient(patient, "sport", 43);
            Patient reopened = PodosatDataProvider.GetPatientByID(patient);
            Assert.Equal("sport", reopened.Pati_Template);
            Assert.Equal(43, reopened.Pati_FootSize);
            Assert.Equal(43, PodosatDataProvider.GetPatientsByFilter("gabarit").Single().FootSize);
        }

        [Fact]
        public void P5_TemplatesAndP8_BodyMassIndexCaptions()
        {
            var captions = PodosatDataProvider.GetCurrentContent("FR");
            // The French content includes a Template caption with the sport code that P5 stores.
            Assert.Contains(captions, ro => ro.Family == "Template" && ro.Code == "sport");
            for (int tag = 0; tag <= 6; tag++)
                Assert.StartsWith("#", PodosatDataProvider.GetCaption("IMC-Result", tag.ToString()).Capt_Tag);
            Assert.Equal("Normal weight", PodosatDataProvider.GetCaptionByFamilyAndCode("EN", "IMC-Result", "2"));
        }

        [Fact]
        public void P7_CityIsAddedOnceAndFoundByItsPostCode()
        {
            City city = PodosatDataProvider.InsertNewCityForPatient(new City() { City_ID = Guid.NewGuid().ToString(), City_CountryCode = "FR", City_Name = "Lyon", City_PostCode = "69001" });
            // A post-code prefix finds the city; Value carries the city ID and Tag carries its
            // full post code.
            var found = PodosatDataProvider.GetCitiesByPostcode("690").Single();
            Assert.Equal(city.City_ID, found.Value);
            Assert.Equal("69001", found.Tag);

            // The same name in another letter case, with the same country and post code, is not
            // inserted; the returned city instead carries the ID exist.
            Assert.Equal("exist", PodosatDataProvider.InsertNewCityForPatient(new City() { City_ID = Guid.NewGuid().ToString(), City_CountryCode = "FR", City_Name = "LYON", City_PostCode = "69001" }).City_ID);
            // A city without an ID is not saved and comes back with the ID error.
            Assert.Equal("error", PodosatDataProvider.InsertNewCityForPatient(new City() { City_CountryCode = "FR", City_Name = "Bron", City_PostCode = "69500" }).City_ID);
            // The country is part of the match, so the same name and post code in another country
            // is inserted.
            Assert.NotEqual("exist", PodosatDataProvider.InsertNewCityForPatient(new City() { City_ID = Guid.NewGuid().ToString(), City_CountryCode = "BE", City_Name = "Lyon", City_PostCode = "69001" }).City_ID);
        }

        [Fact]
        public void P7_AccentedCityIsAddedOnce()
        {
            PodosatDataProvider.InsertNewCityForPatient(new City() { City_ID = Guid.NewGuid().ToString(), City_CountryCode = "FR", City_Name = "Évry", City_PostCode = "91000" });
            // Case, accents and surrounding spaces are ignored in the match, and the post code
            // still lists only one city.
            Assert.Equal("exist", PodosatDataProvider.InsertNewCityForPatient(new City() { City_ID = Guid.NewGuid().ToString(), City_CountryCode = "FR", City_Name = " éVRY ", City_PostCode = "91000" }).City_ID);
            Assert.Single(PodosatDataProvider.GetCitiesByPostcode("91000"));
        }
    }
}
