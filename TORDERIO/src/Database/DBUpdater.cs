using NLog;
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace TORDERIO.Database
{
    /// <summary>
    /// Brings a project database up to CURRENT_SCHEMA_VERSION by running the steps in
    /// DBUpdateMethods one at a time. It refuses files whose MinCompatibleVersion is newer than
    /// this build.
    /// </summary>
    public static class DBUpdater
    {
        /// <summary>
        /// The latest version number that the database supports.
        /// </summary>
        public const int CURRENT_SCHEMA_VERSION = 12;

        /// <summary>
        /// The earliest version of TORDERIO that the database should be backwards compatible with.
        /// This value should only be changed when there are changes that could just simply be ignored.
        /// </summary>
        public const int COMPATIBLE_SCHEMA_VERSION = 4;

        /// <summary>
        /// The last exception thrown by the Run function.
        /// </summary>
        public static Exception LastError
        {
            get { return lastError; }
        }
        
        /// <summary>
        /// Runs the update process according to the active CSettings.
        /// </summary>
        public static UpdateResult Run()
        {
            using (var conn = DBHelper.GetConnection())
            {
                conn.Open();

                // Backs up and updates the file at CSettings.Get.DBPath. CreateBackup
                // copies the file that the opened connection points at.
                return Run(conn, CSettings.Get.DBPath);
            }
        }

        /// <summary>
        /// Runs the update process on the given path.
        /// </summary>
        public static UpdateResult Run(string path)
        {
            using (var conn = DBHelper.GetConnection(path))
            {
                conn.Open();

                // CreateBackup copies the file that this connection opened.
                return Run(conn, path);
            }
        }

        /// <summary>
        /// Runs the update process using the given connection to the database.
        /// </summary>
        public static UpdateResult Run(OleDbConnection conn, string path)
        {
            logger.Info("Database update mode: " + ActiveMode.ToString());

            //Check if update is necessary.
            int activeSchemaVersion;
            int minCompatibleVersion;
            // Throws DatabaseCurrenctSchemaNewerException before any prompt if the file needs a
            // newer release.
            bool needUpdate = IsNecessary(conn, out activeSchemaVersion, out minCompatibleVersion);

            //Return early if doing nothing
            if (ActiveMode == Mode.Never)
            {
                //Log warning that database needs update even though we're not performing one.
                if (needUpdate)
                {
                    logger.Warn("Database update mode set to Never but needs to be updated");
                }

                return UpdateResult.NeverUpdate;
            }

            // Always mode goes ahead even when the file is current, and PerformUpdate then reruns
            // every step from 0.
            if (needUpdate || ActiveMode == Mode.Always)
            {
                //Change behavior based on user's selection to perform an update.
                var result = DialogResult.Yes;
                if (ActiveMode == Mode.Prompt)
                {
                    // Compares the file's current version, not its stored MinCompatibleVersion,
                    // against COMPATIBLE_SCHEMA_VERSION to choose the wording and the icon.
                    bool backwardsCompatible = activeSchemaVersion >= COMPATIBLE_SCHEMA_VERSION;

                    string msg = "A database update is required to continue.  Would you like to perform the update now?\n\n";
                    if (backwardsCompatible)
                    {
                        msg += "It will remain backwards compatible with older versions of TORDERIO already able to open this database.";
                    }
                    else
                    {
                        msg += "The changes required will render it incompatible with older versions of TORDERIO.";
                    }

                    result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), msg, "Database Update", MessageBoxButtons.YesNo, backwardsCompatible ? MessageBoxIcon.Question : MessageBoxIcon.Warning );
                }

                //Create file backup before updating.
                if (!CreateBackup(conn))
                {
                    result = DialogResult.No;
                }

                //Perform update
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        PerformUpdate(conn, activeSchemaVersion);

                        // activeSchemaVersion still holds the value from before the update, so
                        // this reports whether any step actually ran.
                        if (activeSchemaVersion < CURRENT_SCHEMA_VERSION)
                        {
                            //Inform user of a successful upgrade depending on active mode
                            if (ActiveMode == Mode.Prompt)
                            {
                                string msg = "The database was successfully updated.";

                                result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), msg, "Database Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            return UpdateResult.UpdateSuccessful;
                        }
                        else
                        {
                            return UpdateResult.UpToDate;
                        }
                    }
                    catch (Exception caughtEx)
                    {
                        logger.Error(caughtEx, "Database update failed");
                        lastError = caughtEx;
                        return UpdateResult.UpdateFailed;
                    }
                }
                else
                {
                    return UpdateResult.UpdateCanceled;
                }
            }
            else
            {
                return UpdateResult.UpToDate;
            }
        }

        /// <summary>
        /// Checks the database schema to determine if a database update is necessary.
        /// </summary>
        public static bool IsNecessary(OleDbConnection conn, out int activeVersion, out int minCompatibleVersion)
        {
            var tableSchema = GetTableSchema(conn);
            if (!DBHelper.TableExists("Version", tableSchema))
            {
                logger.Info("Version tables doesn't exist so it's version 0");
                activeVersion = 0;
                minCompatibleVersion = 0;
            }
            else
            {
                //Get Active Version
                using (OleDbCommand cmd = new OleDbCommand("SELECT [Number] FROM Version", conn))
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    // An empty Version table counts as version 0.
                    activeVersion = reader.Read() ? Convert.ToInt32(reader[0]) : 0;
                }
                logger.Info("Active version is {0}", activeVersion);

                //Loaded version attempted to add MinCompatibleVersion to version info.  This will allow us to detect when an update is required by
                //a newer version with changes that may not be compatible with the active version.  In addition, if the update is backwards compatible,
                //this will determine the base version that should remain enabled so effort can be taken to snyhcronized versions.
                if (activeVersion >= 4)
                {
                    //Prefer to use the MinCompatibleVersion first.  If it doesn't exist it means that the version is the first one to add the column (Version 4)
                    //which means we should assume the lowest version until then is the active version.
                    using (OleDbCommand cmd = new OleDbCommand("SELECT [MinCompatibleVersion] FROM Version", conn))
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        // A NULL here counts as 0, since the column is
                        // added without a value in step 4.
                        minCompatibleVersion = reader.Read() && !reader.IsDBNull(0) ? Convert.ToInt32(reader[0]) : 0;
                    }
                    logger.Info("Min Compatible Version version is {0}", minCompatibleVersion);
                }
                else
                {
                    minCompatibleVersion = activeVersion;
                    logger.Info("No Min Compatible Version version in schema; using active version of {0}", minCompatibleVersion);
                }
            }

            logger.Info("Database update required results: activeVersion={0}; minCompatibleVersion={1}; CURRENT_SCHEMA_VERSION={2}", activeVersion, minCompatibleVersion, CURRENT_SCHEMA_VERSION);

            // Only a file's stored minimum blocks this build. A higher active version with a low
            // minimum still opens, and needUpdate is false.
            if (minCompatibleVersion > CURRENT_SCHEMA_VERSION)
            {
                throw new DatabaseCurrenctSchemaNewerException(CURRENT_SCHEMA_VERSION, activeVersion, "The active database is for a newer version of TORDERIO that is not compatible with this version.");
            }
            else
            {
                return activeVersion < CURRENT_SCHEMA_VERSION;
            }
        }

        /// <summary>
        /// Backs up the database to the default backup path, prompting the user for another path if that fails.  Returns false if user cancels or failed to backup.
        /// </summary>
        /// <param name="conn">The DB connection which will be temporarily closed while creating backup.</param>
        public static bool CreateBackup(OleDbConnection conn)
        {
            // The connection is closed while the file is copied, and reopened at the end only if
            // it was open before.
            bool wasConnOpen = conn.State == ConnectionState.Open;
            if (wasConnOpen)
            {
                conn.Close();
            }

            var prompt = new SaveFileDialog()
            {
                CheckFileExists = false,
                CheckPathExists = true,
                DefaultExt = "fadt",
                Filter = "TORDERIO Tools DB|*.fadt",
                OverwritePrompt = true,
                Title = "Create Backup",
            };

            var dbInfo = new FileInfo(conn.DataSource);            

            //Append a filter for the extension used
            int filterIdx = 1;
            // A file with a non-.fadt extension gets its own filter, which becomes the selected
            // one so that extension is kept.
            if (!string.Equals(dbInfo.Extension, ".fadt", StringComparison.OrdinalIgnoreCase))
            {
                prompt.Filter += "|Other|*" + dbInfo.Extension;
                filterIdx = 2;
            }

            prompt.Filter += "|All Files|*.*";

            prompt.FilterIndex = filterIdx;

            //Create new file name using template
            //Create the next file in the sequence so it won't ask to override original
            int backupCount = 1;
            string directory = dbInfo.DirectoryName;
            string filename = dbInfo.Name.Substring(0, dbInfo.Name.Length - dbInfo.Extension.Length);

            string backupPath = null;
            string previousBackupPath = null;
            bool allowOverride = false;
            try
            {
                do
                {
                    previousBackupPath = backupPath;
                    // Index 0 is the file name without its extension, 1 is the current time, 2 is
                    // the extension and 3 is the counter. The first try uses BackupFileFormat and
                    // later tries use BackupConflictFormat.
                    backupPath = string.Format(backupCount > 1? Properties.Settings.Default.BackupConflictFormat : Properties.Settings.Default.BackupFileFormat,
                        filename, DateTime.Now, dbInfo.Extension, backupCount);
                    //Add directory if not targeting specific drive
                    if (!backupPath.Contains(":"))
                    {
                        backupPath = Path.Combine(directory, backupPath);
                    }
                    backupCount++;
                    // If the format does not change the name between tries, the loop stops and
                    // allows overwriting, so it cannot run forever.
                    allowOverride = !String.Equals(previousBackupPath, backupPath, StringComparison.OrdinalIgnoreCase);
                } while (allowOverride && File.Exists(backupPath));

            }
            catch (Exception e)
            {
                logger.Error(e, "Error getting backup path");
            }

            prompt.FileName = backupPath;

            //Prompt user for file name on retry.  Check exists will just prompt if they want to overwrite.
            var result = DialogResult.None;
            do
            {
                //First pass uses the default backup path without showing the save prompt
                if (result == DialogResult.None)
                {
                    result = DialogResult.OK;
                }
                else
                {
                    //Show dialog and allow save
                    result = prompt.ShowDialog(CSystemState.getLastOpenTopMostForm());
                    allowOverride = true;
                }
                backupPath = prompt.FileName;

                //Backup file
                try
                {
                    if (result == DialogResult.OK)
                    {
                        // The copy overwrites an existing file only when the generated name
                        // repeated or the user chose the file in the dialog.
                        File.Copy(dbInfo.FullName, backupPath, allowOverride);
                        logger.Info("Backed up file \"{0}\" to \"{1}\" (override={2})", dbInfo.FullName, backupPath, allowOverride);
                    }
                    else
                    {
                        logger.Warn("No backup being created");
                    }
                }
                catch (Exception caughtEx)
                {
                    //Log the failure and prompt the user what to do next
                    logger.Error(caughtEx, "Failed to create backup");

                    result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Failed to create backup: " + caughtEx.Message, "Backup Failed", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
                }
            }
            while (result == DialogResult.Retry);

            //Reopen if needed
            if (wasConnOpen)
            {
                conn.Open();
            }
            
            // Ignore lets the update go ahead with no backup. Abort, or cancelling the dialog,
            // stops it.
            return result == DialogResult.OK || result == DialogResult.Ignore;
        }

        private static void PerformUpdate(OleDbConnection conn, int activeSchemaVersion)
        {            
            //Get Schema and Column Information
            var tableSchema = GetTableSchema(conn);
            var columnSchema = GetColumnSchema(conn);

            //In Always mode, rerun every update step from the start
            if (ActiveMode == Mode.Always)
            {
                // Rerunning the steps relies on each step checking the schema first. Step 10 to 11
                // negates its values only while the column is not FLOAT yet.
                activeSchemaVersion = 0;
            }

            // The array length caps the loop, so raising CURRENT_SCHEMA_VERSION without adding a
            // step does nothing more.
            while (activeSchemaVersion < CURRENT_SCHEMA_VERSION && activeSchemaVersion < updateMethods.Length)
            {
                //Perform Sequential update
                logger.Info("Executing schema update from version {0} to {1}", activeSchemaVersion, activeSchemaVersion + 1);
                var method = updateMethods[activeSchemaVersion];
                if (method != null)
                {
                    method(conn, tableSchema, columnSchema);

                    //Update active schema and column info
                    tableSchema = GetTableSchema(conn);
                    columnSchema = GetColumnSchema(conn);
                }
                else
                {
                    logger.Info("No schema update from versoin " + activeSchemaVersion);
                }

                //Update stored schema version
                activeSchemaVersion++;
                // The version is saved after every step, so a failure resumes from the last step
                // that finished.
                DBHelper.UpdateStoredSchemaVersion(activeSchemaVersion, conn);
            }
        }

        /// <summary>
        /// Retrieves a DataView containing the table schema for the database to validate which tables currently exist.
        /// </summary>
        public static DataView GetTableSchema(OleDbConnection conn)
        {
            DataView tableSchema = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).DefaultView;
            tableSchema.RowFilter = "TABLE_TYPE='TABLE'";
            // The filtered view is copied into a new table so later filters or lookups see only
            // real tables, not views or system tables.
            return tableSchema.ToTable().DefaultView;
        }

        /// <summary>
        /// Retrieves a DataView containing the column schema for the database to validate which columns currently exist.
        /// </summary>
        public static DataView GetColumnSchema(OleDbConnection conn)
        {
            DataView columnSchema = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, null).DefaultView;
            return columnSchema;
        }

        /// <summary>
        /// Used to get or set the mode for updates.  Prompt will ask the user before any update is performed.
        /// </summary>
        public static Mode ActiveMode
        {
            get { return activeMode; }
            set { activeMode = value; }
        }

        /// <summary>
        /// Updating mode.  
        /// Never - will never update
        /// Prompt - Requires user to interact with prompt
        /// Automatic - Will automatically perform the next update steps without prompting.
        /// Always - Will perform every update step from the first one until reaching the latest version.
        /// </summary>
        public enum Mode
        {
            Never,
            Prompt,
            Automatic,
            Always
        }

        //Use CurrentClassLogger, which gets created based on class name and namespace, rather than function name.
        static private Logger logger = LogManager.GetCurrentClassLogger();

        //Exception from last error encountered during DB Update
        static private Exception lastError = null;

        /// <summary>
        /// The index is the version a step upgrades from. The order must match, and a new step goes
        /// at the end together with a higher CURRENT_SCHEMA_VERSION.
        /// </summary>
        static private readonly DBUpdateMethods.UpdateHandler[] updateMethods = new DBUpdateMethods.UpdateHandler[]
        {
            DBUpdateMethods.Update_0_to_1,
            DBUpdateMethods.Update_1_to_2,
            DBUpdateMethods.Update_2_to_3,
            DBUpdateMethods.Update_3_to_4,
            DBUpdateMethods.Update_4_to_5,
            DBUpdateMethods.Update_5_to_6,
            DBUpdateMethods.Update_6_to_7,
            DBUpdateMethods.Update_7_to_8,
            DBUpdateMethods.Update_8_to_9,
            DBUpdateMethods.Update_9_to_10,
            DBUpdateMethods.Update_10_to_11,
            DBUpdateMethods.Update_11_to_12,
        };

        static public Mode activeMode = Mode.Prompt;
    }
}
