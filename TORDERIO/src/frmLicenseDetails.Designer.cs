namespace TORDERIO
{
    partial class frmLicenseDetails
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicenseDetails));
            this.dgvLicenses = new System.Windows.Forms.DataGridView();
            this.cmsLicense = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuUpdateLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.TextBox();
            this.chkShowTrial = new System.Windows.Forms.CheckBox();
            this.btn_Update = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Drivers = new System.Windows.Forms.Button();
            this.colToolID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyID = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colExpiration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVersions = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vendor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLicenses)).BeginInit();
            this.cmsLicense.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvLicenses
            // 
            this.dgvLicenses.AllowUserToAddRows = false;
            this.dgvLicenses.AllowUserToDeleteRows = false;
            this.dgvLicenses.AllowUserToOrderColumns = true;
            this.dgvLicenses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLicenses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colToolID,
            this.colTool,
            this.colKeyType,
            this.colKeyID,
            this.colExpiration,
            this.colVersions,
            this.Vendor,
            this.colNote});
            this.dgvLicenses.ContextMenuStrip = this.cmsLicense;
            this.dgvLicenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLicenses.Location = new System.Drawing.Point(3, 23);
            this.dgvLicenses.Name = "dgvLicenses";
            this.dgvLicenses.ReadOnly = true;
            this.dgvLicenses.RowHeadersVisible = false;
            this.dgvLicenses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvLicenses.Size = new System.Drawing.Size(662, 159);
            this.dgvLicenses.TabIndex = 5;
            this.dgvLicenses.TabStop = false;
            this.dgvLicenses.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLicenses_CellContentClick);
            this.dgvLicenses.SelectionChanged += new System.EventHandler(this.dgvLicenses_SelectionChanged);
            // 
            // cmsLicense
            // 
            this.cmsLicense.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUpdateLicense});
            this.cmsLicense.Name = "cmsLicense";
            this.cmsLicense.Size = new System.Drawing.Size(190, 26);
            // 
            // mnuUpdateLicense
            // 
            this.mnuUpdateLicense.Name = "mnuUpdateLicense";
            this.mnuUpdateLicense.Size = new System.Drawing.Size(189, 22);
            this.mnuUpdateLicense.Text = "Update License Status";
            this.mnuUpdateLicense.Click += new System.EventHandler(this.updateLicenseStatusToolStripMenuItem_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdOK.Location = new System.Drawing.Point(374, 3);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 21);
            this.cmdOK.TabIndex = 6;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(275, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Licence Keys Detected";
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.SystemColors.Control;
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Location = new System.Drawing.Point(3, 188);
            this.lblMessage.Multiline = true;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ReadOnly = true;
            this.lblMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lblMessage.Size = new System.Drawing.Size(662, 49);
            this.lblMessage.TabIndex = 11;
            this.lblMessage.TabStop = false;
            // 
            // chkShowTrial
            // 
            this.chkShowTrial.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkShowTrial.AutoSize = true;
            this.chkShowTrial.Location = new System.Drawing.Point(4, 5);
            this.chkShowTrial.Name = "chkShowTrial";
            this.chkShowTrial.Size = new System.Drawing.Size(121, 17);
            this.chkShowTrial.TabIndex = 12;
            this.chkShowTrial.Text = "Show Trial Licenses";
            this.chkShowTrial.UseVisualStyleBackColor = true;
            this.chkShowTrial.CheckedChanged += new System.EventHandler(this.chkShowTrial_CheckedChanged);
            // 
            // btn_Update
            // 
            this.btn_Update.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Update.Location = new System.Drawing.Point(246, 3);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(100, 21);
            this.btn_Update.TabIndex = 13;
            this.btn_Update.Text = "Update License";
            this.btn_Update.UseVisualStyleBackColor = true;
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgvLicenses, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMessage, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(668, 273);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btn_Update, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_Drivers, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmdOK, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkShowTrial, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 243);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(462, 27);
            this.tableLayoutPanel2.TabIndex = 16;
            // 
            // btn_Drivers
            // 
            this.btn_Drivers.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Drivers.Location = new System.Drawing.Point(141, 3);
            this.btn_Drivers.Name = "btn_Drivers";
            this.btn_Drivers.Size = new System.Drawing.Size(78, 21);
            this.btn_Drivers.TabIndex = 15;
            this.btn_Drivers.Text = "Drivers";
            this.btn_Drivers.UseVisualStyleBackColor = true;
            this.btn_Drivers.Click += new System.EventHandler(this.btn_Drivers_Click);
            // 
            // colToolID
            // 
            this.colToolID.HeaderText = "Tool ID";
            this.colToolID.Name = "colToolID";
            this.colToolID.ReadOnly = true;
            this.colToolID.Visible = false;
            // 
            // colTool
            // 
            this.colTool.HeaderText = "Tool";
            this.colTool.Name = "colTool";
            this.colTool.ReadOnly = true;
            this.colTool.Width = 40;
            // 
            // colKeyType
            // 
            this.colKeyType.HeaderText = "Local/Network/Cloud";
            this.colKeyType.Name = "colKeyType";
            this.colKeyType.ReadOnly = true;
            this.colKeyType.Width = 90;
            // 
            // colKeyID
            // 
            this.colKeyID.HeaderText = "Key ID";
            this.colKeyID.Name = "colKeyID";
            this.colKeyID.ReadOnly = true;
            this.colKeyID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colKeyID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colKeyID.Width = 80;
            // 
            // colExpiration
            // 
            this.colExpiration.HeaderText = "Next Validation";
            this.colExpiration.Name = "colExpiration";
            this.colExpiration.ReadOnly = true;
            // 
            // colVersions
            // 
            this.colVersions.HeaderText = "Version Range";
            this.colVersions.Name = "colVersions";
            this.colVersions.ReadOnly = true;
            this.colVersions.Width = 120;
            // 
            // Vendor
            // 
            this.Vendor.HeaderText = "Vendor";
            this.Vendor.Name = "Vendor";
            this.Vendor.ReadOnly = true;
            // 
            // colNote
            // 
            this.colNote.HeaderText = "Note";
            this.colNote.Name = "colNote";
            this.colNote.ReadOnly = true;
            this.colNote.Width = 500;
            // 
            // frmLicenseDetails
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 273);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmLicenseDetails";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licensing Information";
            this.VisibleChanged += new System.EventHandler(this.frmLicenseDetails_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLicenses)).EndInit();
            this.cmsLicense.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgvLicenses;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox lblMessage;
        private System.Windows.Forms.CheckBox chkShowTrial;
        private System.Windows.Forms.ContextMenuStrip cmsLicense;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdateLicense;
        private System.Windows.Forms.Button btn_Update;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btn_Drivers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colToolID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTool;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyType;
        private System.Windows.Forms.DataGridViewButtonColumn colKeyID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExpiration;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVersions;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vendor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNote;
    }
}
