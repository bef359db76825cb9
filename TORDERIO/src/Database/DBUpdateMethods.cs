/*
 * Holds the ordered schema migration steps for an OLE DB database, each moving the schema up by
 * one version number. DBUpdater lists them in an array indexed by the starting version, and
 * PerformUpdate calls them one after another. After each step it stores the new version number and
 * reloads the table and column schema views before the next step. The changes are guarded by
 * checks of those views, so a table or column that already exists is left alone; this is what lets
 * Always mode rerun the whole chain from version 0. Later steps build on earlier ones: several
 * extend the Backfill table created in step 3 to 4, and step 8 to 9 replaces a column added in
 * step 5 to 6.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace TORDERIO.Database
{
    public static class DBUpdateMethods
    {
        //Use CurrentClassLogger, which gets created based on class name and namespace, rather than function name.
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Delegate type for a schema upgrade method.
        /// </summary>
        public delegate void UpdateHandler(OleDbConnection conn, DataView tableSchema, DataView columnSchema);

        /// <summary>
        /// Creates the Version table with one row holding 0, and IsNecessary reads the version
        /// number from that row. If the table already exists, no row is inserted, so an existing
        /// version number is never reset.
        /// </summary>
        public static void Update_0_to_1(OleDbConnection conn, DataView tableSchema, DataView columnSchema)
        {
            //Validate tables
            if (!DBHelper.TableExists("Version", tableSchema))
            {
                logger.Info("'Version' table not found");
                DBHelper.ExecuteNonQuery(conn, "CREATE TABLE Version ([Number] INT)");
                logger.Info("Created 'Version' table");

                DBHelper.ExecuteNonQuery(conn, "INSERT INTO Version ([Number]) VALUES (0)");
                logger.Info("Inserted into 'Version' table");
            }
            else
            {
                logger.Info("'Version' table was found");
            }
        }

        /// <summary>
        /// Creates the Concrete table that steps 5 to 11 later extend with more columns. If the
        /// table exists, its columns are not checked, so they must be checked in those later steps.
        /// </summary>
        public static void Update_1_to_2(OleDbConnection conn, DataView tableSchema, DataView columnSchema)
        {
            if (!DBHelper.TableExists("Concrete", tableSchema))
            {
                logger.Info("'Concrete' table not found");
                DBHelper.ExecuteNonQuery(conn, "CREATE TABLE Concrete (ID AUTOINCREMENT(1,1) PRIMARY KEY, Name TEXT(255), ConcreteStrength DOUBLE, SteelYieldStrength DOUBLE, Cover DOUBLE, LonBarSize INT, TieBarSize INT, ShearStressMethod INT)");
                logger.Info("Created 'Concrete' table");
            }
            else
            {
                logger.Warn("'Concrete' table was found");
            }
        }

        /// <summary>
        /// Creates DBFileLock, keyed by Name, so two rows can never share the same Name.
        /// </summary>
        public static void Update_2_to_3(OleDbConnection conn, DataView tableSchema, DataView columnSchema)
        {
            if (!DBHelper.TableExists("DBFileLock", tableSchema))
            {
                logger.Info("'DBFileLock' table not found");
                DBHelper.ExecuteNonQuery(conn, "CREATE TABLE DBFileLock (Name TEXT(255) PRIMARY KEY, SessionID TEXT(255), ActiveTool TEXT(10), ComputerName TEXT(255), UserName TEXT(255), Opened DATETIME, LastValidation DATETIME)");
                logger.Info("Created 'DBFileLock' table");
            }
            else
            {
                logger.Warn("'DBFileLock' table was found");
            }
        }

        /// <summary>
        /// Moves the backfill fields out of Cases into a new Backfill table and links each case to
        /// its row through Cases.BackfillID. It also adds Version.MinCompatibleVersion,
        /// Concrete.BarMultiple and Geotechnical.NominalProperties. The schema views reflect the
        /// database as it was before this step, so every check here sees the state from before any
        /// of its own changes.
        /// </summary>
        public static void Update_3_to_4(OleDbConnection conn, DataView tableSchema, DataView columnSchema)
        {
            //Validate columns
            bool needUpdateBackfillID;
            {
                var val = DBHelper.GetColumnType("Cases", "BackfillID", columnSchema);
                // The code treats a GetColumnType result of 0 as a missing column.
                needUpdateBackfillID = val == 0;
            }

            // The Backfill table must exist before the copy loop further down inserts into it.
            if (!DBHelper.TableExists("Backfill", tableSchema))
            {
                logger.Info("'Backfill' table not found");
                //Create Backfill Table
                const string CREATE_BACKFILL =
                    @"CREATE TABLE Backfill (ID AUTOINCREMENT(1,1) PRIMARY KEY, 
                                            Name TEXT(255), 
                                            [BackfillSoil] BIT NOT NULL,
                                            [DrillDiameter] FLOAT DEFAULT 0,
                                            [AnnulusThickness] FLOAT DEFAULT 0,
                                            [TotalUnitWeight] FLOAT DEFAULT 0,
                                            [Pressuremeter] FLOAT DEFAULT 0,
                                            [FrictionAngle] FLOAT DEFAULT 0,
                                            [ShearStrength] FLOAT DEFAULT 0)";
                DBHelper.ExecuteNonQuery(conn, CREATE_BACKFILL);
                logger.Info("Created 'Backfill' table");
            }
            else
            {
                logger.Warn("'Backfill' table was found");
            }
            // BackfillID must exist before the loop below writes the new Backfill IDs into it,
            // which is why it is added here first.
            if (needUpdateBackfillID)
            {
                logger.Info("'Cases.BackfillID' column not found");
                //Create BackfillID column
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Cases ADD BackfillID INTEGER DEFAULT 0");
                logger.Info("Created 'Cases.BackfillID' column");

                //Set all to 0 incase DEFAULT isn't supported
                DBHelper.ExecuteNonQuery(conn, "UPDATE Cases SET BackfillID=0");
                logger.Info("Set all 'Cases.BackfillID' to 0");
            }
            else
            {
                logger.Warn("'Cases.BackfillID' column was found");
            }

            // A nonzero type means the old backfill columns are still in Cases. In that case their
            // data is copied into Backfill, and only afterwards are the columns dropped, because
            // the drop removes the source data.
            var needUpdateModel2BackfillContent = DBHelper.GetColumnType("Cases", "BackfillSoil", columnSchema);
            if (needUpdateModel2BackfillContent > 0)
            {
                //This branch covers any column that needs to be migrated from Cases to Backfill
                logger.Info("'Cases.BackfillSoil' column found");
                //Create data in Backfill table and update ID
                string selectSql =
                    @"SELECT CaseID, CaseName, [BackfillSoil], [DrillDiameter], [AnnulusThickness], [TotalUnitWeight], [Pressuremeter], [FrictionAngle], [ShearStrength] FROM Cases where casename<>'Unnamed'";
                // Cases rows named 'Unnamed' are skipped, so no Backfill row is created for them,
                // and their BackfillID keeps the value set above (0 if the column was just added).
                // Their backfill values are lost when the columns are dropped.
                using (OleDbCommand casesCmd = new OleDbCommand(selectSql, conn))
                {
                    logger.Info("Reading backfill data from Cases table");
                    // Each case row read here leads to one INSERT into Backfill. The ID returned
                    // by GetIdentity right after that INSERT is then written into that case's
                    // BackfillID. For example, three named cases produce Backfill rows and three
                    // Cases updates, one per case.
                    using (OleDbDataReader reader = casesCmd.ExecuteReader())
                    {
                        int numCases = 0;
                        //Read all entries
                        while (reader.Read())
                        {
                            // This count includes every row read, even ones whose insert reported
                            // no affected rows, so the logged total can exceed the number of rows
                            // actually copied.
                            numCases++;
                            //Insert into Backfill
                            if (DBHelper.ExecuteNonQuery(conn, @"INSERT INTO Backfill (Name, [BackfillSoil], [DrillDiameter], [AnnulusThickness], [TotalUnitWeight], [Pressuremeter], [FrictionAngle], [ShearStrength]) 
                                                                                VALUES (@Name, @BackfillSoil, @DrillDiameter, @AnnulusThickness, @TotalUnitWeight, @Pressuremeter, @FrictionAngle, @ShearStrength)",
                                                        new KeyValuePair<string, object>("@Name", reader[1]),
                                                        new KeyValuePair<string, object>("@BackfillSoil", reader[2]),
                                                        new KeyValuePair<string, object>("@DrillDiameter", reader[3]),
                                                        new KeyValuePair<string, object>("@AnnulusThickness", reader[4]),
                                                        new KeyValuePair<string, object>("@TotalUnitWeight", reader[5]),
                                                        new KeyValuePair<string, object>("@Pressuremeter", reader[6]),
                                                        new KeyValuePair<string, object>("@FrictionAngle", reader[7]),
                                                        new KeyValuePair<string, object>("@ShearStrength", reader[8])) > 0)
                            {
                                //Update identity and update Cases.BackfillID
                                int backfillId = DBHelper.GetIdentity(conn);
                                DBHelper.ExecuteNonQuery(conn, "UPDATE Cases SET BackfillID=@BackfilleID WHERE CaseID=@CaseID",
                                    new KeyValuePair<string, object>("@BackfillID", backfillId),
                                    new KeyValuePair<string, object>("@CaseID", reader[0]));
                            }
                        }

                        logger.Info("Processed {0} cases' backfill data", numCases);
                    }
                }

                //Delete columns from Cases table
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Cases DROP COLUMN [BackfillSoil], [DrillDiameter], [AnnulusThickness], [TotalUnitWeight], [Pressuremeter], [FrictionAngle], [ShearStrength]");
                logger.Info("Created Cases Backfill columns");
            }
            else
            {
                logger.Warn("'Cases.BackfillSoil' column not found");
            }

            // The column is added with no default, so existing rows hold NULL, which IsNecessary
            // reads as 0. The call at the end of this method stores the real value.
            var needUpdateVersionMinCompatibleVersion = DBHelper.GetColumnType("Version", "MinCompatibleVersion", columnSchema) == 0;
            if (needUpdateVersionMinCompatibleVersion)
            {
                logger.Info("'Version.MinCompatibleVersion' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Version ADD MinCompatibleVersion INT");
                logger.Info("Created 'Version.MinCompatibleVersion' column");
            }
            else
            {
                logger.Warn("'Version.MinCompatibleVersion' column was found");
            }

            var needUpdateConcreteBarMultiple = DBHelper.GetColumnType("Concrete", "BarMultiple", columnSchema) == 0;
            if (needUpdateConcreteBarMultiple)
            {
                logger.Info("'Concrete.BarMultiple' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Concrete ADD BarMultiple INT");
                logger.Info("Created 'Concrete.BarMultiple' column");
            }
            else
            {
                logger.Warn("'Concrete.BarMultiple' column was found");
            }

            var needUpdateGeotechnicalNominalProperties = DBHelper.GetColumnType("Geotechnical", "NominalProperties", columnSchema) == 0;
            if (needUpdateGeotechnicalNominalProperties)
            {
                logger.Info("'Geotechnical.NominalProperties' column not found");
                // Existing rows get 1 through the UPDATE below. That UPDATE touches only NULLs, so
                // any row that already received the default is not changed.
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Geotechnical ADD NominalProperties INT DEFAULT 1");
                logger.Info("Created 'Geotechnical.NominalProperties' column");

                //Set all to 1 incase DEFAULT isn't supported
                DBHelper.ExecuteNonQuery(conn, "UPDATE Geotechnical SET NominalProperties=1 WHERE NominalProperties IS NULL");
                logger.Info("Set all 'Geotechnical.NominalProperties' to 1");
            }
            else
            {
                logger.Warn("'Geotechnical.NominalProperties' column was found");
            }

            // This runs whether or not any change was made above, and it needs
            // Version.MinCompatibleVersion, which is added earlier in this method. IsNecessary
            // later throws if this stored value is above CURRENT_SCHEMA_VERSION.
            DBHelper.UpdateStoredSchemaMinCompatibleVersion(4, conn);
        }

        /// <summary>
        /// Adds Cases.ConcreteID and sets every existing case to 0.
        /// </summary>
        public static void Update_4_to_5(OleDbConnection conn, DataView tableSchema, DataView columnSchema)
        {
            //Validate columns
            if (DBHelper.GetColumnType("Cases", "ConcreteID", columnSchema) == 0)
            {
                logger.Info("'Cases.ConcreteID' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Cases ADD ConcreteID INTEGER DEFAULT 0");
                logger.Info("Created 'Cases.ConcreteID' column");

                DBHelper.ExecuteNonQuery(conn, "UPDATE Cases SET ConcreteID=0");
                logger.Info("Set all 'Cases.ConcreteID' to 0");
            }
            else
            {
                logger.Warn("'Cases.ConcreteID' column was found");
            }
        }

        /// <summary>
        /// Adds two Concrete columns. The column name CenterToCenterAnchorBoltDiamter must be
        /// spelled exactly as Update_8_to_9 spells it, because that step looks the column up by
        /// this name to replace it.
        /// </summary>
        public static void Update_5_to_6(OleDbConnection conn, DataView tableSchema, DataView columnSchema)
        {
            //Validate columns
            if (DBHelper.GetColumnType("Concrete", "FullLengthAnchorBar", columnSchema) == 0)
            {
                logger.Info("'Concrete.FullLengthAnchorBar' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Concrete ADD FullLengthAnchorBar BIT DEFAULT 0");
                logger.Info("Created 'Concrete.FullLengthAnchorBar' column");
            }
            else
            {
                logger.Warn("'Concrete.FullLengthAnchorBar' column was found");
            }

            if (DBHelper.GetColumnType("Concrete", "CenterToCenterAnchorBoltDiamter", columnSchema) == 0)
            {
                logger.Info("'Concrete.CenterToCenterAnchorBoltDiamter' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Concrete ADD CenterToCenterAnchorBoltDiamter FLOAT");
                logger.Info("Created 'Concrete.CenterToCenterAnchorBoltDiamter' column");
            }
            else
            {
                logger.Warn("'Concrete.CenterToCenterAnchorBoltDiamter' column was found");
            }
        }

        /// <summary>
        /// Adds MinLongitudinalSteelRatioMethod as an INTEGER, and the UPDATE right after it sets 1
        /// on rows that existed before the column was added. Update_10_to_11 later converts this
        /// column to FLOAT.
        /// </summary>
        public static void Update_6_to_7(OleDbConnection conn, DataView tableSchema, DataView columnSchema)
        {
            if (DBHelper.GetColumnType("Concrete", "MinLongitudinalSteelRatioMethod", columnSchema) == 0)
            {
                logger.Info("'Concrete.MinLongitudinalSteelRatioMethod' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Concrete ADD MinLongitudinalSteelRatioMethod INTEGER DEFAULT 1 ");
                DBHelper.ExecuteNonQuery(conn, "UPDATE Concrete SET MinLongitudinalSteelRatioMethod = 1");
                logger.Info("Created 'Concrete.MinLongitudinalSteelRatioMethod' column");
            }
            else
            {
                logger.Warn("'Concrete.MinLongitudinalSteelRatioMethod' column was found");
            }
        }

        /// <summary>
        /// Adds TieSteelYieldStrength and seeds it from SteelYieldStrength. Each existing Concrete
        /// row therefore starts with equal values in the two columns, for example 60 and 60.
        /// </summary>
        public static void Update_7_to_8(OleDbConnection conn, DataView tableSchema, DataView columnSchema)
        {
            if (DBHelper.GetColumnType("Concrete", "TieSteelYieldStrength", columnSchema) == 0)
            {
                logger.Info("'Concrete.TieSteelYieldStrength' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Concrete ADD TieSteelYieldStrength FLOAT");
                DBHelper.ExecuteNonQuery(conn, "UPDATE Concrete SET TieSteelYieldStrength = SteelYieldStrength");
                logger.Info("Created 'Concrete.TieSteelYieldStrength' column");
            }
            else
            {
                logger.Warn("'Concrete.TieSteelYieldStrength' column was found");
            }
        }

        /// <summary>
        /// Replaces CenterToCenterAnchorBoltDiamter with AnchorBoltCircleDiameter and adds
        /// NumberFullLengthAnchorBolts.
        /// </summary>
        public static void Update_8_to_9(OleDbConnection conn, DataView tableSchema, DataView columnSchema)
        {
            // The order is fixed: first add the new column, then copy the values, then drop the
            // old column, because dropping first would lose the data. Values are multiplied by 12,
            // so 2.5 becomes 30. Once the old column is gone, a rerun in Always mode skips this
            // block.
            if (DBHelper.GetColumnType("Concrete", "CenterToCenterAnchorBoltDiamter", columnSchema) != 0)
            {
                logger.Info("'Concrete.CenterToCenterAnchorBoltDiamter' found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Concrete ADD AnchorBoltCircleDiameter FLOAT");
                DBHelper.ExecuteNonQuery(conn, "UPDATE Concrete SET AnchorBoltCircleDiameter = CenterToCenterAnchorBoltDiamter*12");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Concrete DROP CenterToCenterAnchorBoltDiamter");
                logger.Info("'Concrete.CenterToCenterAnchorBoltDiamter' column name changed to 'Concrete.AnchorBoltCircleDiameter'");
            }
            if (DBHelper.GetColumnType("Concrete", "NumberFullLengthAnchorBolts", columnSchema) == 0)
            {
                logger.Info("'Concrete.NumberFullLengthAnchorBolts' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Concrete ADD NumberFullLengthAnchorBolts INT");
                logger.Info("Created 'Concrete.NumberFullLengthAnchorBolts' column");
            }
            else
            {
                logger.Warn("'Concrete.NumberFullLengthAnchorBolts' column was found");
            }
        }

        /// <summary>
        /// The Backfill table this alters is created in Update_3_to_4. New rows get no default
        /// value here, unlike several other added columns.
        /// </summary>
        public static void Update_9_to_10(OleDbConnection conn, DataView tableSchema, DataView columnSchema)
        {
            if (DBHelper.GetColumnType("Backfill", "ConcreteStrength", columnSchema) == 0)
            {
                logger.Info("'Backfill.ConcreteStrength' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Backfill ADD ConcreteStrength FLOAT");
                logger.Info("Created 'Backfill.ConcreteStrength' column");
            }
            else
            {
                logger.Warn("'Backfill.ConcreteStrength' column was found");
            }
        }

        /// <summary>
        /// Converts Concrete.MinLongitudinalSteelRatioMethod to FLOAT and negates each existing
        /// value.
        /// </summary>
        public static void Update_10_to_11(OleDbConnection conn, DataView tableSchema, DataView columnSchema)
        {
            // Changes the column to FLOAT and negates the stored values, e.g. 1 becomes -1 and 2
            // becomes -2. Running this twice would flip the signs back, so it runs only while the
            // column is not FLOAT yet.
            int minSteelRatioMethodType = DBHelper.GetColumnType("Concrete", "MinLongitudinalSteelRatioMethod", columnSchema);
            // The block is skipped when the type is 0 (column missing) or already OleDbType.Double
            // (already FLOAT). With INTEGER the block runs: a stored 1 is converted and becomes
            // -1.
            if (minSteelRatioMethodType != 0 && minSteelRatioMethodType != (int)OleDbType.Double)
            {
                logger.Info("'Concrete.MinLongitudinalSteelRatioMethod' column found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE Concrete ALTER COLUMN MinLongitudinalSteelRatioMethod FLOAT");
                DBHelper.ExecuteNonQuery(conn, "UPDATE Concrete SET MinLongitudinalSteelRatioMethod = MinLongitudinalSteelRatioMethod * (-1)");
                logger.Info("Modified 'Concrete.MinLongitudinalSteelRatioMethod' column");
            }
            else
            {
                logger.Warn("'Concrete.MinLongitudinalSteelRatioMethod' column was not found");
            }
        }

        /// <summary>
        /// Adds five columns to OutputData: CaseID, NominalVertical, DesignVertical, DesignShear
        /// and DesignMoment. Each one is checked on its own, so a database missing only some of
        /// them gets just the missing ones.
        /// </summary>
        public static void Update_11_to_12(OleDbConnection conn, DataView tableSchema, DataView columnSchema)
        {
            if (DBHelper.GetColumnType("OutputData", "CaseID", columnSchema) == 0)
            {
                logger.Info("'OutputData.CaseID' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE OutputData ADD CaseID INT");
                logger.Info("Created 'OutputData.CaseID' column");
            }
            else
            {
                logger.Warn("'OutputData.CaseID' column was found");
            }

            if (DBHelper.GetColumnType("OutputData", "NominalVertical", columnSchema) == 0)
            {
                logger.Info("'OutputData.NominalVertical' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE OutputData ADD NominalVertical FLOAT");
                logger.Info("Created 'OutputData.NominalVertical' column");
            }
            else
            {
                logger.Warn("'OutputData.NominalVertical' column was found");
            }


            if (DBHelper.GetColumnType("OutputData", "DesignVertical", columnSchema) == 0)
            {
                logger.Info("'OutputData.DesignVertical' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE OutputData ADD DesignVertical FLOAT");
                logger.Info("Created 'OutputData.DesignVertical' column");
            }
            else
            {
                logger.Warn("'OutputData.DesignVertical' column was found");
            }


            if (DBHelper.GetColumnType("OutputData", "DesignShear", columnSchema) == 0)
            {
                logger.Info("'OutputData.DesignShear ' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE OutputData ADD DesignShear FLOAT");
                logger.Info("Created 'OutputData.DesignShear' column");
            }
            else
            {
                logger.Warn("'OutputData.DesignShear' column was found");
            }


            if (DBHelper.GetColumnType("OutputData", "DesignMoment", columnSchema) == 0)
            {
                logger.Info("'OutputData.DesignMoment' column not found");
                DBHelper.ExecuteNonQuery(conn, "ALTER TABLE OutputData ADD DesignMoment FLOAT");
                logger.Info("Created 'OutputData.DesignMoment' column");
            }
            else
            {
                logger.Warn("'OutputData.DesignMoment' column was found");
            }

        }
    }
}
