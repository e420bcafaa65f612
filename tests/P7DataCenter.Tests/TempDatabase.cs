/*
 * Gives each test class its own SQLite file in the temp folder, points the data provider's static
 * path at it, and deletes it on dispose; parallel tests are off because that path is shared.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using P7DataCenter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace P7DataCenter.Tests
{
    /// <summary>
    /// A temp database for one test class; the test's constructor points the provider at it.
    /// </summary>
    public class TempDatabase : IDisposable
    {
        public const string AdminID = "7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f03";
        public const string AgencyID = "7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f01";

        /// <summary>
        /// A new GUID per instance keeps each fixture's file distinct.
        /// </summary>
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "allevo-" + Guid.NewGuid().ToString("N") + ".db");

        public void Use()
        {
            if (PodosatDataProvider.DatabasePath != Path)
                PodosatDataProvider.DatabasePath = Path;
        }

        public void Dispose()
        {
            // Clears pooled connections first, since one left open can hold the file and make the
            // delete fail.
            SqliteConnection.ClearAllPools();
            if (File.Exists(Path))
                File.Delete(Path);
        }
    }
}
