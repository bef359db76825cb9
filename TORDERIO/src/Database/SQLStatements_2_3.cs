namespace TORDERIO.Database
{
    public static class SqlStatements_2_3
    {
        /// <summary>
        /// Creates the DBFileLock table, keyed on Name so each name can hold at most one row.
        /// </summary>
        public const string CREATE_DBFileLock = "CREATE TABLE DBFileLock (Name TEXT(255) PRIMARY KEY, SessionID TEXT(255), ActiveTool TEXT(10), ComputerName TEXT(255), UserName TEXT(255), Opened DATETIME, LastValidation DATETIME)";
    }
}
