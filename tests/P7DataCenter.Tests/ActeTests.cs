/*
 * Tests the acts catalogue and the acts billed on a consultation, using the database fixture that
 * the class shares. Each test first creates a new patient and appointment through
 * ConsultationData, so billed lines from different tests never meet on one appointment. BillOne
 * inserts a catalogue act, bills it once on an appointment and returns the detail line. The later
 * tests then adjust that line, delete it or lock it by validating the appointment.
 */
using System;
using System.Linq;
using P7DataCenter;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// The acts catalogue (Ac1) and the acts billed on a consultation (Ac2).
    /// </summary>
    public class ActeTests : IClassFixture<TempDatabase>
    {
        private readonly TempDatabase _db;

        public ActeTests(TempDatabase db)
        {
            _db = db;
            // Use runs in the constructor because xUnit constructs the class once per test. It
            // therefore runs before each test's first provider call.
            _db.Use();
        }

        private static ActeDetail BillOne(string appointmentID, string description, decimal price)
        {
            // The inserted Acte carries no ID, so the act is looked up again by its description.
            // Descriptions must be unique in the shared database, or Single throws.
            PodosatDataProvider.InsertActe(new Acte() { Acte_CreatedBy = TempDatabase.AdminID, Acte_CreatedDate = DateTime.Now, Acte_Description = description, Acte_TTC = price });
            PodosatDataProvider.AddActeToAppointment(appointmentID, PodosatDataProvider.GetActes().Single(ro => ro.Acte_Description == description).Acte_ID, TempDatabase.AdminID);
            // The detail line is found by the description it copied from the act, not by the act's
            // ID.
            return PodosatDataProvider.GetActeDetailsOfAppointment(appointmentID).Single(ro => ro.Acde_LineDescription == description);
        }

        [Fact]
        public void Ac1_CatalogueCreateEditDeleteSelect()
        {
            string appointmentID = ConsultationData.AddAppointment(ConsultationData.AddPatient(), DateTime.Now);
            // NewActLine sets no ID.
            PodosatDataProvider.InsertActe(new Acte() { Acte_CreatedBy = TempDatabase.AdminID, Acte_CreatedDate = DateTime.Now, Acte_Description = "Soin", Acte_TTC = 30m });
            Acte acte = PodosatDataProvider.GetActes().Single(ro => ro.Acte_Description == "Soin");

            // ActeLine's edit, then its click: the act is billed on the consultation.
            acte.Acte_TTC = 32.5m;
            PodosatDataProvider.UpdateActe(acte);
            PodosatDataProvider.AddActeToAppointment(appointmentID, acte.Acte_ID, TempDatabase.AdminID);
            ActeDetail detail = PodosatDataProvider.GetActeDetailsOfAppointment(appointmentID).Single();
            // The billed line is expected to carry the updated price of 32.5, not the 30 first
            // inserted, and a quantity of 1.
            Assert.Equal(new object[] { "Soin", 1, 32.5m }, new object[] { detail.Acde_LineDescription, detail.Acde_Quantity, detail.Acde_TTC });

            // ActeLine's delete: flagged, off the catalogue; what was billed stays.
            acte.Acte_Deleted = true;
            PodosatDataProvider.UpdateActe(acte);
            // Deleting an act only sets a flag through UpdateActe. GetActes then leaves the act
            // out, while the line already billed stays on the appointment.
            Assert.DoesNotContain(PodosatDataProvider.GetActes(), ro => ro.Acte_ID == acte.Acte_ID);
            Assert.Single(PodosatDataProvider.GetActeDetailsOfAppointment(appointmentID));
        }

        [Fact]
        public void Ac2_AdjustAndDeleteBilledActs()
        {
            string appointmentID = ConsultationData.AddAppointment(ConsultationData.AddPatient(), DateTime.Now);
            ActeDetail detail = BillOne(appointmentID, "Bilan", 45m);
            // ChangeActeQuantity takes a delta. Starting from 1, the calls +1, +1 and -1 give the
            // 2 checked below.
            PodosatDataProvider.ChangeActeQuantity(detail.Acde_ID, TempDatabase.AdminID, 1);
            PodosatDataProvider.ChangeActeQuantity(detail.Acde_ID, TempDatabase.AdminID, 1);
            PodosatDataProvider.ChangeActeQuantity(detail.Acde_ID, TempDatabase.AdminID, -1);
            Assert.Equal(2, PodosatDataProvider.GetActeDetailsOfAppointment(appointmentID).Single().Acde_Quantity);

            Assert.True(PodosatDataProvider.CanDeleteActe(detail.Acde_ID));
            PodosatDataProvider.DeleteActeDetail(detail.Acde_ID, TempDatabase.AdminID);
            Assert.Empty(PodosatDataProvider.GetActeDetailsOfAppointment(appointmentID));
            // Once the line is gone, CanDeleteActe reports false for its ID rather than throwing.
            Assert.False(PodosatDataProvider.CanDeleteActe(detail.Acde_ID));
        }

        [Fact]
        public void QuantityStaysAtLeastOne()
        {
            string appointmentID = ConsultationData.AddAppointment(ConsultationData.AddPatient(), DateTime.Now);
            ActeDetail detail = BillOne(appointmentID, "Semelles", 120m);
            // A delta of -1 on a quantity of 1 is expected to leave it at 1, not 0.
            PodosatDataProvider.ChangeActeQuantity(detail.Acde_ID, TempDatabase.AdminID, -1);
            Assert.Equal(1, PodosatDataProvider.GetActeDetailsOfAppointment(appointmentID).Single().Acde_Quantity);
        }

        [Fact]
        public void ActsOfAValidatedConsultationCanNotBeDeleted()
        {
            string appointmentID = ConsultationData.AddAppointment(ConsultationData.AddPatient(), DateTime.Now);
            ActeDetail detail = BillOne(appointmentID, "Pédicurie", 28m);
            // Validating the appointment locks its billed lines. The test then checks the English
            // message shown in that case.
            PodosatDataProvider.ValidateAppointment(appointmentID, TempDatabase.AdminID);
            Assert.False(PodosatDataProvider.CanDeleteActe(detail.Acde_ID));
            Assert.Equal("This act can't be deleted: the consultation is validated.", PodosatDataProvider.GetCaptionByFamilyAndCode("EN", "messages", "acte-can-not-be-deleted"));
        }
    }
}
