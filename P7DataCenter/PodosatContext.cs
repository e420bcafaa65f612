/*
 * Declares the EF Core context over a SQLite database, listing each mapped table as a DbSet. Three
 * other partial files add the examination, patient-link and workshop tables to this same class, so
 * together they form one model. The connection string comes from PodosatDataProvider each time a
 * context is configured.
 */
using Microsoft.EntityFrameworkCore;
using P7DataCenter.Models;

namespace P7DataCenter
{
    /// <summary>
    /// The local database. Each table is named after its entity class, each key is the
    /// entity's *_ID column. The views (VAppointment, VPatient, VPrescriber) and the view
    /// models are built by the provider, not stored.
    /// </summary>
    public partial class PodosatContext : DbContext
    {
        public DbSet<Agency> Agency { get; set; }
        public DbSet<Profil> Profil { get; set; }
        public DbSet<Practitioner> Practitioner { get; set; }
        public DbSet<CustomCaption> CustomCaption { get; set; }
        public DbSet<Parameter> Parameter { get; set; }
        public DbSet<CurrentSelection> CurrentSelection { get; set; }
        public DbSet<Acte> Acte { get; set; }
        public DbSet<ActeDetail> ActeDetail { get; set; }
        public DbSet<Appointment> Appointment { get; set; }
        public DbSet<AppointmentType> AppointmentType { get; set; }
        public DbSet<City> City { get; set; }
        public DbSet<Documents> Documents { get; set; }
        public DbSet<Ex_ShoeBrands> Ex_ShoeBrands { get; set; }
        public DbSet<Ex_ShoeModels> Ex_ShoeModels { get; set; }
        public DbSet<Foyer> Foyer { get; set; }
        public DbSet<Interrogatory> Interrogatory { get; set; }
        public DbSet<InterrogatoryChild> InterrogatoryChild { get; set; }
        public DbSet<InterrogatoryHeader> InterrogatoryHeader { get; set; }
        public DbSet<MailConfiguration> MailConfiguration { get; set; }
        public DbSet<MailModels> MailModels { get; set; }
        public DbSet<Pathology> Pathology { get; set; }
        public DbSet<Patient> Patient { get; set; }
        public DbSet<PatientEvents> PatientEvents { get; set; }
        public DbSet<Payments> Payments { get; set; }
        public DbSet<Prescriber> Prescriber { get; set; }
        public DbSet<PrescriptionHeader> PrescriptionHeader { get; set; }
        public DbSet<PrescriptionLine> PrescriptionLine { get; set; }
        public DbSet<Prescriptions> Prescriptions { get; set; }
        /// <summary>
        /// ProfilFieldConfiguration and WorkshopProject_ThermoPieces belong to P7DataCenter.Models,
        /// which is why that namespace is imported.
        /// </summary>
        public DbSet<ProfilFieldConfiguration> ProfilFieldConfiguration { get; set; }
        public DbSet<ProfilScreenConfiguration> ProfilScreenConfiguration { get; set; }
        public DbSet<Reminder> Reminder { get; set; }
        public DbSet<WorkshopProject_ThermoPieces> WorkshopProject_ThermoPieces { get; set; }

        /// <summary>
        /// EF Core calls this for each new context instance, so GenerateConnectionString is read
        /// again every time, and a change to it takes effect with the next context.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite(PodosatDataProvider.GenerateConnectionString);
        }
    }
}
