/*
 * Exercises the prescription calls of PodosatDataProvider against a temporary database that every
 * test in the class shares through the xUnit class fixture. Each test makes its own patient and
 * appointment through ConsultationData, so a test finds its lines by appointment without meeting
 * another test's lines. The tests follow a consultation's path: list headers and lines, insert a
 * line and read it back, edit and delete it, hide headers and lines per practitioner through
 * parameters, then copy lines from a past visit into another one.
 */
using System;
using System.Linq;
using P7DataCenter;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// The prescription of a consultation (Rx1 to Rx3) and its copies.
    /// </summary>
    public class PrescriptionTests : IClassFixture<TempDatabase>
    {
        /// <summary>
        /// xUnit makes the fixture once for the class and passes it to each test instance, because
        /// it builds a new instance for every test.
        /// </summary>
        private readonly TempDatabase _db;

        public PrescriptionTests(TempDatabase db)
        {
            _db = db;
            // Use is called in the constructor, so it runs before the first provider call of every
            // test.
            _db.Use();
        }

        /// <summary>
        /// Builds an unsaved line with a fresh ID, quantity 2, a fixed way and duration, the
        /// morning flag on, and the administrator as creator. Callers set Prit_LineID themselves
        /// when the line must point at a catalogue line.
        /// </summary>
        private static Prescriptions Line(string appointmentID, string headerID, string unit)
        {
            return new Prescriptions() { Prit_ID = Guid.NewGuid().ToString(), Pres_AppointmentID = appointmentID, Pres_HeaderID = headerID, Prit_Quantity = 2, Prit_Unit = unit, Pres_Way = "cutaneous", Pres_During = "15 jours", Pres_Morning = true, Prit_CreatedBy = TempDatabase.AdminID, Prit_CreatedDate = DateTime.Now };
        }

        [Fact]
        public void Rx1_WriteALineFromAHeader()
        {
            // A fresh appointment means GetPrescriptionsOfAppointment sees only this test's line,
            // so the Single call later holds.
            string appointmentID = ConsultationData.AddAppointment(ConsultationData.AddPatient(), DateTime.Now);
            // The page's header dots, then PrescriptionPhraser.LoadHeader.
            Assert.Equal(new[] { "Semelles orthopédiques", "Soins", "Chaussage" }, PodosatDataProvider.GetPrescriptionHeaders(PodosatDataProvider.GetPractitionerByID(TempDatabase.AdminID)).Select(ro => ro.Prhe_Display));
            // This overload filters by the practitioner's ticks. The administrator has none
            // unticked, so both care lines come back in their stored order.
            var lines = PodosatDataProvider.GetPrescriptionLines(ConsultationData.CareHeader, TempDatabase.AdminID);
            Assert.Equal(new[] { "Crème hydratante", "Bain de pieds" }, lines.Select(ro => ro.Prli_Display));
            Assert.Equal("Soins", PodosatDataProvider.GetPrescriptionHeaderByID(ConsultationData.CareHeader).Prhe_Display);

            Prescriptions item = Line(appointmentID, ConsultationData.CareHeader, "application");
            // Ties the saved line to the first catalogue line, the cream. The assertions after the
            // reload check that this link survives the round trip.
            item.Prit_LineID = lines[0].Prli_ID;
            PodosatDataProvider.InsertPrescription(item);
            // Saved: the page lists the visit's lines again.
            Prescriptions stored = PodosatDataProvider.GetPrescriptionsOfAppointment(appointmentID).Single();
            Assert.Equal(lines[0].Prli_ID, stored.Prit_LineID);
            Assert.Equal("application", stored.Prit_Unit);
        }

        [Fact]
        public void UntickedHeadersAndLinesAreLeftOut()
        {
            string appointmentID = ConsultationData.AddAppointment(ConsultationData.AddPatient(), DateTime.Now);
            // The practitioner is never inserted. Only its ID and agency are used: the ID as
            // Param_PractitionerID of the ticks, and the whole object to filter the headers.
            Practitioner prat = new Practitioner() { Prac_ID = "unticking-prat", Prac_AgencyID = TempDatabase.AgencyID };
            // The line is written before the ticks change, to show that unticking does not hide
            // lines that are already saved.
            PodosatDataProvider.InsertPrescription(Line(appointmentID, ConsultationData.InsolesHeader, "pair"));
            // The settings page: a header and a line unticked after the line was written.
            string cream = PodosatDataProvider.GetPrescriptionLines(ConsultationData.CareHeader)[0].Prli_ID;
            // A parameter named after a header or line ID with the value "False" unticks that item
            // for the practitioner.
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_Name = ConsultationData.InsolesHeader, Param_PractitionerID = prat.Prac_ID, Param_Value = "False" });
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { Param_Name = cream, Param_PractitionerID = prat.Prac_ID, Param_Value = "False" });

            // The page's header dots, then PrescriptionPhraser.LoadHeader, leave them out.
            Assert.Equal(new[] { "Soins", "Chaussage" }, PodosatDataProvider.GetPrescriptionHeaders(prat).Select(ro => ro.Prhe_Display));
            Assert.Equal(new[] { "Bain de pieds" }, PodosatDataProvider.GetPrescriptionLines(ConsultationData.CareHeader, prat.Prac_ID).Select(ro => ro.Prli_Display));
            // PrescriptionPresenter: the saved line still shows, its header found among the agency's.
            Prescriptions saved = PodosatDataProvider.GetPrescriptionsOfAppointment(appointmentID).Single();
            // FindIndex returns -1 when no header matches. The expected 0 means the saved line's
            // header is the first of the agency's list, whatever the practitioner's ticks.
            Assert.Equal(0, PodosatDataProvider.GetPrescriptionHeaders(TempDatabase.AgencyID).FindIndex(ro => ro.Prhe_ID == saved.Pres_HeaderID));
        }

        [Fact]
        public void Rx2_EditAndDeleteASavedLine()
        {
            string appointmentID = ConsultationData.AddAppointment(ConsultationData.AddPatient(), DateTime.Now);
            PodosatDataProvider.InsertPrescription(Line(appointmentID, ConsultationData.InsolesHeader, "pair"));
            Prescriptions line = PodosatDataProvider.GetPrescriptionsOfAppointment(appointmentID).Single();
            Assert.Contains(PodosatDataProvider.GetPrescriptionHeaders(TempDatabase.AgencyID), ro => ro.Prhe_ID == PodosatDataProvider.GetPrescriptionHeaderByID(line.Pres_HeaderID).Prhe_ID);

            // Four fields change on the loaded object before UpdatePrescription; the reload shows
            // each one was stored.
            line.Prit_Unit = "box";
            line.Pres_Way = "oral";
            line.Pres_Comment = "Le soir";
            line.Pres_Evening = true;
            PodosatDataProvider.UpdatePrescription(line);
            Prescriptions stored = PodosatDataProvider.GetPrescriptionsOfAppointment(appointmentID).Single();
            // The object arrays compare element by element with Equals, so the boxed true compares
            // by value.
            Assert.Equal(new object[] { "box", "oral", "Le soir", true }, new object[] { stored.Prit_Unit, stored.Pres_Way, stored.Pres_Comment, stored.Pres_Evening });

            // The count of 0 afterwards shows that deleting by Prit_ID removed the only row.
            PodosatDataProvider.DeletePrescription(line.Prit_ID);
            Assert.Equal(0, PodosatDataProvider.GetPrescriptionCount(appointmentID));
        }

        [Fact]
        public void Rx3_HistoryCopiedIntoThisVisitOnly()
        {
            // One patient with three appointments: a past one holding two lines, the current one
            // that receives copies, and a third that must stay empty.
            string patientID = ConsultationData.AddPatient();
            string past = ConsultationData.AddAppointment(patientID, new DateTime(2025, 10, 1, 9, 0, 0));
            string current = ConsultationData.AddAppointment(patientID, new DateTime(2026, 1, 1, 9, 0, 0));
            string other = ConsultationData.AddAppointment(patientID, new DateTime(2026, 3, 1, 9, 0, 0));
            PodosatDataProvider.InsertPrescription(Line(past, ConsultationData.InsolesHeader, "pair"));
            PodosatDataProvider.InsertPrescription(Line(past, ConsultationData.CareHeader, "box"));
            // PrescriptionHistoryItem: date and count.
            Assert.Equal(new DateTime(2025, 10, 1, 9, 0, 0), PodosatDataProvider.GetAppointmentByID(past).Appo_StartDate);
            Assert.Equal(2, PodosatDataProvider.GetPrescriptionCount(past));

            // PrescriptionCopyItemPresenter: one line; then PrescriptionHistoryPresenter: all.
            Prescriptions care = PodosatDataProvider.GetPrescriptionsOfAppointment(past).Single(ro => ro.Pres_HeaderID == ConsultationData.CareHeader);
            // One line is copied first, then the whole visit. The current visit ends with the
            // single copy plus both past lines, three in all.
            PodosatDataProvider.ClonePrescriptionLine(care, current, TempDatabase.AdminID);
            PodosatDataProvider.ClonePrescriptions(past, current, TempDatabase.AdminID);

            var copies = PodosatDataProvider.GetPrescriptionsOfAppointment(current);
            Assert.Equal(3, copies.Count);
            // Two lines with unit "box": the copy made by ClonePrescriptionLine and the one made
            // by ClonePrescriptions.
            Assert.Equal(2, copies.Count(ro => ro.Prit_Unit == "box"));
            // Copies get new IDs, so no row in the current visit reuses the source's Prit_ID.
            Assert.DoesNotContain(copies, ro => ro.Prit_ID == care.Prit_ID);
            // The source keeps its two lines, and the unrelated appointment receives nothing.
            Assert.Equal(2, PodosatDataProvider.GetPrescriptionCount(past));
            Assert.Equal(0, PodosatDataProvider.GetPrescriptionCount(other));
        }
    }
}
