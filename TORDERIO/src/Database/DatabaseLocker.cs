/*
 * Keeps a cooperative lock on the shared database file as a row named Owner in the DBFileLock
 * table, tagged with this process's SessionID. GetLock first deletes rows whose LastValidation is
 * older than five minutes and then inserts the Owner row; ValidateLock refreshes that row's
 * timestamp, so a holder must keep calling it to stay ahead of the purge; ReleaseLock deletes the
 * session's rows; GetLockInfo reports who holds the Owner row. Each method takes an open
 * connection to reuse, or null, in which case it opens its own from the settings path and disposes
 * it in finally.
 */
using NLog;
using System;
using System.Data;
using System.Data.OleDb;

namespace TORDERIO.Database
{
    public class DatabaseLocker
    {
        static Logger logger = LogManager.GetCurrentClassLogger();
        static short id = 0;

        public static class DBFileLockNames
        {
            public const string Owner = "Owner";
            public const string Requester = "Requester";
        }

        public enum LockStatus
        {
            None,
            Active,
            RequestSent,
            RequestReceived
        }

        /// <summary>
        /// Created lazily by GetLock and shared by the static methods; the refresh and delete
        /// statements match rows by this value, so it must stay the same between GetLock and
        /// ReleaseLock.
        /// </summary>
        public static Guid SessionID { get; set; }
        private const string INSERT_DBFileLockHolder = @"INSERT INTO DBFileLock (Name, SessionID, ActiveTool, ComputerName, UserName, Opened, LastValidation) 
                                                VALUES (@Name, @SessionID, @ActiveTool, @ComputerName, @UserName, @Now, @Now)";
        private const string UPDATE_LastValidated = @"UPDATE DBFileLock SET LastValidation=@Now WHERE Name=@Name AND SessionID=@SessionID";
        private const string DELETE_DBFileLockSession = @"DELETE FROM DBFileLock WHERE SessionID=@SessionID";
        private const string DELETE_DBFileLockHolder = @"DELETE FROM DBFileLock WHERE Name=@Name AND SessionID=@SessionID";
        private const string DELETE_DBFileLockExpired = @"DELETE FROM DBFileLock WHERE LastValidation<@Expires";
        private const string SELECT_DBFileLockHolder = @"SELECT ComputerName, UserName FROM DBFileLock WHERE Name=@Name";
        /// <summary>
        /// Negative so that adding it to now gives the cutoff: at 10:00:00 the purge removes rows
        /// last validated before 09:55:00.
        /// </summary>
        static readonly TimeSpan StaleLockLifeTime = TimeSpan.FromMinutes(-5);
        public static bool GetLock(OleDbConnection conn)
        {
            if (SessionID == Guid.Empty)
            {
                SessionID = Guid.NewGuid();
            }
            // True only when this method opened the connection itself; the finally block disposes
            // it then, and leaves a caller's connection open.
            bool mustDisposeConn = false;
            try
            {
                if (conn == null)
                {
                    if (string.IsNullOrEmpty(CSettings.Get.DBPath))
                    {
                        // No database selected by user
                        return false;
                    }
                    else
                    {
                        // No connection passed in, connect to the database at DBPath
                        try
                        {
                            mustDisposeConn = true;
                            conn = DBHelper.GetConnection();
                            conn.Open();
                        }
                        catch
                        {
                            if (conn != null)
                            {
                                conn.Dispose();
                            }
                            return false;
                        }

                    }
                }
                // A failing purge is only logged, so the insert is still attempted.
                try
                {
                    using (OleDbCommand cmd = new OleDbCommand(DELETE_DBFileLockExpired, conn))
                    {
                        // Timestamps are written and compared as local-time text in yyyy-MM-dd
                        // HH:mm:ss form, which sorts in the same order as the times it stands for.
                        cmd.Parameters.AddWithValue("@Expires", DateTime.Now.Add(StaleLockLifeTime).ToString("yyyy-MM-dd HH:mm:ss"));
                        if (cmd.ExecuteNonQuery() > 0)
                        {
                            logger.Warn("Needed to clear stale lock");
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Warn(ex);
                }
                using (OleDbCommand cmd = new OleDbCommand(INSERT_DBFileLockHolder, conn))
                {

                    cmd.Parameters.AddWithValue("@Name", DBFileLockNames.Owner);
                    cmd.Parameters.AddWithValue("@SessionID", SessionID.ToString());
                    cmd.Parameters.AddWithValue("@ActiveTool", CToolControl.ActiveTool.ToString());
                    cmd.Parameters.AddWithValue("@ComputerName", Environment.MachineName);
                    cmd.Parameters.AddWithValue("@UserName", Environment.UserName);
                    cmd.Parameters.AddWithValue("@Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    // Returns true when the row went in; an exception here, such as the database
                    // rejecting the row, falls to the outer catch, is logged as the file being
                    // locked by another user, and yields false.
                    int rows = cmd.ExecuteNonQuery();
                    logger.Info("Obtained lock with session ID {0}", SessionID);
                    return rows > 0;
                }
            }
            catch (Exception ex)
            {
                logger.Warn("Databse locked by another user");
            }
            finally
            {
                if (mustDisposeConn && conn != null)
                {
                    conn.Dispose();
                }
            }

            return false;
        }

        public static bool ValidateLock(OleDbConnection conn)
        {
            // Checks the application's main connection field, not the conn argument: with it null
            // the method returns false without touching the database.
            if (CDatabase.dbConnTORDERIO == null)
                return false;
            bool mustDisposeConn = false;
            try
            {
                if (conn == null)
                {
                    if (string.IsNullOrEmpty(CSettings.Get.DBPath))
                    {
                        // No database selected by user
                        return false;
                    }
                    else
                    {
                        // No connection passed in, connect to the database at DBPath
                        try
                        {
                            mustDisposeConn = true;
                            conn = DBHelper.GetConnection();
                            conn.Open();
                        }
                        catch
                        {
                            if (conn != null)
                            {
                                conn.Dispose();
                            }
                            return false;
                        }

                    }
                }
                // Parameters are added in the order the placeholders appear in the SQL, since
                // OleDb binds them by position. Zero rows means this session no longer holds the
                // Owner row, for example after another GetLock purged it as stale, and yields
                // false.
                using (OleDbCommand cmd = new OleDbCommand(UPDATE_LastValidated, conn))
                {
                    cmd.Parameters.AddWithValue("@Now", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@Name", DBFileLockNames.Owner);
                    cmd.Parameters.AddWithValue("@SessionID", SessionID.ToString());
                    return cmd.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                // Matches the engine's exact error text for a missing DBFileLock table and treats
                // that as holding no lock; any other error is rethrown to the caller.
                if (ex.Message== "The Microsoft Jet database engine cannot find the input table or query 'DBFileLock'.  Make sure it exists and that its name is spelled correctly.")
                {
                    return false;
                }
                throw ex;
            }
            finally
            {
                if (mustDisposeConn && conn != null)
                {
                    conn.Dispose();
                }
            }
        }


        /// <summary>
        /// Returns the number of deleted rows, or 0 when no database is selected or the connection
        /// fails to open; command errors are not caught and reach the caller after the connection
        /// is disposed.
        /// </summary>
        public static int ReleaseLock(OleDbConnection conn)
        {
            int result;
            bool mustDisposeConn = false;
            try
            {
                if (conn == null)
                {
                    if (string.IsNullOrEmpty(CSettings.Get.DBPath))
                    {
                        // No database selected by user
                        return 0;
                    }
                    else
                    {
                        // No connection passed in, connect to the database at DBPath
                        try
                        {
                            mustDisposeConn = true;
                            conn = DBHelper.GetConnection();
                            conn.Open();
                        }
                        catch
                        {
                            if (conn != null)
                            {
                                conn.Dispose();
                            }
                            return 0;
                        }
                    }
                }
                using (OleDbCommand cmd = new OleDbCommand(DELETE_DBFileLockHolder, conn))
                {
                    cmd.Parameters.AddWithValue("@Name", DBFileLockNames.Owner);
                    cmd.Parameters.AddWithValue("@SessionID", SessionID.ToString());
                    result = cmd.ExecuteNonQuery();
                }

                // Removes any remaining rows of this session under other names; the Owner row is
                // already gone, so each deleted row is counted once in the result.
                using (OleDbCommand cmd = new OleDbCommand(DELETE_DBFileLockSession, conn))
                {
                    cmd.Parameters.AddWithValue("@SessionID", SessionID.ToString());
                    result += cmd.ExecuteNonQuery();
                }
                logger.Info("Released lock with session ID {0} (result={1})", SessionID, result);
                return result;
            }
            finally
            {
                if (mustDisposeConn && conn != null)
                {
                    conn.Dispose();
                }
            }
        }

        public static bool GetLockInfo(OleDbConnection conn, out string user, out string machine)
        {
            // Outputs start as null so they stay null when no Owner row exists or an error occurs.
            machine = null;
            user = null;
            bool mustDisposeConn = false;
            try
            {
                // Unlike the other methods there is no check for an empty settings path;
                // GetConnection then throws, the catch logs it and false is returned.
                if (conn == null)
                {
                    mustDisposeConn = true;
                    conn = DBHelper.GetConnection();
                    conn.Open();
                }
                using (OleDbCommand cmd = new OleDbCommand(SELECT_DBFileLockHolder, conn))
                {
                    cmd.Parameters.AddWithValue("@Name", "Owner");

                    using (var rdr = cmd.ExecuteReader())
                    {
                        // Only the first Owner row is read; column 0 is ComputerName and column 1
                        // is UserName, and a DBNull column gives null.
                        if (rdr.Read())
                        {
                            machine = rdr.IsDBNull(0) ? null : rdr.GetString(0);
                            user = rdr.IsDBNull(1) ? null : rdr.GetString(1);
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            finally
            {
                if (mustDisposeConn && conn != null)
                {
                    conn.Dispose();
                }
            }

            return false;
        }
    }
}
