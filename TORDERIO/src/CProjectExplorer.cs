/*
 * Keeps the in-memory project data held in CSystemState in step with the open database, and shows
 * that data as the project tree on the main form. Init can reload every table into the
 * CSystemState collections first. During that reload, cases are linked to their foundation,
 * geotechnical, load, performance, backfill and concrete records, and structures are linked to
 * projects and cases through the two map tables. Init then rebuilds the tree from
 * ProjectCollection and stores the tree state before the rebuild and restores it afterwards.
 * SaveDataToFile pushes the same collections back out through the CDatabase add routines. A
 * database change event triggers a rebuild from memory only, and Close drops the form references
 * that the next Init picks up again.
 */
using TORDERIO;
using TORDERIO.Database;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using static TORDERIO.CCase;
using static TORDERIO.CDatabase;
using static TORDERIO.CToolControl;

namespace TORDERIO
{
    /// <summary>
    /// All state is static, so there is one tree and one set of loaded collections per process.
    /// Every query runs on dbConnTORDERIO, brought in through the static using of CDatabase, and
    /// Init reads the tree from CSystemState.MainForm, so that form must be set before the first
    /// Init or change event.
    /// </summary>
    static class CProjectExplorer
    {
        /// <summary>
        /// Every load and save routine sends caught exceptions here instead of rethrowing, so a
        /// failure shows only in the log and in the bool the routine returns.
        /// </summary>
        static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Both references are set by Init and cleared by Close. The branch helpers index
        /// m_ProjectExplorer directly, so they are only usable between those two calls.
        /// </summary>
        static frmMain m_MainForm;
        static TreeView m_ProjectExplorer;

        /// <summary>
        /// Each query reads every column of one table. All loaders except LoadConcrete then read
        /// columns by fixed position, so the column order of these tables must match the indexes
        /// used in the matching loader.
        /// </summary>
        static string m_SelectAllProjectsCommand = @"SELECT * FROM Projects";
        static string m_SelectAllStructuresCommand = @"SELECT * FROM Structures";
        static string m_SelectAllCasesCommand = @"SELECT * FROM Cases";
        static string m_SelectAllFoundationsCommand = @"SELECT * FROM Foundations";
        static string m_SelectAllGeotechnicalCommand = @"SELECT * FROM Geotechnical";
        static string m_SelectAllLoadCommand = @"SELECT * FROM Loads";
        static string m_SelectAllPerformanceCommand = @"SELECT * FROM Performance";
        static string m_SelectAllBackfillCommand = @"SELECT * FROM Backfill";
        static string m_SelectAllOutputDataCommand = @"SELECT * FROM OutputData";
        static string m_SelectAllReportCommand = @"SELECT * FROM Reports";
        static string m_SelectAllProjectMapCommand = @"SELECT * FROM ProjectMap";
        static string m_SelectAllStructureMapCommand = @"SELECT * FROM StructureMap";
        static string m_SelectAllConcrete = @"SELECT * FROM Concrete";

        /// <summary>
        /// Runs once, on the first use of the class, and subscribes to the database change event
        /// for the rest of the process. Close leaves this subscription in place, so a change after
        /// Close still rebuilds the tree through OnDatabaseChangedEvent.
        /// </summary>
        static CProjectExplorer()
        {
            CDatabase.DatabaseChangedEvent += OnDatabaseChangedEvent;
        }

        /// <summary>
        /// Writes each in-memory collection back through the CDatabase add routines, but only while
        /// the connection exists and is open; otherwise the call does nothing at all.
        /// </summary>
        public static void SaveDataToFile()
        {
            if (dbConnTORDERIO != null && dbConnTORDERIO.State == System.Data.ConnectionState.Open)
            {
                // Projects go first, then the project-structure links, then the standalone
                // records, and last the structure-case links, which carry the cases. The bool
                // results are not checked, so a failed step is only logged and the following steps
                // still run.
                SaveProjects();
                SaveProjectMap();
                SaveFoundations();
                SaveGeotechnical();
                SaveLoad();
                SavePerformance();
                SaveBackfill();
                SaveConcrete();
                SaveStructureCasesMap();
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch. When buildFromDatabase is true and the connection is
        /// open, it first reloads every collection; otherwise it redraws from whatever CSystemState
        /// already holds. newNodeSelectionMethod is handed unchanged to the state restore at the
        /// end.
        /// </summary>
        public static void Init(bool buildFromDatabase, TreeStateContainer.NewNodeHandlingMethod newNodeSelectionMethod)
        {
            TreeStateContainer tsc = new TreeStateContainer();

            // On the very first call m_ProjectExplorer is still null, so no earlier state is
            // stored and the TreeStateContainer starts empty.
            if (m_ProjectExplorer != null)
            {
                // BeginUpdate stops repainting while the old nodes are removed and the new ones
                // appended; the EndUpdate at the end of the method repaints once.
                m_ProjectExplorer.BeginUpdate();
                tsc.storeTreeState(m_ProjectExplorer);
            }

            // The form and tree are fetched again on every call, which is how Init recovers after
            // Close has set both references to null.
            m_MainForm = CSystemState.MainForm;
            m_ProjectExplorer = m_MainForm.treeProjects;
            // Every old node is dropped and the tree is rebuilt rather than patched. The stored
            // tree state is what carries expansion across the rebuild.
            m_ProjectExplorer.Nodes.Clear();
            m_ProjectExplorer.CheckBoxes = false;

            // Put in the dummy Project Collection node
            m_ProjectExplorer.Nodes.Add(@"Projects");
            // The root menu is set on the TreeView as a whole. Each project, structure, case and
            // record node built below receives its own menu through its constructor.
            m_ProjectExplorer.ContextMenuStrip = m_MainForm.contextMenuRootNode;

            // Bring in the data from the database
            if (buildFromDatabase && dbConnTORDERIO != null && dbConnTORDERIO.State == System.Data.ConnectionState.Open)
            {
                // The order matters. LoadCases looks up foundation, geotechnical, load,
                // performance, backfill and concrete records by ID, so those tables must be loaded
                // first. LoadProjectMap needs projects and structures, and LoadStructureMap needs
                // structures and cases. The bool results are ignored here too.
                LoadProjects();
                LoadStructures();
                LoadFoundations();
                LoadGeotechnical();
                LoadLoad();
                LoadPerformance();
                LoadBackfill();
                LoadConcrete();
                LoadCases();
                LoadOutputData();
                LoadReports();
                LoadProjectMap();
                LoadStructureMap();
            }

            // Create the tree of projects and fill it with the present project collection data
            foreach (KeyValuePair<long, CProject> kvp in CSystemState.ProjectCollection)
            {
                // Projects sit directly under the root node at index 0. The returned index is the
                // new node's position, and it stays valid because nodes are only ever appended
                // during the build.
                int projectIndex = AddProjectBranch(kvp.Value);

                foreach (CStructure structure in kvp.Value.Structures)
                {
                    // A structure of another tool gets -1 and no node, and its cases are skipped
                    // along with it. The project node still appears even when none of its
                    // structures match the active tool.
                    int structureIndex = AddStructureBranch(projectIndex, structure);
                    if (structureIndex > -1)
                    {
                        // Fill the structure nodes with all the cases found in the the current project and structure	
                        foreach (CCase caseToAdd in structure.Cases)
                        {
                            AddCaseBranch(projectIndex, structureIndex, caseToAdd);
                        }
                    }
                }
            }
            // The restore runs after every node exists, so it can work against the rebuilt tree.
            // The state it restores was stored before the clear, or is empty on the first call.
            tsc.loadTreeState(m_ProjectExplorer, newNodeSelectionMethod);

            // Re-display the tree
            m_ProjectExplorer.EndUpdate();
        }

        /// <summary>
        /// Empties the shared collections and both default records without touching the tree or the
        /// database. A later Init(false, ...) would then show only the root node.
        /// </summary>
        public static void ClearData()
        {
            CSystemState.DefaultCaseData = null;
            CSystemState.DefaultConcreteData = null;
            CSystemState.ProjectCollection.Clear();
            CSystemState.StructureCollection.Clear();
            CSystemState.FoundationCollection.Clear();
            CSystemState.GeotechnicalCollection.Clear();
            CSystemState.LoadCollection.Clear();
            CSystemState.PerformanceCollection.Clear();
            CSystemState.CaseCollection.Clear();
            CSystemState.OutputDataCollection.Clear();
            CSystemState.ReportCollection.Clear();
            CSystemState.ProjectMapCollection.Clear();
            CSystemState.StructureMapCollection.Clear();
            CSystemState.ConcreteCollection.Clear();
        }

        /// <summary>
        /// Wraps the project in a CProjectNode labelled with its name and appends it under the
        /// root. The returned index is what the structure and case helpers use to reach this node.
        /// </summary>
        private static int AddProjectBranch(CProject project)
        {
            CProjectNode pn = new CProjectNode(project, project.ProjectName, CSystemState.MainForm.contextMenuProjectNode);
            return m_ProjectExplorer.Nodes[0].Nodes.Add(pn);             
        }

        /// <summary>
        /// Returns the index of the new structure node under the given project. It returns -1 when
        /// the structure's type differs from CToolControl.ActiveTool; in that case the node is
        /// built but never attached.
        /// </summary>
        private static int AddStructureBranch(int projectNodeIndex, CStructure structure)
        {
            int nodeToReturn = -1;

            CStructureNode sn = new CStructureNode(structure, structure.StructureName, CSystemState.MainForm.contextMenuStructureNode);
            if (sn.Structure.StructureType == CToolControl.ActiveTool) // Only show the structures for the current software tool
            {
                nodeToReturn = m_ProjectExplorer.Nodes[0].Nodes[projectNodeIndex].Nodes.Add(sn); 
            }
            return nodeToReturn;            
        }

        /// <summary>
        /// Adds the case under the project and structure at the given indexes. It then adds one
        /// child for each linked record whose ID is found in its collection, in this order:
        /// foundation, geotechnical, load, performance, then backfill or concrete, then report. An
        /// ID with no entry simply leaves that child out.
        /// </summary>
        private static void AddCaseBranch(int projectNodeIndex, int structureNodeIndex, CCase caseToAdd)
        {
            // Create the case node and fill it with the appropriate analysis object 
            // nodes using the IDs found in the CCase data

            CCaseNode caseNode = new CCaseNode(caseToAdd, caseToAdd.CaseName, CSystemState.MainForm.contextMenuCaseNode);
            // caseIndex is the case's position among the structure's children. Each record child
            // below is reached through it.
            int caseIndex = m_ProjectExplorer.Nodes[0].Nodes[projectNodeIndex].Nodes[structureNodeIndex].Nodes.Add(caseNode);

            // The children are resolved from these IDs against the CSystemState collections at
            // build time, not from the record objects linked on the case.
            var FoundationID = caseToAdd.FoundationID;
            var GeotechnicalID = caseToAdd.GeotechnicalID;
            var LoadID = caseToAdd.LoadID;
            var PerformanceID = caseToAdd.PerformanceID;
            var BackfillID = caseToAdd.BackfillID;
            var ConcreteID = caseToAdd.ConcreteID;
            var OutputDataID = caseToAdd.OutputDataID;
            var ReportsID = caseToAdd.ReportsID;

            // Each lookup calls ContainsKey before the indexer, so a dangling ID adds no node and
            // raises no exception.
            if (CSystemState.FoundationCollection.ContainsKey(FoundationID))
            {
                CFoundation foundation = CSystemState.FoundationCollection[FoundationID];
                CFoundationNode foundationNode = new CFoundationNode(foundation, foundation.FoundationName, CSystemState.MainForm.contextMenuFoundationNode);
                m_ProjectExplorer.Nodes[0].Nodes[projectNodeIndex].Nodes[structureNodeIndex].Nodes[caseIndex].Nodes.Add(foundationNode);
            }

            if (CSystemState.GeotechnicalCollection.ContainsKey(GeotechnicalID))
            {
                CGeotechnical geotech = CSystemState.GeotechnicalCollection[GeotechnicalID];
                CGeotechnicalNode geotechnicalNode = new CGeotechnicalNode(geotech, geotech.Name, CSystemState.MainForm.contextMenuGeotechnicalNode);
                m_ProjectExplorer.Nodes[0].Nodes[projectNodeIndex].Nodes[structureNodeIndex].Nodes[caseIndex].Nodes.Add(geotechnicalNode);
            }
            
            if (CSystemState.LoadCollection.ContainsKey(LoadID))
            {
                CLoad load = CSystemState.LoadCollection[LoadID];
                CLoadNode loadNode = new CLoadNode(load, load.Name, CSystemState.MainForm.contextMenuLoadNode);
                m_ProjectExplorer.Nodes[0].Nodes[projectNodeIndex].Nodes[structureNodeIndex].Nodes[caseIndex].Nodes.Add(loadNode);
            }
            
            if (CSystemState.PerformanceCollection.ContainsKey(PerformanceID))
            {
                CPerformance performance = CSystemState.PerformanceCollection[PerformanceID];
                CPerformanceNode performanceNode = new CPerformanceNode(performance, performance.Name, CSystemState.MainForm.contextMenuPerformanceNode);
                m_ProjectExplorer.Nodes[0].Nodes[projectNodeIndex].Nodes[structureNodeIndex].Nodes[caseIndex].Nodes.Add(performanceNode);
            }

            // Backfill appears only for direct-embedded poles and concrete only for drilled
            // shafts. A case never shows both, even if both IDs resolve.
            if (caseToAdd.DirectEmbedded == PoleType.DirectEmbeddedPole && CSystemState.BackfillCollection.ContainsKey(BackfillID))
            {
                CBackfill backfill = CSystemState.BackfillCollection[BackfillID];
                CBackfillNode backfillNode = new CBackfillNode(backfill, backfill.BackfillName, CSystemState.MainForm.contextMenuBackfillNode);
                m_ProjectExplorer.Nodes[0].Nodes[projectNodeIndex].Nodes[structureNodeIndex].Nodes[caseIndex].Nodes.Add(backfillNode);
            }

            // For example, a case whose DirectEmbedded is DrilledShaft and whose ConcreteID is in
            // ConcreteCollection gets a concrete node here. The backfill test above failed for
            // that same case whatever its BackfillID held.
            if (caseToAdd.DirectEmbedded == PoleType.DrilledShaft && CSystemState.ConcreteCollection.ContainsKey(ConcreteID))
            {
                CConcrete concrete = CSystemState.ConcreteCollection[ConcreteID];
                CConcreteNode concreteNode = new CConcreteNode(concrete, concrete.ConcreteName, CSystemState.MainForm.contextMenuConcreteNode);
                m_ProjectExplorer.Nodes[0].Nodes[projectNodeIndex].Nodes[structureNodeIndex].Nodes[caseIndex].Nodes.Add(concreteNode);
            }
            
            // The report node comes last, after the pole-specific child, so a case with every link
            // resolved shows six children.
            if (CSystemState.ReportCollection.ContainsKey(ReportsID))
            {
                CReport report = CSystemState.ReportCollection[ReportsID];
                CReportNode reportNode = new CReportNode(report, report.Name, CSystemState.MainForm.contextMenuReportNode);
                m_ProjectExplorer.Nodes[0].Nodes[projectNodeIndex].Nodes[structureNodeIndex].Nodes[caseIndex].Nodes.Add(reportNode);
            }
        }       
        
        /// <summary>
        /// Drops only the form and tree references. The static collections and the event
        /// subscription stay, and the next Init fetches the form again from CSystemState.
        /// </summary>
        public static void Close()
        {
            m_ProjectExplorer = null;
            m_MainForm = null;
        }

        #region Load and Save Functions

        // Load and Save functions
        private static bool LoadProjects()
        {
            // Returns false only when the query itself fails. A row that fails to parse is logged
            // and skipped, and the result stays true.
            bool bRet = true;

            using (OleDbCommand cmd = new OleDbCommand(m_SelectAllProjectsCommand, dbConnTORDERIO))
            {

                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        // The collection is cleared only after ExecuteReader has succeeded. A
                        // failed query therefore leaves the previous projects in place, while a
                        // successful one replaces them completely.
                        CSystemState.ProjectCollection.Clear();
                        while (reader.Read())
                        {
                            // Because each row has its own try, one bad row costs only that
                            // project. Examples are a DBNull in a column read with GetString, or a
                            // repeated ProjectID that Add rejects.
                            try
                            {
                                // Create a project
                                CProject project = new CProject(true);

                                // Fill the data
                                project.ProjectID = reader.GetInt32(0);
                                // Columns are read by position: 0 is the ID, 1 the name, 2 the
                                // engineer, 3 and 4 the two times, 5 the comments, and 6 the
                                // units, stored as a 16-bit integer and cast to MeasurementUnits.
                                project.ProjectName = reader.GetString(1);
                                project.Engineer = reader.GetString(2);
                                project.StartTime = reader.GetDateTime(3);
                                project.ModifiedTime = reader.GetDateTime(4);
                                project.Comments = reader.GetString(5);
                                project.Units = (MeasurementUnits)reader.GetInt16(6);

                                // Add the project to the collection
                                CSystemState.ProjectCollection.Add(project.ProjectID, project);
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    bRet = false;
                    logger.Error(ex);
                }
            }
            return bRet;
        }       
        /// <summary>
        /// One try wraps the whole loop. The first exception stops the remaining projects and
        /// returns false, unlike the loaders, which skip only the single bad row.
        /// </summary>
        private static bool SaveProjects()
        {
            bool bRet = true;

            try
            {
                foreach (var project in CSystemState.ProjectCollection.Values)
                {
                    AddProject(project, false);
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                logger.Error(ex);
            }

            return bRet;
        }

        /// <summary>
        /// Follows the same pattern as LoadProjects. StructureType is read as a 32-bit integer and
        /// cast to ToolName, and AddStructureBranch compares it with the active tool to decide
        /// whether the structure is shown.
        /// </summary>
        private static bool LoadStructures()
        {
            bool bRet = true;

            using (OleDbCommand cmd = new OleDbCommand(m_SelectAllStructuresCommand, dbConnTORDERIO))
            {

                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        CSystemState.StructureCollection.Clear();
                        while (reader.Read())
                        {
                            try
                            {
                                // Create a structure
                                CStructure structure = new CStructure(true);

                                // Fill the data
                                structure.StructureID = reader.GetInt32(0);
                                structure.StructureName = reader.GetString(1);
                                structure.Description = reader.GetString(2);
                                structure.StructureType = (ToolName)reader.GetInt32(3);

                                // Add the structure to the collection
                                CSystemState.StructureCollection.Add(structure.StructureID, structure);
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    bRet = false;
                    logger.Error(ex);
                }
            }

            return bRet;
        }
        /// <summary>
        /// Reads the project-structure link table and adds each structure to its project's
        /// Structures list. It depends on ProjectCollection and StructureCollection having been
        /// loaded first.
        /// </summary>
        private static bool LoadProjectMap()
        {
            bool bRet = true;

            using (OleDbCommand cmd = new OleDbCommand(m_SelectAllProjectMapCommand, dbConnTORDERIO))
            {

                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        // Only the map collection is cleared here; the projects' Structures lists
                        // are not. In Init those lists belong to the project objects LoadProjects
                        // has just created.
                        CSystemState.ProjectMapCollection.Clear();
                        while (reader.Read())
                        {
                            try
                            {
                                // Create a mapping
                                CProjectMap mapping = new CProjectMap();

                                // Fill the data
                                mapping.ProjectMapID = reader.GetInt32(0);
                                mapping.ProjectID = reader.GetInt32(1);
                                mapping.StructureID = reader.GetInt32(2);

                                // Add the mapping to the collection
                                CSystemState.ProjectMapCollection.Add(mapping);

                                // Map projects to structures
                                CProject project = CSystemState.ProjectCollection[mapping.ProjectID];
                                // If either indexer throws for an ID with no entry, the per-row
                                // catch logs it and reading moves to the next row. The Contains
                                // test keeps a repeated link from listing the same structure
                                // twice.
                                CStructure structure = CSystemState.StructureCollection[mapping.StructureID];
                                if (project != null && !project.Structures.Contains(structure))
                                {
                                    project.Structures.Add(structure);
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    bRet = false;
                }
            }

            return bRet;
        }       
        /// <summary>
        /// Replays each project-structure link through AddStructure, using the resolved project and
        /// structure objects. Structures reach AddStructure only through this loop, since
        /// SaveDataToFile has no separate structure step.
        /// </summary>
        private static bool SaveProjectMap()
        {
            bool bRet = true;

            try
            {
                // Each entry is looked up again in the project and structure collections. If a
                // lookup throws, the single surrounding catch ends the loop for every remaining
                // link.
                foreach (var map in CSystemState.ProjectMapCollection)
                {
                    var projectID = map.ProjectID;
                    var structureID = map.StructureID;

                    // Update the data
                    CProject pr = CSystemState.ProjectCollection[projectID];
                    CStructure st = CSystemState.StructureCollection[structureID];
                    AddStructure(pr, st, false);
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                logger.Error(ex);
            }

            return bRet;
        }
        
        /// <summary>
        /// Works like LoadProjectMap but for structure-case links, filling each structure's Cases
        /// list, so it must run after LoadStructures and LoadCases. The default case is kept out of
        /// CaseCollection, so a link pointing at it finds no entry there.
        /// </summary>
        private static bool LoadStructureMap()
        {
            bool bRet = true;

            using (OleDbCommand cmd = new OleDbCommand(m_SelectAllStructureMapCommand, dbConnTORDERIO))
            {

                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        CSystemState.StructureMapCollection.Clear();
                        while (reader.Read())
                        {
                            try
                            {
                                // Create a mapping
                                CStructureMap mapping = new CStructureMap();

                                // Fill the data
                                mapping.StructureMapID = reader.GetInt32(0);
                                mapping.StructureID = reader.GetInt32(1);
                                mapping.CaseID = reader.GetInt32(2);

                                // Add the mapping to the collection
                                CSystemState.StructureMapCollection.Add(mapping);

                                // Map Structures to cases
                                CStructure structure = CSystemState.StructureCollection[mapping.StructureID];
                                CCase _case = CSystemState.CaseCollection[mapping.CaseID];
                                // The Contains check keeps a duplicated link row from listing the
                                // same case twice under one structure. Without it, Init would give
                                // that case two nodes in the tree.
                                if (structure != null && !structure.Cases.Contains(_case))
                                {
                                    structure.Cases.Add(_case);
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    bRet = false;
                }
            }

            return bRet;
        }
        
        /// <summary>
        /// Unlike the other loaders, this one resolves columns by name with GetOrdinal before the
        /// first Read, so column order does not matter. A missing column makes GetOrdinal throw;
        /// the outer catch logs it and returns false with the collection already cleared.
        /// </summary>
        private static bool LoadConcrete()
        {
            bool bRet = true;

            using (OleDbCommand cmd = new OleDbCommand(m_SelectAllConcrete, dbConnTORDERIO))
            {
                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        CSystemState.ConcreteCollection.Clear();
                        int Column_ID = reader.GetOrdinal("ID");
                        int Column_Name = reader.GetOrdinal("Name");
                        int Column_ConcreteStrength = reader.GetOrdinal("ConcreteStrength");
                        int Column_SteelYieldStrength = reader.GetOrdinal("SteelYieldStrength");
                        int Column_TieSteelYieldStrength = reader.GetOrdinal("TieSteelYieldStrength");
                        int Column_Cover = reader.GetOrdinal("Cover");
                        int Column_LonBar = reader.GetOrdinal("LonBarSize");
                        int Column_TieBar = reader.GetOrdinal("TieBarSize");
                        int Column_ShearStressMethod = reader.GetOrdinal("ShearStressMethod");
                        int Column_BarMultiple = reader.GetOrdinal("BarMultiple");
                        int Column_FullLengthAnchorBar = reader.GetOrdinal("FullLengthAnchorBar");
                        int Column_AnchorBoltCircleDiameter = reader.GetOrdinal("AnchorBoltCircleDiameter");
                        int Column_MinLongitudinalSteelRatioMethod = reader.GetOrdinal("MinLongitudinalSteelRatioMethod");
                        int Column_NumberFullLengthAnchorBolts = reader.GetOrdinal("NumberFullLengthAnchorBolts");
                        while (reader.Read())
                        {
                            try
                            {
                                // Create a concrete entry
                                CConcrete concrete = new CConcrete(true);

                                // Fill the data
                                concrete.UID = reader.GetInt32(Column_ID);
                                concrete.Name = reader.GetString(Column_Name);
                                // The two-argument GetDouble calls pass the matching property of
                                // the freshly built CConcrete as their second argument. Whatever
                                // the constructor set is offered for that column.
                                concrete.ConcreteStrength = reader.GetDoubleOrNaN(Column_ConcreteStrength);
                                concrete.LongitudinalSteelStrength = reader.GetDouble(Column_SteelYieldStrength, concrete.LongitudinalSteelStrength);
                                concrete.TieSteelStrength = reader.GetDouble(Column_TieSteelYieldStrength, concrete.TieSteelStrength);
                                concrete.Cover = reader.GetDoubleOrNaN(Column_Cover);
                                // The bar columns hold IDs that are matched against
                                // CConcreteBar.Bars. An ID with no match leaves the bar at
                                // FirstOrDefault's default value.
                                concrete.LongBar = CConcreteBar.Bars.FirstOrDefault(b => b.ID == reader.GetInt32(Column_LonBar));
                                concrete.TieBar = CConcreteBar.Bars.FirstOrDefault(b => b.ID == reader.GetInt32(Column_TieBar));
                                concrete.ShearStressMethod = (CConcrete.ShearStress)reader.GetInt32(Column_ShearStressMethod);
                                // A value is copied only when it is stored as an int. A DBNull or
                                // any other stored type leaves BarMultiple as the constructor set
                                // it, and the anchor bolt count below follows the same rule.
                                if (reader.GetValue(Column_BarMultiple).GetType().Equals(typeof(int))) concrete.BarMultiple = reader.GetInt32(Column_BarMultiple);
                                concrete.FullLengthAnchorBar = reader.GetBoolean(Column_FullLengthAnchorBar);
                                concrete.AnchorBoltCircleDiameter = reader.GetDoubleOrNaN(Column_AnchorBoltCircleDiameter);
                                concrete.MinLongitudinalSteelRatioMethod = reader.GetDouble(Column_MinLongitudinalSteelRatioMethod, concrete.MinLongitudinalSteelRatioMethod);
                                if (reader.GetValue(Column_NumberFullLengthAnchorBolts).GetType().Equals(typeof(int))) concrete.NAnchorBolts = reader.GetInt32(Column_NumberFullLengthAnchorBolts);
                                // Save the default one to the system

                                if (concrete.Name.Equals("(DEFAULT)", StringComparison.OrdinalIgnoreCase))
                                {
                                    CSystemState.DefaultConcreteData = concrete;
                                }
                                else
                                {
                                    // Add the concrete to the collection
                                    CSystemState.ConcreteCollection.Add(concrete.UID, concrete);
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        }
                        reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    bRet = false;
                }
            }

            return bRet;
        }
        
        /// <summary>
        /// Writes only ConcreteCollection, so DefaultConcreteData, which LoadConcrete keeps outside
        /// that collection, is not passed to AddConcrete by this step.
        /// </summary>
        private static bool SaveConcrete()
        {
            bool bRet = true;

            try
            {
                foreach (CConcrete c in CSystemState.ConcreteCollection.Values)
                {
                    AddConcrete(c, false);
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                logger.Error(ex);
            }

            return bRet;
        }


        /// <summary>
        /// Builds the cases and links each one to its records by ID, so the six record tables must
        /// already be loaded. Afterwards it makes sure a default case exists.
        /// </summary>
        private static bool LoadCases()
        {
            bool bRet = true;

            using (OleDbCommand cmd = new OleDbCommand(m_SelectAllCasesCommand, dbConnTORDERIO))
            {

                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        // DefaultCaseData is not reset here. The fallback after the loop therefore
                        // creates a default only when none is held yet, whether from this load or
                        // an earlier one.
                        CSystemState.CaseCollection.Clear();
                        while (reader.Read())
                        {
                            try
                            {
                                // Create a case
                                CCase caseToAdd = new CCase(true);

                                // Fill the data
                                caseToAdd.CaseID = reader.GetInt32(0);
                                caseToAdd.CaseName = reader.GetString(1);
                                // A null description becomes an empty string. The name in column 1
                                // has no such guard, so a null name fails the whole row.
                                if (reader.IsDBNull(2)) caseToAdd.Description = "";
                                else caseToAdd.Description = reader.GetString(2);
                                // The 16-bit pole type read here is what AddCaseBranch later uses
                                // to choose between a backfill child and a concrete child.
                                caseToAdd.DirectEmbedded = (PoleType)reader.GetInt16(3);
                                // The record IDs are read as 32-bit values and widened to Int64
                                // for the lookups below. The output data and report IDs are stored
                                // on the case as plain IDs instead of being resolved to objects.
                                Int64 foundationID = reader.GetInt32(4);
                                Int64 geoID = reader.GetInt32(5);
                                Int64 loadID = reader.GetInt32(6);
                                Int64 performanceID = reader.GetInt32(7);
                                caseToAdd.OutputDataID = reader.GetInt32(8);
                                caseToAdd.ReportsID = reader.GetInt32(9);
                                caseToAdd.LastDepthOfEmbedment = reader.GetDoubleOrNaN(10);
                                caseToAdd.SideShearSpring = reader.GetBoolean(11);
                                caseToAdd.BaseShearSpring = reader.GetBoolean(12);
                                caseToAdd.BaseMomentSpring = reader.GetBoolean(13);
                                caseToAdd.LockLibraries = reader.GetBoolean(14);
                                // Columns 16 and 17 are read with the two-argument GetInt32 and 0
                                // as the second argument, unlike the four IDs above, which use the
                                // plain reader call.
                                Int64 backfillID = reader.GetInt32(16, 0);
                                Int64 concreteID = reader.GetInt32(17, 0);

                                // Every link is assigned explicitly, and set to null when its ID
                                // has no entry, so a missing record never leaves the link unset.
                                if (CSystemState.FoundationCollection.ContainsKey(foundationID))
                                    caseToAdd.Foundation = CSystemState.FoundationCollection[foundationID];
                                else
                                    caseToAdd.Foundation = null;

                                if (CSystemState.GeotechnicalCollection.ContainsKey(geoID))
                                    caseToAdd.Geotechnical = CSystemState.GeotechnicalCollection[geoID];
                                else
                                    caseToAdd.Geotechnical = null;

                                if (CSystemState.LoadCollection.ContainsKey(loadID))
                                    caseToAdd.Load = CSystemState.LoadCollection[loadID];
                                else
                                    caseToAdd.Load = null;

                                if (CSystemState.PerformanceCollection.ContainsKey(performanceID))
                                    caseToAdd.Performance = CSystemState.PerformanceCollection[performanceID];
                                else
                                    caseToAdd.Performance = null;

                                if (CSystemState.BackfillCollection.ContainsKey(backfillID))
                                    caseToAdd.Backfill = CSystemState.BackfillCollection[backfillID];
                                else
                                    caseToAdd.Backfill = null;

                                if (CSystemState.ConcreteCollection.ContainsKey(concreteID))
                                    caseToAdd.Concrete = CSystemState.ConcreteCollection[concreteID];
                                else
                                    caseToAdd.Concrete = null;

                                // A null state means the case has not completed any step, so it is
                                // set to SequenceState.None. Read after the links, whose setters
                                // mark the case LibraryChanged.
                                if (!reader.IsDBNull(15))
                                    caseToAdd.LastCompletedState = (SequenceState)reader.GetInt16(15);
                                else
                                    caseToAdd.LastCompletedState = SequenceState.None;

                                // Save the unnamed one to the system
                                if (caseToAdd.CaseName.ToLower() == @"unnamed")
                                {
                                    // ToLower makes the match case-insensitive, so "Unnamed" also
                                    // becomes the default. The default goes to DefaultCaseData
                                    // instead of CaseCollection, so it never appears in the tree,
                                    // and its pole type is forced to INVALID.
                                    CSystemState.DefaultCaseData = caseToAdd;                            
                                    caseToAdd.DirectEmbedded = PoleType.INVALID;

                                    // Special Case: for some reason the "Unnamed case was tagged with a geotechical ID, 
                                    // giving it some data instead of nothing at all... fix this.
                                    if (caseToAdd.Foundation != null ||
                                        caseToAdd.Geotechnical != null ||
                                        caseToAdd.Load != null ||
                                        caseToAdd.Performance != null)
                                    {
                                        caseToAdd.Foundation = null;
                                        caseToAdd.Geotechnical = null;
                                        caseToAdd.Load = null;
                                        caseToAdd.Performance = null;

                                        // UpdateCase is reached only when at least one of the four
                                        // links had to be cleared. A default that already arrives
                                        // empty causes no write call.
                                        UpdateCase(caseToAdd);
                                    }
                                }
                                else
                                {
                                    // Add the Case to the collection
                                    CSystemState.CaseCollection.Add(caseToAdd.CaseID, caseToAdd);
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        }
                        // If there is no default case data create one and add it
                        // to ensure it is saved with the database
                        if (CSystemState.DefaultCaseData == null)
                        {
                            // This runs only after the whole table has been read. It fires only
                            // when no default is held, which includes the case of an empty Cases
                            // table.
                            CSystemState.DefaultCaseData = new CCase(false);
                            AddCase(CSystemState.DefaultCaseData, true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    bRet = false;
                }
            }

            return bRet;
        }

        
        /// <summary>
        /// Cases are passed to AddCase only through this loop, each paired with its structure
        /// through the overload that takes a structure. A case with no structure link is not passed
        /// to AddCase here.
        /// </summary>
        private static bool SaveStructureCasesMap()
        {
            bool bRet = true;

            try
            {
                foreach(var map in CSystemState.StructureMapCollection)
                {
                    var caseID = map.CaseID;
                    var structureID = map.StructureID;
                    // The lookup goes through CaseCollection, so the default case, which is held
                    // outside it, never travels this path. A failed lookup ends the loop through
                    // the single catch.
                    var casedat = CSystemState.CaseCollection[caseID];

                    // Update the data
                    AddCase(CSystemState.StructureCollection[structureID], casedat, false);
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                logger.Error(ex);
            }

            return bRet;
        }

        /// <summary>
        /// Public, unlike the other loaders, so it can be called on its own. It replaces
        /// FoundationCollection but does not relink existing cases, whose Foundation objects still
        /// point at the previous instances.
        /// </summary>
        public static bool LoadFoundations()
        {
            bool bRet = true;

            using (OleDbCommand cmd = new OleDbCommand(m_SelectAllFoundationsCommand, dbConnTORDERIO))
            {

                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        CSystemState.FoundationCollection.Clear();
                        while (reader.Read())
                        {
                            try
                            {
                                // Create a foundation
                                CFoundation foundation = new CFoundation(true);

                                // Fill the data
                                foundation.FoundationID = reader.GetInt32(0);
                                foundation.FoundationName = reader.GetString(1);
                                // Column 2 is a boolean, columns 3 to 6 are doubles read through
                                // GetDoubleOrNaN, and column 7 is a 16-bit integer cast to
                                // PoleType.
                                foundation.TORDERIOCalculatesEl = reader.GetBoolean(2);
                                foundation.El = reader.GetDoubleOrNaN(3);
                                foundation.AboveGround = reader.GetDoubleOrNaN(4);
                                foundation.DepthOfEmbedment = reader.GetDoubleOrNaN(5);
                                foundation.DiameterOfShaft = reader.GetDoubleOrNaN(6);
                                foundation.FoundationPoleType = (PoleType)reader.GetInt16(7);

                                // Add the foundation to the collection
                                CSystemState.FoundationCollection.Add(foundation.FoundationID, foundation);
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    bRet = false;
                }
            }

            return bRet;
        }        
        /// <summary>
        /// Same single-try pattern as SaveProjects: one exception ends the loop for every remaining
        /// foundation and returns false.
        /// </summary>
        private static bool SaveFoundations()
        {
            bool bRet = true;

            try
            {
                foreach (var foundat in CSystemState.FoundationCollection.Values)
                {
                    AddFoundation(foundat, false);
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                logger.Error(ex);
            }

            return bRet;
        }
        /// <summary>
        /// Loads each geotechnical record, then runs a second parameterized query per record to
        /// read its layers. The entry is added to the collection before its layers are read, so a
        /// layer failure leaves it in place with whatever layers were filled.
        /// </summary>
        private static bool LoadGeotechnical()
        {
            bool bRet = true;

            using (OleDbCommand cmd = new OleDbCommand(m_SelectAllGeotechnicalCommand, dbConnTORDERIO))
            {

                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        CSystemState.GeotechnicalCollection.Clear();
                        while (reader.Read())
                        {
                            try
                            {
                                // Create a geotechnical entry
                                CGeotechnical geotechnical = new CGeotechnical(true);

                                // Fill the data
                                geotechnical.GeotechnicalID = reader.GetInt32(0);
                                geotechnical.Name = reader.GetString(1);
                                geotechnical.DepthToWater = reader.GetDoubleOrNaN(2);
                                // NominalProperties is read with the two-argument GetInt32 and 0,
                                // the same way as the backfill and concrete IDs in LoadCases.
                                geotechnical.NominalProperties = reader.GetInt32(3, 0);

                                // Add the geotechnical entry to the collection
                                CSystemState.GeotechnicalCollection.Add(geotechnical.GeotechnicalID, geotechnical);

                                // OleDb binds "?" placeholders by position, so the parameter name
                                // serves only as a label. The ORDER BY on depth fixes the order in
                                // which layer numbers are assigned.
                                using (OleDbCommand cmdLayer = new OleDbCommand(@"SELECT * FROM GeotechnicalLayers WHERE GeotechnicalID = ? ORDER BY DepthToBottomOfLayer ASC;", dbConnTORDERIO))
                                {
                                    cmdLayer.Parameters.Add("@GeotechnicalID", OleDbType.Integer).Value = geotechnical.GeotechnicalID;
                                    using (OleDbDataReader readerLayer = cmdLayer.ExecuteReader())
                                    {
                                        // layerNo is the zero-based slot in Layers, and the
                                        // layer's LayerNo is one higher. For example, layers with
                                        // bottoms at 5, 12 and 20 come back in that order, land in
                                        // slots 0, 1 and 2, and get LayerNo 1, 2 and 3.
                                        int layerNo = 0;
                                        while (readerLayer.Read())
                                        {
                                            try
                                            {
                                                // layerNo advances only after a layer has been
                                                // stored. A row that throws before that point gives
                                                // its slot and its LayerNo to the next good layer,
                                                // so no gap is left.
                                                CGeotechnicalLayer layer = new CGeotechnicalLayer(true);
                                                layer.GeotechnicalLayerID = readerLayer.GetInt32(0);
                                                layer.GeotechnicalID = readerLayer.GetInt32(1);
                                                // Column 2 of the layer row is not read; the number
                                                // comes from the sorted position instead of the
                                                // stored value.
                                                layer.LayerNo = layerNo + 1;
                                                layer.LayerType = (LayerTypes)readerLayer.GetInt16(3);
                                                layer.DepthToBottomOfLayer = readerLayer.GetDoubleOrNaN(4);
                                                layer.TotalWeight = readerLayer.GetDoubleOrNaN(5);
                                                layer.Pressure = readerLayer.GetDoubleOrNaN(6);
                                                layer.FrictionAngle = readerLayer.GetDoubleOrNaN(7);
                                                layer.ShearStrength = readerLayer.GetDoubleOrNaN(8);
                                                layer.AdhesionFactor = readerLayer.GetDoubleOrNaN(9);
                                                layer.RockShearStrength = readerLayer.GetDoubleOrNaN(10);

                                                // Add the layer to the geotechnical entry
                                                geotechnical.Layers[layerNo++] = layer;
                                            }
                                            catch (Exception ex)
                                            {
                                                logger.Error(ex);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    bRet = false;
                }
            }
            return bRet;
        }        
        /// <summary>
        /// Each record, including its Layers, is handed to AddGeotechnical. The loop itself writes
        /// no layer rows separately, and one try covers all records.
        /// </summary>
        private static bool SaveGeotechnical()
        {
            bool bRet = true;

            try
            {
                foreach (var geo in CSystemState.GeotechnicalCollection.Values)
                {
                    AddGeotechnical(geo, false);
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                logger.Error(ex);
            }

            return bRet;
        }
        /// <summary>
        /// Uses the same two-level pattern as LoadGeotechnical. Each load row is added first, then
        /// its LoadLayer rows are read sorted by LoadNumber and stored through the CLoad indexer.
        /// </summary>
        private static bool LoadLoad()
        {
            bool bRet = true;

            using (OleDbCommand cmd = new OleDbCommand(m_SelectAllLoadCommand, dbConnTORDERIO))
            {

                try
                {
                    using (OleDbDataReader readerLoad = cmd.ExecuteReader())
                    {
                        CSystemState.LoadCollection.Clear();
                        while (readerLoad.Read())
                        {
                            try
                            {
                                CLoad load = new CLoad(true);
                                load.LoadID = readerLoad.GetInt32(0);
                                load.Name = readerLoad.GetString(1);
                                // Version is read as a 16-bit integer and cast to ToolName, while
                                // StructureType in LoadStructures is read as a 32-bit integer.
                                load.Version = (ToolName)readerLoad.GetInt16(2);
                                CSystemState.LoadCollection.Add(load.LoadID, load);

                                using (OleDbCommand cmdLoadLayer = new OleDbCommand(@"SELECT * FROM LoadLayer WHERE LoadID = ? ORDER BY LoadNumber;", dbConnTORDERIO))
                                {
                                    cmdLoadLayer.Parameters.Add("@LoadID", OleDbType.Integer).Value = load.LoadID;
                                    using (OleDbDataReader readerLoadLayer = cmdLoadLayer.ExecuteReader())
                                    {
                                        // As with geotechnical layers, the slot index advances
                                        // only after a successful store, so a failed row does not
                                        // leave a gap in the load's indexer.
                                        int layerNo = 0;
                                        while (readerLoadLayer.Read())
                                        {
                                            try
                                            {
                                                // Fill header data
                                                CLoadLayer layer = new CLoadLayer(load, true);
                                                // Each layer is built with its parent load. Column 1
                                                // is skipped, and the stored LoadNumber in column 2
                                                // is kept, unlike geotechnical layers, whose number
                                                // is recomputed.
                                                layer.LoadLayerID = readerLoadLayer.GetInt32(0);
                                                layer.LoadNumber = readerLoadLayer.GetInt16(2);
                                                layer.Name = readerLoadLayer.GetString(3);

                                                // Columns 4 to 15 form four groups of shear, moment
                                                // and axial values, in this order: plain, Up, TLComp
                                                // and TLUp.
                                                layer.ShearLoad = readerLoadLayer.GetDoubleOrNaN(4);
                                                layer.Moment = readerLoadLayer.GetDoubleOrNaN(5);
                                                layer.AxialLoad = readerLoadLayer.GetDoubleOrNaN(6);

                                                layer.UpShearLoad = readerLoadLayer.GetDoubleOrNaN(7);
                                                layer.UpMoment = readerLoadLayer.GetDoubleOrNaN(8);
                                                layer.UpAxialLoad = readerLoadLayer.GetDoubleOrNaN(9);

                                                layer.TLCompShearLoad = readerLoadLayer.GetDoubleOrNaN(10);
                                                layer.TLCompMoment = readerLoadLayer.GetDoubleOrNaN(11);
                                                layer.TLCompAxialLoad = readerLoadLayer.GetDoubleOrNaN(12);

                                                layer.TLUpShearLoad = readerLoadLayer.GetDoubleOrNaN(13);
                                                layer.TLUpMoment = readerLoadLayer.GetDoubleOrNaN(14);
                                                layer.TLUpAxialLoad = readerLoadLayer.GetDoubleOrNaN(15);

                                                // Add the layer to the load
                                                load[layerNo++] = layer;
                                            }
                                            catch (Exception ex)
                                            {
                                                logger.Error(ex);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    bRet = false;
                }
            }

            return bRet;
        }


        /// <summary>
        /// Hands each load, with its layers reachable through its indexer, to AddLoad. The single
        /// try ends the loop at the first exception.
        /// </summary>
        private static bool SaveLoad()
        {
            bool bRet = true;

            try
            {
                foreach (var load in CSystemState.LoadCollection.Values)
                {
                    AddLoad(load, false);
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                logger.Error(ex);
            }

            return bRet;
        }
        /// <summary>
        /// A single-table loader: four doubles in columns 2 to 5, keyed by PerformanceID. LoadCases
        /// resolves a case's performance link against this collection.
        /// </summary>
        private static bool LoadPerformance()
        {
            bool bRet = true;

            using (OleDbCommand cmd = new OleDbCommand(m_SelectAllPerformanceCommand, dbConnTORDERIO))
            {

                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        CSystemState.PerformanceCollection.Clear();
                        while (reader.Read())
                        {
                            try
                            {
                                // Create a performance entry
                                CPerformance performance = new CPerformance(true);

                                // Fill the data
                                performance.PerformanceID = reader.GetInt32(0);
                                performance.Name = reader.GetString(1);
                                performance.TotalDeflection = reader.GetDoubleOrNaN(2);
                                performance.TotalRotation = reader.GetDoubleOrNaN(3);
                                performance.NonrecoverableDeflection = reader.GetDoubleOrNaN(4);
                                performance.NonrecoverableRotation = reader.GetDoubleOrNaN(5);

                                // Add the performance entry to the collection
                                CSystemState.PerformanceCollection.Add(performance.PerformanceID, performance);
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    bRet = false;
                }
            }

            return bRet;
        }
        
        /// <summary>
        /// Passes each performance record to AddPerformance inside one try, so the first exception
        /// ends the loop and returns false.
        /// </summary>
        private static bool SavePerformance()
        {
            bool bRet = true;

            try
            {
                foreach (var foundat in CSystemState.PerformanceCollection.Values)
                {
                    AddPerformance(foundat, false);
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                logger.Error(ex);
            }

            return bRet;
        }
        
        /// <summary>
        /// Reads the backfill rows into BackfillCollection. LoadCases then resolves each case's
        /// backfill ID against it, and AddCaseBranch shows the result only for direct-embedded
        /// poles.
        /// </summary>
        private static bool LoadBackfill()
        {
            bool bRet = true;

            using (OleDbCommand cmd = new OleDbCommand(m_SelectAllBackfillCommand, dbConnTORDERIO))
            {

                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        CSystemState.BackfillCollection.Clear();
                        while (reader.Read())
                        {
                            try
                            {
                                // Create a backfill entry
                                CBackfill backfill = new CBackfill(true);

                                // Fill the data
                                backfill.BackfillID = reader.GetInt32(0);
                                backfill.BackfillName = reader.GetString(1);
                                // Column 2 is a boolean, and columns 3 to 9 are doubles read
                                // through GetDoubleOrNaN.
                                backfill.BackfillSoil = reader.GetBoolean(2);

                                backfill.DrillDiameter = reader.GetDoubleOrNaN(3);
                                backfill.AnnulusThickness = reader.GetDoubleOrNaN(4);
                                backfill.TotalUnitWeight = reader.GetDoubleOrNaN(5);
                                backfill.Pressuremeter = reader.GetDoubleOrNaN(6);
                                backfill.FrictionAngle = reader.GetDoubleOrNaN(7);
                                backfill.ShearStrength = reader.GetDoubleOrNaN(8);
                                backfill.ConcreteStrength = reader.GetDoubleOrNaN(9);

                                // Add the backfill entry to the collection
                                CSystemState.BackfillCollection.Add(backfill.BackfillID, backfill);
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    bRet = false;
                }
            }

            return bRet;
        }
        /// <summary>
        /// Passes each backfill record to AddBackfill inside one try, so one exception stops the
        /// rest of the backfill records.
        /// </summary>
        private static bool SaveBackfill()
        {
            bool bRet = true;

            try
            {
                foreach (var backfat in CSystemState.BackfillCollection.Values)
                {
                    AddBackfill(backfat, false);
                }
            }
            catch (Exception ex)
            {
                bRet = false;
                logger.Error(ex);
            }

            return bRet;
        }
        

        /// <summary>
        /// Loads the output records keyed by OutputDataID. Each record also carries its CaseID in
        /// column 14, while the case itself holds the OutputDataID, so the link is stored on both
        /// sides.
        /// </summary>
        private static bool LoadOutputData()
        {
            bool bRet = true;

            using (OleDbCommand cmd = new OleDbCommand(m_SelectAllOutputDataCommand, dbConnTORDERIO))
            {

                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        CSystemState.OutputDataCollection.Clear();
                        while (reader.Read())
                        {
                            try
                            {
                                // Create an output data set
                                COutputData outputdataset = new COutputData(true);

                                // Fill the data
                                outputdataset.OutputDataID = reader.GetInt32(0);
                                outputdataset.Name = reader.GetString(1);
                                // DateRun and the four plot columns have no null guard, so a row
                                // with a null in any of them is logged and skipped.
                                outputdataset.DateRun = reader.GetDateTime(2);
                                outputdataset.ControllingLoadLayerID = reader.GetInt32(3);
                                outputdataset.NominalShear = reader.GetDoubleOrNaN(4);
                                outputdataset.NominalMoment = reader.GetDoubleOrNaN(5);
                                outputdataset.ActualDisplacement = reader.GetDoubleOrNaN(6);
                                outputdataset.ActualRotation = reader.GetDoubleOrNaN(7);
                                outputdataset.ActualNRDisplacement = reader.GetDoubleOrNaN(8);
                                outputdataset.ActualNRRotation = reader.GetDoubleOrNaN(9);
                                outputdataset.PlotDeflection = reader.GetString(10);
                                outputdataset.PlotShear = reader.GetString(11);
                                outputdataset.PlotMoment = reader.GetString(12);
                                outputdataset.PlotPressure = reader.GetString(13);
                                outputdataset.CaseID = reader.GetInt32(14);
                                outputdataset.NominalVertical = reader.GetDoubleOrNaN(15);
                                outputdataset.DesignVertical = reader.GetDoubleOrNaN(16);
                                outputdataset.DesignShear = reader.GetDoubleOrNaN(17);
                                outputdataset.DesignMoment = reader.GetDoubleOrNaN(18);

                                // Add the output data set to the collection
                                CSystemState.OutputDataCollection.Add(outputdataset.OutputDataID, outputdataset);
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    bRet = false;
                }
            }

            return bRet;
        }
        
        /// <summary>
        /// Reports are keyed by ReportsID, the same value a case stores. AddCaseBranch looks that
        /// value up here to attach a report node under the case.
        /// </summary>
        private static bool LoadReports()
        {
            bool bRet = true;

            using (OleDbCommand cmd = new OleDbCommand(m_SelectAllReportCommand, dbConnTORDERIO))
            {

                try
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        CSystemState.ReportCollection.Clear();
                        while (reader.Read())
                        {
                            try
                            {
                                // Create a report
                                CReport report = new CReport(true);

                                // Fill the data
                                report.ReportsID = reader.GetInt32(0);
                                report.Name = reader.GetString(1);
                                report.DateRun = reader.GetDateTime(2);
                                report.Report = reader.GetString(3);

                                // Add the report to the collection
                                CSystemState.ReportCollection.Add(report.ReportsID, report);
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    bRet = false;
                }
            }

            return bRet;
        }

        #endregion

        /// <summary>
        /// Handles CDatabase.DatabaseChangedEvent by rebuilding the tree from the in-memory
        /// collections without rereading any table. It passes ExpandParent as the node handling
        /// method for the state restore.
        /// </summary>
        public static void OnDatabaseChangedEvent()
        {
            Init(false, TreeStateContainer.NewNodeHandlingMethod.ExpandParent);
        }
    }
}
