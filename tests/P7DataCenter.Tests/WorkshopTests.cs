using System;
using System.Linq;
using P7DataCenter;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// The workshop page's lists (W3) and the correction tile's message (W4); the rest of the
    /// workshop goes to the workshop service.
    /// </summary>
    public class WorkshopTests : IClassFixture<TempDatabase>
    {
        private readonly TempDatabase _db;

        public WorkshopTests(TempDatabase db)
        {
            _db = db;
            _db.Use();
        }

        [Fact]
        public void TemplatesFormsAndModelsAreTheServiceIdsInOrder()
        {
            // WorkshopPage.LoadTemplates: the tiles in order, each with its service id and kind.
            var templates = PodosatDataProvider.GetCaptionsByFamily("workshop-template");
            Assert.Equal(new[] { 1, 2, 3, 4 }, templates.Select(ro => Int32.Parse(ro.Capt_Code)));
            Assert.Equal(new[] { "2D", "monoblock", "classic-milled", "thermo" }, templates.Select(ro => ro.Capt_Tag));

            // LoadForms, then each ucFormPresenter names itself by family and id.
            var forms = PodosatDataProvider.GetCaptionsByFamily("workshop-form");
            Assert.Equal("Natural form", PodosatDataProvider.GetCaptionByFamilyAndCode("EN", "workshop-form", Int32.Parse(forms[0].Capt_Code).ToString()));

            // LoadThermoModels: the model's reference names its picture.
            var models = PodosatDataProvider.GetCaptionsByFamily("orthesis-model");
            Assert.Equal(new[] { "1", "2" }, models.Select(ro => ro.Capt_Code));
            Assert.All(models, ro => Assert.False(string.IsNullOrEmpty(ro.Capt_Tag)));
        }

        [Fact]
        public void DisabledPieceShowsItsMessage()
        {
            Assert.Equal("Cette pièce n'est pas disponible.", PodosatDataProvider.GetCaptionByFamilyAndCode("FR", "messages", "piece-not-available"));
        }
    }
}
