// Stand-in for the Access/ACE OLE DB provider (System.Data.OleDb): a forward-only reader over a SQLite query. It
// gives each value the .NET type Access gives its column (SMALLINT Int16, INT/INTEGER Int32, DOUBLE/FLOAT Double,
// BIT Boolean, DATETIME DateTime, text String), and its typed getters are as strict as OLE DB's.
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : IDisposable
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            this.command = command;
            this.reader = reader;
        }

        /// <summary>
        /// The Access type of a declared column type, and its OLE DB type code. An expression (no declared type)
        /// gives null and 0: its value keeps SQLite's type, with whole numbers as Int32 as Access counts them.
        /// </summary>
        internal static Type AccessType(string declaredType, out int dataType)
        {
            string name = declaredType.ToUpperInvariant();
            int bracket = name.IndexOf('(');
            switch ((bracket < 0 ? name : name.Substring(0, bracket)).Trim())
            {
                case "":
                    dataType = 0;
                    return null;
                case "SMALLINT":
                    dataType = 2;
                    return typeof(short);
                case "INT":
                case "INTEGER":
                    dataType = 3;
                    return typeof(int);
                case "DOUBLE":
                case "FLOAT":
                    dataType = 5;
                    return typeof(double);
                case "DATETIME":
                    dataType = 7;
                    return typeof(DateTime);
                case "BIT":
                    dataType = 11;
                    return typeof(bool);
                default:
                    dataType = 130;
                    return typeof(string);
            }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
            command.Dispose();
        }

        public void Dispose()
        {
            Close();
        }

        public bool IsDBNull(int ordinal)
        {
            return reader.IsDBNull(ordinal);
        }

        public int GetOrdinal(string name)
        {
            return reader.GetOrdinal(name);
        }

        public object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        /// <summary>
        /// Dates are stored as the text the program wrote (the current culture's, or ISO) and read back in that
        /// culture, as Access does.
        /// </summary>
        public object GetValue(int ordinal)
        {
            if (reader.IsDBNull(ordinal))
                return DBNull.Value;
            int dataType;
            Type type = AccessType(reader.GetDataTypeName(ordinal), out dataType);
            if (type == typeof(DateTime))
                return DateTime.Parse(reader.GetString(ordinal), CultureInfo.CurrentCulture);
            object value = reader.GetValue(ordinal);
            if (type != null)
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            return value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue ? (int)(long)value : value;
        }

        public int GetInt32(int ordinal)
        {
            return (int)GetValue(ordinal);
        }

        public short GetInt16(int ordinal)
        {
            return (short)GetValue(ordinal);
        }

        public double GetDouble(int ordinal)
        {
            return (double)GetValue(ordinal);
        }

        public bool GetBoolean(int ordinal)
        {
            return (bool)GetValue(ordinal);
        }

        public string GetString(int ordinal)
        {
            return (string)GetValue(ordinal);
        }

        public DateTime GetDateTime(int ordinal)
        {
            return (DateTime)GetValue(ordinal);
        }
    }
}
