/*
 * Seeds the rows the consultation tests start from. AddPatient writes a patient directly through
 * the context. AddAppointment saves an appointment of that patient with the administrator through
 * the provider and returns its ID. Each call generates new GUID keys, so tests can share one
 * database without clashing.
 */
using System;
using P7DataCenter;
using Xunit;

namespace P7DataCenter.Tests
{
    /// <summary>
    /// Rows the consultation tests start from: a patient (the patients area owns their provider
    /// members) and an appointment of that patient with the administrator.
    /// </summary>
    public static class ConsultationData
    {
        /// <summary>
        /// IDs of the consultation type and of interrogatory headers that the tests refer to. They
        /// must match the rows already present in the database.
        /// </summary>
        public const string ConsultationType = "c0a5e001-0000-4000-8000-000000000001";
        public const string ReasonHeader = "c0a5e002-0000-4000-8000-000000000001";
        public const string PainHeader = "c0a5e002-0000-4000-8000-000000000004";
        public const string InsolesHeader = "c0a5e004-0000-4000-8000-000000000001";
        public const string CareHeader = "c0a5e004-0000-4000-8000-000000000002";

        public static string AddPatient()
        {
            string id = Guid.NewGuid().ToString();
            PodosatDataProvider.GetPractitionerByID(TempDatabase.AdminID); // makes the database on first use
            using (PodosatContext db = new PodosatContext())
            {
                db.Patient.Add(new Patient() { Pati_ID = id, Pati_FirstName = "Jeanne", Pati_LastName = "MARTIN", Pati_FullName = "MARTIN Jeanne", Pati_PhoneNumber = "0102030405", Pati_MobileNumber = "0601020304" });
                db.SaveChanges();
            }
            return id;
        }

        public static string AddAppointment(string patientID, DateTime start)
        {
            // The duration of 30 matches the consultation type's Tag, and the save uses the French
            // language code.
            Appointment appointment = new Appointment() { Appo_ID = Guid.NewGuid().ToString(), Appo_PatientID = patientID, Appo_PracticionnerID = TempDatabase.AdminID, Appo_TypeID = ConsultationType, Appo_StartDate = start, Appo_Duration = 30, Appo_CreatedBy = TempDatabase.AdminID, Appo_CreatedDate = DateTime.Now };
            Assert.Equal("success", PodosatDataProvider.SaveAppointment(appointment, "FR"));
            return appointment.Appo_ID;
        }
    }
}
