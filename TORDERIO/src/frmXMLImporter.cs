using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TORDERIO
{
    public partial class frmXMLImporter : Form
    {
        /// <summary>
        /// Placeholder shown in the value grid for a field that only one of the two sides has.
        /// </summary>
        private const string NULL_DATATABLE_STRING = "------";
        /// <summary>
        /// Smallest width, in pixels, that the splitter logic leaves to the panes on either side of
        /// the vertical splitter.
        /// </summary>
        private const int MIN_TABLE_WIDTH = 200;
        /// <summary>
        /// Smallest height, in pixels, that the splitter logic leaves to the panes above and below
        /// the horizontal splitter.
        /// </summary>
        private const int MIN_TABLE_HEIGHT = 200;

        /// <summary>
        /// Field initializers run before this body, so all fifteen category parent nodes and both
        /// dictionaries already exist when they are mapped below.
        /// </summary>
        public frmXMLImporter(frmMain owner)
            : base()
        {
            InitializeComponent();

            Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
            Owner = owner;

            // Each current category parent is paired with its import twin in both directions. This
            // lets IsNameUsed reach the opposite list for top-level items such as foundations or
            // projects, whose parents are these nodes.
            CurrentAndImportToEachOtherMap[ProjectParentCurrent] = ProjectParentImport;
            CurrentAndImportToEachOtherMap[FoundationParentCurrent] = FoundationParentImport;
            CurrentAndImportToEachOtherMap[GeotechnicalParentCurrent] = GeotechnicalParentImport;
            CurrentAndImportToEachOtherMap[LoadParentCurrent] = LoadParentImport;
            CurrentAndImportToEachOtherMap[PerformanceParentCurrent] = PerformanceParentImport;

            CurrentAndImportToEachOtherMap[ProjectParentImport] = ProjectParentCurrent;
            CurrentAndImportToEachOtherMap[FoundationParentImport] = FoundationParentCurrent;
            CurrentAndImportToEachOtherMap[GeotechnicalParentImport] = GeotechnicalParentCurrent;
            CurrentAndImportToEachOtherMap[LoadParentImport] = LoadParentCurrent;
            CurrentAndImportToEachOtherMap[PerformanceParentImport] = PerformanceParentCurrent;

            // The category parents of both source trees map to the same result parent, so
            // selecting a category heading in any tree selects the heading of that category in the
            // other two.
            InitializeResultMap();
        }

        /// <summary>
        /// Seeds the result map with the category parents only. BuildResultTree clears the map and
        /// calls this again on every rebuild, so these ten entries are the only ones carried from
        /// one rebuild to the next.
        /// </summary>
        private void InitializeResultMap()
        {
            CurrentAndImportToResultMap[ProjectParentCurrent] = ProjectParentResult;
            CurrentAndImportToResultMap[FoundationParentCurrent] = FoundationParentResult;
            CurrentAndImportToResultMap[GeotechnicalParentCurrent] = GeotechnicalParentResult;
            CurrentAndImportToResultMap[LoadParentCurrent] = LoadParentResult;
            CurrentAndImportToResultMap[PerformanceParentCurrent] = PerformanceParentResult;

            CurrentAndImportToResultMap[ProjectParentImport] = ProjectParentResult;
            CurrentAndImportToResultMap[FoundationParentImport] = FoundationParentResult;
            CurrentAndImportToResultMap[GeotechnicalParentImport] = GeotechnicalParentResult;
            CurrentAndImportToResultMap[LoadParentImport] = LoadParentResult;
            CurrentAndImportToResultMap[PerformanceParentImport] = PerformanceParentResult;
        }

        /// <summary>
        /// Symmetric pairing of current and import nodes. For every same-named pair, both node→twin
        /// and twin→node entries exist, because UpdateCollisionType writes both. A node without a
        /// twin has no key, and many methods test ContainsKey to decide whether an item collides.
        /// </summary>
        private Dictionary<ImportTreeNode, ImportTreeNode> CurrentAndImportToEachOtherMap = new Dictionary<ImportTreeNode, ImportTreeNode>();
        /// <summary>
        /// Maps current and import nodes to the node that stands for them in the result tree. Both
        /// members of a merged pair can map to the same result node, and GetAssocatedSelections
        /// relies on this when it searches the map by value.
        /// </summary>
        private Dictionary<ImportTreeNode, ImportTreeNode> CurrentAndImportToResultMap = new Dictionary<ImportTreeNode, ImportTreeNode>();

        private void frmXMLImporter_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Registers with the system's top-most form list only while TopMost is set. VisibleChanged
        /// registers and removes the form whatever TopMost is.
        /// </summary>
        private void frmXMLImporter_Activated(object sender, EventArgs e)
        {
            if (TopMost)
            {
                CSystemState.addFormToTopMostList(this);
            }
        }

        /// <summary>
        /// Node most recently passed to UpdateSelection. The context-menu handlers act on it, and
        /// UpdateResutTree reselects it after every rebuild.
        /// </summary>
        private ImportTreeNode selectedNode;
        /// <summary>
        /// While this is true, UpdateResutTree returns at once. A burst of inclusion changes,
        /// during Run or inside ProjectNode_InclustionMethodChanged, then leads to a single rebuild
        /// at the end instead of one rebuild per change.
        /// </summary>
        private bool suspendResultRedraw;

        #region Building Trees
        /// <summary>
        /// Entry point of the dialog. It loads the file, builds and pairs the trees, applies the
        /// defaults, shows the dialog modally and returns its result. The result is OK only when
        /// the dialog was closed through Accept.
        /// </summary>
        public DialogResult Run(string fileName)
        {
            Importer = new CXmlImporter();
            Importer.LoadFile(fileName);

            // The case-equality mode is switched for the whole life of the dialog, so the Equals
            // comparison in UpdateCollisionType runs under it. The previous mode is put back after
            // ShowDialog returns.
            CaseEqualsModes old = CSystemState.CaseEqualsMode;
            CSystemState.CaseEqualsMode = CaseEqualsModes.CheckLibraryData;

            suspendResultRedraw = true;

            // BuildCurrentTree runs before any import children have been added. The two
            // Update...Collision passes below run once both trees are filled; they pair the
            // matching nodes and wire the inclusion-change handler.
            BuildCurrentTree();
            BuildImportTree();
            BuildResultTree();

            UpdateCurrentTreeCollision();
            UpdateImportTreeCollision();

            // The current tree is handled first and the import tree second. For an exact pair, the
            // current node becomes Merge and then its import twin does too. For differing data,
            // only the import node is renamed.
            ApplyAutomaticCollisionHandling(treeCurrent.Nodes, true);
            ApplyAutomaticCollisionHandling(treeImport.Nodes, true);

            // Redraw is re-enabled before the one explicit rebuild, because every UpdateResutTree
            // call made while building returned without doing anything.
            suspendResultRedraw = false;

            UpdateResutTree();

            // Reset here so that FormClosing treats any close other than Accept as unsaved.
            DialogResult = DialogResult.None;
            DialogResult result = ShowDialog(Owner);

            CSystemState.CaseEqualsMode = old;

            return result;
        }

        /// <summary>
        /// Gives a default choice to nodes the user has not decided on yet, meaning those still
        /// Unknown or Trivial; every other method is left alone, so running this again does not
        /// undo an explicit choice. An exact collision becomes Merge and a node with no collision
        /// becomes Trivial. A differing import node is renamed to the first free suggested name,
        /// which also marks its current twin AltRenamed. When recursive is false, only the given
        /// level is touched.
        /// </summary>
        private void ApplyAutomaticCollisionHandling(TreeNodeCollection nodes, bool recursive)
        {
            foreach (object o in nodes)
            {
                ImportTreeNode node = o as ImportTreeNode;

                if (node != null && node.TORDERIODataSelection != null)
                {
                    if (node.InclusionMethod == CXmlImporter.InclusionMethod.Unknown || node.InclusionMethod == CXmlImporter.InclusionMethod.Trivial)
                    {
                        if (node.CollisionType == CXmlImporter.CollisionType.Exact)
                        {
                            node.InclusionMethod = CXmlImporter.InclusionMethod.Merge;
                        }
                        else if (node.CollisionType == CXmlImporter.CollisionType.DataDiffers)
                        {
                            // A differing node in the current tree keeps its name and its method
                            // here; only the import side gets the suggested name.
                            if (node.TreeView == treeImport)
                            {
                                RenameNode(node, GetSuggestedName(node));
                            }
                        }
                        else
                        {
                            node.InclusionMethod = CXmlImporter.InclusionMethod.Trivial;
                        }
                    }
                }

                // Nodes without a data section are skipped above but are still descended into, so
                // the children under the category parents are reached.
                if (recursive)
                {
                    ApplyAutomaticCollisionHandling(node.Nodes, recursive);
                }
            }
        }

        /// <summary>
        /// Classifies node against its same-named twin. The result is Exact when the node's data
        /// section equals the twin's, DataDiffers when they differ, and None when there is no twin.
        /// The matching context menu is attached for the two collision kinds; for None, the node's
        /// menu stays as it was. A non-null twin is also recorded in both directions in the pairing
        /// map, which overwrites any earlier entries for these two keys.
        /// </summary>
        private void UpdateCollisionType(ImportTreeNode node, ImportTreeNode existing)
        {
            if (existing != null && node.DataSection.Equals(existing.TORDERIODataSelection))
            {
                node.CollisionType = CXmlImporter.CollisionType.Exact;
            }
            else if (existing != null)
            {
                node.CollisionType = CXmlImporter.CollisionType.DataDiffers;

            }
            else
            {
                node.CollisionType = CXmlImporter.CollisionType.None;
            }

            switch (node.CollisionType)
            {
                case CXmlImporter.CollisionType.Exact:
                    node.ContextMenuStrip = cmsExactMatch;
                    break;

                case CXmlImporter.CollisionType.DataDiffers:
                    node.ContextMenuStrip = cmsDataDiffers;
                    break;
            }

            if (node != null && existing != null)
            {
                CurrentAndImportToEachOtherMap[node] = existing;
                CurrentAndImportToEachOtherMap[existing] = node;
            }
        }

        /// <summary>
        /// Fills the Current tree from the in-memory system state. Projects nest their structures
        /// and then their cases, while each library item sits directly under its category parent.
        /// </summary>
        private void BuildCurrentTree()
        {
            treeCurrent.Nodes.Add(ProjectParentCurrent);
            treeCurrent.Nodes.Add(FoundationParentCurrent);
            treeCurrent.Nodes.Add(GeotechnicalParentCurrent);
            treeCurrent.Nodes.Add(LoadParentCurrent);
            treeCurrent.Nodes.Add(PerformanceParentCurrent);

            foreach (CProject project in CSystemState.ProjectCollection.Values)
            {
                ImportTreeNode projectNode = new ImportTreeNode(project);
                ProjectParentCurrent.TORDERIODataNodes.Add(projectNode);

                foreach (CStructure structure in project.Structures)
                {
                    ImportTreeNode structureNode = new ImportTreeNode(structure);
                    projectNode.TORDERIODataNodes.Add(structureNode);

                    foreach (CCase aCase in structure.Cases)
                    {
                        structureNode.TORDERIODataNodes.Add(new ImportTreeNode(aCase));
                    }
                }
            }

            foreach (CFoundation foundation in CSystemState.FoundationCollection.Values)
            {
                ImportTreeNode foundationNode = new ImportTreeNode(foundation);
                FoundationParentCurrent.TORDERIODataNodes.Add(foundationNode);

                // Pairing is by name: the importer is asked for its item with this item's name,
                // and that item is looked for under the import category parent.
                CFADDataTreeNode test = FoundationParentImport.TORDERIODataNodes.Find(Importer.GetFoundationByName(foundation.Name));
                if (test != null && test is ImportTreeNode)
                {
                    UpdateCollisionType(foundationNode, (ImportTreeNode)test);
                }
            }

            foreach (CGeotechnical geotechnical in CSystemState.GeotechnicalCollection.Values)
            {
                ImportTreeNode geotechnicalNode = new ImportTreeNode(geotechnical);
                GeotechnicalParentCurrent.TORDERIODataNodes.Add(geotechnicalNode);

                CFADDataTreeNode test = GeotechnicalParentImport.Find(Importer.GetGeotechnicalByName(geotechnical.Name));
                if (test != null && test is ImportTreeNode)
                {
                    UpdateCollisionType(geotechnicalNode, (ImportTreeNode)test);
                }
            }

            foreach (CLoad load in CSystemState.LoadCollection.Values)
            {
                ImportTreeNode loadNode = new ImportTreeNode(load);
                LoadParentCurrent.TORDERIODataNodes.Add(loadNode);

                CFADDataTreeNode test = LoadParentImport.Find(Importer.GetLoadByName(load.Name));
                if (test != null && test is ImportTreeNode)
                {
                    UpdateCollisionType(loadNode, (ImportTreeNode)test);
                }
            }

            foreach (CPerformance performance in CSystemState.PerformanceCollection.Values)
            {
                ImportTreeNode performanceNode = new ImportTreeNode(performance);
                PerformanceParentCurrent.TORDERIODataNodes.Add(performanceNode);

                CFADDataTreeNode test = PerformanceParentImport.Find(Importer.GetPerformanceByName(performance.Name));
                if (test != null && test is ImportTreeNode)
                {
                    UpdateCollisionType(performanceNode, (ImportTreeNode)test);
                }
            }
        }

        /// <summary>
        /// Mirror of BuildCurrentTree for the data read from the file. Each imported library item
        /// is looked up by name in the system state so it can be paired with the current item of
        /// the same name.
        /// </summary>
        private void BuildImportTree()
        {
            treeImport.Nodes.Add(ProjectParentImport);
            treeImport.Nodes.Add(FoundationParentImport);
            treeImport.Nodes.Add(GeotechnicalParentImport);
            treeImport.Nodes.Add(LoadParentImport);
            treeImport.Nodes.Add(PerformanceParentImport);

            foreach (CProject project in Importer.projects)
            {
                ImportTreeNode projectNode = new ImportTreeNode(project);
                ProjectParentImport.TORDERIODataNodes.Add(projectNode);

                foreach (CStructure structure in project.Structures)
                {
                    ImportTreeNode structureNode = new ImportTreeNode(structure);
                    projectNode.TORDERIODataNodes.Add(structureNode);

                    foreach (CCase aCase in structure.Cases)
                    {
                        structureNode.TORDERIODataNodes.Add(new ImportTreeNode(aCase));
                    }
                }
            }

            foreach (CFoundation foundation in Importer.foundations.Values)
            {
                ImportTreeNode foundationNode = new ImportTreeNode(foundation);
                FoundationParentImport.TORDERIODataNodes.Add(foundationNode);

                CFADDataTreeNode test = FoundationParentCurrent.Find(CSystemState.getFoundationByName(foundation.Name));
                if (test != null && test is ImportTreeNode)
                {
                    UpdateCollisionType(foundationNode, (ImportTreeNode)test);
                }
            }

            foreach (CGeotechnical geotechnical in Importer.geotechnicals.Values)
            {
                ImportTreeNode geotechnicalNode = new ImportTreeNode(geotechnical);
                GeotechnicalParentImport.TORDERIODataNodes.Add(geotechnicalNode);

                CFADDataTreeNode test = GeotechnicalParentCurrent.Find(CSystemState.getGeotechnicalByName(geotechnical.Name));
                if (test != null && test is ImportTreeNode)
                {
                    UpdateCollisionType(geotechnicalNode, (ImportTreeNode)test);
                }
            }

            foreach (CLoad load in Importer.loads.Values)
            {
                ImportTreeNode loadNode = new ImportTreeNode(load);
                LoadParentImport.TORDERIODataNodes.Add(loadNode);

                CFADDataTreeNode test = LoadParentImport.Find(CSystemState.getLoadByName(load.Name));
                if (test != null && test is ImportTreeNode)
                {
                    UpdateCollisionType(loadNode, (ImportTreeNode)test);
                }
            }

            foreach (CPerformance performance in Importer.performances.Values)
            {
                ImportTreeNode performanceNode = new ImportTreeNode(performance);
                PerformanceParentImport.TORDERIODataNodes.Add(performanceNode);

                CFADDataTreeNode test = PerformanceParentCurrent.Find(CSystemState.getPerfomanceByName(performance.Name));
                if (test != null && test is ImportTreeNode)
                {
                    UpdateCollisionType(performanceNode, (ImportTreeNode)test);
                }
            }
        }

        /// <summary>
        /// Resets the Result tree to its five empty category parents and resets the result map to
        /// its parent-only entries. UpdateResutTree calls this before it adds everything back, so
        /// nothing from the previous rebuild survives except the tree state that TreeStateContainer
        /// restores.
        /// </summary>
        private void BuildResultTree()
        {
            CurrentAndImportToResultMap.Clear();
            InitializeResultMap();

            // The same five result parent objects are used for the form's whole lifetime. They are
            // detached from the tree and their children cleared before they are added again.
            treeResult.Nodes.Clear();

            ProjectParentResult.TORDERIODataNodes.Clear();
            FoundationParentResult.TORDERIODataNodes.Clear();
            GeotechnicalParentResult.TORDERIODataNodes.Clear();
            LoadParentResult.TORDERIODataNodes.Clear();
            PerformanceParentResult.TORDERIODataNodes.Clear();

            treeResult.Nodes.Add(ProjectParentResult);
            treeResult.Nodes.Add(FoundationParentResult);
            treeResult.Nodes.Add(GeotechnicalParentResult);
            treeResult.Nodes.Add(LoadParentResult);
            treeResult.Nodes.Add(PerformanceParentResult);
        }

        /// <summary>
        /// Pairs each current item with the file's item of the same name once both trees exist.
        /// Project nodes and their structure nodes, but not case nodes, get the inclusion-change
        /// handler. A choice on a project therefore re-pairs its structures, and a choice on a
        /// structure re-pairs its cases.
        /// </summary>
        private void UpdateCurrentTreeCollision()
        {
            foreach (CProject current in CSystemState.ProjectCollection.Values)
            {
                // The current project node is found by its object, and its import twin through the
                // importer's lookup by name.
                CFADDataTreeNode test = ProjectParentCurrent.Find(current);
                CFADDataTreeNode importProject = ProjectParentImport.Find(Importer.GetProjectByName(current.Name));

                if (test != null && test is ImportTreeNode && importProject != null && importProject is ImportTreeNode)
                {
                    UpdateCollisionType((ImportTreeNode)test, (ImportTreeNode)importProject);
                }
                ((ImportTreeNode)test).InclustionMethodChanged += new ImportTreeNode.InclusionChangedHandler(ProjectNode_InclustionMethodChanged);
                // Structure nodes are subscribed as well, so that a structure's own inclusion
                // change re-pairs its cases.
                foreach (CFADDataTreeNode node in test.TORDERIODataNodes)
                {
                    ((ImportTreeNode)node).InclustionMethodChanged += new ImportTreeNode.InclusionChangedHandler(ProjectNode_InclustionMethodChanged);
                }
            }

            foreach (CFoundation foundation in CSystemState.FoundationCollection.Values)
            {
                CFADDataTreeNode test = FoundationParentCurrent.Find(foundation);
                CFADDataTreeNode import = FoundationParentImport.Find(Importer.GetFoundationByName(foundation.Name));

                if (test != null && test is ImportTreeNode && import != null && import is ImportTreeNode)
                {
                    UpdateCollisionType((ImportTreeNode)test, (ImportTreeNode)import);
                }
            }

            foreach (CGeotechnical geotechnical in CSystemState.GeotechnicalCollection.Values)
            {
                CFADDataTreeNode test = GeotechnicalParentCurrent.Find(geotechnical);
                CFADDataTreeNode import = GeotechnicalParentImport.Find(Importer.GetGeotechnicalByName(geotechnical.Name));

                if (test != null && test is ImportTreeNode && import != null && import is ImportTreeNode)
                {
                    UpdateCollisionType((ImportTreeNode)test, (ImportTreeNode)import);
                }
            }

            foreach (CLoad load in CSystemState.LoadCollection.Values)
            {
                CFADDataTreeNode test = LoadParentCurrent.Find(load);
                CFADDataTreeNode test2 = LoadParentImport.Find(Importer.GetLoadByName(load.Name));

                if (test != null && test is ImportTreeNode && test2 != null && test2 is ImportTreeNode)
                {
                    UpdateCollisionType((ImportTreeNode)test, (ImportTreeNode)test2);
                }
            }

            foreach (CPerformance performance in CSystemState.PerformanceCollection.Values)
            {
                CFADDataTreeNode test = PerformanceParentCurrent.Find(performance);
                CFADDataTreeNode test2 = PerformanceParentImport.Find(Importer.GetPerformanceByName(performance.Name));

                if (test != null && test is ImportTreeNode && test2 != null && test2 is ImportTreeNode)
                {
                    UpdateCollisionType((ImportTreeNode)test, (ImportTreeNode)test2);
                }
            }
        }

        /// <summary>
        /// The same pass run from the import side. UpdateCollisionType writes both directions, so
        /// the pairs made here match those made in UpdateCurrentTreeCollision, but each side gets
        /// its own collision type and context menu. Import project and structure nodes also get the
        /// handler, so a change on either side of a pair triggers re-pairing.
        /// </summary>
        private void UpdateImportTreeCollision()
        {
            foreach (CProject current in Importer.projects)
            {
                CFADDataTreeNode test = ProjectParentImport.Find(current);
                CFADDataTreeNode import = ProjectParentCurrent.Find(CSystemState.getProjectByName(current.Name));

                if (test != null && test is ImportTreeNode && import != null && import is ImportTreeNode)
                {
                    UpdateCollisionType((ImportTreeNode)test, (ImportTreeNode)import);
                }
                ((ImportTreeNode)test).InclustionMethodChanged += new ImportTreeNode.InclusionChangedHandler(ProjectNode_InclustionMethodChanged);
                foreach (CFADDataTreeNode node in test.TORDERIODataNodes)
                {
                    ((ImportTreeNode)node).InclustionMethodChanged += new ImportTreeNode.InclusionChangedHandler(ProjectNode_InclustionMethodChanged);
                }
            }

            foreach (CFoundation foundation in Importer.foundations.Values)
            {
                CFADDataTreeNode test = FoundationParentImport.Find(foundation);
                CFADDataTreeNode current = FoundationParentCurrent.Find(CSystemState.getFoundationByName(foundation.Name));

                if (test != null && test is ImportTreeNode && current != null && current is ImportTreeNode)
                {
                    UpdateCollisionType((ImportTreeNode)test, (ImportTreeNode)current);
                }
            }

            foreach (CGeotechnical geotechnical in Importer.geotechnicals.Values)
            {
                CFADDataTreeNode test = GeotechnicalParentImport.Find(geotechnical);
                CFADDataTreeNode current = GeotechnicalParentCurrent.Find(CSystemState.getGeotechnicalByName(geotechnical.Name));

                if (test != null && test is ImportTreeNode && current != null && current is ImportTreeNode)
                {
                    UpdateCollisionType((ImportTreeNode)test, (ImportTreeNode)current);
                }
            }

            foreach (CLoad load in Importer.loads.Values)
            {
                CFADDataTreeNode test = LoadParentImport.Find(load);
                CFADDataTreeNode current = LoadParentCurrent.Find(CSystemState.getLoadByName(load.Name));

                if (test != null && test is ImportTreeNode && current != null && current is ImportTreeNode)
                {
                    UpdateCollisionType((ImportTreeNode)test, (ImportTreeNode)current);
                }
            }

            foreach (CPerformance performance in Importer.performances.Values)
            {
                CFADDataTreeNode test = PerformanceParentImport.Find(performance);
                CFADDataTreeNode current = PerformanceParentCurrent.Find(CSystemState.getPerfomanceByName(performance.Name));

                if (test != null && test is ImportTreeNode && current != null && current is ImportTreeNode)
                {
                    UpdateCollisionType((ImportTreeNode)test, (ImportTreeNode)current);
                }
            }
        }

        /// <summary>
        /// Rebuilds the Result tree from scratch out of the current inclusion methods. Each current
        /// project comes first and is followed right away by its paired import project. Then each
        /// current library item comes, followed by its paired import item. Finally come the import
        /// projects and items that have no pair. An excluded node reuses its twin's result node
        /// when that twin was already added, so merged children end up under a single parent.
        /// </summary>
        private void UpdateResutTree()
        {
            if (suspendResultRedraw)
            {
                return;
            }

            // BeginUpdate and EndUpdate wrap the whole rebuild, so the tree is repainted once
            // rather than for every node that is added.
            treeResult.BeginUpdate();

            TreeStateContainer container = new TreeStateContainer();
            container.storeTreeState(this.treeResult);

            BuildResultTree();

            foreach (ImportTreeNode projectNode in ProjectParentCurrent.TORDERIODataNodes)
            {
                ImportTreeNode resultNode = AddNodeToResultTree(projectNode, ProjectParentResult);
                // Example: after Keep This on the import twin, the current project is Omit. Its
                // twin has no result node yet in this rebuild, so the call returns null and the
                // current structures are skipped; the import project is then added with its own
                // children.
                if (resultNode != null)
                {
                    foreach (ImportTreeNode structureNode in projectNode.TORDERIODataNodes)
                    {
                        ImportTreeNode resultNode2 = AddNodeToResultTree(structureNode, resultNode);
                        if (resultNode2 != null)
                        {
                            foreach (ImportTreeNode caseNode in structureNode.TORDERIODataNodes)
                            {
                                AddNodeToResultTree(caseNode, resultNode2);
                            }
                        }
                    }
                }

                // Example: a current project P and its import twin are both set to Merge. Current
                // P gets a new result node R. AddImportProjectNodeToResult finds import P excluded
                // and maps it to R, then adds the import structures under R; a structure that is
                // merged itself reuses its twin's node under R.
                if (CurrentAndImportToEachOtherMap.ContainsKey(projectNode))
                {
                    AddImportProjectNodeToResult(CurrentAndImportToEachOtherMap[projectNode]);
                }
            }

            // Each current library item is followed immediately by its twin, so a renamed or
            // superseding import item is listed right next to the item it collides with.
            foreach (ImportTreeNode foundationNode in FoundationParentCurrent.TORDERIODataNodes)
            {
                AddNodeToResultTree(foundationNode, FoundationParentResult);
                if (CurrentAndImportToEachOtherMap.ContainsKey(foundationNode))
                {
                    AddNodeToResultTree(CurrentAndImportToEachOtherMap[foundationNode], FoundationParentResult);
                }
            }

            foreach (ImportTreeNode geotechnicalNode in GeotechnicalParentCurrent.TORDERIODataNodes)
            {
                AddNodeToResultTree(geotechnicalNode, GeotechnicalParentResult);
                if (CurrentAndImportToEachOtherMap.ContainsKey(geotechnicalNode))
                {
                    AddNodeToResultTree(CurrentAndImportToEachOtherMap[geotechnicalNode], GeotechnicalParentResult);
                }
            }

            foreach (ImportTreeNode loadNode in LoadParentCurrent.TORDERIODataNodes)
            {
                AddNodeToResultTree(loadNode, LoadParentResult);
                if (CurrentAndImportToEachOtherMap.ContainsKey(loadNode))
                {
                    AddNodeToResultTree(CurrentAndImportToEachOtherMap[loadNode], LoadParentResult);
                }
            }

            foreach (ImportTreeNode performanceNode in PerformanceParentCurrent.TORDERIODataNodes)
            {
                AddNodeToResultTree(performanceNode, PerformanceParentResult);
                if (CurrentAndImportToEachOtherMap.ContainsKey(performanceNode))
                {
                    AddNodeToResultTree(CurrentAndImportToEachOtherMap[performanceNode], PerformanceParentResult);
                }
            }

            // Unpaired import projects and items come after all current ones. Within each
            // category, existing data is therefore listed before new data.
            foreach (ImportTreeNode projectNode in ProjectParentImport.TORDERIODataNodes)
            {
                if (!CurrentAndImportToEachOtherMap.ContainsKey(projectNode))
                {
                    AddImportProjectNodeToResult(projectNode);
                }
            }

            foreach (ImportTreeNode foundationNode in FoundationParentImport.TORDERIODataNodes)
            {
                if (!CurrentAndImportToEachOtherMap.ContainsKey(foundationNode))
                {
                    AddNodeToResultTree(foundationNode, FoundationParentResult);
                }
            }

            foreach (ImportTreeNode geotechnicalNode in GeotechnicalParentImport.TORDERIODataNodes)
            {
                if (!CurrentAndImportToEachOtherMap.ContainsKey(geotechnicalNode))
                {
                    AddNodeToResultTree(geotechnicalNode, GeotechnicalParentResult);
                }
            }

            foreach (ImportTreeNode loadNode in LoadParentImport.TORDERIODataNodes)
            {
                if (!CurrentAndImportToEachOtherMap.ContainsKey(loadNode))
                {
                    AddNodeToResultTree(loadNode, LoadParentResult);
                }
            }

            foreach (ImportTreeNode performanceNode in PerformanceParentImport.TORDERIODataNodes)
            {
                if (!CurrentAndImportToEachOtherMap.ContainsKey(performanceNode))
                {
                    AddNodeToResultTree(performanceNode, PerformanceParentResult);
                }
            }

            // The result nodes that the selection pointed to were replaced by the rebuild, so the
            // links are looked up again for selectedNode.
            UpdateSelection(selectedNode);

            // Restores the tree state captured before the rebuild. The selection is then applied
            // again so that all three trees and the grid agree with selectedNode.
            container.loadTreeState(this.treeResult);

            UpdateSelection(selectedNode);

            treeResult.EndUpdate();
        }

        /// <summary>
        /// Returns true when name matches a sibling other than node itself, or any child of the
        /// parent's twin in the other tree, the node's own twin included. The parent must be an
        /// ImportTreeNode with an entry in the pairing map. Category parents always have one; a
        /// structure or case has one only while its parent project or structure is paired. Example:
        /// checking "Pile (2)" for an import foundation scans the other import foundations and all
        /// current foundations.
        /// </summary>
        public bool IsNameUsed(string name, ImportTreeNode node)
        {
            ImportTreeNode parent = node.Parent as ImportTreeNode;
            ImportTreeNode otherParent = null;
            if (parent != null)
            {
                otherParent = CurrentAndImportToEachOtherMap[parent];
            }

            bool isNameUsed = false;
            if (parent != null && otherParent != null)
            {
                foreach (ImportTreeNode child in parent.TORDERIODataNodes)
                {
                    if (child != node)
                    {
                        // Both the stored name and the displayed text are compared, because a
                        // renamed node's text differs from its data name until Accept writes the
                        // text back into the name.
                        if (child.TORDERIODataSelection.Name == name || child.Text == name)
                        {
                            isNameUsed = true;
                            break;
                        }
                    }
                }

                if (!isNameUsed)
                {
                    foreach (ImportTreeNode child in otherParent.TORDERIODataNodes)
                    {
                        if (child.TORDERIODataSelection.Name == name || child.Text == name)
                        {
                            isNameUsed = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                throw new Exception("Cannot rename an element who's parent is not an Import Node or doesn't have a colission with an import node");
            }

            return isNameUsed;
        }

        /// <summary>
        /// Returns null when the name is acceptable, and otherwise the message for the first check
        /// that fails. The checks run in this order: more than 50 characters, a clash reported by
        /// IsNameUsed, then characters that CSystemState.IsAlphanumeric rejects, which are listed
        /// one per line. The 50-character limit is the same cap that GetSuggestedName cuts names
        /// to.
        /// </summary>
        public string IsRenameValid(string name, ImportTreeNode node)
        {
            string errorString = null;

            if (name.Length > 50)
            {
                errorString = "The name must be " + 50 + " characters or fewer (currently " + name.Length + " characters).";
            }
            else if (IsNameUsed(name, node))
            {
                errorString = "The name is already in use";
            }
            else if (!CSystemState.IsAlphanumeric(name))
            {
                errorString = "The name contains the following illegal characters:\n";
                foreach (char c in CSystemState.GetIllegalCharacters(name))
                {
                    errorString += "\n" + c;
                }
            }

            return errorString;
        }

        /// <summary>
        /// Runs when the inclusion method of a project or structure node changes, and re-pairs that
        /// node's children. The children are paired with same-named children of the twin only when
        /// the node is Merge, Omit or Supercede; in those cases btnAccept moves the children from
        /// one parent into the other. Otherwise the children lose any twin and become plain Trivial
        /// items.
        /// </summary>
        private void ProjectNode_InclustionMethodChanged(ImportTreeNode node, CXmlImporter.InclusionMethod previousMethod)
        {
            // The previous flag is restored rather than cleared. When this handler fires while
            // redraw is already suspended, as it can during Run, the rebuild stays deferred to
            // whoever suspended it.
            bool old = suspendResultRedraw;
            suspendResultRedraw = true;

            ImportTreeNode importMapNode = null;
            if (CurrentAndImportToEachOtherMap.ContainsKey(node))
            {
                importMapNode = CurrentAndImportToEachOtherMap[node];
            }

            // Every existing pairing of a child is removed in both directions before the child is
            // re-paired, so a child never keeps a twin from an earlier choice.
            foreach (ImportTreeNode structure in node.Nodes)
            {
                if (CurrentAndImportToEachOtherMap.ContainsKey(structure))
                {
                    ImportTreeNode structureOtherParent = CurrentAndImportToEachOtherMap[structure];
                    CurrentAndImportToEachOtherMap.Remove(structure);

                    if (structureOtherParent != null && CurrentAndImportToEachOtherMap.ContainsKey(structureOtherParent))
                    {
                        CurrentAndImportToEachOtherMap.Remove(structureOtherParent);
                    }
                }

                if (importMapNode != null && (node.InclusionMethod == CXmlImporter.InclusionMethod.Merge || node.InclusionMethod == CXmlImporter.InclusionMethod.Omit || node.InclusionMethod == CXmlImporter.InclusionMethod.Supercede))
                {
                    ImportTreeNode importMap = null;
                    foreach (ImportTreeNode importStructure in importMapNode.TORDERIODataNodes)
                    {
                        // Matching is by displayed text, so a child that was renamed earlier
                        // matches under its new name. If no child matches, importMap stays null
                        // and UpdateCollisionType marks the child as None.
                        if (importStructure.Text == structure.Text)
                        {
                            importMap = importStructure;

                            if (CurrentAndImportToResultMap.ContainsKey(importStructure))
                            {
                                // The child takes over its twin's result node. The next rebuild
                                // clears this entry, and AddNodeToResultTree sets it again.
                                CurrentAndImportToResultMap[structure] = CurrentAndImportToResultMap[importStructure];
                            }

                            break;
                        }
                    }

                    UpdateCollisionType(structure, importMap);
                }
                else
                {
                    // The parent is not combined with its twin, so its children are treated as new
                    // items with no twin.
                    structure.CollisionType = CXmlImporter.CollisionType.None;
                    structure.InclusionMethod = CXmlImporter.InclusionMethod.Trivial;
                }
            }

            // Only the direct children get the automatic defaults here.
            ApplyAutomaticCollisionHandling(node.Nodes, false);

            suspendResultRedraw = old;
            UpdateResutTree();
        }

        /// <summary>
        /// Adds an import project, with its structures and cases, to the result. Any node set to
        /// Omit is skipped, together with everything under it. Each level continues only when the
        /// level above it produced a result node, and that node may be a twin's node that
        /// AddNodeToResultTree reused. Merged import structures therefore fall under the current
        /// project's result node. Returns the project's result node, or null.
        /// </summary>
        private ImportTreeNode AddImportProjectNodeToResult(ImportTreeNode sourceNode)
        {
            ImportTreeNode resultNode = null;
            if (sourceNode.InclusionMethod != CXmlImporter.InclusionMethod.Omit)
            {
                resultNode = AddNodeToResultTree(sourceNode, ProjectParentResult);
            }

            if (resultNode != null)
            {
                CurrentAndImportToResultMap[sourceNode] = resultNode;

                foreach (ImportTreeNode structureNode in sourceNode.TORDERIODataNodes)
                {
                    ImportTreeNode resultNode2 = null;
                    if (structureNode.InclusionMethod != CXmlImporter.InclusionMethod.Omit)
                    {
                        resultNode2 = AddNodeToResultTree(structureNode, resultNode);
                    }

                    if (resultNode2 != null)
                    {
                        CurrentAndImportToResultMap[structureNode] = resultNode2;

                        foreach (ImportTreeNode caseNode in structureNode.TORDERIODataNodes)
                        {
                            ImportTreeNode resultNode3 = null;
                            if (caseNode.InclusionMethod != CXmlImporter.InclusionMethod.Omit)
                            {
                                resultNode3 = AddNodeToResultTree(caseNode, resultNode2);
                            }

                            if (resultNode3 != null)
                            {
                                CurrentAndImportToResultMap[caseNode] = resultNode3;
                            }
                        }
                    }
                }
            }

            return resultNode;
        }

        /// <summary>
        /// Decides whether sourceNode appears in the result. An included node gets a fresh result
        /// node, built on the same data section and appended under addToNode. An excluded node
        /// reuses its twin's result node if the twin was already added in this rebuild; otherwise
        /// it yields null, and the callers then skip its whole subtree.
        /// </summary>
        private ImportTreeNode AddNodeToResultTree(ImportTreeNode sourceNode, ImportTreeNode addToNode)
        {
            ImportTreeNode resultTreeNode = null;

            bool include = false;
            // A node with no twin is always shown, whatever its inclusion method.
            if (sourceNode.CollisionType == CXmlImporter.CollisionType.None)
            {
                include = true;
            }
            else
            {
                switch (sourceNode.InclusionMethod)
                {
                    case CXmlImporter.InclusionMethod.Unknown:
                        include = false;
                        break;

                    case CXmlImporter.InclusionMethod.AltRenamed:
                        include = true;
                        break;

                    case CXmlImporter.InclusionMethod.Merge:
                        // Merge is shown only from the current side. The import twin falls through
                        // to the reuse branch below and shares the current item's result node, so
                        // a merged pair appears once.
                        include = sourceNode.TreeView == treeCurrent;
                        break;

                    case CXmlImporter.InclusionMethod.Omit:
                        include = false;
                        break;

                    case CXmlImporter.InclusionMethod.Renamed:
                        include = true;
                        break;

                    case CXmlImporter.InclusionMethod.Supercede:
                        include = true;
                        break;

                    case CXmlImporter.InclusionMethod.Trivial:
                        include = true;
                        break;
                }
            }

            if (include)
            {
                ImportTreeNode node = new ImportTreeNode(sourceNode.TORDERIODataSelection);

                node.CollisionType = sourceNode.CollisionType;
                node.InclusionMethod = sourceNode.InclusionMethod;
                // A Renamed node carries its new name only in its text, so the result node is
                // renamed to show that name.
                if (node.InclusionMethod == CXmlImporter.InclusionMethod.Renamed)
                {
                    node.Rename(sourceNode.Text);
                }

                addToNode.TORDERIODataNodes.Add(node);
                CurrentAndImportToResultMap[sourceNode] = node;
                resultTreeNode = node;
            }
            else if (CurrentAndImportToEachOtherMap.ContainsKey(sourceNode) && CurrentAndImportToResultMap.ContainsKey(CurrentAndImportToEachOtherMap[sourceNode]))
            {
                // The reuse depends on order: it works only if the twin was handled first.
                // UpdateResutTree handles each current node before its import twin.
                resultTreeNode = CurrentAndImportToResultMap[CurrentAndImportToEachOtherMap[sourceNode]];
                CurrentAndImportToResultMap[sourceNode] = resultTreeNode;
            }

            return resultTreeNode;
        }
        #endregion

        #region PnlResize
        /// <summary>
        /// When the form is shown, it is centered over its owner, or over the screen's working area
        /// when there is no owner. Both splitter Move handlers then lay out the panes, and the form
        /// is added to the top-most list. When it is hidden, it is removed from that list and
        /// Owner_Activated is detached from the owner.
        /// </summary>
        private void frmXMLImporter_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                Rectangle windowBounds = Screen.GetWorkingArea(this);
                if (Owner != null)
                {
                    // Example: an owner at Top 100 and 800 high, with this form 600 high, gives
                    // Top = 100 + (800 − 600) / 2 = 200.
                    Top = this.Owner.Top + (Owner.Height - this.Height) / 2;
                    Left = this.Owner.Left + (Owner.Width - this.Width) / 2;
                }
                else
                {
                    Top = (windowBounds.Height - this.Height) / 2;
                    Left = (windowBounds.Width - this.Width) / 2;
                }

                // The panes are laid out only by the Move handlers, so these are called once for
                // the size the form opens with, and they also apply the minimum sizes.
                pnlVerticalSplitter_Move(sender, e);
                pnlHorizontalSplitter_Move(sender, e);

                CSystemState.addFormToTopMostList(this);
            }
            else
            {
                CSystemState.removeFormFromTopMostList(this);
                if (Owner != null)
                {
                    Owner.Activated -= Owner_Activated;
                }
            }
        }

        /// <summary>
        /// Brings this dialog forward when its owner window is activated. VisibleChanged detaches
        /// it from the owner when the dialog is hidden.
        /// </summary>
        private void Owner_Activated(object sender, EventArgs e)
        {
            Activate();
        }

        /// <summary>
        /// Draws a one-pixel black line down the middle of the 6-pixel-wide splitter strip.
        /// </summary>
        private void pnlVerticalSplitter_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(new Pen(Color.Black), pnlVerticalSplitter.Width / 2, 0, pnlVerticalSplitter.Width / 2, pnlVerticalSplitter.Height);
        }

        /// <summary>
        /// Draws a one-pixel black line across the middle of the 6-pixel-high splitter strip.
        /// </summary>
        private void pnlHorizontal_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(new Pen(Color.Black), 0, pnlHorizontalSplitter.Height / 2, pnlHorizontalSplitter.Width, pnlHorizontalSplitter.Height / 2);
        }

        /// <summary>
        /// Screen X of the cursor when the drag started. Deltas are measured from Cursor.Position
        /// in screen coordinates, so the splitter moving under the mouse does not shift the
        /// reference point.
        /// </summary>
        private int mouseDownOnVerticalPoint;
        /// <summary>
        /// Splitter Left at mouse-down. Each new position is this value plus the cursor's
        /// horizontal delta.
        /// </summary>
        private int splitterVerticalLocationAtMouseDown;
        /// <summary>
        /// True between MouseDown and MouseUp. MouseMove drags only while this is set.
        /// </summary>
        private bool mouseVerticalDown = false;
        /// <summary>
        /// Re-entrancy guard for pnlVerticalSplitter_Move, which sets the splitter's Left itself
        /// and would otherwise raise Move again.
        /// </summary>
        private bool MovingVerticalSplitter;

        private void pnlVerticalSplitter_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownOnVerticalPoint = Cursor.Position.X;
            splitterVerticalLocationAtMouseDown = pnlVerticalSplitter.Left;
            mouseVerticalDown = true;
        }

        /// <summary>
        /// Clamps the dragged position so that both side panes keep more than MIN_TABLE_WIDTH. With
        /// the designer layout (Current at 0, Import's right edge at 852, splitter 6 wide),
        /// positions 201 to 645 pass through unchanged. A drag to 150 becomes 200, and a drag to
        /// 700 becomes 852 − 200 − 6 = 646. Setting Left raises Move, which resizes the panes.
        /// </summary>
        private void pnlVerticalSplitter_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseVerticalDown)
            {
                int splitterNewLocation = splitterVerticalLocationAtMouseDown + (Cursor.Position.X - mouseDownOnVerticalPoint);
                if (splitterNewLocation - pnlCurrent.Left > MIN_TABLE_WIDTH)
                {
                    if (pnlImport.Right - (splitterNewLocation + pnlVerticalSplitter.Width) > MIN_TABLE_WIDTH)
                    {
                        pnlVerticalSplitter.Left = splitterNewLocation;
                    }
                    else
                    {
                        pnlVerticalSplitter.Left = pnlImport.Right - MIN_TABLE_WIDTH - pnlVerticalSplitter.Width;
                    }
                }
                else
                {
                    pnlVerticalSplitter.Left = pnlCurrent.Left + MIN_TABLE_WIDTH;
                }
            }
        }

        private void pnlVerticalSplitter_MouseUp(object sender, MouseEventArgs e)
        {
            mouseVerticalDown = false;
        }

        /// <summary>
        /// Lays out the four panes around the splitter. Current and Result take the width to its
        /// left; Import and the data grid take the width to its right. Import's width is computed
        /// from its old right edge before its Left is moved, which keeps that edge fixed. Example:
        /// Import at Left 479 and Width 373 (right edge 852), splitter at 422 (right edge 428):
        /// Width becomes 852 − 428 = 424, Left becomes 428, and the right edge stays at 852.
        /// </summary>
        private void pnlVerticalSplitter_Move(object sender, EventArgs e)
        {
            if (!MovingVerticalSplitter)
            {
                MovingVerticalSplitter = true;

                // Drawing is suspended around the resize, so the form is repainted once instead of
                // after every property change.
                CSystemState.SuspendDrawing(this);

                // This also clamps positions that did not come from a drag, such as the call made
                // from VisibleChanged.
                if (pnlVerticalSplitter.Left - pnlCurrent.Left < MIN_TABLE_WIDTH)
                {
                    pnlVerticalSplitter.Left = pnlCurrent.Left + MIN_TABLE_WIDTH;
                }
                else if (pnlImport.Right - pnlVerticalSplitter.Right < MIN_TABLE_WIDTH)
                {
                    pnlVerticalSplitter.Left = pnlImport.Right - MIN_TABLE_WIDTH - pnlVerticalSplitter.Width;
                }

                pnlCurrent.Width = pnlVerticalSplitter.Left - pnlCurrent.Left;
                pnlImport.Width = pnlImport.Right - pnlVerticalSplitter.Right;
                pnlImport.Left = pnlVerticalSplitter.Right;
                pnlResult.Width = pnlCurrent.Width;

                pnlData.Width = pnlImport.Width;
                pnlData.Left = pnlImport.Left;

                CSystemState.ResumeDrawing(this);

                MovingVerticalSplitter = false;
            }
        }

        /// <summary>
        /// Screen Y of the cursor when the horizontal drag started.
        /// </summary>
        private int mouseDownOnHorizontalPoint;
        /// <summary>
        /// Splitter Top at mouse-down. Each new position is this value plus the cursor's vertical
        /// delta.
        /// </summary>
        private int splitterHorizontalLocationAtMouseDown;
        /// <summary>
        /// True between MouseDown and MouseUp on the horizontal splitter.
        /// </summary>
        private bool mouseHorizontalDown = false;
        /// <summary>
        /// Re-entrancy guard for pnlHorizontalSplitter_Move, which sets the splitter's Top itself.
        /// </summary>
        private bool MovingHorizontalSplitter;

        private void pnlHorizontalSplitter_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownOnHorizontalPoint = Cursor.Position.Y;
            splitterHorizontalLocationAtMouseDown = pnlHorizontalSplitter.Top;
            mouseHorizontalDown = true;
        }

        /// <summary>
        /// Clamps the drag so that the panes above and below each keep more than MIN_TABLE_HEIGHT.
        /// With Current's top at 0, Result's bottom at 548 and a 6-pixel splitter, tops from 201 to
        /// 341 pass through. Anything lower becomes 548 − 200 − 6 = 342, and anything at 200 or
        /// above the top becomes 200.
        /// </summary>
        private void pnlHorizontalSplitter_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseHorizontalDown)
            {
                int splitterNewLocation = splitterHorizontalLocationAtMouseDown + (Cursor.Position.Y - mouseDownOnHorizontalPoint);
                if (splitterNewLocation - pnlCurrent.Top > MIN_TABLE_HEIGHT)
                {
                    if (pnlResult.Bottom - (splitterNewLocation + pnlHorizontalSplitter.Height) > MIN_TABLE_HEIGHT)
                    {
                        pnlHorizontalSplitter.Top = splitterNewLocation;
                    }
                    else
                    {
                        pnlHorizontalSplitter.Top = pnlResult.Bottom - MIN_TABLE_HEIGHT - pnlHorizontalSplitter.Height;
                    }
                }
                else
                {
                    pnlHorizontalSplitter.Top = pnlCurrent.Top + MIN_TABLE_HEIGHT;
                }
            }
        }

        private void pnlHorizontalSplitter_MouseUp(object sender, MouseEventArgs e)
        {
            mouseHorizontalDown = false;
        }

        /// <summary>
        /// The same layout for rows. Current and Import take the height above the splitter, and
        /// Result and the grid take the height below it. Result's bottom edge is kept fixed because
        /// its height is computed before its Top is moved. Example: Result at Top 327 and Height
        /// 221 (bottom 548), splitter at Top 270 (bottom 276): Height becomes 272, Top becomes 276,
        /// and the bottom stays at 548.
        /// </summary>
        private void pnlHorizontalSplitter_Move(object sender, EventArgs e)
        {
            if (!MovingHorizontalSplitter)
            {
                MovingHorizontalSplitter = true;

                CSystemState.SuspendDrawing(this);

                if (pnlHorizontalSplitter.Top - pnlCurrent.Top < MIN_TABLE_HEIGHT)
                {
                    pnlHorizontalSplitter.Top = pnlCurrent.Top + MIN_TABLE_HEIGHT;
                }
                else if (pnlResult.Bottom - pnlHorizontalSplitter.Bottom < MIN_TABLE_HEIGHT)
                {
                    pnlHorizontalSplitter.Top = pnlResult.Bottom - MIN_TABLE_HEIGHT - pnlHorizontalSplitter.Height;
                }

                pnlCurrent.Height = pnlHorizontalSplitter.Top - pnlCurrent.Top;
                pnlResult.Height = pnlResult.Bottom - pnlHorizontalSplitter.Bottom;
                pnlResult.Top = pnlHorizontalSplitter.Bottom;
                pnlImport.Height = pnlCurrent.Height;
                pnlData.Height = pnlResult.Height;
                pnlData.Top = pnlResult.Top;

                CSystemState.ResumeDrawing(this);

                MovingHorizontalSplitter = false;
            }
        }
        #endregion

        #region Tree Events
        /// <summary>
        /// Finds the nodes linked to selected in all three trees. For a current or import node, the
        /// twin comes from the pairing map and the result node from the result map. Returns false,
        /// with every output null, when selected is null or belongs to none of the three trees.
        /// </summary>
        private bool GetAssocatedSelections(ImportTreeNode selected, out ImportTreeNode current, out ImportTreeNode import, out ImportTreeNode result)
        {
            bool success = true;

            if (selected == null)
            {
                current = null;
                import = null;
                result = null;
                success = false;
            }
            else if (selected.TreeView == treeCurrent)
            {
                current = selected;

                if (CurrentAndImportToEachOtherMap.ContainsKey(selected))
                {
                    import = CurrentAndImportToEachOtherMap[selected];
                }
                else
                {
                    import = null;
                }

                if (CurrentAndImportToResultMap.ContainsKey(selected))
                {
                    result = CurrentAndImportToResultMap[selected];
                }
                else
                {
                    result = null;
                }
            }
            else if (selected.TreeView == treeImport)
            {
                import = selected;

                if (CurrentAndImportToEachOtherMap.ContainsKey(selected))
                {
                    current = CurrentAndImportToEachOtherMap[selected];
                }
                else
                {
                    current = null;
                }

                if (CurrentAndImportToResultMap.ContainsKey(selected))
                {
                    result = CurrentAndImportToResultMap[selected];
                }
                else
                {
                    result = null;
                }
            }
            else if (selected.TreeView == treeResult)
            {
                result = selected;
                current = null;
                import = null;

                // A result node has no direct link back to its sources, so the result map is
                // scanned by value. Both members of a merged pair can be found this way; if
                // several keys from one tree map to the same result node, the last one seen wins.
                foreach (KeyValuePair<ImportTreeNode, ImportTreeNode> pair in CurrentAndImportToResultMap)
                {
                    if (pair.Value == selected)
                    {
                        if (pair.Key.TreeView == treeCurrent)
                        {
                            current = pair.Key;
                        }
                        else if (pair.Key.TreeView == treeImport)
                        {
                            import = pair.Key;
                        }
                    }
                }
            }
            else
            {
                current = null;
                import = null;
                result = null;
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Focusing a tree brings the other trees and the grid back in line with that tree's own
        /// selection.
        /// </summary>
        private void tree_Enter(object sender, EventArgs e)
        {
            TreeView treeView = sender as TreeView;
            if (treeView != null)
            {
                UpdateSelection(treeView.SelectedNode as ImportTreeNode);
            }
        }

        /// <summary>
        /// Shared AfterSelect handler of all three trees.
        /// </summary>
        private void treeCurrent_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UpdateSelection(e.Node as ImportTreeNode);
        }

        /// <summary>
        /// Guards UpdateSelection against re-entry: setting SelectedNode on the trees raises
        /// AfterSelect, which calls back into UpdateSelection.
        /// </summary>
        bool updatingCurrentSelection = false;
        /// <summary>
        /// Remembers node and selects its linked nodes in all three trees; a null link clears that
        /// tree's selection. It then fills the grid with the data fields of the linked current and
        /// import nodes, in English units. For a result node, the fields come from whichever source
        /// nodes map to it.
        /// </summary>
        private void UpdateSelection(ImportTreeNode node)
        {
            if (updatingCurrentSelection)
            {
                return;
            }
            updatingCurrentSelection = true;
            selectedNode = node;
            ImportTreeNode currentNode;
            ImportTreeNode importNode;
            ImportTreeNode resultNode;

            GetAssocatedSelections(selectedNode, out currentNode, out importNode, out resultNode);

            treeCurrent.SelectedNode = currentNode;
            treeImport.SelectedNode = importNode;
            treeResult.SelectedNode = resultNode;

            Dictionary<string, string> current = null;
            Dictionary<string, string> import = null;
            if (currentNode != null && currentNode.TORDERIODataSelection != null)
            {
                current = currentNode.TORDERIODataSelection.GetDataFields(MeasurementUnits.English);
            }

            if (importNode != null && importNode.TORDERIODataSelection != null)
            {
                import = importNode.TORDERIODataSelection.GetDataFields(MeasurementUnits.English);
            }

            FillDataTable(current, import);
            updatingCurrentSelection = false;
        }

        /// <summary>
        /// Builds one grid row per field name. The current fields come first in their own order,
        /// followed by fields that only the import side has. When both dictionaries are given,
        /// every row whose values differ is painted red. When neither side has fields, the method
        /// returns before clearing the grid, so the previous rows stay. Example: current {A=1, B=2}
        /// and import {B=2, C=4} give A(1, ------) in red, B(2, 2) in black and C(------, 4) in
        /// red.
        /// </summary>
        private void FillDataTable(Dictionary<string, string> Current, Dictionary<string, string> Import)
        {
            List<string> keys = new List<string>();

            if (Current != null)
            {
                foreach (string key in Current.Keys)
                {
                    if (!keys.Contains(key))
                    {
                        keys.Add(key);
                    }
                }
            }

            if (Import != null)
            {
                foreach (string key in Import.Keys)
                {
                    if (!keys.Contains(key))
                    {
                        keys.Add(key);
                    }
                }
            }

            if (keys.Count == 0)
            {
                return;
            }

            string[,] results = new string[keys.Count, 3];

            dgvValues.Rows.Clear();

            for (int i = 0; i < keys.Count; i++)
            {
                string attribute = keys[i];
                results[i, 0] = attribute;

                string snapValue;
                if (Current != null && Current.ContainsKey(attribute))
                {
                    snapValue = Current[attribute];
                }
                else
                {
                    snapValue = null;
                }

                string importValue;
                if (Import != null && Import.ContainsKey(attribute))
                {
                    importValue = Import[attribute];
                }
                else
                {
                    importValue = null;
                }

                if (snapValue != null && importValue != null)
                {
                    dgvValues.Rows.Add(new string[] { attribute, snapValue, importValue });
                }
                else if (snapValue != null)
                {
                    dgvValues.Rows.Add(new string[] { attribute, snapValue, NULL_DATATABLE_STRING });
                }
                else if (importValue != null)
                {
                    dgvValues.Rows.Add(new string[] { attribute, NULL_DATATABLE_STRING, importValue });
                }

                // String != compares by value, and a field missing on one side counts as a
                // difference.
                if (Current != null && Import != null && snapValue != importValue)
                {
                    foreach (DataGridViewCell cell in dgvValues.Rows[dgvValues.Rows.Count - 1].Cells)
                    {
                        cell.Style.ForeColor = Color.Red;
                    }
                }
            }
            dgvValues.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>
        /// A click with any button other than the left one selects the clicked node first. The
        /// context-menu handlers act on selectedNode, which AfterSelect sets, so they then work on
        /// the node under the mouse.
        /// </summary>
        private void treeCurrent_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                e.Node.TreeView.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Shared by the Expand All buttons of all three panes. The tree to expand is found among
        /// the button's sibling controls.
        /// </summary>
        private void btnExpand_Click(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                Control control = ((Control)sender).Parent;
                foreach (Control c in control.Controls)
                {
                    if (c is TreeView)
                    {
                        ((TreeView)c).BeginUpdate();
                        ExpandAll(((TreeView)c).Nodes, true);
                        ((TreeView)c).EndUpdate();
                    }
                }
            }
        }

        private void btnCollapse_Click(object sender, EventArgs e)
        {
            if (sender is Control)
            {
                Control control = ((Control)sender).Parent;
                foreach (Control c in control.Controls)
                {
                    if (c is TreeView)
                    {
                        ((TreeView)c).BeginUpdate();
                        CollapseAll(((TreeView)c).Nodes, true);
                        ((TreeView)c).EndUpdate();
                    }
                }
            }
        }

        private void ExpandAll(TreeNodeCollection collection, bool recursive)
        {
            foreach (TreeNode node in collection)
            {
                node.Expand();
                if (recursive)
                {
                    ExpandAll(node.Nodes, recursive);
                }
            }
        }

        /// <summary>
        /// Collapses the descendants before the node itself, so the nested levels are closed too
        /// and not just hidden under a collapsed parent.
        /// </summary>
        private void CollapseAll(TreeNodeCollection collection, bool recursive)
        {
            foreach (TreeNode node in collection)
            {
                if (recursive)
                {
                    CollapseAll(node.Nodes, recursive);
                }
                node.Collapse();
            }
        }

        /// <summary>
        /// Opens the rename dialog for selectedNode with a suggested free name. The node is renamed
        /// only when the dialog returns OK.
        /// </summary>
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmImportRename rename = new frmImportRename();

            string suggestedName = GetSuggestedName(selectedNode);

            DialogResult result = rename.ShowDialog(CSystemState.getLastOpenTopMostForm(), this, selectedNode, suggestedName, "Please enter the new name");
            if (result == DialogResult.OK)
            {
                RenameNode(selectedNode, rename.Value);
            }
            // Disposed here: Mono's finalizer would lay the undisposed window out again and end the program.
            rename.Dispose();
        }

        /// <summary>
        /// A node that is already Renamed keeps its current text. Otherwise the data name, stripped
        /// of illegal characters, gets a numbered suffix starting at 2. The suffix is " (n)" when
        /// parentheses are allowed, else " - n", else " n", and n grows until IsNameUsed reports
        /// the name as free. IsNameUsed's requirement that the parent be paired applies here as
        /// well.
        /// </summary>
        private string GetSuggestedName(ImportTreeNode forNode)
        {
            string suggestedName;

            if (forNode.InclusionMethod != CXmlImporter.InclusionMethod.Renamed)
            {
                string attempedName = CSystemState.StripIllegalCharacters(forNode.TORDERIODataSelection.Name);

                int append = 2;
                do
                {
                    string suffix;
                    if (CSystemState.IsAlphanumeric('(') && CSystemState.IsAlphanumeric(')'))
                    {
                        suffix = " (" + append + ")";
                    }
                    else if (CSystemState.IsAlphanumeric('-'))
                    {
                        suffix = " - " + append;
                    }
                    else
                    {
                        suffix = " " + append;
                    }

                    // The result never exceeds 50 characters, because a base that would overflow
                    // is cut so that base plus suffix is exactly 50. Example: a 48-character name
                    // with " (2)" becomes its first 46 characters followed by " (2)".
                    if (attempedName.Length + suffix.Length >= 50)
                    {
                        suggestedName = attempedName.Substring(0, 50 - suffix.Length) + suffix;
                    }
                    else
                    {
                        suggestedName = attempedName + suffix;
                    }

                    append++;
                } while (IsNameUsed(suggestedName, forNode));
            }
            else
            {
                suggestedName = forNode.Text;
            }

            return suggestedName;
        }

        /// <summary>
        /// Applies the new display name to node and marks its twin AltRenamed, a method that
        /// AddNodeToResultTree always includes. The result tree is then rebuilt; the rebuild does
        /// nothing while redraw is suspended.
        /// </summary>
        private void RenameNode(ImportTreeNode node, string newName)
        {
            node.Rename(newName);

            if (CurrentAndImportToEachOtherMap.ContainsKey(node))
            {
                CurrentAndImportToEachOtherMap[node].InclusionMethod = CXmlImporter.InclusionMethod.AltRenamed;
            }

            UpdateResutTree();
        }

        private void mergeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MergeSelectedNode(selectedNode);
        }

        /// <summary>
        /// Sets both members of the pair to Merge. The result then shows only the current item, and
        /// the import twin reuses that item's result node. On Accept, the import node adopts the
        /// current item's data section instead of being saved.
        /// </summary>
        private void MergeSelectedNode(ImportTreeNode node)
        {
            node.InclusionMethod = CXmlImporter.InclusionMethod.Merge;

            if (CurrentAndImportToEachOtherMap.ContainsKey(node))
            {
                CurrentAndImportToEachOtherMap[node].InclusionMethod = CXmlImporter.InclusionMethod.Merge;
            }

            UpdateResutTree();
        }

        private void excludeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OmitSelectedNode(selectedNode);
        }

        /// <summary>
        /// Bound to "Override This". The selected node is omitted and its twin set to Supercede, so
        /// only the twin shows in the result. Which record survives depends on the tree the node
        /// was selected in. On Accept, an import node in Supercede overwrites its current twin's
        /// record, while an omitted import node adopts its twin's data.
        /// </summary>
        private void OmitSelectedNode(ImportTreeNode node)
        {
            node.InclusionMethod = CXmlImporter.InclusionMethod.Omit;

            if (CurrentAndImportToEachOtherMap.ContainsKey(node))
            {
                CurrentAndImportToEachOtherMap[node].InclusionMethod = CXmlImporter.InclusionMethod.Supercede;
            }

            UpdateResutTree();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            SupercedeSelectedNode(selectedNode);
        }

        /// <summary>
        /// Bound to "Keep This". It reverses OmitSelectedNode: the selected node becomes Supercede
        /// and its twin becomes Omit.
        /// </summary>
        private void SupercedeSelectedNode(ImportTreeNode node)
        {
            node.InclusionMethod = CXmlImporter.InclusionMethod.Supercede;

            if (CurrentAndImportToEachOtherMap.ContainsKey(node))
            {
                CurrentAndImportToEachOtherMap[node].InclusionMethod = CXmlImporter.InclusionMethod.Omit;
            }

            UpdateResutTree();
        }
        #endregion

        #region Accept/Cancel
        /// <summary>
        /// Any close while the form is visible without an OK result asks for confirmation,
        /// including a close from the Cancel button. Yes closes the dialog with Cancel, and No
        /// keeps it open.
        /// </summary>
        private void frmXMLImporter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Visible)
            {
                if (this.DialogResult != DialogResult.OK)
                {
                    if (MessageBox.Show(this, "The imported data has not been saved.  Are you sure you want to exit?", "Data Not Saved", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Commits the import tree. The four library categories are committed first, and each one
        /// records which object now stands for every file UID. Projects and structures are then
        /// processed from the top down, and each case is relinked from its prelink IDs to those
        /// objects before its own commit.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            // Set first so that the FormClosing prompt is skipped when Close is called below.
            DialogResult = DialogResult.OK;

            Cursor old = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            Dictionary<long, CFoundation> foundations = new Dictionary<long, CFoundation>();
            Dictionary<long, CGeotechnical> geotechnicals = new Dictionary<long, CGeotechnical>();
            Dictionary<long, CLoad> loads = new Dictionary<long, CLoad>();
            Dictionary<long, CPerformance> performances = new Dictionary<long, CPerformance>();

            foreach (CFADDataTreeNode foundationNode in FoundationParentImport.TORDERIODataNodes)
            {
                ProcessImportNode<CFoundation>(foundationNode, foundations);
            }

            foreach (CFADDataTreeNode geotechnicalNode in GeotechnicalParentImport.TORDERIODataNodes)
            {
                ProcessImportNode<CGeotechnical>(geotechnicalNode, geotechnicals);
            }

            foreach (CFADDataTreeNode loadNode in LoadParentImport.TORDERIODataNodes)
            {
                ProcessImportNode<CLoad>(loadNode, loads);
            }

            foreach (CFADDataTreeNode performanceNode in PerformanceParentImport.TORDERIODataNodes)
            {
                ProcessImportNode<CPerformance>(performanceNode, performances);
            }

            // Walks the tree children of the import project nodes. A prelink ID with no entry in
            // the maps leaves that reference on the case unchanged.
            foreach (CFADDataTreeNode projectNode in ProjectParentImport.Nodes)
            {
                ProcessProjectOrStructureImportNode(projectNode as ImportTreeNode);

                foreach (CFADDataTreeNode structureNode in projectNode.Nodes)
                {
                    ProcessProjectOrStructureImportNode(structureNode as ImportTreeNode);

                    foreach (CFADDataTreeNode caseNode in structureNode.Nodes)
                    {
                        CCase caseData = caseNode.TORDERIODataSelection as CCase;

                        if (caseData != null)
                        {
                            // Example: if the file's foundation with UID 7 was merged into an
                            // existing foundation, foundations[7] holds the existing object. A
                            // case with PrelinkFoundationID 7 now points to that object.
                            if (foundations.ContainsKey(caseData.PrelinkFoundationID))
                            {
                                caseData.Foundation = foundations[caseData.PrelinkFoundationID];
                            }

                            if (geotechnicals.ContainsKey(caseData.PrelinkGeotechnicalID))
                            {
                                caseData.Geotechnical = geotechnicals[caseData.PrelinkGeotechnicalID];
                            }

                            if (loads.ContainsKey(caseData.PrelinkLoadID))
                            {
                                caseData.Load = loads[caseData.PrelinkLoadID];
                            }

                            if (performances.ContainsKey(caseData.PrelinkPerformanceID))
                            {
                                caseData.Performance = performances[caseData.PrelinkPerformanceID];
                            }
                        }

                        CommitImportToDB(caseNode as ImportTreeNode);
                    }
                }
            }

            Close();

            // The cursor is restored after Close returns.
            this.Cursor = old;
        }

        /// <summary>
        /// Commits one library item and records which object now stands for its file UID. When
        /// several nodes carry the same UID, the later node overwrites the earlier entry.
        /// </summary>
        private void ProcessImportNode<T>(CFADDataTreeNode node, Dictionary<long, T> UidMap) where T : CFADDataSection
        {
            if (node != null && node.TORDERIODataSelection != null)
            {
                // The UID is read before the commit, because Merge, Omit, and Supercede with a
                // twin replace the node's data section with the twin's. The map entry then points
                // to that twin.
                long id = node.TORDERIODataSelection.UID;

                CommitImportToDB(node as ImportTreeNode);

                UidMap[id] = (T)node.TORDERIODataSelection;
            }
        }

        /// <summary>
        /// For an import project or structure paired with a current one under Merge, Omit or
        /// Supercede, adds its child structures or cases to the current twin's collection. The node
        /// itself is committed afterwards. Here importProject and importStructure hold the current
        /// twin's objects.
        /// </summary>
        private void ProcessProjectOrStructureImportNode(ImportTreeNode node)
        {
            if (node != null && node.TORDERIODataSelection != null)
            {
                ImportTreeNode importMapNode = null;
                if (CurrentAndImportToEachOtherMap.ContainsKey(node))
                {
                    importMapNode = CurrentAndImportToEachOtherMap[node];
                }

                if (importMapNode != null)
                {
                    if (node.InclusionMethod == CXmlImporter.InclusionMethod.Merge || node.InclusionMethod == CXmlImporter.InclusionMethod.Omit || node.InclusionMethod == CXmlImporter.InclusionMethod.Supercede)
                    {
                        if (node.TORDERIODataSelection is CProject && importMapNode.TORDERIODataSelection is CProject)
                        {
                            CProject thisProject = (CProject)node.TORDERIODataSelection;
                            CProject importProject = (CProject)importMapNode.TORDERIODataSelection;

                            // The loop runs over a copy of the child list, so it is unaffected if
                            // Add changes the source collection.
                            foreach (CStructure thisStructure in new List<CStructure>(thisProject.Structures))
                            {
                                importProject.Structures.Add(thisStructure);
                            }
                        }
                        else if (node.TORDERIODataSelection is CStructure && importMapNode.TORDERIODataSelection is CStructure)
                        {
                            CStructure thisStructure = (CStructure)node.TORDERIODataSelection;
                            CStructure importStructure = (CStructure)importMapNode.TORDERIODataSelection;

                            foreach (CCase thisCase in new List<CCase>(thisStructure.Cases))
                            {
                                importStructure.Cases.Add(thisCase);
                            }
                        }
                    }
                }

                CommitImportToDB(node);
            }

        }

        /// <summary>
        /// Writes one node according to its inclusion method. Unknown saves nothing. Merge and Omit
        /// save nothing either: the node just adopts its counterpart's data section, so cases link
        /// to the kept item. Renamed writes the displayed text into Name and saves. AltRenamed
        /// first pushes the counterpart's displayed text into its Name and saves it, then saves
        /// this node. Trivial saves as is.
        /// </summary>
        private void CommitImportToDB(ImportTreeNode node)
        {
            if (node != null && node.TORDERIODataSelection != null)
            {
                ImportTreeNode importMapNode = null;
                if (CurrentAndImportToEachOtherMap.ContainsKey(node))
                {
                    importMapNode = CurrentAndImportToEachOtherMap[node];
                }

                switch (node.InclusionMethod)
                {
                    case CXmlImporter.InclusionMethod.Unknown:
                        break;

                    case CXmlImporter.InclusionMethod.Omit:
                        if (importMapNode != null)
                        {
                            node.SetDataSection(importMapNode.TORDERIODataSelection);
                        }
                        break;

                    case CXmlImporter.InclusionMethod.AltRenamed:
                        if (importMapNode != null)
                        {
                            importMapNode.TORDERIODataSelection.Name = importMapNode.Text;
                            importMapNode.TORDERIODataSelection.SaveToDatabase();
                        }

                        node.TORDERIODataSelection.SaveToDatabase();
                        break;

                    case CXmlImporter.InclusionMethod.Merge:
                        // Unlike the other cases, Merge reads the twin straight from the map, so
                        // the node must have a twin.
                        node.SetDataSection(CurrentAndImportToEachOtherMap[node].TORDERIODataSelection);
                        break;

                    case CXmlImporter.InclusionMethod.Renamed:
                        node.TORDERIODataSelection.Name = node.Text;
                        node.TORDERIODataSelection.SaveToDatabase();
                        break;

                    case CXmlImporter.InclusionMethod.Supercede:
                        if (importMapNode != null)
                        {
                            // Supercede overwrites the counterpart's stored record in place. Its
                            // UID is kept across CopyFrom so the save updates that record instead
                            // of taking this node's ID, and the node then adopts the counterpart
                            // so cases link to it. With no counterpart, the node is simply saved.
                            long id = importMapNode.TORDERIODataSelection.UID;

                            importMapNode.TORDERIODataSelection.CopyFrom(node.TORDERIODataSelection);

                            importMapNode.TORDERIODataSelection.UID = id;
                            importMapNode.TORDERIODataSelection.SaveToDatabase();
                            node.SetDataSection(importMapNode.TORDERIODataSelection);
                        }
                        else
                        {
                            node.TORDERIODataSelection.SaveToDatabase();
                        }
                        break;

                    case CXmlImporter.InclusionMethod.Trivial:
                        node.TORDERIODataSelection.SaveToDatabase();
                        break;
                }
            }
        }

        /// <summary>
        /// Close still goes through FormClosing, which asks for confirmation because the result is
        /// not OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region Variables
        /// <summary>
        /// Category parents of the Current tree. The four library parents take their captions from
        /// CSystemState.LibraryCategories, with indexes 0 to 3 used for foundation, geotechnical,
        /// load and performance.
        /// </summary>
        private ImportTreeNode ProjectParentCurrent = new ImportTreeNode("Projects");
        private ImportTreeNode FoundationParentCurrent = new ImportTreeNode(CSystemState.LibraryCategories[0]);
        private ImportTreeNode GeotechnicalParentCurrent = new ImportTreeNode(CSystemState.LibraryCategories[1]);
        private ImportTreeNode LoadParentCurrent = new ImportTreeNode(CSystemState.LibraryCategories[2]);
        private ImportTreeNode PerformanceParentCurrent = new ImportTreeNode(CSystemState.LibraryCategories[3]);

        /// <summary>
        /// Category parents of the Importing tree, paired with the current parents in the
        /// constructor.
        /// </summary>
        private ImportTreeNode ProjectParentImport = new ImportTreeNode("Projects");
        private ImportTreeNode FoundationParentImport = new ImportTreeNode(CSystemState.LibraryCategories[0]);
        private ImportTreeNode GeotechnicalParentImport = new ImportTreeNode(CSystemState.LibraryCategories[1]);
        private ImportTreeNode LoadParentImport = new ImportTreeNode(CSystemState.LibraryCategories[2]);
        private ImportTreeNode PerformanceParentImport = new ImportTreeNode(CSystemState.LibraryCategories[3]);

        /// <summary>
        /// Category parents of the Result tree. BuildResultTree empties and re-adds them on every
        /// rebuild.
        /// </summary>
        private ImportTreeNode ProjectParentResult = new ImportTreeNode("Projects");
        private ImportTreeNode FoundationParentResult = new ImportTreeNode(CSystemState.LibraryCategories[0]);
        private ImportTreeNode GeotechnicalParentResult = new ImportTreeNode(CSystemState.LibraryCategories[1]);
        private ImportTreeNode LoadParentResult = new ImportTreeNode(CSystemState.LibraryCategories[2]);
        private ImportTreeNode PerformanceParentResult = new ImportTreeNode(CSystemState.LibraryCategories[3]);
        /// <summary>
        /// Created and loaded by Run. Every method that reads the file's data expects Run to have
        /// been called first.
        /// </summary>
        private CXmlImporter Importer;
        #endregion
    }
}
