/*
 * Creates a one-column Version table and seeds it with a row holding 0.
 */
namespace TORDERIO.Database
{
    public static class SqlStatements_0_1
    {
        public const string CREATE_Version = "CREATE TABLE Version ([Number] INT)";
        public const string INSERT_Version = "INSERT INTO Version ([Number]) VALUES (0)";
    }
}
