/*
 * Widens MinLongitudinalSteelRatioMethod from INTEGER to FLOAT, then negates every stored value,
 * so a row holding 1 ends up holding -1.
 */
namespace TORDERIO.Database
{
    public static class SqlStatements_10_11
    {
        public const string ALTER_Concrete_Modify_MinLongitudinalSteelRatioMethod = "ALTER TABLE Concrete ALTER COLUMN MinLongitudinalSteelRatioMethod FLOAT";        
        /// <summary>
        /// The ALTER must run first so the column already holds FLOAT values when they are negated.
        /// </summary>
        public const string UPDATE_Concrete_Multiply_MinLongitudinalSteelRatioMethod_by_Negative = "UPDATE Concrete SET MinLongitudinalSteelRatioMethod = MinLongitudinalSteelRatioMethod * (-1)";
    }
}
