/*
 * Adds the patient's prescriber and pathology link tables to the shared context.
 */
using Microsoft.EntityFrameworkCore;

namespace P7DataCenter
{
    public partial class PodosatContext
    {
        public DbSet<PatientPrescriber> PatientPrescriber { get; set; }
        public DbSet<PatientPathology> PatientPathology { get; set; }
    }
}
