/*
 * Tests the data the application reads at start: the administrator practitioner, captions in both
 * languages, default parameters, the current selection per PC, parameter upsert, and the
 * practitioner list.
 */
using System;
using System.Linq;
using P7DataCenter;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// The start's data path as App makes it (G10), and the rules it rests on.
    /// </summary>
    public class StartTests : IClassFixture<TempDatabase>
    {
        private readonly TempDatabase _db;

        public StartTests(TempDatabase db)
        {
            _db = db;
            _db.Use();
        }

        [Fact]
        public void StartLoadsAdministratorCaptionsAndParameterDefaults()
        {
            // The seeded administrator must exist and belong to the seeded agency.
            Practitioner prat = PodosatDataProvider.GetPractitionerByID(TempDatabase.AdminID);
            Assert.NotNull(prat);
            Assert.Equal(TempDatabase.AgencyID, prat.Prac_AgencyID);

            var captions = PodosatDataProvider.GetCurrentContent("EN");
            Assert.Contains(captions, ro => ro.Family == "menu-button" && ro.Code == "patients" && ro.Display == "Patients");
            Assert.Contains(captions, ro => ro.Family == "menu-button" && ro.Code == "settings" && ro.Display == "Settings");
            Assert.Equal("Voulez-vous vraiment supprimer cet élément ?", PodosatDataProvider.GetCaptionByFamilyAndCode("FR", "messages", "delete-item"));

            // ApplicationHelper.CheckParameters: a missing setting is made with its default, once.
            for (int run = 0; run < 2; run++)
            {
                if (PodosatDataProvider.GetParameter(prat.Prac_ID, "reminder-mode") == null)
                    PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_ID = Guid.NewGuid().ToString(), Param_Name = "reminder-mode", Param_Value = "day-view", Param_PractitionerID = prat.Prac_ID, Param_AgencyID = prat.Prac_AgencyID });
            }
            Assert.Equal("day-view", PodosatDataProvider.GetParameter(prat.Prac_ID, "reminder-mode").Param_Value);
            using (PodosatContext db = new PodosatContext())
            {
                Assert.Equal(1, db.Parameter.Count(ro => ro.Param_Name == "reminder-mode"));
            }
        }

        [Fact]
        public void CurrentSelectionIsOneRowPerPractitionerAndPC()
        {
            // The selection is upserted by practitioner and PC name. The second call for PC1
            // replaces the first, and PC2 adds a row, giving two rows.
            PodosatDataProvider.InsertOrUpdateCurrentSelection(TempDatabase.AdminID, new CurrentSelection() { Select_PCName = "PC1", Select_PatientID = "p1" });
            PodosatDataProvider.InsertOrUpdateCurrentSelection(TempDatabase.AdminID, new CurrentSelection() { Select_PCName = "PC1", Select_PatientID = "p2", Select_AppointmentID = "a2" });
            PodosatDataProvider.InsertOrUpdateCurrentSelection(TempDatabase.AdminID, new CurrentSelection() { Select_PCName = "PC2", Select_PatientID = "p3" });
            using (PodosatContext db = new PodosatContext())
            {
                var rows = db.CurrentSelection.Where(ro => ro.Select_PractitionerID == TempDatabase.AdminID).ToList();
                Assert.Equal(2, rows.Count);
                CurrentSelection pc1 = rows.Single(ro => ro.Select_PCName == "PC1");
                Assert.Equal("p2", pc1.Select_PatientID);
                Assert.Equal("a2", pc1.Select_AppointmentID);
            }
        }

        [Fact]
        public void ParameterToggleUpdatesTheStoredRow()
        {
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_ID = "param-1", Param_Name = "show-x", Param_Value = "True", Param_PractitionerID = TempDatabase.AdminID });
            // This call sets neither an ID nor an agency. It updates the row found by practitioner
            // and name, so Param_ID stays "param-1". The test expects the stored agency to be the
            // practitioner's, although neither call sets it.
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_Name = "show-x", Param_Value = "False", Param_PractitionerID = TempDatabase.AdminID });
            Parameter stored = PodosatDataProvider.GetParameter(TempDatabase.AdminID, "show-x");
            Assert.Equal("param-1", stored.Param_ID);
            Assert.Equal("False", stored.Param_Value);
            Assert.Equal(TempDatabase.AgencyID, stored.Param_AgencyID);
        }

        [Fact]
        public void PractitionersStartWithTheNoneRow()
        {
            // The list starts with a "none" entry, followed by the administrator.
            var items = PodosatDataProvider.GetPractitioners(TempDatabase.AgencyID, "EN");
            Assert.Equal("none", items[0].Value);
            Assert.Equal("None", items[0].Display);
            Assert.Equal(TempDatabase.AdminID, items[1].Value);
        }
    }
}
