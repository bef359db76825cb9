namespace TORDERIO
{
    partial class frmTFADAnalysis
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblMaxAxialUplift;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private TextBoxUnitConverter tucMaxAxialUpliftDesign;
        private TextBoxUnitConverter tucAssoShearUpliftDesign;
        private System.Windows.Forms.Label label5;
        private TextBoxUnitConverter tucMaxAxialUpliftNominal;
        private TextBoxUnitConverter tucAssoShearUpliftNominal;
        private TextBoxUnitConverter tucAssoShearUpliftApplied;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblMaxAxialCompression;
        private System.Windows.Forms.Label lblUpliftMaxAxial;
        private System.Windows.Forms.Label lblUpliftAssoShear;
        private TextBoxUnitConverter tucMaxAxialCompressionApplied;
        private TextBoxUnitConverter tucMaxAxialCompressionNominal;
        private TextBoxUnitConverter tucMaxAxialCompressionDesign;
        private TextBoxUnitConverter tucMaxAxialUpliftApplied;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblStrengthFactor;
        private TextBoxUnitConverter tucAssoShearCompressionApplied;
        private TextBoxUnitConverter tucAssoShearCompressionNominal;
        private TextBoxUnitConverter tucAssoShearCompressionDesign;
        private TextBoxUnitConverter tucAssoAxialUpliftApplied;
        private TextBoxUnitConverter tucAssoAxialUpliftNominal;
        private TextBoxUnitConverter tucAssoAxialUpliftDesign;
        private TextBoxUnitConverter tucMaxShearUpliftApplied;
        private TextBoxUnitConverter tucMaxShearUpliftNominal;
        private TextBoxUnitConverter tucMaxShearUpliftDesign;
        private TextBoxUnitConverter tucAssoAxialCompressionApplied;
        private TextBoxUnitConverter tucMaxShearCompressionApplied;
        private TextBoxUnitConverter tucAssoAxialCompressionNominal;
        private TextBoxUnitConverter tucAssoAxialCompressionDesign;
        private TextBoxUnitConverter tucMaxShearCompressionNominal;
        private TextBoxUnitConverter tucMaxShearCompressionDesign;
        private System.Windows.Forms.Label lblMaxShearUplift;
        private System.Windows.Forms.Label lblMaxShearCompression;
        private System.Windows.Forms.Label lblCompressionMaxAxial;
        private System.Windows.Forms.Label lblCompressionAssoAxial;
        private System.Windows.Forms.Label lblCompressionAssoShear;
        private System.Windows.Forms.Label lblUpliftMaxShear;
        private System.Windows.Forms.Label lblCompressionMaxShear;
        private System.Windows.Forms.Label lblUpliftAxialDescription;
        private System.Windows.Forms.Label lblCompressionAxialDescription;
        private System.Windows.Forms.Label lblUpliftShearDescription;
        private System.Windows.Forms.Label lblCompressionShearDescription;
        private System.Windows.Forms.Label lblUpliftAssoAxial;
        private System.Windows.Forms.PictureBox picUpliftMaxAxial;
        private System.Windows.Forms.PictureBox picUpliftAssoShear;
        private System.Windows.Forms.PictureBox picCompressionMaxAxial;
        private System.Windows.Forms.PictureBox picCompressionAssoShear;
        private System.Windows.Forms.PictureBox picUpliftAssoAxial;
        private System.Windows.Forms.PictureBox picUpliftMaxShear;
        private System.Windows.Forms.PictureBox picCompressionAssoAxial;
        private System.Windows.Forms.PictureBox picCompressionMaxShear;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTFADAnalysis));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMaxAxialUplift = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblMaxAxialCompression = new System.Windows.Forms.Label();
            this.lblMaxShearUplift = new System.Windows.Forms.Label();
            this.lblMaxShearCompression = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tucMaxAxialUpliftDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoShearUpliftDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxAxialCompressionDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoShearCompressionDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoShearCompressionNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxAxialCompressionNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoShearUpliftNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxAxialUpliftNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tucMaxAxialUpliftApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblUpliftMaxAxial = new System.Windows.Forms.Label();
            this.tucAssoShearUpliftApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblUpliftAssoShear = new System.Windows.Forms.Label();
            this.tucMaxAxialCompressionApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblCompressionMaxAxial = new System.Windows.Forms.Label();
            this.tucAssoShearCompressionApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblCompressionAssoShear = new System.Windows.Forms.Label();
            this.tucMaxShearUpliftDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxShearUpliftNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblUpliftMaxShear = new System.Windows.Forms.Label();
            this.tucMaxShearUpliftApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblUpliftAxialDescription = new System.Windows.Forms.Label();
            this.lblCompressionAxialDescription = new System.Windows.Forms.Label();
            this.lblUpliftShearDescription = new System.Windows.Forms.Label();
            this.lblCompressionShearDescription = new System.Windows.Forms.Label();
            this.lblUpliftAssoAxial = new System.Windows.Forms.Label();
            this.tucAssoAxialUpliftApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoAxialUpliftNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoAxialUpliftDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxShearCompressionDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxShearCompressionNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxShearCompressionApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.lblCompressionMaxShear = new System.Windows.Forms.Label();
            this.lblCompressionAssoAxial = new System.Windows.Forms.Label();
            this.tucAssoAxialCompressionApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoAxialCompressionNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoAxialCompressionDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.picUpliftMaxAxial = new System.Windows.Forms.PictureBox();
            this.picUpliftAssoShear = new System.Windows.Forms.PictureBox();
            this.picCompressionMaxAxial = new System.Windows.Forms.PictureBox();
            this.picCompressionAssoShear = new System.Windows.Forms.PictureBox();
            this.picUpliftAssoAxial = new System.Windows.Forms.PictureBox();
            this.picUpliftMaxShear = new System.Windows.Forms.PictureBox();
            this.picCompressionAssoAxial = new System.Windows.Forms.PictureBox();
            this.picCompressionMaxShear = new System.Windows.Forms.PictureBox();
            this.lblStrengthFactor = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftMaxAxial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftAssoShear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionMaxAxial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionAssoShear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftAssoAxial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftMaxShear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionAssoAxial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionMaxShear)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.28456F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.89402F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.014522F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.40129F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.70277F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.70285F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxAxialUplift, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxAxialCompression, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxShearUplift, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxShearCompression, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.label6, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialUpliftDesign, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearUpliftDesign, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialCompressionDesign, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearCompressionDesign, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearCompressionNominal, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialCompressionNominal, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearUpliftNominal, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialUpliftNominal, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialUpliftApplied, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearUpliftApplied, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialCompressionApplied, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearCompressionApplied, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionAssoShear, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionMaxAxial, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearUpliftDesign, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearUpliftNominal, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftMaxShear, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearUpliftApplied, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftAssoShear, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftMaxAxial, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftAxialDescription, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionAxialDescription, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftShearDescription, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionShearDescription, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftAssoAxial, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialUpliftApplied, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialUpliftNominal, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialUpliftDesign, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearCompressionDesign, 6, 9);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearCompressionNominal, 5, 9);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearCompressionApplied, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionMaxShear, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionAssoAxial, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialCompressionApplied, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialCompressionNominal, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialCompressionDesign, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.picUpliftMaxAxial, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.picUpliftAssoShear, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.picCompressionMaxAxial, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.picCompressionAssoShear, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.picUpliftAssoAxial, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.picUpliftMaxShear, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.picCompressionAssoAxial, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.picCompressionMaxShear, 3, 9);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(845, 356);
            this.tableLayoutPanel1.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label2, 7);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(323, 6);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(199, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "Capacity Verification";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaxAxialUplift
            // 
            this.lblMaxAxialUplift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblMaxAxialUplift.AutoSize = true;
            this.lblMaxAxialUplift.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxAxialUplift.Location = new System.Drawing.Point(2, 72);
            this.lblMaxAxialUplift.Margin = new System.Windows.Forms.Padding(0);
            this.lblMaxAxialUplift.Name = "lblMaxAxialUplift";
            this.tableLayoutPanel1.SetRowSpan(this.lblMaxAxialUplift, 2);
            this.lblMaxAxialUplift.Size = new System.Drawing.Size(107, 68);
            this.lblMaxAxialUplift.TabIndex = 3;
            this.lblMaxAxialUplift.Text = "Maximum Uplift with Associated Shear";
            this.lblMaxAxialUplift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.label3.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label3, 4);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(327, 33);
            this.label3.TabIndex = 1;
            this.label3.Text = "Load Component";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaxAxialCompression
            // 
            this.lblMaxAxialCompression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblMaxAxialCompression.AutoSize = true;
            this.lblMaxAxialCompression.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxAxialCompression.Location = new System.Drawing.Point(2, 142);
            this.lblMaxAxialCompression.Margin = new System.Windows.Forms.Padding(0);
            this.lblMaxAxialCompression.Name = "lblMaxAxialCompression";
            this.tableLayoutPanel1.SetRowSpan(this.lblMaxAxialCompression, 2);
            this.lblMaxAxialCompression.Size = new System.Drawing.Size(107, 68);
            this.lblMaxAxialCompression.TabIndex = 4;
            this.lblMaxAxialCompression.Text = "Maximum Compression with Associated Shear";
            this.lblMaxAxialCompression.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaxShearUplift
            // 
            this.lblMaxShearUplift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblMaxShearUplift.AutoSize = true;
            this.lblMaxShearUplift.BackColor = System.Drawing.SystemColors.Control;
            this.lblMaxShearUplift.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxShearUplift.Location = new System.Drawing.Point(5, 212);
            this.lblMaxShearUplift.Name = "lblMaxShearUplift";
            this.tableLayoutPanel1.SetRowSpan(this.lblMaxShearUplift, 2);
            this.lblMaxShearUplift.Size = new System.Drawing.Size(101, 68);
            this.lblMaxShearUplift.TabIndex = 47;
            this.lblMaxShearUplift.Text = "Maximum Shear with Associated Uplift";
            this.lblMaxShearUplift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaxShearCompression
            // 
            this.lblMaxShearCompression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblMaxShearCompression.AutoSize = true;
            this.lblMaxShearCompression.BackColor = System.Drawing.SystemColors.Control;
            this.lblMaxShearCompression.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxShearCompression.Location = new System.Drawing.Point(5, 282);
            this.lblMaxShearCompression.Name = "lblMaxShearCompression";
            this.tableLayoutPanel1.SetRowSpan(this.lblMaxShearCompression, 2);
            this.lblMaxShearCompression.Size = new System.Drawing.Size(101, 72);
            this.lblMaxShearCompression.TabIndex = 48;
            this.lblMaxShearCompression.Text = "Maximum Shear with Associated Compression";
            this.lblMaxShearCompression.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(676, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(164, 33);
            this.label6.TabIndex = 4;
            this.label6.Text = "Design Capacity";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucMaxAxialUpliftDesign
            // 
            this.tucMaxAxialUpliftDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucMaxAxialUpliftDesign.AssociatedUnitLabel = null;
            this.tucMaxAxialUpliftDesign.BackColor = System.Drawing.SystemColors.Control;
            this.tucMaxAxialUpliftDesign.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucMaxAxialUpliftDesign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucMaxAxialUpliftDesign.ForcePositive = true;
            this.tucMaxAxialUpliftDesign.Location = new System.Drawing.Point(676, 79);
            this.tucMaxAxialUpliftDesign.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucMaxAxialUpliftDesign.Name = "tucMaxAxialUpliftDesign";
            this.tucMaxAxialUpliftDesign.NumberFormat = "{0:0.##}";
            this.tucMaxAxialUpliftDesign.ReadOnly = true;
            this.tucMaxAxialUpliftDesign.Size = new System.Drawing.Size(164, 20);
            this.tucMaxAxialUpliftDesign.TabIndex = 8;
            this.tucMaxAxialUpliftDesign.TabStop = false;
            this.tucMaxAxialUpliftDesign.UnitFormat = "<UNITS>";
            this.tucMaxAxialUpliftDesign.UnitsEnglish = "kips";
            this.tucMaxAxialUpliftDesign.UnitsMetric = "kN";
            this.tucMaxAxialUpliftDesign.Value = double.NaN;
            this.tucMaxAxialUpliftDesign.ValueEnglish = double.NaN;
            this.tucMaxAxialUpliftDesign.ValueMetric = double.NaN;
            // 
            // tucAssoShearUpliftDesign
            // 
            this.tucAssoShearUpliftDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucAssoShearUpliftDesign.AssociatedUnitLabel = null;
            this.tucAssoShearUpliftDesign.BackColor = System.Drawing.SystemColors.Control;
            this.tucAssoShearUpliftDesign.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucAssoShearUpliftDesign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucAssoShearUpliftDesign.ForcePositive = true;
            this.tucAssoShearUpliftDesign.Location = new System.Drawing.Point(676, 114);
            this.tucAssoShearUpliftDesign.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucAssoShearUpliftDesign.Name = "tucAssoShearUpliftDesign";
            this.tucAssoShearUpliftDesign.NumberFormat = "{0:0.##}";
            this.tucAssoShearUpliftDesign.ReadOnly = true;
            this.tucAssoShearUpliftDesign.Size = new System.Drawing.Size(164, 20);
            this.tucAssoShearUpliftDesign.TabIndex = 11;
            this.tucAssoShearUpliftDesign.TabStop = false;
            this.tucAssoShearUpliftDesign.UnitFormat = "<UNITS>";
            this.tucAssoShearUpliftDesign.UnitsEnglish = "kips";
            this.tucAssoShearUpliftDesign.UnitsMetric = "kN";
            this.tucAssoShearUpliftDesign.Value = double.NaN;
            this.tucAssoShearUpliftDesign.ValueEnglish = double.NaN;
            this.tucAssoShearUpliftDesign.ValueMetric = double.NaN;
            // 
            // tucMaxAxialCompressionDesign
            // 
            this.tucMaxAxialCompressionDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucMaxAxialCompressionDesign.AssociatedUnitLabel = null;
            this.tucMaxAxialCompressionDesign.BackColor = System.Drawing.SystemColors.Control;
            this.tucMaxAxialCompressionDesign.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucMaxAxialCompressionDesign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucMaxAxialCompressionDesign.ForcePositive = true;
            this.tucMaxAxialCompressionDesign.Location = new System.Drawing.Point(676, 149);
            this.tucMaxAxialCompressionDesign.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucMaxAxialCompressionDesign.Name = "tucMaxAxialCompressionDesign";
            this.tucMaxAxialCompressionDesign.NumberFormat = "{0:0.##}";
            this.tucMaxAxialCompressionDesign.Size = new System.Drawing.Size(164, 20);
            this.tucMaxAxialCompressionDesign.TabIndex = 17;
            this.tucMaxAxialCompressionDesign.TabStop = false;
            this.tucMaxAxialCompressionDesign.UnitFormat = "<UNITS>";
            this.tucMaxAxialCompressionDesign.UnitsEnglish = "kips";
            this.tucMaxAxialCompressionDesign.UnitsMetric = "kN";
            this.tucMaxAxialCompressionDesign.Value = double.NaN;
            this.tucMaxAxialCompressionDesign.ValueEnglish = double.NaN;
            this.tucMaxAxialCompressionDesign.ValueMetric = double.NaN;
            // 
            // tucAssoShearCompressionDesign
            // 
            this.tucAssoShearCompressionDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucAssoShearCompressionDesign.AssociatedUnitLabel = null;
            this.tucAssoShearCompressionDesign.BackColor = System.Drawing.SystemColors.Control;
            this.tucAssoShearCompressionDesign.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucAssoShearCompressionDesign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucAssoShearCompressionDesign.ForcePositive = true;
            this.tucAssoShearCompressionDesign.Location = new System.Drawing.Point(676, 184);
            this.tucAssoShearCompressionDesign.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucAssoShearCompressionDesign.Name = "tucAssoShearCompressionDesign";
            this.tucAssoShearCompressionDesign.NumberFormat = "{0:0.##}";
            this.tucAssoShearCompressionDesign.Size = new System.Drawing.Size(164, 20);
            this.tucAssoShearCompressionDesign.TabIndex = 20;
            this.tucAssoShearCompressionDesign.TabStop = false;
            this.tucAssoShearCompressionDesign.UnitFormat = "Moment [<UNITS>]";
            this.tucAssoShearCompressionDesign.UnitsEnglish = "kips";
            this.tucAssoShearCompressionDesign.UnitsMetric = "kN";
            this.tucAssoShearCompressionDesign.Value = double.NaN;
            this.tucAssoShearCompressionDesign.ValueEnglish = double.NaN;
            this.tucAssoShearCompressionDesign.ValueMetric = double.NaN;
            // 
            // tucAssoShearCompressionNominal
            // 
            this.tucAssoShearCompressionNominal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucAssoShearCompressionNominal.AssociatedUnitLabel = null;
            this.tucAssoShearCompressionNominal.BackColor = System.Drawing.SystemColors.Control;
            this.tucAssoShearCompressionNominal.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucAssoShearCompressionNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucAssoShearCompressionNominal.ForcePositive = true;
            this.tucAssoShearCompressionNominal.Location = new System.Drawing.Point(507, 184);
            this.tucAssoShearCompressionNominal.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucAssoShearCompressionNominal.Name = "tucAssoShearCompressionNominal";
            this.tucAssoShearCompressionNominal.NumberFormat = "{0:0.##}";
            this.tucAssoShearCompressionNominal.Size = new System.Drawing.Size(161, 20);
            this.tucAssoShearCompressionNominal.TabIndex = 19;
            this.tucAssoShearCompressionNominal.TabStop = false;
            this.tucAssoShearCompressionNominal.UnitFormat = "Moment [<UNITS>]";
            this.tucAssoShearCompressionNominal.UnitsEnglish = "kips";
            this.tucAssoShearCompressionNominal.UnitsMetric = "kN";
            this.tucAssoShearCompressionNominal.Value = double.NaN;
            this.tucAssoShearCompressionNominal.ValueEnglish = double.NaN;
            this.tucAssoShearCompressionNominal.ValueMetric = double.NaN;
            // 
            // tucMaxAxialCompressionNominal
            // 
            this.tucMaxAxialCompressionNominal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucMaxAxialCompressionNominal.AssociatedUnitLabel = null;
            this.tucMaxAxialCompressionNominal.BackColor = System.Drawing.SystemColors.Control;
            this.tucMaxAxialCompressionNominal.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucMaxAxialCompressionNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucMaxAxialCompressionNominal.ForcePositive = true;
            this.tucMaxAxialCompressionNominal.Location = new System.Drawing.Point(507, 149);
            this.tucMaxAxialCompressionNominal.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucMaxAxialCompressionNominal.Name = "tucMaxAxialCompressionNominal";
            this.tucMaxAxialCompressionNominal.NumberFormat = "{0:0.##}";
            this.tucMaxAxialCompressionNominal.Size = new System.Drawing.Size(161, 20);
            this.tucMaxAxialCompressionNominal.TabIndex = 16;
            this.tucMaxAxialCompressionNominal.TabStop = false;
            this.tucMaxAxialCompressionNominal.UnitFormat = "<UNITS>";
            this.tucMaxAxialCompressionNominal.UnitsEnglish = "kips";
            this.tucMaxAxialCompressionNominal.UnitsMetric = "kN";
            this.tucMaxAxialCompressionNominal.Value = double.NaN;
            this.tucMaxAxialCompressionNominal.ValueEnglish = double.NaN;
            this.tucMaxAxialCompressionNominal.ValueMetric = double.NaN;
            // 
            // tucAssoShearUpliftNominal
            // 
            this.tucAssoShearUpliftNominal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucAssoShearUpliftNominal.AssociatedUnitLabel = null;
            this.tucAssoShearUpliftNominal.BackColor = System.Drawing.SystemColors.Control;
            this.tucAssoShearUpliftNominal.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucAssoShearUpliftNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucAssoShearUpliftNominal.ForcePositive = true;
            this.tucAssoShearUpliftNominal.Location = new System.Drawing.Point(507, 114);
            this.tucAssoShearUpliftNominal.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucAssoShearUpliftNominal.Name = "tucAssoShearUpliftNominal";
            this.tucAssoShearUpliftNominal.NumberFormat = "{0:0.##}";
            this.tucAssoShearUpliftNominal.ReadOnly = true;
            this.tucAssoShearUpliftNominal.Size = new System.Drawing.Size(161, 20);
            this.tucAssoShearUpliftNominal.TabIndex = 10;
            this.tucAssoShearUpliftNominal.TabStop = false;
            this.tucAssoShearUpliftNominal.UnitFormat = "<UNITS>";
            this.tucAssoShearUpliftNominal.UnitsEnglish = "kips";
            this.tucAssoShearUpliftNominal.UnitsMetric = "kN";
            this.tucAssoShearUpliftNominal.Value = double.NaN;
            this.tucAssoShearUpliftNominal.ValueEnglish = double.NaN;
            this.tucAssoShearUpliftNominal.ValueMetric = double.NaN;
            // 
            // tucMaxAxialUpliftNominal
            // 
            this.tucMaxAxialUpliftNominal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucMaxAxialUpliftNominal.AssociatedUnitLabel = null;
            this.tucMaxAxialUpliftNominal.BackColor = System.Drawing.SystemColors.Control;
            this.tucMaxAxialUpliftNominal.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucMaxAxialUpliftNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucMaxAxialUpliftNominal.ForcePositive = true;
            this.tucMaxAxialUpliftNominal.Location = new System.Drawing.Point(507, 79);
            this.tucMaxAxialUpliftNominal.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucMaxAxialUpliftNominal.Name = "tucMaxAxialUpliftNominal";
            this.tucMaxAxialUpliftNominal.NumberFormat = "{0:0.##}";
            this.tucMaxAxialUpliftNominal.ReadOnly = true;
            this.tucMaxAxialUpliftNominal.Size = new System.Drawing.Size(161, 20);
            this.tucMaxAxialUpliftNominal.TabIndex = 7;
            this.tucMaxAxialUpliftNominal.TabStop = false;
            this.tucMaxAxialUpliftNominal.UnitFormat = "<UNITS>";
            this.tucMaxAxialUpliftNominal.UnitsEnglish = "kips";
            this.tucMaxAxialUpliftNominal.UnitsMetric = "kN";
            this.tucMaxAxialUpliftNominal.Value = double.NaN;
            this.tucMaxAxialUpliftNominal.ValueEnglish = double.NaN;
            this.tucMaxAxialUpliftNominal.ValueMetric = double.NaN;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(507, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(161, 33);
            this.label5.TabIndex = 4;
            this.label5.Text = "Nominal Capacity";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(340, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(159, 33);
            this.label4.TabIndex = 3;
            this.label4.Text = "Applied Load";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucMaxAxialUpliftApplied
            // 
            this.tucMaxAxialUpliftApplied.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucMaxAxialUpliftApplied.AssociatedUnitLabel = this.lblUpliftMaxAxial;
            this.tucMaxAxialUpliftApplied.BackColor = System.Drawing.SystemColors.Control;
            this.tucMaxAxialUpliftApplied.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucMaxAxialUpliftApplied.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucMaxAxialUpliftApplied.ForcePositive = true;
            this.tucMaxAxialUpliftApplied.Location = new System.Drawing.Point(340, 79);
            this.tucMaxAxialUpliftApplied.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucMaxAxialUpliftApplied.Name = "tucMaxAxialUpliftApplied";
            this.tucMaxAxialUpliftApplied.NumberFormat = "{0:0.##}";
            this.tucMaxAxialUpliftApplied.ReadOnly = true;
            this.tucMaxAxialUpliftApplied.Size = new System.Drawing.Size(159, 20);
            this.tucMaxAxialUpliftApplied.TabIndex = 6;
            this.tucMaxAxialUpliftApplied.TabStop = false;
            this.tucMaxAxialUpliftApplied.UnitFormat = "Axial\n[<UNITS>]";
            this.tucMaxAxialUpliftApplied.UnitsEnglish = "kips";
            this.tucMaxAxialUpliftApplied.UnitsMetric = "kN";
            this.tucMaxAxialUpliftApplied.Value = double.NaN;
            this.tucMaxAxialUpliftApplied.ValueEnglish = double.NaN;
            this.tucMaxAxialUpliftApplied.ValueMetric = double.NaN;
            // 
            // lblUpliftMaxAxial
            // 
            this.lblUpliftMaxAxial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblUpliftMaxAxial.AutoSize = true;
            this.lblUpliftMaxAxial.BackColor = System.Drawing.SystemColors.Control;
            this.lblUpliftMaxAxial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblUpliftMaxAxial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpliftMaxAxial.Location = new System.Drawing.Point(244, 72);
            this.lblUpliftMaxAxial.Name = "lblUpliftMaxAxial";
            this.lblUpliftMaxAxial.Size = new System.Drawing.Size(66, 33);
            this.lblUpliftMaxAxial.TabIndex = 7;
            this.lblUpliftMaxAxial.Text = "Axial\n[kN]";
            this.lblUpliftMaxAxial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucAssoShearUpliftApplied
            // 
            this.tucAssoShearUpliftApplied.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucAssoShearUpliftApplied.AssociatedUnitLabel = this.lblUpliftAssoShear;
            this.tucAssoShearUpliftApplied.BackColor = System.Drawing.SystemColors.Control;
            this.tucAssoShearUpliftApplied.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucAssoShearUpliftApplied.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucAssoShearUpliftApplied.ForcePositive = true;
            this.tucAssoShearUpliftApplied.Location = new System.Drawing.Point(340, 114);
            this.tucAssoShearUpliftApplied.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucAssoShearUpliftApplied.Name = "tucAssoShearUpliftApplied";
            this.tucAssoShearUpliftApplied.NumberFormat = "{0:0.##}";
            this.tucAssoShearUpliftApplied.ReadOnly = true;
            this.tucAssoShearUpliftApplied.Size = new System.Drawing.Size(159, 20);
            this.tucAssoShearUpliftApplied.TabIndex = 9;
            this.tucAssoShearUpliftApplied.TabStop = false;
            this.tucAssoShearUpliftApplied.UnitFormat = "Shear\n[<UNITS>]";
            this.tucAssoShearUpliftApplied.UnitsEnglish = "kips";
            this.tucAssoShearUpliftApplied.UnitsMetric = "kN";
            this.tucAssoShearUpliftApplied.Value = double.NaN;
            this.tucAssoShearUpliftApplied.ValueEnglish = double.NaN;
            this.tucAssoShearUpliftApplied.ValueMetric = double.NaN;
            // 
            // lblUpliftAssoShear
            // 
            this.lblUpliftAssoShear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblUpliftAssoShear.AutoSize = true;
            this.lblUpliftAssoShear.BackColor = System.Drawing.SystemColors.Control;
            this.lblUpliftAssoShear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpliftAssoShear.Location = new System.Drawing.Point(244, 107);
            this.lblUpliftAssoShear.Name = "lblUpliftAssoShear";
            this.lblUpliftAssoShear.Size = new System.Drawing.Size(66, 33);
            this.lblUpliftAssoShear.TabIndex = 8;
            this.lblUpliftAssoShear.Text = "Shear\n[kN]";
            this.lblUpliftAssoShear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucMaxAxialCompressionApplied
            // 
            this.tucMaxAxialCompressionApplied.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucMaxAxialCompressionApplied.AssociatedUnitLabel = this.lblCompressionMaxAxial;
            this.tucMaxAxialCompressionApplied.BackColor = System.Drawing.SystemColors.Control;
            this.tucMaxAxialCompressionApplied.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucMaxAxialCompressionApplied.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucMaxAxialCompressionApplied.ForcePositive = true;
            this.tucMaxAxialCompressionApplied.Location = new System.Drawing.Point(340, 149);
            this.tucMaxAxialCompressionApplied.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucMaxAxialCompressionApplied.Name = "tucMaxAxialCompressionApplied";
            this.tucMaxAxialCompressionApplied.NumberFormat = "{0:0.##}";
            this.tucMaxAxialCompressionApplied.ReadOnly = true;
            this.tucMaxAxialCompressionApplied.Size = new System.Drawing.Size(159, 20);
            this.tucMaxAxialCompressionApplied.TabIndex = 15;
            this.tucMaxAxialCompressionApplied.TabStop = false;
            this.tucMaxAxialCompressionApplied.UnitFormat = "Axial\n[<UNITS>]";
            this.tucMaxAxialCompressionApplied.UnitsEnglish = "kips";
            this.tucMaxAxialCompressionApplied.UnitsMetric = "kN";
            this.tucMaxAxialCompressionApplied.Value = double.NaN;
            this.tucMaxAxialCompressionApplied.ValueEnglish = double.NaN;
            this.tucMaxAxialCompressionApplied.ValueMetric = double.NaN;
            // 
            // lblCompressionMaxAxial
            // 
            this.lblCompressionMaxAxial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblCompressionMaxAxial.AutoSize = true;
            this.lblCompressionMaxAxial.BackColor = System.Drawing.SystemColors.Control;
            this.lblCompressionMaxAxial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCompressionMaxAxial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompressionMaxAxial.Location = new System.Drawing.Point(244, 142);
            this.lblCompressionMaxAxial.Name = "lblCompressionMaxAxial";
            this.lblCompressionMaxAxial.Size = new System.Drawing.Size(66, 33);
            this.lblCompressionMaxAxial.TabIndex = 49;
            this.lblCompressionMaxAxial.Text = "Axial\n[kN]";
            this.lblCompressionMaxAxial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucAssoShearCompressionApplied
            // 
            this.tucAssoShearCompressionApplied.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucAssoShearCompressionApplied.AssociatedUnitLabel = this.lblCompressionAssoShear;
            this.tucAssoShearCompressionApplied.BackColor = System.Drawing.SystemColors.Control;
            this.tucAssoShearCompressionApplied.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucAssoShearCompressionApplied.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucAssoShearCompressionApplied.ForcePositive = true;
            this.tucAssoShearCompressionApplied.Location = new System.Drawing.Point(340, 184);
            this.tucAssoShearCompressionApplied.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucAssoShearCompressionApplied.Name = "tucAssoShearCompressionApplied";
            this.tucAssoShearCompressionApplied.NumberFormat = "{0:0.##}";
            this.tucAssoShearCompressionApplied.ReadOnly = true;
            this.tucAssoShearCompressionApplied.Size = new System.Drawing.Size(159, 20);
            this.tucAssoShearCompressionApplied.TabIndex = 18;
            this.tucAssoShearCompressionApplied.TabStop = false;
            this.tucAssoShearCompressionApplied.UnitFormat = "Shear\n[<UNITS>]";
            this.tucAssoShearCompressionApplied.UnitsEnglish = "kips";
            this.tucAssoShearCompressionApplied.UnitsMetric = "kN";
            this.tucAssoShearCompressionApplied.Value = double.NaN;
            this.tucAssoShearCompressionApplied.ValueEnglish = double.NaN;
            this.tucAssoShearCompressionApplied.ValueMetric = double.NaN;
            // 
            // lblCompressionAssoShear
            // 
            this.lblCompressionAssoShear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblCompressionAssoShear.AutoSize = true;
            this.lblCompressionAssoShear.BackColor = System.Drawing.SystemColors.Control;
            this.lblCompressionAssoShear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompressionAssoShear.Location = new System.Drawing.Point(244, 177);
            this.lblCompressionAssoShear.Name = "lblCompressionAssoShear";
            this.lblCompressionAssoShear.Size = new System.Drawing.Size(66, 33);
            this.lblCompressionAssoShear.TabIndex = 52;
            this.lblCompressionAssoShear.Text = "Shear\n[kN]";
            this.lblCompressionAssoShear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucMaxShearUpliftDesign
            // 
            this.tucMaxShearUpliftDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucMaxShearUpliftDesign.AssociatedUnitLabel = null;
            this.tucMaxShearUpliftDesign.BackColor = System.Drawing.SystemColors.Control;
            this.tucMaxShearUpliftDesign.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucMaxShearUpliftDesign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucMaxShearUpliftDesign.ForcePositive = true;
            this.tucMaxShearUpliftDesign.Location = new System.Drawing.Point(676, 254);
            this.tucMaxShearUpliftDesign.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucMaxShearUpliftDesign.Name = "tucMaxShearUpliftDesign";
            this.tucMaxShearUpliftDesign.NumberFormat = "{0:0.##}";
            this.tucMaxShearUpliftDesign.Size = new System.Drawing.Size(164, 20);
            this.tucMaxShearUpliftDesign.TabIndex = 24;
            this.tucMaxShearUpliftDesign.TabStop = false;
            this.tucMaxShearUpliftDesign.UnitFormat = "Moment [<UNITS>]";
            this.tucMaxShearUpliftDesign.UnitsEnglish = "kips";
            this.tucMaxShearUpliftDesign.UnitsMetric = "kN";
            this.tucMaxShearUpliftDesign.Value = double.NaN;
            this.tucMaxShearUpliftDesign.ValueEnglish = double.NaN;
            this.tucMaxShearUpliftDesign.ValueMetric = double.NaN;
            // 
            // tucMaxShearUpliftNominal
            // 
            this.tucMaxShearUpliftNominal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucMaxShearUpliftNominal.AssociatedUnitLabel = null;
            this.tucMaxShearUpliftNominal.BackColor = System.Drawing.SystemColors.Control;
            this.tucMaxShearUpliftNominal.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucMaxShearUpliftNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucMaxShearUpliftNominal.ForcePositive = true;
            this.tucMaxShearUpliftNominal.Location = new System.Drawing.Point(507, 254);
            this.tucMaxShearUpliftNominal.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucMaxShearUpliftNominal.Name = "tucMaxShearUpliftNominal";
            this.tucMaxShearUpliftNominal.NumberFormat = "{0:0.##}";
            this.tucMaxShearUpliftNominal.Size = new System.Drawing.Size(161, 20);
            this.tucMaxShearUpliftNominal.TabIndex = 25;
            this.tucMaxShearUpliftNominal.TabStop = false;
            this.tucMaxShearUpliftNominal.UnitFormat = "Moment [<UNITS>]";
            this.tucMaxShearUpliftNominal.UnitsEnglish = "kips";
            this.tucMaxShearUpliftNominal.UnitsMetric = "kN";
            this.tucMaxShearUpliftNominal.Value = double.NaN;
            this.tucMaxShearUpliftNominal.ValueEnglish = double.NaN;
            this.tucMaxShearUpliftNominal.ValueMetric = double.NaN;
            // 
            // lblUpliftMaxShear
            // 
            this.lblUpliftMaxShear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblUpliftMaxShear.AutoSize = true;
            this.lblUpliftMaxShear.BackColor = System.Drawing.SystemColors.Control;
            this.lblUpliftMaxShear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpliftMaxShear.Location = new System.Drawing.Point(244, 247);
            this.lblUpliftMaxShear.Name = "lblUpliftMaxShear";
            this.lblUpliftMaxShear.Size = new System.Drawing.Size(66, 33);
            this.lblUpliftMaxShear.TabIndex = 53;
            this.lblUpliftMaxShear.Text = "Shear\n[kN]";
            this.lblUpliftMaxShear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucMaxShearUpliftApplied
            // 
            this.tucMaxShearUpliftApplied.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucMaxShearUpliftApplied.AssociatedUnitLabel = this.lblUpliftMaxShear;
            this.tucMaxShearUpliftApplied.BackColor = System.Drawing.SystemColors.Control;
            this.tucMaxShearUpliftApplied.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucMaxShearUpliftApplied.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucMaxShearUpliftApplied.ForcePositive = true;
            this.tucMaxShearUpliftApplied.Location = new System.Drawing.Point(340, 254);
            this.tucMaxShearUpliftApplied.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucMaxShearUpliftApplied.Name = "tucMaxShearUpliftApplied";
            this.tucMaxShearUpliftApplied.NumberFormat = "{0:0.##}";
            this.tucMaxShearUpliftApplied.ReadOnly = true;
            this.tucMaxShearUpliftApplied.Size = new System.Drawing.Size(159, 20);
            this.tucMaxShearUpliftApplied.TabIndex = 26;
            this.tucMaxShearUpliftApplied.TabStop = false;
            this.tucMaxShearUpliftApplied.UnitFormat = "Shear\n[<UNITS>]";
            this.tucMaxShearUpliftApplied.UnitsEnglish = "kips";
            this.tucMaxShearUpliftApplied.UnitsMetric = "kN";
            this.tucMaxShearUpliftApplied.Value = double.NaN;
            this.tucMaxShearUpliftApplied.ValueEnglish = double.NaN;
            this.tucMaxShearUpliftApplied.ValueMetric = double.NaN;
            // 
            // lblUpliftAxialDescription
            // 
            this.lblUpliftAxialDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblUpliftAxialDescription.AutoSize = true;
            this.lblUpliftAxialDescription.BackColor = System.Drawing.SystemColors.Control;
            this.lblUpliftAxialDescription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblUpliftAxialDescription.Location = new System.Drawing.Point(114, 72);
            this.lblUpliftAxialDescription.Name = "lblUpliftAxialDescription";
            this.tableLayoutPanel1.SetRowSpan(this.lblUpliftAxialDescription, 2);
            this.lblUpliftAxialDescription.Size = new System.Drawing.Size(122, 68);
            this.lblUpliftAxialDescription.TabIndex = 55;
            this.lblUpliftAxialDescription.Text = "NESC 1/2\" inch";
            this.lblUpliftAxialDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompressionAxialDescription
            // 
            this.lblCompressionAxialDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblCompressionAxialDescription.AutoSize = true;
            this.lblCompressionAxialDescription.BackColor = System.Drawing.SystemColors.Control;
            this.lblCompressionAxialDescription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCompressionAxialDescription.Location = new System.Drawing.Point(114, 142);
            this.lblCompressionAxialDescription.Name = "lblCompressionAxialDescription";
            this.tableLayoutPanel1.SetRowSpan(this.lblCompressionAxialDescription, 2);
            this.lblCompressionAxialDescription.Size = new System.Drawing.Size(122, 68);
            this.lblCompressionAxialDescription.TabIndex = 56;
            this.lblCompressionAxialDescription.Text = "Extreme Wind";
            this.lblCompressionAxialDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUpliftShearDescription
            // 
            this.lblUpliftShearDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblUpliftShearDescription.AutoSize = true;
            this.lblUpliftShearDescription.BackColor = System.Drawing.SystemColors.Control;
            this.lblUpliftShearDescription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblUpliftShearDescription.Location = new System.Drawing.Point(114, 212);
            this.lblUpliftShearDescription.Name = "lblUpliftShearDescription";
            this.tableLayoutPanel1.SetRowSpan(this.lblUpliftShearDescription, 2);
            this.lblUpliftShearDescription.Size = new System.Drawing.Size(122, 68);
            this.lblUpliftShearDescription.TabIndex = 57;
            this.lblUpliftShearDescription.Text = "NESC 1/2\" inch";
            this.lblUpliftShearDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompressionShearDescription
            // 
            this.lblCompressionShearDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblCompressionShearDescription.AutoSize = true;
            this.lblCompressionShearDescription.BackColor = System.Drawing.SystemColors.Control;
            this.lblCompressionShearDescription.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCompressionShearDescription.Location = new System.Drawing.Point(114, 282);
            this.lblCompressionShearDescription.Name = "lblCompressionShearDescription";
            this.tableLayoutPanel1.SetRowSpan(this.lblCompressionShearDescription, 2);
            this.lblCompressionShearDescription.Size = new System.Drawing.Size(122, 72);
            this.lblCompressionShearDescription.TabIndex = 58;
            this.lblCompressionShearDescription.Text = "Extreme Wind";
            this.lblCompressionShearDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUpliftAssoAxial
            // 
            this.lblUpliftAssoAxial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblUpliftAssoAxial.AutoSize = true;
            this.lblUpliftAssoAxial.BackColor = System.Drawing.SystemColors.Control;
            this.lblUpliftAssoAxial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblUpliftAssoAxial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpliftAssoAxial.Location = new System.Drawing.Point(244, 212);
            this.lblUpliftAssoAxial.Name = "lblUpliftAssoAxial";
            this.lblUpliftAssoAxial.Size = new System.Drawing.Size(66, 33);
            this.lblUpliftAssoAxial.TabIndex = 50;
            this.lblUpliftAssoAxial.Text = "Axial\n[kN]";
            this.lblUpliftAssoAxial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucAssoAxialUpliftApplied
            // 
            this.tucAssoAxialUpliftApplied.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucAssoAxialUpliftApplied.AssociatedUnitLabel = this.lblUpliftAssoAxial;
            this.tucAssoAxialUpliftApplied.BackColor = System.Drawing.SystemColors.Control;
            this.tucAssoAxialUpliftApplied.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucAssoAxialUpliftApplied.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucAssoAxialUpliftApplied.ForcePositive = true;
            this.tucAssoAxialUpliftApplied.Location = new System.Drawing.Point(340, 219);
            this.tucAssoAxialUpliftApplied.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucAssoAxialUpliftApplied.Name = "tucAssoAxialUpliftApplied";
            this.tucAssoAxialUpliftApplied.NumberFormat = "{0:0.##}";
            this.tucAssoAxialUpliftApplied.ReadOnly = true;
            this.tucAssoAxialUpliftApplied.Size = new System.Drawing.Size(159, 20);
            this.tucAssoAxialUpliftApplied.TabIndex = 27;
            this.tucAssoAxialUpliftApplied.TabStop = false;
            this.tucAssoAxialUpliftApplied.UnitFormat = "Axial\n[<UNITS>]";
            this.tucAssoAxialUpliftApplied.UnitsEnglish = "kips";
            this.tucAssoAxialUpliftApplied.UnitsMetric = "kN";
            this.tucAssoAxialUpliftApplied.Value = double.NaN;
            this.tucAssoAxialUpliftApplied.ValueEnglish = double.NaN;
            this.tucAssoAxialUpliftApplied.ValueMetric = double.NaN;
            // 
            // tucAssoAxialUpliftNominal
            // 
            this.tucAssoAxialUpliftNominal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucAssoAxialUpliftNominal.AssociatedUnitLabel = null;
            this.tucAssoAxialUpliftNominal.BackColor = System.Drawing.SystemColors.Control;
            this.tucAssoAxialUpliftNominal.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucAssoAxialUpliftNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucAssoAxialUpliftNominal.ForcePositive = true;
            this.tucAssoAxialUpliftNominal.Location = new System.Drawing.Point(507, 219);
            this.tucAssoAxialUpliftNominal.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucAssoAxialUpliftNominal.Name = "tucAssoAxialUpliftNominal";
            this.tucAssoAxialUpliftNominal.NumberFormat = "{0:0.##}";
            this.tucAssoAxialUpliftNominal.Size = new System.Drawing.Size(161, 20);
            this.tucAssoAxialUpliftNominal.TabIndex = 28;
            this.tucAssoAxialUpliftNominal.TabStop = false;
            this.tucAssoAxialUpliftNominal.UnitFormat = "Moment [<UNITS>]";
            this.tucAssoAxialUpliftNominal.UnitsEnglish = "kips";
            this.tucAssoAxialUpliftNominal.UnitsMetric = "kN";
            this.tucAssoAxialUpliftNominal.Value = double.NaN;
            this.tucAssoAxialUpliftNominal.ValueEnglish = double.NaN;
            this.tucAssoAxialUpliftNominal.ValueMetric = double.NaN;
            // 
            // tucAssoAxialUpliftDesign
            // 
            this.tucAssoAxialUpliftDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucAssoAxialUpliftDesign.AssociatedUnitLabel = null;
            this.tucAssoAxialUpliftDesign.BackColor = System.Drawing.SystemColors.Control;
            this.tucAssoAxialUpliftDesign.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucAssoAxialUpliftDesign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucAssoAxialUpliftDesign.ForcePositive = true;
            this.tucAssoAxialUpliftDesign.Location = new System.Drawing.Point(676, 219);
            this.tucAssoAxialUpliftDesign.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucAssoAxialUpliftDesign.Name = "tucAssoAxialUpliftDesign";
            this.tucAssoAxialUpliftDesign.NumberFormat = "{0:0.##}";
            this.tucAssoAxialUpliftDesign.Size = new System.Drawing.Size(164, 20);
            this.tucAssoAxialUpliftDesign.TabIndex = 29;
            this.tucAssoAxialUpliftDesign.TabStop = false;
            this.tucAssoAxialUpliftDesign.UnitFormat = "Moment [<UNITS>]";
            this.tucAssoAxialUpliftDesign.UnitsEnglish = "kips";
            this.tucAssoAxialUpliftDesign.UnitsMetric = "kN";
            this.tucAssoAxialUpliftDesign.Value = double.NaN;
            this.tucAssoAxialUpliftDesign.ValueEnglish = double.NaN;
            this.tucAssoAxialUpliftDesign.ValueMetric = double.NaN;
            // 
            // tucMaxShearCompressionDesign
            // 
            this.tucMaxShearCompressionDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucMaxShearCompressionDesign.AssociatedUnitLabel = null;
            this.tucMaxShearCompressionDesign.BackColor = System.Drawing.SystemColors.Control;
            this.tucMaxShearCompressionDesign.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucMaxShearCompressionDesign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucMaxShearCompressionDesign.ForcePositive = true;
            this.tucMaxShearCompressionDesign.Location = new System.Drawing.Point(676, 324);
            this.tucMaxShearCompressionDesign.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucMaxShearCompressionDesign.Name = "tucMaxShearCompressionDesign";
            this.tucMaxShearCompressionDesign.NumberFormat = "{0:0.##}";
            this.tucMaxShearCompressionDesign.Size = new System.Drawing.Size(164, 20);
            this.tucMaxShearCompressionDesign.TabIndex = 37;
            this.tucMaxShearCompressionDesign.TabStop = false;
            this.tucMaxShearCompressionDesign.UnitFormat = "Moment [<UNITS>]";
            this.tucMaxShearCompressionDesign.UnitsEnglish = "kips";
            this.tucMaxShearCompressionDesign.UnitsMetric = "kN";
            this.tucMaxShearCompressionDesign.Value = double.NaN;
            this.tucMaxShearCompressionDesign.ValueEnglish = double.NaN;
            this.tucMaxShearCompressionDesign.ValueMetric = double.NaN;
            // 
            // tucMaxShearCompressionNominal
            // 
            this.tucMaxShearCompressionNominal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucMaxShearCompressionNominal.AssociatedUnitLabel = null;
            this.tucMaxShearCompressionNominal.BackColor = System.Drawing.SystemColors.Control;
            this.tucMaxShearCompressionNominal.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucMaxShearCompressionNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucMaxShearCompressionNominal.ForcePositive = true;
            this.tucMaxShearCompressionNominal.Location = new System.Drawing.Point(507, 324);
            this.tucMaxShearCompressionNominal.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucMaxShearCompressionNominal.Name = "tucMaxShearCompressionNominal";
            this.tucMaxShearCompressionNominal.NumberFormat = "{0:0.##}";
            this.tucMaxShearCompressionNominal.Size = new System.Drawing.Size(161, 20);
            this.tucMaxShearCompressionNominal.TabIndex = 36;
            this.tucMaxShearCompressionNominal.TabStop = false;
            this.tucMaxShearCompressionNominal.UnitFormat = "Moment [<UNITS>]";
            this.tucMaxShearCompressionNominal.UnitsEnglish = "kips";
            this.tucMaxShearCompressionNominal.UnitsMetric = "kN";
            this.tucMaxShearCompressionNominal.Value = double.NaN;
            this.tucMaxShearCompressionNominal.ValueEnglish = double.NaN;
            this.tucMaxShearCompressionNominal.ValueMetric = double.NaN;
            // 
            // tucMaxShearCompressionApplied
            // 
            this.tucMaxShearCompressionApplied.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucMaxShearCompressionApplied.AssociatedUnitLabel = this.lblCompressionMaxShear;
            this.tucMaxShearCompressionApplied.BackColor = System.Drawing.SystemColors.Control;
            this.tucMaxShearCompressionApplied.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucMaxShearCompressionApplied.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucMaxShearCompressionApplied.ForcePositive = true;
            this.tucMaxShearCompressionApplied.Location = new System.Drawing.Point(340, 324);
            this.tucMaxShearCompressionApplied.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucMaxShearCompressionApplied.Name = "tucMaxShearCompressionApplied";
            this.tucMaxShearCompressionApplied.NumberFormat = "{0:0.##}";
            this.tucMaxShearCompressionApplied.ReadOnly = true;
            this.tucMaxShearCompressionApplied.Size = new System.Drawing.Size(159, 20);
            this.tucMaxShearCompressionApplied.TabIndex = 34;
            this.tucMaxShearCompressionApplied.TabStop = false;
            this.tucMaxShearCompressionApplied.UnitFormat = "Shear\n[<UNITS>]";
            this.tucMaxShearCompressionApplied.UnitsEnglish = "kips";
            this.tucMaxShearCompressionApplied.UnitsMetric = "kN";
            this.tucMaxShearCompressionApplied.Value = double.NaN;
            this.tucMaxShearCompressionApplied.ValueEnglish = double.NaN;
            this.tucMaxShearCompressionApplied.ValueMetric = double.NaN;
            // 
            // lblCompressionMaxShear
            // 
            this.lblCompressionMaxShear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblCompressionMaxShear.AutoSize = true;
            this.lblCompressionMaxShear.BackColor = System.Drawing.SystemColors.Control;
            this.lblCompressionMaxShear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompressionMaxShear.Location = new System.Drawing.Point(244, 317);
            this.lblCompressionMaxShear.Name = "lblCompressionMaxShear";
            this.lblCompressionMaxShear.Size = new System.Drawing.Size(66, 37);
            this.lblCompressionMaxShear.TabIndex = 54;
            this.lblCompressionMaxShear.Text = "Shear\n[kN]";
            this.lblCompressionMaxShear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompressionAssoAxial
            // 
            this.lblCompressionAssoAxial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblCompressionAssoAxial.AutoSize = true;
            this.lblCompressionAssoAxial.BackColor = System.Drawing.SystemColors.Control;
            this.lblCompressionAssoAxial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblCompressionAssoAxial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompressionAssoAxial.Location = new System.Drawing.Point(244, 282);
            this.lblCompressionAssoAxial.Name = "lblCompressionAssoAxial";
            this.lblCompressionAssoAxial.Size = new System.Drawing.Size(66, 33);
            this.lblCompressionAssoAxial.TabIndex = 51;
            this.lblCompressionAssoAxial.Text = "Axial\n[kN]";
            this.lblCompressionAssoAxial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tucAssoAxialCompressionApplied
            // 
            this.tucAssoAxialCompressionApplied.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucAssoAxialCompressionApplied.AssociatedUnitLabel = this.lblCompressionAssoAxial;
            this.tucAssoAxialCompressionApplied.BackColor = System.Drawing.SystemColors.Control;
            this.tucAssoAxialCompressionApplied.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucAssoAxialCompressionApplied.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucAssoAxialCompressionApplied.ForcePositive = true;
            this.tucAssoAxialCompressionApplied.Location = new System.Drawing.Point(340, 289);
            this.tucAssoAxialCompressionApplied.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucAssoAxialCompressionApplied.Name = "tucAssoAxialCompressionApplied";
            this.tucAssoAxialCompressionApplied.NumberFormat = "{0:0.##}";
            this.tucAssoAxialCompressionApplied.ReadOnly = true;
            this.tucAssoAxialCompressionApplied.Size = new System.Drawing.Size(159, 20);
            this.tucAssoAxialCompressionApplied.TabIndex = 31;
            this.tucAssoAxialCompressionApplied.TabStop = false;
            this.tucAssoAxialCompressionApplied.UnitFormat = "Axial\n[<UNITS>]";
            this.tucAssoAxialCompressionApplied.UnitsEnglish = "kips";
            this.tucAssoAxialCompressionApplied.UnitsMetric = "kN";
            this.tucAssoAxialCompressionApplied.Value = double.NaN;
            this.tucAssoAxialCompressionApplied.ValueEnglish = double.NaN;
            this.tucAssoAxialCompressionApplied.ValueMetric = double.NaN;
            // 
            // tucAssoAxialCompressionNominal
            // 
            this.tucAssoAxialCompressionNominal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucAssoAxialCompressionNominal.AssociatedUnitLabel = null;
            this.tucAssoAxialCompressionNominal.BackColor = System.Drawing.SystemColors.Control;
            this.tucAssoAxialCompressionNominal.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucAssoAxialCompressionNominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucAssoAxialCompressionNominal.ForcePositive = true;
            this.tucAssoAxialCompressionNominal.Location = new System.Drawing.Point(507, 289);
            this.tucAssoAxialCompressionNominal.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucAssoAxialCompressionNominal.Name = "tucAssoAxialCompressionNominal";
            this.tucAssoAxialCompressionNominal.NumberFormat = "{0:0.##}";
            this.tucAssoAxialCompressionNominal.Size = new System.Drawing.Size(161, 20);
            this.tucAssoAxialCompressionNominal.TabIndex = 35;
            this.tucAssoAxialCompressionNominal.TabStop = false;
            this.tucAssoAxialCompressionNominal.UnitFormat = "Moment [<UNITS>]";
            this.tucAssoAxialCompressionNominal.UnitsEnglish = "kips";
            this.tucAssoAxialCompressionNominal.UnitsMetric = "kN";
            this.tucAssoAxialCompressionNominal.Value = double.NaN;
            this.tucAssoAxialCompressionNominal.ValueEnglish = double.NaN;
            this.tucAssoAxialCompressionNominal.ValueMetric = double.NaN;
            // 
            // tucAssoAxialCompressionDesign
            // 
            this.tucAssoAxialCompressionDesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tucAssoAxialCompressionDesign.AssociatedUnitLabel = null;
            this.tucAssoAxialCompressionDesign.BackColor = System.Drawing.SystemColors.Control;
            this.tucAssoAxialCompressionDesign.CurrentUnitType = TORDERIO.MeasurementUnits.Metric;
            this.tucAssoAxialCompressionDesign.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tucAssoAxialCompressionDesign.ForcePositive = true;
            this.tucAssoAxialCompressionDesign.Location = new System.Drawing.Point(676, 289);
            this.tucAssoAxialCompressionDesign.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tucAssoAxialCompressionDesign.Name = "tucAssoAxialCompressionDesign";
            this.tucAssoAxialCompressionDesign.NumberFormat = "{0:0.##}";
            this.tucAssoAxialCompressionDesign.Size = new System.Drawing.Size(164, 20);
            this.tucAssoAxialCompressionDesign.TabIndex = 38;
            this.tucAssoAxialCompressionDesign.TabStop = false;
            this.tucAssoAxialCompressionDesign.UnitFormat = "Moment [<UNITS>]";
            this.tucAssoAxialCompressionDesign.UnitsEnglish = "kips";
            this.tucAssoAxialCompressionDesign.UnitsMetric = "kN";
            this.tucAssoAxialCompressionDesign.Value = double.NaN;
            this.tucAssoAxialCompressionDesign.ValueEnglish = double.NaN;
            this.tucAssoAxialCompressionDesign.ValueMetric = double.NaN;
            // 
            // picUpliftMaxAxial
            // 
            this.picUpliftMaxAxial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picUpliftMaxAxial.Image = ((System.Drawing.Image)(resources.GetObject("picUpliftMaxAxial.Image")));
            this.picUpliftMaxAxial.Location = new System.Drawing.Point(315, 72);
            this.picUpliftMaxAxial.Margin = new System.Windows.Forms.Padding(0);
            this.picUpliftMaxAxial.Name = "picUpliftMaxAxial";
            this.picUpliftMaxAxial.Size = new System.Drawing.Size(20, 33);
            this.picUpliftMaxAxial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picUpliftMaxAxial.TabIndex = 59;
            this.picUpliftMaxAxial.TabStop = false;
            // 
            // picUpliftAssoShear
            // 
            this.picUpliftAssoShear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picUpliftAssoShear.Image = ((System.Drawing.Image)(resources.GetObject("picUpliftAssoShear.Image")));
            this.picUpliftAssoShear.Location = new System.Drawing.Point(315, 107);
            this.picUpliftAssoShear.Margin = new System.Windows.Forms.Padding(0);
            this.picUpliftAssoShear.Name = "picUpliftAssoShear";
            this.picUpliftAssoShear.Size = new System.Drawing.Size(20, 33);
            this.picUpliftAssoShear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picUpliftAssoShear.TabIndex = 60;
            this.picUpliftAssoShear.TabStop = false;
            // 
            // picCompressionMaxAxial
            // 
            this.picCompressionMaxAxial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCompressionMaxAxial.Image = ((System.Drawing.Image)(resources.GetObject("picCompressionMaxAxial.Image")));
            this.picCompressionMaxAxial.Location = new System.Drawing.Point(315, 142);
            this.picCompressionMaxAxial.Margin = new System.Windows.Forms.Padding(0);
            this.picCompressionMaxAxial.Name = "picCompressionMaxAxial";
            this.picCompressionMaxAxial.Size = new System.Drawing.Size(20, 33);
            this.picCompressionMaxAxial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCompressionMaxAxial.TabIndex = 61;
            this.picCompressionMaxAxial.TabStop = false;
            // 
            // picCompressionAssoShear
            // 
            this.picCompressionAssoShear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCompressionAssoShear.Image = ((System.Drawing.Image)(resources.GetObject("picCompressionAssoShear.Image")));
            this.picCompressionAssoShear.Location = new System.Drawing.Point(315, 177);
            this.picCompressionAssoShear.Margin = new System.Windows.Forms.Padding(0);
            this.picCompressionAssoShear.Name = "picCompressionAssoShear";
            this.picCompressionAssoShear.Size = new System.Drawing.Size(20, 33);
            this.picCompressionAssoShear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCompressionAssoShear.TabIndex = 62;
            this.picCompressionAssoShear.TabStop = false;
            // 
            // picUpliftAssoAxial
            // 
            this.picUpliftAssoAxial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picUpliftAssoAxial.Image = ((System.Drawing.Image)(resources.GetObject("picUpliftAssoAxial.Image")));
            this.picUpliftAssoAxial.Location = new System.Drawing.Point(315, 212);
            this.picUpliftAssoAxial.Margin = new System.Windows.Forms.Padding(0);
            this.picUpliftAssoAxial.Name = "picUpliftAssoAxial";
            this.picUpliftAssoAxial.Size = new System.Drawing.Size(20, 33);
            this.picUpliftAssoAxial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picUpliftAssoAxial.TabIndex = 63;
            this.picUpliftAssoAxial.TabStop = false;
            // 
            // picUpliftMaxShear
            // 
            this.picUpliftMaxShear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picUpliftMaxShear.Image = ((System.Drawing.Image)(resources.GetObject("picUpliftMaxShear.Image")));
            this.picUpliftMaxShear.Location = new System.Drawing.Point(315, 247);
            this.picUpliftMaxShear.Margin = new System.Windows.Forms.Padding(0);
            this.picUpliftMaxShear.Name = "picUpliftMaxShear";
            this.picUpliftMaxShear.Size = new System.Drawing.Size(20, 33);
            this.picUpliftMaxShear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picUpliftMaxShear.TabIndex = 64;
            this.picUpliftMaxShear.TabStop = false;
            // 
            // picCompressionAssoAxial
            // 
            this.picCompressionAssoAxial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCompressionAssoAxial.Image = ((System.Drawing.Image)(resources.GetObject("picCompressionAssoAxial.Image")));
            this.picCompressionAssoAxial.Location = new System.Drawing.Point(315, 282);
            this.picCompressionAssoAxial.Margin = new System.Windows.Forms.Padding(0);
            this.picCompressionAssoAxial.Name = "picCompressionAssoAxial";
            this.picCompressionAssoAxial.Size = new System.Drawing.Size(20, 33);
            this.picCompressionAssoAxial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCompressionAssoAxial.TabIndex = 65;
            this.picCompressionAssoAxial.TabStop = false;
            // 
            // picCompressionMaxShear
            // 
            this.picCompressionMaxShear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCompressionMaxShear.Image = ((System.Drawing.Image)(resources.GetObject("picCompressionMaxShear.Image")));
            this.picCompressionMaxShear.Location = new System.Drawing.Point(315, 317);
            this.picCompressionMaxShear.Margin = new System.Windows.Forms.Padding(0);
            this.picCompressionMaxShear.Name = "picCompressionMaxShear";
            this.picCompressionMaxShear.Size = new System.Drawing.Size(20, 37);
            this.picCompressionMaxShear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCompressionMaxShear.TabIndex = 66;
            this.picCompressionMaxShear.TabStop = false;
            // 
            // lblStrengthFactor
            // 
            this.lblStrengthFactor.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblStrengthFactor.AutoSize = true;
            this.lblStrengthFactor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStrengthFactor.Location = new System.Drawing.Point(195, 362);
            this.lblStrengthFactor.Name = "lblStrengthFactor";
            this.lblStrengthFactor.Size = new System.Drawing.Size(468, 16);
            this.lblStrengthFactor.TabIndex = 43;
            this.lblStrengthFactor.Text = "Design Capacity is based on Multiple Strength Factors (Refer to User\'s Guide)";
            this.lblStrengthFactor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblStrengthFactor, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 127);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(859, 392);
            this.tableLayoutPanel2.TabIndex = 47;
            // 
            // frmTFADAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(859, 741);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "frmTFADAnalysis";
            this.Text = "TFAD Analysis";
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftMaxAxial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftAssoShear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionMaxAxial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionAssoShear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftAssoAxial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftMaxShear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionAssoAxial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionMaxShear)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
