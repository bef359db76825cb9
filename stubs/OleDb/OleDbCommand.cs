// Stand-in for the Access/ACE OLE DB provider (System.Data.OleDb): a command. It hands the SQL to SQLite after
// rewriting the few Access forms the program sends (AUTOINCREMENT(1,1), DROP COLUMN of several columns, ALTER COLUMN,
// @@IDENTITY, and TEXT(n), which compares without regard to case in Access) and binds the parameters by position,
// as OLE DB does.
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        Double = 5
    }

    public sealed class OleDbParameter
    {
        internal OleDbParameter(string name, OleDbType? type, object value)
        {
            ParameterName = name;
            OleDbType = type;
            Value = value;
        }

        public string ParameterName { get; }

        internal OleDbType? OleDbType { get; }

        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            return Add(new OleDbParameter(parameterName, oleDbType, null));
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, null, value));
        }

        private OleDbParameter Add(OleDbParameter parameter)
        {
            items.Add(parameter);
            return parameter;
        }

        internal int Count
        {
            get { return items.Count; }
        }

        internal OleDbParameter this[int index]
        {
            get { return items[index]; }
        }
    }

    public sealed class OleDbCommand : Component
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Regex AutoIncrement = new Regex(@"\bAUTOINCREMENT\s*\(\s*\d+\s*,\s*\d+\s*\)\s*PRIMARY\s+KEY", Options);
        private static readonly Regex TextN = new Regex(@"\bTEXT\s*\(\s*\d+\s*\)(?!\s*COLLATE)", Options);
        private static readonly Regex DropColumns = new Regex(@"^\s*ALTER\s+TABLE\s+(\S+)\s+DROP\s+(?:COLUMN\s+)?(.+?)[\s;]*$", Options);
        private static readonly Regex AlterColumn = new Regex(@"^\s*ALTER\s+TABLE\s+\[?(\w+)\]?\s+ALTER\s+COLUMN\s+\[?(\w+)\]?\s+(.+?)[\s;]*$", Options);
        private static readonly Regex MissingTable = new Regex(@"no such table: (\S+)");
        private readonly string commandText;
        private readonly OleDbConnection connection;

        public OleDbCommand(string cmdText, OleDbConnection connection) : this(cmdText, connection, null)
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
        {
            commandText = cmdText;
            this.connection = connection;
            Transaction = transaction;
            Parameters = new OleDbParameterCollection();
        }

        public OleDbParameterCollection Parameters { get; }

        public OleDbTransaction Transaction { get; }

        public int ExecuteNonQuery()
        {
            Match alter = AlterColumn.Match(commandText);
            if (alter.Success)
                return Run(() => RebuildWithColumnType(alter.Groups[1].Value, alter.Groups[2].Value, alter.Groups[3].Value));
            var statements = new List<string>();
            Match drop = DropColumns.Match(commandText);
            if (drop.Success)
                foreach (string column in drop.Groups[2].Value.Split(','))
                    statements.Add("ALTER TABLE " + drop.Groups[1].Value + " DROP COLUMN " + column.Trim());
            else if (Regex.IsMatch(commandText, @"^\s*CREATE\s+TABLE", Options))
                statements.Add(TextN.Replace(AutoIncrement.Replace(commandText, "INTEGER PRIMARY KEY AUTOINCREMENT"), "$0 COLLATE NOCASE"));
            else
                statements.Add(commandText);
            int rows = 0;
            foreach (string sql in statements)
                using (SqliteCommand command = Prepare(sql))
                    rows = Run(command.ExecuteNonQuery);
            return rows;
        }

        public object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
                return reader.Read() ? reader.GetValue(0) : null;
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand command = Prepare(commandText);
            try
            {
                return new OleDbDataReader(command, Run(command.ExecuteReader));
            }
            catch
            {
                command.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Checks the transaction as OLE DB does and binds the parameters by position: each ? and each new @name
        /// takes the next parameter, and a repeated @name reuses its own. @@IDENTITY is SQLite's last_insert_rowid().
        /// Quoted text, "names" and [names] are copied as they are.
        /// </summary>
        private SqliteCommand Prepare(string sql)
        {
            // Only a transaction tied to another connection, or already finished, is refused here.
            // OLE DB also throws when the connection has a pending transaction and this command
            // has none; this stub lets such a command run, and since the SQLite connection is
            // shared, it runs inside that transaction.
            if (Transaction != null && Transaction.Connection != connection)
                throw new InvalidOperationException("The transaction is either not associated with the current connection or has been completed.");
            var command = new SqliteCommand(connection.Sqlite);
            var names = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            var text = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '[')
                {
                    int end = sql.IndexOf(c == '[' ? ']' : c, i + 1);
                    end = end < 0 ? sql.Length - 1 : end;
                    text.Append(sql, i, end - i + 1);
                    i = end;
                }
                else if (c == '?' || c == '@')
                {
                    int end = i + 1;
                    while (c == '@' && end < sql.Length && (sql[end] == '@' || char.IsLetterOrDigit(sql[end]) || sql[end] == '_'))
                        end++;
                    string name = sql.Substring(i, end - i);
                    i = end - 1;
                    if (name.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase))
                    {
                        text.Append("last_insert_rowid()");
                        continue;
                    }
                    int index;
                    if (c == '?' || !names.TryGetValue(name, out index))
                    {
                        index = command.Parameters.Count;
                        if (index >= Parameters.Count)
                            throw new InvalidOperationException("No value given for one or more required parameters.");
                        OleDbParameter parameter = Parameters[index];
                        // A null Value is bound as DBNull here, whereas OLE DB rejects a parameter
                        // whose Value is null as having no default value.
                        object value = parameter.Value ?? DBNull.Value;
                        if (parameter.OleDbType == OleDbType.Integer && value != DBNull.Value)
                            value = Convert.ToInt32(value);
                        command.Parameters.Add(new SqliteParameter("@p" + index, value));
                        if (c == '@')
                            names.Add(name, index);
                    }
                    text.Append("@p" + index);
                }
                else
                    text.Append(c);
            }
            command.CommandText = text.ToString();
            return command;
        }

        /// <summary>
        /// SQLite has no ALTER COLUMN: the table is copied into a new one whose CREATE TABLE differs only in the
        /// column's type, keeping the column order, keys, defaults and the AutoNumber counter.
        /// </summary>
        private int RebuildWithColumnType(string table, string column, string type)
        {
            string create = (string)Scalar("SELECT sql FROM sqlite_master WHERE type='table' AND name=@p0 COLLATE NOCASE", table);
            object counter = create.IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) < 0 ? null
                : Scalar("SELECT seq FROM sqlite_sequence WHERE name=@p0 COLLATE NOCASE", table);
            string rebuilt = table + "_rebuild";
            create = Regex.Replace(create, @"(?<=[(,]\s*\[?" + Regex.Escape(column) + @"\]?\s+)\w+(\s*\(\s*\d+\s*\))?", type, Options);
            create = Regex.Replace(create, @"^\s*CREATE\s+TABLE\s+(""[^""]+""|\[[^\]]+\]|\w+)", "CREATE TABLE [" + rebuilt + "]", Options);
            Scalar("SAVEPOINT rebuild");
            try
            {
                Scalar(create);
                Scalar("INSERT INTO [" + rebuilt + "] SELECT * FROM [" + table + "]");
                Scalar("DROP TABLE [" + table + "]");
                Scalar("ALTER TABLE [" + rebuilt + "] RENAME TO [" + table + "]");
                if (counter != null)
                {
                    Scalar("DELETE FROM sqlite_sequence WHERE name=@p0", table);
                    Scalar("INSERT INTO sqlite_sequence (name, seq) VALUES (@p0, @p1)", table, counter);
                }
                Scalar("RELEASE rebuild");
            }
            catch
            {
                Scalar("ROLLBACK TO rebuild");
                Scalar("RELEASE rebuild");
                throw;
            }
            return 0;
        }

        private object Scalar(string sql, params object[] values)
        {
            using (var command = new SqliteCommand(sql, connection.Sqlite))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.Add(new SqliteParameter("@p" + i, values[i]));
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// A missing table gets the Access error text, which DatabaseLocker.ValidateLock compares.
        /// </summary>
        private static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException ex)
            {
                Match missing = MissingTable.Match(ex.Message);
                if (!missing.Success)
                    throw;
                // OLE DB raises an OleDbException for this; the stub throws a DataException that
                // carries only the same message text.
                throw new DataException("The Microsoft Jet database engine cannot find the input table or query '" + missing.Groups[1].Value
                    + "'.  Make sure it exists and that its name is spelled correctly.", ex);
            }
        }
    }
}
