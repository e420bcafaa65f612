/*
 * Tests the data behind the exam menu and the exam screens. This covers which exams a practitioner
 * sees, the labels each exam lists, the stored camera choice, and the remarks and findings kept
 * per appointment. Both exam visibility and the camera choice rest on Parameter rows read by
 * practitioner and name. Remarks and findings are upserts keyed by exam type and appointment, with
 * findings also keyed by code, so repeated saves leave one row holding the last value. The
 * appointment IDs used here are plain strings, not seeded appointments.
 */
using System;
using System.Linq;
using P7DataCenter;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// The exam menu and the screens of an exam (X1 to X4, C1), and the exam remark.
    /// </summary>
    public class ExamMenuTests : IClassFixture<TempDatabase>
    {
        private readonly TempDatabase _db;

        public ExamMenuTests(TempDatabase db)
        {
            _db = db;
            _db.Use();
        }

        [Fact]
        public void MenuOffersTheDisponibleExamsInOrderButThoseHidden()
        {
            // Setting Back to False hides that exam. Shoes set to TRUE still shows, because the
            // check lowercases the value before comparing.
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_Name = "Back", Param_Value = "False", Param_PractitionerID = TempDatabase.AdminID });
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_Name = "Shoes", Param_Value = "TRUE", Param_PractitionerID = TempDatabase.AdminID });
            // MainMenu.UserControl_Loaded: a missing parameter or "true" in any case shows the exam.
            var shown = PodosatDataProvider.GetCaptionsByFamily("disponible-examinations").Where(ro =>
            {
                Parameter param = PodosatDataProvider.GetParameter(TempDatabase.AdminID, ro.Capt_Code);
                // A practitioner with no parameter for an exam sees it.
                return param == null || param.Param_Value.ToLower() == "true";
            }).Select(ro => ro.Capt_Code).ToList();
            // The exams keep the caption family's order, with Back left out.
            Assert.Equal(new[] { "Walking", "Shoes", "Podoscopy", "Front", "PlumbLine", "Pedicure" }, shown);
            // The page marks an exam done by its ExamType.
            Assert.All(shown, ro => Enum.Parse<PodosatDataProvider.ExamType>(ro));
        }

        [Fact]
        public void LeftRightRowsAndPedicureCommentsAreTheExamsLabels()
        {
            var podoscopy = PodosatDataProvider.GetCaptionsByFamily("labels").Where(ro => ro.Capt_Tag == "Podoscopy").Select(ro => ro.Capt_Code);
            Assert.Equal(new[] { "flat-foot", "hollow-foot", "hallux-valgus" }, podoscopy);
            Assert.Equal("Hollow foot", PodosatDataProvider.GetCaptionByFamilyAndCode("EN", "labels", "hollow-foot"));
            // Labels are fetched in English for their display text. Each one is then looked up
            // again by code to read its Capt_Tag, which names the exam it belongs to.
            var pedicure = PodosatDataProvider.GetCaptionsByFamily("EN", "labels").Where(ro => PodosatDataProvider.GetCaption("labels", ro.Code).Capt_Tag == "Pedicure");
            Assert.Equal(new[] { "Hyperkeratosis", "Corn", "Ingrown nail", "Fungal nail" }, pedicure.Select(ro => ro.Display));
        }

        [Fact]
        public void PhotoWithoutFileShowsChooseFile()
        {
            Assert.Equal("Veuillez choisir un fichier.", PodosatDataProvider.GetCaptionByFamilyAndCode("FR", "messages", "choose-file"));
        }

        [Fact]
        public void CameraChoiceIsStoredAndRestored()
        {
            // ucCamera.webcamComboBox_SelectionChanged, each time with a new Param_ID; Loaded reads it back.
            foreach (string moniker in new[] { "@device:one", "@device:stand-in:AlleVo.Webcam" })
                PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_AgencyID = TempDatabase.AgencyID, Param_CreatedBy = TempDatabase.AdminID, Param_PractitionerID = TempDatabase.AdminID, Param_CreatedDate = DateTime.Now, Param_ID = Guid.NewGuid().ToString(), Param_Name = "SelectedWebCam", Param_Value = moniker });
            // The two saves use different Param_IDs yet leave a single SelectedWebCam row holding
            // the last value. The upsert is therefore not keyed on Param_ID.
            Assert.Equal("@device:stand-in:AlleVo.Webcam", PodosatDataProvider.GetParameter(TempDatabase.AdminID, "SelectedWebCam").Param_Value);
            using (PodosatContext db = new PodosatContext())
            {
                Assert.Equal(1, db.Parameter.Count(ro => ro.Param_Name == "SelectedWebCam"));
            }
        }

        [Fact]
        public void ExamInterrogatoryKeepsOneRemarkPerExamTypeAndExam()
        {
            // The page, then ExamInterrogatory: the stored remark, the exam's header and items.
            Assert.Null(PodosatDataProvider.GetExamRemark("Walking", "appo-1"));
            InterrogatoryHeader header = PodosatDataProvider.GetInterrogatoryHeaderByCode("Walking");
            Assert.Equal(new[] { "Douleur à la marche", "Fatigue à la marche" }, PodosatDataProvider.GetInterrogatoryChildren(header.Inhe_ID, TempDatabase.AdminID).Select(ro => ro.Inch_Label));
            PodosatDataProvider.SetExamRemark("Walking", "appo-1", "Boiterie");
            PodosatDataProvider.SetExamRemark("Walking", "appo-1", "Boiterie\r\nDouleur au talon depuis 3 semaines");
            PodosatDataProvider.SetExamRemark("Shoes", "appo-1", "Usure");
            // The second Walking save replaced the first remark, and its line break was kept.
            Assert.Equal("Boiterie\r\nDouleur au talon depuis 3 semaines", PodosatDataProvider.GetExamRemark("Walking", "appo-1"));
            Assert.Equal("Usure", PodosatDataProvider.GetExamRemark("Shoes", "appo-1"));
            Assert.Null(PodosatDataProvider.GetExamRemark("Walking", "appo-2"));
            using (PodosatContext db = new PodosatContext())
            {
                // The table holds two rows, Walking and Shoes for appo-1. The repeated Walking
                // save added no row.
                Assert.Equal(2, db.ExamRemark.Count());
            }
        }

        [Fact]
        public void FindingIsKeptForItsAppointment()
        {
            // Left clicked, then the note typed, then right clicked; the exam reopened.
            PodosatDataProvider.SetExamFinding("Podoscopy", "appo-1", "flat-foot", true, false, "");
            PodosatDataProvider.SetExamFinding("Podoscopy", "appo-1", "flat-foot", true, false, "Affaissement de la voûte");
            PodosatDataProvider.SetExamFinding("Podoscopy", "appo-1", "flat-foot", true, true, "Affaissement de la voûte");
            // Three saves of the same code leave one finding carrying the last left, right and
            // text values.
            ExamFinding finding = Assert.Single(PodosatDataProvider.GetExamFindings("Podoscopy", "appo-1"));
            Assert.Equal(("flat-foot", true, true, "Affaissement de la voûte"), (finding.Exfi_Code, finding.Exfi_Left, finding.Exfi_Right, finding.Exfi_Text));
            Assert.Empty(PodosatDataProvider.GetExamFindings("Podoscopy", "appo-2"));
        }

        [Fact]
        public void PedicureCommentIsStoredAndEmptied()
        {
            PodosatDataProvider.SetExamFinding("Pedicure", "appo-3", "corn", false, false, "Cor sur le 5e orteil");
            Assert.Equal("Cor sur le 5e orteil", Assert.Single(PodosatDataProvider.GetExamFindings("Pedicure", "appo-3")).Exfi_Text);
            // The comment's delete button.
            PodosatDataProvider.SetExamFinding("Pedicure", "appo-3", "corn", false, false, "");
            // Emptying the comment keeps the finding with an empty text instead of removing it.
            Assert.Equal("", Assert.Single(PodosatDataProvider.GetExamFindings("Pedicure", "appo-3")).Exfi_Text);
        }
    }
}
