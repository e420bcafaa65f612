using System;
using System.Linq;
using P7DataCenter;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// The caption manager (T1) and the live translation (T2), and the caption fallback.
    /// </summary>
    public class CaptionTests : IClassFixture<TempDatabase>
    {
        public CaptionTests(TempDatabase db)
        {
            db.Use();
        }

        [Fact]
        public void ContentManagerAddsEditsAndDeletesAnEntryOfTheFamily()
        {
            // CustomCaptionsManager: save of a new entry, then the combo's captions are reloaded.
            string code = Guid.NewGuid().ToString().Substring(0, 12);
            PodosatDataProvider.InsertCaption(new CustomCaption() { Capt_ID = Guid.NewGuid().ToString(), Capt_Code = code, Capt_Family = "speciality", Capt_FR = "Podologue" });
            Assert.Contains(PodosatDataProvider.GetCurrentContent("FR"), ro => ro.Family == "speciality" && ro.Code == code && ro.Display == "Podologue");

            // Clicking the entry in the list, then save: an update of the visible language only.
            CustomCaption listed = PodosatDataProvider.GetCaptionsByFamily("speciality").Single(ro => ro.Capt_Code == code);
            listed.Capt_FR = "Pédicure-podologue";
            PodosatDataProvider.UpdateCaption(listed);
            Assert.Equal("Pédicure-podologue", PodosatDataProvider.GetCurrentContent("FR").Single(ro => ro.Family == "speciality" && ro.Code == code).Display);

            // CaptionPresenter's delete removes the row only when the provider says it is gone.
            Assert.True(PodosatDataProvider.DeleteCaption("speciality", code));
            Assert.DoesNotContain(PodosatDataProvider.GetCaptionsByFamily("speciality"), ro => ro.Capt_Code == code);
            Assert.False(PodosatDataProvider.DeleteCaption("speciality", code));
        }

        [Fact]
        public void TranslationSaveWritesTheCurrentLanguageAndReloadsTheCaptions()
        {
            // PodosatTranslationWindow("display", "search"): shown in the current language, saved in it.
            CustomCaption caption = PodosatDataProvider.GetCaption("display", "search");
            Assert.Equal("Search...", typeof(CustomCaption).GetProperty("Capt_EN").GetValue(caption));
            typeof(CustomCaption).GetProperty("Capt_EN").SetValue(caption, "Find...");
            PodosatDataProvider.UpdateCaption(caption);

            var captions = PodosatDataProvider.GetCurrentContent("EN");
            Assert.Equal("Find...", captions.Single(ro => ro.Family == "display" && ro.Code == "search").Display);
            Assert.Equal("Rechercher...", PodosatDataProvider.GetCaptionByFamilyAndCode("FR", "display", "search"));
        }

        [Fact]
        public void MissingCaptionGivesItsCodeAndMissingLanguageTheFrench()
        {
            Assert.Equal("no-such-code", PodosatDataProvider.GetCaptionByFamilyAndCode("EN", "messages", "no-such-code"));
            PodosatDataProvider.InsertCaption(new CustomCaption() { Capt_Family = "test", Capt_Code = "fr-only", Capt_FR = "Seulement" });
            Assert.Equal("Seulement", PodosatDataProvider.GetCaptionByFamilyAndCode("DE", "test", "fr-only"));
            Assert.Equal("Seulement", PodosatDataProvider.GetCaptionByFamilyAndCode("XX", "test", "fr-only"));
        }
    }
}
