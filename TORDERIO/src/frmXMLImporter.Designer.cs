namespace TORDERIO
{
    partial class frmXMLImporter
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
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.treeCurrent = new System.Windows.Forms.TreeView();
            this.lblProjects = new System.Windows.Forms.Label();
            this.tipShowActiveOnly = new System.Windows.Forms.ToolTip(this.components);
            this.btnCurrentExpand = new System.Windows.Forms.Button();
            this.btnCurrentCollapse = new System.Windows.Forms.Button();
            this.pnlVerticalSplitter = new System.Windows.Forms.Panel();
            this.pnlData = new System.Windows.Forms.Panel();
            this.dgvValues = new System.Windows.Forms.DataGridView();
            this.FieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImportValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsExactMatch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlHorizontalSplitter = new System.Windows.Forms.Panel();
            this.pnlCurrent = new System.Windows.Forms.Panel();
            this.pnlImport = new System.Windows.Forms.Panel();
            this.btnImportCollapse = new System.Windows.Forms.Button();
            this.btnImportExpand = new System.Windows.Forms.Button();
            this.lblLibraries = new System.Windows.Forms.Label();
            this.treeImport = new System.Windows.Forms.TreeView();
            this.pnlResult = new System.Windows.Forms.Panel();
            this.btnResultExpand = new System.Windows.Forms.Button();
            this.btnResultCollapse = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.treeResult = new System.Windows.Forms.TreeView();
            this.cmsDataDiffers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.excludeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlAllTrees = new System.Windows.Forms.Panel();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.pnlData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).BeginInit();
            this.cmsExactMatch.SuspendLayout();
            this.pnlCurrent.SuspendLayout();
            this.pnlImport.SuspendLayout();
            this.pnlResult.SuspendLayout();
            this.cmsDataDiffers.SuspendLayout();
            this.pnlAllTrees.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "XML Files|*.xml";
            // 
            // treeCurrent
            // 
            this.treeCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeCurrent.FullRowSelect = true;
            this.treeCurrent.HideSelection = false;
            this.treeCurrent.HotTracking = true;
            this.treeCurrent.Location = new System.Drawing.Point(9, 29);
            this.treeCurrent.Name = "treeCurrent";
            this.treeCurrent.PathSeparator = " -> ";
            this.treeCurrent.Size = new System.Drawing.Size(358, 188);
            this.treeCurrent.TabIndex = 0;
            this.treeCurrent.Enter += new System.EventHandler(this.tree_Enter);
            this.treeCurrent.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeCurrent_AfterSelect);
            this.treeCurrent.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeCurrent_NodeMouseClick);
            // 
            // lblProjects
            // 
            this.lblProjects.AutoSize = true;
            this.lblProjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProjects.Location = new System.Drawing.Point(5, 6);
            this.lblProjects.Name = "lblProjects";
            this.lblProjects.Size = new System.Drawing.Size(74, 20);
            this.lblProjects.TabIndex = 7;
            this.lblProjects.Text = "Current:";
            // 
            // tipShowActiveOnly
            // 
            this.tipShowActiveOnly.AutomaticDelay = 60000;
            this.tipShowActiveOnly.AutoPopDelay = 60000;
            this.tipShowActiveOnly.InitialDelay = 5000;
            this.tipShowActiveOnly.ReshowDelay = 100;
            // 
            // btnCurrentExpand
            // 
            this.btnCurrentExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCurrentExpand.Location = new System.Drawing.Point(211, 3);
            this.btnCurrentExpand.Name = "btnCurrentExpand";
            this.btnCurrentExpand.Size = new System.Drawing.Size(75, 23);
            this.btnCurrentExpand.TabIndex = 7;
            this.btnCurrentExpand.Text = "Expand All";
            this.btnCurrentExpand.UseVisualStyleBackColor = true;
            this.btnCurrentExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // btnCurrentCollapse
            // 
            this.btnCurrentCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCurrentCollapse.Location = new System.Drawing.Point(292, 3);
            this.btnCurrentCollapse.Name = "btnCurrentCollapse";
            this.btnCurrentCollapse.Size = new System.Drawing.Size(75, 23);
            this.btnCurrentCollapse.TabIndex = 8;
            this.btnCurrentCollapse.Text = "Collapse All";
            this.btnCurrentCollapse.UseVisualStyleBackColor = true;
            this.btnCurrentCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
            // 
            // pnlVerticalSplitter
            // 
            this.pnlVerticalSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlVerticalSplitter.BackColor = System.Drawing.Color.Transparent;
            this.pnlVerticalSplitter.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.pnlVerticalSplitter.Location = new System.Drawing.Point(422, 0);
            this.pnlVerticalSplitter.Name = "pnlVerticalSplitter";
            this.pnlVerticalSplitter.Size = new System.Drawing.Size(6, 548);
            this.pnlVerticalSplitter.TabIndex = 27;
            this.pnlVerticalSplitter.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlVerticalSplitter_Paint);
            this.pnlVerticalSplitter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlVerticalSplitter_MouseMove);
            this.pnlVerticalSplitter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlVerticalSplitter_MouseDown);
            this.pnlVerticalSplitter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlVerticalSplitter_MouseUp);
            this.pnlVerticalSplitter.Move += new System.EventHandler(this.pnlVerticalSplitter_Move);
            // 
            // pnlData
            // 
            this.pnlData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlData.Controls.Add(this.dgvValues);
            this.pnlData.Location = new System.Drawing.Point(479, 327);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(373, 221);
            this.pnlData.TabIndex = 35;
            // 
            // dgvValues
            // 
            this.dgvValues.AllowUserToAddRows = false;
            this.dgvValues.AllowUserToDeleteRows = false;
            this.dgvValues.AllowUserToOrderColumns = true;
            this.dgvValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FieldName,
            this.CurrentValue,
            this.ImportValue});
            this.dgvValues.Location = new System.Drawing.Point(3, 3);
            this.dgvValues.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dgvValues.Name = "dgvValues";
            this.dgvValues.ReadOnly = true;
            this.dgvValues.RowHeadersWidth = 13;
            this.dgvValues.Size = new System.Drawing.Size(366, 217);
            this.dgvValues.TabIndex = 35;
            // 
            // FieldName
            // 
            this.FieldName.HeaderText = "Field Name";
            this.FieldName.Name = "FieldName";
            this.FieldName.ReadOnly = true;
            this.FieldName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FieldName.Width = 150;
            // 
            // CurrentValue
            // 
            this.CurrentValue.HeaderText = "Current Value";
            this.CurrentValue.Name = "CurrentValue";
            this.CurrentValue.ReadOnly = true;
            this.CurrentValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CurrentValue.Width = 70;
            // 
            // ImportValue
            // 
            this.ImportValue.HeaderText = "Import Value";
            this.ImportValue.Name = "ImportValue";
            this.ImportValue.ReadOnly = true;
            this.ImportValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ImportValue.Width = 70;
            // 
            // cmsExactMatch
            // 
            this.cmsExactMatch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameToolStripMenuItem,
            this.mergeToolStripMenuItem});
            this.cmsExactMatch.Name = "cmsRightClickOptions";
            this.cmsExactMatch.Size = new System.Drawing.Size(118, 48);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // mergeToolStripMenuItem
            // 
            this.mergeToolStripMenuItem.Name = "mergeToolStripMenuItem";
            this.mergeToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.mergeToolStripMenuItem.Text = "Merge";
            this.mergeToolStripMenuItem.Click += new System.EventHandler(this.mergeToolStripMenuItem_Click);
            // 
            // pnlHorizontalSplitter
            // 
            this.pnlHorizontalSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalSplitter.BackColor = System.Drawing.Color.Transparent;
            this.pnlHorizontalSplitter.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.pnlHorizontalSplitter.Location = new System.Drawing.Point(0, 270);
            this.pnlHorizontalSplitter.Name = "pnlHorizontalSplitter";
            this.pnlHorizontalSplitter.Size = new System.Drawing.Size(852, 6);
            this.pnlHorizontalSplitter.TabIndex = 28;
            this.pnlHorizontalSplitter.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHorizontal_Paint);
            this.pnlHorizontalSplitter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlHorizontalSplitter_MouseMove);
            this.pnlHorizontalSplitter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHorizontalSplitter_MouseDown);
            this.pnlHorizontalSplitter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlHorizontalSplitter_MouseUp);
            this.pnlHorizontalSplitter.Move += new System.EventHandler(this.pnlHorizontalSplitter_Move);
            // 
            // pnlCurrent
            // 
            this.pnlCurrent.Controls.Add(this.treeCurrent);
            this.pnlCurrent.Controls.Add(this.lblProjects);
            this.pnlCurrent.Controls.Add(this.btnCurrentExpand);
            this.pnlCurrent.Controls.Add(this.btnCurrentCollapse);
            this.pnlCurrent.Location = new System.Drawing.Point(0, 0);
            this.pnlCurrent.Name = "pnlCurrent";
            this.pnlCurrent.Size = new System.Drawing.Size(373, 221);
            this.pnlCurrent.TabIndex = 32;
            // 
            // pnlImport
            // 
            this.pnlImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlImport.Controls.Add(this.btnImportCollapse);
            this.pnlImport.Controls.Add(this.btnImportExpand);
            this.pnlImport.Controls.Add(this.lblLibraries);
            this.pnlImport.Controls.Add(this.treeImport);
            this.pnlImport.Location = new System.Drawing.Point(479, 0);
            this.pnlImport.Name = "pnlImport";
            this.pnlImport.Size = new System.Drawing.Size(373, 221);
            this.pnlImport.TabIndex = 33;
            // 
            // btnImportCollapse
            // 
            this.btnImportCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportCollapse.Location = new System.Drawing.Point(292, 3);
            this.btnImportCollapse.Name = "btnImportCollapse";
            this.btnImportCollapse.Size = new System.Drawing.Size(75, 23);
            this.btnImportCollapse.TabIndex = 13;
            this.btnImportCollapse.Text = "Collapse All";
            this.btnImportCollapse.UseVisualStyleBackColor = true;
            this.btnImportCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
            // 
            // btnImportExpand
            // 
            this.btnImportExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportExpand.Location = new System.Drawing.Point(211, 3);
            this.btnImportExpand.Name = "btnImportExpand";
            this.btnImportExpand.Size = new System.Drawing.Size(75, 23);
            this.btnImportExpand.TabIndex = 12;
            this.btnImportExpand.Text = "Expand All";
            this.btnImportExpand.UseVisualStyleBackColor = true;
            this.btnImportExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // lblLibraries
            // 
            this.lblLibraries.AutoSize = true;
            this.lblLibraries.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLibraries.Location = new System.Drawing.Point(5, 6);
            this.lblLibraries.Name = "lblLibraries";
            this.lblLibraries.Size = new System.Drawing.Size(90, 20);
            this.lblLibraries.TabIndex = 14;
            this.lblLibraries.Text = "Importing:";
            // 
            // treeImport
            // 
            this.treeImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeImport.FullRowSelect = true;
            this.treeImport.HideSelection = false;
            this.treeImport.HotTracking = true;
            this.treeImport.Location = new System.Drawing.Point(11, 29);
            this.treeImport.Name = "treeImport";
            this.treeImport.PathSeparator = " -> ";
            this.treeImport.Size = new System.Drawing.Size(358, 188);
            this.treeImport.TabIndex = 11;
            this.treeImport.Enter += new System.EventHandler(this.tree_Enter);
            this.treeImport.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeCurrent_AfterSelect);
            this.treeImport.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeCurrent_NodeMouseClick);
            // 
            // pnlResult
            // 
            this.pnlResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlResult.Controls.Add(this.btnResultExpand);
            this.pnlResult.Controls.Add(this.btnResultCollapse);
            this.pnlResult.Controls.Add(this.lblResult);
            this.pnlResult.Controls.Add(this.treeResult);
            this.pnlResult.Location = new System.Drawing.Point(0, 327);
            this.pnlResult.Name = "pnlResult";
            this.pnlResult.Size = new System.Drawing.Size(373, 221);
            this.pnlResult.TabIndex = 34;
            // 
            // btnResultExpand
            // 
            this.btnResultExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResultExpand.Location = new System.Drawing.Point(211, 3);
            this.btnResultExpand.Name = "btnResultExpand";
            this.btnResultExpand.Size = new System.Drawing.Size(75, 23);
            this.btnResultExpand.TabIndex = 9;
            this.btnResultExpand.Text = "Expand All";
            this.btnResultExpand.UseVisualStyleBackColor = true;
            this.btnResultExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // btnResultCollapse
            // 
            this.btnResultCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResultCollapse.Location = new System.Drawing.Point(292, 3);
            this.btnResultCollapse.Name = "btnResultCollapse";
            this.btnResultCollapse.Size = new System.Drawing.Size(75, 23);
            this.btnResultCollapse.TabIndex = 10;
            this.btnResultCollapse.Text = "Collapse All";
            this.btnResultCollapse.UseVisualStyleBackColor = true;
            this.btnResultCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult.Location = new System.Drawing.Point(5, 9);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(66, 20);
            this.lblResult.TabIndex = 33;
            this.lblResult.Text = "Result:";
            // 
            // treeResult
            // 
            this.treeResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeResult.FullRowSelect = true;
            this.treeResult.HideSelection = false;
            this.treeResult.HotTracking = true;
            this.treeResult.Location = new System.Drawing.Point(9, 32);
            this.treeResult.Name = "treeResult";
            this.treeResult.PathSeparator = " -> ";
            this.treeResult.Size = new System.Drawing.Size(358, 188);
            this.treeResult.TabIndex = 32;
            this.treeResult.Enter += new System.EventHandler(this.tree_Enter);
            this.treeResult.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeCurrent_AfterSelect);
            this.treeResult.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeCurrent_NodeMouseClick);
            // 
            // cmsDataDiffers
            // 
            this.cmsDataDiffers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.excludeToolStripMenuItem,
            this.keepToolStripMenuItem});
            this.cmsDataDiffers.Name = "cmsRightClickOptions";
            this.cmsDataDiffers.Size = new System.Drawing.Size(141, 70);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItem1.Text = "Rename";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // excludeToolStripMenuItem
            // 
            this.excludeToolStripMenuItem.Name = "excludeToolStripMenuItem";
            this.excludeToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.excludeToolStripMenuItem.Text = "Override This";
            this.excludeToolStripMenuItem.Click += new System.EventHandler(this.excludeToolStripMenuItem_Click);
            // 
            // keepToolStripMenuItem
            // 
            this.keepToolStripMenuItem.Name = "keepToolStripMenuItem";
            this.keepToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.keepToolStripMenuItem.Text = "Keep This";
            this.keepToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // pnlAllTrees
            // 
            this.pnlAllTrees.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAllTrees.Controls.Add(this.pnlCurrent);
            this.pnlAllTrees.Controls.Add(this.pnlVerticalSplitter);
            this.pnlAllTrees.Controls.Add(this.pnlHorizontalSplitter);
            this.pnlAllTrees.Controls.Add(this.pnlImport);
            this.pnlAllTrees.Controls.Add(this.pnlData);
            this.pnlAllTrees.Controls.Add(this.pnlResult);
            this.pnlAllTrees.Location = new System.Drawing.Point(2, 5);
            this.pnlAllTrees.Name = "pnlAllTrees";
            this.pnlAllTrees.Size = new System.Drawing.Size(852, 548);
            this.pnlAllTrees.TabIndex = 0;
            // 
            // pnlControls
            // 
            this.pnlControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnAccept);
            this.pnlControls.Location = new System.Drawing.Point(2, 553);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(852, 28);
            this.pnlControls.TabIndex = 34;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(774, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Location = new System.Drawing.Point(690, 3);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.Text = "Accept";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // frmXMLImporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(857, 581);
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.pnlAllTrees);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 150);
            this.Name = "frmXMLImporter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XML Importer";
            this.Load += new System.EventHandler(this.frmXMLImporter_Load);
            this.Activated += new System.EventHandler(this.frmXMLImporter_Activated);
            this.VisibleChanged += new System.EventHandler(this.frmXMLImporter_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmXMLImporter_FormClosing);
            this.pnlData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvValues)).EndInit();
            this.cmsExactMatch.ResumeLayout(false);
            this.pnlCurrent.ResumeLayout(false);
            this.pnlCurrent.PerformLayout();
            this.pnlImport.ResumeLayout(false);
            this.pnlImport.PerformLayout();
            this.pnlResult.ResumeLayout(false);
            this.pnlResult.PerformLayout();
            this.cmsDataDiffers.ResumeLayout(false);
            this.pnlAllTrees.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        public System.Windows.Forms.TreeView treeCurrent;
        private System.Windows.Forms.Label lblProjects;
        private System.Windows.Forms.ToolTip tipShowActiveOnly;
        private System.Windows.Forms.Button btnCurrentExpand;
        private System.Windows.Forms.Button btnCurrentCollapse;
        private System.Windows.Forms.Panel pnlVerticalSplitter;
        private System.Windows.Forms.Panel pnlHorizontalSplitter;
        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.Panel pnlCurrent;
        private System.Windows.Forms.Panel pnlImport;
        private System.Windows.Forms.Button btnImportCollapse;
        private System.Windows.Forms.Button btnImportExpand;
        private System.Windows.Forms.Label lblLibraries;
        public System.Windows.Forms.TreeView treeImport;
        private System.Windows.Forms.Panel pnlResult;
        private System.Windows.Forms.Label lblResult;
        public System.Windows.Forms.TreeView treeResult;
        private System.Windows.Forms.DataGridView dgvValues;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mergeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem keepToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excludeToolStripMenuItem;
        internal System.Windows.Forms.ContextMenuStrip cmsExactMatch;
        internal System.Windows.Forms.ContextMenuStrip cmsDataDiffers;
        private System.Windows.Forms.Button btnResultExpand;
        private System.Windows.Forms.Button btnResultCollapse;
        private System.Windows.Forms.Panel pnlAllTrees;
        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImportValue;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAccept;
    }
}
