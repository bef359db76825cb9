-- The empty project database that File > New copies (CDatabase.Create). The build turns this text into
-- TORDERIO_empty.mdb beside the program with the sqlite3 tool; the database stand-in (stubs/OleDb) opens it.
-- These are the 13 base tables as they stand before the first upgrade step: DBUpdater then adds Version,
-- Concrete, DBFileLock and Backfill and the later columns. The loaders in CProjectExplorer.cs read most
-- tables by column position, so the column order below matters. Access types: SMALLINT is Integer, INT is
-- Long, DOUBLE is Double, BIT is Yes/No, DATETIME is Date, TEXT(255) is Text and LONGTEXT is Memo; an
-- INTEGER PRIMARY KEY AUTOINCREMENT is an AutoNumber. Text compares without regard to case, as in Access.
CREATE TABLE Projects (ProjectID INTEGER PRIMARY KEY AUTOINCREMENT, ProjectName TEXT(255) COLLATE NOCASE, Engineer TEXT(255) COLLATE NOCASE, StartDate DATETIME, ModifiedDate DATETIME, Comments LONGTEXT COLLATE NOCASE, Units SMALLINT);
CREATE TABLE Structures (StructureID INTEGER PRIMARY KEY AUTOINCREMENT, StructureName TEXT(255) COLLATE NOCASE, Description LONGTEXT COLLATE NOCASE, StructureTypeID INT);
CREATE TABLE ProjectMap (ProjectMapID INTEGER PRIMARY KEY AUTOINCREMENT, ProjectID INT, StructureID INT);
CREATE TABLE StructureMap (StructureMapID INTEGER PRIMARY KEY AUTOINCREMENT, StructureID INT, CaseID INT);
-- The backfill columns after SequenceState are moved into the Backfill table by upgrade step 3 to 4.
CREATE TABLE Cases (CaseID INTEGER PRIMARY KEY AUTOINCREMENT, CaseName TEXT(255) COLLATE NOCASE, Description LONGTEXT COLLATE NOCASE, DirectEmbedded SMALLINT, FoundationID INT, GeotechnicalID INT, LoadID INT, PerformanceID INT, OutputDataID INT, ReportsID INT, FinalDepthOfEmbedment DOUBLE, SideShearSpring BIT, BaseShearSpring BIT, BaseMomentSpring BIT, Locked BIT, SequenceState SMALLINT, BackfillSoil BIT NOT NULL DEFAULT 0, DrillDiameter DOUBLE, AnnulusThickness DOUBLE, TotalUnitWeight DOUBLE, Pressuremeter DOUBLE, FrictionAngle DOUBLE, ShearStrength DOUBLE);
CREATE TABLE Foundations (FoundationID INTEGER PRIMARY KEY AUTOINCREMENT, FoundationName TEXT(255) COLLATE NOCASE, TORDERIOCalculatesEl BIT, El DOUBLE, AboveGround DOUBLE, DepthOfEmbedment DOUBLE, DiameterOfShaft DOUBLE, FoundationPoleType SMALLINT);
CREATE TABLE Geotechnical (GeotechnicalID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT(255) COLLATE NOCASE, DepthToWater DOUBLE);
-- Layer IDs are not AutoNumbers: CDatabase.GetNextTableId hands out MAX + 1.
CREATE TABLE GeotechnicalLayers (GeotechnicalLayerID INT PRIMARY KEY, GeotechnicalID INT, LayerNo SMALLINT, LayerType SMALLINT, DepthToBottomOfLayer DOUBLE, TotalWeight DOUBLE, Pressure DOUBLE, FrictionAngle DOUBLE, ShearStrength DOUBLE, AdhesionFactor DOUBLE, RockShearStrength DOUBLE);
CREATE TABLE Loads (LoadID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT(255) COLLATE NOCASE, Version SMALLINT);
CREATE TABLE LoadLayer (LoadLayerID INT PRIMARY KEY, LoadID INT, LoadNumber SMALLINT, Name TEXT(255) COLLATE NOCASE, ShearLoad DOUBLE, Moment DOUBLE, AxialLoad DOUBLE, UpShearLoad DOUBLE, UpMoment DOUBLE, UpAxialLoad DOUBLE, TLCompShearLoad DOUBLE, TLCompMoment DOUBLE, TLCompAxialLoad DOUBLE, TLUpShearLoad DOUBLE, TLUpMoment DOUBLE, TLUpAxialLoad DOUBLE);
CREATE TABLE Performance (PerformanceID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT(255) COLLATE NOCASE, TotalDeflection DOUBLE, TotalRotation DOUBLE, NonrecoverableDeflection DOUBLE, NonrecoverableRotation DOUBLE);
CREATE TABLE OutputData (OutputDataID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT(255) COLLATE NOCASE, DateRun DATETIME, ControllingLoadLayerID INT, NominalShear DOUBLE, NominalMoment DOUBLE, ActualDisplacement DOUBLE, ActualRotation DOUBLE, ActualNRDisplacement DOUBLE, ActualNRRotation DOUBLE, PlotDeflection LONGTEXT, PlotShear LONGTEXT, PlotMoment LONGTEXT, PloPressure LONGTEXT);
CREATE TABLE Reports (ReportsID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT(255) COLLATE NOCASE, DateRun DATETIME, Report LONGTEXT COLLATE NOCASE);
