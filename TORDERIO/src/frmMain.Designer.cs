namespace TORDERIO
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.switchToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.advisorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmViewLicenseInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiUnlockDemo = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpExplorer = new System.Windows.Forms.GroupBox();
            this.splitLibrary = new System.Windows.Forms.Splitter();
            this.pnlProjects = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.treeProjects = new System.Windows.Forms.TreeView();
            this.pnlLibraries = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.treeLibraries = new System.Windows.Forms.TreeView();
            this.statusMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLblProject = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLblStructure = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLblCase = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuRootNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuProjectNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.projectStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newStructureMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStructureNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newStructureMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.NewStructureMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.NewCaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openStructureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteStructureMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCaseNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newCaseMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.NewCaseMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.NewFoundationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewGeotechnicalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewLoadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewPerformanceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewBackfillMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewConcreteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setActiveRunAnalysisCaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setActiveCaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openCaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignFoundationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignGeotechnicalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignLoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignPerformanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignBackfillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignConcreteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.foundationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geotechnicalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appliedLoadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.performanceCriteriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backfillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.concreteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneCaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deepCloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuFoundationNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFoundationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneFoundationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFoundationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFoundationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuGeotechnicalNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openGeotechnicalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneGeotechnicalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeGeotechnicalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteGeotechnicalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuLoadNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openLoadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneAppliedLoadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeLoadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteLoadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPerformanceNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openPerformanceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clonePerformanceCriteriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removePerformanceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePerformanceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuOutputDataNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openOutputDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteOutputDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuReportNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuFoundationRootNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newFoundationMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuGeotechnicalRootNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newGeotechnicalMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuLoadRootNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newAppliedLoadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPerformanceRootNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newPerformanceCriteriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgLogoImage = new System.Windows.Forms.PictureBox();
            this.openFileDialogReport = new System.Windows.Forms.OpenFileDialog();
            this.tmrLicenseCheck = new System.Windows.Forms.Timer(this.components);
            this.ofdXMLImport = new System.Windows.Forms.OpenFileDialog();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.picManagedByCYVORIA = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitMain = new System.Windows.Forms.Splitter();
            this.contextMenuBackfillNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openBackfillMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneBackfillMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeBackfillMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteBackfillMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuBackfillRootNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newAppliedBackfillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuConcreteNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openConcreteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneConcreteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeConcreteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteConcreteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuConcreteRootNode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newAppliedConcreteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ofdDatabaseSelection = new System.Windows.Forms.OpenFileDialog();
            this.menuMain.SuspendLayout();
            this.grpExplorer.SuspendLayout();
            this.pnlProjects.SuspendLayout();
            this.pnlLibraries.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.contextMenuRootNode.SuspendLayout();
            this.contextMenuProjectNode.SuspendLayout();
            this.contextMenuStructureNode.SuspendLayout();
            this.contextMenuCaseNode.SuspendLayout();
            this.contextMenuFoundationNode.SuspendLayout();
            this.contextMenuGeotechnicalNode.SuspendLayout();
            this.contextMenuLoadNode.SuspendLayout();
            this.contextMenuPerformanceNode.SuspendLayout();
            this.contextMenuOutputDataNode.SuspendLayout();
            this.contextMenuReportNode.SuspendLayout();
            this.contextMenuFoundationRootNode.SuspendLayout();
            this.contextMenuGeotechnicalRootNode.SuspendLayout();
            this.contextMenuLoadRootNode.SuspendLayout();
            this.contextMenuPerformanceRootNode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogoImage)).BeginInit();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picManagedByCYVORIA)).BeginInit();
            this.panel2.SuspendLayout();
            this.contextMenuBackfillNode.SuspendLayout();
            this.contextMenuBackfillRootNode.SuspendLayout();
            this.contextMenuConcreteNode.SuspendLayout();
            this.contextMenuConcreteRootNode.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.BackColor = System.Drawing.Color.LightBlue;
            this.menuMain.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.runToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(1016, 30);
            this.menuMain.TabIndex = 0;
            this.menuMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.NewtoolStripMenuItem,
            this.SaveAsToolStripMenuItem,
            this.recentToolStripMenuItem,
            this.exportXMLToolStripMenuItem,
            this.importXMLToolStripMenuItem,
            this.toolStripSeparator1,
            this.switchToolToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(54, 26);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // NewtoolStripMenuItem
            // 
            this.NewtoolStripMenuItem.Name = "NewtoolStripMenuItem";
            this.NewtoolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.NewtoolStripMenuItem.Text = "New";
            this.NewtoolStripMenuItem.Click += new System.EventHandler(this.NewtoolStripMenuItem_Click);
            // 
            // SaveAsToolStripMenuItem
            // 
            this.SaveAsToolStripMenuItem.Name = "SaveAsToolStripMenuItem";
            this.SaveAsToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.SaveAsToolStripMenuItem.Text = "Save As";
            this.SaveAsToolStripMenuItem.Click += new System.EventHandler(this.SaveAsToolStripMenuItem_Click);
            // 
            // recentToolStripMenuItem
            // 
            this.recentToolStripMenuItem.Name = "recentToolStripMenuItem";
            this.recentToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.recentToolStripMenuItem.Text = "Recent";
            // 
            // exportXMLToolStripMenuItem
            // 
            this.exportXMLToolStripMenuItem.Name = "exportXMLToolStripMenuItem";
            this.exportXMLToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.exportXMLToolStripMenuItem.Text = "Export XML...";
            this.exportXMLToolStripMenuItem.Click += new System.EventHandler(this.exportXMLToolStripMenuItem_Click);
            // 
            // importXMLToolStripMenuItem
            // 
            this.importXMLToolStripMenuItem.Name = "importXMLToolStripMenuItem";
            this.importXMLToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.importXMLToolStripMenuItem.Text = "Import XML...";
            this.importXMLToolStripMenuItem.Click += new System.EventHandler(this.importXMLToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(191, 6);
            // 
            // switchToolToolStripMenuItem
            // 
            this.switchToolToolStripMenuItem.Name = "switchToolToolStripMenuItem";
            this.switchToolToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.switchToolToolStripMenuItem.Text = "Switch Tool";
            this.switchToolToolStripMenuItem.Click += new System.EventHandler(this.switchToolToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(194, 26);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // runToolStripMenuItem
            // 
            this.runToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analysisToolStripMenuItem});
            this.runToolStripMenuItem.Name = "runToolStripMenuItem";
            this.runToolStripMenuItem.Size = new System.Drawing.Size(58, 26);
            this.runToolStripMenuItem.Text = "&Run";
            this.runToolStripMenuItem.Click += new System.EventHandler(this.runToolStripMenuItem_Click);
            // 
            // analysisToolStripMenuItem
            // 
            this.analysisToolStripMenuItem.Name = "analysisToolStripMenuItem";
            this.analysisToolStripMenuItem.Size = new System.Drawing.Size(165, 26);
            this.analysisToolStripMenuItem.Text = "&Analysis";
            this.analysisToolStripMenuItem.Click += new System.EventHandler(this.analysisToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.designSettingsToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(91, 26);
            this.optionsToolStripMenuItem.Text = "&Options";
            // 
            // designSettingsToolStripMenuItem
            // 
            this.designSettingsToolStripMenuItem.Name = "designSettingsToolStripMenuItem";
            this.designSettingsToolStripMenuItem.Size = new System.Drawing.Size(229, 26);
            this.designSettingsToolStripMenuItem.Text = "&Design Settings";
            this.designSettingsToolStripMenuItem.Click += new System.EventHandler(this.designSettingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentToolStripMenuItem,
            this.toolStripSeparator2,
            this.advisorToolStripMenuItem,
            this.tsmCheckForUpdates,
            this.tsmViewLicenseInfo,
            this.toolStripSeparator3,
            this.tsmiUnlockDemo,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(63, 26);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contentToolStripMenuItem
            // 
            this.contentToolStripMenuItem.Name = "contentToolStripMenuItem";
            this.contentToolStripMenuItem.Size = new System.Drawing.Size(313, 26);
            this.contentToolStripMenuItem.Text = "&Users Guide";
            this.contentToolStripMenuItem.Click += new System.EventHandler(this.contentToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(310, 6);
            // 
            // advisorToolStripMenuItem
            // 
            this.advisorToolStripMenuItem.Name = "advisorToolStripMenuItem";
            this.advisorToolStripMenuItem.Size = new System.Drawing.Size(313, 26);
            this.advisorToolStripMenuItem.Text = "&Technical Support";
            this.advisorToolStripMenuItem.Click += new System.EventHandler(this.advisorToolStripMenuItem_Click);
            // 
            // tsmCheckForUpdates
            // 
            this.tsmCheckForUpdates.Name = "tsmCheckForUpdates";
            this.tsmCheckForUpdates.Size = new System.Drawing.Size(313, 26);
            this.tsmCheckForUpdates.Text = "Check For Updates";
            this.tsmCheckForUpdates.Click += new System.EventHandler(this.tsmCheckForUpdates_Click);
            // 
            // tsmViewLicenseInfo
            // 
            this.tsmViewLicenseInfo.Name = "tsmViewLicenseInfo";
            this.tsmViewLicenseInfo.Size = new System.Drawing.Size(313, 26);
            this.tsmViewLicenseInfo.Text = "View License Information";
            this.tsmViewLicenseInfo.Click += new System.EventHandler(this.tsmViewLicenseInfo_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(310, 6);
            // 
            // tsmiUnlockDemo
            // 
            this.tsmiUnlockDemo.Name = "tsmiUnlockDemo";
            this.tsmiUnlockDemo.Size = new System.Drawing.Size(313, 26);
            this.tsmiUnlockDemo.Text = "Unlock Trial Features";
            this.tsmiUnlockDemo.Click += new System.EventHandler(this.tsmiUnlockDemo_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(313, 26);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // grpExplorer
            // 
            this.grpExplorer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpExplorer.Controls.Add(this.splitLibrary);
            this.grpExplorer.Controls.Add(this.pnlProjects);
            this.grpExplorer.Controls.Add(this.pnlLibraries);
            this.grpExplorer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpExplorer.Location = new System.Drawing.Point(12, 3);
            this.grpExplorer.Name = "grpExplorer";
            this.grpExplorer.Size = new System.Drawing.Size(595, 664);
            this.grpExplorer.TabIndex = 1;
            this.grpExplorer.TabStop = false;
            this.grpExplorer.Text = "Project Explorer:";
            // 
            // splitLibrary
            // 
            this.splitLibrary.BackColor = System.Drawing.SystemColors.Control;
            this.splitLibrary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitLibrary.Location = new System.Drawing.Point(3, 384);
            this.splitLibrary.MinExtra = 200;
            this.splitLibrary.MinSize = 150;
            this.splitLibrary.Name = "splitLibrary";
            this.splitLibrary.Size = new System.Drawing.Size(589, 6);
            this.splitLibrary.TabIndex = 0;
            this.splitLibrary.TabStop = false;
            this.splitLibrary.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSplitter_Paint);
            // 
            // pnlProjects
            // 
            this.pnlProjects.Controls.Add(this.label1);
            this.pnlProjects.Controls.Add(this.treeProjects);
            this.pnlProjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProjects.Location = new System.Drawing.Point(3, 22);
            this.pnlProjects.Name = "pnlProjects";
            this.pnlProjects.Size = new System.Drawing.Size(589, 368);
            this.pnlProjects.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Projects:";
            // 
            // treeProjects
            // 
            this.treeProjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeProjects.HotTracking = true;
            this.treeProjects.Location = new System.Drawing.Point(22, 28);
            this.treeProjects.Name = "treeProjects";
            this.treeProjects.Size = new System.Drawing.Size(538, 321);
            this.treeProjects.TabIndex = 1;
            this.treeProjects.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeProjects_NodeBeforeCollapse);
            this.treeProjects.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeProjects_NodeBeforeExpand);
            this.treeProjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeProjects_AfterSelect);
            this.treeProjects.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeProjects_NodeMouseClick);
            this.treeProjects.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeProjects_NodeMouseDoubleClick);
            this.treeProjects.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeProjects_MouseDown);
            // 
            // pnlLibraries
            // 
            this.pnlLibraries.Controls.Add(this.label2);
            this.pnlLibraries.Controls.Add(this.treeLibraries);
            this.pnlLibraries.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLibraries.Location = new System.Drawing.Point(3, 390);
            this.pnlLibraries.Name = "pnlLibraries";
            this.pnlLibraries.Size = new System.Drawing.Size(589, 271);
            this.pnlLibraries.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Libraries:";
            // 
            // treeLibraries
            // 
            this.treeLibraries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeLibraries.HotTracking = true;
            this.treeLibraries.Location = new System.Drawing.Point(22, 29);
            this.treeLibraries.Name = "treeLibraries";
            this.treeLibraries.Size = new System.Drawing.Size(538, 237);
            this.treeLibraries.TabIndex = 2;
            this.treeLibraries.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeLibraries_AfterSelect);
            this.treeLibraries.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeLibraries_NodeMouseClick);
            this.treeLibraries.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeLibraries_NodeMouseDoubleClick);
            // 
            // statusMain
            // 
            this.statusMain.BackColor = System.Drawing.Color.LightBlue;
            this.statusMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.StatusLblProject,
            this.toolStripStatusLabel2,
            this.StatusLblStructure,
            this.toolStripStatusLabel3,
            this.StatusLblCase});
            this.statusMain.Location = new System.Drawing.Point(0, 700);
            this.statusMain.Name = "statusMain";
            this.statusMain.Size = new System.Drawing.Size(1016, 30);
            this.statusMain.TabIndex = 2;
            this.statusMain.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(158, 24);
            this.toolStripStatusLabel1.Text = "Active Project:";
            // 
            // StatusLblProject
            // 
            this.StatusLblProject.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLblProject.Name = "StatusLblProject";
            this.StatusLblProject.Size = new System.Drawing.Size(62, 24);
            this.StatusLblProject.Text = "None";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(182, 24);
            this.toolStripStatusLabel2.Text = "Active Structure:";
            // 
            // StatusLblStructure
            // 
            this.StatusLblStructure.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLblStructure.Name = "StatusLblStructure";
            this.StatusLblStructure.Size = new System.Drawing.Size(62, 24);
            this.StatusLblStructure.Text = "None";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel3.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(133, 24);
            this.toolStripStatusLabel3.Text = "Active Case:";
            // 
            // StatusLblCase
            // 
            this.StatusLblCase.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLblCase.Name = "StatusLblCase";
            this.StatusLblCase.Size = new System.Drawing.Size(62, 24);
            this.StatusLblCase.Text = "None";
            // 
            // contextMenuRootNode
            // 
            this.contextMenuRootNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuRootNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectMenuItem});
            this.contextMenuRootNode.Name = "contextMenuRootNode";
            this.contextMenuRootNode.Size = new System.Drawing.Size(159, 28);
            // 
            // newProjectMenuItem
            // 
            this.newProjectMenuItem.Name = "newProjectMenuItem";
            this.newProjectMenuItem.Size = new System.Drawing.Size(158, 24);
            this.newProjectMenuItem.Text = "New Project";
            this.newProjectMenuItem.Click += new System.EventHandler(this.newProjectMenuItem_Click);
            // 
            // contextMenuProjectNode
            // 
            this.contextMenuProjectNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuProjectNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectStripMenu,
            this.openProjectMenuItem,
            this.deleteProjectMenuItem});
            this.contextMenuProjectNode.Name = "contextMenuProjectNode";
            this.contextMenuProjectNode.Size = new System.Drawing.Size(123, 76);
            // 
            // projectStripMenu
            // 
            this.projectStripMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectMenuItem1,
            this.newStructureMenuItem});
            this.projectStripMenu.Name = "projectStripMenu";
            this.projectStripMenu.Size = new System.Drawing.Size(122, 24);
            this.projectStripMenu.Text = "New";
            // 
            // newProjectMenuItem1
            // 
            this.newProjectMenuItem1.Name = "newProjectMenuItem1";
            this.newProjectMenuItem1.Size = new System.Drawing.Size(151, 26);
            this.newProjectMenuItem1.Text = "Project";
            this.newProjectMenuItem1.Click += new System.EventHandler(this.newProjectMenuItem1_Click);
            // 
            // newStructureMenuItem
            // 
            this.newStructureMenuItem.Name = "newStructureMenuItem";
            this.newStructureMenuItem.Size = new System.Drawing.Size(151, 26);
            this.newStructureMenuItem.Text = "Structure";
            this.newStructureMenuItem.Click += new System.EventHandler(this.newStructureMenuItem_Click);
            // 
            // openProjectMenuItem
            // 
            this.openProjectMenuItem.Name = "openProjectMenuItem";
            this.openProjectMenuItem.Size = new System.Drawing.Size(122, 24);
            this.openProjectMenuItem.Text = "Open";
            this.openProjectMenuItem.Click += new System.EventHandler(this.openProjectMenuItem_Click);
            // 
            // deleteProjectMenuItem
            // 
            this.deleteProjectMenuItem.Name = "deleteProjectMenuItem";
            this.deleteProjectMenuItem.Size = new System.Drawing.Size(122, 24);
            this.deleteProjectMenuItem.Text = "Delete";
            this.deleteProjectMenuItem.Click += new System.EventHandler(this.deleteProjectMenuItem_Click);
            // 
            // contextMenuStructureNode
            // 
            this.contextMenuStructureNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStructureNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newStructureMenuItem1,
            this.openStructureToolStripMenuItem,
            this.deleteStructureMenuItem});
            this.contextMenuStructureNode.Name = "contextMenuStructureNode";
            this.contextMenuStructureNode.Size = new System.Drawing.Size(178, 76);
            // 
            // newStructureMenuItem1
            // 
            this.newStructureMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewStructureMenuItem2,
            this.NewCaseMenuItem});
            this.newStructureMenuItem1.Name = "newStructureMenuItem1";
            this.newStructureMenuItem1.Size = new System.Drawing.Size(177, 24);
            this.newStructureMenuItem1.Text = "New";
            // 
            // NewStructureMenuItem2
            // 
            this.NewStructureMenuItem2.Name = "NewStructureMenuItem2";
            this.NewStructureMenuItem2.Size = new System.Drawing.Size(151, 26);
            this.NewStructureMenuItem2.Text = "Structure";
            this.NewStructureMenuItem2.Click += new System.EventHandler(this.NewStructureMenuItem2_Click);
            // 
            // NewCaseMenuItem
            // 
            this.NewCaseMenuItem.Name = "NewCaseMenuItem";
            this.NewCaseMenuItem.Size = new System.Drawing.Size(151, 26);
            this.NewCaseMenuItem.Text = "Case";
            this.NewCaseMenuItem.Click += new System.EventHandler(this.NewCaseMenuItem_Click);
            // 
            // openStructureToolStripMenuItem
            // 
            this.openStructureToolStripMenuItem.Name = "openStructureToolStripMenuItem";
            this.openStructureToolStripMenuItem.Size = new System.Drawing.Size(177, 24);
            this.openStructureToolStripMenuItem.Text = "Open Structure";
            this.openStructureToolStripMenuItem.Click += new System.EventHandler(this.openStructureToolStripMenuItem_Click);
            // 
            // deleteStructureMenuItem
            // 
            this.deleteStructureMenuItem.Name = "deleteStructureMenuItem";
            this.deleteStructureMenuItem.Size = new System.Drawing.Size(177, 24);
            this.deleteStructureMenuItem.Text = "Delete";
            this.deleteStructureMenuItem.Click += new System.EventHandler(this.deleteStructureMenuItem_Click);
            // 
            // contextMenuCaseNode
            // 
            this.contextMenuCaseNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuCaseNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newCaseMenuItem1,
            this.setActiveRunAnalysisCaseMenuItem,
            this.setActiveCaseMenuItem,
            this.openCaseMenuItem,
            this.assignToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.cloneCaseToolStripMenuItem,
            this.deepCloneToolStripMenuItem,
            this.deleteCaseMenuItem});
            this.contextMenuCaseNode.Name = "contextMenuCaseNode";
            this.contextMenuCaseNode.Size = new System.Drawing.Size(247, 220);
            this.contextMenuCaseNode.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuCaseNode_Opening);
            // 
            // newCaseMenuItem1
            // 
            this.newCaseMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewCaseMenuItem2,
            this.NewFoundationMenuItem,
            this.NewGeotechnicalMenuItem,
            this.NewLoadMenuItem,
            this.NewPerformanceMenuItem,
            this.NewBackfillMenuItem,
            this.NewConcreteMenuItem});
            this.newCaseMenuItem1.Name = "newCaseMenuItem1";
            this.newCaseMenuItem1.Size = new System.Drawing.Size(246, 24);
            this.newCaseMenuItem1.Text = "New";
            // 
            // NewCaseMenuItem2
            // 
            this.NewCaseMenuItem2.Name = "NewCaseMenuItem2";
            this.NewCaseMenuItem2.Size = new System.Drawing.Size(227, 26);
            this.NewCaseMenuItem2.Text = "Case";
            this.NewCaseMenuItem2.Click += new System.EventHandler(this.NewCaseMenuItem2_Click);
            // 
            // NewFoundationMenuItem
            // 
            this.NewFoundationMenuItem.Name = "NewFoundationMenuItem";
            this.NewFoundationMenuItem.Size = new System.Drawing.Size(227, 26);
            this.NewFoundationMenuItem.Text = "Foundation";
            this.NewFoundationMenuItem.Click += new System.EventHandler(this.NewFoundationMenuItem_Click);
            // 
            // NewGeotechnicalMenuItem
            // 
            this.NewGeotechnicalMenuItem.Name = "NewGeotechnicalMenuItem";
            this.NewGeotechnicalMenuItem.Size = new System.Drawing.Size(227, 26);
            this.NewGeotechnicalMenuItem.Text = "Geotechnical";
            this.NewGeotechnicalMenuItem.Click += new System.EventHandler(this.NewGeotechnicalMenuItem_Click);
            // 
            // NewLoadMenuItem
            // 
            this.NewLoadMenuItem.Name = "NewLoadMenuItem";
            this.NewLoadMenuItem.Size = new System.Drawing.Size(227, 26);
            this.NewLoadMenuItem.Text = "Applied Loads";
            this.NewLoadMenuItem.Click += new System.EventHandler(this.NewLoadMenuItem_Click);
            // 
            // NewPerformanceMenuItem
            // 
            this.NewPerformanceMenuItem.Name = "NewPerformanceMenuItem";
            this.NewPerformanceMenuItem.Size = new System.Drawing.Size(227, 26);
            this.NewPerformanceMenuItem.Text = "Performance Criteria";
            this.NewPerformanceMenuItem.Click += new System.EventHandler(this.NewPerformanceMenuItem_Click);
            // 
            // NewBackfillMenuItem
            // 
            this.NewBackfillMenuItem.Name = "NewBackfillMenuItem";
            this.NewBackfillMenuItem.Size = new System.Drawing.Size(227, 26);
            this.NewBackfillMenuItem.Text = "Backfill";
            this.NewBackfillMenuItem.Click += new System.EventHandler(this.NewBackfillMenuItem_Click);
            // 
            // NewConcreteMenuItem
            // 
            this.NewConcreteMenuItem.Name = "NewConcreteMenuItem";
            this.NewConcreteMenuItem.Size = new System.Drawing.Size(227, 26);
            this.NewConcreteMenuItem.Text = "Concrete";
            this.NewConcreteMenuItem.Click += new System.EventHandler(this.NewConcreteMenuItem_Click);
            // 
            // setActiveRunAnalysisCaseMenuItem
            // 
            this.setActiveRunAnalysisCaseMenuItem.Name = "setActiveRunAnalysisCaseMenuItem";
            this.setActiveRunAnalysisCaseMenuItem.Size = new System.Drawing.Size(246, 24);
            this.setActiveRunAnalysisCaseMenuItem.Text = "Set Active && Run Analysis";
            this.setActiveRunAnalysisCaseMenuItem.Click += new System.EventHandler(this.setActiveRunAnalysisCaseMenuItem_Click);
            // 
            // setActiveCaseMenuItem
            // 
            this.setActiveCaseMenuItem.Name = "setActiveCaseMenuItem";
            this.setActiveCaseMenuItem.Size = new System.Drawing.Size(246, 24);
            this.setActiveCaseMenuItem.Text = "Set Active";
            this.setActiveCaseMenuItem.Click += new System.EventHandler(this.setActiveCaseMenuItem_Click);
            // 
            // openCaseMenuItem
            // 
            this.openCaseMenuItem.Name = "openCaseMenuItem";
            this.openCaseMenuItem.Size = new System.Drawing.Size(246, 24);
            this.openCaseMenuItem.Text = "Open Case";
            this.openCaseMenuItem.Click += new System.EventHandler(this.openCaseMenuItem_Click);
            // 
            // assignToolStripMenuItem
            // 
            this.assignToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assignFoundationToolStripMenuItem,
            this.assignGeotechnicalToolStripMenuItem,
            this.assignLoadToolStripMenuItem,
            this.assignPerformanceToolStripMenuItem,
            this.assignBackfillToolStripMenuItem,
            this.assignConcreteToolStripMenuItem});
            this.assignToolStripMenuItem.Name = "assignToolStripMenuItem";
            this.assignToolStripMenuItem.Size = new System.Drawing.Size(246, 24);
            this.assignToolStripMenuItem.Text = "Assign";
            // 
            // assignFoundationToolStripMenuItem
            // 
            this.assignFoundationToolStripMenuItem.Name = "assignFoundationToolStripMenuItem";
            this.assignFoundationToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.assignFoundationToolStripMenuItem.Text = "Foundation";
            this.assignFoundationToolStripMenuItem.Click += new System.EventHandler(this.assignFoundationToolStripMenuItem_Click);
            // 
            // assignGeotechnicalToolStripMenuItem
            // 
            this.assignGeotechnicalToolStripMenuItem.Name = "assignGeotechnicalToolStripMenuItem";
            this.assignGeotechnicalToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.assignGeotechnicalToolStripMenuItem.Text = "Geotechnical";
            this.assignGeotechnicalToolStripMenuItem.Click += new System.EventHandler(this.assignGeotechnicalToolStripMenuItem_Click);
            // 
            // assignLoadToolStripMenuItem
            // 
            this.assignLoadToolStripMenuItem.Name = "assignLoadToolStripMenuItem";
            this.assignLoadToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.assignLoadToolStripMenuItem.Text = "Applied Loads";
            this.assignLoadToolStripMenuItem.Click += new System.EventHandler(this.assignLoadToolStripMenuItem_Click);
            // 
            // assignPerformanceToolStripMenuItem
            // 
            this.assignPerformanceToolStripMenuItem.Name = "assignPerformanceToolStripMenuItem";
            this.assignPerformanceToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.assignPerformanceToolStripMenuItem.Text = "Performance Criteria";
            this.assignPerformanceToolStripMenuItem.Click += new System.EventHandler(this.assignPerformanceToolStripMenuItem_Click);
            // 
            // assignBackfillToolStripMenuItem
            // 
            this.assignBackfillToolStripMenuItem.Name = "assignBackfillToolStripMenuItem";
            this.assignBackfillToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.assignBackfillToolStripMenuItem.Text = "Backfill";
            this.assignBackfillToolStripMenuItem.Click += new System.EventHandler(this.assignBackfillToolStripMenuItem_Click);
            // 
            // assignConcreteToolStripMenuItem
            // 
            this.assignConcreteToolStripMenuItem.Name = "assignConcreteToolStripMenuItem";
            this.assignConcreteToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.assignConcreteToolStripMenuItem.Text = "Concrete";
            this.assignConcreteToolStripMenuItem.Click += new System.EventHandler(this.assignConcreteToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.foundationToolStripMenuItem,
            this.geotechnicalToolStripMenuItem,
            this.appliedLoadsToolStripMenuItem,
            this.performanceCriteriaToolStripMenuItem,
            this.backfillToolStripMenuItem,
            this.concreteToolStripMenuItem});
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(246, 24);
            this.removeToolStripMenuItem.Text = "Remove";
            // 
            // foundationToolStripMenuItem
            // 
            this.foundationToolStripMenuItem.Name = "foundationToolStripMenuItem";
            this.foundationToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.foundationToolStripMenuItem.Text = "Foundation";
            this.foundationToolStripMenuItem.Click += new System.EventHandler(this.foundationToolStripMenuItem_Click);
            // 
            // geotechnicalToolStripMenuItem
            // 
            this.geotechnicalToolStripMenuItem.Name = "geotechnicalToolStripMenuItem";
            this.geotechnicalToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.geotechnicalToolStripMenuItem.Text = "Geotechnical";
            this.geotechnicalToolStripMenuItem.Click += new System.EventHandler(this.geotechnicalToolStripMenuItem_Click);
            // 
            // appliedLoadsToolStripMenuItem
            // 
            this.appliedLoadsToolStripMenuItem.Name = "appliedLoadsToolStripMenuItem";
            this.appliedLoadsToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.appliedLoadsToolStripMenuItem.Text = "Applied Loads";
            this.appliedLoadsToolStripMenuItem.Click += new System.EventHandler(this.appliedLoadsToolStripMenuItem_Click);
            // 
            // performanceCriteriaToolStripMenuItem
            // 
            this.performanceCriteriaToolStripMenuItem.Name = "performanceCriteriaToolStripMenuItem";
            this.performanceCriteriaToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.performanceCriteriaToolStripMenuItem.Text = "Performance Criteria";
            this.performanceCriteriaToolStripMenuItem.Click += new System.EventHandler(this.performanceCriteriaToolStripMenuItem_Click);
            // 
            // backfillToolStripMenuItem
            // 
            this.backfillToolStripMenuItem.Name = "backfillToolStripMenuItem";
            this.backfillToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.backfillToolStripMenuItem.Text = "Backfill";
            this.backfillToolStripMenuItem.Click += new System.EventHandler(this.backfillToolStripMenuItem_Click);
            // 
            // concreteToolStripMenuItem
            // 
            this.concreteToolStripMenuItem.Name = "concreteToolStripMenuItem";
            this.concreteToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.concreteToolStripMenuItem.Text = "Concrete";
            this.concreteToolStripMenuItem.Click += new System.EventHandler(this.concreteToolStripMenuItem_Click);
            // 
            // cloneCaseToolStripMenuItem
            // 
            this.cloneCaseToolStripMenuItem.Name = "cloneCaseToolStripMenuItem";
            this.cloneCaseToolStripMenuItem.Size = new System.Drawing.Size(246, 24);
            this.cloneCaseToolStripMenuItem.Text = "Clone Case";
            this.cloneCaseToolStripMenuItem.Click += new System.EventHandler(this.cloneCaseToolStripMenuItem_Click);
            // 
            // deepCloneToolStripMenuItem
            // 
            this.deepCloneToolStripMenuItem.Name = "deepCloneToolStripMenuItem";
            this.deepCloneToolStripMenuItem.Size = new System.Drawing.Size(246, 24);
            this.deepCloneToolStripMenuItem.Text = "Deep Clone";
            this.deepCloneToolStripMenuItem.Visible = false;
            this.deepCloneToolStripMenuItem.Click += new System.EventHandler(this.deepCloneToolStripMenuItem_Click);
            // 
            // deleteCaseMenuItem
            // 
            this.deleteCaseMenuItem.Name = "deleteCaseMenuItem";
            this.deleteCaseMenuItem.Size = new System.Drawing.Size(246, 24);
            this.deleteCaseMenuItem.Text = "Delete";
            this.deleteCaseMenuItem.Click += new System.EventHandler(this.deleteCaseMenuItem_Click);
            // 
            // contextMenuFoundationNode
            // 
            this.contextMenuFoundationNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuFoundationNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFoundationMenuItem,
            this.cloneFoundationToolStripMenuItem,
            this.removeFoundationMenuItem,
            this.deleteFoundationMenuItem});
            this.contextMenuFoundationNode.Name = "contextMenuFoundationNode";
            this.contextMenuFoundationNode.Size = new System.Drawing.Size(196, 100);
            // 
            // openFoundationMenuItem
            // 
            this.openFoundationMenuItem.Name = "openFoundationMenuItem";
            this.openFoundationMenuItem.Size = new System.Drawing.Size(195, 24);
            this.openFoundationMenuItem.Text = "Open Foundation";
            this.openFoundationMenuItem.Click += new System.EventHandler(this.openFoundationMenuItem_Click);
            // 
            // cloneFoundationToolStripMenuItem
            // 
            this.cloneFoundationToolStripMenuItem.Name = "cloneFoundationToolStripMenuItem";
            this.cloneFoundationToolStripMenuItem.Size = new System.Drawing.Size(195, 24);
            this.cloneFoundationToolStripMenuItem.Text = "Clone Foundation";
            this.cloneFoundationToolStripMenuItem.Click += new System.EventHandler(this.cloneFoundationToolStripMenuItem_Click);
            // 
            // removeFoundationMenuItem
            // 
            this.removeFoundationMenuItem.Name = "removeFoundationMenuItem";
            this.removeFoundationMenuItem.Size = new System.Drawing.Size(195, 24);
            this.removeFoundationMenuItem.Text = "Remove";
            this.removeFoundationMenuItem.Click += new System.EventHandler(this.removeFoundationMenuItem_Click);
            // 
            // deleteFoundationMenuItem
            // 
            this.deleteFoundationMenuItem.Name = "deleteFoundationMenuItem";
            this.deleteFoundationMenuItem.Size = new System.Drawing.Size(195, 24);
            this.deleteFoundationMenuItem.Text = "Delete";
            this.deleteFoundationMenuItem.Click += new System.EventHandler(this.deleteFoundationMenuItem_Click);
            // 
            // contextMenuGeotechnicalNode
            // 
            this.contextMenuGeotechnicalNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuGeotechnicalNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openGeotechnicalMenuItem,
            this.cloneGeotechnicalToolStripMenuItem,
            this.removeGeotechnicalMenuItem,
            this.deleteGeotechnicalMenuItem});
            this.contextMenuGeotechnicalNode.Name = "contextMenuGeotechnicalNode";
            this.contextMenuGeotechnicalNode.Size = new System.Drawing.Size(207, 100);
            // 
            // openGeotechnicalMenuItem
            // 
            this.openGeotechnicalMenuItem.Name = "openGeotechnicalMenuItem";
            this.openGeotechnicalMenuItem.Size = new System.Drawing.Size(206, 24);
            this.openGeotechnicalMenuItem.Text = "Open Geotechnical";
            this.openGeotechnicalMenuItem.Click += new System.EventHandler(this.openGeotechnicalMenuItem_Click);
            // 
            // cloneGeotechnicalToolStripMenuItem
            // 
            this.cloneGeotechnicalToolStripMenuItem.Name = "cloneGeotechnicalToolStripMenuItem";
            this.cloneGeotechnicalToolStripMenuItem.Size = new System.Drawing.Size(206, 24);
            this.cloneGeotechnicalToolStripMenuItem.Text = "Clone Geotechnical";
            this.cloneGeotechnicalToolStripMenuItem.Click += new System.EventHandler(this.cloneGeotechnicalToolStripMenuItem_Click);
            // 
            // removeGeotechnicalMenuItem
            // 
            this.removeGeotechnicalMenuItem.Name = "removeGeotechnicalMenuItem";
            this.removeGeotechnicalMenuItem.Size = new System.Drawing.Size(206, 24);
            this.removeGeotechnicalMenuItem.Text = "Remove";
            this.removeGeotechnicalMenuItem.Click += new System.EventHandler(this.removeGeotechnicalMenuItem_Click);
            // 
            // deleteGeotechnicalMenuItem
            // 
            this.deleteGeotechnicalMenuItem.Name = "deleteGeotechnicalMenuItem";
            this.deleteGeotechnicalMenuItem.Size = new System.Drawing.Size(206, 24);
            this.deleteGeotechnicalMenuItem.Text = "Delete";
            this.deleteGeotechnicalMenuItem.Click += new System.EventHandler(this.deleteGeotechnicalMenuItem_Click);
            // 
            // contextMenuLoadNode
            // 
            this.contextMenuLoadNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuLoadNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openLoadMenuItem,
            this.cloneAppliedLoadsToolStripMenuItem,
            this.removeLoadMenuItem,
            this.deleteLoadMenuItem});
            this.contextMenuLoadNode.Name = "contextMenuLoadNode";
            this.contextMenuLoadNode.Size = new System.Drawing.Size(217, 100);
            // 
            // openLoadMenuItem
            // 
            this.openLoadMenuItem.Name = "openLoadMenuItem";
            this.openLoadMenuItem.Size = new System.Drawing.Size(216, 24);
            this.openLoadMenuItem.Text = "Open Applied Loads";
            this.openLoadMenuItem.Click += new System.EventHandler(this.openLoadMenuItem_Click);
            // 
            // cloneAppliedLoadsToolStripMenuItem
            // 
            this.cloneAppliedLoadsToolStripMenuItem.Name = "cloneAppliedLoadsToolStripMenuItem";
            this.cloneAppliedLoadsToolStripMenuItem.Size = new System.Drawing.Size(216, 24);
            this.cloneAppliedLoadsToolStripMenuItem.Text = "Clone Applied Loads";
            this.cloneAppliedLoadsToolStripMenuItem.Click += new System.EventHandler(this.cloneAppliedLoadsToolStripMenuItem_Click);
            // 
            // removeLoadMenuItem
            // 
            this.removeLoadMenuItem.Name = "removeLoadMenuItem";
            this.removeLoadMenuItem.Size = new System.Drawing.Size(216, 24);
            this.removeLoadMenuItem.Text = "Remove";
            this.removeLoadMenuItem.Click += new System.EventHandler(this.removeLoadMenuItem_Click);
            // 
            // deleteLoadMenuItem
            // 
            this.deleteLoadMenuItem.Name = "deleteLoadMenuItem";
            this.deleteLoadMenuItem.Size = new System.Drawing.Size(216, 24);
            this.deleteLoadMenuItem.Text = "Delete";
            this.deleteLoadMenuItem.Click += new System.EventHandler(this.deleteLoadMenuItem_Click);
            // 
            // contextMenuPerformanceNode
            // 
            this.contextMenuPerformanceNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuPerformanceNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openPerformanceMenuItem,
            this.clonePerformanceCriteriaToolStripMenuItem,
            this.removePerformanceMenuItem,
            this.deletePerformanceMenuItem});
            this.contextMenuPerformanceNode.Name = "contextMenuPerformanceNode";
            this.contextMenuPerformanceNode.Size = new System.Drawing.Size(256, 100);
            // 
            // openPerformanceMenuItem
            // 
            this.openPerformanceMenuItem.Name = "openPerformanceMenuItem";
            this.openPerformanceMenuItem.Size = new System.Drawing.Size(255, 24);
            this.openPerformanceMenuItem.Text = "Open Performance Criteria";
            this.openPerformanceMenuItem.Click += new System.EventHandler(this.openPerformanceMenuItem_Click);
            // 
            // clonePerformanceCriteriaToolStripMenuItem
            // 
            this.clonePerformanceCriteriaToolStripMenuItem.Name = "clonePerformanceCriteriaToolStripMenuItem";
            this.clonePerformanceCriteriaToolStripMenuItem.Size = new System.Drawing.Size(255, 24);
            this.clonePerformanceCriteriaToolStripMenuItem.Text = "Clone Performance Criteria";
            this.clonePerformanceCriteriaToolStripMenuItem.Click += new System.EventHandler(this.clonePerformanceCriteriaToolStripMenuItem_Click);
            // 
            // removePerformanceMenuItem
            // 
            this.removePerformanceMenuItem.Name = "removePerformanceMenuItem";
            this.removePerformanceMenuItem.Size = new System.Drawing.Size(255, 24);
            this.removePerformanceMenuItem.Text = "Remove";
            this.removePerformanceMenuItem.Click += new System.EventHandler(this.removePerformanceMenuItem_Click);
            // 
            // deletePerformanceMenuItem
            // 
            this.deletePerformanceMenuItem.Name = "deletePerformanceMenuItem";
            this.deletePerformanceMenuItem.Size = new System.Drawing.Size(255, 24);
            this.deletePerformanceMenuItem.Text = "Delete";
            this.deletePerformanceMenuItem.Click += new System.EventHandler(this.deletePerformanceMenuItem_Click);
            // 
            // contextMenuOutputDataNode
            // 
            this.contextMenuOutputDataNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuOutputDataNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openOutputDataMenuItem,
            this.deleteOutputDataMenuItem});
            this.contextMenuOutputDataNode.Name = "contextMenuOutputDataNode";
            this.contextMenuOutputDataNode.Size = new System.Drawing.Size(201, 52);
            // 
            // openOutputDataMenuItem
            // 
            this.openOutputDataMenuItem.Name = "openOutputDataMenuItem";
            this.openOutputDataMenuItem.Size = new System.Drawing.Size(200, 24);
            this.openOutputDataMenuItem.Text = "Open Output Data";
            this.openOutputDataMenuItem.Click += new System.EventHandler(this.openOutputDataMenuItem_Click);
            // 
            // deleteOutputDataMenuItem
            // 
            this.deleteOutputDataMenuItem.Name = "deleteOutputDataMenuItem";
            this.deleteOutputDataMenuItem.Size = new System.Drawing.Size(200, 24);
            this.deleteOutputDataMenuItem.Text = "Delete";
            this.deleteOutputDataMenuItem.Click += new System.EventHandler(this.deleteOutputDataMenuItem_Click);
            // 
            // contextMenuReportNode
            // 
            this.contextMenuReportNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuReportNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openReportMenuItem,
            this.deleteReportMenuItem});
            this.contextMenuReportNode.Name = "contextMenuReportNode";
            this.contextMenuReportNode.Size = new System.Drawing.Size(164, 52);
            // 
            // openReportMenuItem
            // 
            this.openReportMenuItem.Name = "openReportMenuItem";
            this.openReportMenuItem.Size = new System.Drawing.Size(163, 24);
            this.openReportMenuItem.Text = "Open Report";
            this.openReportMenuItem.Click += new System.EventHandler(this.openReportMenuItem_Click);
            // 
            // deleteReportMenuItem
            // 
            this.deleteReportMenuItem.Name = "deleteReportMenuItem";
            this.deleteReportMenuItem.Size = new System.Drawing.Size(163, 24);
            this.deleteReportMenuItem.Text = "Delete";
            this.deleteReportMenuItem.Click += new System.EventHandler(this.deleteReportMenuItem_Click);
            // 
            // contextMenuFoundationRootNode
            // 
            this.contextMenuFoundationRootNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuFoundationRootNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFoundationMenuItem1});
            this.contextMenuFoundationRootNode.Name = "contextMenuFoundationRootNode";
            this.contextMenuFoundationRootNode.Size = new System.Drawing.Size(188, 28);
            // 
            // newFoundationMenuItem1
            // 
            this.newFoundationMenuItem1.Name = "newFoundationMenuItem1";
            this.newFoundationMenuItem1.Size = new System.Drawing.Size(187, 24);
            this.newFoundationMenuItem1.Text = "New Foundation";
            this.newFoundationMenuItem1.Click += new System.EventHandler(this.newFoundationMenuItem1_Click);
            // 
            // contextMenuGeotechnicalRootNode
            // 
            this.contextMenuGeotechnicalRootNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuGeotechnicalRootNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newGeotechnicalMenuItem1});
            this.contextMenuGeotechnicalRootNode.Name = "contextMenuGeotechnicalRootNode";
            this.contextMenuGeotechnicalRootNode.Size = new System.Drawing.Size(199, 28);
            // 
            // newGeotechnicalMenuItem1
            // 
            this.newGeotechnicalMenuItem1.Name = "newGeotechnicalMenuItem1";
            this.newGeotechnicalMenuItem1.Size = new System.Drawing.Size(198, 24);
            this.newGeotechnicalMenuItem1.Text = "New Geotechnical";
            this.newGeotechnicalMenuItem1.Click += new System.EventHandler(this.newGeotechnicalMenuItem1_Click);
            // 
            // contextMenuLoadRootNode
            // 
            this.contextMenuLoadRootNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuLoadRootNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newAppliedLoadsToolStripMenuItem});
            this.contextMenuLoadRootNode.Name = "contextMenuLoadRootNode";
            this.contextMenuLoadRootNode.Size = new System.Drawing.Size(209, 28);
            // 
            // newAppliedLoadsToolStripMenuItem
            // 
            this.newAppliedLoadsToolStripMenuItem.Name = "newAppliedLoadsToolStripMenuItem";
            this.newAppliedLoadsToolStripMenuItem.Size = new System.Drawing.Size(208, 24);
            this.newAppliedLoadsToolStripMenuItem.Text = "New Applied Loads";
            this.newAppliedLoadsToolStripMenuItem.Click += new System.EventHandler(this.newAppliedLoadsToolStripMenuItem_Click);
            // 
            // contextMenuPerformanceRootNode
            // 
            this.contextMenuPerformanceRootNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuPerformanceRootNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newPerformanceCriteriaToolStripMenuItem});
            this.contextMenuPerformanceRootNode.Name = "contextMenuPerformanceRootNode";
            this.contextMenuPerformanceRootNode.Size = new System.Drawing.Size(248, 28);
            // 
            // newPerformanceCriteriaToolStripMenuItem
            // 
            this.newPerformanceCriteriaToolStripMenuItem.Name = "newPerformanceCriteriaToolStripMenuItem";
            this.newPerformanceCriteriaToolStripMenuItem.Size = new System.Drawing.Size(247, 24);
            this.newPerformanceCriteriaToolStripMenuItem.Text = "New Performance Criteria";
            this.newPerformanceCriteriaToolStripMenuItem.Click += new System.EventHandler(this.newPerformanceCriteriaToolStripMenuItem_Click);
            // 
            // imgLogoImage
            // 
            this.imgLogoImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgLogoImage.Image = ((System.Drawing.Image)(resources.GetObject("imgLogoImage.Image")));
            this.imgLogoImage.Location = new System.Drawing.Point(77, 21);
            this.imgLogoImage.MaximumSize = new System.Drawing.Size(619, 292);
            this.imgLogoImage.Name = "imgLogoImage";
            this.imgLogoImage.Size = new System.Drawing.Size(298, 149);
            this.imgLogoImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgLogoImage.TabIndex = 16;
            this.imgLogoImage.TabStop = false;
            // 
            // openFileDialogReport
            // 
            this.openFileDialogReport.DefaultExt = "RPT";
            this.openFileDialogReport.Filter = "Report Files|*.RPT|All files|*.*";
            // 
            // tmrLicenseCheck
            // 
            this.tmrLicenseCheck.Interval = 10000;
            this.tmrLicenseCheck.Tick += new System.EventHandler(this.tmrLicenseCheck_Tick);
            // 
            // ofdXMLImport
            // 
            this.ofdXMLImport.Filter = "XML|*.xml|All Files|*";
            this.ofdXMLImport.ShowReadOnly = true;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.picManagedByCYVORIA);
            this.pnlRight.Controls.Add(this.imgLogoImage);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(616, 30);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(400, 670);
            this.pnlRight.TabIndex = 18;
            // 
            // picManagedByCYVORIA
            // 
            this.picManagedByCYVORIA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picManagedByCYVORIA.Image = global::TORDERIO.Properties.Resources.TORDERIOLogo;
            this.picManagedByCYVORIA.Location = new System.Drawing.Point(77, 551);
            this.picManagedByCYVORIA.Name = "picManagedByCYVORIA";
            this.picManagedByCYVORIA.Size = new System.Drawing.Size(298, 95);
            this.picManagedByCYVORIA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picManagedByCYVORIA.TabIndex = 17;
            this.picManagedByCYVORIA.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grpExplorer);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(610, 670);
            this.panel2.TabIndex = 19;
            // 
            // splitMain
            // 
            this.splitMain.BackColor = System.Drawing.SystemColors.Control;
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitMain.Location = new System.Drawing.Point(610, 30);
            this.splitMain.MinExtra = 400;
            this.splitMain.MinSize = 330;
            this.splitMain.Name = "splitMain";
            this.splitMain.Size = new System.Drawing.Size(6, 670);
            this.splitMain.TabIndex = 20;
            this.splitMain.TabStop = false;
            // 
            // contextMenuBackfillNode
            // 
            this.contextMenuBackfillNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuBackfillNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openBackfillMenuItem,
            this.cloneBackfillMenuItem,
            this.removeBackfillMenuItem,
            this.deleteBackfillMenuItem});
            this.contextMenuBackfillNode.Name = "contextMenuLoadNode";
            this.contextMenuBackfillNode.Size = new System.Drawing.Size(169, 100);
            // 
            // openBackfillMenuItem
            // 
            this.openBackfillMenuItem.Name = "openBackfillMenuItem";
            this.openBackfillMenuItem.Size = new System.Drawing.Size(168, 24);
            this.openBackfillMenuItem.Text = "Open Backfill";
            this.openBackfillMenuItem.Click += new System.EventHandler(this.openBackfillMenuItem_Click);
            // 
            // cloneBackfillMenuItem
            // 
            this.cloneBackfillMenuItem.Name = "cloneBackfillMenuItem";
            this.cloneBackfillMenuItem.Size = new System.Drawing.Size(168, 24);
            this.cloneBackfillMenuItem.Text = "Clone Backfill";
            this.cloneBackfillMenuItem.Click += new System.EventHandler(this.cloneBackfillMenuItem_Click);
            // 
            // removeBackfillMenuItem
            // 
            this.removeBackfillMenuItem.Name = "removeBackfillMenuItem";
            this.removeBackfillMenuItem.Size = new System.Drawing.Size(168, 24);
            this.removeBackfillMenuItem.Text = "Remove";
            this.removeBackfillMenuItem.Click += new System.EventHandler(this.removeBackfillMenuItem_Click);
            // 
            // deleteBackfillMenuItem
            // 
            this.deleteBackfillMenuItem.Name = "deleteBackfillMenuItem";
            this.deleteBackfillMenuItem.Size = new System.Drawing.Size(168, 24);
            this.deleteBackfillMenuItem.Text = "Delete";
            this.deleteBackfillMenuItem.Click += new System.EventHandler(this.deleteBackfillMenuItem_Click);
            // 
            // contextMenuBackfillRootNode
            // 
            this.contextMenuBackfillRootNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuBackfillRootNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newAppliedBackfillToolStripMenuItem});
            this.contextMenuBackfillRootNode.Name = "contextMenuLoadRootNode";
            this.contextMenuBackfillRootNode.Size = new System.Drawing.Size(161, 28);
            // 
            // newAppliedBackfillToolStripMenuItem
            // 
            this.newAppliedBackfillToolStripMenuItem.Name = "newAppliedBackfillToolStripMenuItem";
            this.newAppliedBackfillToolStripMenuItem.Size = new System.Drawing.Size(160, 24);
            this.newAppliedBackfillToolStripMenuItem.Text = "New Backfill";
            this.newAppliedBackfillToolStripMenuItem.Click += new System.EventHandler(this.newAppliedBackfillToolStripMenuItem_Click);
            // 
            // contextMenuConcreteNode
            // 
            this.contextMenuConcreteNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuConcreteNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openConcreteMenuItem,
            this.cloneConcreteMenuItem,
            this.removeConcreteMenuItem,
            this.deleteConcreteMenuItem});
            this.contextMenuConcreteNode.Name = "contextMenuLoadNode";
            this.contextMenuConcreteNode.Size = new System.Drawing.Size(180, 100);
            // 
            // openConcreteMenuItem
            // 
            this.openConcreteMenuItem.Name = "openConcreteMenuItem";
            this.openConcreteMenuItem.Size = new System.Drawing.Size(179, 24);
            this.openConcreteMenuItem.Text = "Open Concrete";
            this.openConcreteMenuItem.Click += new System.EventHandler(this.openConcreteMenuItem_Click);
            // 
            // cloneConcreteMenuItem
            // 
            this.cloneConcreteMenuItem.Name = "cloneConcreteMenuItem";
            this.cloneConcreteMenuItem.Size = new System.Drawing.Size(179, 24);
            this.cloneConcreteMenuItem.Text = "Clone Concrete";
            this.cloneConcreteMenuItem.Click += new System.EventHandler(this.cloneConcreteMenuItem_Click);
            // 
            // removeConcreteMenuItem
            // 
            this.removeConcreteMenuItem.Name = "removeConcreteMenuItem";
            this.removeConcreteMenuItem.Size = new System.Drawing.Size(179, 24);
            this.removeConcreteMenuItem.Text = "Remove";
            this.removeConcreteMenuItem.Click += new System.EventHandler(this.removeConcreteMenuItem_Click);
            // 
            // deleteConcreteMenuItem
            // 
            this.deleteConcreteMenuItem.Name = "deleteConcreteMenuItem";
            this.deleteConcreteMenuItem.Size = new System.Drawing.Size(179, 24);
            this.deleteConcreteMenuItem.Text = "Delete";
            this.deleteConcreteMenuItem.Click += new System.EventHandler(this.deleteConcreteMenuItem_Click);
            // 
            // contextMenuConcreteRootNode
            // 
            this.contextMenuConcreteRootNode.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuConcreteRootNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newAppliedConcreteToolStripMenuItem});
            this.contextMenuConcreteRootNode.Name = "contextMenuConcreteRootNode";
            this.contextMenuConcreteRootNode.Size = new System.Drawing.Size(172, 28);
            // 
            // newAppliedConcreteToolStripMenuItem
            // 
            this.newAppliedConcreteToolStripMenuItem.Name = "newAppliedConcreteToolStripMenuItem";
            this.newAppliedConcreteToolStripMenuItem.Size = new System.Drawing.Size(171, 24);
            this.newAppliedConcreteToolStripMenuItem.Text = "New Concrete";
            this.newAppliedConcreteToolStripMenuItem.Click += new System.EventHandler(this.newAppliedConcreteToolStripMenuItem_Click);
            // 
            // ofdDatabaseSelection
            // 
            this.ofdDatabaseSelection.CheckFileExists = false;
            this.ofdDatabaseSelection.CheckPathExists = false;
            this.ofdDatabaseSelection.FileName = "TORDERIO.fadt";
            this.ofdDatabaseSelection.Filter = "TORDERIO Tools DB|*.fadt";
            this.ofdDatabaseSelection.ShowHelp = true;
            this.ofdDatabaseSelection.HelpRequest += new System.EventHandler(this.ofdDatabaseSelection_HelpRequest);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 730);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.statusMain);
            this.Controls.Add(this.menuMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuMain;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(753, 615);
            this.Name = "frmMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MFAD";
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.VisibleChanged += new System.EventHandler(this.frmMain_VisibleChanged);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.grpExplorer.ResumeLayout(false);
            this.pnlProjects.ResumeLayout(false);
            this.pnlProjects.PerformLayout();
            this.pnlLibraries.ResumeLayout(false);
            this.pnlLibraries.PerformLayout();
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.contextMenuRootNode.ResumeLayout(false);
            this.contextMenuProjectNode.ResumeLayout(false);
            this.contextMenuStructureNode.ResumeLayout(false);
            this.contextMenuCaseNode.ResumeLayout(false);
            this.contextMenuFoundationNode.ResumeLayout(false);
            this.contextMenuGeotechnicalNode.ResumeLayout(false);
            this.contextMenuLoadNode.ResumeLayout(false);
            this.contextMenuPerformanceNode.ResumeLayout(false);
            this.contextMenuOutputDataNode.ResumeLayout(false);
            this.contextMenuReportNode.ResumeLayout(false);
            this.contextMenuFoundationRootNode.ResumeLayout(false);
            this.contextMenuGeotechnicalRootNode.ResumeLayout(false);
            this.contextMenuLoadRootNode.ResumeLayout(false);
            this.contextMenuPerformanceRootNode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgLogoImage)).EndInit();
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picManagedByCYVORIA)).EndInit();
            this.panel2.ResumeLayout(false);
            this.contextMenuBackfillNode.ResumeLayout(false);
            this.contextMenuBackfillRootNode.ResumeLayout(false);
            this.contextMenuConcreteNode.ResumeLayout(false);
            this.contextMenuConcreteRootNode.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem designSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem advisorToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip statusMain;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.GroupBox grpExplorer;
        public System.Windows.Forms.TreeView treeProjects;
        public System.Windows.Forms.TreeView treeLibraries;
        private System.Windows.Forms.ToolStripMenuItem newProjectMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectStripMenu;
        private System.Windows.Forms.ToolStripMenuItem newProjectMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem newStructureMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteProjectMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newStructureMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem NewStructureMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem NewCaseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newCaseMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem NewCaseMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem NewFoundationMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewGeotechnicalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewLoadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewPerformanceMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openCaseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setActiveCaseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteCaseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFoundationMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteFoundationMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openGeotechnicalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteGeotechnicalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openLoadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteLoadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openPerformanceMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletePerformanceMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openOutputDataMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteOutputDataMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openReportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteReportMenuItem;
        public System.Windows.Forms.ContextMenuStrip contextMenuLoadNode;
        public System.Windows.Forms.ContextMenuStrip contextMenuRootNode;
        public System.Windows.Forms.ContextMenuStrip contextMenuProjectNode;
        public System.Windows.Forms.ContextMenuStrip contextMenuStructureNode;
        public System.Windows.Forms.ContextMenuStrip contextMenuCaseNode;
        public System.Windows.Forms.ContextMenuStrip contextMenuFoundationNode;
        public System.Windows.Forms.ContextMenuStrip contextMenuGeotechnicalNode;
        public System.Windows.Forms.ContextMenuStrip contextMenuPerformanceNode;
        public System.Windows.Forms.ContextMenuStrip contextMenuOutputDataNode;
        public System.Windows.Forms.ContextMenuStrip contextMenuReportNode;
        private System.Windows.Forms.ToolStripMenuItem newFoundationMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem newGeotechnicalMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem newAppliedLoadsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newPerformanceCriteriaToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip contextMenuGeotechnicalRootNode;
        public System.Windows.Forms.ContextMenuStrip contextMenuFoundationRootNode;
        public System.Windows.Forms.ContextMenuStrip contextMenuLoadRootNode;
        public System.Windows.Forms.ContextMenuStrip contextMenuPerformanceRootNode;
        private System.Windows.Forms.PictureBox imgLogoImage;
        private System.Windows.Forms.ToolStripMenuItem openStructureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteStructureMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialogReport;
        private System.Windows.Forms.ToolStripMenuItem runToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analysisToolStripMenuItem;
        public System.Windows.Forms.ToolStripStatusLabel StatusLblProject;
        public System.Windows.Forms.ToolStripStatusLabel StatusLblStructure;
        public System.Windows.Forms.ToolStripStatusLabel StatusLblCase;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem foundationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem geotechnicalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem appliedLoadsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem performanceCriteriaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clonePerformanceCriteriaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloneFoundationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloneCaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloneGeotechnicalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloneAppliedLoadsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removePerformanceMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeFoundationMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeGeotechnicalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeLoadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deepCloneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignFoundationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignGeotechnicalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignLoadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignPerformanceToolStripMenuItem;
        private System.Windows.Forms.Timer tmrLicenseCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmiUnlockDemo;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckForUpdates;
        private System.Windows.Forms.ToolStripMenuItem tsmViewLicenseInfo;
        private System.Windows.Forms.OpenFileDialog ofdXMLImport;
        private System.Windows.Forms.Panel pnlProjects;
        private System.Windows.Forms.Panel pnlLibraries;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Splitter splitLibrary;
        private System.Windows.Forms.Splitter splitMain;
        private System.Windows.Forms.PictureBox picManagedByCYVORIA;
        private System.Windows.Forms.ToolStripMenuItem switchToolToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip contextMenuBackfillNode;
        private System.Windows.Forms.ToolStripMenuItem openBackfillMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloneBackfillMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeBackfillMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteBackfillMenuItem;
        public System.Windows.Forms.ContextMenuStrip contextMenuConcreteNode;
        private System.Windows.Forms.ToolStripMenuItem openConcreteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloneConcreteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeConcreteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteConcreteMenuItem;
        public System.Windows.Forms.ContextMenuStrip contextMenuBackfillRootNode;
        private System.Windows.Forms.ToolStripMenuItem newAppliedBackfillToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignBackfillToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewBackfillMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backfillToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip contextMenuConcreteRootNode;
        private System.Windows.Forms.ToolStripMenuItem newAppliedConcreteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignConcreteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewConcreteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem concreteToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog ofdDatabaseSelection;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem setActiveRunAnalysisCaseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewtoolStripMenuItem;
    }
}
