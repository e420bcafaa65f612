/*
 * Tests the consultation interrogatory. This covers comments per header on an appointment, the
 * items offered under each header, editing, deleting and copying lines between a patient's visits,
 * and hiding headers or items for one practitioner. InsertInterrogatory keeps one row per
 * appointment and header. With its last argument true it overwrites the comment; with false it
 * keeps an existing one. Headers and items are hidden by a Parameter named after their ID with the
 * value False, scoped to one practitioner. GetAllInterrogatoryHeaders lists all of an agency's
 * headers whatever those settings are, so a header's index in that list stays stable.
 */
using System;
using System.Linq;
using P7DataCenter;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// The interrogatory of a consultation (I1 to I4) and the rules it rests on.
    /// </summary>
    public class InterrogatoryTests : IClassFixture<TempDatabase>
    {
        private readonly TempDatabase _db;

        public InterrogatoryTests(TempDatabase db)
        {
            _db = db;
            _db.Use();
        }

        private static string NewAppointment()
        {
            // A new patient is created each time, so the appointment has no other visits in its
            // history.
            return ConsultationData.AddAppointment(ConsultationData.AddPatient(), DateTime.Now);
        }

        [Fact]
        public void I1_HeaderCommentIsAutosaved()
        {
            string appointmentID = NewAppointment();
            Practitioner prat = PodosatDataProvider.GetPractitionerByID(TempDatabase.AdminID);
            // The page: one HeaderPresenter per header, in order.
            Assert.Equal(new[] { "reason", "history", "treatments", "pain" }, PodosatDataProvider.GetInterrogatoryHeaders(prat).Select(ro => ro.Inhe_Code));
            InterrogatoryHeader header = PodosatDataProvider.GetInterrogatoryHeaderByID(ConsultationData.ReasonHeader);
            // No interrogatory row exists until the first save.
            Assert.Null(PodosatDataProvider.GetInterrogatory(appointmentID, header.Inhe_ID));

            // Each pause in typing saves the whole text again.
            PodosatDataProvider.InsertInterrogatory(appointmentID, prat.Prac_ID, header.Inhe_ID, "Douleur", true);
            // The second save replaces the first text on the same row, so the symptom count stays
            // at 1.
            PodosatDataProvider.InsertInterrogatory(appointmentID, prat.Prac_ID, header.Inhe_ID, "Douleur au talon", true);
            Assert.Equal("Douleur au talon", PodosatDataProvider.GetInterrogatory(appointmentID, header.Inhe_ID).Inter_Comment);
            Assert.Equal(1, PodosatDataProvider.GetSymptomesCount(appointmentID));
        }

        [Fact]
        public void I2_PhraseFromItemsAndANewItem()
        {
            string appointmentID = NewAppointment();
            Assert.Equal(ConsultationData.ReasonHeader, PodosatDataProvider.GetInterrogatoryHeaderByCode("reason").Inhe_ID);
            // These are the reason header's items for the administrator, in their stored order.
            Assert.Equal(new[] { "Douleur au talon", "Ongle incarné", "Cor" }, PodosatDataProvider.GetInterrogatoryChildren(ConsultationData.ReasonHeader, TempDatabase.AdminID).Select(ro => ro.Inch_Label));

            // InterrogatoryNewMotif: the item, then its parameter; the strip reloads with it last.
            string id = Guid.NewGuid().ToString();
            PodosatDataProvider.InsertInterrogatoryChild(new InterrogatoryChild() { Inch_ID = id, Inch_HeaderID = ConsultationData.ReasonHeader, Inch_Label = "Verrue", Inch_CreatedBy = TempDatabase.AdminID, Inch_CreatedDate = DateTime.Now });
            // The new item appears because a parameter named after its ID is set to True. It is
            // listed after the seeded items.
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_ID = Guid.NewGuid().ToString(), Param_Name = id, Param_PractitionerID = TempDatabase.AdminID, Param_Value = "True" });
            Assert.Equal("Verrue", PodosatDataProvider.GetInterrogatoryChildren(ConsultationData.ReasonHeader, TempDatabase.AdminID).Last().Inch_Label);

            // The Phraser's save adds the phrase after the header's comment.
            PodosatDataProvider.InsertInterrogatory(appointmentID, TempDatabase.AdminID, ConsultationData.ReasonHeader, "Cor, Verrue", true);
            // This appointment has no earlier comment, so the stored text is the phrase alone.
            Assert.Equal("Cor, Verrue", PodosatDataProvider.GetInterrogatory(appointmentID, ConsultationData.ReasonHeader).Inter_Comment);
        }

        [Fact]
        public void I3_EditAndDeleteASavedLine()
        {
            string appointmentID = NewAppointment();
            PodosatDataProvider.InsertInterrogatory(appointmentID, TempDatabase.AdminID, ConsultationData.PainHeader, "Genou", true);
            Interrogatory line = PodosatDataProvider.GetInterrogatoriesOfAppointment(appointmentID).Single();
            // InterrogatoryPresenter finds its header among the agency's (for its colour).
            Assert.Equal(3, PodosatDataProvider.GetAllInterrogatoryHeaders(TempDatabase.AgencyID).FindIndex(ro => ro.Inhe_ID == line.Inter_HeaderID));

            line.Inter_Comment = "Genou droit";
            // UpdateInterrogatory records the practitioner passed in as Inter_UpdatedBy, which the
            // check below reads back.
            PodosatDataProvider.UpdateInterrogatory(line, TempDatabase.AdminID);
            Interrogatory stored = PodosatDataProvider.GetInterrogatory(appointmentID, ConsultationData.PainHeader);
            Assert.Equal("Genou droit", stored.Inter_Comment);
            Assert.Equal(TempDatabase.AdminID, stored.Inter_UpdatedBy);

            // Deletion takes only the row's ID.
            PodosatDataProvider.DeleteInterrogatory(line.Inter_ID);
            Assert.Empty(PodosatDataProvider.GetInterrogatoriesOfAppointment(appointmentID));
        }

        [Fact]
        public void I4_HistoryCopiedIntoThisVisitOnly()
        {
            string patientID = ConsultationData.AddPatient();
            string past = ConsultationData.AddAppointment(patientID, new DateTime(2025, 11, 3, 10, 0, 0));
            string current = ConsultationData.AddAppointment(patientID, new DateTime(2026, 1, 3, 10, 0, 0));
            string other = ConsultationData.AddAppointment(patientID, new DateTime(2026, 2, 3, 10, 0, 0));
            PodosatDataProvider.InsertInterrogatory(past, TempDatabase.AdminID, ConsultationData.ReasonHeader, "Cor", true);
            PodosatDataProvider.InsertInterrogatory(past, TempDatabase.AdminID, ConsultationData.PainHeader, "Avant-pied", true);
            PodosatDataProvider.InsertInterrogatory(current, TempDatabase.AdminID, ConsultationData.ReasonHeader, "Contrôle", true);
            // HistoryItem: date and symptom count.
            Assert.Equal(2, PodosatDataProvider.GetSymptomesCount(past));

            // CopyItemPresenter: one line; then HistoryPresenter: all of them.
            Interrogatory pain = PodosatDataProvider.GetInterrogatoriesOfAppointment(past).Single(ro => ro.Inter_HeaderID == ConsultationData.PainHeader);
            // Copying one line into an appointment that has no pain row creates that row with the
            // same comment.
            PodosatDataProvider.CloneInterrogatoryLine(pain, current, TempDatabase.AdminID);
            Assert.Equal("Avant-pied", PodosatDataProvider.GetInterrogatory(current, ConsultationData.PainHeader).Inter_Comment);
            // Cloning every past line into the current visit meets existing rows on both headers.
            // Pain already holds the same text, and reason holds a different one.
            PodosatDataProvider.CloneInterrogatorries(past, current, TempDatabase.AdminID);

            // One row per header in the target: a copied comment goes after the one written.
            Assert.Equal(2, PodosatDataProvider.GetSymptomesCount(current));
            // The reason row becomes the current text, a newline, then the copied text. Rows are
            // merged per header, so the count stays at 2.
            Assert.Equal("Contrôle" + Environment.NewLine + "Cor", PodosatDataProvider.GetInterrogatory(current, ConsultationData.ReasonHeader).Inter_Comment);
            // The source visit is left unchanged, and the third visit receives nothing.
            Assert.Equal("Cor", PodosatDataProvider.GetInterrogatory(past, ConsultationData.ReasonHeader).Inter_Comment);
            Assert.Equal(2, PodosatDataProvider.GetSymptomesCount(past));
            Assert.Equal(0, PodosatDataProvider.GetSymptomesCount(other));
        }

        [Fact]
        public void ALineUnderAnUntickedHeaderStillShows()
        {
            string appointmentID = NewAppointment();
            // This practitioner exists only in memory; the calls below use its ID and agency.
            Practitioner prat = new Practitioner() { Prac_ID = "unticking-prat", Prac_AgencyID = TempDatabase.AgencyID };
            PodosatDataProvider.InsertInterrogatory(appointmentID, prat.Prac_ID, ConsultationData.ReasonHeader, "Cor", true);
            // The settings page: the header unticked after the line was written.
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_Name = ConsultationData.ReasonHeader, Param_PractitionerID = prat.Prac_ID, Param_Value = "False" });

            // The page offers the other headers, each in the colour of its place among the agency's.
            var all = PodosatDataProvider.GetAllInterrogatoryHeaders(prat.Prac_AgencyID);
            // Unticking the reason header removes index 0, leaving the other three headers at
            // indexes 1 to 3 of the agency's list.
            Assert.Equal(new[] { 1, 2, 3 }, PodosatDataProvider.GetInterrogatoryHeaders(prat).Select(h => all.FindIndex(ro => ro.Inhe_ID == h.Inhe_ID)));
            // InterrogatoryPresenter (and CopyItemPresenter in the history): the line, its header, its colour.
            Interrogatory line = PodosatDataProvider.GetInterrogatoriesOfAppointment(appointmentID).Single();
            Assert.Equal("Motif de consultation", PodosatDataProvider.GetInterrogatoryHeaderByID(line.Inter_HeaderID).Inhe_Text);
            // The line still resolves to its header, at index 0, so it keeps its colour under a
            // header that is no longer offered.
            Assert.Equal(0, all.FindIndex(ro => ro.Inhe_ID == line.Inter_HeaderID));
        }

        [Fact]
        public void UpsertKeepsOneRowPerAppointmentAndHeader()
        {
            string first = NewAppointment();
            string second = NewAppointment();
            PodosatDataProvider.InsertInterrogatory(first, TempDatabase.AdminID, ConsultationData.ReasonHeader, "Un", true);
            PodosatDataProvider.InsertInterrogatory(first, TempDatabase.AdminID, ConsultationData.ReasonHeader, "Deux", false);
            PodosatDataProvider.InsertInterrogatory(second, TempDatabase.AdminID, ConsultationData.ReasonHeader, "Trois", true);
            // The call with false left the first text in place, and the second appointment got its
            // own row.
            Assert.Equal("Un", PodosatDataProvider.GetInterrogatoriesOfAppointment(first).Single().Inter_Comment);
            Assert.Equal("Trois", PodosatDataProvider.GetInterrogatoriesOfAppointment(second).Single().Inter_Comment);
        }

        [Fact]
        public void UntickedHeadersAndItemsAreHiddenForThatPractitionerOnly()
        {
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_Name = ConsultationData.PainHeader, Param_PractitionerID = "other-prat", Param_Value = "False" });
            // Items are hidden the same way as headers, by a False parameter named after the
            // item's ID and scoped to other-prat.
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_Name = "c0a5e003-0000-4000-8000-000000000003", Param_PractitionerID = "other-prat", Param_Value = "False" });
            Practitioner other = new Practitioner() { Prac_ID = "other-prat", Prac_AgencyID = TempDatabase.AgencyID };
            Assert.DoesNotContain(PodosatDataProvider.GetInterrogatoryHeaders(other), ro => ro.Inhe_ID == ConsultationData.PainHeader);
            Assert.DoesNotContain(PodosatDataProvider.GetInterrogatoryChildren(ConsultationData.ReasonHeader, "other-prat"), ro => ro.Inch_Label == "Cor");
            // The administrator, who has no such parameters, still sees both the item and the
            // header.
            Assert.Contains(PodosatDataProvider.GetInterrogatoryChildren(ConsultationData.ReasonHeader, TempDatabase.AdminID), ro => ro.Inch_Label == "Cor");
            Assert.Contains(PodosatDataProvider.GetInterrogatoryHeaders(PodosatDataProvider.GetPractitionerByID(TempDatabase.AdminID)), ro => ro.Inhe_ID == ConsultationData.PainHeader);
            // An agency with no headers gives an empty list rather than an error.
            Assert.Empty(PodosatDataProvider.GetInterrogatoryHeaders(new Practitioner() { Prac_ID = "x", Prac_AgencyID = "another-agency" }));
        }
    }
}
