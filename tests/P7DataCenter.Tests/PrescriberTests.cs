/*
 * Checks prescriber records and their links to patients through PodosatDataProvider on the shared
 * TempDatabase. NewPrescriber saves a prescriber with a fixed profession code and country, and the
 * list, team and card reads turn those codes into labels. SavePrescriberLink takes the patient,
 * the prescriber that the row held before (null for a new row), the chosen prescriber, and the
 * main-doctor flag. The link tests trace which links survive each change and which link carries
 * the flag, reading them back through GetPrescriberLinksOfPatient and GetMedicalTeamOfPatient.
 */
using System;
using System.Linq;
using P7DataCenter;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// The medical team's jobs R1 to R3, and the rules they rest on.
    /// </summary>
    public class PrescriberTests : IClassFixture<TempDatabase>
    {
        public PrescriberTests(TempDatabase db)
        {
            db.Use();
        }

        /// <summary>
        /// The mail address is the lower-cased first name at a fixed domain, and R3 reads it back.
        /// </summary>
        private static Prescriber NewPrescriber(string first, string last)
        {
            // PrescriberEdit.btnSave_Click for a new prescriber.
            Prescriber p = new Prescriber() { Pres_ID = Guid.NewGuid().ToString(), Pres_AgencyID = TempDatabase.AgencyID, Pres_CreatedBy = TempDatabase.AdminID, Pres_FirstName = first, Pres_LastName = last, Pres_FullName = first + " " + last, Pres_MailAddress = first.ToLower() + "@example.org", Pres_Profession = "rheumatologist", Pres_CountryID = "FR" };
            PodosatDataProvider.SavePrescriber(p);
            return p;
        }

        [Fact]
        public void R2_PrescriberIsCreatedEditedAndSoftDeleted()
        {
            // The city is inserted first so that the post-code lookup below has one match.
            City city = PodosatDataProvider.InsertNewCityForPatient(new City() { City_ID = Guid.NewGuid().ToString(), City_CountryCode = "FR", City_Name = "Nantes", City_PostCode = "44000" });
            Prescriber p = NewPrescriber("Anne", "Martin");
            // The French list pairs each prescriber ID with the prescriber's full name.
            Assert.Contains(PodosatDataProvider.GetPrescribers(TempDatabase.AgencyID, "FR"), ro => ro.Value == p.Pres_ID && ro.Display == "Anne Martin");

            Prescriber edit = PodosatDataProvider.GetPrescriberByIDAdmin(p.Pres_ID);
            edit.Pres_PostCode = PodosatDataProvider.GetCitiesByPostcode("440").Single().Tag;
            edit.Pres_CityID = city.City_ID;
            // Saving with an existing ID updates the prescriber; the post code comes from the Tag
            // of the city lookup.
            PodosatDataProvider.SavePrescriber(edit);
            Assert.Equal("44000", PodosatDataProvider.GetPrescriberByIDAdmin(p.Pres_ID).Pres_PostCode);

            edit.Pres_Deleted = true;
            // Setting Pres_Deleted and saving hides the prescriber from the list, whose first
            // entry is the None choice in English.
            PodosatDataProvider.SavePrescriber(edit);
            var items = PodosatDataProvider.GetPrescribers(TempDatabase.AgencyID, "EN");
            Assert.Equal("None", items[0].Display);
            Assert.DoesNotContain(items, ro => ro.Value == p.Pres_ID);
        }

        [Fact]
        public void R1_PrescriberIsLinkedAndTheMainDoctorIsOnePerPatient()
        {
            string patient = PatientTests.AddPatient("Jean", "Team");
            Prescriber first = NewPrescriber("Luc", "First");
            Prescriber second = NewPrescriber("Mia", "Second");

            // AddPrescriber's blank row, then its AddPrescriberButtonClicked handled by the page.
            Assert.Empty(PodosatDataProvider.GetPrescriberLinksOfPatient(patient));
            // Links read back as bare prescriber IDs.
            PodosatDataProvider.SavePrescriberLink(patient, null, first.Pres_ID, true);
            Assert.Equal(first.Pres_ID, PodosatDataProvider.GetPrescriberLinksOfPatient(patient).Single());
            PodosatDataProvider.SavePrescriberLink(patient, null, second.Pres_ID, true);

            var team = PodosatDataProvider.GetMedicalTeamOfPatient(patient, "EN");
            // Linking a second main doctor clears the flag on the first, so only one link per
            // patient carries it; the team lists the first link and then the second.
            Assert.Equal(new[] { false, true }, team.Select(ro => ro.MainDoctor));
            // The profession code is shown as its English caption.
            Assert.Equal("Rheumatologist", team[0].Profession);

            // An existing row whose combo picks another prescriber replaces its link.
            Prescriber third = NewPrescriber("Noe", "Third");
            PodosatDataProvider.SavePrescriberLink(patient, first.Pres_ID, third.Pres_ID, false);
            // The third prescriber replaces the first rather than being added; sorting on whether
            // an ID is the third's puts the second (false) before the third (true), which fixes
            // the order being compared.
            Assert.Equal(new[] { second.Pres_ID, third.Pres_ID }, PodosatDataProvider.GetPrescriberLinksOfPatient(patient).OrderBy(ro => ro == third.Pres_ID));
        }

        [Fact]
        public void R1_ReusedLinkKeepsTheMainDoctorUnlessItsOwnRowTurnsItOff()
        {
            Prescriber blanc = NewPrescriber("Marie", "Blanc");
            Prescriber noir = NewPrescriber("Paul", "Noir");
            string patient = PatientTests.AddPatient("Hugo", "Reuse");
            PodosatDataProvider.SavePrescriberLink(patient, null, blanc.Pres_ID, true);
            PodosatDataProvider.SavePrescriberLink(patient, null, noir.Pres_ID, false);

            // Noir's row switched onto Blanc, its own main toggle off.
            PodosatDataProvider.SavePrescriberLink(patient, noir.Pres_ID, blanc.Pres_ID, false);
            // Noir's link is merged into Blanc's existing link instead of making a duplicate, and
            // Blanc keeps the main flag even though false was passed for Noir's row.
            var main = PodosatDataProvider.GetMedicalTeamOfPatient(patient, "EN").Single();
            Assert.Equal(blanc.Pres_ID, main.PrescriptorID);
            Assert.True(main.MainDoctor);

            // Blanc's own row turns it off.
            PodosatDataProvider.SavePrescriberLink(patient, blanc.Pres_ID, blanc.Pres_ID, false);
            // Only a call that names Blanc as the row's own prescriber clears Blanc's flag.
            Assert.False(PodosatDataProvider.GetMedicalTeamOfPatient(patient, "EN").Single().MainDoctor);
        }

        [Fact]
        public void R1_LinkSetToNoneIsRemoved()
        {
            string patient = PatientTests.AddPatient("Ines", "Unlink");
            Prescriber kept = NewPrescriber("Kim", "Kept");
            Prescriber removed = NewPrescriber("Rob", "Removed");
            PodosatDataProvider.SavePrescriberLink(patient, null, kept.Pres_ID, true);
            PodosatDataProvider.SavePrescriberLink(patient, null, removed.Pres_ID, false);

            // An existing row set to its "none" row.
            PodosatDataProvider.DeletePrescriberLink(patient, removed.Pres_ID);
            // Only the kept link remains in the team.
            Assert.Equal(kept.Pres_ID, PodosatDataProvider.GetMedicalTeamOfPatient(patient, "EN").Single().PrescriptorID);
        }

        [Fact]
        public void R3_CardsShowTheLabelsOfThePrescriber()
        {
            Prescriber p = NewPrescriber("Zoe", "Card");
            VPrescriber view = PodosatDataProvider.GetPrescriberByID(p.Pres_ID);
            // The view turns the profession and country codes into labels, here the French ones,
            // with no language argument.
            Assert.Equal("Rhumatologue", view.Pres_Speciality);
            Assert.Equal("France", view.Pres_Country);
            Assert.Equal("zoe@example.org", view.Pres_MailAddress);
            // The English yes caption is upper-cased before the compare, so only its letters are
            // checked, not their case.
            Assert.Equal("YES", PodosatDataProvider.GetCaptionByFamilyAndCode("EN", "YesNo", "yes").ToUpper());
            Assert.Equal("Main doctor", PodosatDataProvider.GetCaptionByFamilyAndCode("EN", "PatiPres_Title", "main-doctor"));
        }
    }
}
