/*
 * Adds five columns to OutputData: CaseID as INT and four FLOAT design values.
 */
namespace TORDERIO.Database
{
    public static class SqlStatements_11_12
    {
        /// <summary>
        /// None of these columns has a DEFAULT, so rows that already exist get NULL in each new
        /// column until something writes it.
        /// </summary>
        public const string ALTER_OutputData_ADD_CaseID = "ALTER TABLE OutputData ADD CaseID INT";
        public const string ALTER_OutputData_ADD_NominalVertical = "ALTER TABLE OutputData ADD NominalVertical FLOAT";
        public const string ALTER_OutputData_ADD_DesignVertical = "ALTER TABLE OutputData ADD DesignVertical FLOAT";
        public const string ALTER_OutputData_ADD_DesignShear = "ALTER TABLE OutputData ADD DesignShear FLOAT";
        public const string ALTER_OutputData_ADD_DesignMoment = "ALTER TABLE OutputData ADD DesignMoment FLOAT";
    }
}
