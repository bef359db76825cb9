/*
 * Adds TieSteelYieldStrength to Concrete and fills it with each row's SteelYieldStrength, so the
 * ALTER must run first.
 */
namespace TORDERIO.Database
{
    public static class SqlStatements_7_8
    {
        public const string ALTER_Concrete_ADD_TieSteelYieldStrength = "ALTER TABLE Concrete ADD TieSteelYieldStrength FLOAT";
        public const string ALTER_Concrete_SET_TieSteelYieldStrength = "UPDATE Concrete SET TieSteelYieldStrength = SteelYieldStrength";
    }
}
