/*
 * Adds MinLongitudinalSteelRatioMethod to Concrete as INTEGER with default 1, then sets every
 * existing row to 1.
 */
namespace TORDERIO.Database
{
    public static class SqlStatements_6_7
    {
        public const string ALTER_Concrete_ADD_MinLongitudinalSteelRatioMethod = "ALTER TABLE Concrete ADD MinLongitudinalSteelRatioMethod INTEGER DEFAULT 1 ";
        public const string ALTER_Concrete_SET_MinLongitudinalSteelRatioMethod = "UPDATE Concrete SET MinLongitudinalSteelRatioMethod = 1";
    }
}
