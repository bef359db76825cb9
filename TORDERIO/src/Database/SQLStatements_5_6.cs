/*
 * Adds two Concrete columns: FullLengthAnchorBar, a BIT defaulting to 0, and
 * CenterToCenterAnchorBoltDiamter, a FLOAT without a default.
 */
namespace TORDERIO.Database
{
    public static class SqlStatements_5_6
    {
        public const string ALTER_Concrete_ADD_FullLengthAnchorBar = "ALTER TABLE Concrete ADD FullLengthAnchorBar BIT DEFAULT 0";
        public const string ALTER_Concrete_ADD_CenterToCenterAnchorBoltDiamter = "ALTER TABLE Concrete ADD CenterToCenterAnchorBoltDiamter FLOAT";
    }
}
