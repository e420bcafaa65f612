/*
 * Tests appointment creation, editing, listing, soft deletion and validation through the provider
 * calls that the agenda screens make. Tests read back through two paths. GetAppointmentByID
 * returns the stored row even when it is flagged deleted. GetVAppointmentByID and
 * GetVAppointmentsOfPatient return the display view, which leaves flagged rows out.
 * SaveAppointment both inserts and updates, matching on Appo_ID, and reports its outcome as a
 * string: "success" or a message in the requested language.
 */
using System;
using System.Linq;
using P7DataCenter;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// Appointments (A1, A2) and the consultation's validation (Va1), as the agenda and the
    /// validator make their calls.
    /// </summary>
    public class AppointmentTests : IClassFixture<TempDatabase>
    {
        private readonly TempDatabase _db;

        public AppointmentTests(TempDatabase db)
        {
            _db = db;
            _db.Use();
        }

        [Fact]
        public void A1_CreateThenEditAnAppointment()
        {
            string patientID = ConsultationData.AddPatient();
            // ucAppointmentEdit fills its combos: index 0 is "none" in both.
            var practitioners = PodosatDataProvider.GetPractitioners(TempDatabase.AgencyID, "EN");
            // Each appointment type carries its default duration as a string in Tag, which is
            // parsed into Appo_Duration below.
            var types = PodosatDataProvider.GetAppoinmentTypes("EN");
            Assert.Equal("none", types[0].Value);
            Assert.Equal("None", types[0].Display);
            var type = types.Single(ro => ro.Value == ConsultationData.ConsultationType);
            Assert.Equal("30", type.Tag);

            // practitioners[1] skips the "none" row at index 0. It is expected to be the
            // administrator, whose name the view shows below.
            Appointment appointment = new Appointment() { Appo_ID = Guid.NewGuid().ToString(), Appo_CreatedBy = TempDatabase.AdminID, Appo_CreatedDate = DateTime.Now, Appo_PatientID = patientID, Appo_StartDate = new DateTime(2026, 3, 12, 14, 35, 0), Appo_Duration = int.Parse(type.Tag), Appo_TypeID = type.Value, Appo_PracticionnerID = practitioners[1].Value, Appo_Room = "room-1", Appo_Status = "new", Appo_Subject = "Douleur" };
            Assert.Equal("success", PodosatDataProvider.SaveAppointment(appointment, "EN"));
            appointment = PodosatDataProvider.GetAppointmentByID(appointment.Appo_ID);

            // RefreshNeeded: the page shows the saved appointment.
            VAppointment view = PodosatDataProvider.GetVAppointmentByID(appointment.Appo_ID);
            // The view joins in the patient's full name and their mobile number, not the landline,
            // along with the type's caption and the practitioner's name.
            Assert.Equal("MARTIN Jeanne", view.Pati_FullName);
            Assert.Equal("0601020304", view.PatientPhone);
            Assert.Equal("Consultation", view.Appo_Motif);
            Assert.Equal("Administrateur", view.Prac_FullName);

            // Edit: the stored row is updated, not duplicated.
            appointment.Appo_Duration = 45;
            // A second save with the same Appo_ID must update in place: the duration becomes 45
            // and the patient still has a single appointment.
            Assert.Equal("success", PodosatDataProvider.SaveAppointment(appointment, "EN"));
            Assert.Equal(45, PodosatDataProvider.GetVAppointmentByID(appointment.Appo_ID).Appo_Duration);
            Assert.Single(PodosatDataProvider.GetVAppointmentsOfPatient(patientID));
        }

        [Fact]
        public void A2_ViewListAndDeleteAnAppointment()
        {
            string patientID = ConsultationData.AddPatient();
            string first = ConsultationData.AddAppointment(patientID, new DateTime(2026, 1, 5, 9, 0, 0));
            string second = ConsultationData.AddAppointment(patientID, new DateTime(2026, 2, 5, 9, 0, 0));
            // The consultation list (ConsultationPresenter), the latest first.
            Assert.Equal(new[] { second, first }, PodosatDataProvider.GetVAppointmentsOfPatient(patientID).Select(ro => ro.Appo_ID));

            // ucAppointmentView's delete sends a stub; the row stays, flagged.
            PodosatDataProvider.DeleteAppointment(new Appointment() { Appo_ID = second, Appo_Deleted = true, Appo_UpdatedBy = TempDatabase.AdminID, Appo_UpdatedDate = DateTime.Now }, "EN");
            // The view returns null for a flagged appointment, while the stored row is still there
            // with Appo_Deleted set to true.
            Assert.Null(PodosatDataProvider.GetVAppointmentByID(second));
            Assert.True(PodosatDataProvider.GetAppointmentByID(second).Appo_Deleted);
            Assert.Equal(new[] { first }, PodosatDataProvider.GetVAppointmentsOfPatient(patientID).Select(ro => ro.Appo_ID));
        }

        [Fact]
        public void RoomAndStatusShowTheirCaptions()
        {
            string appointmentID = ConsultationData.AddAppointment(ConsultationData.AddPatient(), DateTime.Now);
            Appointment appointment = PodosatDataProvider.GetAppointmentByID(appointmentID);
            appointment.Appo_Room = "room-2";
            appointment.Appo_Status = "arrived";
            Assert.Equal("success", PodosatDataProvider.SaveAppointment(appointment, "FR"));

            // ucAppointmentView looks the codes up in the captions the start loads (Tools.CaptionList);
            // the combos' "none" row has no caption there, so it shows nothing.
            var captions = PodosatDataProvider.GetCurrentContent("FR");
            VAppointment view = PodosatDataProvider.GetVAppointmentByID(appointmentID);
            Assert.Equal("Cabinet 2", captions.Where(ro => ro.Family == "Appo_Room" && ro.Code == view.Appo_Room).Select(ro => ro.Display).FirstOrDefault());
            Assert.Equal("Arrivé", captions.Where(ro => ro.Family == "Appo_Status" && ro.Code == view.Appo_Status).Select(ro => ro.Display).FirstOrDefault());
            Assert.DoesNotContain(captions, ro => (ro.Family == "Appo_Room" || ro.Family == "Appo_Status") && ro.Code == "none");
        }

        [Fact]
        public void Va1_ValidateAConsultation()
        {
            string appointmentID = ConsultationData.AddAppointment(ConsultationData.AddPatient(), DateTime.Now);
            Appointment appointment = PodosatDataProvider.GetAppointmentByID(appointmentID);
            Assert.Equal("Administrateur", PodosatDataProvider.GetPractitionerByID(appointment.Appo_CreatedBy).Prac_FullName);
            // Appo_ValidatedBy stays null until ValidateAppointment fills it in, together with the
            // validated date.
            Assert.Null(appointment.Appo_ValidatedBy);

            PodosatDataProvider.ValidateAppointment(appointmentID, TempDatabase.AdminID);
            appointment = PodosatDataProvider.GetAppointmentByID(appointmentID);
            Assert.Equal("Administrateur", PodosatDataProvider.GetPractitionerByID(appointment.Appo_ValidatedBy).Prac_FullName);
            Assert.NotNull(appointment.Appo_ValidatedDate);
        }

        [Fact]
        public void FailedSaveReturnsTheMessageAndStoresNothing()
        {
            DateTime start = new DateTime(2026, 6, 1, 10, 0, 0);
            // An appointment with no ID, patient or type fails to save. The failure comes back as
            // the generic English message rather than as an exception.
            Assert.Equal("An unexpected error occurred.", PodosatDataProvider.SaveAppointment(new Appointment() { Appo_StartDate = start }, "EN"));
            // A direct context query confirms that no row with this start time was written.
            using (PodosatContext db = new PodosatContext())
            {
                Assert.DoesNotContain(db.Appointment, ro => ro.Appo_StartDate == start);
            }
        }
    }
}
