namespace TORDERIO;

using TORDERIO.Validation;

partial class frmGeotechnical
{
    private System.ComponentModel.IContainer components;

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
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        this.gridGeotechnical = new System.Windows.Forms.DataGridView();
        this.LayerDBID = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.LayerNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.LayerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Depth = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Weight = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Deformation = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.FrictionAngle = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.UndrainedShearStrengthOrRockCohesion = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.RockShearStrength = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.label1 = new System.Windows.Forms.Label();
        this.txtGeotechnicalName = new System.Windows.Forms.TextBox();
        this.cmdDelete = new System.Windows.Forms.Button();
        this.cmdAdd = new System.Windows.Forms.Button();
        this.cmdEdit = new System.Windows.Forms.Button();
        this.cmdOk = new System.Windows.Forms.Button();
        this.cmdCancel = new System.Windows.Forms.Button();
        this.lblDepthUnits = new System.Windows.Forms.Label();
        this.cboUnitType = new System.Windows.Forms.ComboBox();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.pnlMain = new System.Windows.Forms.Panel();
        this.chkNominalValues = new System.Windows.Forms.CheckBox();
        this.btnImport = new System.Windows.Forms.Button();
        this.tucDepthToWater = new TextBoxUnitConverter(this.components);
        this.validationDisplay = new ValidationMessageList();
        ((System.ComponentModel.ISupportInitialize)(this.gridGeotechnical)).BeginInit();
        this.groupBox1.SuspendLayout();
        this.pnlMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // gridGeotechnical
        // 
        this.gridGeotechnical.AllowUserToAddRows = false;
        this.gridGeotechnical.AllowUserToDeleteRows = false;
        this.gridGeotechnical.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.gridGeotechnical.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.gridGeotechnical.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.gridGeotechnical.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.LayerDBID,
        this.LayerNo,
        this.LayerType,
        this.Depth,
        this.Weight,
        this.Deformation,
        this.FrictionAngle,
        this.UndrainedShearStrengthOrRockCohesion,
        this.RockShearStrength});
        this.gridGeotechnical.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        this.gridGeotechnical.Location = new System.Drawing.Point(44, 70);
        this.gridGeotechnical.MultiSelect = false;
        this.gridGeotechnical.Name = "gridGeotechnical";
        this.gridGeotechnical.ReadOnly = true;
        this.gridGeotechnical.RowHeadersWidth = 20;
        this.gridGeotechnical.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.gridGeotechnical.Size = new System.Drawing.Size(923, 227);
        this.gridGeotechnical.TabIndex = 3;
        this.gridGeotechnical.TabStop = false;
        this.gridGeotechnical.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridGeotechnical_CellValueChanged);
        this.gridGeotechnical.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.gridGeotechnical_UserAddedRow);
        this.gridGeotechnical.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.gridGeotechnical_UserDeletedRow);
        // 
        // LayerDBID
        // 
        this.LayerDBID.HeaderText = "Layer DBID";
        this.LayerDBID.Name = "LayerDBID";
        this.LayerDBID.ReadOnly = true;
        this.LayerDBID.Visible = false;
        // 
        // LayerNo
        // 
        this.LayerNo.HeaderText = "Layer Number";
        this.LayerNo.Name = "LayerNo";
        this.LayerNo.ReadOnly = true;
        this.LayerNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.LayerNo.Width = 75;
        // 
        // LayerType
        // 
        this.LayerType.HeaderText = "LayerType";
        this.LayerType.Name = "LayerType";
        this.LayerType.ReadOnly = true;
        this.LayerType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // Depth
        // 
        this.Depth.HeaderText = "Depth to Bottom of Layer [m]";
        this.Depth.Name = "Depth";
        this.Depth.ReadOnly = true;
        this.Depth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.Depth.Width = 125;
        // 
        // Weight
        // 
        this.Weight.HeaderText = "Total Unit Weight [pcf]";
        this.Weight.Name = "Weight";
        this.Weight.ReadOnly = true;
        this.Weight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.Weight.Width = 125;
        // 
        // Deformation
        // 
        this.Deformation.HeaderText = "Deformation Modulus [MPa]";
        this.Deformation.Name = "Deformation";
        this.Deformation.ReadOnly = true;
        this.Deformation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.Deformation.Width = 125;
        // 
        // FrictionAngle
        // 
        this.FrictionAngle.HeaderText = "Friction Angle [deg]";
        this.FrictionAngle.Name = "FrictionAngle";
        this.FrictionAngle.ReadOnly = true;
        this.FrictionAngle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.FrictionAngle.Width = 125;
        // 
        // UndrainedShearStrengthOrRockCohesion
        // 
        this.UndrainedShearStrengthOrRockCohesion.HeaderText = "Undrained Shear Strength or Rock Cohesion [ksf]";
        this.UndrainedShearStrengthOrRockCohesion.Name = "UndrainedShearStrengthOrRockCohesion";
        this.UndrainedShearStrengthOrRockCohesion.ReadOnly = true;
        this.UndrainedShearStrengthOrRockCohesion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.UndrainedShearStrengthOrRockCohesion.Width = 125;
        // 
        // RockShearStrength
        // 
        this.RockShearStrength.HeaderText = "Rock / Concrete Bond Strength [ksf]";
        this.RockShearStrength.Name = "RockShearStrength";
        this.RockShearStrength.ReadOnly = true;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(41, 24);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(262, 16);
        this.label1.TabIndex = 6;
        this.label1.Text = "Geotechnical Parameters File Name:";
        // 
        // txtGeotechnicalName
        // 
        this.txtGeotechnicalName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtGeotechnicalName.Location = new System.Drawing.Point(309, 21);
        this.txtGeotechnicalName.MaxLength = 50;
        this.txtGeotechnicalName.Name = "txtGeotechnicalName";
        this.txtGeotechnicalName.Size = new System.Drawing.Size(250, 22);
        this.txtGeotechnicalName.TabIndex = 1;
        this.txtGeotechnicalName.TextChanged += new System.EventHandler(this.txtGeotechnicalName_TextChanged);
        // 
        // cmdDelete
        // 
        this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cmdDelete.Location = new System.Drawing.Point(266, 324);
        this.cmdDelete.Name = "cmdDelete";
        this.cmdDelete.Size = new System.Drawing.Size(75, 23);
        this.cmdDelete.TabIndex = 6;
        this.cmdDelete.Text = "Delete";
        this.cmdDelete.UseVisualStyleBackColor = true;
        this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
        // 
        // cmdAdd
        // 
        this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cmdAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmdAdd.Location = new System.Drawing.Point(44, 324);
        this.cmdAdd.Name = "cmdAdd";
        this.cmdAdd.Size = new System.Drawing.Size(75, 23);
        this.cmdAdd.TabIndex = 4;
        this.cmdAdd.Text = "Add";
        this.cmdAdd.UseVisualStyleBackColor = true;
        this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
        // 
        // cmdEdit
        // 
        this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cmdEdit.Location = new System.Drawing.Point(155, 324);
        this.cmdEdit.Name = "cmdEdit";
        this.cmdEdit.Size = new System.Drawing.Size(75, 23);
        this.cmdEdit.TabIndex = 5;
        this.cmdEdit.Text = "Edit";
        this.cmdEdit.UseVisualStyleBackColor = true;
        this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
        // 
        // cmdOk
        // 
        this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmdOk.Location = new System.Drawing.Point(786, 324);
        this.cmdOk.Name = "cmdOk";
        this.cmdOk.Size = new System.Drawing.Size(75, 23);
        this.cmdOk.TabIndex = 8;
        this.cmdOk.Text = "Ok";
        this.cmdOk.UseVisualStyleBackColor = true;
        this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
        // 
        // cmdCancel
        // 
        this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmdCancel.Location = new System.Drawing.Point(890, 324);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.Size = new System.Drawing.Size(75, 23);
        this.cmdCancel.TabIndex = 9;
        this.cmdCancel.Text = "Cancel";
        this.cmdCancel.UseVisualStyleBackColor = true;
        this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
        // 
        // lblDepthUnits
        // 
        this.lblDepthUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblDepthUnits.Location = new System.Drawing.Point(661, 24);
        this.lblDepthUnits.Name = "lblDepthUnits";
        this.lblDepthUnits.Size = new System.Drawing.Size(200, 16);
        this.lblDepthUnits.TabIndex = 15;
        this.lblDepthUnits.Text = "Depth To Water [ft]:";
        this.lblDepthUnits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cboUnitType
        // 
        this.cboUnitType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboUnitType.FormattingEnabled = true;
        this.cboUnitType.Items.AddRange(new object[] {
        "English",
        "Metric"});
        this.cboUnitType.Location = new System.Drawing.Point(6, 21);
        this.cboUnitType.Name = "cboUnitType";
        this.cboUnitType.Size = new System.Drawing.Size(124, 24);
        this.cboUnitType.TabIndex = 7;
        this.cboUnitType.TabStop = false;
        this.cboUnitType.SelectedIndexChanged += new System.EventHandler(this.cboUnitType_SelectedIndexChanged);
        // 
        // groupBox1
        // 
        this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.groupBox1.Controls.Add(this.cboUnitType);
        this.groupBox1.Location = new System.Drawing.Point(556, 303);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(137, 52);
        this.groupBox1.TabIndex = 7;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Units";
        // 
        // pnlMain
        // 
        this.pnlMain.Controls.Add(this.btnImport);
        this.pnlMain.Controls.Add(this.chkNominalValues);
        this.pnlMain.Controls.Add(this.groupBox1);
        this.pnlMain.Controls.Add(this.label1);
        this.pnlMain.Controls.Add(this.tucDepthToWater);
        this.pnlMain.Controls.Add(this.gridGeotechnical);
        this.pnlMain.Controls.Add(this.lblDepthUnits);
        this.pnlMain.Controls.Add(this.txtGeotechnicalName);
        this.pnlMain.Controls.Add(this.cmdOk);
        this.pnlMain.Controls.Add(this.cmdEdit);
        this.pnlMain.Controls.Add(this.cmdCancel);
        this.pnlMain.Controls.Add(this.cmdAdd);
        this.pnlMain.Controls.Add(this.cmdDelete);
        this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlMain.Location = new System.Drawing.Point(0, 0);
        this.pnlMain.Name = "pnlMain";
        this.pnlMain.Size = new System.Drawing.Size(979, 383);
        this.pnlMain.TabIndex = 16;
        // 
        // chkNominalValues
        // 
        this.chkNominalValues.AutoSize = true;
        this.chkNominalValues.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkNominalValues.Location = new System.Drawing.Point(49, 49);
        this.chkNominalValues.Name = "chkNominalValues";
        this.chkNominalValues.Size = new System.Drawing.Size(274, 20);
        this.chkNominalValues.TabIndex = 16;
        this.chkNominalValues.Text = "Nominal Properties Used in Design:";
        this.chkNominalValues.UseVisualStyleBackColor = true;
        this.chkNominalValues.CheckedChanged += new System.EventHandler(this.chkNominalValues_CheckedChanged);
        // 
        // btnImport
        // 
        this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnImport.Location = new System.Drawing.Point(377, 324);
        this.btnImport.Name = "btnImport";
        this.btnImport.Size = new System.Drawing.Size(75, 23);
        this.btnImport.TabIndex = 17;
        this.btnImport.Text = "Import";
        this.btnImport.UseVisualStyleBackColor = true;
        this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
        // 
        // tucDepthToWater
        // 
        this.tucDepthToWater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.tucDepthToWater.AssociatedUnitLabel = this.lblDepthUnits;
        this.tucDepthToWater.CurrentUnitType = MeasurementUnits.English;
        this.tucDepthToWater.ForcePositive = true;
        this.tucDepthToWater.Location = new System.Drawing.Point(867, 21);
        this.tucDepthToWater.Name = "tucDepthToWater";
        this.tucDepthToWater.NumberFormat = "{0:F1}";
        this.tucDepthToWater.Size = new System.Drawing.Size(100, 22);
        this.tucDepthToWater.TabIndex = 2;
        this.tucDepthToWater.UnitFormat = "Depth To Water [<UNITS>]:";
        this.tucDepthToWater.UnitsEnglish = "ft";
        this.tucDepthToWater.UnitsMetric = "m";
        this.tucDepthToWater.Value = double.NaN;
        this.tucDepthToWater.ValueEnglish = double.NaN;
        this.tucDepthToWater.ValueMetric = double.NaN;
        this.tucDepthToWater.TextChanged += new System.EventHandler(this.txtDepthToWater_TextChanged);
        // 
        // validationDisplay
        // 
        this.validationDisplay.AllowWebBrowserDrop = false;
        this.validationDisplay.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.validationDisplay.IsWebBrowserContextMenuEnabled = false;
        this.validationDisplay.Location = new System.Drawing.Point(0, 383);
        this.validationDisplay.MinimumSize = new System.Drawing.Size(20, 20);
        this.validationDisplay.Name = "validationDisplay";
        this.validationDisplay.Size = new System.Drawing.Size(979, 59);
        this.validationDisplay.TabIndex = 17;
        // 
        // frmGeotechnical
        // 
        this.AcceptButton = this.cmdOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cmdCancel;
        // Set after CancelButton, which would make it Cancel: on Mono a button's DialogResult closes
        // the dialog before cmdCancel_Click runs, which then ran a second time from FormClosing.
        this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
        this.ClientSize = new System.Drawing.Size(979, 442);
        this.ControlBox = false;
        this.Controls.Add(this.pnlMain);
        this.Controls.Add(this.validationDisplay);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Margin = new System.Windows.Forms.Padding(4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(987, 391);
        this.Name = "frmGeotechnical";
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Geotechnical Parameters Data";
        this.Activated += new System.EventHandler(this.frmGeotechnical_Activated);
        this.VisibleChanged += new System.EventHandler(this.frmGeotechnical_VisibleChanged);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGeotechnical_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.gridGeotechnical)).EndInit();
        this.groupBox1.ResumeLayout(false);
        this.pnlMain.ResumeLayout(false);
        this.pnlMain.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.DataGridView gridGeotechnical;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtGeotechnicalName;
    private System.Windows.Forms.Button cmdDelete;
    private System.Windows.Forms.Button cmdAdd;
    private System.Windows.Forms.Button cmdEdit;
    private System.Windows.Forms.Button cmdOk;
    private System.Windows.Forms.Button cmdCancel;
    private System.Windows.Forms.Label lblDepthUnits;
    private TextBoxUnitConverter tucDepthToWater;
    private System.Windows.Forms.ComboBox cboUnitType;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.DataGridViewTextBoxColumn LayerDBID;
    private System.Windows.Forms.DataGridViewTextBoxColumn LayerNo;
    private System.Windows.Forms.DataGridViewTextBoxColumn LayerType;
    private System.Windows.Forms.DataGridViewTextBoxColumn Depth;
    private System.Windows.Forms.DataGridViewTextBoxColumn Weight;
    private System.Windows.Forms.DataGridViewTextBoxColumn Deformation;
    private System.Windows.Forms.DataGridViewTextBoxColumn FrictionAngle;
    private System.Windows.Forms.DataGridViewTextBoxColumn UndrainedShearStrengthOrRockCohesion;
    private System.Windows.Forms.DataGridViewTextBoxColumn RockShearStrength;
    private System.Windows.Forms.Panel pnlMain;
    private ValidationMessageList validationDisplay;
    private System.Windows.Forms.CheckBox chkNominalValues;
    private System.Windows.Forms.Button btnImport;
}
