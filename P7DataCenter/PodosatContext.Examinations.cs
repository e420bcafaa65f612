/*
 * Adds the seven examination tables of ExaminationsEntities.cs to the same context; each of those
 * entities carries [Key], since EF Core needs a key for every DbSet.
 */
using Microsoft.EntityFrameworkCore;

namespace P7DataCenter
{
    public partial class PodosatContext
    {
        public DbSet<ProtocoledExamHeader> ProtocoledExamHeader { get; set; }
        public DbSet<ProtocoledExamChild> ProtocoledExamChild { get; set; }
        public DbSet<ProtocoledExamQuestion> ProtocoledExamQuestion { get; set; }
        public DbSet<ProtocoledExamAnswer> ProtocoledExamAnswer { get; set; }
        public DbSet<ProtocoledExamResult> ProtocoledExamResult { get; set; }
        public DbSet<ExamRemark> ExamRemark { get; set; }
        public DbSet<ExamFinding> ExamFinding { get; set; }
    }
}
