/*
 * Presents two checkbox trees and writes the checked entries to an XML file in English or Metric
 * units. One tree holds projects, broken down into structures, cases and each case's foundation,
 * geotechnical, load and performance parts. The other holds library entries grouped by category.
 * buildTrees fills both trees from CSystemState and copies the main form's tree state onto them,
 * so it has to run before an export has anything to write. Check changes spread within a tree and
 * across trees by matching node text: a project check also checks library entries, and a library
 * uncheck clears project entries. Generate walks the library tree and then the project tree,
 * asking each checked data object for its own element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Threading;

namespace TORDERIO
{
    public class frmXMLExporter : Form
    {
        #region Fields

        /// <summary>
        /// Smallest width in pixels either tree may have. The splitter drag and the form resize
        /// both clamp against it.
        /// </summary>
        const int MIN_TABLE_WIDTH = 200;
        /// <summary>
        /// Re-entry guard for the project tree. Its AfterCheck handler sets Checked on other nodes,
        /// which raises AfterCheck on the same tree again, so the handler only does its work while
        /// this flag is false.
        /// </summary>
        private bool processingProjectCheckStateChange = false;
        /// <summary>
        /// Kept separate from the project flag, so a project-tree check can still run the library
        /// handler when it checks a library node, and a library uncheck can still run the project
        /// handler.
        /// </summary>
        private bool processingLibraryCheckStateChange = false;
        /// <summary>
        /// Node the context-menu items act on. Both treeNodeClicked overloads set it from either
        /// tree, so it can belong to treeProjects or to treeLibraries.
        /// </summary>
        private TreeNode selectedNode = null;
        /// <summary>
        /// True between MouseEnter and MouseLeave on chkActiveToolOnly. The delayed tooltip checks
        /// it, so no tip appears after the pointer has left.
        /// </summary>
        private bool mouseOverchkActiveToolOnly = false;
        /// <summary>
        /// Set once the tip is shown, so MouseLeave only hides a tip that is actually up.
        /// </summary>
        private Boolean tipShown = false;
        /// <summary>
        /// Background thread that waits out the tooltip delay. It is replaced on each MouseEnter.
        /// </summary>
        private Thread thread = null;
        /// <summary>
        /// Fractions of the shared width given to each tree; they add up to 1. pnlSplitter_Move
        /// recomputes them and frmXMLExporter_Resize reapplies them, so the split keeps its
        /// proportion when the form changes size.
        /// </summary>
        double percentWidthUsedByProject = 0.5;
        double percentWidthUsedByLibrary = 0.5;
        /// <summary>
        /// Screen X of the pointer and the splitter's Left when the press began. MouseMove offsets
        /// the start position by how far the pointer has travelled since then.
        /// </summary>
        private int mouseDownOnPoint = 0;
        private int splitterLocationAtMouseDown = 0;
        /// <summary>
        /// True from a press of any mouse button on the splitter until its release. Only while it
        /// is true does MouseMove drag the splitter.
        /// </summary>
        private bool mouseDown = false;
        /// <summary>
        /// Root of the project tree; buildTrees hangs one node per project under it.
        /// </summary>
        CFADDataTreeNode ProjectParent = new CFADDataTreeNode("Projects");
        /// <summary>
        /// Library category roots, titled from LibraryCategories entries 0 to 3. The same instances
        /// are used when building the tree, when matching project selections to library entries and
        /// when adding or removing the performance category.
        /// </summary>
        CFADDataTreeNode FoundationParent = new CFADDataTreeNode(CSystemState.LibraryCategories[0]);
        CFADDataTreeNode GeotechnicalParent = new CFADDataTreeNode(CSystemState.LibraryCategories[1]);
        CFADDataTreeNode LoadParent = new CFADDataTreeNode(CSystemState.LibraryCategories[2]);
        CFADDataTreeNode PerformanceParent = new CFADDataTreeNode(CSystemState.LibraryCategories[3]);
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLibraries;
        public System.Windows.Forms.TreeView treeLibraries;
        public System.Windows.Forms.TreeView treeProjects;
        private System.Windows.Forms.Label lblProjects;
        protected System.Windows.Forms.ComboBox cboUnitType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkActiveToolOnly;
        private System.Windows.Forms.ToolTip tipShowActiveOnly;
        private System.Windows.Forms.Button btnProjectExpand;
        private System.Windows.Forms.Button btnProjectCollapse;
        private System.Windows.Forms.Button btnLibraryCollapse;
        private System.Windows.Forms.Button btnLibraryExpand;
        private System.Windows.Forms.Panel pnlSplitter;
        private System.Windows.Forms.ContextMenuStrip cmsRightClickOptions;
        private System.Windows.Forms.ToolStripMenuItem checkAllChildrenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uncheckAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandAllChildrenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseAllChildrenToolStripMenuItem;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// The owner is stored as Owner so VisibleChanged can center the dialog over it and follow
        /// its activation. The trees stay empty until buildTrees is called.
        /// </summary>
        public frmXMLExporter(frmMain owner)
        {
            InitializeComponent();
            Icon = Properties.Resources.TORDERIO_Icon;
            Owner = owner;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Fills both trees from the CSystemState collections and applies the active-tool filter.
        /// It then copies the main form trees' state onto them and attaches the right-click menu to
        /// every data node.
        /// </summary>
        public void buildTrees()
        {
            //Store state of current trees so they can be restored after rebuilding.
            TreeView storedLibraryTree = CSystemState.MainForm.treeLibraries;
            // These are the main form's tree views themselves, not copies. Their state is read
            // only after the new trees are complete, and each tree uses its own
            // TreeStateContainer.
            TreeView storedProjectTree = CSystemState.MainForm.treeProjects;

            treeProjects.Nodes.Add(ProjectParent);
            //Builds the Project tree
            foreach (TORDERIO.CProject project in CSystemState.ProjectCollection.Values)
            {
                CProjectNode projectNode = new CProjectNode(project, project.ProjectName);
                // Children go into TORDERIODataNodes rather than Nodes. SetContextMenuStrip and
                // UpdateTORDERIODataNodeVisiblity walk that same collection.
                ProjectParent.TORDERIODataNodes.Add(projectNode);
                foreach (TORDERIO.CStructure structure in project.Structures)
                {
                    CStructureNode structureNode = new CStructureNode(structure, structure.StructureName);
                    projectNode.TORDERIODataNodes.Add(structureNode);
                    foreach (TORDERIO.CCase lLoadCase in structure.Cases)
                    {
                        CCaseNode caseNode = new CCaseNode(lLoadCase, lLoadCase.CaseName);
                        structureNode.TORDERIODataNodes.Add(caseNode);

                        // A case can lack any of its four parts, and only non-null parts get a
                        // child node. A case node therefore has between zero and four children, in
                        // foundation, geotechnical, load, performance order.
                        CFoundation foundation = lLoadCase.Foundation;
                        CGeotechnical geotechnical = lLoadCase.Geotechnical;
                        CLoad load = lLoadCase.Load;
                        CPerformance performance = lLoadCase.Performance;

                        if (foundation != null)
                        {
                            CFoundationNode foundationNode = new CFoundationNode(foundation, foundation.FoundationName);
                            caseNode.TORDERIODataNodes.Add(foundationNode);
                        }
                        if (geotechnical != null)
                        {
                            CGeotechnicalNode geotechnicalNode = new CGeotechnicalNode(geotechnical, geotechnical.Name);
                            caseNode.TORDERIODataNodes.Add(geotechnicalNode);
                        }
                        if (load != null)
                        {
                            CLoadNode loadNode = new CLoadNode(load, load.Name);
                            caseNode.TORDERIODataNodes.Add(loadNode);
                        }
                        if (performance != null)
                        {
                            CPerformanceNode performanceNode = new CPerformanceNode(performance, performance.Name);
                            caseNode.TORDERIODataNodes.Add(performanceNode);
                        }
                    }
                }
            }
            //Builds the libraries tree
            treeLibraries.Nodes.Add(FoundationParent);
            foreach (CFoundation libFoundation in CSystemState.FoundationCollection.Values)
            {
                CFoundationNode libFoundationNode = new CFoundationNode(libFoundation, libFoundation.FoundationName);
                FoundationParent.TORDERIODataNodes.Add(libFoundationNode);
            }
            // Categories are added in the order foundation, load, geotechnical, performance. That
            // is not the LibraryCategories index order used to title them, and AddXMLElements
            // writes them in this tree order.
            treeLibraries.Nodes.Add(LoadParent);
            foreach (CLoad lib in CSystemState.LoadCollection.Values)
            {
                CLoadNode lLoad = new CLoadNode(lib, lib.Name);
                LoadParent.TORDERIODataNodes.Add(lLoad);
            }
            treeLibraries.Nodes.Add(GeotechnicalParent);
            foreach (CGeotechnical geotechnical in CSystemState.GeotechnicalCollection.Values)
            {
                CGeotechnicalNode geotechnicalNode = new CGeotechnicalNode(geotechnical, geotechnical.Name);
                GeotechnicalParent.TORDERIODataNodes.Add(geotechnicalNode);
            }
            // The performance category is added here in every case. UpdateTreeVisibility below
            // removes it again when the filter is on and the active tool is not MFAD.
            treeLibraries.Nodes.Add(PerformanceParent);
            foreach (CPerformance performance in CSystemState.PerformanceCollection.Values)
            {

                CPerformanceNode performanceNode = new CPerformanceNode(performance, performance.Name);
                PerformanceParent.TORDERIODataNodes.Add(performanceNode);
            }
            UpdateTreeVisibility();
            //Apply old states to trees.
            TreeStateContainer projectStateContainer = new TreeStateContainer();
            // State flows from the main form's project tree into this dialog's project tree. The
            // library tree below is handled the same way with a separate container.
            projectStateContainer.storeTreeState(storedProjectTree);
            projectStateContainer.loadTreeState(treeProjects);

            TreeStateContainer librariesStateContainer = new TreeStateContainer();
            librariesStateContainer.storeTreeState(storedLibraryTree);
            librariesStateContainer.loadTreeState(treeLibraries);

            // The menu is attached after the trees are complete, because SetContextMenuStrip only
            // reaches nodes that already exist under each parent. The parents themselves get it
            // too.
            SetContextMenuStrip(ProjectParent, cmsRightClickOptions);
            SetContextMenuStrip(FoundationParent, cmsRightClickOptions);
            SetContextMenuStrip(GeotechnicalParent, cmsRightClickOptions);
            SetContextMenuStrip(LoadParent, cmsRightClickOptions);
            SetContextMenuStrip(PerformanceParent, cmsRightClickOptions);
        }

        /// <summary>
        /// Recurses until it reaches nodes with no children. Every node under the given root, the
        /// root included, ends up sharing the same menu instance.
        /// </summary>
        void SetContextMenuStrip(TreeNode node, ContextMenuStrip menuStrip)
        {
            node.ContextMenuStrip = menuStrip;
            // Data nodes are walked through TORDERIODataNodes, where buildTrees puts their children;
            // other nodes are walked through Nodes.
            if (node is CFADDataTreeNode)
            {
                foreach (CFADDataTreeNode child in ((CFADDataTreeNode)node).TORDERIODataNodes)
                {
                    SetContextMenuStrip(child, menuStrip);
                }
            }
            else
            {
                foreach (TreeNode child in node.Nodes)
                {
                    SetContextMenuStrip(child, menuStrip);
                }
            }
        }

        /// <summary>
        /// By the time ShowDialog returns OK, saveFileDialog_FileOk has already copied the chosen
        /// path into txtFilePath, so this only moves focus there. Cancelling leaves the text
        /// unchanged.
        /// </summary>
        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog(CSystemState.getLastOpenTopMostForm()) == DialogResult.OK)
            {
                txtFilePath.Focus();
            }
        }

        /// <summary>
        /// FileOk fires only for an accepted file name, so the text box is updated before
        /// ShowDialog returns, whether the dialog came from Browse or from Generate.
        /// </summary>
        private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            txtFilePath.Text = saveFileDialog.FileName;
        }

        private void grpExplorer_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles AfterSelect for both trees, so keyboard selection also updates the node the
        /// context menu acts on.
        /// </summary>
        private void treeNodeClicked(object sender, TreeViewEventArgs e)
        {
            selectedNode = e.Node;
        }
        
        //This overrides the selection of only the root and only on right mouse click.
        private void treeNodeClicked(object sender, TreeNodeMouseClickEventArgs e)
        {
            selectedNode = e.Node;
        }

        /// <summary>
        /// result starts at Yes, so a path that does not exist yet goes straight to export, and so
        /// does a path just chosen in the save dialog. Only an existing file named in the text box
        /// asks before overwriting. Any exception raised during export ends in the write-access
        /// message.
        /// </summary>
        private void cmdGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = DialogResult.Yes;

                // Empty path: the dialog's FileOk handler fills txtFilePath. Cancelling returns
                // without exporting.
                if (txtFilePath.Text == string.Empty)
                {
                    if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                        return;
                }

                else if (System.IO.File.Exists(txtFilePath.Text))
                {
                    result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(), txtFilePath.Text + " already exists.\nDo you want to replace it?", "Save As",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }

                if (result == DialogResult.Yes)
                {
                    MeasurementUnits units;
                    // Index 1 is "Metric" in the combo's item list. Index 0 and -1 (nothing
                    // selected) both export English.
                    if (cboUnitType.SelectedIndex == 1)
                    {
                        units = MeasurementUnits.Metric;
                    }
                    else
                    {
                        units = MeasurementUnits.English;
                    }
                    // The wait cursor covers the export, which runs synchronously on the UI
                    // thread. The cursor is restored once GenerateDocument returns.
                    Cursor originalCursor = Cursor.Current;

                    Cursor.Current = Cursors.WaitCursor;
                    GenerateDocument(units);
                    Cursor.Current = originalCursor;
                }
            }
            catch
            {
                MessageBox.Show(this, "The file could not be save.  Please make sure you have write access to the output directory.", "Failed to Save", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Builds the whole document in memory and writes it to txtFilePath.Text in a single Save
        /// call, so a failure before Save writes nothing. The root element torderio_tools carries a
        /// units attribute holding the enum name, for example Metric, and a version attribute.
        /// </summary>
        private void GenerateDocument(MeasurementUnits units)
        {
            XmlDocument XMLDocument = new XmlDocument();

            //Set the document type information
            XmlDeclaration XDeclaration = XMLDocument.CreateXmlDeclaration("1.0", null, "yes");
            // The declaration is version 1.0 with standalone set to yes; a null encoding leaves
            // the encoding attribute out.
            XMLDocument.AppendChild(XDeclaration);

            XmlElement RootNode = XMLDocument.CreateElement("torderio_tools");
            XMLDocument.AppendChild(RootNode);

            XmlAttribute att = XMLDocument.CreateAttribute("units");
            att.Value = units.ToString();
            RootNode.Attributes.Append(att);

            XmlAttribute att2 = XMLDocument.CreateAttribute("version");
            att2.Value = CSystemState.Version.ToString();
            RootNode.Attributes.Append(att2);

            //Create Library Elements
            AddXMLElements(treeLibraries.Nodes, XMLDocument, RootNode, units);
            //Create Project Elements
            AddXMLElements(treeProjects.Nodes, XMLDocument, RootNode, units);
            // Library elements were appended before project elements, so they come first under the
            // root.
            XMLDocument.Save(txtFilePath.Text);
        }

        /// <summary>
        /// Appends an element for each checked data node under parentXMLNode, recursing so the XML
        /// nests as the tree does. An unchecked node skips its whole subtree even if some of its
        /// descendants are checked. A node that is not a CFADDataTreeNode is ignored together with
        /// its subtree.
        /// </summary>
        private void AddXMLElements(TreeNodeCollection nodes, XmlDocument sourceDocument, XmlNode parentXMLNode, MeasurementUnits units)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked && node is CFADDataTreeNode)
                {
                    CFADDataTreeNode dataNode = (CFADDataTreeNode)node;

                    //Create the new node
                    XmlElement xmlNode;
                    // Exact-type test. Plain CFADDataTreeNode instances, such as the five parent
                    // nodes, get a generic element named from their text: "Projects" becomes
                    // projects, and a space becomes an underscore. Every subclass node asks its
                    // data object for its own element in the chosen units.
                    if (dataNode.GetType().Equals(typeof(CFADDataTreeNode)))
                    {
                        xmlNode = sourceDocument.CreateElement(dataNode.Text.ToLower().Replace(' ','_'));
                    }
                    else
                    {
                        xmlNode = dataNode.TORDERIODataSelection.CreateXMLElement(sourceDocument, units);
                    }
                    parentXMLNode.AppendChild(xmlNode);

                    //If the node's data is a case, all info has been added and nothing else needs to be addedd.
                    if (!(dataNode.TORDERIODataSelection is CCase))
                        AddXMLElements(dataNode.Nodes, sourceDocument, xmlNode, units);
                }
            }
        }

        /// <summary>
        /// Checking a case node checks its whole subtree, while checking any other node leaves its
        /// children alone. Unchecking any node clears its whole subtree. A check then marks every
        /// ancestor checked and checks the matching library entries. An uncheck leaves ancestors
        /// and the library tree as they are.
        /// </summary>
        private void treeProjects_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!processingProjectCheckStateChange)
            {
                // Set before any Checked assignment below, because each assignment raises
                // AfterCheck on this tree again.
                processingProjectCheckStateChange = true;
                TreeNode node = e.Node;

                if (node is CCaseNode || !node.Checked)
                {
                    fillCheckedStateDown(node);
                }

                if (node.Checked)
                {
                    fillCheckedStateUp(node);
                }

                if (node.Checked)
                {
                    updateLibraryTreeForProjectTreeChange(node);
                }

                processingProjectCheckStateChange = false;
            }
        }

        /// <summary>
        /// For a foundation, geotechnical, load or performance node, searches the matching library
        /// category depth first and copies the check onto the first node whose Text equals this
        /// node's. It then recurses into the checked children. Matching is by display name only, so
        /// library entries that share a name resolve to the first one found.
        /// </summary>
        private void updateLibraryTreeForProjectTreeChange(TreeNode node)
        {
            CFoundationNode foundationNode = node as CFoundationNode;
            CGeotechnicalNode geotechnicalNode = node as CGeotechnicalNode;
            CLoadNode loadNode = node as CLoadNode;
            CPerformanceNode performanceNode = node as CPerformanceNode;

            TreeNode foundNode = null;

            if (foundationNode != null)
            {
                foundNode = findNodeTextInTreeNode(FoundationParent, node.Text);
            }
            else if (geotechnicalNode != null)
            {
                foundNode = findNodeTextInTreeNode(GeotechnicalParent, node.Text);
            }
            else if (loadNode != null)
            {
                foundNode = findNodeTextInTreeNode(LoadParent, node.Text);
            }
            else if (performanceNode != null)
            {
                foundNode = findNodeTextInTreeNode(PerformanceParent, node.Text);
            }

            if (foundNode != null)
            {
                // Setting this raises treeLibraries_AfterCheck, which then spreads the check
                // within the library tree.
                foundNode.Checked = node.Checked;
            }

            // Only checked children are followed. After a case is checked that means all of them,
            // because fillCheckedStateDown has already checked the whole subtree.
            foreach (TreeNode child in node.Nodes)
            {
                if (child.Checked)
                {
                    this.updateLibraryTreeForProjectTreeChange(child);
                }
            }
        }

        /// <summary>
        /// In the library tree a change spreads both ways: down to every descendant, then up to
        /// each ancestor, which ends up checked if any of its children is. Only an uncheck is
        /// pushed across to the project tree.
        /// </summary>
        private void treeLibraries_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!processingLibraryCheckStateChange)
            {
                processingLibraryCheckStateChange = true;
                TreeNode node = e.Node;
                // A null node is ignored by distributeCheckedState.
                distributeCheckedState(node);

                if (!node.Checked)
                {
                    updateProjectTreeForLibraryTreeChange(node);
                }

                processingLibraryCheckStateChange = false;
            }
        }

        /// <summary>
        /// For each root of the project tree, matches the changed library node and each of its
        /// direct children against the whole project subtree. Unchecking a category therefore
        /// reaches every entry that sits directly under it.
        /// </summary>
        private void updateProjectTreeForLibraryTreeChange(TreeNode node)
        {
            foreach (TreeNode projectNode in treeProjects.Nodes)
            {
                updateProjectNodeForLibraryTreeChange(node, projectNode);

                foreach (TreeNode child in node.Nodes)
                {
                    updateProjectNodeForLibraryTreeChange(child, projectNode);
                }
            }
        }

        /// <summary>
        /// Walks the whole subtree under destinationNode and copies sourceNode's check onto each
        /// node whose text equals sourceNode's. The node's full type name must also agree with
        /// sourceNode's in the four characters starting at index 5. Each assignment raises
        /// treeProjects_AfterCheck, which clears that node's descendants on an uncheck.
        /// </summary>
        private void updateProjectNodeForLibraryTreeChange(TreeNode sourceNode, TreeNode destinationNode)
        {
            if (sourceNode.GetType().ToString().Substring(5, 4) == destinationNode.GetType().ToString().Substring(5, 4) && sourceNode.Text == destinationNode.Text)
            {
                destinationNode.Checked = sourceNode.Checked;
            }

            foreach (TreeNode child in destinationNode.Nodes)
            {
                updateProjectNodeForLibraryTreeChange(sourceNode, child);
            }
        }

        /// <summary>
        /// Fills down first so the subtree matches the node before the ancestors are recomputed
        /// from it and its siblings.
        /// </summary>
        void distributeCheckedState(TreeNode node)
        {
            if (node != null)
            {
                this.fillCheckedStateDown(node);
                this.fillCheckedStateUp(node);
            }
        }

        //Goes up the tree setting each parent's check to correspond to whether any of its children are checked.
        void fillCheckedStateUp(TreeNode node)
        {
            //on the first pass, this is called above the first chood so it's null.
            if (node.Parent != null)
            {
                // Example: a parent has children A, checked, and B. Unchecking B still finds A, so
                // the parent stays checked. Unchecking A as well sets the parent unchecked, and
                // the walk repeats one level higher. Each Parent.Checked assignment raises
                // AfterCheck, which the caller's guard flag turns away.
                bool checkedBelow = false;

                foreach (TreeNode sibling in node.Parent.Nodes)
                {
                    if (sibling.Checked)
                    {
                        checkedBelow = true;
                        break;
                    }
                }
                if (node.Parent != null)
                {
                    node.Parent.Checked = checkedBelow;
                    fillCheckedStateUp(node.Parent);
                }
            }
        }

        /// <summary>
        /// Copies the node's state to every descendant and expands each checked node, so a newly
        /// checked subtree becomes visible. Unchecking collapses nothing.
        /// </summary>
        void fillCheckedStateDown(TreeNode node)
        {
            if (node.Checked)
            {
                node.Expand();
            }

            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = node.Checked;
                this.fillCheckedStateDown(child);
            }
        }

        //Finds a treenode in a TreeView.
        private TreeNode findNodeTextInTreeView(TreeView tree, string textToFind)
        {
            TreeNode found = null;
            foreach (TreeNode child in tree.Nodes)
            {
                found = findNodeTextInTreeNode(child, textToFind);
                if (found != null)
                    break;
            }
            return found;
        }

        /// <summary>
        /// Depth-first search that tests startPoint itself first. It returns the first node whose
        /// Text equals textToFind, using an ordinal, case-sensitive comparison, or null when
        /// startPoint is null or nothing matches.
        /// </summary>
        private TreeNode findNodeTextInTreeNode(TreeNode startPoint, string textToFind)
        {
            TreeNode found = null;
            if (startPoint != null && startPoint.Text == textToFind)
            {
                found = startPoint;
            }
            else if (startPoint != null)
            {
                foreach (TreeNode child in startPoint.Nodes)
                {
                    found = findNodeTextInTreeNode(child, textToFind);
                    if (found != null)
                        break;
                }
            }
            return found;
        }

        #endregion Methods

        private void frmXMLExporter_Load(object sender, EventArgs e)
        {
            // Load runs once, before the first show, so the checkbox label names the tool that was
            // active at that moment.
            chkActiveToolOnly.Text = "Show " + CToolControl.ActiveTool.ToString() + " Elements Only";
        }

        private void frmXMLExporter_Activated(object sender, EventArgs e)
        {
            if (this.TopMost)
            {
                // The matching removal from CSystemState's top-most list happens in VisibleChanged
                // when the form is hidden.
                CSystemState.addFormToTopMostList(this);
            }
        }

        private void frmXMLExporter_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // The resize and text-changed handlers are called directly, so the tree split and
                // the default button are correct before the form is first seen.
                this.frmXMLExporter_Resize(sender, e);
                this.txtFilePath_TextChanged(sender, e);

                Rectangle workingArea = Screen.GetWorkingArea(this);
                if (this.Owner != null)
                {
                    // Each show subscribes once and each hide unsubscribes once. Removing with a
                    // new delegate instance works because delegates compare equal by target and
                    // method.
                    this.Owner.Activated += new EventHandler(Owner_Activated);
                    // Centers on the owner using integer division. For example, an owner height of
                    // 600 and a form height of 455 give Top = owner.Top + 72. The checks below
                    // then pull the form back inside the working area: bottom and right first,
                    // then Left and Top are kept non-negative, so the top-left corner wins on a
                    // small screen.
                    this.Top = this.Owner.Top + ((this.Owner.Height - this.Height) / 2);
                    this.Left = this.Owner.Left + ((this.Owner.Width - this.Width) / 2);

                    if (this.Bottom > workingArea.Bottom)
                        this.Top = workingArea.Bottom - this.Height;
                    if (this.Right > workingArea.Right)
                        this.Left = workingArea.Right - this.Width;

                    if (this.Left < 0)
                        this.Left = 0;
                    if (this.Top < 0)
                        this.Top = 0;

                    // The unit combo is set from the system units only when there is an owner.
                    // Otherwise it keeps its current selection.
                    if (CSystemState.Units == MeasurementUnits.Metric)
                        cboUnitType.SelectedIndex = 1;
                    else
                        cboUnitType.SelectedIndex = 0;
                }
                else
                {
                    // Without an owner, the form is centered using only the working area's width
                    // and height.
                    this.Top = (workingArea.Height - this.Height) / 2;
                    this.Left = (workingArea.Width - this.Width) / 2;
                }
            }
            else
            {
                // Hiding undoes the top-most registration and the owner subscription made while
                // the form was shown.
                CSystemState.removeFormFromTopMostList(this);
                if (this.Owner != null)
                    this.Owner.Activated -= new EventHandler(Owner_Activated);
            }
        }

        void Owner_Activated(object sender, EventArgs e)
        {
            // Brings this dialog forward whenever the owner is activated while the subscription is
            // in place, so the dialog does not end up behind it.
            this.Activate();
        }

        /// <summary>
        /// Shares the trees' combined width out by the stored fractions, keeps the library tree's
        /// right edge fixed and puts the splitter at the project tree's right edge. In the designer
        /// layout, with a project Left of 16, a library Right of 739 and the default 3-pixel
        /// margins, totalWidth is 739 - 16 - 6 = 717. At 0.5 each, both trees are 358 wide and the
        /// splitter sits at 374.
        /// </summary>
        private void frmXMLExporter_Resize(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                CSystemState.SuspendDrawing(this);

                int totalWidth = (treeLibraries.Right - treeProjects.Left) - (treeProjects.Margin.Right + treeLibraries.Margin.Left);

                this.UpdateMinFormSize();

                // Saved before the width changes, because setting Width keeps Left and would
                // otherwise move the right edge.
                int AnchorRight = this.treeLibraries.Right;
                this.treeProjects.Width = (int)(totalWidth * percentWidthUsedByProject);
                this.treeLibraries.Width = (int)(totalWidth * percentWidthUsedByLibrary);
                this.treeLibraries.Left = AnchorRight - this.treeLibraries.Width;
                this.pnlSplitter.Left = this.treeProjects.Right;
                this.pnlSplitter.Height = this.treeProjects.Height;

                // Moving pnlSplitter raises its Move event. pnlSplitter_Move then recomputes both
                // tree widths and the stored fractions from the clamped position.
                if (treeProjects.Width < MIN_TABLE_WIDTH)
                {
                    Console.Write("Moved for Projects from " + this.pnlSplitter.Left);
                    pnlSplitter.Left = treeProjects.Left + MIN_TABLE_WIDTH;
                    Console.WriteLine(" to " + this.pnlSplitter.Left);
                }
                else if (treeLibraries.Width < MIN_TABLE_WIDTH)
                {
                    Console.Write("Moved for Libraries from " + this.pnlSplitter.Left);
                    pnlSplitter.Left = treeLibraries.Right - MIN_TABLE_WIDTH - this.pnlSplitter.Width;
                    Console.WriteLine(" to " + this.pnlSplitter.Left);
                }

                CSystemState.ResumeDrawing(this);
            }
        }

        private void treeProjects_Resize(object sender, EventArgs e)
        {
            // Keeps Collapse right-aligned with the project tree and Expand at its original
            // distance to the left. With the designer values that gap is 299 - 218 = 81.
            int diff = btnProjectCollapse.Left - btnProjectExpand.Left;
            btnProjectCollapse.Left = treeProjects.Right - btnProjectCollapse.Width;

            btnProjectExpand.Left = btnProjectCollapse.Left - diff;
        }

        private void treeLibraries_Resize(object sender, EventArgs e)
        {
            // Puts the libraries label at the same horizontal offset from its tree as the projects
            // label has from its tree, 12 - 16 = -4 pixels in the designer layout.
            lblLibraries.Left = treeLibraries.Left + (lblProjects.Left - treeProjects.Left);
        }

        private void chkActiveToolOnly_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTreeVisibility();
        }

        private void UpdateTreeVisibility()
        {
            // BeginUpdate and EndUpdate bracket the changes so each tree repaints once rather than
            // once per node.
            this.treeProjects.BeginUpdate();
            this.treeLibraries.BeginUpdate();

            foreach (TreeNode node in treeProjects.Nodes)
            {
                UpdateNodeVisibility(node);
            }
            foreach (TreeNode node in treeLibraries.Nodes)
            {
                UpdateNodeVisibility(node);
            }

            // The performance category is shown unless the filter is on and the active tool is not
            // MFAD. The Contains checks keep it from being added twice or removed when it is
            // absent. A category that is added back goes to the end of the library tree.
            if (!chkActiveToolOnly.Checked || CToolControl.ActiveTool == CToolControl.ToolName.MFAD)
            {
                if (!treeLibraries.Nodes.Contains(PerformanceParent))
                {
                    treeLibraries.Nodes.Add(PerformanceParent);
                }
            }
            else
            {
                if (treeLibraries.Nodes.Contains(PerformanceParent))
                {
                    treeLibraries.Nodes.Remove(PerformanceParent);
                }
            }

            this.treeProjects.EndUpdate();
            this.treeLibraries.EndUpdate();
        }

        /// <summary>
        /// Data nodes go to UpdateTORDERIODataNodeVisiblity. Any other node is only passed through,
        /// and its children are examined.
        /// </summary>
        private void UpdateNodeVisibility(TreeNode node)
        {
            if (node is CFADDataTreeNode)
            {
                UpdateTORDERIODataNodeVisiblity((CFADDataTreeNode)node);
            }
            else
            {
                foreach (TreeNode child in node.Nodes)
                {
                    UpdateNodeVisibility(child);
                }
            }
        }

        /// <summary>
        /// Structure nodes are shown when their StructureType equals the active tool, and load
        /// nodes when their Version does; with the filter off, both are always shown. Other data
        /// nodes are never hidden, but their TORDERIODataNodes are visited. The children of a
        /// structure or load node are not visited here at all.
        /// </summary>
        private void UpdateTORDERIODataNodeVisiblity(CFADDataTreeNode node)
        {
            //Determine the node's diplay state
            if (node.TORDERIODataSelection is CStructure)
            {
                CStructure structure = (CStructure)node.TORDERIODataSelection;
                node.Visible = (structure.StructureType == CToolControl.ActiveTool || !chkActiveToolOnly.Checked);
            }
            else if (node.TORDERIODataSelection is CLoad)
            {
                CLoad load = (CLoad)node.TORDERIODataSelection;
                node.Visible = (load.Version == CToolControl.ActiveTool || !chkActiveToolOnly.Checked);
            }
            else
            {
                foreach (CFADDataTreeNode child in node.TORDERIODataNodes)
                {
                    UpdateTORDERIODataNodeVisiblity(child);
                }
            }
        }

        private void UpdateMinFormSize()
        {
            // The minimum width is the space outside the two trees, left of the project tree and
            // right of the library tree, plus the splitter and 400 pixels, which is twice
            // MIN_TABLE_WIDTH. The minimum height is kept as it is.
            int width = treeProjects.Left + (this.Width - treeLibraries.Right) + pnlSplitter.Width + 400;
            this.MinimumSize = new Size(width, this.MinimumSize.Height);
        }

        private void btnProjectExpand_Click(object sender, EventArgs e)
        {
            SetExpandCollapse(treeProjects, true);
        }

        private void btnProjectCollapse_Click(object sender, EventArgs e)
        {
            SetExpandCollapse(treeProjects, false);
        }

        private void btnLibraryExpand_Click(object sender, EventArgs e)
        {
            SetExpandCollapse(treeLibraries, true);
        }

        private void btnLibraryCollapse_Click(object sender, EventArgs e)
        {
            SetExpandCollapse(treeLibraries, false);
        }

        private void checkAllChildrenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu handlers depend on selectedNode having been set by an earlier click in
            // either tree. Each Checked assignment raises that tree's AfterCheck handler, so the
            // usual propagation and cross-tree matching also run for every node.
            selectedNode.TreeView.BeginUpdate();
            SetChecked(selectedNode, true);
            selectedNode.TreeView.EndUpdate();
        }

        private void uncheckAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectedNode.TreeView.BeginUpdate();
            SetChecked(selectedNode, false);
            selectedNode.TreeView.EndUpdate();
        }

        private void expandAllChildrenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectedNode.TreeView.BeginUpdate();
            SetExpandCollapse(selectedNode, true);
            selectedNode.TreeView.EndUpdate();
        }

        private void collapseAllChildrenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectedNode.TreeView.BeginUpdate();
            SetExpandCollapse(selectedNode, false);
            selectedNode.TreeView.EndUpdate();
        }

        void SetExpandCollapse(TreeView view, bool expand)
        {
            view.BeginUpdate();
            // Used by the Expand All and Collapse All buttons, and applies to every root in the
            // view.
            foreach (TreeNode node in view.Nodes)
            {
                SetExpandCollapse(node, expand);
            }
            view.EndUpdate();
        }

        /// <summary>
        /// Expands or collapses the node, then its children recursively, so the whole subtree ends
        /// in the same state.
        /// </summary>
        void SetExpandCollapse(TreeNode node, bool expand)
        {
            if (expand)
            {
                node.Expand();
            }
            else
            {
                node.Collapse();
            }

            foreach (TreeNode child in node.Nodes)
            {
                SetExpandCollapse(child, expand);
            }
        }

        void SetChecked(TreeView view, bool value)
        {
            view.BeginUpdate();
            foreach (TreeNode node in view.Nodes)
            {
                SetChecked(node, value);
            }
            view.EndUpdate();
        }


        /// <summary>
        /// The parent is set before its children. The parent's AfterCheck handler may already have
        /// changed the children, and this loop then sets each of them to value again.
        /// </summary>
        void SetChecked(TreeNode node, bool value)
        {
            node.Checked = value;
            foreach (TreeNode child in node.Nodes)
            {
                SetChecked(child, value);
            }
        }

        /// <summary>
        /// Restarts the wait each time the pointer enters: any earlier waiting thread is aborted
        /// before a new one is started.
        /// </summary>
        private void chkActiveToolOnly_MouseEnter(object sender, EventArgs e)
        {
            if (thread != null)
            {
                thread.Abort();
            }
            thread = new Thread(WaitToShowTip);
            // The flag is set before Start so the new thread never sees the value left by an
            // earlier MouseLeave.
            mouseOverchkActiveToolOnly = true;
            thread.Start();
        }

        private void WaitToShowTip()
        {
            // Sleeps the tooltip's InitialDelay, which is 5000 ms in the designer settings.
            Thread.Sleep(tipShowActiveOnly.InitialDelay);
            ShowTip();
        }

        private void ShowTip()
        {
            // Called on the waiting thread. Invoke reruns the method on the UI thread and blocks
            // until it finishes, because controls may only be touched from the thread that created
            // them.
            if (this.InvokeRequired)
            {
                this.Invoke(new ThreadStart(ShowTip));
                return;
            }

            if (mouseOverchkActiveToolOnly)
            {
                tipShown = true;
                // Shown only if the pointer is still over the checkbox. The tip appears two
                // checkbox heights below the checkbox's bottom edge and stays for 60000 ms.
                tipShowActiveOnly.Show("This will hide all \"Structures\" and \"Load Cases\" that are not compatible with " + TORDERIO.CToolControl.ActiveTool.ToString() + ".\nAny field not visible during XML generation will NOT be exported regarless of checked state when hidden.", this, chkActiveToolOnly.Left, chkActiveToolOnly.Bottom + (chkActiveToolOnly.Height * 2), 60000);
            }
        }

        private void chkActiveToolOnly_MouseLeave(object sender, EventArgs e)
        {
            mouseOverchkActiveToolOnly = false;
            if (tipShown)
            {
                // Hide is called only when the tip was shown; the flags are cleared in either
                // case, ready for the next MouseEnter.
                tipShowActiveOnly.Hide(this);
            }
            tipShown = false;
        }

        private void pnlSplitter_Paint(object sender, PaintEventArgs e)
        {
            // Draws a black vertical line down the middle of the splitter, at x = 3 for the
            // designer's 6-pixel width.
            e.Graphics.DrawLine(new Pen(Color.Black), pnlSplitter.Width / 2, 0, pnlSplitter.Width / 2, pnlSplitter.Height);
        }

        private void pnlSplitter_MouseDown(object sender, MouseEventArgs e)
        {
            // Screen coordinates are used because the panel moves during the drag, which would
            // shift any position given relative to the panel.
            mouseDownOnPoint = Cursor.Position.X;
            splitterLocationAtMouseDown = pnlSplitter.Left;
            mouseDown = true;
        }

        private void pnlSplitter_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // Both trees must end up strictly wider than 200 for a free move. Example: with
                // the library Right at 739 and a 6-pixel splitter, a drag past 533 pins the
                // splitter at 739 - 200 - 6 = 533. A drag below project Left + 200 pins it at that
                // point instead.
                int newPosition = splitterLocationAtMouseDown + (Cursor.Position.X - mouseDownOnPoint);
                if (newPosition - treeProjects.Left > MIN_TABLE_WIDTH && treeLibraries.Right - (newPosition + this.pnlSplitter.Width) > MIN_TABLE_WIDTH)
                {
                    pnlSplitter.Left = newPosition;
                }
                else if (newPosition - treeProjects.Left > MIN_TABLE_WIDTH)
                {
                    pnlSplitter.Left = treeLibraries.Right - MIN_TABLE_WIDTH - pnlSplitter.Width;
                }
                else
                {
                    pnlSplitter.Left = treeProjects.Left + MIN_TABLE_WIDTH;
                }
            }
        }

        private void pnlSplitter_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void pnlSplitter_Move(object sender, EventArgs e)
        {
            // The library width is taken from its current Right before Left changes. Because
            // setting Width keeps Left, the Left assignment below then puts the right edge back
            // where it was. Example: moving the splitter to Left 474, with a project Left of 16
            // and a library Right of 739, gives widths of 458 and 259 and a project fraction of
            // 458 / 717, about 0.64.
            this.treeProjects.Width = pnlSplitter.Left - treeProjects.Left;
            this.treeLibraries.Width = treeLibraries.Right - pnlSplitter.Right;
            this.treeLibraries.Left = pnlSplitter.Right;
            this.percentWidthUsedByProject = (double)this.treeProjects.Width / (double)(this.treeProjects.Width + this.treeLibraries.Width);
            this.percentWidthUsedByLibrary = 1 - percentWidthUsedByProject;
        }

        private void txtFilePath_TextChanged(object sender, EventArgs e)
        {
            // Enter triggers Generate once a path has been typed, and Browse while the box is
            // empty.
            if (txtFilePath.Text.Length > 0)
            {
                this.AcceptButton = btnGenerate;
            }
            else
            {
                this.AcceptButton = btnBrowse;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns tipShowActiveOnly and cmsRightClickOptions, which were created
                // with it in InitializeComponent.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout puts treeProjects at x 16 to 374, the 6-pixel splitter at 374 and
        /// treeLibraries at 381 to 739; the resize and splitter handlers work from these edges. The
        /// project tree is anchored left and the library tree right, so a resize widens the gap
        /// between them until frmXMLExporter_Resize shares it out again.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLibraries = new System.Windows.Forms.Label();
            this.treeLibraries = new System.Windows.Forms.TreeView();
            this.treeProjects = new System.Windows.Forms.TreeView();
            this.lblProjects = new System.Windows.Forms.Label();
            this.cboUnitType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkActiveToolOnly = new System.Windows.Forms.CheckBox();
            this.tipShowActiveOnly = new System.Windows.Forms.ToolTip(this.components);
            this.btnProjectExpand = new System.Windows.Forms.Button();
            this.btnProjectCollapse = new System.Windows.Forms.Button();
            this.btnLibraryCollapse = new System.Windows.Forms.Button();
            this.btnLibraryExpand = new System.Windows.Forms.Button();
            this.pnlSplitter = new System.Windows.Forms.Panel();
            this.cmsRightClickOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.checkAllChildrenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uncheckAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandAllChildrenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllChildrenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsRightClickOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(664, 355);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerate.Location = new System.Drawing.Point(664, 382);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(75, 23);
            this.btnGenerate.TabIndex = 6;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.cmdGenerate_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilePath.Location = new System.Drawing.Point(86, 357);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(572, 20);
            this.txtFilePath.TabIndex = 2;
            this.txtFilePath.TextChanged += new System.EventHandler(this.txtFilePath_TextChanged);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "XML Files|*.xml";
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 360);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Destination:";
            // 
            // lblLibraries
            // 
            this.lblLibraries.AutoSize = true;
            this.lblLibraries.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLibraries.Location = new System.Drawing.Point(375, 9);
            this.lblLibraries.Name = "lblLibraries";
            this.lblLibraries.Size = new System.Drawing.Size(83, 20);
            this.lblLibraries.TabIndex = 10;
            this.lblLibraries.Text = "Libraries:";
            // 
            // treeLibraries
            // 
            this.treeLibraries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeLibraries.CheckBoxes = true;
            this.treeLibraries.HotTracking = true;
            this.treeLibraries.Location = new System.Drawing.Point(381, 32);
            this.treeLibraries.Name = "treeLibraries";
            this.treeLibraries.Size = new System.Drawing.Size(358, 319);
            this.treeLibraries.TabIndex = 1;
            this.treeLibraries.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeLibraries_AfterCheck);
            this.treeLibraries.Resize += new System.EventHandler(this.treeLibraries_Resize);
            this.treeLibraries.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeNodeClicked);
            this.treeLibraries.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeNodeClicked);
            // 
            // treeProjects
            // 
            this.treeProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeProjects.CheckBoxes = true;
            this.treeProjects.HotTracking = true;
            this.treeProjects.Location = new System.Drawing.Point(16, 32);
            this.treeProjects.Name = "treeProjects";
            this.treeProjects.Size = new System.Drawing.Size(358, 319);
            this.treeProjects.TabIndex = 0;
            this.treeProjects.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeProjects_AfterCheck);
            this.treeProjects.Resize += new System.EventHandler(this.treeProjects_Resize);
            this.treeProjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeNodeClicked);
            this.treeProjects.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeNodeClicked);
            // 
            // lblProjects
            // 
            this.lblProjects.AutoSize = true;
            this.lblProjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjects.Location = new System.Drawing.Point(12, 9);
            this.lblProjects.Name = "lblProjects";
            this.lblProjects.Size = new System.Drawing.Size(79, 20);
            this.lblProjects.TabIndex = 7;
            this.lblProjects.Text = "Projects:";
            // 
            // cboUnitType
            // 
            this.cboUnitType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboUnitType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnitType.FormattingEnabled = true;
            this.cboUnitType.Items.AddRange(new object[] {
            "English",
            "Metric"});
            this.cboUnitType.Location = new System.Drawing.Point(86, 382);
            this.cboUnitType.Name = "cboUnitType";
            this.cboUnitType.Size = new System.Drawing.Size(102, 21);
            this.cboUnitType.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 387);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Export Units:";
            // 
            // chkActiveToolOnly
            // 
            this.chkActiveToolOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkActiveToolOnly.AutoSize = true;
            this.chkActiveToolOnly.Checked = true;
            this.chkActiveToolOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActiveToolOnly.Location = new System.Drawing.Point(524, 386);
            this.chkActiveToolOnly.Name = "chkActiveToolOnly";
            this.chkActiveToolOnly.Size = new System.Drawing.Size(134, 17);
            this.chkActiveToolOnly.TabIndex = 5;
            this.chkActiveToolOnly.Text = "Show Active Tool Only";
            this.chkActiveToolOnly.UseVisualStyleBackColor = true;
            this.chkActiveToolOnly.MouseLeave += new System.EventHandler(this.chkActiveToolOnly_MouseLeave);
            this.chkActiveToolOnly.MouseEnter += new System.EventHandler(this.chkActiveToolOnly_MouseEnter);
            this.chkActiveToolOnly.CheckedChanged += new System.EventHandler(this.chkActiveToolOnly_CheckedChanged);
            // 
            // tipShowActiveOnly
            // 
            this.tipShowActiveOnly.AutomaticDelay = 60000;
            this.tipShowActiveOnly.AutoPopDelay = 60000;
            this.tipShowActiveOnly.InitialDelay = 5000;
            this.tipShowActiveOnly.ReshowDelay = 100;
            // 
            // btnProjectExpand
            // 
            this.btnProjectExpand.Location = new System.Drawing.Point(218, 6);
            this.btnProjectExpand.Name = "btnProjectExpand";
            this.btnProjectExpand.Size = new System.Drawing.Size(75, 23);
            this.btnProjectExpand.TabIndex = 7;
            this.btnProjectExpand.Text = "Expand All";
            this.btnProjectExpand.UseVisualStyleBackColor = true;
            this.btnProjectExpand.Click += new System.EventHandler(this.btnProjectExpand_Click);
            // 
            // btnProjectCollapse
            // 
            this.btnProjectCollapse.Location = new System.Drawing.Point(299, 6);
            this.btnProjectCollapse.Name = "btnProjectCollapse";
            this.btnProjectCollapse.Size = new System.Drawing.Size(75, 23);
            this.btnProjectCollapse.TabIndex = 8;
            this.btnProjectCollapse.Text = "Collapse All";
            this.btnProjectCollapse.UseVisualStyleBackColor = true;
            this.btnProjectCollapse.Click += new System.EventHandler(this.btnProjectCollapse_Click);
            // 
            // btnLibraryCollapse
            // 
            this.btnLibraryCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLibraryCollapse.Location = new System.Drawing.Point(664, 6);
            this.btnLibraryCollapse.Name = "btnLibraryCollapse";
            this.btnLibraryCollapse.Size = new System.Drawing.Size(75, 23);
            this.btnLibraryCollapse.TabIndex = 10;
            this.btnLibraryCollapse.Text = "Collapse All";
            this.btnLibraryCollapse.UseVisualStyleBackColor = true;
            this.btnLibraryCollapse.Click += new System.EventHandler(this.btnLibraryCollapse_Click);
            // 
            // btnLibraryExpand
            // 
            this.btnLibraryExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLibraryExpand.Location = new System.Drawing.Point(583, 6);
            this.btnLibraryExpand.Name = "btnLibraryExpand";
            this.btnLibraryExpand.Size = new System.Drawing.Size(75, 23);
            this.btnLibraryExpand.TabIndex = 9;
            this.btnLibraryExpand.Text = "Expand All";
            this.btnLibraryExpand.UseVisualStyleBackColor = true;
            this.btnLibraryExpand.Click += new System.EventHandler(this.btnLibraryExpand_Click);
            // 
            // pnlSplitter
            // 
            this.pnlSplitter.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.pnlSplitter.Location = new System.Drawing.Point(374, 32);
            this.pnlSplitter.Name = "pnlSplitter";
            this.pnlSplitter.Size = new System.Drawing.Size(6, 317);
            this.pnlSplitter.TabIndex = 27;
            this.pnlSplitter.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSplitter_Paint);
            this.pnlSplitter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlSplitter_MouseMove);
            this.pnlSplitter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlSplitter_MouseDown);
            this.pnlSplitter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlSplitter_MouseUp);
            this.pnlSplitter.Move += new System.EventHandler(this.pnlSplitter_Move);
            // 
            // cmsRightClickOptions
            // 
            this.cmsRightClickOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkAllChildrenToolStripMenuItem,
            this.uncheckAllToolStripMenuItem,
            this.expandAllChildrenToolStripMenuItem,
            this.collapseAllChildrenToolStripMenuItem});
            this.cmsRightClickOptions.Name = "cmsRightClickOptions";
            this.cmsRightClickOptions.Size = new System.Drawing.Size(177, 92);
            // 
            // checkAllChildrenToolStripMenuItem
            // 
            this.checkAllChildrenToolStripMenuItem.Name = "checkAllChildrenToolStripMenuItem";
            this.checkAllChildrenToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.checkAllChildrenToolStripMenuItem.Text = "Check All Children";
            this.checkAllChildrenToolStripMenuItem.Click += new System.EventHandler(this.checkAllChildrenToolStripMenuItem_Click);
            // 
            // uncheckAllToolStripMenuItem
            // 
            this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
            this.uncheckAllToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.uncheckAllToolStripMenuItem.Text = "Uncheck All Children";
            this.uncheckAllToolStripMenuItem.Click += new System.EventHandler(this.uncheckAllToolStripMenuItem_Click);
            // 
            // expandAllChildrenToolStripMenuItem
            // 
            this.expandAllChildrenToolStripMenuItem.Name = "expandAllChildrenToolStripMenuItem";
            this.expandAllChildrenToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.expandAllChildrenToolStripMenuItem.Text = "Expand All Children";
            this.expandAllChildrenToolStripMenuItem.Click += new System.EventHandler(this.expandAllChildrenToolStripMenuItem_Click);
            // 
            // collapseAllChildrenToolStripMenuItem
            // 
            this.collapseAllChildrenToolStripMenuItem.Name = "collapseAllChildrenToolStripMenuItem";
            this.collapseAllChildrenToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.collapseAllChildrenToolStripMenuItem.Text = "Collapse All Children";
            this.collapseAllChildrenToolStripMenuItem.Click += new System.EventHandler(this.collapseAllChildrenToolStripMenuItem_Click);
            // 
            // frmXMLExporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 416);
            this.Controls.Add(this.pnlSplitter);
            this.Controls.Add(this.btnLibraryCollapse);
            this.Controls.Add(this.btnLibraryExpand);
            this.Controls.Add(this.btnProjectCollapse);
            this.Controls.Add(this.btnProjectExpand);
            this.Controls.Add(this.lblLibraries);
            this.Controls.Add(this.chkActiveToolOnly);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeLibraries);
            this.Controls.Add(this.cboUnitType);
            this.Controls.Add(this.treeProjects);
            this.Controls.Add(this.lblProjects);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtFilePath);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 150);
            this.Name = "frmXMLExporter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "XML Exporter";
            this.Load += new System.EventHandler(this.frmXMLExporter_Load);
            this.Activated += new System.EventHandler(this.frmXMLExporter_Activated);
            this.VisibleChanged += new System.EventHandler(this.frmXMLExporter_VisibleChanged);
            this.Resize += new System.EventHandler(this.frmXMLExporter_Resize);
            this.cmsRightClickOptions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code
    }
}
