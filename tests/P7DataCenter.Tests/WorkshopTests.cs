using System;
using System.Collections.Generic;
using System.Linq;
using P7DataCenter;
using P7DataCenter.Models;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// The workshop page's lists (W3), the correction tile's message (W4) and the project
    /// templates; the rest of the workshop goes to the workshop service.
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
        public void ProjectTemplateIsStoredListedAppliedAndDeleted()
        {
            // WorkshopPage.ProjectTemplate_Validated: the current project under the typed name.
            WorkshopProject project = new WorkshopProject() { Proj_MACTemplateID = 1, Proj_TemplateMaterialID = 2, Proj_TemplateMaterialName = "EVA 45", Proj_TemplateThickness = 3m };
            List<WorkshopProject_Pieces> pieces = new List<WorkshopProject_Pieces>() { new WorkshopProject_Pieces() { Prpi_PieceID = 1, Prpi_PieceDisplay = "BRC", Prpi_Foot = "Left", Prpi_Size = 7, Prpi_MaterialID = 1, Prpi_MaterialName = "EVA 30" } };
            List<WorkshopProject_ThermoPieces> thermoPieces = new List<WorkshopProject_ThermoPieces>() { new WorkshopProject_ThermoPieces() { Thpi_PieceID = 6, Thpi_PieceDisplay = "Inclusion", Thpi_Foot = "Both", Thpi_MaterialName = "Poron", Thpi_Thickness = 1.5m } };
            PodosatDataProvider.InsertProjectTemplate("Sport", project, pieces, thermoPieces);

            // The models tab lists it; Apply loads it back for the recap.
            ProjectTemplateVM tile = Assert.Single(PodosatDataProvider.GetProjectTemplates());
            Assert.Equal("Sport", tile.Display);
            WorkshopProject applied = PodosatDataProvider.GetProjectTemplateByID(tile.ID);
            Assert.Equal(1, applied.Proj_MACTemplateID);
            Assert.Equal(3m, applied.Proj_TemplateThickness);
            WorkshopProject_Pieces piece = Assert.Single(PodosatDataProvider.GetPiecesOfProjectTemplate(tile.ID));
            Assert.Equal(new object[] { "BRC", "Left", 7, "EVA 30" }, new object[] { piece.Prpi_PieceDisplay, piece.Prpi_Foot, piece.Prpi_Size, piece.Prpi_MaterialName });
            WorkshopProject_ThermoPieces thermo = Assert.Single(PodosatDataProvider.GetThermoPiecesOfProjectTemplate(tile.ID));
            Assert.Equal(new object[] { "Both", "Poron", 1.5m }, new object[] { thermo.Thpi_Foot, thermo.Thpi_MaterialName, thermo.Thpi_Thickness });

            // Delete: the tab lists it no more.
            PodosatDataProvider.DeleteProjectTemplate(tile.ID);
            Assert.Empty(PodosatDataProvider.GetProjectTemplates());
            Assert.Empty(PodosatDataProvider.GetPiecesOfProjectTemplate(tile.ID));
            Assert.Empty(PodosatDataProvider.GetThermoPiecesOfProjectTemplate(tile.ID));
        }

        [Fact]
        public void DisabledPieceShowsItsMessage()
        {
            Assert.Equal("Cette pièce n'est pas disponible.", PodosatDataProvider.GetCaptionByFamilyAndCode("FR", "messages", "piece-not-available"));
        }
    }
}
