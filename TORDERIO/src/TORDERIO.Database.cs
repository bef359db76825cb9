using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace TORDERIO
{
	/// <summary>
	/// All state is static, so there is at most one open database per process; m_dbConnTORDERIO
	/// being null means no database is open, and the next Open then builds the connection, adapters
	/// and lock again.
	/// </summary>
	internal static class CDatabase//holds all database access functions, and all fields relating to the database
	{
        /// <summary>
        /// Class-wide NLog logger; the catch blocks below log the caught exception here before they
        /// roll back, rethrow or return false.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
		public const int m_CurrentDatabaseVersion = 1;
		#region ADO.NET objects
		private static OleDbConnection m_dbConnTORDERIO = null;//the connection to the TORDERIO database
		/// <summary>
		/// Each adapter selects all rows of one table on the shared connection; Open creates them
		/// all, and until then every adapter field is null.
		/// </summary>
		private static OleDbDataAdapter m_daProject = null;//used to fill the Projects DataTable
		private static OleDbDataAdapter m_daStructure = null;//used to fill the Structures DataTable
		private static OleDbDataAdapter m_daCase = null;//used to fill the Cases DataTable
		private static OleDbDataAdapter m_daFoundation = null;//used to fill the Foundations DataTable
		private static OleDbDataAdapter m_daGeotechnical = null;//used to fill the Geotechnical DataTable
		private static OleDbDataAdapter m_daLoad = null;//used to fill the Load DataTable
		private static OleDbDataAdapter m_daPerformance = null;//used to fill the Performance DataTable
		private static OleDbDataAdapter m_daBackfill = null;//used to fill the Backfill DataTable
        private static OleDbDataAdapter m_daConcrete = null;//used to fill the Concrete DataTable
		private static OleDbDataAdapter m_daOutputData = null;//used to fill the OutputData DataTable
		private static OleDbDataAdapter m_daReport = null;//used to fill the Report DataTable
		private static OleDbDataAdapter m_daProjectMap = null;//used to fill the ProjectMap DataTable
		private static OleDbDataAdapter m_daStructureMap = null;//used to fill the StructureMap DataTable
		private static OleDbDataAdapter m_daGeotechnicalLayers = null;//used to fill the GeotechnicalLayers DataTable
		private static OleDbDataAdapter m_daLoadLayers = null;//used to edit the LoadLayer DataTable
		private static OleDbDataAdapter m_daGeotechnicalLayerMap = null;//used to fill the GeotechnicalLayerMap DataTable
		private static OleDbDataAdapter m_daLoadLayerMap = null;//used to fill the LoadLayerMap DataTable
		#endregion
        /// <summary>
        /// Last transaction begun through BeginTransaction; CommitTransaction and
        /// RollbackTransaction clear it only when they are handed this same object, and
        /// ActiveTransaction hides it once it is finished.
        /// </summary>
        private static OleDbTransaction m_activeTransaction = null;
        /// <summary>
        /// Starts at the moment the class is first used and is refreshed by
        /// RaiseDatabaseChangedEvent, so it reads as the time of the last reported change.
        /// </summary>
        private static DateTime m_LastDBUpdateTime = DateTime.Now;
        /// <summary>
        /// Parameterless signature: subscribers learn only that something changed and have to
        /// re-read whatever they display.
        /// </summary>
        public delegate void DatabaseChangedEventHandler();
		public static event DatabaseChangedEventHandler DatabaseChangedEvent;//raised whenver the database has been modified
		/// <summary>
		/// Data sections touched by commands since the last commit or rollback; the same section
		/// can be queued several times. The queue is shared by all operations, so a caller's
		/// transaction collects the entries of the nested adds and updates it runs, and
		/// CommitTransaction notifies each distinct section once while RollbackTransaction discards
		/// them all.
		/// </summary>
		private static Queue<CFADDataSection> pendingDatabaseEntryChanges = new Queue<CFADDataSection>();

		//holds the Autonumber of the last entry that was added
		static private int m_Autonumber = 0;
		/// <summary>
		/// Formats a double as one SQL value plus its separator: NaN and either infinity become
		/// NULL, any other value is wrapped in single quotes using double.ToString(), and last
		/// picks a trailing space instead of a comma so the next column or keyword can be appended
		/// directly. For example 2.5 with last false gives '2.5', and NaN with last true gives NULL
		/// followed by a space. Integer arguments convert to double implicitly, so they are never
		/// NULL and always come out quoted.
		/// </summary>
		public static string ToString( double value, bool last )
		{
			return ( Double.IsNaN( value ) ? "NULL" : Double.IsInfinity( value ) ? "NULL" : ( "'" + value.ToString() + "'" ) ) + ( last ? " " : "," );
		}

		/// <summary>
		/// Doubles single quotes so a value can be placed inside a quoted SQL literal.
		/// </summary>
		/// <param name="value">the value to escape</param>
		/// <returns>the escaped text, or null if the value is null</returns>
		private static string EscapeSql(object value)
		{
			// Each single quote is doubled, so it's becomes it''s and the literal ends only at the
			// caller's closing quote; a null value returns null, which string concatenation then
			// treats as empty text, giving '' in the statement.
			string text = value == null ? null : value.ToString();
			return text == null ? null : text.Replace("'", "''");
		}

		/// <summary>
		///  locates a new unique Id for those tables that do not use auto numbers.
		/// </summary>
		/// <param name="tableName">the table to locate the new ID for</param>
		/// <param name="idColumnName">the name of the ID column</param>
		/// <param name="transaction">the transaction for the connection the call is using</param>
		/// <returns>the next available model ID</returns>
		private static int GetNextTableId(string tableName, string idColumnName, OleDbTransaction transaction)
		{
			// Reads the largest existing key through the caller's transaction, so rows inserted
			// earlier in that same transaction are counted; the names are bracketed so they are
			// read as identifiers. With keys 3 and 7 present the result is 8.
			using (OleDbCommand command = new OleDbCommand("SELECT MAX([" + idColumnName + "]) FROM [" + tableName + "];", m_dbConnTORDERIO, transaction))
			{
                object result = command.ExecuteScalar();
                // An empty table gives DBNull from MAX, so numbering starts at 1.
                if(result == null || result == DBNull.Value)
                {
                    return 1;
                }
                return Convert.ToInt32(result) + 1;
			}
		}

        /// <summary>
        /// Expected MD5 of a freshly copied empty database, in the form BitConverter.ToString
        /// produces (hex pairs joined by dashes); the comparison below ignores letter case, and a
        /// mismatch is only logged.
        /// </summary>
        private const string EXPECTED_EMPTY_EB_HASH = "E9-54-97-42-2C-BD-E6-83-C9-09-94-37-D2-E5-A3-82";

		/// <summary>
		/// Creates a new database from the contents of the empty database (Empty.fdb).
		/// </summary>
		/// <param name="path">the full path to save the database as</param>
		/// <returns>bool; true if sucessful</returns>
		internal static bool Create(string path)
		{
			// Any failure while creating the directory, copying or setting attributes is shown to
			// the user in a message box and reported as false rather than thrown.
			try
			{
                // Only the directory part is used; it is created when absent so File.Copy has a
                // folder to write into.
                CSystemState.SplitFileDirectoryAndName(path, out var dir, out var _);
                if (!Directory.Exists(dir))
                {
                    logger.Info("Creating directory: " + dir);
                    Directory.CreateDirectory(dir);
                }

                // File.Copy without the overwrite flag throws when a file already exists at path,
                // so an existing database is not replaced; that exception ends in the outer catch
                // and the method returns false.
                File.Copy(CSystemState.m_EmptyDBFullPath, path);

                {
                    // Size -1 and a null hash mark that the check itself failed; the log line then
                    // shows those values, and a null hash never equals the expected one, so a
                    // mismatch warning follows.
                    long dbFileSize = -1;
                    string dbMd5Hash = null;
                    // Errors while measuring or hashing the copy are logged but do not make
                    // creation fail.
                    try
                    {
                        dbFileSize = new FileInfo(path).Length;

                        using (var md5 = MD5.Create())
                        {
                            using (var stream = File.OpenRead(path))
                            {
                                // ComputeHash reads the whole file; BitConverter.ToString renders
                                // the 16 hash bytes as dash-separated upper-case hex pairs so they
                                // can be compared with EXPECTED_EMPTY_EB_HASH.
                                var hash = md5.ComputeHash(stream);
                                dbMd5Hash = BitConverter.ToString(hash);
                            }
                        }                        
                    }
                    catch(Exception ie)
                    {
                        logger.Error(ie, "Error getting emtpy database file checks");
                    }

                    logger.Info($"Copied empty database from \"{CSystemState.m_EmptyDBFullPath}\" to \"{path}\" (empty DB file size={dbFileSize}; hash={dbMd5Hash})");
                    // The result only chooses between a warning and an info log entry; creation
                    // goes on either way.
                    if (!string.Equals(dbMd5Hash, EXPECTED_EMPTY_EB_HASH, StringComparison.OrdinalIgnoreCase))
                    {
                        logger.Warn("Hash mismatch! Expected {0} but calculated {1}", EXPECTED_EMPTY_EB_HASH, dbMd5Hash);
                    }
                    else
                    {
                        logger.Info("Hash validated");
                    }
                }

                // Clears attributes carried over from the template file, such as read-only, so the
                // new database can be written to.
                File.SetAttributes(path, FileAttributes.Normal);
				return true;
			}
			catch ( Exception e )
			{
				// The top-most open form is the owner, so the message box appears in front of it.
				MessageBox.Show( CSystemState.getLastOpenTopMostForm(), "The new database could not be created:\n" + e.Message, "DB Creation Error",
					MessageBoxButtons.OK, MessageBoxIcon.Hand );
				return false;
			}
		}

		/// <summary>
		/// This is the correct way to load a new database.  This function opens the connection to the database,
		/// then creates the shells of the datasets, then fills the datasets.
		/// This is called in response to the projects form.
		/// </summary>
		internal static TORDERIO.Database.UpdateResult Open()
		{
            // The path comes from settings, not from a parameter; a missing file throws
            // FileNotFoundException before any connection is made.
            string dbPath = CSettings.Get.DBPath;
			if ( !File.Exists( dbPath ) )
				throw new FileNotFoundException( "Database not found", dbPath );

            // None is what the caller receives when the database was already open and nothing was
            // run.
            TORDERIO.Database.UpdateResult updateResult = TORDERIO.Database.UpdateResult.None;
			//Open the database connection
			if(m_dbConnTORDERIO==null)//prevent opening the database twice
			{
				// DBHelper supplies the connection object; it is opened here because DBUpdater.Run
				// is handed this open connection together with the path.
				m_dbConnTORDERIO = TORDERIO.Database.DBHelper.GetConnection();
				m_dbConnTORDERIO.Open();
                // A refused or failed upgrade closes the connection again, so the next Open starts
                // over with it.
                try
                {
                    // Results other than UpdateCanceled and UpdateFailed fall through and are
                    // returned to the caller; those two become a TORDERIODatabaseException
                    // carrying the result and DBUpdater.LastError.
                    updateResult = TORDERIO.Database.DBUpdater.Run(m_dbConnTORDERIO, CSettings.Get.DBPath);
                    switch (updateResult)
                    {
                        case TORDERIO.Database.UpdateResult.UpdateCanceled:
                            throw new TORDERIO.Database.TORDERIODatabaseException(updateResult, "The database must be updated for this version of TORDERIO Tools to run.", TORDERIO.Database.DBUpdater.LastError);
                        case TORDERIO.Database.UpdateResult.UpdateFailed:
                            throw new TORDERIO.Database.TORDERIODatabaseException(updateResult, "The database failed to update.", TORDERIO.Database.DBUpdater.LastError);
                    }
                }
                catch
                {
                    // No lock is held yet, so the connection is only closed.
                    m_dbConnTORDERIO.Close();
                    m_dbConnTORDERIO = null;
                    throw;
                }

                // The lock is requested only after the upgrade succeeded; if it cannot be
                // obtained, DatabaseLockException goes to the caller and no adapters are created.
                if (!TORDERIO.Database.DatabaseLocker.GetLock(m_dbConnTORDERIO))
                {
                    throw new TORDERIO.Database.DatabaseLockException("Failed to obtain database lock");
                }

                //Create each OleDbDataAdapter object
                m_daProject = new OleDbDataAdapter("SELECT * FROM Projects", m_dbConnTORDERIO );
				// AddWithKey makes a Fill also load the primary key information into the target
				// DataTable, so filled rows can be found and merged by key; every adapter below is
				// set up the same way.
				m_daProject.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daStructure = new OleDbDataAdapter("SELECT * FROM Structures", m_dbConnTORDERIO );
				m_daStructure.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daCase = new OleDbDataAdapter("SELECT * FROM Cases", m_dbConnTORDERIO );
				m_daCase.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daFoundation = new OleDbDataAdapter("SELECT * FROM Foundations", m_dbConnTORDERIO );
				m_daFoundation.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daGeotechnical = new OleDbDataAdapter("SELECT * FROM Geotechnical", m_dbConnTORDERIO );
				m_daGeotechnical.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daLoad = new OleDbDataAdapter("SELECT * FROM Loads", m_dbConnTORDERIO );
				m_daLoad.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daPerformance = new OleDbDataAdapter("SELECT * FROM Performance", m_dbConnTORDERIO );
				m_daPerformance.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daBackfill = new OleDbDataAdapter("SELECT * FROM Backfill", m_dbConnTORDERIO);
				m_daBackfill.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                // Rows whose Name is (Default) are left out of what this adapter selects.
                m_daConcrete = new OleDbDataAdapter("SELECT * FROM Concrete WHERE Name<>'(Default)'", m_dbConnTORDERIO);
                m_daConcrete.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daOutputData = new OleDbDataAdapter("SELECT * FROM OutputData", m_dbConnTORDERIO);
				m_daOutputData.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daReport = new OleDbDataAdapter("SELECT * FROM Reports", m_dbConnTORDERIO );
				m_daReport.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daProjectMap = new OleDbDataAdapter("SELECT * FROM ProjectMap", m_dbConnTORDERIO );
				m_daProjectMap.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daStructureMap = new OleDbDataAdapter("SELECT * FROM StructureMap", m_dbConnTORDERIO );
				m_daStructureMap.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daGeotechnicalLayers = new OleDbDataAdapter("SELECT * FROM GeotechnicalLayers", m_dbConnTORDERIO );
				m_daGeotechnicalLayers.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daLoadLayers = new OleDbDataAdapter("SELECT * FROM LoadLayer", m_dbConnTORDERIO );
				m_daLoadLayers.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daGeotechnicalLayerMap = new OleDbDataAdapter("SELECT * FROM GeotechnicalLayerMap", m_dbConnTORDERIO );
				m_daGeotechnicalLayerMap.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				m_daLoadLayerMap = new OleDbDataAdapter("SELECT * FROM LoadLayerMap", m_dbConnTORDERIO );
				m_daLoadLayerMap.MissingSchemaAction = MissingSchemaAction.AddWithKey;

				CreateListeners();//listeners are created only once for the lifetime of the program.
			}
            // Also reached directly when the connection was already open, returning None without
            // running the updater or asking for the lock again.
            return updateResult;
		}

		/// <summary>
		/// Establishes event handlers for all of the 'Add' and 'Update' DB event delegates
		/// </summary>
		private static bool m_EstablishedListeners = false;
		/// <summary>
		/// Subscribes the static handlers below to the forms' static events; the
		/// m_EstablishedListeners guard keeps a second Open from subscribing again, which would
		/// make each event run its database call twice. The add handlers for foundation,
		/// geotechnical, load, performance, backfill and concrete are not subscribed here.
		/// </summary>
		private static void CreateListeners()//Called from Open().
		{//creates event handlers whenever a form broadcasts it
			if(!m_EstablishedListeners)
			{
				m_EstablishedListeners = true;
				//ADD
				frmProjects.AddProjectEvent += new frmProjects.AddProjectEventHandler( OnAddProjectEvent );
				//UPDATE
				frmProjects.UpdateProjectEvent += new frmProjects.UpdateProjectEventHandler( OnUpdateProjectEvent );
				//DELETE
				frmMain.DeleteProjectEvent += new frmMain.DeleteProjectEventHandler( OnDeleteProjectEvent );
				//UPDATE
				frmStructure.UpdateStructureEvent += new frmStructure.UpdateStructureEventHandler( OnUpdateStructureEvent );
				//DELETE
				frmMain.DeleteStructureEvent += new frmMain.DeleteStructureEventHandler( OnDeleteStructureEvent );
				//UPDATE
				frmCase.UpdateCaseEvent += new frmCase.UpdateCaseEventHandler( OnUpdateCaseEvent );
				//DELETE
				frmMain.DeleteCaseEvent += new frmMain.DeleteCaseEventHandler( OnDeleteCaseEvent );
				//UPDATE
				frmFoundation.UpdateFoundationEvent += new frmFoundation.UpdateFoundationEventHandler( OnUpdateFoundationEvent );
				//DELETE
				frmMain.DeleteFoundationEvent += new frmMain.DeleteFoundationEventHandler( OnDeleteFoundationEvent );
				//UPDATE
				frmGeotechnical.UpdateGeotechnicalEvent += new frmGeotechnical.UpdateGeotechnicalEventHandler( OnUpdateGeotechnicalEvent );
				// The layer events below carry an OleDbTransaction from the form; the handlers
				// pass it through, so when it is set the layer methods join it instead of
				// committing on their own.
				frmMain.DeleteGeotechnicalEvent += new frmMain.DeleteGeotechnicalEventHandler( OnDeleteGeotechnicalEvent );
				//ADD
				frmGeotechnicalLayers.AddGeotechnicalLayerEvent += new frmGeotechnicalLayers.AddGeotechnicalLayerEventHandler( OnAddGeotechnicalLayerEvent );
				//UPDATE
				frmGeotechnicalLayers.UpdateGeotechnicalLayerEvent += new frmGeotechnicalLayers.UpdateGeotechnicalLayerEventHandler( OnUpdateGeotechnicalLayerEvent );
				//DELETE
				frmGeotechnical.DeleteGeotechnicalLayerEvent += new frmGeotechnical.DeleteGeotechnicalLayerEventHandler( OnDeleteGeotechnicalLayerEvent );
				//UPDATE
				frmLoadBase.UpdateLoadEvent += new frmLoadBase.UpdateLoadEventHandler( OnUpdateLoadEvent );
				//DELETE
				frmMain.DeleteLoadEvent += new frmMain.DeleteLoadEventHandler( OnDeleteLoadEvent );
				//ADD
				frmLoadBase.AddLoadLayerEvent += new frmLoadBase.AddLoadLayerEventHandler( OnAddLoadLayerEvent );
				//UPDATE
				frmLoadBase.UpdateLoadLayerEvent += new frmLoadBase.UpdateLoadLayerEventHandler( OnUpdateLoadLayerEvent );
				//DELETE
				frmLoadBase.DeleteLoadLayerEvent += new frmLoadBase.DeleteLoadLayerEventHandler( OnDeleteLoadLayerEvent );
				//UPDATE
				frmPerformance.UpdatePerformanceEvent += new frmPerformance.UpdatePerformanceEventHandler( OnUpdatePerformanceEvent );
				//DELETE
				frmMain.DeletePerformanceEvent += new frmMain.DeletePerformanceEventHandler( OnDeletePerformanceEvent );
				//UPDATE
				frmBackfill.UpdateBackfillEvent += new frmBackfill.UpdateBackfillEventHandler(OnUpdateBackfillEvent);
				//DELETE
				frmMain.DeleteBackfillEvent += new frmMain.DeleteBackfillEventHandler( OnDeleteBackfillEvent );
                //UPDATE
                frmConcrete.UpdateConcreteEvent += new frmConcrete.UpdateConcreteEventHandler(OnUpdateConcreteEvent);
                //DELETE
                frmMain.DeleteConcreteEvent += new frmMain.DeleteConcreteEventHandler(OnDeleteConcreteEvent);
			}
		}

		/// <summary>
		/// Starts a ReadCommitted transaction on the shared connection and remembers it as the
		/// active one; when no database is open it returns null and nothing is remembered.
		/// </summary>
		public static OleDbTransaction BeginTransaction()
		{
			if(m_dbConnTORDERIO != null)
			{
				m_activeTransaction = m_dbConnTORDERIO.BeginTransaction(IsolationLevel.ReadCommitted);
				return m_activeTransaction;
			}
			return null;
		}

        /// <summary>
        /// A committed or rolled-back OleDbTransaction has a null Connection, so this returns null
        /// for a finished transaction even while m_activeTransaction still refers to it, for
        /// example one committed without going through CommitTransaction.
        /// </summary>
        public static OleDbTransaction ActiveTransaction
        {
            get
            {
                if((m_activeTransaction == null) || (m_activeTransaction.Connection == null))
                {
                    return null;
                }
                return m_activeTransaction;
            }
        }

        /// <summary>
        /// The write methods call this before touching the database, so changes are made only while
        /// this process holds the database lock; it returns normally once the lock is confirmed or
        /// regained, and throws when the user gives up.
        /// </summary>
        public static void ValidateDatabaseLock()
        {
            DialogResult result = DialogResult.Retry;
            // These two calls run once unconditionally and their results are ignored; the loop
            // condition below repeats the same checks to make its decision.
            TORDERIO.Database.DatabaseLocker.ValidateLock(null);
            TORDERIO.Database.DatabaseLocker.GetLock(null);
            // Short-circuit order: ValidateLock is checked first and GetLock is tried only when
            // validation fails, and the dialog repeats while the user picks Retry and both still
            // fail. When validation succeeds straight away no dialog appears.
            while(result == DialogResult.Retry && !TORDERIO.Database.DatabaseLocker.ValidateLock(null) && !TORDERIO.Database.DatabaseLocker.GetLock(null))
            {
                string prompt;
                string lockingMachine;
                // GetLockInfo reports which machine holds the lock and when it was taken, so the
                // prompt can name them; when it returns false a generic message is used.
                if(TORDERIO.Database.DatabaseLocker.GetLockInfo(m_dbConnTORDERIO, out lockingMachine, out string lockingDate))
                {
                    prompt = string.Format("The database lock has been lost to {0} on {1}.  Changes cannot be saved unless this user releases the lock.", lockingMachine, lockingDate);
                }
                else
                {
                    prompt = "The database lock has been lost.  Changes cannot be saved.";
                }
                // Cancel is the default button (Button2), so pressing Enter gives up rather than
                // retrying.
                result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), prompt, "Database Lock Lost", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2);
            }
            // Application.Exit only requests shutdown, so the throw stops the caller's database
            // work, which no longer holds the lock.
            if(result == DialogResult.Cancel)
            {
                Application.Exit();
                throw new TORDERIO.Database.DatabaseLockException("The database lock has been lost.");
            }
        }

		/// <summary>
		/// This method closes the database connection, essentially disabling all add, update, and delete operations.
		/// </summary>
		internal static bool Close()
		{
			// Stays true when no database is open, so calling Close twice still returns true.
			bool success = true;
			try
			{
				if(m_dbConnTORDERIO != null)
				{
                    // ReleaseLock is handed the connection, so it has to run while the connection
                    // is still open.
                    TORDERIO.Database.DatabaseLocker.ReleaseLock(m_dbConnTORDERIO);
                    m_dbConnTORDERIO.Close();
					m_dbConnTORDERIO = null;
                    // Image cleanup runs only when a database was actually open.
                    CUtil.CleanupOldImages();
				}
			}
			catch(Exception e)
			{
				// A failure in ReleaseLock or Close skips the later steps, so the field can still
				// hold the connection; the caller sees only false and the log entry.
				logger.Error(e);
				success = false;
			}
			return success;
		}
		/*************************************************** ADD ***************************************************/
		/// <summary>
		/// Called by frmProjects to add a Project to the database
		/// </summary>
		/// <param name="NewProject"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
		internal static bool AddProject(CProject NewProject, bool AddToMemory = true)
		{	
			// Stays true unless an exception occurs, and exceptions are rethrown after rollback,
			// so callers see failure as an exception rather than as false.
			bool success = true;
            OleDbTransaction transaction = null;
			try
			{
                // The lock is confirmed before the transaction starts; if the user cancels, the
                // exception reaches the catch with no transaction to roll back.
                ValidateDatabaseLock();
                transaction = BeginTransaction();
				//
				// Execute the Query
				// INSERT INTO Projects ( Name, Engineer, StartTime, ModifiedTime, Comments, Units) VALUES ( 'projName', 'projEngineer', projStartTime, projModifiedTime, 'projComments', 0 )
				//
                OleDbCommand cmdData = new OleDbCommand(
					"INSERT INTO Projects (ProjectName, Engineer, StartDate, ModifiedDate, Comments, Units) " +
					"VALUES ('" +
					EscapeSql(NewProject.ProjectName) + "', '" +
					EscapeSql(NewProject.Engineer) + "', '" +
					NewProject.StartTime.Date.ToString() + "', '" +
					NewProject.ModifiedTime.Date.ToString() + "', '" +
					EscapeSql(NewProject.Comments) + "', " +
					((int)NewProject.Units).ToString() + ");", m_dbConnTORDERIO, transaction);
				// Dates are written as the text of their date part inside quotes, the three text
				// fields pass through EscapeSql, and Units is written as its integer enum value
				// without quotes.
				cmdData.ExecuteNonQuery();
                // Queued, not fired: the project's change notification goes out in
                // CommitTransaction, or is dropped by RollbackTransaction.
                pendingDatabaseEntryChanges.Enqueue(NewProject);

                // @@IDENTITY asked on the same connection and transaction returns the autonumber
                // the INSERT just generated; the (int) cast unboxes the scalar and needs it to be
                // a boxed Int32.
                OleDbCommand cmdReturnID = new OleDbCommand("SELECT @@IDENTITY", m_dbConnTORDERIO, transaction );
				m_Autonumber = (int)cmdReturnID.ExecuteScalar();
				// The new key goes into m_Autonumber and onto the object before it is used as the
				// collection key.
				NewProject.ProjectID = m_Autonumber;
				// With AddToMemory false the row is written and the object gets its ID, but it
				// stays out of ProjectCollection and no DatabaseChangedEvent is raised.
				if(AddToMemory)
                {
                    CSystemState.ProjectCollection.Add(NewProject.ProjectID, NewProject);
                }
                //commit to database
                CommitTransaction(transaction);
                transaction = null;
				// Marked as saved only after the commit went through.
				NewProject.ExistsInDatabase = true;
				if (AddToMemory)
				{
					RaiseDatabaseChangedEvent();
				}
			}
			catch(Exception e)
			{
				logger.Error(e);
                // transaction is set to null right after a successful commit, so a failure after
                // that point skips the rollback of work that is already committed.
                if(transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}

		/// <summary>
		/// Called by frmProjects to add a Structure to the database
		/// </summary>
		/// <param name="Project"></param>
		/// <param name="NewStructure"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
		internal static bool AddStructure( CProject Project, CStructure NewStructure, bool AddToMemory = true )
		{
			// Writes the Structures row and its ProjectMap link row in one transaction, so either
			// both rows are saved or the rollback removes both.
			bool success = true;
            OleDbTransaction transaction = null;
			try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
				OleDbCommand cmdData;
				//
				// Execute the Query
				// INSERT INTO Structures ( Description, Name ) VALUES ( 'structDesc', 'structName' )
				//
				cmdData = new OleDbCommand(
					"INSERT INTO Structures (StructureName, Description, StructureTypeID) " +
					"VALUES ('" + 
					EscapeSql(NewStructure.StructureName) + "', '" +
					EscapeSql(NewStructure.Description) + "', " +
					((long)NewStructure.StructureType).ToString() + ");", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                // The parent project is queued along with the new structure because its list of
                // structures changes too.
                pendingDatabaseEntryChanges.Enqueue(Project);
                pendingDatabaseEntryChanges.Enqueue(NewStructure);

                OleDbCommand cmdReturnID = new OleDbCommand( "SELECT @@IDENTITY", m_dbConnTORDERIO, transaction );
				m_Autonumber = (int)cmdReturnID.ExecuteScalar();
                NewStructure.StructureID = m_Autonumber;
                if (AddToMemory)
                {
                    CSystemState.StructureCollection.Add(NewStructure.StructureID, NewStructure);
                }
                // The project's list is updated whatever AddToMemory is; Contains keeps the
                // structure from being listed twice.
                if (!Project.Structures.Contains( NewStructure ))
				{
					Project.Structures.Add( NewStructure );
				}
                if (AddToMemory)
                {
                    // The in-memory map entry uses m_Autonumber, which at this point still holds
                    // the structure's new ID.
                    CSystemState.ProjectMapCollection.Add(new CProjectMap(Project.ProjectID, m_Autonumber));
                }
				//
				// Execute the Query
				// INSERT INTO ProjectMap ( ProjectID, StructureID ) VALUES ( projectID, structureID );
				//
				cmdData = new OleDbCommand(
					"INSERT INTO ProjectMap (ProjectID, StructureID) " +
					"VALUES (" + Project.ProjectID.ToString() + ", " +
					m_Autonumber.ToString() + ");", m_dbConnTORDERIO, transaction );
				// Inserts the link row pairing the project's ID with the structure ID just
				// returned by @@IDENTITY.
				cmdData.ExecuteNonQuery();
                // Project and structure are now each queued twice; CommitTransaction fires each
                // one's notification only once.
                pendingDatabaseEntryChanges.Enqueue(Project);
                pendingDatabaseEntryChanges.Enqueue(NewStructure);
                //commit to database
                CommitTransaction(transaction);
                transaction = null;
				NewStructure.ExistsInDatabase = true;
				if (AddToMemory)
				{
					RaiseDatabaseChangedEvent();
				}
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}

		/// <summary>
		/// Called by frmStructure to add a Case to the database when no Structure is yet associated with the Case.
		/// </summary>
		/// <param name="NewCase"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
		internal static bool AddCase(CCase NewCase, bool AddToMemory = true)
		{
			// Unlike the other add methods, this overload logs and swallows exceptions and returns
			// false, so callers have to check the result.
			bool success = true;
            OleDbTransaction transaction = null;
			try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
				//
				// Execute the Query
				// INSERT INTO Cases ( Name, Description, DirectEmbedded, FoundationID, GeotechnicalID, LoadID, PerformanceID, ReportsID, FinalDepthOfEmbedment, SideShearSpring, BaseShearSpring, BaseMomentSpring, Locked ) VALUES ( 'caseName', 'caseDesc', 'caseDirectEmbedded', caseFoundationID, caseGeotechnicalID, caseLoadID, casePerformanceID, caseReportsID, caseFinalDepthOfEmbedment, caseSideShearSpring, caseBaseShearSpring, caseBaseMomentSpring, caseLocked );
				//
                OleDbCommand cmdData = new OleDbCommand(
					"INSERT INTO Cases (CaseName, Description, DirectEmbedded, FoundationID, GeotechnicalID, LoadID, PerformanceID, BackfillID, ConcreteID, OutputDataID, ReportsID, FinalDepthOfEmbedment, SideShearSpring, BaseShearSpring, BaseMomentSpring, Locked, SequenceState ) " +
					"VALUES ('" +
					EscapeSql(NewCase.CaseName) + "', '" +
					EscapeSql(NewCase.Description) + "', '" +
					((int)NewCase.DirectEmbedded).ToString() + "', '" +
					NewCase.FoundationID.ToString() + "', '" +
					NewCase.GeotechnicalID.ToString() + "', '" +
					NewCase.LoadID.ToString() + "', '" +
					NewCase.PerformanceID.ToString() + "', '" +
					NewCase.BackfillID.ToString() + "', '" +
                    NewCase.ConcreteID.ToString() + "', '" +
					NewCase.OutputDataID.ToString() + "', '" +
					NewCase.ReportsID.ToString() + "', " +
					ToString( NewCase.LastDepthOfEmbedment, false ) +
					NewCase.SideShearSpring.ToString() + ", " +
					NewCase.BaseShearSpring.ToString() + ", " +
					NewCase.BaseMomentSpring.ToString() + ", " +
					NewCase.LockLibraries.ToString() + ", '" + 
					((int)NewCase.LastCompletedState).ToString() + "' );", m_dbConnTORDERIO, transaction );
				// Section IDs and the DirectEmbedded and SequenceState enum values are written as
				// quoted text; LastDepthOfEmbedment goes to FinalDepthOfEmbedment through
				// ToString, so NaN becomes NULL, and its trailing comma separates it from
				// SideShearSpring, while Locked takes LockLibraries.
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(NewCase);

                OleDbCommand cmdReturnID = new OleDbCommand("SELECT @@IDENTITY", m_dbConnTORDERIO, transaction );
				// The new case ID is kept in m_Autonumber and then copied to the object and to
				// CSystemState.NewestCaseID.
				m_Autonumber = (int)cmdReturnID.ExecuteScalar();
                NewCase.CaseID = m_Autonumber;
                if (AddToMemory)
                {
                    CSystemState.CaseCollection.Add(NewCase.CaseID, NewCase);
                }
                // NewestCaseID is set whatever AddToMemory is, and before the commit.
                CSystemState.NewestCaseID = m_Autonumber;
                //commit to database
                CommitTransaction(transaction);
                transaction = null;
				NewCase.ExistsInDatabase = true;
				// CaseName has to be non-null here: a null name throws after the commit, so the
				// row stays saved and the method returns false. A case named Unnamed in any letter
				// case is saved but raises no change event.
				if(NewCase.CaseName.ToLower()!="unnamed" ) // some objects come in as "Unnamed" from Excel, so ignore those
				{
					if (AddToMemory)
					{
						RaiseDatabaseChangedEvent();
					}
				}
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
			}
			return success;
		}
		/// <summary>
		/// Called by frmCase to add a Case to the database when a Structure is already associated with the Case.
		/// </summary>
		/// <param name="Structure"></param>
		/// <param name="NewCase"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
		internal static bool AddCase( CStructure Structure, CCase NewCase, bool AddToMemory = true)
		{
			// Inserts the case and its StructureMap link in one transaction and, unlike the
			// single-argument overload, rethrows failures after rolling back.
			bool success = true;
            OleDbTransaction transaction = null;
			try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
				//
				// Execute the Query
				// INSERT INTO Cases ( Name, Description, DirectEmbedded, FoundationID, GeotechnicalID, LoadID, PerformanceID, ReportsID, FinalDepthOfEmbedment, SideShearSpring, BaseShearSpring, BaseMomentSpring, Locked ) VALUES ( 'caseName', 'caseDesc', 'caseDirectEmbedded', caseFoundationID, caseGeotechnicalID, caseLoadID, casePerformanceID, caseReportsID, caseFinalDepthOfEmbedment, caseSideShearSpring, caseBaseShearSpring, caseBaseMomentSpring, caseLocked );
				//
                OleDbCommand cmdData = new OleDbCommand(
					"INSERT INTO Cases (CaseName, Description, DirectEmbedded, FoundationID, GeotechnicalID, LoadID, PerformanceID, BackfillID, ConcreteID, OutputDataID, ReportsID, FinalDepthOfEmbedment, SideShearSpring, BaseShearSpring, BaseMomentSpring, Locked, SequenceState ) " +
					"VALUES ('" +
					EscapeSql(NewCase.CaseName) + "', '" +
					EscapeSql(NewCase.Description) + "', '" +
					((int)NewCase.DirectEmbedded).ToString() + "', '" +
					NewCase.FoundationID.ToString() + "', '" +
					NewCase.GeotechnicalID.ToString() + "', '" +
					NewCase.LoadID.ToString() + "', '" +
					NewCase.PerformanceID.ToString() + "', '" +
					NewCase.BackfillID.ToString() + "', '" +
                    NewCase.ConcreteID.ToString() + "', '" +
					NewCase.OutputDataID.ToString() + "', '" +
					NewCase.ReportsID.ToString() + "', " +
					ToString( NewCase.LastDepthOfEmbedment, false ) +
					NewCase.SideShearSpring.ToString() + ", " +
					NewCase.BaseShearSpring.ToString() + ", " +
					NewCase.BaseMomentSpring.ToString() + ", " +
					NewCase.LockLibraries.ToString() + ", '" + 
					((int)NewCase.LastCompletedState).ToString() + "' );", m_dbConnTORDERIO, transaction );
				cmdData.ExecuteNonQuery();
                // The structure is queued with the case because its list of cases changes too.
                pendingDatabaseEntryChanges.Enqueue(Structure);
                pendingDatabaseEntryChanges.Enqueue(NewCase);

                OleDbCommand cmdReturnID = new OleDbCommand( "SELECT @@IDENTITY", m_dbConnTORDERIO, transaction );
				m_Autonumber = (int)cmdReturnID.ExecuteScalar();
				NewCase.CaseID = m_Autonumber;
                if (AddToMemory)
                {
                    CSystemState.CaseCollection.Add(NewCase.CaseID, NewCase);
                }
                // Structure.Cases is updated whatever AddToMemory is; Contains keeps the case from
                // being listed twice.
                if(!Structure.Cases.Contains(NewCase))
				{
					Structure.Cases.Add(NewCase);
				}
                if (AddToMemory)
                {
                    // The in-memory map entry pairs the structure with m_Autonumber, which still
                    // holds the new case ID.
                    CSystemState.StructureMapCollection.Add(new CStructureMap(Structure.StructureID, m_Autonumber));   
                }
				//
				// Execute the Query
				// INSERT INTO StructureMap ( StructureID, CaseID ) VALUES ( structureID, caseID );
				//
				cmdData = new OleDbCommand(
					"INSERT INTO StructureMap (StructureID, CaseID) " +
					"VALUES (" + Structure.StructureID.ToString() + ", " +
					m_Autonumber.ToString() + ");", m_dbConnTORDERIO, transaction);
				// Inserts the link row for the structure and the case ID just returned by
				// @@IDENTITY.
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Structure);
                pendingDatabaseEntryChanges.Enqueue(NewCase);
                CSystemState.NewestCaseID = m_Autonumber;
                //commit to database
                CommitTransaction(transaction);
                transaction = null;
				NewCase.ExistsInDatabase = true;
				if (AddToMemory)
				{
					RaiseDatabaseChangedEvent();
				}
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}

		/// <summary>
		/// Called by frmFoundation to add a foundation to the database and link it to the current case.
		/// </summary>
		/// <param name="NewFoundation"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
		internal static bool AddFoundation( CCase Case, CFoundation NewFoundation )
		{
			// Adds the foundation and points the case's FoundationID at it within one transaction
			// owned by this method, so the inner add neither commits nor raises the change event
			// on its own.
			bool success = true;
            OleDbTransaction transaction = null;
			try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                //the case and foundation must both be updated in the proper order.
                //because this function already has an transaction command, we use the overloaded AddFoundation function to update
                //the foundation without affecting the transaction state.
                success = AddFoundation(NewFoundation, transaction, true);
                if(!success)
                {
                    RollbackTransaction(transaction);
                    return success;
                }
                Case.Foundation = NewFoundation;
                // m_Autonumber still holds the foundation ID set by the inner add, since no other
                // insert ran in between; if that insert got 42, the case row's FoundationID
                // becomes '42'.
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE Cases " +
					"SET FoundationID = '" +
					m_Autonumber.ToString() + "' " +
					"WHERE CaseID = " + Case.CaseID.ToString() + ";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Case);
                pendingDatabaseEntryChanges.Enqueue(NewFoundation);
                //commit to database
                CommitTransaction(transaction);
                transaction = null;
				NewFoundation.ExistsInDatabase = true;
                RaiseDatabaseChangedEvent();
                // The foundation's notification already went out in CommitTransaction; this fires
                // it a second time, after DatabaseChangedEvent.
                NewFoundation.FireDatebaseEntryChanged();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		/// <summary>
		/// Runs the add in a transaction of its own; the null cast makes the call pick the overload
		/// that takes a transaction.
		/// </summary>
		internal static bool AddFoundation( CFoundation NewFoundation, bool AddToMemory = true )
        {
            return AddFoundation(NewFoundation, (OleDbTransaction)null, AddToMemory);
        }

        /// <summary>
		/// Called internally by AddFoundation( CFoundation, CCase ) to add a foundation to the database
		/// </summary>
		/// <param name="NewFoundation"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
        internal static bool AddFoundation(CFoundation NewFoundation, OleDbTransaction transaction, bool AddToMemory = true )
        {
			bool success = true;
            // transactionPreExists records ownership: a transaction supplied by the caller is
            // neither committed nor rolled back here, which is left to the caller.
            bool transactionPreExists = true;
			try
			{
                ValidateDatabaseLock();
                if(transaction == null )
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
				//
				// Execute the Query
				// INSERT INTO Foundations ( Name, TORDERIOCalculatesEl, El, AboveGround, DepthOfEmbedment ) VALUES ( 'foundationsName', foundationsTORDERIOCalculatesEl, foundationsEl, foundationsAboveGround, foundationsDepthOfEmbedment );
				//
                OleDbCommand cmdData = new OleDbCommand(
					"INSERT INTO Foundations (FoundationName, TORDERIOCalculatesEl, El, AboveGround, DepthOfEmbedment, DiameterOfShaft,FoundationPoleType)" +
					"VALUES ('" + EscapeSql(NewFoundation.FoundationName) + "', " +
					NewFoundation.TORDERIOCalculatesEl.ToString() + ", " +
					ToString( NewFoundation.El, false ) +
					ToString( NewFoundation.AboveGround, false ) +
					ToString( NewFoundation.DepthOfEmbedment, false ) +
					ToString( NewFoundation.DiameterOfShaft, false ) +
					"'" + ((int)NewFoundation.FoundationPoleType).ToString() +"');" , m_dbConnTORDERIO, transaction);
				// TORDERIOCalculatesEl is written as its own ToString() text without quotes; El,
				// AboveGround, DepthOfEmbedment and DiameterOfShaft go through ToString, so NaN or
				// infinite values become NULL; FoundationPoleType is written as its integer value
				// in quotes.
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(NewFoundation);

                OleDbCommand cmdReturnID = new OleDbCommand( "SELECT @@IDENTITY", m_dbConnTORDERIO, transaction );
				m_Autonumber = (int)cmdReturnID.ExecuteScalar();
				// NewestFoundationID records the foundation that was added last.
				CSystemState.NewestFoundationID = m_Autonumber;
				NewFoundation.FoundationID = m_Autonumber;
                if (AddToMemory)
                {
                    CSystemState.FoundationCollection.Add(NewFoundation.FoundationID, NewFoundation);
                }
                // The saved flag is set before any commit, so inside a caller's transaction it is
                // already true while the row is still uncommitted.
                NewFoundation.ExistsInDatabase = true;

                // Only the owner commits, and the change event is raised only then; inside a
                // caller's transaction the caller raises it.
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                    if (AddToMemory)
                    {
                        RaiseDatabaseChangedEvent();
                    }
                }
			}
			catch(Exception e)
			{
				logger.Error(e);
				if(!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}

		/// <summary>
		/// Called by AddGeotechnical(ref CCase, CGeotechnical) to add a Geotechnical screen to the database
		/// along with all Geotechnical Layers that are not null.
		/// </summary>
		/// <param name="NewGeotechnical"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
        internal static bool AddGeotechnical(CGeotechnical NewGeotechnical, OleDbTransaction transaction, bool AddToMemory = true)
        {
			// Inserts the geotechnical row and then each non-null layer in the same transaction,
			// starting its own transaction only when none is passed in.
			bool success = true;
            bool transactionPreExists = true;
			try
			{
                ValidateDatabaseLock();
                if(transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
				//
				// Execute the Query
				// INSERT INTO Geotechnical ( Name, DepthToWater ) VALUES ( 'geotechnicalName', geotechnicalDepthToWater );
				//
                OleDbCommand cmdData = new OleDbCommand(
					"INSERT INTO Geotechnical (Name, DepthToWater, NominalProperties ) " +
					"VALUES ('" + EscapeSql(NewGeotechnical.Name) + "', " +
					ToString( NewGeotechnical.DepthToWater, false ) +
					"'" + NewGeotechnical.NominalProperties.ToString() + "');", m_dbConnTORDERIO, transaction);
				// NominalProperties is written as its ToString() text in quotes after
				// DepthToWater, which becomes NULL when it is NaN or infinite.
				cmdData.ExecuteNonQuery();
				pendingDatabaseEntryChanges.Enqueue(NewGeotechnical);

                OleDbCommand cmdReturnID = new OleDbCommand( "SELECT @@IDENTITY", m_dbConnTORDERIO, transaction );
                m_Autonumber = (int)cmdReturnID.ExecuteScalar();
				NewGeotechnical.GeotechnicalID = m_Autonumber;
                if (AddToMemory)
                {
                    CSystemState.GeotechnicalCollection.Add(NewGeotechnical.GeotechnicalID, NewGeotechnical);
                }
                CSystemState.NewestGeotechnicalID = m_Autonumber;
				// The whole Layers array is scanned and null slots are skipped; each layer insert
				// joins this transaction and overwrites m_Autonumber with its own key.
				for(int i = 0; i < NewGeotechnical.Layers.Length; ++i)
				{
					if(NewGeotechnical.Layers[i] != null)
					{
						AddGeotechnicalLayer(NewGeotechnical.Layers[i], transaction, AddToMemory);
					}
				}
                // m_Autonumber is set back to the geotechnical ID because the layer inserts
                // replaced it, and AddGeotechnical(Case, ...) reads it right after this returns.
                // For example geotechnical 12 with layers keyed 30 and 31 would otherwise leave 31
                // for the case link.
                m_Autonumber = (int)NewGeotechnical.GeotechnicalID;
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                NewGeotechnical.ExistsInDatabase = true;
                // Unlike AddFoundation, the change event is raised here even inside a caller's
                // transaction, whenever AddToMemory is true.
                if (AddToMemory)
                {
                    RaiseDatabaseChangedEvent();
                }
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		internal static bool AddGeotechnical(CGeotechnical NewGeotechnical, bool AddToMemory = true)
        {
            // Runs the add in a transaction of its own; the null cast makes the call pick the
            // overload that takes a transaction.
            return AddGeotechnical(NewGeotechnical, (OleDbTransaction)null, AddToMemory);
        }

        /// <summary>
		/// Called by frmGeotechnical to add a Geotechnical screen to the database
		/// and link it to the current case.
		/// This function adds the Geotechancial screen last, because the overloaded
		/// AddGeotechnical function adds all of the layers as well as the 
		/// Geotechincal screen.
		/// </summary>
		/// <param name="NewGeotechnical"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
        internal static bool AddGeotechnical(CCase Case, CGeotechnical NewGeotechnical, OleDbTransaction transaction)
        {
			// Joins a caller's transaction or starts its own; the geotechnical row, its layers and
			// the case link are then committed or rolled back together.
			bool success = true;
            bool transactionPreExists = true;
            try
			{
                ValidateDatabaseLock();
                if (transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
				//This function will now be able to add a foundation and layers/geo screens to the existing transaction.
                success = AddGeotechnical(NewGeotechnical, transaction, true);
                if (!success)
                {
                    RollbackTransaction(transaction);
                    return success;
                }
				//
				// Execute the Query
				// UPDATE Cases SET GeotechnicalID = 'NewGeotechnical.GeotechnicalID' WHERE CaseID = Case.CaseID;
				//
				Case.Geotechnical = NewGeotechnical;
				//This now calls the NonQuery under the same transaction as the foundation/layers/geo screens.
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE Cases " +
					"SET GeotechnicalID = '" +
					m_Autonumber.ToString() + "' " +
					"WHERE CaseID = " + Case.CaseID.ToString() + ";", m_dbConnTORDERIO, transaction);
				// m_Autonumber holds the geotechnical ID that the inner add restored after its
				// layer inserts.
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Case);
                pendingDatabaseEntryChanges.Enqueue(NewGeotechnical);
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                NewGeotechnical.ExistsInDatabase = true;
                // Raised here even when a caller still owns the uncommitted transaction.
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		internal static bool AddGeotechnicalLayer(CGeotechnicalLayer NewLayer, OleDbTransaction transaction, bool AddToMemory = true )
		{
			// Inserts one geotechnical layer under an explicit key, joining the caller's
			// transaction when one is passed in.
			bool success = true;
            bool transactionPreExists = true;
			try
			{
                ValidateDatabaseLock();
                if (transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
                // GeotechnicalLayers keys come from MAX+1 instead of an autonumber, read through
                // the same transaction so layers inserted earlier in it count. Adding three layers
                // in one transaction to an empty table gives IDs 1, 2 and 3.
                var nextId = GetNextTableId("GeotechnicalLayers", "GeotechnicalLayerID", transaction);
                //
                // Execute the Query
                // INSERT INTO GeotechnicalLayers ( GeotechnicalID, LayerNo, LayerType, DepthToBottomOfLayer, TotalWeight, Pressure, FrictionAngle, ShearStrength, AdhesionFactor, RockShearStrength ) VALUES ( NewLayer.GeotechnicalID, NewLayer.LayerNo, (CGeotechnicalLayer.LAYERTYPE)NewLayer.LayerType, NewLayer.DepthToBottomOfLayer, NewLayer.TotalWeight, NewLayer.Pressure, NewLayer.FrictionAngle, NewLayer.ShearStrength, NewLayer.AdhesionFactor, NewLayer.RockShearStrength );
                //
                OleDbCommand cmdData = new OleDbCommand(
					"INSERT INTO GeotechnicalLayers (GeotechnicalLayerID, GeotechnicalID, LayerNo, LayerType, DepthToBottomOfLayer, TotalWeight, Pressure, FrictionAngle, ShearStrength, AdhesionFactor, RockShearStrength) " +
					"VALUES ('" + nextId.ToString() + "', '" + 
					NewLayer.GeotechnicalID.ToString() + "', '" +
					NewLayer.LayerNo.ToString() + "', '" +
					((int)NewLayer.LayerType).ToString() + "', " +
					ToString( NewLayer.DepthToBottomOfLayer, false ) +
					ToString( NewLayer.TotalWeight, false ) +
					ToString( NewLayer.Pressure, false ) +
					ToString( NewLayer.FrictionAngle, false ) +
					ToString( NewLayer.ShearStrength, false ) +
					ToString( NewLayer.AdhesionFactor, false ) +
					ToString( NewLayer.RockShearStrength, true ) + 
					");", m_dbConnTORDERIO, transaction);
                // Key, parent ID, LayerNo and LayerType are quoted text; the seven measurements go
                // through ToString, so NaN becomes NULL, and the last one ends with a space before
                // the closing parenthesis. The parent ID is written as the layer itself holds it.
                cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(NewLayer);
				// m_Autonumber takes the layer's key, which is why the parent adds restore their
				// own ID after adding layers.
				m_Autonumber = nextId;
				CSystemState.NewestGeotechnicalLayerID = m_Autonumber;
				NewLayer.GeotechnicalLayerID = m_Autonumber;
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                NewLayer.ExistsInDatabase = true;
                // The layer is not put into an in-memory collection here; AddToMemory only decides
                // whether the change event is raised.
                if (AddToMemory)
                {
                    RaiseDatabaseChangedEvent();
                }
			}
			catch(Exception e)
			{
				logger.Error(e);
				if ( !transactionPreExists && transaction != null )
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}

		/// <summary>
		/// Called by frmLoadBase to add a Load to the database and link it to the current case.
		/// </summary>
		/// <param name="NewLoad"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
        internal static bool AddLoad(CCase Case, CLoad NewLoad, OleDbTransaction transaction)
        {
			// Adds the load with its layers and points the case's LoadID at it, joining a caller's
			// transaction or starting its own.
			bool success = true;
            bool transactionPreExists = true;
            try
			{
                ValidateDatabaseLock();
                if (transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
				//This function will now be able to add a Load and Layers to the existing transaction.
                success = AddLoad(NewLoad, transaction, true);
                if (!success)
                {
                    RollbackTransaction(transaction);
                    return success;
                }
				//
				// Execute the Query
				// UPDATE Cases SET LoadID = 'NewLoad.LoadID' WHERE CaseID = Case.CaseID;
				//
				Case.Load = NewLoad;
				//This now calls the NonQuery under the same transaction as the foundation/load layer/layers.
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE Cases " +
					"SET LoadID = '" +
					m_Autonumber.ToString() + "' " +
					"WHERE CaseID = " + Case.CaseID.ToString() + ";", m_dbConnTORDERIO, transaction);
				// m_Autonumber holds the load ID that the inner add restored after its layer
				// inserts.
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Case);
                pendingDatabaseEntryChanges.Enqueue(NewLoad);
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                NewLoad.ExistsInDatabase = true;
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		internal static bool AddLoad( CLoad NewLoad, bool AddToMemory = true )
        {
            // Runs the add in a transaction of its own; the null cast makes the call pick the
            // overload that takes a transaction.
            return AddLoad(NewLoad, (OleDbTransaction)null, AddToMemory);
        }

        /// <summary>
		/// Called internally by AddLoad( ref CCase, CLoad ) to add a Load screen to the database
		/// </summary>
		/// <param name="NewLoad"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
        internal static bool AddLoad(CLoad NewLoad, OleDbTransaction transaction, bool AddToMemory = true)
        {
			// Inserts the load row and then each non-null layer in the same transaction, starting
			// its own transaction only when none is passed in.
			bool success = true;
            bool transactionPreExists = true;
			try
			{
                ValidateDatabaseLock();
                if (transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
				//
				// Execute the Query
				// INSERT INTO Loads ( Name, Version ) VALUES ( 'loadName', (CLoad.Versions)'loadVersion' );
				//
                OleDbCommand cmdData = new OleDbCommand(
					"INSERT INTO Loads (Name, Version) " +
					"VALUES ('" + EscapeSql(NewLoad.Name) + "', '" + 
					((int)NewLoad.Version).ToString() + "');", m_dbConnTORDERIO, transaction);
				// Version is stored as its integer enum value in quotes.
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(NewLoad);

				//
				// Execute the Query
				// SELECT @@IDENTITY;
				//
                OleDbCommand cmdReturnID = new OleDbCommand( "SELECT @@IDENTITY", m_dbConnTORDERIO, transaction );
                m_Autonumber = (int)cmdReturnID.ExecuteScalar();
                CSystemState.NewestLoadID = m_Autonumber;
                NewLoad.LoadID = m_Autonumber;
                if (AddToMemory)
                {
                    CSystemState.LoadCollection.Add(NewLoad.LoadID, NewLoad);
                }
                // LayerArrayLength bounds the indexer; null slots are skipped and each layer
                // insert joins this transaction and replaces m_Autonumber.
                for (int i = 0; i < NewLoad.LayerArrayLength; ++i)
                {
                    if (NewLoad[i] != null)
                    {
                        AddLoadLayer(NewLoad[i], transaction, AddToMemory);
                    }
                }
                // m_Autonumber is set back to the load ID because the layer inserts replaced it;
                // AddLoad(Case, ...) reads it next.
                m_Autonumber = (int)NewLoad.LoadID;
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                NewLoad.ExistsInDatabase = true;
                if (AddToMemory)
                {
                    RaiseDatabaseChangedEvent();
                }
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		/// <summary>
		/// Called by AddLoad to add a LoadLayer.
		/// </summary>
		/// <param name="NewLayer"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
        internal static bool AddLoadLayer(CLoadLayer NewLayer, OleDbTransaction transaction, bool AddToMemory = true)
        {
			// Inserts one load layer under an explicit key, joining the caller's transaction when
			// one is passed in.
			bool success = true;
            bool transactionPreExists = true;
            // Here the transaction is begun before the try, so a lock failure inside the try still
            // finds a transaction of its own to roll back.
            if (transaction == null)
            {
                transaction = BeginTransaction();
                transactionPreExists = false;
            }
			try
            {
                ValidateDatabaseLock();
                // LoadLayer keys come from MAX+1 read through the same transaction, so layers
                // added earlier in it are counted.
                var nextId = GetNextTableId("LoadLayer", "LoadLayerID", transaction);
				//
				// Execute the Query
				// INSERT INTO LoadLayer ( LoadID, LoadNumber, Name, ShearLoad, Moment, UpShearLoad, UpMoment, TLCompShearLoad, TLCompMoment, TLUpShearLoad, TLUpMoment ) VALUES ( NewLayer.LoadID, NewLayer.LoadNumber, NewLayer.Name, NewLayer.ShearLoad, NewLayer.Moment, NewLayer.UpShearLoad, NewLayer.UpMoment, NewLayer.TLCompShearLoad, NewLayer.TLCompMoment, NewLayer.TLUpShearLoad, NewLayer.TLUpMoment );
				//
                OleDbCommand cmdData = new OleDbCommand(
					"INSERT INTO LoadLayer (LoadLayerID, LoadID, LoadNumber, Name, ShearLoad, Moment, AxialLoad, UpShearLoad, UpMoment, UpAxialLoad, TLCompShearLoad, TLCompMoment, TLCompAxialLoad, TLUpShearLoad, TLUpMoment, TLUpAxialLoad) " +
					"VALUES ('" + nextId.ToString() + "', '" + NewLayer.LoadID.ToString() + "', '" +
					NewLayer.LoadNumber.ToString() + "', '" +
					EscapeSql(NewLayer.Name) + "', " +
					ToString( NewLayer.ShearLoad, false ) +
					ToString( NewLayer.Moment, false ) +
					ToString( NewLayer.AxialLoad, false ) +
					ToString( NewLayer.UpShearLoad, false ) +
					ToString( NewLayer.UpMoment, false ) +
					ToString( NewLayer.UpAxialLoad, false ) +
					ToString( NewLayer.TLCompShearLoad, false ) +
					ToString( NewLayer.TLCompMoment, false ) +
					ToString( NewLayer.TLCompAxialLoad, false ) +
					ToString( NewLayer.TLUpShearLoad, false ) +
					ToString( NewLayer.TLUpMoment, false ) +
					ToString( NewLayer.TLUpAxialLoad, true ) +
					");", m_dbConnTORDERIO, transaction);
				// Name passes through EscapeSql; the twelve load values go through ToString so NaN
				// becomes NULL, and the last one ends with a space before the closing parenthesis.
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(NewLayer);
				// m_Autonumber takes the layer's key; NewestLoadLayerID records it too.
				m_Autonumber = nextId;
				CSystemState.NewestLoadLayerID = m_Autonumber;
				NewLayer.LoadLayerID = m_Autonumber;
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                NewLayer.ExistsInDatabase = true;
                if (AddToMemory)
                {
                    RaiseDatabaseChangedEvent();
                }
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}

		/// <summary>
		/// Called by frmPerformance to add a Performance screen to the database
		/// </summary>
		/// <param name="NewPerformance"></param>
		/// <returns>true if the query is succesfful, false otherwise</returns>
        internal static bool AddPerformance(CPerformance NewPerformance, OleDbTransaction transaction, bool AddToMemory = true)
        {
			// As in AddLoadLayer, the transaction is begun before the try, so a lock failure rolls
			// back the transaction this method started.
			bool success = true;
            bool transactionPreExists = true;
            if (transaction == null)
            {
                transaction = BeginTransaction();
                transactionPreExists = false;
            }
			try
            {
                ValidateDatabaseLock();
				//
				// Execute the Query
				// INSERT INTO Performance ( Name, TotalDeflection, TotalRotation, NonrecoverableDeflection, NonrecoverableRotation ) VALUES ( 'performanceName', performanceTotalDeflection, performanceTotalRotation, performanceNonrecoverableDeflection, performanceNonrecoverableRotation );
				//
                OleDbCommand cmdData = new OleDbCommand(
					"INSERT INTO Performance (Name, TotalDeflection, TotalRotation, NonrecoverableDeflection, NonrecoverableRotation) " +
					"VALUES ('" + EscapeSql(NewPerformance.Name) + "', " +
					ToString( NewPerformance.TotalDeflection, false ) +
					ToString( NewPerformance.TotalRotation, false ) +
					ToString( NewPerformance.NonrecoverableDeflection, false ) +
					ToString( NewPerformance.NonrecoverableRotation, true ) +
					");", m_dbConnTORDERIO, transaction);
				// The four performance measures go through ToString, so NaN or infinite values are
				// stored as NULL.
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(NewPerformance);
                //
                // Execute the Query
                // SELECT @@IDENTITY;
                //
                OleDbCommand cmdReturnID = new OleDbCommand( "SELECT @@IDENTITY", m_dbConnTORDERIO, transaction );
				m_Autonumber = (int)cmdReturnID.ExecuteScalar();
				// NewestPerformanceID and the object's PerformanceID both take the new autonumber.
				CSystemState.NewestPerformanceID = m_Autonumber;
				NewPerformance.PerformanceID = m_Autonumber;
                if (AddToMemory)
                {
                    CSystemState.PerformanceCollection.Add(NewPerformance.PerformanceID, NewPerformance);
                }
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                NewPerformance.ExistsInDatabase = true;
                if (AddToMemory)
                {
                    RaiseDatabaseChangedEvent();
                }
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
        internal static bool AddPerformance(CPerformance NewPerformance, bool AddToMemory = true)
        {
            // Runs the add in a transaction of its own; the null cast makes the call pick the
            // overload that takes a transaction.
            return AddPerformance(NewPerformance, (OleDbTransaction)null, AddToMemory);
        }


        /// <summary>
        /// Called by frmPerformance to add a Performance screen to the database
        /// and link it to the current case.
        /// </summary>
        /// <param name="NewPerformance"></param>
        /// <returns>true if the query is succesful, false otherwise</returns>
        internal static bool AddPerformance(CCase Case, CPerformance NewPerformance)
        {
			// Adds the performance and links it to the case in one transaction owned by this
			// method.
			bool success = true;
            OleDbTransaction transaction = null;
			try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                success = AddPerformance(NewPerformance, transaction, true);
                if (!success)
                {
                    RollbackTransaction(transaction);
                    return success;
                }
                Case.Performance = NewPerformance;
                // m_Autonumber still holds the performance ID from the inner add, which becomes
                // the case's PerformanceID.
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE Cases " +
					"SET PerformanceID = '" +
					m_Autonumber.ToString() + "' " +
					"WHERE CaseID = " + Case.CaseID.ToString() + ";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Case);
                pendingDatabaseEntryChanges.Enqueue(NewPerformance);
                CommitTransaction(transaction);
                NewPerformance.ExistsInDatabase = true;
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		//
		// Function Add Backfill
		//
		internal static bool AddBackfill(CBackfill NewBackfill, bool AddToMemory = true)
		{
            // Runs the add in a transaction of its own; the null cast makes the call pick the
            // overload that takes a transaction.
            return AddBackfill(NewBackfill, (OleDbTransaction)null, AddToMemory);
		}
        internal static bool AddBackfill(CBackfill NewBackfill, OleDbTransaction transaction, bool AddToMemory = true)
        {
			// Inserts a backfill row, joining the caller's transaction when one is passed in.
			bool success = true;
            bool transactionPreExists = true;
			try
            {
                ValidateDatabaseLock();
                if (transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
                OleDbCommand cmdData = new OleDbCommand(
					"INSERT INTO Backfill (Name, BackfillSoil, DrillDiameter, AnnulusThickness, TotalUnitWeight, Pressuremeter,FrictionAngle,ShearStrength,ConcreteStrength) " +
					"VALUES ('" + 
					EscapeSql(NewBackfill.BackfillName) + "', " +
					NewBackfill.BackfillSoil.ToString() + ", " +
					ToString( NewBackfill.DrillDiameter, false ) +
					ToString( NewBackfill.AnnulusThickness, false ) +
					ToString( NewBackfill.TotalUnitWeight, false ) +
					ToString( NewBackfill.Pressuremeter, false ) +
					ToString( NewBackfill.FrictionAngle, false ) +
					ToString( NewBackfill.ShearStrength, false ) +
					ToString( NewBackfill.ConcreteStrength, true ) +
					");", m_dbConnTORDERIO, transaction);
				// BackfillSoil is written as its own ToString() text without quotes; the seven
				// measurements go through ToString, so NaN becomes NULL.
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(NewBackfill);
                //
                // Execute the Query
                // SELECT @@IDENTITY;
                //
                OleDbCommand cmdReturnID = new OleDbCommand( "SELECT @@IDENTITY", m_dbConnTORDERIO, transaction);
				m_Autonumber = (int)cmdReturnID.ExecuteScalar();
				CSystemState.NewestBackfillID = m_Autonumber;
				NewBackfill.BackfillID = m_Autonumber;
                if (AddToMemory)
                {
                    CSystemState.BackfillCollection.Add(NewBackfill.BackfillID, NewBackfill);
                }
                NewBackfill.ExistsInDatabase = true;
                // Only the owner commits, and the change event is raised only then and only with
                // AddToMemory true.
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                    if (AddToMemory)
                    {
                        RaiseDatabaseChangedEvent();
                    }
                }
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
        internal static bool AddBackfill(CCase Case, CBackfill NewBackfill)
        {
            // Adds the backfill and links it to the case in one transaction owned by this method.
            bool success = true;
            OleDbTransaction transaction = null;
            try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                success = AddBackfill(NewBackfill, transaction, true);
                if (!success)
                {
                    RollbackTransaction(transaction);
                    return success;
                }
                Case.Backfill = NewBackfill;
                // m_Autonumber still holds the backfill ID from the inner add, which becomes the
                // case's BackfillID.
                OleDbCommand cmdData = new OleDbCommand(
                    "UPDATE Cases " +
                    "SET BackfillID = '" +
                    m_Autonumber.ToString() + "' " +
                    "WHERE CaseID = " + Case.CaseID.ToString() + ";", m_dbConnTORDERIO, transaction);
                cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Case);
                pendingDatabaseEntryChanges.Enqueue(NewBackfill);
                CommitTransaction(transaction);
                transaction = null;
                NewBackfill.ExistsInDatabase = true;
                RaiseDatabaseChangedEvent();
                // The backfill's notification already went out in CommitTransaction; this fires it
                // a second time, after DatabaseChangedEvent.
                NewBackfill.FireDatebaseEntryChanged();
            }
            catch (Exception e)
            {
                logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
                success = false;
                throw e;
            }
            return success;
        }
		//
		// Function Add OutputData
		//
		internal static bool AddOutputData(COutputData NewOutputData, bool AddToMemory = true)
		{
            // Runs the add in a transaction of its own; the null cast makes the call pick the
            // overload that takes a transaction.
            return AddOutputData(NewOutputData, (OleDbTransaction)null, AddToMemory);
        }
        internal static bool AddOutputData(COutputData NewOutputData, OleDbTransaction transaction, bool AddToMemory = true)
        {
			// Inserts an output data row, joining the caller's transaction when one is passed in.
			bool success = true;
            bool transactionPreExists = true;
			try
            {
                ValidateDatabaseLock();
                if (transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
                OleDbCommand cmdData = new OleDbCommand(
					"INSERT INTO OutputData (Name, DateRun, ControllingLoadLayerID, CaseID, NominalVertical, NominalShear, NominalMoment, DesignVertical, DesignMoment, DesignShear, ActualDisplacement, ActualRotation, ActualNRDisplacement, ActualNRRotation, PlotDeflection, PlotShear, PlotMoment,PloPressure) " +
					"VALUES ('" + 
					EscapeSql(NewOutputData.Name) + "', " +
					"'" + NewOutputData.DateRun.ToString() +"', " +
					ToString( NewOutputData.ControllingLoadLayerID, false ) +
					ToString( NewOutputData.CaseID, false ) +
					ToString( NewOutputData.NominalVertical, false ) +
					ToString( NewOutputData.NominalShear, false ) +
					ToString( NewOutputData.NominalMoment, false ) +
					ToString( NewOutputData.DesignVertical, false ) +
					ToString( NewOutputData.DesignMoment, false ) +
					ToString( NewOutputData.DesignShear, false ) +
					ToString( NewOutputData.ActualDisplacement, false ) +
					ToString( NewOutputData.ActualRotation, false ) +
					ToString( NewOutputData.ActualNRDisplacement, false ) +
					ToString( NewOutputData.ActualNRRotation, false ) +
					"'" + EscapeSql(NewOutputData.PlotDeflection) +
					"', '" + EscapeSql(NewOutputData.PlotShear) +
					"', '" + EscapeSql(NewOutputData.PlotMoment) + 
                    "', '" + EscapeSql(NewOutputData.PlotPressure) + "' );", m_dbConnTORDERIO, transaction);
				// DateRun is written as its default text in quotes; ControllingLoadLayerID and
				// CaseID go through the double overload of ToString, so they are quoted numbers;
				// the four plot strings are escaped and quoted, and the column taking PlotPressure
				// is named PloPressure.
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(NewOutputData);
				//
				// Execute the Query
				// SELECT @@IDENTITY;
				//
                OleDbCommand cmdReturnID = new OleDbCommand( "SELECT @@IDENTITY", m_dbConnTORDERIO, transaction );
				m_Autonumber = (int)cmdReturnID.ExecuteScalar();
				// NewestOutputDataID and the object's OutputDataID both take the new autonumber.
				CSystemState.NewestOutputDataID = m_Autonumber;
				NewOutputData.OutputDataID = m_Autonumber;
                if (AddToMemory)
                {
                    CSystemState.OutputDataCollection.Add(NewOutputData.OutputDataID, NewOutputData);
                }
                NewOutputData.ExistsInDatabase = true;
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                    if (AddToMemory)
                    {
                        RaiseDatabaseChangedEvent();
                    }
                }
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}

        internal static bool AddOutputData(CCase Case, COutputData NewOutputData)
        {
            // Unlike the other case-linking adds, this reads the new key from
            // NewOutputData.OutputDataID rather than m_Autonumber, and sets Case.OutputDataID
            // instead of assigning a section object.
            bool success = true;
            OleDbTransaction transaction = null;
            try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                success = AddOutputData(NewOutputData, transaction, true);
                if (!success)
                {
                    RollbackTransaction(transaction);
                    return success;
                }
                Case.OutputDataID = NewOutputData.OutputDataID;
                OleDbCommand cmdData = new OleDbCommand(
                    "UPDATE Cases " +
                    "SET OutputDataID = '" +
                    Case.OutputDataID.ToString() + "' " +
                    "WHERE CaseID = " + Case.CaseID.ToString() + ";", m_dbConnTORDERIO, transaction);
                cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Case);
                pendingDatabaseEntryChanges.Enqueue(NewOutputData);
                CommitTransaction(transaction);
                transaction = null;
                NewOutputData.ExistsInDatabase = true;
                RaiseDatabaseChangedEvent();
                // The output data's notification already went out in CommitTransaction; this fires
                // it a second time, after DatabaseChangedEvent.
                NewOutputData.FireDatebaseEntryChanged();
            }
            catch (Exception e)
            {
                logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
                success = false;
                throw e;
            }
            return success;
        }

        //
		// Function Add Report
		//
		internal static bool AddReport( ref CCase Case, ref CReport NewReport )
		{
			return false;
		}

        //
        // Function Add Concrete
        //
        internal static bool AddConcrete(CConcrete concrete, bool AddToMemory = true)
        {
            // Runs the add in a transaction of its own; the null cast makes the call pick the
            // overload that takes a transaction.
            return AddConcrete(concrete, (OleDbTransaction)null, AddToMemory);
        }
        internal static bool AddConcrete(CConcrete concrete, OleDbTransaction transaction, bool AddToMemory = true)
        {
            bool success = true;
            bool transactionPreExists = true;
            // The transaction is begun before the try, so a lock failure rolls back the
            // transaction this method started.
            if (transaction == null)
            {
                transaction = BeginTransaction();
                transactionPreExists = false;
            }
            try
            {
                ValidateDatabaseLock();
                // Both bars are written by their ID, ShearStressMethod as an integer and
                // MinLongitudinalSteelRatioMethod cast to double, all quoted; FullLengthAnchorBar
                // is its own ToString() text without quotes, and NAnchorBolts passes through the
                // double overload of ToString.
                OleDbCommand cmdData = new OleDbCommand(
                    "INSERT INTO Concrete (Name, ConcreteStrength, SteelYieldStrength, TieSteelYieldStrength, Cover, LonBarSize, TieBarSize, ShearStressMethod, BarMultiple, FullLengthAnchorBar, AnchorBoltCircleDiameter, MinLongitudinalSteelRatioMethod, NumberFullLengthAnchorBolts) " +
                    "VALUES ('" +
                    EscapeSql(concrete.Name) + "', " +
                    ToString(concrete.ConcreteStrength, false) +
                    ToString(concrete.LongitudinalSteelStrength, false) +
                    ToString(concrete.TieSteelStrength, false) +
                    ToString(concrete.Cover, false) +
                    "'" + concrete.LongBar.ID.ToString() + "', '" +
                    concrete.TieBar.ID.ToString() + "', '" +
                    ((int)concrete.ShearStressMethod).ToString() + "','" +
                    concrete.BarMultiple.ToString() + "', " +
                    concrete.FullLengthAnchorBar.ToString() + ", " +
                    ToString(concrete.AnchorBoltCircleDiameter, false) +
                    "'" + ((double)concrete.MinLongitudinalSteelRatioMethod).ToString() + "', " +
                    ToString(concrete.NAnchorBolts, true) +
                    ");", m_dbConnTORDERIO, transaction);
                cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(concrete);
                //
                // Execute the Query
                // SELECT @@IDENTITY;
                //
                OleDbCommand cmdReturnID = new OleDbCommand("SELECT @@IDENTITY", m_dbConnTORDERIO, transaction);
                m_Autonumber = (int)cmdReturnID.ExecuteScalar();
                CSystemState.NewestConcreteID = m_Autonumber;
                // Concrete rows are keyed by UID on the object, taken from @@IDENTITY.
                concrete.UID = m_Autonumber;
                concrete.ExistsInDatabase = true;
                if (AddToMemory)
                {
                    CSystemState.ConcreteCollection.Add(concrete.UID, concrete);
                }
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                // The change event is raised whenever AddToMemory is true, also inside a caller's
                // transaction.
                if (AddToMemory)
                {
                    RaiseDatabaseChangedEvent();
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
                // On failure the key and saved flag are reset, so the object reads as unsaved
                // again.
                concrete.UID = 0;
                concrete.ExistsInDatabase = false;
                success = false;
                throw e;
            }
            return success;
        }

        //
        // Function AddConcrete( ref CCase Case, CConcrete NewConcrete )
        //
        internal static bool AddConcrete(CCase Case, CConcrete NewConcrete)
        {
            // Adds the concrete and links it to the case in one transaction owned by this method.
            bool success = true;
            OleDbTransaction transaction = null;
            try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                //uses the overloaded AddConcrete function to update
                //the concrete sxn layers without affecting the transaction state.
                success = AddConcrete(NewConcrete, transaction, true);
                if (!success)
                {
                    RollbackTransaction(transaction);
                    return success;
                }
                Case.Concrete = NewConcrete;
                // m_Autonumber still holds the concrete's UID from the inner add, which becomes
                // the case's ConcreteID.
                OleDbCommand cmdData = new OleDbCommand(
                    "UPDATE Cases " +
                    "SET ConcreteID = '" +
                    m_Autonumber.ToString() + "' " +
                    "WHERE CaseID = " + Case.CaseID.ToString() + ";", m_dbConnTORDERIO, transaction);
                cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Case);
                pendingDatabaseEntryChanges.Enqueue(NewConcrete);
                CommitTransaction(transaction);
                transaction = null;
                NewConcrete.ExistsInDatabase = true;
                RaiseDatabaseChangedEvent();
                // The concrete's notification already went out in CommitTransaction; this fires it
                // a second time, after DatabaseChangedEvent.
                NewConcrete.FireDatebaseEntryChanged();
            }
            catch (Exception e)
            {
                logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
                success = false;
                throw e;
            }
            return success;
        }


        //****************************************** UPDATE ******************************************

        /// <summary>
		/// Called by frmProjects to update a Project entry in the database
		/// </summary>
		/// <param name="Project"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
		internal static bool UpdateProject( CProject Project )
		{	
			// The update methods log and swallow exceptions and report failure only through false,
			// unlike the add methods, which rethrow.
			bool success = true;
            OleDbTransaction transaction = null;
			try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
				//
				// Execute the Query
				// UPDATE Projects SET Name = 'projName', Engineer = 'projEngineer', StartTime = '#projStartTime#', ModifiedTime = '#projModifiedTime#', Comments = 'projComments', Units = 0 WHERE ProjID = projID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE Projects " +
					"SET ProjectName = '" + EscapeSql(Project.ProjectName) +
					"', Engineer = '" + EscapeSql(Project.Engineer) +
					"', StartDate = '" + Project.StartTime.Date.ToString() +
					"', ModifiedDate = '" + Project.ModifiedTime.Date.ToString() +
					"', Comments = '" + EscapeSql(Project.Comments) +
					"', Units = " + ((int)Project.Units).ToString() + 
					" WHERE ProjectID = " + Project.ProjectID.ToString() + ";", m_dbConnTORDERIO, transaction);
				// Values are formatted as in AddProject: dates as the text of their date part in
				// quotes, text through EscapeSql, Units as its integer value.
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Project);
                CommitTransaction(transaction);
                transaction = null;
				RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Called by frmStructure to update a Structure entry in the database
		/// </summary>
		/// <param name="Structure"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
		internal static bool UpdateStructure(CStructure Structure)
		{
			// Only the name and description change; StructureTypeID set at insert is left as it
			// is.
			bool success = true;
            OleDbTransaction transaction = null;
			try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
				//
				// Execute the Query
				// UPDATE Structures SET Name = 'structName', Description = 'structDesc' WHERE StructureID = structID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE Structures " +
					"SET StructureName = '" + EscapeSql(Structure.StructureName) +
					"', Description = '" + EscapeSql(Structure.Description) +
					"' WHERE StructureID = " + Structure.StructureID.ToString() + ";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Structure);
                CommitTransaction(transaction);
                transaction = null;
				RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
			}
			return success;
		}
		/// <summary>
		/// Called by frmCase to update a Case entry in the database
		/// </summary>
		/// <param name="Case"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
		internal static bool UpdateCase(CCase Case)
		{	
			// Rewrites every column of the case row from the object, including its section IDs, in
			// one transaction.
			bool success = true;
            OleDbTransaction transaction = null;
			try
			{
                ValidateDatabaseLock();
                transaction = BeginTransaction();
				//
				// Execute the Query
				// UPDATE Cases SET Name = 'caseName', Description = 'caseDesc', DirectEmbedded = 'caseDirectEmbedded', FoundationID = caseFoundationID, GeotechnicalID = caseGeotechnicalID, LoadID = caseLoadID, PerformanceID = casePerformanceID, ReportsID = caseReportsID, FinalDepthOfEmbedment = caseFinalDepthOfEmbedment, SideShearSpring = caseSideShearSpring, BaseShearSpring = caseBaseShearSpring, BaseMomentSpring = caseBaseMomentSpring, Locked = caseLocked WHERE CaseID = caseID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE Cases " +
					"SET CaseName = '" + EscapeSql(Case.CaseName) +
					"', Description = '" + EscapeSql(Case.Description) +
					"', DirectEmbedded = '" + ((int)Case.DirectEmbedded).ToString() +
					"', FoundationID = '" + Case.FoundationID.ToString() +
					"', GeotechnicalID = '" + Case.GeotechnicalID.ToString() +
					"', LoadID = '" + Case.LoadID.ToString() +
					"', PerformanceID = '" + Case.PerformanceID.ToString() +
					"', OutputDataID = '" + Case.OutputDataID.ToString() +
					"', ReportsID = '" + Case.ReportsID.ToString() +
					"', FinalDepthOfEmbedment = " + ToString( Case.LastDepthOfEmbedment, false ) +
					"SideShearSpring = " + Case.SideShearSpring.ToString() +
					", BaseShearSpring = " + Case.BaseShearSpring.ToString() +
					", BaseMomentSpring = " + Case.BaseMomentSpring.ToString() +
					", Locked = " + Case.LockLibraries.ToString() + 
					", SequenceState = " + ((int)Case.LastCompletedState).ToString() + 
					", BackfillID = " + ((int)Case.BackfillID).ToString() +
					", ConcreteID = " + ((int)Case.ConcreteID).ToString() +
					" WHERE CaseID = " + Case.CaseID.ToString() + ";", m_dbConnTORDERIO, transaction);
				// The assignment after FinalDepthOfEmbedment relies on the comma that ToString
				// appends: a depth of 12.5 gives FinalDepthOfEmbedment = '12.5',SideShearSpring =
				// and NaN gives FinalDepthOfEmbedment = NULL,SideShearSpring =. BackfillID and
				// ConcreteID are cast to int and written without quotes, unlike the other IDs.
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Case);
                CommitTransaction(transaction);
                transaction = null;
				RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Called by frmFoundation to update a Foundation entry in the database
		/// </summary>
		/// <param name="Foundation"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
		internal static bool UpdateFoundation(CFoundation Foundation)
		{	
			// Rewrites all foundation columns in one transaction owned by this method.
			bool success = true;
            OleDbTransaction transaction = null;
			try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
				//
				// Execute the Query
				// UPDATE Foundations SET Name = 'foundationsName', TORDERIOCalculatesEl = foundationsTORDERIOCalculatesEl, El = foundationsEl, AboveGround = foundationsAboveGround, DepthOfEmbedment = foundationsDepthOfEmbedment WHERE FoundationsID = foundationsID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE Foundations " +
					"SET FoundationName = '" + EscapeSql(Foundation.FoundationName) +
					"', TORDERIOCalculatesEl = " + Foundation.TORDERIOCalculatesEl.ToString() +
					", El = " + ToString( Foundation.El, false ) +
					"AboveGround = " + ToString( Foundation.AboveGround, false ) +
					"DepthOfEmbedment = " + ToString( Foundation.DepthOfEmbedment, false ) +
					"DiameterOfShaft = " + ToString( Foundation.DiameterOfShaft, false ) +
					"FoundationPoleType = " + ToString((int)Foundation.FoundationPoleType, true) +
					"WHERE FoundationID = " + Foundation.FoundationID.ToString() + ";", m_dbConnTORDERIO, transaction );
				// Each ToString call ends with a comma, or for the last one a space, and that is
				// what separates the assignments; FoundationPoleType is cast to int and then
				// converted to double, so 2 is written as '2' followed by a space before WHERE.
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Foundation);
                CommitTransaction(transaction);
                transaction = null;
				RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
			}
			return success;
		}

        /// <summary>
        /// Called by frmGeotechnical to update a Geotechnical entry in the database
        /// </summary>
        /// <param name="Geotechnical"></param>
        /// <returns>true if the query is successful, false otherwise</returns>
        internal static bool UpdateGeotechnical(CGeotechnical Geotechnical, OleDbTransaction transaction)
        {
			// Joins a caller's transaction when one is passed in; only the Geotechnical row itself
			// changes, and its layers are updated separately through UpdateGeotechnicalLayer.
			bool success = true;
            bool transactionPreExists = true;
			try
			{
                ValidateDatabaseLock();
                if (transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
				//
				// Execute the Query
				// UPDATE Geotechnical SET Name = 'geotechnicalName', DepthToWater = geotechnicalDepthToWater WHERE GeotechnicalID = geotechnicalID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE Geotechnical " +
					"SET Name = '" + EscapeSql(Geotechnical.Name) +
					"', DepthToWater = " + ToString( Geotechnical.DepthToWater, false ) +
					"NominalProperties = " + ToString( Geotechnical.NominalProperties, true ) +
					"WHERE GeotechnicalID = " + Geotechnical.GeotechnicalID.ToString() + ";", m_dbConnTORDERIO, transaction);
				// NominalProperties passes through the double overload of ToString and, with last
				// true, ends with the space before WHERE.
				cmdData.ExecuteNonQuery();
				pendingDatabaseEntryChanges.Enqueue(Geotechnical);
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                // Raised even when the caller still owns the uncommitted transaction.
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
			}
			return success;
		}

		internal static bool UpdateGeotechnicalLayer(CGeotechnicalLayer Layer, OleDbTransaction transaction)
		{
			// Joins a caller's transaction when one is passed in and rewrites every column of one
			// layer.
			bool success = true;
            bool transactionPreExists = true;
			try
			{
                ValidateDatabaseLock();
                if (transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
				//
				// Execute the Query
				// UPDATE GeotechnicalLayers SET GeotechnicalID = NewLayer.GeotechnicalID, LayerNo = NewLayer.LayerNo, LayerType = (int)NewLayer.LayerType, DepthToBottomOfLayer = NewLayer.DepthToBottomOfLayer, TotalWeight = NewLayer.TotalWeight, Pressure = NewLayer.Pressure, FrictionAngle = NewLayer.FrictionAngle, ShearStrength = NewLayer.ShearStrength, AdhesionFactor = NewLayer.AdhesionFactor, RockShearStrength = NewLayer.RockShearStrength WHERE GeotechnicalLayerID = NewLayer.GeotechnicalLayerID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE GeotechnicalLayers " +
					"SET GeotechnicalID = '" +
					Layer.GeotechnicalID.ToString() + "', LayerNo = '" +
					Layer.LayerNo.ToString() +
					"', LayerType = '" + ((int)Layer.LayerType).ToString() +
					"', DepthToBottomOfLayer = " + ToString( Layer.DepthToBottomOfLayer, false ) +
					"TotalWeight = " + ToString( Layer.TotalWeight, false ) +
					"Pressure = " + ToString( Layer.Pressure, false ) +
					"FrictionAngle = " + ToString( Layer.FrictionAngle, false ) +
					"ShearStrength = " + ToString( Layer.ShearStrength, false ) +
					"AdhesionFactor = " + ToString( Layer.AdhesionFactor, false ) +
					"RockShearStrength = " + ToString( Layer.RockShearStrength, true ) +
					"WHERE GeotechnicalLayerID = " + Layer.GeotechnicalLayerID.ToString() + ";", m_dbConnTORDERIO, transaction);
				// GeotechnicalID and LayerNo are rewritten too, which is how
				// DeleteGeotechnicalLayer stores the new numbers of the layers it shifts.
				cmdData.ExecuteNonQuery();
				pendingDatabaseEntryChanges.Enqueue(Layer);
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
			}
			return success;
		}
		internal static bool UpdateLoad(CLoad Load, OleDbTransaction transaction)
		{
			// Renames the load and replaces its layers, joining a caller's transaction when one is
			// passed in.
			bool success = true;
            bool transactionPreExists = true;
			try
			{
                ValidateDatabaseLock();
                if (transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
				//
				// Execute the Query
				// UPDATE Loads SET Name = 'loadName' WHERE LoadID = loadID;
				OleDbCommand cmdData = new OleDbCommand(
					"UPDATE Loads " +
					"SET Name = '" + EscapeSql(Load.Name) +
					"'WHERE LoadID = " + Load.LoadID.ToString() +
					";", m_dbConnTORDERIO, transaction );
				cmdData.ExecuteNonQuery();
				pendingDatabaseEntryChanges.Enqueue(Load);
				//
				// Execute the Query:
				// DELETE * FROM LoadLayer WHERE LoadID = loadID
				//
				cmdData = new OleDbCommand(
					"DELETE FROM LoadLayer " +
					"WHERE LoadID = " + Load.LoadID.ToString() +
					";", m_dbConnTORDERIO, transaction );
				// Layers are replaced wholesale: every row for this load is deleted, then each
				// non-null slot is inserted again with a fresh key from GetNextTableId, so
				// LoadLayerIDs change on each update. If this load's layers held the table's
				// highest keys 4 and 5, the re-inserted layers get 4 and 5 again; otherwise they
				// get keys above the current maximum.
				cmdData.ExecuteNonQuery();
				//
				// Execute the Query:
				// Now we will add the updated LoadLayers
				//
				for (int i = 0; i < Load.LayerArrayLength; ++i)
				{
					CLoadLayer layer = Load[i];
					if(layer != null)
					{
						// AddLoadLayer joins this transaction, so it commits nothing itself; it
						// reports failure by throwing, which reaches the catch below.
						success = AddLoadLayer(layer, transaction);
						if (!success)
						{
							RollbackTransaction(transaction);
							return success;
						}
					}
				}
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Called by frmLoadBase to update a Layer screen entry in the database
		/// </summary>
		/// <param name="Layer"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
		internal static bool UpdateLoadLayer( CLoadLayer Layer, OleDbTransaction transaction )
		{	
			// Joins a caller's transaction when one is passed in and rewrites every column of one
			// load layer, including LoadID and LoadNumber, which DeleteLoadLayer uses when it
			// renumbers.
			bool success = true;
            bool transactionPreExists = true;
			try
			{
                ValidateDatabaseLock();
                if (transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
				//
				// Execute the Query
				// UPDATE LoadLayer SET LoadID = NewLayer.LoadID, LoadNumber = NewLayer.LoadNumber, Name = NewLayer.Name, ShearLoad = NewLayer.ShearLoad, Moment = NewLayer.Moment, UpShearLoad = NewLayer.UpShearLoad, UpMoment = NewLayer.UpMoment, TLCompShearLoad = NewLayer.TLCompShearLoad, TLCompMoment = NewLayer.TLCompMoment, TLUpShearLoad = NewLayer.TLUpShearLoad, TLUpMoment  = NewLayer.TLUpMoment WHERE LoadLayerID =  NewLayer.LoadLayerID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE LoadLayer " +
					"SET LoadID = '" +
					Layer.LoadID.ToString() + "', LoadNumber = '" +
					Layer.LoadNumber.ToString() +
					"', Name = '" + EscapeSql(Layer.Name) +
					"', ShearLoad = " + ToString( Layer.ShearLoad, false ) +
					"Moment = " + ToString( Layer.Moment, false ) +
					"AxialLoad = " + ToString( Layer.AxialLoad, false ) +
					"UpShearLoad = " + ToString( Layer.UpShearLoad, false ) +
					"UpMoment = " + ToString( Layer.UpMoment, false ) +
					"UpAxialLoad = " + ToString( Layer.UpAxialLoad, false ) +
					"TLCompShearLoad = " + ToString( Layer.TLCompShearLoad, false ) +
					"TLCompMoment = " + ToString( Layer.TLCompMoment, false ) +
					"TLCompAxialLoad = " + ToString( Layer.TLCompAxialLoad, false ) +
					"TLUpShearLoad = " + ToString( Layer.TLUpShearLoad, false ) +
					"TLUpMoment = " + ToString( Layer.TLUpMoment, false ) +
					"TLUpAxialLoad = " + ToString(Layer.TLUpAxialLoad, true ) +
					"WHERE LoadLayerID = " + Layer.LoadLayerID.ToString() + ";", m_dbConnTORDERIO, transaction);
				// Name passes through EscapeSql; each load value's trailing comma separates it
				// from the next assignment, and the last one's space separates it from WHERE.
				cmdData.ExecuteNonQuery();
				pendingDatabaseEntryChanges.Enqueue(Layer);
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Called by frmPerformance to update a Performance entry in the database
		/// </summary>
		/// <param name="Performance"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
		internal static bool UpdatePerformance(CPerformance Performance)
		{	
			// Rewrites the performance row in one transaction owned by this method.
			bool success = true;
            OleDbTransaction transaction = null;
			try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
				//
				// Execute the Query
				// UPDATE Performance SET Name = 'performanceName', TotalDeflection = performanceTotalDeflection, TotalRotation = performanceTotalRotation, NonrecoverableDeflection = performanceNonrecoverableDeflection, NonrecoverableRotation = performanceNonrecoverableRotation WHERE PerformanceID = performanceID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE Performance " +
					"SET Name = '" + EscapeSql(Performance.Name) +
					"', TotalDeflection = " + ToString( Performance.TotalDeflection, false ) +
					"TotalRotation = " + ToString( Performance.TotalRotation, false ) +
					"NonrecoverableDeflection = " + ToString( Performance.NonrecoverableDeflection, false ) +
					"NonrecoverableRotation = " + ToString( Performance.NonrecoverableRotation, true ) +
					"WHERE PerformanceID = " + Performance.PerformanceID.ToString() + ";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Performance);
                CommitTransaction(transaction);
                transaction = null;
				RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
			}
			return success;
		}
		//
		// Function Update Backfill
		//
		internal static bool UpdateBackfill(CBackfill backfill)
		{
			// Backfill rows are keyed by a column named ID, matched here with the object's
			// BackfillID.
			bool success = true;
            OleDbTransaction transaction = null;
			try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE Backfill " +
					"SET Name = '" + EscapeSql(backfill.BackfillName) +
					"', BackfillSoil = " + backfill.BackfillSoil.ToString() +
					", DrillDiameter = " + ToString( backfill.DrillDiameter, false ) +
					"AnnulusThickness = " + ToString( backfill.AnnulusThickness, false ) +
					"TotalUnitWeight = " + ToString( backfill.TotalUnitWeight, false ) +
					"Pressuremeter = " + ToString( backfill.Pressuremeter, false ) +
					"FrictionAngle = " + ToString( backfill.FrictionAngle, false ) +
					"ShearStrength = " + ToString( backfill.ShearStrength, false ) +
					"ConcreteStrength = " + ToString( backfill.ConcreteStrength, true ) +
					"WHERE ID = " + backfill.BackfillID.ToString() + ";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(backfill);
                CommitTransaction(transaction);
                transaction = null;
				RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Called by frmOutputData to update a OutputData entry in the database
		/// </summary>
		/// <param name="OutputData"></param>
		/// <returns>true if the query is successful, false otherwise</returns>
		internal static bool UpdateOutputData( COutputData OutputData )
		{	
			// Rewrites every output data column; values are formatted as in the insert, with the
			// plot strings escaped and the PlotPressure value going to the PloPressure column.
			bool success = true;
            OleDbTransaction transaction = null;
			try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                OleDbCommand cmdData = new OleDbCommand(
					"UPDATE OutputData " +
					"SET Name = '" + EscapeSql(OutputData.Name) +
					"', DateRun = '" + OutputData.DateRun.ToString() +
					"', ControllingLoadLayerID = " + ToString( OutputData.ControllingLoadLayerID, false ) +
					"CaseID = " + ToString( OutputData.CaseID, false ) +
					"NominalVertical = " + ToString( OutputData.NominalVertical, false ) +
					"NominalShear = " + ToString( OutputData.NominalShear, false ) +
					"NominalMoment = " + ToString( OutputData.NominalMoment, false ) +
					"DesignVertical = " + ToString( OutputData.DesignVertical, false ) +
					"DesignMoment = " + ToString( OutputData.DesignMoment, false ) +
					"DesignShear = " + ToString( OutputData.DesignShear, false ) +
					"ActualDisplacement = " + ToString( OutputData.ActualDisplacement, false ) +
					"ActualRotation = " + ToString( OutputData.ActualRotation, false ) +
					"ActualNRDisplacement = " + ToString( OutputData.ActualNRDisplacement, false ) +
					"ActualNRRotation = " + ToString( OutputData.ActualNRRotation, false ) +
					"PlotDeflection = '" + EscapeSql(OutputData.PlotDeflection) +
					"', PlotShear = '" + EscapeSql(OutputData.PlotShear) +
					"', PlotMoment = '" + EscapeSql(OutputData.PlotMoment) + 
                    "', PloPressure = '" + EscapeSql(OutputData.PlotPressure) +
					"' WHERE OutputDataID = " + OutputData.OutputDataID.ToString() + ";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(OutputData);
                CommitTransaction(transaction);
                transaction = null;
				RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
			}
			return success;
		}

		//
		// Function Update Report
		//
		internal static bool UpdateReport( CReport Report )
		{
			return false;
		}

        //
        // Function Update Concrete
        //
        internal static bool UpdateConcrete(CConcrete concrete)
        {
            // Concrete rows are keyed by the ID column, matched here with the object's UID.
            bool success = true;
            OleDbTransaction transaction = null;
            try
            {
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                OleDbCommand cmdData = new OleDbCommand(
                    "UPDATE Concrete " +
                    "SET Name = '" + EscapeSql(concrete.Name) +
                    "', ConcreteStrength = " + ToString(concrete.ConcreteStrength, false) +
                    "SteelYieldStrength = " + ToString(concrete.LongitudinalSteelStrength, false) +
                    "TieSteelYieldStrength = " + ToString(concrete.TieSteelStrength, false) +
                    "Cover = " + ToString(concrete.Cover, false) +
                    "LonBarSize = '" + concrete.LongBar.ID.ToString() +
                    "', TieBarSize = '" + concrete.TieBar.ID.ToString() +
                    "', BarMultiple = '" + concrete.BarMultiple.ToString() +
                    "', ShearStressMethod = '" + ((int)concrete.ShearStressMethod).ToString() +
                    "', FullLengthAnchorBar = " + concrete.FullLengthAnchorBar.ToString() +
                    ", AnchorBoltCircleDiameter = " + ToString(concrete.AnchorBoltCircleDiameter, false) +
                    "MinLongitudinalSteelRatioMethod = '" + concrete.MinLongitudinalSteelRatioMethod.ToString() +
                    "', NumberFullLengthAnchorBolts = " + ToString(concrete.NAnchorBolts, true) +
                    "WHERE ID = " + concrete.UID.ToString() + ";", m_dbConnTORDERIO, transaction);
                cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(concrete);
                CommitTransaction(transaction);
                transaction = null;
                RaiseDatabaseChangedEvent();
            }
            catch (Exception e)
            {
                logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
                success = false;
            }
            return success;
        }

		//****************************************** DELETE ******************************************
		// * Delete first from tables with IDs in them
		// * Then remove from memory
		// * Then from MergesTable Subbordinate to MergesTable Dominate
		// * Then from MergesTable Dominate


        /// <summary>
        /// Called by frmProjects to delete a Project entry from the database
        /// </summary>
        /// <param name="Project"></param>
        /// <returns>true if the query is successful, false otherwise</returns>
        internal static bool DeleteProject( CProject Project )
		{
			// Unlike the other delete methods this one has no catch, so exceptions go straight to
			// the caller.
			bool success = true;
            OleDbTransaction transaction = null;
            ValidateDatabaseLock();
            transaction = BeginTransaction();
			//
			// Delete the Structures from the database
			//
			List<CProjectMap> ProjectMaps = CSystemState.ProjectMapCollection;
			List<CStructureMap> StructureMaps = CSystemState.StructureMapCollection;
			// For each map row of this project, the structure's cases, its StructureMap rows and
			// the structure itself are deleted, then the map entry; the index steps back after
			// RemoveAt so the entry that moves into its place is not skipped.
			for(int i = 0; i < ProjectMaps.Count; ++i)
			{
				if (ProjectMaps[i].ProjectID == Project.ProjectID)
				{
					for (int j = 0; j < StructureMaps.Count; ++j)
					{
						// With structure 5 holding cases 8 and 9, both case rows are deleted, and
						// the StructureMap delete for structure 5 runs once per case, the second
						// time finding no rows.
						if (StructureMaps[j].StructureID == ProjectMaps[i].StructureID)
						{
							// delete all cases
							CSystemState.CaseCollection.Remove(StructureMaps[j].CaseID);
							OleDbCommand cmdCase = new OleDbCommand(
								"DELETE FROM Cases " +
								"WHERE CaseID = " + StructureMaps[j].CaseID.ToString() + ";" , m_dbConnTORDERIO, transaction);
							cmdCase.ExecuteNonQuery();
							// delete the StructureMap entry
							cmdCase = new OleDbCommand(
								"DELETE FROM StructureMap " +
								"WHERE StructureID = " + StructureMaps[j].StructureID.ToString() +
								";", m_dbConnTORDERIO, transaction );
							cmdCase.ExecuteNonQuery();
							// j-- makes up for RemoveAt shifting the later entries down by one.
							StructureMaps.RemoveAt(j--);
						}
					}
					// delete the structure, with or without cases
					CSystemState.StructureCollection.Remove(ProjectMaps[i].StructureID);
					OleDbCommand cmdStructure = new OleDbCommand(
						"DELETE FROM Structures " +
						"WHERE StructureID = " + ProjectMaps[i].StructureID.ToString() +
						";", m_dbConnTORDERIO, transaction );
					cmdStructure.ExecuteNonQuery();
                    //
                    // Delete structure from the database
                    // First delete the ProjectMap entry to remove the link between the Project and the Structure
                    //
                    OleDbCommand cmdData = new OleDbCommand(
						"DELETE FROM ProjectMap " +
						"WHERE ProjectID = " + ProjectMaps[i].ProjectID.ToString() +
						";", m_dbConnTORDERIO, transaction );
					// Deletes all ProjectMap rows of the project at the first matching structure;
					// later matches run the same statement and remove nothing more.
					cmdData.ExecuteNonQuery();
					ProjectMaps.RemoveAt(i--);
				}
			}
			//
			// Remove from the DataSet
			//
            CSystemState.ProjectCollection.Remove(Project.ProjectID);
            //
			// Now we must delete the project from the database
			//
            OleDbCommand cdmData2 = new OleDbCommand(
				"DELETE FROM Projects " +
				"WHERE ProjectID = " + Project.ProjectID.ToString() +
				";", m_dbConnTORDERIO, transaction );
			cdmData2.ExecuteNonQuery();
			// Only the project is queued; the removed structures and cases are not notified one by
			// one.
			pendingDatabaseEntryChanges.Enqueue(Project);
            CommitTransaction(transaction);
            transaction = null;
			RaiseDatabaseChangedEvent();
			return success;
		}
		internal static bool DeleteStructure( CStructure Structure )
		{
			// Removes the structure from its project's list, both map tables, the Structures table
			// and the cases it listed, all in one transaction owned by this method.
			bool success = true;
            OleDbTransaction transaction = null;
            // Case IDs are gathered while the StructureMap entries are removed, because those
            // entries, which are the only place the IDs come from here, are gone by the time the
            // cases are deleted.
            List<long> deleteCases = new List<long>();
			try
			{
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                // The structure may belong to no known project; a null result just skips the list
                // removal.
                CProject project = CSystemState.getProjectByStructure(Structure);
				if (project != null && project.Structures.Contains( Structure ) )
				{
					project.Structures.Remove( Structure );
				}
				
				//cross referencing rows
				for(int i = 0; i < CSystemState.ProjectMapCollection.Count; ++i)
				{
					if (CSystemState.ProjectMapCollection[i].StructureID == Structure.StructureID)
					{
						CSystemState.ProjectMapCollection.RemoveAt(i--);
					}
				}
				OleDbCommand cdmData = new OleDbCommand(
					"DELETE FROM ProjectMap " +
					"WHERE StructureID = " + Structure.StructureID.ToString() + ";", m_dbConnTORDERIO, transaction );
				cdmData.ExecuteNonQuery();
				// Only the structure is queued; the deleted cases are not notified one by one.
				pendingDatabaseEntryChanges.Enqueue(Structure);


				//remove from SQL
				for(int i = 0; i < CSystemState.StructureMapCollection.Count; ++i)
				{
					if (CSystemState.StructureMapCollection[i].StructureID == Structure.StructureID)
					{
						deleteCases.Add(CSystemState.StructureMapCollection[i].CaseID);
						CSystemState.StructureMapCollection.RemoveAt(i--);
					}
				}
				cdmData = new OleDbCommand(
					"DELETE FROM StructureMap " +
					"WHERE StructureID = " + Structure.StructureID.ToString() + ";", m_dbConnTORDERIO, transaction );
				cdmData.ExecuteNonQuery();
                CSystemState.StructureCollection.Remove(Structure.StructureID);
                cdmData = new OleDbCommand(
					"DELETE FROM Structures " +
					"WHERE StructureID = " + Structure.StructureID.ToString() +
					";", m_dbConnTORDERIO, transaction );
				cdmData.ExecuteNonQuery();

                // Every case the StructureMap rows listed under the structure is deleted.
                foreach (long deleteCase in deleteCases)
                {
                    CSystemState.CaseCollection.Remove(deleteCase);
                    cdmData = new OleDbCommand(
                        "DELETE FROM Cases " +
                        "WHERE CaseID = " + deleteCase.ToString() +
                        ";", m_dbConnTORDERIO, transaction);
                    cdmData.ExecuteNonQuery();
                }
                CommitTransaction(transaction);
                transaction = null;
				RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		internal static bool DeleteCase( CCase Case )
		{
			// Unlinks the case from its structure in memory and in StructureMap, then deletes the
			// case row, in one transaction owned by this method.
			bool success = true;
            OleDbTransaction transaction = null;
			try
			{
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                // The case may belong to no known structure; a null result just skips the list
                // removal.
                CStructure struc = CSystemState.getStructureByCase(Case);
				if ( struc != null && struc.Cases.Contains( Case ) )
				{
					struc.Cases.Remove( Case );
				}
				// cross referencing rows    #StructureMap Table
				for(int i = 0; i < CSystemState.StructureMapCollection.Count; ++i)
				{
					if (CSystemState.StructureMapCollection[i].CaseID == Case.CaseID)
					{
						// i-- makes up for RemoveAt shifting the later entries down by one.
						CSystemState.StructureMapCollection.RemoveAt(i--);
					}
				}
				OleDbCommand cdmData = new OleDbCommand(
					"DELETE FROM StructureMap " +
					"WHERE CaseID = " + Case.CaseID.ToString() +
					";", m_dbConnTORDERIO, transaction);
				cdmData.ExecuteNonQuery();
				pendingDatabaseEntryChanges.Enqueue(Case);
                CSystemState.CaseCollection.Remove(Case.CaseID);
				cdmData = new OleDbCommand(
					"DELETE FROM Cases " +
					"WHERE CaseID = " + Case.CaseID.ToString() +
					";", m_dbConnTORDERIO, transaction);
				cdmData.ExecuteNonQuery();
                CommitTransaction(transaction);
                transaction = null;
				RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		internal static bool DeleteFoundation( CFoundation Foundation )
		{
			// Removes the foundation from memory and the database, and sets FoundationID to '0' in
			// each case that used it so no case keeps pointing at the deleted row.
			bool success = true;
            OleDbTransaction transaction = null;
			try
			{
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                CSystemState.FoundationCollection.Remove(Foundation.FoundationID);
				//
				// Execute the Query
				// DELETE FROM Foundations WHERE FoundationID = foundationID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"DELETE FROM Foundations " +
					"WHERE FoundationID = " + Foundation.FoundationID.ToString() + 
					";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Foundation);
                cmdData = new OleDbCommand(
					"UPDATE Cases " +
					"SET FoundationID = '0' " +
					"WHERE FoundationID = " + Foundation.FoundationID.ToString() + ";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                CommitTransaction(transaction);
                transaction = null;
				RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		internal static bool DeleteGeotechnical( CGeotechnical Geotechnical )
		{
			// Deletes the geotechnical row, resets GeotechnicalID to '0' in the cases that used it
			// and deletes its layer rows, in one transaction.
			bool success = true;
            OleDbTransaction transaction = null;
			try
			{
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                CSystemState.GeotechnicalCollection.Remove(Geotechnical.GeotechnicalID);
				//
				// Execute the Query
				// DELETE FROM Geotechnical WHERE GeotechnicalID = geotechnicalID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"DELETE FROM Geotechnical " +
					"WHERE GeotechnicalID = " + Geotechnical.GeotechnicalID.ToString() +
					";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Geotechnical);
                cmdData = new OleDbCommand(
					"UPDATE Cases " +
					"SET GeotechnicalID = '0' " +
					"WHERE GeotechnicalID = " + Geotechnical.GeotechnicalID.ToString() + ";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
				// Queued a second time; CommitTransaction still notifies the section once.
				pendingDatabaseEntryChanges.Enqueue(Geotechnical);
				cmdData = new OleDbCommand(
					"DELETE FROM GeotechnicalLayers " +
					"WHERE GeotechnicalID = " + Geotechnical.GeotechnicalID.ToString() +
					";", m_dbConnTORDERIO, transaction );
				cmdData.ExecuteNonQuery();
                CommitTransaction(transaction);
                transaction = null;
				RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
        internal static bool DeleteGeotechnical(ref CCase Case, CGeotechnical Geotechnical)
		{
			return false;
		}
        internal static bool DeleteGeotechnicalLayer(CGeotechnical Geotechnical, CGeotechnicalLayer Layer, OleDbTransaction transaction)
        {
			// Deletes one layer and moves each following layer down a slot, renumbering it in the
			// database; requires Geotechnical.Layers to have at least ten slots.
			bool success = true;
            bool transactionPreExists = true;
			try
			{
                ValidateDatabaseLock();
                if (transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
				//
				// Execute the Query
				// DELETE FROM GeotechnicalLayers WHERE GeotechnicalLayerID = layerID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"DELETE FROM GeotechnicalLayers " +
					"WHERE GeotechnicalLayerID = " + Layer.GeotechnicalLayerID.ToString() +
					";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
				pendingDatabaseEntryChanges.Enqueue(Geotechnical);
				pendingDatabaseEntryChanges.Enqueue(Layer);
				//
				// Execute the Query
				// Now we must update the LayerNos of each layer after the one deleted.
				//
				int i;
				// The loop treats slot i as holding LayerNo i+1: starting at the slot after the
				// deleted layer, each following layer gets its LayerNo reduced by one, is copied
				// one slot down and is rewritten in the database.
				for(i = Layer.LayerNo; i < 10; ++i)
				{
					CGeotechnicalLayer currentLayer = Geotechnical.Layers[i];
					if(currentLayer != null)
					{//we are not at the last layer of the screen, so move all of the layers down one, including this one
						--currentLayer.LayerNo;
                        Geotechnical.Layers[i - 1] = currentLayer;
						success = UpdateGeotechnicalLayer(currentLayer, transaction);
						if(!success)
						{
							RollbackTransaction(transaction);
							return success;
						}
					}
					else
					{//we are at the last layer of the screen, so set the layerNo of the previous slot
						// At the first empty slot, slot i-1 still holds a copy of the layer just
						// moved, or the deleted layer itself if it was the last one; its LayerNo
						// is set to i-1, it is updated once more and the slot is cleared. With
						// layers 1, 2 and 3 in slots 0 to 2, deleting layer 2 leaves layer 3 in
						// slot 1 with LayerNo 2 and slots 2 to 9 empty.
						Geotechnical.Layers[i - 1].LayerNo = i - 1;
                        UpdateGeotechnicalLayer(Geotechnical.Layers[i - 1], transaction);
						Geotechnical.Layers[i - 1] = null;
						break;
					}
				}
                // Clears the last slot when all ten were filled, because the loop then ends
                // without reaching an empty slot and leaves a copy there.
                Geotechnical.Layers[9] = null;
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		internal static bool DeleteLoad( CLoad Load, OleDbTransaction transaction )
		{
			// Removes the load from memory and the database, resets LoadID to '0' in the cases
			// that used it and deletes its layer rows; with a null transaction it runs in one of
			// its own.
			bool success = true;
            bool transactionPreExists = true;
			try
			{
                ValidateDatabaseLock();
                if (transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
                CSystemState.LoadCollection.Remove(Load.LoadID);
				//
				// Execute the Query
				// DELETE FROM Loads WHERE LoadID = loadID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"DELETE FROM Loads " +
					"WHERE LoadID = " + Load.LoadID.ToString() +
					";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Load);
                //
                // Execute the Query
                // UPDATE Cases SET LoadID = '0' WHERE LoadID = Load.LoadID;
                //
                cmdData = new OleDbCommand(
					"UPDATE Cases " +
					"SET LoadID = '0' " +
					"WHERE LoadID = " + Load.LoadID.ToString() + ";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
				//
				// Execute the Query
				// DELETE FROM LoadLayer WHERE LoadID = Load;
				//
				cmdData = new OleDbCommand(
					"DELETE FROM LoadLayer " +
					"WHERE LoadID = " + Load.LoadID.ToString() +
					";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		internal static bool DeleteLoadLayer( CLoad Load, CLoadLayer Layer, OleDbTransaction transaction )
		{
			// Deletes one load layer and moves each following layer down a slot, renumbering it in
			// the database; the shift uses load slots 0 to 9.
			bool success = true;
            bool transactionPreExists = true;
			try
			{
                ValidateDatabaseLock();
                if (transaction == null)
                {
                    transaction = BeginTransaction();
                    transactionPreExists = false;
                }
				//
				// Execute the Query
				// DELETE FROM LoadLayer WHERE LoadLayerID = layerID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"DELETE FROM LoadLayer " +
					"WHERE LoadLayerID = " + Layer.LoadLayerID.ToString() +
					";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
				pendingDatabaseEntryChanges.Enqueue(Load);
				pendingDatabaseEntryChanges.Enqueue(Layer);
				//
				// Execute the Query
				// Now we must update the LayerNos of each layer after the one deleted.
				//
				for(int i = Layer.LoadNumber; i < 10; ++i)
				{
					// As with geotechnical layers, slot i is treated as holding LoadNumber i+1, so
					// each following layer drops one number and one slot.
					CLoadLayer layer = Load[i];
					if(layer != null)
					{//we are not at the last layer of the screen, so move all of the layers down one, including this one
						--layer.LoadNumber;
                        Load[i - 1] = layer;
                        success = UpdateLoadLayer(layer, transaction);
						if(!success)
						{
							RollbackTransaction(transaction);
							return success;
						}
					}
					else
					{//we are at the last layer of the screen, so set the layerNo of the previous slot
						// At the first empty slot, slot i-1 holds a copy of the layer just moved,
						// or the deleted layer itself if it was last; it is renumbered, updated
						// once more and the slot is cleared.
						Load[i - 1].LoadNumber = i - 1;
                        UpdateLoadLayer(Load[i - 1], transaction);
						Load[i - 1] = null;
						break;
					}
				}
                // Clears the last slot when all ten were filled, since the loop then ends without
                // finding an empty one.
                Load[9] = null;
                if (!transactionPreExists)
                {
                    CommitTransaction(transaction);
                    transaction = null;
                }
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (!transactionPreExists && transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		internal static bool DeletePerformance(CPerformance Performance)
		{
			// Removes the performance from memory and the database and resets PerformanceID to '0'
			// in the cases that used it, in one transaction.
			bool success = true;
            OleDbTransaction transaction = null;
			try
			{
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                CSystemState.PerformanceCollection.Remove(Performance.PerformanceID);
				//
				// Execute the Query
				// DELETE FROM Performance WHERE PerformanceID = performanceID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"DELETE FROM Performance " +
					"WHERE PerformanceID = " + Performance.PerformanceID.ToString() +
					";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Performance);
                //
                // Execute the Query
                // UPDATE Cases SET PerformanceID = '0' WHERE PerformanceID = Case.PerformanceID;
                //
                cmdData = new OleDbCommand(
                    "UPDATE Cases " +
                    "SET PerformanceID = '0' " +
                    "WHERE PerformanceID = " + Performance.PerformanceID.ToString() + ";", m_dbConnTORDERIO, transaction);
                cmdData.ExecuteNonQuery();
                // cmdData.Transaction is the transaction begun above, so this commits the whole
                // delete.
                CommitTransaction(cmdData.Transaction);
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		//
		// Function Delete Backfill
		//
		internal static bool DeleteBackfill(CBackfill Backfill)
		{
			// Removes the backfill from memory and deletes its row by the ID column, then resets
			// BackfillID to '0' in the cases that used it.
			bool success = true;
            OleDbTransaction transaction = null;
			try
			{
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                CSystemState.BackfillCollection.Remove(Backfill.BackfillID);
				//
				// Execute the Query
				// DELETE FROM Backfill WHERE ID = backfillID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"DELETE FROM Backfill " +
					"WHERE ID = " + Backfill.BackfillID.ToString() +
					";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Backfill);
                //
                // Execute the Query
                // UPDATE Cases SET BackfillID = '0' WHERE BackfillID = Case.BackfillID;
                //
                cmdData = new OleDbCommand(
                    "UPDATE Cases " +
                    "SET BackfillID = '0' " +
                    "WHERE BackfillID = " + Backfill.BackfillID.ToString() + ";", m_dbConnTORDERIO, transaction);
                cmdData.ExecuteNonQuery();
                CommitTransaction(cmdData.Transaction);
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}

		internal static bool DeletePerformance( ref CCase Case, CPerformance Performance )
		{
			return false;
		}
		//
		// Function Delete OutputData
		//
		internal static bool DeleteOutputData(COutputData OutputData)
		{
			// Removes the output data from memory and the database and resets OutputDataID to '0'
			// in the cases that used it, in one transaction.
			bool success = true;
            OleDbTransaction transaction = null;
			try
			{
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                CSystemState.OutputDataCollection.Remove(OutputData.OutputDataID);
				//
				// Execute the Query
				// DELETE FROM OutputData WHERE OutputDataID = outputDataID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"DELETE FROM OutputData " +
					"WHERE OutputDataID = " + OutputData.OutputDataID.ToString() +
					";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(OutputData);
                //
                // Execute the Query
                // UPDATE Cases SET OutputDataID = '0' WHERE OutputDataID = Case.OutputDataID;
                //
                cmdData = new OleDbCommand(
                    "UPDATE Cases " +
                    "SET OutputDataID = '0' " +
                    "WHERE OutputDataID = " + OutputData.OutputDataID.ToString() + ";", m_dbConnTORDERIO, transaction);
                cmdData.ExecuteNonQuery();
                CommitTransaction(cmdData.Transaction);
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}

		internal static bool DeleteReport( ref CCase Case, CReport Report)
		{
			// Uses positional ? placeholders: OleDb matches parameters by order, not by the
			// @ReportsID name, so each command adds one parameter for its one placeholder.
			bool success = true;
            OleDbTransaction transaction = null;
			try
			{
                ValidateDatabaseLock();
                transaction = BeginTransaction();
				//
				// Execute the Query
				// DELETE FROM Reports WHERE ReportsID = reportsID;
				//
                OleDbCommand cmdData = new OleDbCommand(
					"DELETE FROM Reports " +
					"WHERE ReportsID = ?;", m_dbConnTORDERIO, transaction);
                cmdData.Parameters.Add("@ReportsID", OleDbType.Integer).Value = Report.ReportsID;
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(Report);
                //
                // Execute the Query
                // UPDATE Cases SET ReportsID = 0 WHERE ReportsID = Report.ReportsID;
                //
                cmdData = new OleDbCommand(
                    "UPDATE Cases " +
                    "SET ReportsID = 0 " +
                    "WHERE ReportsID = ?;", m_dbConnTORDERIO, transaction);
                cmdData.Parameters.Add("@ReportsID", OleDbType.Integer).Value = Report.ReportsID;
                cmdData.ExecuteNonQuery();
                // Only the case passed in is cleared in memory; other cases that pointed at the
                // report are updated in the database only.
                Case.ReportsID = 0;
                CSystemState.ReportCollection.Remove(Report.ReportsID);
                CommitTransaction(cmdData.Transaction);
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		//
		// Function Delete Concrete
		//
		internal static bool DeleteConcrete(CConcrete concrete)
		{
			// Removes the concrete from ConcreteCollection and deletes its row by the ID column,
			// matched with the object's UID.
			bool success = true;
            OleDbTransaction transaction = null;
			try
			{
                ValidateDatabaseLock();
                transaction = BeginTransaction();
                CSystemState.ConcreteCollection.Remove(concrete.UID);
				//
				// Execute the Query
				// DELETE FROM Concrete WHERE ID = concreteID;
				//
				OleDbCommand cmdData = new OleDbCommand(
					"DELETE FROM Concrete " +
					"WHERE ID = " + concrete.UID.ToString() +
					";", m_dbConnTORDERIO, transaction);
				cmdData.ExecuteNonQuery();
                pendingDatabaseEntryChanges.Enqueue(concrete);
                CommitTransaction(cmdData.Transaction);
                RaiseDatabaseChangedEvent();
			}
			catch(Exception e)
			{
				logger.Error(e);
                if (transaction != null)
                {
                    RollbackTransaction(transaction);
                }
				success = false;
				throw e;
			}
			return success;
		}
		
        /// <summary>
        /// Drains the shared queue and fires FireDatebaseEntryChanged on each distinct section,
        /// then commits; so notifications go out before Commit runs. If a caller's transaction
        /// covered several nested calls, everything they queued is notified here in one pass.
        /// </summary>
        public static void CommitTransaction(OleDbTransaction transaction)
        {
            List<CFADDataSection> alreadyTriggeredDatabaseChanges = new List<CFADDataSection>();
            while (pendingDatabaseEntryChanges.Count > 0)
            {
                CFADDataSection dataSection = pendingDatabaseEntryChanges.Dequeue();
                // List.Contains uses Equals, so a section queued several times is notified once,
                // in the order it was first queued.
                if (!alreadyTriggeredDatabaseChanges.Contains(dataSection))
                {
                    alreadyTriggeredDatabaseChanges.Add(dataSection);
                    dataSection.FireDatebaseEntryChanged();
                }
            }
            transaction.Commit();
            // Clears the active transaction only when the committed one is that same object;
            // committing another transaction leaves it in place.
            if(transaction == m_activeTransaction)
            {
                m_activeTransaction = null;
            }
        }

        /// <summary>
        /// The queue is cleared first, so changes that are being discarded never send
        /// notifications.
        /// </summary>
        public static void RollbackTransaction(OleDbTransaction transaction)
        {
            pendingDatabaseEntryChanges.Clear();
            transaction.Rollback();
            if (transaction == m_activeTransaction)
            {
                m_activeTransaction = null;
            }
        }
        /// <summary>
        /// Exposes the shared connection; null when no database is open.
        /// </summary>
        public static OleDbConnection dbConnTORDERIO
        {
            get
            {
                return m_dbConnTORDERIO;
            }
        }

        /// <summary>
        /// Time of the last RaiseDatabaseChangedEvent call, or of class initialization if there was
        /// none.
        /// </summary>
        public static DateTime LastDBUpdateTime
        {
            get
            {
                return m_LastDBUpdateTime;
            }
        }
		#region Event Handlers
		/// <summary>
		/// Adds with AddToMemory true, so the project enters ProjectCollection and
		/// DatabaseChangedEvent fires; exceptions from AddProject reach the form that raised the
		/// event.
		/// </summary>
		public static void OnAddProjectEvent( CProject AddProjectEventData )
		{//this method listens to events raised by frmProject
            AddProject(AddProjectEventData, true);
		}
		public static void OnUpdateProjectEvent( CProject UpdateProjectEventData )
		{//fires whenever the form ChangeProject transmits an update event.  In this case we update
			//the project just like before.  is able to handle address changes.
			UpdateProject( UpdateProjectEventData );
		}
		/// <summary>
		/// DeleteProject has no catch of its own, so its exceptions also reach the form that raised
		/// the event.
		/// </summary>
		public static void OnDeleteProjectEvent( CProject DeleteProjectEventData )
		{
			DeleteProject( DeleteProjectEventData );
		}
		/// <summary>
		/// The bool results of the update methods are discarded here; their failures show only in
		/// the log.
		/// </summary>
		public static void OnUpdateStructureEvent( CStructure UpdateStructureEventData )
		{
			UpdateStructure( UpdateStructureEventData );
		}
		public static void OnDeleteStructureEvent( CStructure DeleteStructureEventData )
		{
			DeleteStructure( DeleteStructureEventData );
		}
		public static void OnUpdateCaseEvent( CCase UpdateCaseEventData )
		{
			UpdateCase( UpdateCaseEventData );
		}
		public static void OnDeleteCaseEvent( CCase DeleteCaseEventData )
		{
			DeleteCase( DeleteCaseEventData );
		}
		/// <summary>
		/// Runs the add in its own transaction with AddToMemory true; CreateListeners does not
		/// subscribe this handler.
		/// </summary>
		public static void OnAddFoundationEvent( CFoundation AddFoundationEventData )
		{
            AddFoundation(AddFoundationEventData, true);
		}
		public static void OnUpdateFoundationEvent( CFoundation UpdateFoundationEventData )
		{
			UpdateFoundation( UpdateFoundationEventData );
		}
		public static void OnDeleteFoundationEvent( CFoundation DeleteFoundationEventData )
		{
			DeleteFoundation( DeleteFoundationEventData );
		}
		public static void OnAddGeotechnicalEvent( CGeotechnical AddGeotechnicalEventData )
		{
            AddGeotechnical(AddGeotechnicalEventData, true);
		}
        /// <summary>
        /// The form's transaction is passed through; when it is null, UpdateGeotechnical starts and
        /// commits its own.
        /// </summary>
        public static void OnUpdateGeotechnicalEvent(CGeotechnical UpdateGeotechnicalEventData, OleDbTransaction transaction)
		{
			UpdateGeotechnical( UpdateGeotechnicalEventData, transaction);
		}
		public static void OnDeleteGeotechnicalEvent( CGeotechnical DeleteGeotechnicalEventData )
		{
			DeleteGeotechnical( DeleteGeotechnicalEventData );
		}
        /// <summary>
        /// Joins the form's transaction when one is given, so the layer is committed with the
        /// form's other changes.
        /// </summary>
        public static void OnAddGeotechnicalLayerEvent(CGeotechnicalLayer AddGeotechnicalLayerEventData, OleDbTransaction transaction)
		{
            AddGeotechnicalLayer(AddGeotechnicalLayerEventData, transaction, true);
		}
        public static void OnUpdateGeotechnicalLayerEvent(CGeotechnicalLayer UpdateGeotechnicalLayerEventData, OleDbTransaction transaction)
		{
			UpdateGeotechnicalLayer( UpdateGeotechnicalLayerEventData, transaction);
		}
		public static void OnDeleteGeotechnicalLayerEvent( CGeotechnical DeleteGeotechnicalEventData, CGeotechnicalLayer DeleteGeotechnicalLayerEventData, OleDbTransaction transaction )
		{
			DeleteGeotechnicalLayer( DeleteGeotechnicalEventData, DeleteGeotechnicalLayerEventData, transaction );
		}
		public static void OnAddLoadEvent( CLoad AddLoadEventData )
		{
            AddLoad(AddLoadEventData, true);
		}
        public static void OnUpdateLoadEvent(CLoad UpdateLoadEventData, OleDbTransaction transaction)
		{
			UpdateLoad( UpdateLoadEventData, transaction);
		}
		public static void OnDeleteLoadEvent( CLoad DeleteLoadEventData )
		{
			// Passes null, so DeleteLoad owns and commits its own transaction.
			DeleteLoad( DeleteLoadEventData, null );
		}
		public static void OnAddLoadLayerEvent( CLoad AddLoadEventData, CLoadLayer AddLoadLayerEventData, OleDbTransaction transaction )
		{
			// The CLoad argument is not used; the layer's own LoadID decides which load its row
			// belongs to.
			AddLoadLayer( AddLoadLayerEventData, transaction );
		}
		public static void OnUpdateLoadLayerEvent( CLoadLayer UpdateLoadLayerEventData, OleDbTransaction transaction )
		{
			UpdateLoadLayer( UpdateLoadLayerEventData, transaction );
		}
		/// <summary>
		/// Passes the form's transaction through, so the delete and the renumbering of later layers
		/// join it when one is given.
		/// </summary>
		public static void OnDeleteLoadLayerEvent( CLoad DeleteLoadEventData, CLoadLayer DeleteLoadLayerEventData, OleDbTransaction transaction )
		{
			DeleteLoadLayer( DeleteLoadEventData, DeleteLoadLayerEventData, transaction );
		}
		public static void OnAddPerformanceEvent( CPerformance AddPerformanceEventData )
		{
            AddPerformance(AddPerformanceEventData, true);
		}
		public static void OnUpdatePerformanceEvent( CPerformance UpdatePerformanceEventData )
		{
			UpdatePerformance( UpdatePerformanceEventData );
		}
		public static void OnDeletePerformanceEvent( CPerformance DeletePerformanceEventData )
		{
			DeletePerformance( DeletePerformanceEventData );
		}
		public static void OnAddBackfillEvent( CBackfill AddBackfillEventData )
		{
            AddBackfill(AddBackfillEventData, true);
		}
		public static void OnUpdateBackfillEvent( CBackfill UpdateBackfillEventData )
		{
			UpdateBackfill( UpdateBackfillEventData );
		}
		public static void OnDeleteBackfillEvent( CBackfill DeleteBackfillEventData )
		{
			DeleteBackfill( DeleteBackfillEventData );
		}
		public static void OnAddConcreteEvent( CConcrete AddConcreteEventData )
		{
			AddConcrete( AddConcreteEventData, true );
		}
		public static void OnUpdateConcreteEvent( CConcrete UpdateConcreteEventData )
		{
			UpdateConcrete( UpdateConcreteEventData );
		}
		public static void OnDeleteConcreteEvent( CConcrete DeleteConcreteEventData )
		{
			DeleteConcrete( DeleteConcreteEventData );
		}
		#endregion
		#region EventRaiserHelperMethods
		/// <summary>
		/// Copies the delegate to a local before the null check, so a handler removed meanwhile
		/// cannot make the call hit null; the timestamp is updated even when nobody listens.
		/// </summary>
		private static void RaiseDatabaseChangedEvent()
		{
			DatabaseChangedEventHandler handler = DatabaseChangedEvent;
            m_LastDBUpdateTime = DateTime.Now;
			if (handler != null)
			{
				handler();
			}
		}
		#endregion
	}
}
