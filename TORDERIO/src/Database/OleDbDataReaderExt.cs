/*
 * Extension methods that read nullable OleDb columns, returning a caller-supplied default when the
 * field is DBNull and otherwise the typed value, so callers need not test IsDBNull themselves.
 */
using System.Data.OleDb;

namespace TORDERIO.Database
{
    public static class OleDbDataReaderExt
    {
        public static double GetDoubleOrNaN(this OleDbDataReader reader, int ordinal)
        {
            // NaN marks a missing value here, so callers must test it with double.IsNaN, because
            // NaN compares unequal even to itself.
            return reader.GetDouble(ordinal, double.NaN);
        }

        public static double GetDouble(this OleDbDataReader reader, int ordinal, double defaultValue)
        {
            return reader.IsDBNull(ordinal) ? defaultValue : reader.GetDouble(ordinal);
        }

        public static int GetInt32(this OleDbDataReader reader, int ordinal, int defaultValue)
        {
            return reader.IsDBNull(ordinal) ? defaultValue : reader.GetInt32(ordinal);
        }

        public static T GetEnumOrDefault<T>(this OleDbDataReader reader, int ordinal, T defaultValue)
        {
            // The boxed int unboxes only when T is int or an enum whose underlying type is int;
            // any other T throws InvalidCastException on non-null values.
            return reader.IsDBNull(ordinal) ? defaultValue : (T)(object)reader.GetInt32(ordinal);
        }
    }
}
