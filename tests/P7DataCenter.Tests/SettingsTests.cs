/*
 * Tests the settings jobs: appointment types, shoe brands and models, captions, catalogue order
 * and ticks, radio parameters, and the field list of sub-modules. Deleting is done by setting a
 * Deleted flag and saving it through the update call, which hides the item from the lists. The
 * appointment type calls return "ok" when they succeed and another message when they refuse. The
 * ordering calls take lists of objects that carry only their IDs, and the position of each item in
 * the list becomes its stored order.
 */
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
            // Each call makes a new ID. Only the label varies; the duration is always 30 and the
            // room "none".
            return new AppointmentType() { Apty_ID = Guid.NewGuid().ToString(), Apty_CreatedBy = TempDatabase.AdminID, Apty_CreatedDate = DateTime.Now, Apty_Duration = 30, Apty_Label = label, Apty_RoomCode = "none" };
        }

        [Fact]
        public void S1_AppointmentTypeIsAddedEditedAndDeleted()
        {
            // ConsultationLine: insert, reload by ID, then the editor's list reloads (OnSaved).
            AppointmentType type = NewType("Bilan");
            Assert.Equal("ok", PodosatDataProvider.InsertAppointmentType(type));
            AppointmentType stored = PodosatDataProvider.GetAppointmentTypeByID(type.Apty_ID);
            // The method name is spelled as the provider declares it.
            Assert.Contains(PodosatDataProvider.GetAllAppoinmentTypes(), ro => ro.Apty_ID == type.Apty_ID && ro.Apty_Duration == 30);

            stored.Apty_Label = "Bilan complet";
            stored.Apty_Duration = 45;
            Assert.Equal("ok", PodosatDataProvider.UpdateAppointmentType(stored));
            Assert.Equal("Bilan complet", PodosatDataProvider.GetAppointmentTypeByID(type.Apty_ID).Apty_Label);

            // Deleting goes through UpdatePrescription's counterpart, UpdateAppointmentType, with
            // the flag set; the type then drops out of the list.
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

            // "semelles" differs from the stored "Semelles" only by case and is still refused, so
            // the duplicate check ignores case.
            Assert.NotEqual("ok", PodosatDataProvider.InsertAppointmentType(NewType("semelles")));
            second.Apty_Label = "Semelles";
            // Renaming to a label already in use is refused, and the reload shows the old label
            // was kept.
            Assert.NotEqual("ok", PodosatDataProvider.UpdateAppointmentType(second));
            Assert.Equal("Contrôle", PodosatDataProvider.GetAppointmentTypeByID(second.Apty_ID).Apty_Label);
            // Updating a type that was never inserted is refused.
            Assert.NotEqual("ok", PodosatDataProvider.UpdateAppointmentType(NewType("Absent")));

            first.Apty_Deleted = true;
            PodosatDataProvider.UpdateAppointmentType(first);
            // Once first is deleted, the rename of second (its label was set to "Semelles" above)
            // is accepted, so deleted types no longer count as duplicates.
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
            // Models are filtered by brand ID; an unknown brand gives an empty list.
            Assert.Empty(PodosatDataProvider.GetShoeModels("other"));

            // The model is deleted first, then the brand; afterwards both lists are empty.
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
            // For "EN", GetCurrentContent shows Capt_EN as Display.
            Assert.Contains(PodosatDataProvider.GetCurrentContent("EN"), ro => ro.Family == "Appo_Room" && ro.Code == caption.Capt_Code && ro.Display == "Room 2");

            CustomCaption stored = PodosatDataProvider.GetCaption("Appo_Room", caption.Capt_Code);
            stored.Capt_EN = "Big room";
            PodosatDataProvider.UpdateCaption(stored);
            Assert.Equal("Big room", PodosatDataProvider.GetCaptionByFamilyAndCode("EN", "Appo_Room", caption.Capt_Code));
        }

        [Fact]
        public void S4_CataloguesKeepTheOrderTheyAreDroppedInAndTheirTicks()
        {
            // ucDraggableStackPanel: the new order, the items carrying only their ID.
            List<string> headers = PodosatDataProvider.GetAllInterrogatoryHeaders(TempDatabase.AgencyID).Select(ro => ro.Inhe_ID).Reverse().ToList();
            // The items carry only their IDs, as the draggable panel sends them.
            PodosatDataProvider.UpdateInterrogatoryHeaderOrder(headers.Select(ro => new InterrogatoryHeader() { Inhe_ID = ro }).ToList());
            Assert.Equal(headers, PodosatDataProvider.GetAllInterrogatoryHeaders(TempDatabase.AgencyID).Select(ro => ro.Inhe_ID));

            // The fourth header in the new order is used, so the test needs at least four seeded
            // headers.
            List<string> children = PodosatDataProvider.GetAllInterrogatoryChildren(headers[3]).Select(ro => ro.Inch_ID).Reverse().ToList();
            PodosatDataProvider.UpdateInterrogatoryChildOrder(children.Select(ro => new InterrogatoryChild() { Inch_ID = ro }).ToList());
            // Deleting the first child in the new order leaves the rest in the order they were
            // dropped.
            PodosatDataProvider.DeleteInterrogatoryChild(children[0]);
            Assert.Equal(children.Skip(1), PodosatDataProvider.GetAllInterrogatoryChildren(headers[3]).Select(ro => ro.Inch_ID));

            List<string> prescHeaders = PodosatDataProvider.GetPrescriptionHeaders(TempDatabase.AgencyID).Select(ro => ro.Prhe_ID).Reverse().ToList();
            PodosatDataProvider.UpdatePrescriptionHeaderOrder(prescHeaders.Select(ro => new PrescriptionHeader() { Prhe_ID = ro }).ToList());
            Assert.Equal(prescHeaders, PodosatDataProvider.GetPrescriptionHeaders(TempDatabase.AgencyID).Select(ro => ro.Prhe_ID));

            List<string> lines = PodosatDataProvider.GetPrescriptionLines(prescHeaders[2]).Select(ro => ro.Prli_ID).Reverse().ToList();
            PodosatDataProvider.UpdatePrescriptionChildOrder(lines.Select(ro => new PrescriptionLine() { Prli_ID = ro }).ToList());
            // Deleting lines[1] leaves only lines[0], which means the third header held exactly
            // two lines.
            PodosatDataProvider.DeletePrescriptionChild(lines[1]);
            Assert.Equal(new[] { lines[0] }, PodosatDataProvider.GetPrescriptionLines(prescHeaders[2]).Select(ro => ro.Prli_ID));

            // An unticked header leaves the consultation's list, not the settings' one.
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_Name = headers[0], Param_PractitionerID = TempDatabase.AdminID, Param_Value = false.ToString() });
            Practitioner prat = PodosatDataProvider.GetPractitionerByID(TempDatabase.AdminID);
            // GetInterrogatoryHeaders filters by the practitioner's ticks, while
            // GetAllInterrogatoryHeaders does not.
            Assert.DoesNotContain(PodosatDataProvider.GetInterrogatoryHeaders(prat), ro => ro.Inhe_ID == headers[0]);
            Assert.Contains(PodosatDataProvider.GetAllInterrogatoryHeaders(TempDatabase.AgencyID), ro => ro.Inhe_ID == headers[0]);

            // Caption lines: the family's list comes back in the dropped order.
            List<string> codes = PodosatDataProvider.GetCaptionsByFamily("profil-screen").Select(ro => ro.Capt_Code).Reverse().ToList();
            // Each caption is identified by its family and code.
            PodosatDataProvider.UpdateCaptionOrder(codes.Select(ro => new CaptionVM() { Family = "profil-screen", Code = ro }).ToList());
            Assert.Equal(codes, PodosatDataProvider.GetCaptionsByFamily("EN", "profil-screen").Select(ro => ro.Code));
        }

        [Fact]
        public void S5_RadioGroupKeepsTheChosenCodeUnderItsParameterName()
        {
            // PodosatParametrageRadio: a click stores its code under the group's parameter; on load
            // the radio whose code is stored shows checked.
            foreach (string code in new[] { "day-view", "week-view" })
                PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_Name = "reminder-mode", Param_PractitionerID = TempDatabase.AdminID, Param_Value = code });
            Assert.Equal("week-view", PodosatDataProvider.GetParameter(TempDatabase.AdminID, "reminder-mode").Param_Value);
            // A code is only ever a value, never a parameter name of its own.
            Assert.Null(PodosatDataProvider.GetParameter(TempDatabase.AdminID, "week-view"));
        }

        [Fact]
        public void Rp1_FieldListGoesFromSubModulesToFields()
        {
            var subModuls = PodosatDataProvider.GetSubModuls("EN");
            Assert.Equal("Patient", subModuls[0].Display);
            var fields = PodosatDataProvider.GetFieldsOfModul(subModuls[0].ID, "EN");
            // The fields come back by code in their stored order, and asking in FR gives the
            // French label.
            Assert.Equal(new[] { "Pati_LastName", "Pati_FirstName", "Pati_BirthDate" }, fields.Select(ro => ro.Code).ToArray());
            Assert.Equal("Nom", PodosatDataProvider.GetFieldsOfModul(subModuls[0].ID, "FR")[0].Display);
        }
    }
}
