using System;
using System.Collections.Generic;
using System.Linq;
using P7DataCenter;
using P7DataCenter.CustomClasses;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// The settings page's jobs (S1 to S5, Rp1) through the provider calls their screens make.
    /// </summary>
    public class SettingsTests : IClassFixture<TempDatabase>
    {
        private readonly TempDatabase _db;

        public SettingsTests(TempDatabase db)
        {
            _db = db;
            _db.Use();
        }

        private static AppointmentType NewType(string label)
        {
            return new AppointmentType() { Apty_ID = Guid.NewGuid().ToString(), Apty_CreatedBy = TempDatabase.AdminID, Apty_CreatedDate = DateTime.Now, Apty_Duration = 30, Apty_Label = label, Apty_RoomCode = "none" };
        }

        [Fact]
        public void S1_AppointmentTypeIsAddedEditedAndDeleted()
        {
            // ConsultationLine: insert, reload by ID, then the editor's list reloads (OnSaved).
            AppointmentType type = NewType("Bilan");
            Assert.Equal("ok", PodosatDataProvider.InsertAppointmentType(type));
            AppointmentType stored = PodosatDataProvider.GetAppointmentTypeByID(type.Apty_ID);
            Assert.Contains(PodosatDataProvider.GetAllAppoinmentTypes(), ro => ro.Apty_ID == type.Apty_ID && ro.Apty_Duration == 30);

            stored.Apty_Label = "Bilan complet";
            stored.Apty_Duration = 45;
            Assert.Equal("ok", PodosatDataProvider.UpdateAppointmentType(stored));
            Assert.Equal("Bilan complet", PodosatDataProvider.GetAppointmentTypeByID(type.Apty_ID).Apty_Label);

            stored.Apty_Deleted = true;
            Assert.Equal("ok", PodosatDataProvider.UpdateAppointmentType(stored));
            Assert.DoesNotContain(PodosatDataProvider.GetAllAppoinmentTypes(), ro => ro.Apty_ID == type.Apty_ID);
        }

        [Fact]
        public void DuplicateAppointmentTypeIsRefusedUntilTheOtherIsDeleted()
        {
            AppointmentType first = NewType("Semelles");
            AppointmentType second = NewType("Contrôle");
            PodosatDataProvider.InsertAppointmentType(first);
            PodosatDataProvider.InsertAppointmentType(second);

            Assert.NotEqual("ok", PodosatDataProvider.InsertAppointmentType(NewType("semelles")));
            second.Apty_Label = "Semelles";
            Assert.NotEqual("ok", PodosatDataProvider.UpdateAppointmentType(second));
            Assert.Equal("Contrôle", PodosatDataProvider.GetAppointmentTypeByID(second.Apty_ID).Apty_Label);
            Assert.NotEqual("ok", PodosatDataProvider.UpdateAppointmentType(NewType("Absent")));

            first.Apty_Deleted = true;
            PodosatDataProvider.UpdateAppointmentType(first);
            Assert.Equal("ok", PodosatDataProvider.UpdateAppointmentType(second));
        }

        [Fact]
        public void S2_BrandAndModelAreAddedRenamedAndDeleted()
        {
            // BrandEditor and ModelEditor save; the page then reloads the lists.
            Ex_ShoeBrands brand = new Ex_ShoeBrands() { Brand_ID = Guid.NewGuid().ToString(), Brand_Name = "Marque" };
            PodosatDataProvider.InsertBrand(brand);
            brand.Brand_Name = "Marque 2";
            PodosatDataProvider.UpdateBrand(brand);
            Assert.Equal("Marque 2", PodosatDataProvider.GetShoeBrands().Single().Brand_Name);

            Ex_ShoeModels model = new Ex_ShoeModels() { Model_ID = Guid.NewGuid().ToString(), Model_Name = "Modèle", Model_BrandID = brand.Brand_ID };
            PodosatDataProvider.InsertShoeModel(model);
            model.Model_Name = "Modèle 2";
            PodosatDataProvider.UpdateShoeModel(model);
            Assert.Equal("Modèle 2", PodosatDataProvider.GetShoeModels(brand.Brand_ID).Single().Model_Name);
            Assert.Empty(PodosatDataProvider.GetShoeModels("other"));

            model.Model_Deleted = true;
            PodosatDataProvider.UpdateShoeModel(model);
            brand.Brand_Deleted = true;
            PodosatDataProvider.UpdateBrand(brand);
            Assert.Empty(PodosatDataProvider.GetShoeModels(brand.Brand_ID));
            Assert.Empty(PodosatDataProvider.GetShoeBrands());
        }

        [Fact]
        public void S3_CaptionOfAFamilyIsAddedInTheCurrentLanguage()
        {
            // CustomCaptionLine: the text goes into Capt_<language>, then the caption list reloads.
            CustomCaption caption = new CustomCaption() { Capt_Code = Guid.NewGuid().ToString().Substring(0, 10), Capt_Family = "Appo_Room", Capt_ID = Guid.NewGuid().ToString(), Capt_EN = "Room 2" };
            PodosatDataProvider.InsertCaption(caption);
            Assert.Contains(PodosatDataProvider.GetCurrentContent("EN"), ro => ro.Family == "Appo_Room" && ro.Code == caption.Capt_Code && ro.Display == "Room 2");

            CustomCaption stored = PodosatDataProvider.GetCaption("Appo_Room", caption.Capt_Code);
            stored.Capt_EN = "Big room";
            PodosatDataProvider.UpdateCaption(stored);
            Assert.Equal("Big room", PodosatDataProvider.GetCaptionByFamilyAndCode("EN", "Appo_Room", caption.Capt_Code));
        }

        [Fact]
        public void S4_CataloguesKeepTheOrderTheyAreDroppedIn()
        {
            using (PodosatContext db = new PodosatContext())
            {
                db.InterrogatoryHeader.AddRange(new InterrogatoryHeader() { Inhe_ID = "h1", Inhe_Order = 0 }, new InterrogatoryHeader() { Inhe_ID = "h2", Inhe_Order = 1 });
                db.InterrogatoryChild.AddRange(new InterrogatoryChild() { Inch_ID = "c1", Inch_HeaderID = "h1" }, new InterrogatoryChild() { Inch_ID = "c2", Inch_HeaderID = "h1" }, new InterrogatoryChild() { Inch_ID = "c3", Inch_HeaderID = "h1" });
                db.PrescriptionHeader.AddRange(new PrescriptionHeader() { Prhe_ID = "p1" }, new PrescriptionHeader() { Prhe_ID = "p2" });
                db.PrescriptionLine.AddRange(new PrescriptionLine() { Prli_ID = "l1" }, new PrescriptionLine() { Prli_ID = "l2" }, new PrescriptionLine() { Prli_ID = "l3" });
                db.SaveChanges();
            }
            // ucDraggableStackPanel: the items carry only their ID; an unknown one is skipped.
            PodosatDataProvider.UpdateInterrogatoryHeaderOrder(new List<InterrogatoryHeader>() { new InterrogatoryHeader() { Inhe_ID = "h2" }, new InterrogatoryHeader() { Inhe_ID = "h1" } });
            PodosatDataProvider.UpdateInterrogatoryChildOrder(new List<InterrogatoryChild>() { new InterrogatoryChild() { Inch_ID = "c3" }, new InterrogatoryChild() { Inch_ID = "c1" }, new InterrogatoryChild() { Inch_ID = "c2" } });
            PodosatDataProvider.UpdatePrescriptionHeaderOrder(new List<PrescriptionHeader>() { new PrescriptionHeader() { Prhe_ID = "p2" }, new PrescriptionHeader() { Prhe_ID = "gone" }, new PrescriptionHeader() { Prhe_ID = "p1" } });
            PodosatDataProvider.UpdatePrescriptionChildOrder(new List<PrescriptionLine>() { new PrescriptionLine() { Prli_ID = "l3" }, new PrescriptionLine() { Prli_ID = "l1" }, new PrescriptionLine() { Prli_ID = "l2" } });
            PodosatDataProvider.DeletePrescriptionChild("l1");
            PodosatDataProvider.DeleteInterrogatoryChild("c1");

            Assert.Equal(new[] { "h2", "h1" }, PodosatDataProvider.GetAllInterrogatoryHeaders().Select(ro => ro.Inhe_ID).ToArray());
            Assert.Equal(new[] { "c3", "c2" }, PodosatDataProvider.GetAllInterrogatoryChildren("h1").Select(ro => ro.Inch_ID).ToArray());
            using (PodosatContext db = new PodosatContext())
            {
                Assert.Equal(new[] { "p2", "p1" }, db.PrescriptionHeader.OrderBy(ro => ro.Prhe_Order).Select(ro => ro.Prhe_ID).ToArray());
                Assert.Equal(new[] { "l3", "l2" }, db.PrescriptionLine.OrderBy(ro => ro.Prli_Order).Select(ro => ro.Prli_ID).ToArray());
            }

            // Caption lines: the family's list comes back in the dropped order.
            List<string> codes = PodosatDataProvider.GetCaptionsByFamily("profil-screen").Select(ro => ro.Capt_Code).ToList();
            codes.Reverse();
            PodosatDataProvider.UpdateCaptionOrder(codes.Select(ro => new CaptionVM() { Family = "profil-screen", Code = ro }).ToList());
            Assert.Equal(codes, PodosatDataProvider.GetCaptionsByFamily("EN", "profil-screen").Select(ro => ro.Code).ToList());
        }

        [Fact]
        public void S5_RadioGroupKeepsTheChosenCodeUnderItsParameterName()
        {
            // PodosatParametrageRadio: a click stores its code under the group's parameter; on load
            // the radio whose code is stored shows checked.
            foreach (string code in new[] { "day-view", "week-view" })
                PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_Name = "reminder-mode", Param_PractitionerID = TempDatabase.AdminID, Param_Value = code });
            Assert.Equal("week-view", PodosatDataProvider.GetParameter(TempDatabase.AdminID, "reminder-mode").Param_Value);
            Assert.Null(PodosatDataProvider.GetParameter(TempDatabase.AdminID, "week-view"));
        }

        [Fact]
        public void Rp1_FieldListGoesFromSubModulesToFields()
        {
            var subModuls = PodosatDataProvider.GetSubModuls("EN");
            Assert.Equal("Patient", subModuls[0].Display);
            var fields = PodosatDataProvider.GetFieldsOfModul(subModuls[0].ID, "EN");
            Assert.Equal(new[] { "Pati_LastName", "Pati_FirstName", "Pati_BirthDate" }, fields.Select(ro => ro.Code).ToArray());
            Assert.Equal("Nom", PodosatDataProvider.GetFieldsOfModul(subModuls[0].ID, "FR")[0].Display);
        }
    }
}
