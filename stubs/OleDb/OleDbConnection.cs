// Stand-in for the Access/ACE OLE DB provider (System.Data.OleDb): a connection to a project database. The file is
// a SQLite database opened through Mono.Data.Sqlite. All connections to one file share one SQLite connection, so a
// second connection (the lock table writes of DatabaseLocker) sees, and runs inside, the first one's transaction,
// as it does under Access, instead of waiting on SQLite's file lock.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : Component
    {
        private sealed class SharedFile
        {
            public SqliteConnection Connection;
            public int Handles;
            public OleDbTransaction Transaction;
        }

        private static readonly Dictionary<string, SharedFile> files = new Dictionary<string, SharedFile>();
        private const string DATA_SOURCE = "Data Source=";
        private readonly string path;
        private string fullPath;
        private SharedFile file;

        /// <summary>
        /// The path is everything after "Data Source=", unquoted, as DBHelper.GetConnection builds it.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            int start = connectionString.IndexOf(DATA_SOURCE, StringComparison.OrdinalIgnoreCase);
            path = start < 0 ? "" : connectionString.Substring(start + DATA_SOURCE.Length).Trim();
        }

        /// <summary>
        /// The file path given after "Data Source=".
        /// </summary>
        public string DataSource
        {
            get { return path; }
        }

        public ConnectionState State
        {
            get { return file == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        /// <summary>
        /// Opens the file, which must exist and be a SQLite database: like Access, a missing file is not created.
        /// </summary>
        public void Open()
        {
            if (file != null)
                throw new InvalidOperationException("The connection is already open.");
            string key = Path.GetFullPath(path);
            lock (files)
            {
                SharedFile shared;
                if (!files.TryGetValue(key, out shared))
                {
                    byte[] header = new byte[16];
                    using (FileStream stream = File.OpenRead(key))
                        stream.Read(header, 0, header.Length);
                    if (Encoding.ASCII.GetString(header) != "SQLite format 3\0")
                        throw new InvalidOperationException("Unrecognized database format '" + key + "'.");
                    var builder = new SqliteConnectionStringBuilder { DataSource = key, FailIfMissing = true, DefaultTimeout = 5 };
                    shared = new SharedFile { Connection = new SqliteConnection(builder.ConnectionString) };
                    shared.Connection.Open();
                    files.Add(key, shared);
                }
                shared.Handles++;
                file = shared;
                fullPath = key;
            }
        }

        /// <summary>
        /// Rolls back this connection's pending transaction; the file is closed with its last connection.
        /// </summary>
        public void Close()
        {
            if (file == null)
                return;
            if (file.Transaction != null && file.Transaction.Connection == this)
                file.Transaction.Rollback();
            lock (files)
            {
                if (--file.Handles == 0)
                {
                    file.Connection.Dispose();
                    files.Remove(fullPath);
                }
            }
            file = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The isolation level is SQLite's (serializable); one transaction at a time per file.
        /// </summary>
        public OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            SharedFile shared = Opened;
            if (shared.Transaction != null)
                throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
            Execute("BEGIN");
            shared.Transaction = new OleDbTransaction(this);
            return shared.Transaction;
        }

        internal void EndTransaction(string sql)
        {
            Execute(sql);
            Opened.Transaction = null;
        }

        internal SqliteConnection Sqlite
        {
            get { return Opened.Connection; }
        }

        private SharedFile Opened
        {
            get
            {
                if (file == null)
                    throw new InvalidOperationException("The connection is not open.");
                return file;
            }
        }

        private void Execute(string sql)
        {
            using (var command = new SqliteCommand(sql, Sqlite))
                command.ExecuteNonQuery();
        }

        /// <summary>
        /// Tables: TABLE_NAME, TABLE_TYPE ('TABLE' for the user's tables). Columns: TABLE_NAME, COLUMN_NAME and the
        /// OLE DB type code DATA_TYPE (Int32) of each column of every table.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            var table = new DataTable();
            table.Columns.Add("TABLE_NAME", typeof(string));
            string sql;
            if (schema == OleDbSchemaGuid.Tables)
            {
                table.Columns.Add("TABLE_TYPE", typeof(string));
                sql = "SELECT name, CASE WHEN name LIKE 'sqlite!_%' ESCAPE '!' THEN 'SYSTEM TABLE' ELSE 'TABLE' END FROM sqlite_master WHERE type='table'";
            }
            else if (schema == OleDbSchemaGuid.Columns)
            {
                table.Columns.Add("COLUMN_NAME", typeof(string));
                table.Columns.Add("DATA_TYPE", typeof(int));
                sql = "SELECT m.name, p.name, p.type FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type='table' ORDER BY m.name, p.cid";
            }
            else
                throw new ArgumentException("Schema not supported: " + schema, "schema");
            using (var command = new SqliteCommand(sql, Sqlite))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    int dataType;
                    if (table.Columns.Count == 2)
                        table.Rows.Add(reader.GetString(0), reader.GetString(1));
                    else
                    {
                        OleDbDataReader.AccessType(reader.GetString(2), out dataType);
                        table.Rows.Add(reader.GetString(0), reader.GetString(1), dataType);
                    }
                }
            }
            return table;
        }
    }

    public sealed class OleDbTransaction
    {
        internal OleDbTransaction(OleDbConnection connection)
        {
            Connection = connection;
        }

        /// <summary>
        /// Null once the transaction is committed or rolled back.
        /// </summary>
        public OleDbConnection Connection { get; private set; }

        public void Commit()
        {
            End("COMMIT");
        }

        public void Rollback()
        {
            End("ROLLBACK");
        }

        private void End(string sql)
        {
            if (Connection == null)
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            Connection.EndTransaction(sql);
            Connection = null;
        }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }
}
