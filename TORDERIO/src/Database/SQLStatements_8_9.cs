/*
 * Adds NumberFullLengthAnchorBolts and AnchorBoltCircleDiameter to Concrete, fills the new
 * diameter from CenterToCenterAnchorBoltDiamter multiplied by 12, then drops the old column.
 */
namespace TORDERIO.Database
{
    public static class SqlStatements_8_9
    {
        public const string ALTER_Concrete_ADD_NumberFullLengthAnchorBolts = "ALTER TABLE Concrete ADD NumberFullLengthAnchorBolts INT";
        /// <summary>
        /// Multiplies stored values in place, so each run scales them again: 2.5 becomes 30, then
        /// 360.
        /// </summary>
        public const string UPDATE_Concrete_CONVERT_AnchorBoltCircleDiameter_TO_IN = "UPDATE Concrete SET AnchorBoltCircleDiameter = AnchorBoltCircleDiameter * 12";
        public const string ALTER_Concrete_ADD_AnchorBoltCircleDiameter = "ALTER TABLE Concrete ADD AnchorBoltCircleDiameter FLOAT";
        /// <summary>
        /// Must run after the ADD and before the DROP: a row holding 2.5 gets 30.
        /// </summary>
        public const string UPDATE_Concrete_AnchorBoltCircleDiameter_Equal_To_CenterToCenterAnchorBoltDiamter_Converted_To_Inches = "UPDATE Concrete SET AnchorBoltCircleDiameter = CenterToCenterAnchorBoltDiamter*12";
        public const string ALTER_Concrete_DROP_CenterToCenterAnchorBoltDiamter = "ALTER TABLE Concrete DROP CenterToCenterAnchorBoltDiamter";
    }
}
