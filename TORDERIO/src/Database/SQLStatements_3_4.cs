namespace TORDERIO.Database
{
    public static class SqlStatements_3_4
    {
        /// <summary>
        /// Moves backfill data from columns on Cases into its own Backfill table and then drops
        /// those columns from Cases.
        /// </summary>
        public const string CREATE_Backfill = "CREATE TABLE Backfill (ID AUTOINCREMENT(1,1) PRIMARY KEY, Name TEXT(255), [BackfillSoil] BIT NOT NULL, [DrillDiameter] FLOAT DEFAULT 0, [AnnulusThickness] FLOAT DEFAULT 0, [TotalUnitWeight] FLOAT DEFAULT 0,[Pressuremeter] FLOAT DEFAULT 0, [FrictionAngle] FLOAT DEFAULT 0, [ShearStrength] FLOAT DEFAULT 0)";
        public const string ALTER_Case_ADD_BackfillID = "ALTER TABLE Cases ADD BackfillID INTEGER DEFAULT 0";
        /// <summary>
        /// Cases rows that existed before the ALTER are set explicitly, so every case starts with
        /// BackfillID 0.
        /// </summary>
        public const string UPDATE_Case_DefaultBackfillID = "UPDATE Cases SET BackfillID=0";
        /// <summary>
        /// Rows named 'Unnamed' are skipped, so only named cases have their backfill values copied
        /// into Backfill.
        /// </summary>
        public const string READ_CaseBackfill = "SELECT CaseID, CaseName, [BackfillSoil], [DrillDiameter], [AnnulusThickness], [TotalUnitWeight], [Pressuremeter], [FrictionAngle], [ShearStrength] FROM Cases where casename<>'Unnamed'";
        public const string INSERT_Backfill = "INSERT INTO Backfill (Name, [BackfillSoil], [DrillDiameter], [AnnulusThickness], [TotalUnitWeight], [Pressuremeter], [FrictionAngle], [ShearStrength]) VALUES (@Name, @BackfillSoil, @DrillDiameter, @AnnulusThickness, @TotalUnitWeight, @Pressuremeter, @FrictionAngle, @ShearStrength)";
        /// <summary>
        /// OleDb binds these parameters by position rather than by name, so the new backfill ID
        /// must be added before CaseID.
        /// </summary>
        public const string UPDATE_CaseBackfillID = "UPDATE Cases SET BackfillID=@BackfilleID WHERE CaseID=@CaseID";
        /// <summary>
        /// This drops the same columns READ_CaseBackfill selects, so the read and inserts must
        /// finish before it runs.
        /// </summary>
        public const string ALTER_Case_DROP_BackfillFields = "ALTER TABLE Cases DROP COLUMN [BackfillSoil], [DrillDiameter], [AnnulusThickness], [TotalUnitWeight], [Pressuremeter], [FrictionAngle], [ShearStrength]";
        public const string ALTER_Version_ADD_MinCompatibleVersion = "ALTER TABLE Version ADD MinCompatibleVersion INT";
        public const string ALTER_Concrete_ADD_BarMultiple = "ALTER TABLE Concrete ADD BarMultiple INT";
        public const string ALTER_Geotechnical_ADD_NominalProperties = "ALTER TABLE Geotechnical ADD NominalProperties INT DEFAULT 1";       
        /// <summary>
        /// Only rows still NULL are set to 1, so rows that already have a value keep it.
        /// </summary>
        public const string UPDATE_Geotechnical_SEED_NominalProperties = "UPDATE Geotechnical SET NominalProperties=1 WHERE NominalProperties IS NULL";
    }
}
