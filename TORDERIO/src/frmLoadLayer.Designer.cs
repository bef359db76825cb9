namespace TORDERIO
{
    partial class frmLoadLayer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.tableLayoutMFAD = new System.Windows.Forms.TableLayoutPanel();
            this.tucMAxial = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblMAxialLoadUnits = new System.Windows.Forms.Label();
            this.tucMMoment = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblMMomentUnits = new System.Windows.Forms.Label();
            this.tucMShear = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblMShearUnits = new System.Windows.Forms.Label();
            this.txtMName = new System.Windows.Forms.TextBox();
            this.txtMLoadNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cboUnitType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.validationDisplay = new TORDERIO.ValidationMessageList();
            this.btnImport = new System.Windows.Forms.Button();
            this.tableLayoutMFAD.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutMFAD
            // 
            this.tableLayoutMFAD.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutMFAD.ColumnCount = 5;
            this.tableLayoutMFAD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutMFAD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutMFAD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutMFAD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutMFAD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutMFAD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMFAD.Controls.Add(this.tucMAxial, 4, 1);
            this.tableLayoutMFAD.Controls.Add(this.tucMMoment, 3, 1);
            this.tableLayoutMFAD.Controls.Add(this.tucMShear, 2, 1);
            this.tableLayoutMFAD.Controls.Add(this.txtMName, 1, 1);
            this.tableLayoutMFAD.Controls.Add(this.txtMLoadNo, 0, 1);
            this.tableLayoutMFAD.Controls.Add(this.lblMAxialLoadUnits, 4, 0);
            this.tableLayoutMFAD.Controls.Add(this.lblMMomentUnits, 3, 0);
            this.tableLayoutMFAD.Controls.Add(this.lblMShearUnits, 2, 0);
            this.tableLayoutMFAD.Controls.Add(this.label2, 1, 0);
            this.tableLayoutMFAD.Controls.Add(this.label1, 0, 0);
            this.tableLayoutMFAD.Location = new System.Drawing.Point(29, 33);
            this.tableLayoutMFAD.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutMFAD.Name = "tableLayoutMFAD";
            this.tableLayoutMFAD.RowCount = 2;
            this.tableLayoutMFAD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutMFAD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutMFAD.Size = new System.Drawing.Size(816, 118);
            this.tableLayoutMFAD.TabIndex = 0;
            this.tableLayoutMFAD.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // tucMAxial
            // 
            this.tucMAxial.AssociatedUnitLabel = this.lblMAxialLoadUnits;
            this.tucMAxial.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMAxial.ForcePositive = true;
            this.tucMAxial.Location = new System.Drawing.Point(654, 91);
            this.tucMAxial.Name = "tucMAxial";
            this.tucMAxial.NumberFormat = "";
            this.tucMAxial.Size = new System.Drawing.Size(154, 26);
            this.tucMAxial.TabIndex = 4;
            this.tucMAxial.UnitFormat = "Axial Load [<UNITS>]";
            this.tucMAxial.UnitsEnglish = "kips";
            this.tucMAxial.UnitsMetric = "kN";
            this.tucMAxial.Value = double.NaN;
            this.tucMAxial.ValueEnglish = double.NaN;
            this.tucMAxial.ValueMetric = double.NaN;
            this.tucMAxial.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // lblMAxialLoadUnits
            // 
            this.lblMAxialLoadUnits.Location = new System.Drawing.Point(655, 2);
            this.lblMAxialLoadUnits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMAxialLoadUnits.Name = "lblMAxialLoadUnits";
            this.lblMAxialLoadUnits.Size = new System.Drawing.Size(155, 84);
            this.lblMAxialLoadUnits.TabIndex = 4;
            this.lblMAxialLoadUnits.Text = "Axial Load [kips]";
            this.lblMAxialLoadUnits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucMMoment
            // 
            this.tucMMoment.AssociatedUnitLabel = this.lblMMomentUnits;
            this.tucMMoment.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMMoment.ForcePositive = true;
            this.tucMMoment.Location = new System.Drawing.Point(492, 91);
            this.tucMMoment.Name = "tucMMoment";
            this.tucMMoment.NumberFormat = "";
            this.tucMMoment.Size = new System.Drawing.Size(154, 26);
            this.tucMMoment.TabIndex = 3;
            this.tucMMoment.UnitFormat = "Moment [<UNITS>]";
            this.tucMMoment.UnitsEnglish = "kip-ft";
            this.tucMMoment.UnitsMetric = "kN-m";
            this.tucMMoment.Value = double.NaN;
            this.tucMMoment.ValueEnglish = double.NaN;
            this.tucMMoment.ValueMetric = double.NaN;
            this.tucMMoment.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // lblMMomentUnits
            // 
            this.lblMMomentUnits.Location = new System.Drawing.Point(493, 2);
            this.lblMMomentUnits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMMomentUnits.Name = "lblMMomentUnits";
            this.lblMMomentUnits.Size = new System.Drawing.Size(152, 84);
            this.lblMMomentUnits.TabIndex = 3;
            this.lblMMomentUnits.Text = "Moment [kip-ft]";
            this.lblMMomentUnits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucMShear
            // 
            this.tucMShear.AssociatedUnitLabel = this.lblMShearUnits;
            this.tucMShear.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMShear.ForcePositive = true;
            this.tucMShear.Location = new System.Drawing.Point(330, 91);
            this.tucMShear.Name = "tucMShear";
            this.tucMShear.NumberFormat = "";
            this.tucMShear.Size = new System.Drawing.Size(154, 26);
            this.tucMShear.TabIndex = 2;
            this.tucMShear.UnitFormat = "Shear Load [<UNITS>]";
            this.tucMShear.UnitsEnglish = "kips";
            this.tucMShear.UnitsMetric = "kN";
            this.tucMShear.Value = double.NaN;
            this.tucMShear.ValueEnglish = double.NaN;
            this.tucMShear.ValueMetric = double.NaN;
            this.tucMShear.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // lblMShearUnits
            // 
            this.lblMShearUnits.Location = new System.Drawing.Point(331, 2);
            this.lblMShearUnits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMShearUnits.Name = "lblMShearUnits";
            this.lblMShearUnits.Size = new System.Drawing.Size(152, 84);
            this.lblMShearUnits.TabIndex = 2;
            this.lblMShearUnits.Text = "Shear Load [kips]";
            this.lblMShearUnits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMName
            // 
            this.txtMName.Location = new System.Drawing.Point(87, 91);
            this.txtMName.MaxLength = 50;
            this.txtMName.Name = "txtMName";
            this.txtMName.Size = new System.Drawing.Size(235, 26);
            this.txtMName.TabIndex = 1;
            this.txtMName.TextChanged += new System.EventHandler(this.textChanged);
            // 
            // txtMLoadNo
            // 
            this.txtMLoadNo.Location = new System.Drawing.Point(5, 91);
            this.txtMLoadNo.Name = "txtMLoadNo";
            this.txtMLoadNo.ReadOnly = true;
            this.txtMLoadNo.Size = new System.Drawing.Size(74, 26);
            this.txtMLoadNo.TabIndex = 0;
            this.txtMLoadNo.TabStop = false;
            this.txtMLoadNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(88, 2);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(233, 84);
            this.label2.TabIndex = 1;
            this.label2.Text = "Load Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 84);
            this.label1.TabIndex = 0;
            this.label1.Text = "Load Number";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(764, 172);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 22;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(653, 172);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 21;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cboUnitType
            // 
            this.cboUnitType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnitType.FormattingEnabled = true;
            this.cboUnitType.Items.AddRange(new object[] {
            "English",
            "Metric"});
            this.cboUnitType.Location = new System.Drawing.Point(6, 19);
            this.cboUnitType.Name = "cboUnitType";
            this.cboUnitType.Size = new System.Drawing.Size(125, 28);
            this.cboUnitType.TabIndex = 20;
            this.cboUnitType.TabStop = false;
            this.cboUnitType.SelectedIndexChanged += new System.EventHandler(this.cboUnitType_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboUnitType);
            this.groupBox1.Location = new System.Drawing.Point(369, 153);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(137, 52);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Units";
            // 
            // validationDisplay
            // 
            this.validationDisplay.AllowWebBrowserDrop = false;
            this.validationDisplay.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.validationDisplay.IsWebBrowserContextMenuEnabled = false;
            this.validationDisplay.Location = new System.Drawing.Point(0, 210);
            this.validationDisplay.MinimumSize = new System.Drawing.Size(20, 20);
            this.validationDisplay.Name = "validationDisplay";
            this.validationDisplay.Size = new System.Drawing.Size(875, 118);
            this.validationDisplay.TabIndex = 36;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(29, 172);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 39;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // frmLoadLayer
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(875, 328);
            this.ControlBox = false;
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.validationDisplay);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.tableLayoutMFAD);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoadLayer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Applied Load at Top of Shaft";
            this.Activated += new System.EventHandler(this.frmLoadLayer_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLoadLayer_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.frmLoadLayer_VisibleChanged);
            this.tableLayoutMFAD.ResumeLayout(false);
            this.tableLayoutMFAD.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutMFAD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMAxialLoadUnits;
        private System.Windows.Forms.Label lblMMomentUnits;
        private System.Windows.Forms.Label lblMShearUnits;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMLoadNo;
        private System.Windows.Forms.TextBox txtMName;
        private TextBoxUnitConverter tucMAxial;
        private TextBoxUnitConverter tucMMoment;
        private TextBoxUnitConverter tucMShear;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.ComboBox cboUnitType;
        private System.Windows.Forms.GroupBox groupBox1;
        private ValidationMessageList validationDisplay;
        private System.Windows.Forms.Button btnImport;
    }
}
