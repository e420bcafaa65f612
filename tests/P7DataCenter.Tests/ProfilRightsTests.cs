/*
 * Tests profiles and their per-profile rights through PodosatDataProvider on the shared temporary
 * database. Profiles are added, renamed and deleted by display name in a given language. Screen
 * rights are read and upserted by profile and screen code, and field rights by profile and field
 * code. InsertProfil and DeleteProfil return an empty string when they succeed and a non-empty
 * message when they refuse, and the tests assert on that string.
 */
using System.Linq;
using P7DataCenter;
using P7DataCenter.Models;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// Profiles and their rights (F1, F2) through the calls of ProfilEditor, ProfilRightsPresenter
    /// and wndProfilFieldConfiguration.
    /// </summary>
    public class ProfilRightsTests : IClassFixture<TempDatabase>
    {
        /// <summary>
        /// ID of the seeded administrator profile. The tests expect it to hold no settings rights
        /// and to be refused for deletion.
        /// </summary>
        public const string AdminProfilID = "7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f02";

        private readonly TempDatabase _db;

        public ProfilRightsTests(TempDatabase db)
        {
            _db = db;
            _db.Use();
        }

        [Fact]
        public void F1_ProfileIsAddedRenamedGivenRightsAndDeleted()
        {
            // An empty string means the insert was accepted.
            Assert.Equal("", PodosatDataProvider.InsertProfil("Secrétaire", "FR"));
            ProfilVM profil = PodosatDataProvider.GetProfilList("FR").Single(ro => ro.Display == "Secrétaire");
            // The rename is keyed by the profile's Code, while the check that follows finds the
            // profile by ID.
            PodosatDataProvider.UpdateProfil(profil.Code, "Assistante", "FR");
            Assert.Contains(PodosatDataProvider.GetProfilList("FR"), ro => ro.ID == profil.ID && ro.Display == "Assistante");

            // The rights grid: one presenter per screen, unset rights show unchecked.
            var screens = PodosatDataProvider.GetScreenNames(profil.ID, "EN");
            Assert.Contains(screens, ro => ro.Value == "settings" && ro.Display == "Settings");
            // When no rights are set, the call returns an object whose flags are null, not null
            // itself; the grid shows a null flag as unchecked.
            Assert.Null(PodosatDataProvider.GetScreenRights(profil.ID, "settings").Screen_View);
            PodosatDataProvider.InsertOrUpdateScreenRights(profil.ID, "settings", true, false, true, false);
            // This second call on the same profile and screen replaces the first, turning create
            // from false to true.
            PodosatDataProvider.InsertOrUpdateScreenRights(profil.ID, "settings", true, true, true, false);
            ProfilScreenConfiguration rights = PodosatDataProvider.GetScreenRights(profil.ID, "settings");
            Assert.True(rights.Screen_View == true && rights.Screen_Create == true && rights.Screen_Edit == true && rights.Screen_Delete == false);
            // The new rights leave the administrator profile's flags untouched.
            Assert.Null(PodosatDataProvider.GetScreenRights(AdminProfilID, "settings").Screen_Edit);

            // Deleting an unlinked profile succeeds and also removes its screen rights, so the
            // next read shows null flags again.
            Assert.Equal("", PodosatDataProvider.DeleteProfil(profil.ID));
            Assert.DoesNotContain(PodosatDataProvider.GetProfilList("FR"), ro => ro.ID == profil.ID);
            Assert.Null(PodosatDataProvider.GetScreenRights(profil.ID, "settings").Screen_View);
        }

        [Fact]
        public void ProfileThatExistsOrIsLinkedIsRefused()
        {
            // The name differs from the seeded "Administrator" only by case and is still refused,
            // so the list keeps a single entry with that name.
            Assert.NotEqual("", PodosatDataProvider.InsertProfil("administrator", "EN"));
            Assert.Single(PodosatDataProvider.GetProfilList("EN"), ro => ro.Display == "Administrator");

            // The administrator practitioner has the admin profile.
            Assert.NotEqual("", PodosatDataProvider.DeleteProfil(AdminProfilID));
            Assert.Contains(PodosatDataProvider.GetProfilList("EN"), ro => ro.ID == AdminProfilID);
        }

        [Fact]
        public void F2_FieldRightsDefaultThenFollowRequiredEditView()
        {
            PodosatDataProvider.InsertProfil("Stagiaire", "FR");
            string profilID = PodosatDataProvider.GetProfilList("FR").Single(ro => ro.Display == "Stagiaire").ID;

            // Nothing stored: the window saves view and edit, not required.
            Assert.Null(PodosatDataProvider.GetProfilRightsOnField(profilID, "Pati_BirthDate"));
            // The flags are passed in the order view, edit, required.
            PodosatDataProvider.InsertOrUpdateProfilRightsOnField(profilID, "Pati_BirthDate", true, true, false);
            ProfilFieldConfiguration p = PodosatDataProvider.GetProfilRightsOnField(profilID, "Pati_BirthDate");
            Assert.True(p.Conf_View == true && p.Conf_Edit == true && p.Conf_Required == false);

            // Required on, then view off: the window saves required, then all three off.
            PodosatDataProvider.InsertOrUpdateProfilRightsOnField(profilID, "Pati_BirthDate", true, true, true);
            Assert.True(PodosatDataProvider.GetProfilRightsOnField(profilID, "Pati_BirthDate").Conf_Required);
            // With all three flags off, the row is still stored rather than removed, as the count
            // at the end shows.
            PodosatDataProvider.InsertOrUpdateProfilRightsOnField(profilID, "Pati_BirthDate", false, false, false);
            p = PodosatDataProvider.GetProfilRightsOnField(profilID, "Pati_BirthDate");
            Assert.True(p.Conf_View == false && p.Conf_Edit == false && p.Conf_Required == false);
            // Rights on one field leave the other fields unset.
            Assert.Null(PodosatDataProvider.GetProfilRightsOnField(profilID, "Pati_FirstName"));
            using (PodosatContext db = new PodosatContext())
            {
                // Three upserts on the same field leave exactly one row for the profile.
                Assert.Equal(1, db.ProfilFieldConfiguration.Count(ro => ro.Conf_ProfilID == profilID));
            }
        }
    }
}
