namespace TORDERIO{
    partial class frmFoundation{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmdOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFoundationName = new System.Windows.Forms.TextBox();
            this.lblDiameter = new System.Windows.Forms.Label();
            this.lblStickup = new System.Windows.Forms.Label();
            this.lblDepth = new System.Windows.Forms.Label();
            this.lblDiameterUnits = new System.Windows.Forms.Label();
            this.lblGroundUnits = new System.Windows.Forms.Label();
            this.lblDepthUnits = new System.Windows.Forms.Label();
            this.cboUnitType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoDirectEmbedded = new System.Windows.Forms.RadioButton();
            this.rdoDrilled = new System.Windows.Forms.RadioButton();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.tucDepth = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucStickup = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucDiameter = new TORDERIO.TextBoxUnitConverter(this.components);
            this.validationDisplay = new ValidationMessageList();
            this.btnImport = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOk.Location = new System.Drawing.Point(321, 244);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(84, 23);
            this.cmdOk.TabIndex = 8;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(28, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Foundation Data File Name:";
            // 
            // txtFoundationName
            // 
            this.txtFoundationName.Location = new System.Drawing.Point(235, 22);
            this.txtFoundationName.MaxLength = 50;
            this.txtFoundationName.Name = "txtFoundationName";
            this.txtFoundationName.Size = new System.Drawing.Size(281, 22);
            this.txtFoundationName.TabIndex = 1;
            this.txtFoundationName.TextChanged += new System.EventHandler(this.txtFoundationName_TextChanged);
            // 
            // lblDiameter
            // 
            this.lblDiameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiameter.Location = new System.Drawing.Point(0, 92);
            this.lblDiameter.Name = "lblDiameter";
            this.lblDiameter.Size = new System.Drawing.Size(342, 16);
            this.lblDiameter.TabIndex = 5;
            this.lblDiameter.Text = "Diameter of Drilled Shaft:";
            this.lblDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStickup
            // 
            this.lblStickup.AutoSize = true;
            this.lblStickup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStickup.Location = new System.Drawing.Point(41, 145);
            this.lblStickup.Name = "lblStickup";
            this.lblStickup.Size = new System.Drawing.Size(301, 16);
            this.lblStickup.TabIndex = 6;
            this.lblStickup.Text = "Drilled Shaft Stick up Above Ground Level:";
            this.lblStickup.Click += new System.EventHandler(this.lblStickup_Click);
            // 
            // lblDepth
            // 
            this.lblDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepth.Location = new System.Drawing.Point(65, 195);
            this.lblDepth.Name = "lblDepth";
            this.lblDepth.Size = new System.Drawing.Size(277, 16);
            this.lblDepth.TabIndex = 7;
            this.lblDepth.Text = "Default Depth of Embedment:";
            this.lblDepth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDepth.Visible = false;
            // 
            // lblDiameterUnits
            // 
            this.lblDiameterUnits.AutoSize = true;
            this.lblDiameterUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiameterUnits.Location = new System.Drawing.Point(522, 95);
            this.lblDiameterUnits.Name = "lblDiameterUnits";
            this.lblDiameterUnits.Size = new System.Drawing.Size(26, 16);
            this.lblDiameterUnits.TabIndex = 13;
            this.lblDiameterUnits.Text = "[ft]";
            // 
            // lblGroundUnits
            // 
            this.lblGroundUnits.AutoSize = true;
            this.lblGroundUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroundUnits.Location = new System.Drawing.Point(522, 145);
            this.lblGroundUnits.Name = "lblGroundUnits";
            this.lblGroundUnits.Size = new System.Drawing.Size(26, 16);
            this.lblGroundUnits.TabIndex = 14;
            this.lblGroundUnits.Text = "[ft]";
            // 
            // lblDepthUnits
            // 
            this.lblDepthUnits.AutoSize = true;
            this.lblDepthUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepthUnits.Location = new System.Drawing.Point(522, 195);
            this.lblDepthUnits.Name = "lblDepthUnits";
            this.lblDepthUnits.Size = new System.Drawing.Size(26, 16);
            this.lblDepthUnits.TabIndex = 15;
            this.lblDepthUnits.Text = "[ft]";
            this.lblDepthUnits.Visible = false;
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
            this.cboUnitType.Size = new System.Drawing.Size(125, 24);
            this.cboUnitType.TabIndex = 7;
            this.cboUnitType.TabStop = false;
            this.cboUnitType.SelectedIndexChanged += new System.EventHandler(this.cboUnitType_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboUnitType);
            this.groupBox1.Location = new System.Drawing.Point(145, 223);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(145, 52);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Units";
            // 
            // rdoDirectEmbedded
            // 
            this.rdoDirectEmbedded.AutoSize = true;
            this.rdoDirectEmbedded.Location = new System.Drawing.Point(348, 55);
            this.rdoDirectEmbedded.Name = "rdoDirectEmbedded";
            this.rdoDirectEmbedded.Size = new System.Drawing.Size(183, 20);
            this.rdoDirectEmbedded.TabIndex = 3;
            this.rdoDirectEmbedded.Text = "Direct Embedded Pole";
            this.rdoDirectEmbedded.UseVisualStyleBackColor = true;
            this.rdoDirectEmbedded.CheckedChanged += new System.EventHandler(this.rdoButtonChanged);
            // 
            // rdoDrilled
            // 
            this.rdoDrilled.AutoSize = true;
            this.rdoDrilled.Checked = true;
            this.rdoDrilled.Location = new System.Drawing.Point(231, 55);
            this.rdoDrilled.Name = "rdoDrilled";
            this.rdoDrilled.Size = new System.Drawing.Size(111, 20);
            this.rdoDrilled.TabIndex = 2;
            this.rdoDrilled.TabStop = true;
            this.rdoDrilled.Text = "Drilled Shaft";
            this.rdoDrilled.UseVisualStyleBackColor = true;
            this.rdoDrilled.CheckedChanged += new System.EventHandler(this.rdoButtonChanged);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.Location = new System.Drawing.Point(447, 244);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(84, 23);
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // tucDepth
            // 
            this.tucDepth.AssociatedUnitLabel = this.lblDepthUnits;
            this.tucDepth.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucDepth.ForcePositive = true;
            this.tucDepth.Location = new System.Drawing.Point(348, 192);
            this.tucDepth.Name = "tucDepth";
            this.tucDepth.NumberFormat = "";
            this.tucDepth.Size = new System.Drawing.Size(168, 22);
            this.tucDepth.TabIndex = 6;
            this.tucDepth.UnitFormat = "[<UNITS>]";
            this.tucDepth.UnitsEnglish = "ft";
            this.tucDepth.UnitsMetric = "m";
            this.tucDepth.Value = double.NaN;
            this.tucDepth.ValueEnglish = double.NaN;
            this.tucDepth.ValueMetric = double.NaN;
            this.tucDepth.Visible = false;
            this.tucDepth.TextChanged += new System.EventHandler(this.txtDepth_TextChanged);
            // 
            // tucStickup
            // 
            this.tucStickup.AssociatedUnitLabel = this.lblGroundUnits;
            this.tucStickup.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucStickup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucStickup.ForcePositive = true;
            this.tucStickup.Location = new System.Drawing.Point(348, 142);
            this.tucStickup.Name = "tucStickup";
            this.tucStickup.NumberFormat = "";
            this.tucStickup.Size = new System.Drawing.Size(168, 22);
            this.tucStickup.TabIndex = 5;
            this.tucStickup.UnitFormat = "[<UNITS>]";
            this.tucStickup.UnitsEnglish = "ft";
            this.tucStickup.UnitsMetric = "m";
            this.tucStickup.Value = double.NaN;
            this.tucStickup.ValueEnglish = double.NaN;
            this.tucStickup.ValueMetric = double.NaN;
            this.tucStickup.TextChanged += new System.EventHandler(this.txtStickup_TextChanged);
            // 
            // tucDiameter
            // 
            this.tucDiameter.AssociatedUnitLabel = this.lblDiameterUnits;
            this.tucDiameter.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucDiameter.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tucDiameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucDiameter.ForcePositive = true;
            this.tucDiameter.Location = new System.Drawing.Point(348, 92);
            this.tucDiameter.Name = "tucDiameter";
            this.tucDiameter.NumberFormat = "";
            this.tucDiameter.Size = new System.Drawing.Size(168, 22);
            this.tucDiameter.TabIndex = 4;
            this.tucDiameter.UnitFormat = "[<UNITS>]";
            this.tucDiameter.UnitsEnglish = "ft";
            this.tucDiameter.UnitsMetric = "m";
            this.tucDiameter.Value = double.NaN;
            this.tucDiameter.ValueEnglish = double.NaN;
            this.tucDiameter.ValueMetric = double.NaN;
            this.tucDiameter.TextChanged += new System.EventHandler(this.txtDiameter_TextChanged);
            // 
            // validationDisplay
            // 
            this.validationDisplay.AllowWebBrowserDrop = false;
            this.validationDisplay.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.validationDisplay.IsWebBrowserContextMenuEnabled = false;
            this.validationDisplay.Location = new System.Drawing.Point(0, 281);
            this.validationDisplay.MinimumSize = new System.Drawing.Size(20, 20);
            this.validationDisplay.Name = "validationDisplay";
            this.validationDisplay.Size = new System.Drawing.Size(570, 129);
            this.validationDisplay.TabIndex = 16;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(31, 244);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 39;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // frmFoundation
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(570, 410);
            this.ControlBox = false;
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.validationDisplay);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.rdoDirectEmbedded);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rdoDrilled);
            this.Controls.Add(this.lblDepthUnits);
            this.Controls.Add(this.lblGroundUnits);
            this.Controls.Add(this.lblDiameterUnits);
            this.Controls.Add(this.tucDepth);
            this.Controls.Add(this.tucStickup);
            this.Controls.Add(this.tucDiameter);
            this.Controls.Add(this.lblDepth);
            this.Controls.Add(this.lblStickup);
            this.Controls.Add(this.lblDiameter);
            this.Controls.Add(this.txtFoundationName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdOk);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFoundation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Foundation Data";
            this.Load += new System.EventHandler(this.frmFoundation_Load);
            this.Activated += new System.EventHandler(this.frmFoundation_Activated);
            this.VisibleChanged += new System.EventHandler(this.frmFoundation_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFoundation_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFoundationName;
        private System.Windows.Forms.Label lblDiameter;
        private System.Windows.Forms.Label lblStickup;
        private System.Windows.Forms.Label lblDepth;
        private TextBoxUnitConverter tucDiameter;
        private TextBoxUnitConverter tucStickup;
        private TextBoxUnitConverter tucDepth;
        private System.Windows.Forms.Label lblDiameterUnits;
        private System.Windows.Forms.Label lblGroundUnits;
        private System.Windows.Forms.Label lblDepthUnits;
        private System.Windows.Forms.ComboBox cboUnitType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoDirectEmbedded;
        private System.Windows.Forms.RadioButton rdoDrilled;
        private System.Windows.Forms.Button cmdCancel;
        private ValidationMessageList validationDisplay;
        private System.Windows.Forms.Button btnImport;
    }
}
