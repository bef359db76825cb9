namespace TORDERIO
{
    partial class frmMFADAnalysis
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblLoadDescription;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblShear;
        private TextBoxUnitConverter tucShearApplied;
        private TextBoxUnitConverter tucShearNominal;
        private TextBoxUnitConverter tucShearDesign;
        private System.Windows.Forms.PictureBox picShear;
        private System.Windows.Forms.Label lblMoment;
        private TextBoxUnitConverter tucMomentApplied;
        private TextBoxUnitConverter tucMomentNominal;
        private TextBoxUnitConverter tucMomentDesign;
        private System.Windows.Forms.PictureBox picMoment;
        private System.Windows.Forms.Label lblAxial;
        private TextBoxUnitConverter tucAxialApplied;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTotalDeflection;
        private TextBoxUnitConverter tucTotalDeflection;
        private System.Windows.Forms.Label lblTotalRotation;
        private TextBoxUnitConverter tucTotalRotation;
        private System.Windows.Forms.Label lblNRDeflection;
        private TextBoxUnitConverter tucNRDeflection;
        private System.Windows.Forms.Label lblNRRotation;
        private TextBoxUnitConverter tucNRRotation;
        private System.Windows.Forms.Label lblLoadRatio;
        private System.Windows.Forms.TextBox txtLoadRatio;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the results table below the controls frmAnalysis's constructor already made.
        /// It hides frmAnalysis.InitializeComponent, which that constructor runs first.
        /// </summary>
        protected new void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLoadDescription = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblShear = new System.Windows.Forms.Label();
            this.tucShearApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucShearNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucShearDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.picShear = new System.Windows.Forms.PictureBox();
            this.lblMoment = new System.Windows.Forms.Label();
            this.tucMomentApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMomentNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMomentDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.picMoment = new System.Windows.Forms.PictureBox();
            this.lblAxial = new System.Windows.Forms.Label();
            this.tucAxialApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.lblTotalDeflection = new System.Windows.Forms.Label();
            this.tucTotalDeflection = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblTotalRotation = new System.Windows.Forms.Label();
            this.tucTotalRotation = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblNRDeflection = new System.Windows.Forms.Label();
            this.tucNRDeflection = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblNRRotation = new System.Windows.Forms.Label();
            this.tucNRRotation = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblLoadRatio = new System.Windows.Forms.Label();
            this.txtLoadRatio = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMoment)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLoadDescription, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblShear, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tucShearApplied, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tucShearNominal, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tucShearDesign, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.picShear, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblMoment, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tucMomentApplied, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tucMomentNominal, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.tucMomentDesign, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.picMoment, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblAxial, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tucAxialApplied, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalDeflection, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.tucTotalDeflection, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblTotalRotation, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.tucTotalRotation, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblNRDeflection, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.tucNRDeflection, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblNRRotation, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.tucNRRotation, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblLoadRatio, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtLoadRatio, 1, 10);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 127);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.09F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.09F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.09F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.09F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.09F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.09F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.09F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.09F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.09F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.09F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.09F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(869, 392);
            this.tableLayoutPanel1.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label2, 5);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "Capacity Verification";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLoadDescription
            // 
            this.lblLoadDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoadDescription.AutoSize = true;
            this.lblLoadDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoadDescription.Name = "lblLoadDescription";
            this.lblLoadDescription.TabIndex = 2;
            this.lblLoadDescription.Text = "";
            this.lblLoadDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Name = "label4";
            this.label4.TabIndex = 3;
            this.label4.Text = "Applied Load at Groundline";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Name = "label5";
            this.label5.TabIndex = 4;
            this.label5.Text = "Nominal Capacity";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Name = "label6";
            this.label6.TabIndex = 5;
            this.label6.Text = "Design Capacity";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblShear
            // 
            this.lblShear.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblShear.AutoSize = true;
            this.lblShear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShear.Name = "lblShear";
            this.lblShear.TabIndex = 6;
            this.lblShear.Text = "Shear";
            this.lblShear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucShearApplied
            // 
            this.tucShearApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucShearApplied.AssociatedUnitLabel = this.lblShear;
            this.tucShearApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucShearApplied.ForcePositive = true;
            this.tucShearApplied.Name = "tucShearApplied";
            this.tucShearApplied.NumberFormat = "{0:0.##}";
            this.tucShearApplied.ReadOnly = true;
            this.tucShearApplied.TabIndex = 7;
            this.tucShearApplied.TabStop = false;
            this.tucShearApplied.UnitFormat = "Shear [<UNITS>]";
            this.tucShearApplied.UnitsEnglish = "kips";
            this.tucShearApplied.UnitsMetric = "kN";
            this.tucShearApplied.ValueEnglish = double.NaN;
            // 
            // tucShearNominal
            // 
            this.tucShearNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucShearNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucShearNominal.ForcePositive = true;
            this.tucShearNominal.Name = "tucShearNominal";
            this.tucShearNominal.NumberFormat = "{0:0.##}";
            this.tucShearNominal.ReadOnly = true;
            this.tucShearNominal.TabIndex = 8;
            this.tucShearNominal.TabStop = false;
            this.tucShearNominal.UnitFormat = "<UNITS>";
            this.tucShearNominal.UnitsEnglish = "kips";
            this.tucShearNominal.UnitsMetric = "kN";
            this.tucShearNominal.ValueEnglish = double.NaN;
            // 
            // tucShearDesign
            // 
            this.tucShearDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucShearDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucShearDesign.ForcePositive = true;
            this.tucShearDesign.Name = "tucShearDesign";
            this.tucShearDesign.NumberFormat = "{0:0.##}";
            this.tucShearDesign.ReadOnly = true;
            this.tucShearDesign.TabIndex = 9;
            this.tucShearDesign.TabStop = false;
            this.tucShearDesign.UnitFormat = "<UNITS>";
            this.tucShearDesign.UnitsEnglish = "kips";
            this.tucShearDesign.UnitsMetric = "kN";
            this.tucShearDesign.ValueEnglish = double.NaN;
            // 
            // picShear
            // 
            this.picShear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picShear.Margin = new System.Windows.Forms.Padding(0);
            this.picShear.Name = "picShear";
            this.picShear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picShear.TabIndex = 10;
            this.picShear.TabStop = false;
            // 
            // lblMoment
            // 
            this.lblMoment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMoment.AutoSize = true;
            this.lblMoment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMoment.Name = "lblMoment";
            this.lblMoment.TabIndex = 11;
            this.lblMoment.Text = "Moment";
            this.lblMoment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucMomentApplied
            // 
            this.tucMomentApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMomentApplied.AssociatedUnitLabel = this.lblMoment;
            this.tucMomentApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMomentApplied.ForcePositive = true;
            this.tucMomentApplied.Name = "tucMomentApplied";
            this.tucMomentApplied.NumberFormat = "{0:0.##}";
            this.tucMomentApplied.ReadOnly = true;
            this.tucMomentApplied.TabIndex = 12;
            this.tucMomentApplied.TabStop = false;
            this.tucMomentApplied.UnitFormat = "Moment [<UNITS>]";
            this.tucMomentApplied.UnitsEnglish = "kip-ft";
            this.tucMomentApplied.UnitsMetric = "kN-m";
            this.tucMomentApplied.ValueEnglish = double.NaN;
            // 
            // tucMomentNominal
            // 
            this.tucMomentNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMomentNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMomentNominal.ForcePositive = true;
            this.tucMomentNominal.Name = "tucMomentNominal";
            this.tucMomentNominal.NumberFormat = "{0:0.##}";
            this.tucMomentNominal.ReadOnly = true;
            this.tucMomentNominal.TabIndex = 13;
            this.tucMomentNominal.TabStop = false;
            this.tucMomentNominal.UnitFormat = "<UNITS>";
            this.tucMomentNominal.UnitsEnglish = "kip-ft";
            this.tucMomentNominal.UnitsMetric = "kN-m";
            this.tucMomentNominal.ValueEnglish = double.NaN;
            // 
            // tucMomentDesign
            // 
            this.tucMomentDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMomentDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMomentDesign.ForcePositive = true;
            this.tucMomentDesign.Name = "tucMomentDesign";
            this.tucMomentDesign.NumberFormat = "{0:0.##}";
            this.tucMomentDesign.ReadOnly = true;
            this.tucMomentDesign.TabIndex = 14;
            this.tucMomentDesign.TabStop = false;
            this.tucMomentDesign.UnitFormat = "<UNITS>";
            this.tucMomentDesign.UnitsEnglish = "kip-ft";
            this.tucMomentDesign.UnitsMetric = "kN-m";
            this.tucMomentDesign.ValueEnglish = double.NaN;
            // 
            // picMoment
            // 
            this.picMoment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMoment.Margin = new System.Windows.Forms.Padding(0);
            this.picMoment.Name = "picMoment";
            this.picMoment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMoment.TabIndex = 15;
            this.picMoment.TabStop = false;
            // 
            // lblAxial
            // 
            this.lblAxial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAxial.AutoSize = true;
            this.lblAxial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAxial.Name = "lblAxial";
            this.lblAxial.TabIndex = 16;
            this.lblAxial.Text = "Axial";
            this.lblAxial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucAxialApplied
            // 
            this.tucAxialApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAxialApplied.AssociatedUnitLabel = this.lblAxial;
            this.tucAxialApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAxialApplied.ForcePositive = true;
            this.tucAxialApplied.Name = "tucAxialApplied";
            this.tucAxialApplied.NumberFormat = "{0:0.##}";
            this.tucAxialApplied.ReadOnly = true;
            this.tucAxialApplied.TabIndex = 17;
            this.tucAxialApplied.TabStop = false;
            this.tucAxialApplied.UnitFormat = "Axial [<UNITS>]";
            this.tucAxialApplied.UnitsEnglish = "kips";
            this.tucAxialApplied.UnitsMetric = "kN";
            this.tucAxialApplied.ValueEnglish = double.NaN;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label7, 5);
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Name = "label7";
            this.label7.TabIndex = 18;
            this.label7.Text = "Performance of Controlling Load";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalDeflection
            // 
            this.lblTotalDeflection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalDeflection.AutoSize = true;
            this.lblTotalDeflection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalDeflection.Name = "lblTotalDeflection";
            this.lblTotalDeflection.TabIndex = 19;
            this.lblTotalDeflection.Text = "Total Deflection";
            this.lblTotalDeflection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucTotalDeflection
            // 
            this.tucTotalDeflection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucTotalDeflection.AssociatedUnitLabel = this.lblTotalDeflection;
            this.tucTotalDeflection.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucTotalDeflection.ForcePositive = true;
            this.tucTotalDeflection.Name = "tucTotalDeflection";
            this.tucTotalDeflection.NumberFormat = "{0:0.##}";
            this.tucTotalDeflection.ReadOnly = true;
            this.tucTotalDeflection.TabIndex = 20;
            this.tucTotalDeflection.TabStop = false;
            this.tucTotalDeflection.UnitFormat = "Total Deflection [<UNITS>]";
            this.tucTotalDeflection.UnitsEnglish = "in";
            this.tucTotalDeflection.UnitsMetric = "cm";
            this.tucTotalDeflection.ValueEnglish = double.NaN;
            // 
            // lblTotalRotation
            // 
            this.lblTotalRotation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalRotation.AutoSize = true;
            this.lblTotalRotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRotation.Name = "lblTotalRotation";
            this.lblTotalRotation.TabIndex = 21;
            this.lblTotalRotation.Text = "Total Rotation";
            this.lblTotalRotation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucTotalRotation
            // 
            this.tucTotalRotation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucTotalRotation.AssociatedUnitLabel = this.lblTotalRotation;
            this.tucTotalRotation.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucTotalRotation.ForcePositive = true;
            this.tucTotalRotation.Name = "tucTotalRotation";
            this.tucTotalRotation.NumberFormat = "{0:0.##}";
            this.tucTotalRotation.ReadOnly = true;
            this.tucTotalRotation.TabIndex = 22;
            this.tucTotalRotation.TabStop = false;
            this.tucTotalRotation.UnitFormat = "Total Rotation [<UNITS>]";
            this.tucTotalRotation.UnitsEnglish = "deg";
            this.tucTotalRotation.UnitsMetric = "deg";
            this.tucTotalRotation.ValueEnglish = double.NaN;
            // 
            // lblNRDeflection
            // 
            this.lblNRDeflection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNRDeflection.AutoSize = true;
            this.lblNRDeflection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNRDeflection.Name = "lblNRDeflection";
            this.lblNRDeflection.TabIndex = 23;
            this.lblNRDeflection.Text = "Non-recoverable Deflection";
            this.lblNRDeflection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucNRDeflection
            // 
            this.tucNRDeflection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucNRDeflection.AssociatedUnitLabel = this.lblNRDeflection;
            this.tucNRDeflection.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucNRDeflection.ForcePositive = true;
            this.tucNRDeflection.Name = "tucNRDeflection";
            this.tucNRDeflection.NumberFormat = "{0:0.##}";
            this.tucNRDeflection.ReadOnly = true;
            this.tucNRDeflection.TabIndex = 24;
            this.tucNRDeflection.TabStop = false;
            this.tucNRDeflection.UnitFormat = "Non-recoverable Deflection [<UNITS>]";
            this.tucNRDeflection.UnitsEnglish = "in";
            this.tucNRDeflection.UnitsMetric = "cm";
            this.tucNRDeflection.ValueEnglish = double.NaN;
            // 
            // lblNRRotation
            // 
            this.lblNRRotation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNRRotation.AutoSize = true;
            this.lblNRRotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNRRotation.Name = "lblNRRotation";
            this.lblNRRotation.TabIndex = 25;
            this.lblNRRotation.Text = "Non-recoverable Rotation";
            this.lblNRRotation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucNRRotation
            // 
            this.tucNRRotation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucNRRotation.AssociatedUnitLabel = this.lblNRRotation;
            this.tucNRRotation.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucNRRotation.ForcePositive = true;
            this.tucNRRotation.Name = "tucNRRotation";
            this.tucNRRotation.NumberFormat = "{0:0.##}";
            this.tucNRRotation.ReadOnly = true;
            this.tucNRRotation.TabIndex = 26;
            this.tucNRRotation.TabStop = false;
            this.tucNRRotation.UnitFormat = "Non-recoverable Rotation [<UNITS>]";
            this.tucNRRotation.UnitsEnglish = "deg";
            this.tucNRRotation.UnitsMetric = "deg";
            this.tucNRRotation.ValueEnglish = double.NaN;
            // 
            // lblLoadRatio
            // 
            this.lblLoadRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoadRatio.AutoSize = true;
            this.lblLoadRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoadRatio.Name = "lblLoadRatio";
            this.lblLoadRatio.TabIndex = 27;
            this.lblLoadRatio.Text = "Load Ratio";
            this.lblLoadRatio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLoadRatio
            // 
            this.txtLoadRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoadRatio.Name = "txtLoadRatio";
            this.txtLoadRatio.ReadOnly = true;
            this.txtLoadRatio.TabIndex = 28;
            this.txtLoadRatio.TabStop = false;
            // 
            // frmMFADAnalysis
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmMFADAnalysis";
            this.Text = "MFAD Analysis";
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMoment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
