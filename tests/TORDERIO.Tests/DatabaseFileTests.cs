/*
 * Tests how frmMain, CDatabase, DBUpdater and DatabaseLocker open, upgrade, refuse, lock, copy and
 * recreate database files. Each test starts a program with TestProgram.Start, usually on a fresh
 * path from TestProgram.NewPath, and then checks the file on disk and the shared static state:
 * CDatabase.dbConnTORDERIO, CSettings.Get, the CSystemState collections and
 * DatabaseLocker.SessionID. Because that state is static and shared, the assembly runs its test
 * collections one at a time, and the lock test puts the session ID back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORDERIO;
using TORDERIO.Database;
using Xunit;
using static TORDERIO.Tests.TestProgram;

namespace TORDERIO.Tests
{
    public class DatabaseFileTests
    {
        [Fact]
        public void New_database_from_the_template_opens_at_version_12()
        {
            // The fresh path names no file yet, and the asserts below show that starting on it
            // creates the file and opens it.
            string path = TestProgram.NewPath("new");
            TestProgram.Start(CToolControl.ToolName.MFAD, path);

            Assert.True(File.Exists(path));
            Assert.NotNull(CDatabase.dbConnTORDERIO);
            Assert.Contains(path, CSettings.Get.RecentDatabases);
            int version, minCompatible;
            // IsNecessary returning false means no upgrade is pending; its out values report the
            // stored version and the minimum compatible version.
            Assert.False(DBUpdater.IsNecessary(CDatabase.dbConnTORDERIO, out version, out minCompatible));
            Assert.Equal(12, version);
        }

        [Fact]
        public void Older_file_is_upgraded_with_its_backfill_moved_to_the_Backfill_table_after_a_backup()
        {
            frmMain main = TestProgram.Start(CToolControl.ToolName.MFAD);
            // A file as old versions left it: the template (no Version table, version 0) with the backfill on the case.
            string path = TestProgram.NewPath("old");
            File.Copy(CSystemState.m_EmptyDBFullPath, path);
            using (var conn = DBHelper.GetConnection(path))
            {
                conn.Open();
                // The values are given in the order of the question marks, so adding a column
                // means adding an Arg in the same place.
                DBHelper.ExecuteNonQuery(conn, "INSERT INTO Cases (CaseName, DirectEmbedded, FoundationID, GeotechnicalID, LoadID, PerformanceID, OutputDataID, ReportsID, SideShearSpring, BaseShearSpring, BaseMomentSpring, Locked, "
                    + "BackfillSoil, DrillDiameter, AnnulusThickness, TotalUnitWeight, Pressuremeter, FrictionAngle, ShearStrength) VALUES (?, 1, 0, 0, 0, 0, 0, 0, TRUE, TRUE, TRUE, FALSE, ?, ?, ?, ?, ?, ?, ?)",
                    Arg("@Name", "Pole 7"), Arg("@Soil", true), Arg("@Drill", 3.0), Arg("@Annulus", 0.5), Arg("@Weight", 120.0), Arg("@Pm", 1000.0), Arg("@Phi", 30.0), Arg("@Su", 2.0));
            }

            // Opening the old file in Open mode runs the upgrade, so the result is
            // UpdateSuccessful rather than UpToDate.
            Assert.Equal(UpdateResult.UpdateSuccessful, main.OpenDatabase(path, OpeningMode.Open));

            // The expected backup sits in the same folder and is named after the file, then "
            // backup ", then today's date as yyyy-MM-dd, with the .fadt extension.
            string backup = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + " backup " + DateTime.Now.ToString("yyyy-MM-dd") + ".fadt");
            Assert.True(File.Exists(backup));
            main.ReloadDataFromDatabase();
            // Single throws unless exactly one case is named Pole 7, so the upgrade must not
            // duplicate the case.
            CBackfill backfill = CSystemState.CaseCollection.Values.Single(c => c.CaseName == "Pole 7").Backfill;
            // The backfill takes the case's name and keeps every value the insert put on the case.
            Assert.Equal(new object[] { "Pole 7", true, 3.0, 0.5, 120.0, 1000.0, 30.0, 2.0 }, new object[] { backfill.BackfillName, backfill.BackfillSoil,
                backfill.DrillDiameter, backfill.AnnulusThickness, backfill.TotalUnitWeight, backfill.Pressuremeter, backfill.FrictionAngle, backfill.ShearStrength });
            int version, minCompatible;
            Assert.False(DBUpdater.IsNecessary(CDatabase.dbConnTORDERIO, out version, out minCompatible));
            Assert.Equal(4, minCompatible);
        }

        [Fact]
        public void File_whose_MinCompatibleVersion_is_newer_is_refused_while_a_newer_version_alone_opens()
        {
            string path = TestProgram.NewPath("newer");
            frmMain main = TestProgram.Start(CToolControl.ToolName.MFAD, path);
            // A stored version one above the program's current version still opens as UpToDate,
            // because only MinCompatibleVersion can bar a file.
            DBHelper.UpdateStoredSchemaVersion(DBUpdater.CURRENT_SCHEMA_VERSION + 1, CDatabase.dbConnTORDERIO);
            Assert.Equal(UpdateResult.UpToDate, main.OpenDatabase(path, OpeningMode.Open));

            // Raising MinCompatibleVersion above the current version makes the same open return
            // CurrentSchemaNewer.
            DBHelper.UpdateStoredSchemaMinCompatibleVersion(DBUpdater.CURRENT_SCHEMA_VERSION + 1, CDatabase.dbConnTORDERIO);
            Assert.Equal(UpdateResult.CurrentSchemaNewer, main.OpenDatabase(path, OpeningMode.Open));
            // The refused file keeps no connection, so the next open goes through the upgrade check again.
            Assert.Null(CDatabase.dbConnTORDERIO);
        }

        [Fact]
        public void A_second_program_is_refused_the_lock_until_it_is_released_on_exit_or_goes_stale()
        {
            string path = TestProgram.NewPath("lock");
            frmMain main = TestProgram.Start(CToolControl.ToolName.MFAD, path);
            // SessionID is static and stands for the running program, so switching it makes one
            // process act as two programs.
            Guid ours = DatabaseLocker.SessionID;
            try
            {
                // Another program: its own session, its own connection to the file.
                DatabaseLocker.SessionID = Guid.NewGuid();
                // While the first session holds the lock, GetLock under another session fails, and
                // OpenDatabase reports DatabaseLocked.
                Assert.False(DatabaseLocker.GetLock(null));
                Assert.Equal(UpdateResult.DatabaseLocked, main.OpenDatabase(path, OpeningMode.Open));

                // Exit: this program's CDatabase.Close gives the lock up, and the other program gets it.
                DatabaseLocker.SessionID = ours;
                // Close is called under the owning session, so the release acts on the lock that
                // session holds.
                CDatabase.Close();
                DatabaseLocker.SessionID = Guid.NewGuid();
                Assert.True(DatabaseLocker.GetLock(null));

                // A lock not validated for five minutes is left by a crashed program and is taken over.
                using (var conn = DBHelper.GetConnection(path))
                {
                    conn.Open();
                    // A LastValidation six minutes old is one minute past the five-minute limit,
                    // so the lock counts as stale.
                    DBHelper.ExecuteNonQuery(conn, "UPDATE DBFileLock SET LastValidation = ?", Arg("@Old", DateTime.Now.AddMinutes(-6).ToString("yyyy-MM-dd HH:mm:ss")));
                }
                DatabaseLocker.SessionID = ours;
                // The first session takes over the stale lock that the other session left.
                Assert.True(DatabaseLocker.GetLock(null));
            }
            finally
            {
                DatabaseLocker.SessionID = ours;
            }
        }

        [Fact]
        public void Save_As_writes_a_second_file_that_opens_with_the_same_data()
        {
            frmMain main = TestProgram.Start(CToolControl.ToolName.MFAD);
            string original = CSettings.Get.DBPath;
            Assert.True(CDatabase.AddProject(new CProject(false) { ProjectName = "Substation 12" }));
            string copy = TestProgram.NewPath("copy");

            // CopyDatabase writes the copy, switches CSettings.Get.DBPath to it and returns
            // UpToDate, while the original file stays on disk.
            Assert.Equal(UpdateResult.UpToDate, main.CopyDatabase(copy));

            Assert.Equal(copy, CSettings.Get.DBPath);
            Assert.True(File.Exists(original));
            main.ReloadDataFromDatabase();
            Assert.Contains(CSystemState.ProjectCollection.Values, p => p.ProjectName == "Substation 12");
            // The copy becomes the first entry of the recent-files list.
            Assert.Equal(copy, CSettings.Get.RecentDatabases[0]);
        }

        [Fact]
        public void Open_refuses_a_missing_file_while_Recent_creates_it_again()
        {
            frmMain main = TestProgram.Start(CToolControl.ToolName.MFAD);
            string missing = TestProgram.NewPath("missing");

            // Open shows "Database doesn't exist"; the box is closed by a timer.
            ClosingBoxes(() => Assert.Equal(UpdateResult.FileNotFound, main.OpenDatabase(missing, OpeningMode.Open)));
            Assert.False(File.Exists(missing));

            // The menu item's Tag carries the path that RecentFileMenuItemClick opens, and through
            // that handler a missing file is created and opened.
            using (var item = new ToolStripMenuItem { Tag = missing })
                main.RecentFileMenuItemClick(item, EventArgs.Empty);
            Assert.True(File.Exists(missing));
            Assert.Equal(missing, CSettings.Get.DBPath);
            Assert.NotNull(CDatabase.dbConnTORDERIO);
        }

        /// <summary>
        /// Builds one name/value pair for the parameters of DBHelper.ExecuteNonQuery.
        /// </summary>
        private static KeyValuePair<string, object> Arg(string name, object value)
        {
            return new KeyValuePair<string, object>(name, value);
        }
    }
}
