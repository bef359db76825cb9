/*
 * Builds OleDb connections to the Access database file and wraps small command and schema-lookup
 * chores. GetConnection rejects an unusable path, then asks the registry which ACE provider is
 * installed, preferring 16.0 over 12.0, and prepends that provider's connection string prefix to
 * the path. The execute helpers open no connections themselves: callers pass an opened
 * OleDbConnection and keep ownership of it. The schema helpers take a DataView of schema rows,
 * filter it briefly and put the caller's RowFilter back before returning.
 */
using Microsoft.Win32;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace TORDERIO.Database
{
    public static class DBHelper
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        private const string UPDATE_VERSION_SQL = "UPDATE Version SET [Number]=@Schema";
        private const string UPDATE_MIN_COMPATIBLE_VERSION_SQL = "UPDATE Version SET [MinCompatibleVersion]=@Schema";

        private const string PROVIDER_ACE_16 = "Microsoft.ACE.OLEDB.16.0";
        private const string PROVIDER_ACE_12 = "Microsoft.ACE.OLEDB.12.0";

        private const string CONNECTION_STRING_ACE16 = "Provider=Microsoft.ACE.OLEDB.16.0;Data Source=";
        private const string CONNECTION_STRING_ACE12 = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=";

        private static bool IsAceProviderRegistered(string progId)
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(progId))
            {
                return key != null;
            }
        }

        private static string GetBestAceConnectionStringBase()
        {
            if (IsAceProviderRegistered(PROVIDER_ACE_16))
            {
                return CONNECTION_STRING_ACE16;
            }

            if (IsAceProviderRegistered(PROVIDER_ACE_12))
            {
                return CONNECTION_STRING_ACE12;
            }

            logger.Error(
                "No ACE OLE DB provider appears to be registered. Expected {0} or {1}.",
                PROVIDER_ACE_16,
                PROVIDER_ACE_12);
            // Falls back to the 12.0 prefix even when neither key is found, so no exception comes
            // from here; a missing provider only shows up later, when the connection is opened.
            return CONNECTION_STRING_ACE12;
        }

        public static OleDbConnection GetConnection()
        {
            return GetConnection(CSettings.Get.DBPath);
        }
        //gets the connection to the DBPath, evaluates if its null or empty from left or if its network and starts with \ throws exception if true
        public static OleDbConnection GetConnection(string path)
        {
            // Worked cases: null, empty or a two-character path such as C: throws; \torderio.txdb
            // starts with one backslash and throws; \\server\share\torderio.txdb passes because
            // its second character is also a backslash.
            if (string.IsNullOrEmpty(path)
                || path.Length < 3 ||                                       // e.g. "C:\"
                (path[0] == '\\' && path[1] != '\\'))                       // e.g. "\torderio.txdb", but not "\\server\share\torderio.txdb"
            {
                // No database selected yet, e.g. when the application is first started and the user has not yet selected a database file
                throw new TORDERIODatabaseException(UpdateResult.NoDatabaseSelected);
            }

            return new OleDbConnection(GetBestAceConnectionStringBase() + path);
        }

        /// <summary>
        /// Adds the pairs in array order; OleDb binds parameters by position, so that order must
        /// match the placeholders in the command text. Returns the affected row count.
        /// </summary>
        public static int ExecuteNonQuery(OleDbConnection connection, string command, params KeyValuePair<string, object>[] args)
        {
            int result;
            using (OleDbCommand cmd = new OleDbCommand(command, connection))
            {
                foreach (var arg in args)
                {
                    cmd.Parameters.AddWithValue(arg.Key, arg.Value);
                }
                result = cmd.ExecuteNonQuery();
            }
            return result;
        }
        public static int GetIdentity(OleDbConnection connection)
        {
            using (OleDbCommand selectLastId = new OleDbCommand("SELECT @@IDENTITY", connection))
            {
                return (int)selectLastId.ExecuteScalar();
            }
        }

        /// <summary>
        /// The UPDATE has no WHERE clause, so it sets every row of Version; the result is true when
        /// at least one row changed and false when the table is empty.
        /// </summary>
        public static bool UpdateStoredSchemaVersion(int setVersion, OleDbConnection conn)
        {
            using (OleDbCommand cmd = new OleDbCommand(UPDATE_VERSION_SQL, conn))
            {
                cmd.Parameters.AddWithValue("@Schema", setVersion);
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        public static bool UpdateStoredSchemaMinCompatibleVersion(int setVersion, OleDbConnection conn)
        {
            using (OleDbCommand cmd = new OleDbCommand(UPDATE_MIN_COMPATIBLE_VERSION_SQL, conn))
            {
                logger.Info("Setting min compatible version to {0}", setVersion);
                cmd.Parameters.AddWithValue("@Schema", setVersion);
                var result = cmd.ExecuteNonQuery() > 0;
                logger.Info(result ? "Success: min compatible version to {0}" : "Failure: min compatible version to {0}", setVersion);
                return result;
            }
        }

        public static bool TableExists(string tableName, DataView tableSchema)
        {
            var rf = tableSchema.RowFilter;
            // Quotes are doubled, so a name like O'Brien becomes the filter TABLE_NAME='O''Brien'
            // instead of ending the literal early.
            tableSchema.RowFilter = string.Format("TABLE_NAME='{0}'", EscapeFilterValue(tableName));
            var result = tableSchema.Count > 0;
            tableSchema.RowFilter = rf;
            return result;
        }

        public static int GetColumnType(string tableName, string columnName, DataView columnSchema)
        {
            var rf = columnSchema.RowFilter;
            columnSchema.RowFilter = string.Format("TABLE_NAME='{0}' AND COLUMN_NAME='{1}'", EscapeFilterValue(tableName), EscapeFilterValue(columnName));
            // 0 is returned when no row matches; otherwise the DATA_TYPE of the first matching
            // schema row.
            int result = 0;
            if (columnSchema.Count > 0)
            {
                result = (int)columnSchema[0]["DATA_TYPE"];
            }
            
            columnSchema.RowFilter = rf;
            return result;
        }

        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


    }
}
