/*
 * Adds ConcreteID to Cases with default 0 and sets all existing rows to 0.
 */
namespace TORDERIO.Database
{
    public static class SqlStatements_4_5
    {
        public const string ALTER_Case_ADD_ConcreteID = "ALTER TABLE Cases ADD ConcreteID INTEGER DEFAULT 0";
        public const string UPDATE_Case_DefaultConcreteID = "UPDATE Cases SET ConcreteID=0";
    }
}
