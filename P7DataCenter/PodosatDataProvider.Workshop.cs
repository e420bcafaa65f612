/*
 * Saves workshop projects as named templates, lists them and reads or deletes one template
 * together with its pieces and thermo pieces. The pieces point to their project through
 * Prpi_ProjectID and Thpi_ProjectID, so inserting sets these from the project's new id, and
 * deleting removes the rows that match the id. Each method opens its own context through Open and
 * disposes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using P7DataCenter.Models;

namespace P7DataCenter
{
    public static partial class PodosatDataProvider
    {
        #region Project templates

        /// <summary>
        /// Stores the project's choices, its pieces and its thermo pieces under the name. Each
        /// row gets a new id, so the same project can be stored under several names.
        /// </summary>
        public static void InsertProjectTemplate(string name, WorkshopProject project, List<WorkshopProject_Pieces> pieces, List<WorkshopProject_ThermoPieces> thermoPieces)
        {
            // A single context and a single SaveChanges, so the project and all its pieces are
            // written together or, if the save throws, not at all.
            using (PodosatContext db = Open())
            {
                // The project's id must exist before the loops, because each piece copies it as
                // its project key. The objects passed in are changed in place, so the caller sees
                // the new ids and names afterwards.
                project.Proj_ID = Guid.NewGuid().ToString();
                project.Proj_Name = name;
                db.WorkshopProject.Add(project);
                foreach (WorkshopProject_Pieces piece in pieces)
                {
                    piece.Prpi_ID = Guid.NewGuid().ToString();
                    piece.Prpi_ProjectID = project.Proj_ID;
                    db.WorkshopProject_Pieces.Add(piece);
                }
                foreach (WorkshopProject_ThermoPieces piece in thermoPieces)
                {
                    piece.Thpi_ID = Guid.NewGuid().ToString();
                    piece.Thpi_ProjectID = project.Proj_ID;
                    db.WorkshopProject_ThermoPieces.Add(piece);
                }
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The tiles of the models tab, by name.
        /// </summary>
        public static List<ProjectTemplateVM> GetProjectTemplates()
        {
            using (PodosatContext db = Open())
            {
                // Only the id and the name are read, and the tiles come sorted by name.
                return db.WorkshopProject.OrderBy(ro => ro.Proj_Name).Select(ro => new ProjectTemplateVM() { ID = ro.Proj_ID, Display = ro.Proj_Name }).ToList();
            }
        }

        public static WorkshopProject GetProjectTemplateByID(string projectID)
        {
            using (PodosatContext db = Open())
            {
                // Gives null when no project has that id.
                return db.WorkshopProject.FirstOrDefault(ro => ro.Proj_ID == projectID);
            }
        }

        public static List<WorkshopProject_Pieces> GetPiecesOfProjectTemplate(string projectID)
        {
            using (PodosatContext db = Open())
            {
                // There is no OrderBy, so the pieces come in whatever order the database returns
                // them.
                return db.WorkshopProject_Pieces.Where(ro => ro.Prpi_ProjectID == projectID).ToList();
            }
        }

        public static List<WorkshopProject_ThermoPieces> GetThermoPiecesOfProjectTemplate(string projectID)
        {
            using (PodosatContext db = Open())
            {
                return db.WorkshopProject_ThermoPieces.Where(ro => ro.Thpi_ProjectID == projectID).ToList();
            }
        }

        public static void DeleteProjectTemplate(string projectID)
        {
            using (PodosatContext db = Open())
            {
                // The children are marked for removal before the project, and nothing is written
                // until the single SaveChanges below.
                db.WorkshopProject_Pieces.RemoveRange(db.WorkshopProject_Pieces.Where(ro => ro.Prpi_ProjectID == projectID));
                db.WorkshopProject_ThermoPieces.RemoveRange(db.WorkshopProject_ThermoPieces.Where(ro => ro.Thpi_ProjectID == projectID));
                // First throws InvalidOperationException when no project has the id, before
                // SaveChanges runs, so the pieces are left untouched too.
                db.WorkshopProject.Remove(db.WorkshopProject.First(ro => ro.Proj_ID == projectID));
                db.SaveChanges();
            }
        }

        #endregion
    }
}
