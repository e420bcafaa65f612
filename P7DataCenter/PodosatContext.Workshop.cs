/*
 * Adds the workshop project and piece tables to the same database context.
 */
using Microsoft.EntityFrameworkCore;
using P7DataCenter.Models;

namespace P7DataCenter
{
    public partial class PodosatContext
    {
        public DbSet<WorkshopProject> WorkshopProject { get; set; }
        public DbSet<WorkshopProject_Pieces> WorkshopProject_Pieces { get; set; }
    }
}
