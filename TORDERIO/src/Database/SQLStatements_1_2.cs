/*
 * Creates the Concrete table, whose ID is auto-numbered starting at 1 and stepping by 1.
 */
namespace TORDERIO.Database
{
    public static class SqlStatements_1_2
    {
        public const string CREATE_Concrete = "CREATE TABLE Concrete (ID AUTOINCREMENT(1,1) PRIMARY KEY, Name TEXT(255), ConcreteStrength DOUBLE, SteelYieldStrength DOUBLE, Cover DOUBLE, LonBarSize INT, TieBarSize INT, ShearStressMethod INT)";
    }
}
