namespace TORDERIO
{
    partial class frmHFADAnalysis
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// Lays out the capacity table below the controls frmAnalysis's constructor already made.
        /// It hides frmAnalysis.InitializeComponent, which that constructor runs first.
        /// </summary>
        protected new void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblStrengthFactor = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblMaxAxialUplift = new System.Windows.Forms.Label();
            this.lblUpliftAxialDescription = new System.Windows.Forms.Label();
            this.lblUpliftMaxAxial = new System.Windows.Forms.Label();
            this.picUpliftMaxAxial = new System.Windows.Forms.PictureBox();
            this.tucMaxAxialUpliftApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxAxialUpliftAppliedShaft = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxAxialUpliftNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxAxialUpliftDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.txtMaxAxialUpliftRatio = new System.Windows.Forms.TextBox();
            this.lblUpliftAssoShear = new System.Windows.Forms.Label();
            this.picUpliftAssoShear = new System.Windows.Forms.PictureBox();
            this.tucAssoShearUpliftApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoShearUpliftAppliedShaft = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoShearUpliftNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoShearUpliftDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.txtAssoShearUpliftRatio = new System.Windows.Forms.TextBox();
            this.lblUpliftAssoMoment = new System.Windows.Forms.Label();
            this.picUpliftAssoMoment = new System.Windows.Forms.PictureBox();
            this.tucAssoMomentUpliftApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoMomentUpliftAppliedShaft = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoMomentUpliftNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoMomentUpliftDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.txtAssoMomentUpliftRatio = new System.Windows.Forms.TextBox();
            this.lblMaxAxialCompression = new System.Windows.Forms.Label();
            this.lblCompressionAxialDescription = new System.Windows.Forms.Label();
            this.lblCompressionMaxAxial = new System.Windows.Forms.Label();
            this.picCompressionMaxAxial = new System.Windows.Forms.PictureBox();
            this.tucMaxAxialCompressionApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxAxialCompressionAppliedShaft = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxAxialCompressionNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxAxialCompressionDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.txtMaxAxialCompressionRatio = new System.Windows.Forms.TextBox();
            this.lblCompressionAssoShear = new System.Windows.Forms.Label();
            this.picCompressionAssoShear = new System.Windows.Forms.PictureBox();
            this.tucAssoShearCompressionApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoShearCompressionAppliedShaft = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoShearCompressionNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoShearCompressionDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.txtAssoShearCompressionRatio = new System.Windows.Forms.TextBox();
            this.lblCompressionAssoMoment = new System.Windows.Forms.Label();
            this.picCompressionAssoMoment = new System.Windows.Forms.PictureBox();
            this.tucAssoMomentCompressionApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoMomentCompressionAppliedShaft = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoMomentCompressionNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoMomentCompressionDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.txtAssoMomentCompressionRatio = new System.Windows.Forms.TextBox();
            this.lblMaxShearUplift = new System.Windows.Forms.Label();
            this.lblUpliftShearDescription = new System.Windows.Forms.Label();
            this.lblUpliftAssoAxial = new System.Windows.Forms.Label();
            this.picUpliftAssoAxial = new System.Windows.Forms.PictureBox();
            this.tucAssoAxialUpliftApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoAxialUpliftAppliedShaft = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoAxialUpliftNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoAxialUpliftDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.txtAssoAxialUpliftRatio = new System.Windows.Forms.TextBox();
            this.lblUpliftMaxShear = new System.Windows.Forms.Label();
            this.picUpliftMaxShear = new System.Windows.Forms.PictureBox();
            this.tucMaxShearUpliftApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxShearUpliftAppliedShaft = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxShearUpliftNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxShearUpliftDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.txtMaxShearUpliftRatio = new System.Windows.Forms.TextBox();
            this.lblUpliftMaxMoment = new System.Windows.Forms.Label();
            this.picUpliftMaxMoment = new System.Windows.Forms.PictureBox();
            this.tucMaxMomentUpliftApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxMomentUpliftAppliedShaft = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxMomentUpliftNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxMomentUpliftDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.txtMaxMomentUpliftRatio = new System.Windows.Forms.TextBox();
            this.lblMaxShearCompression = new System.Windows.Forms.Label();
            this.lblCompressionShearDescription = new System.Windows.Forms.Label();
            this.lblCompressionAssoAxial = new System.Windows.Forms.Label();
            this.picCompressionAssoAxial = new System.Windows.Forms.PictureBox();
            this.tucAssoAxialCompressionApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoAxialCompressionAppliedShaft = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoAxialCompressionNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucAssoAxialCompressionDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.txtAssoAxialCompressionRatio = new System.Windows.Forms.TextBox();
            this.lblCompressionMaxShear = new System.Windows.Forms.Label();
            this.picCompressionMaxShear = new System.Windows.Forms.PictureBox();
            this.tucMaxShearCompressionApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxShearCompressionAppliedShaft = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxShearCompressionNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxShearCompressionDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.txtMaxShearCompressionRatio = new System.Windows.Forms.TextBox();
            this.lblCompressionMaxMoment = new System.Windows.Forms.Label();
            this.picCompressionMaxMoment = new System.Windows.Forms.PictureBox();
            this.tucMaxMomentCompressionApplied = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxMomentCompressionAppliedShaft = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxMomentCompressionNominal = new TORDERIO.TextBoxUnitConverter(this.components);
            this.tucMaxMomentCompressionDesign = new TORDERIO.TextBoxUnitConverter(this.components);
            this.txtMaxMomentCompressionRatio = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftMaxAxial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftAssoShear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftAssoMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionMaxAxial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionAssoShear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionAssoMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftAssoAxial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftMaxShear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftMaxMoment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionAssoAxial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionMaxShear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionMaxMoment)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label8, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxAxialUplift, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftAxialDescription, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftMaxAxial, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.picUpliftMaxAxial, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialUpliftApplied, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialUpliftAppliedShaft, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialUpliftNominal, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialUpliftDesign, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtMaxAxialUpliftRatio, 8, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftAssoShear, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.picUpliftAssoShear, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearUpliftApplied, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearUpliftAppliedShaft, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearUpliftNominal, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearUpliftDesign, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtAssoShearUpliftRatio, 8, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftAssoMoment, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.picUpliftAssoMoment, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoMomentUpliftApplied, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoMomentUpliftAppliedShaft, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoMomentUpliftNominal, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoMomentUpliftDesign, 7, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtAssoMomentUpliftRatio, 8, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxAxialCompression, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionAxialDescription, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionMaxAxial, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.picCompressionMaxAxial, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialCompressionApplied, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialCompressionAppliedShaft, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialCompressionNominal, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxAxialCompressionDesign, 7, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtMaxAxialCompressionRatio, 8, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionAssoShear, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.picCompressionAssoShear, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearCompressionApplied, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearCompressionAppliedShaft, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearCompressionNominal, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoShearCompressionDesign, 7, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtAssoShearCompressionRatio, 8, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionAssoMoment, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.picCompressionAssoMoment, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoMomentCompressionApplied, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoMomentCompressionAppliedShaft, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoMomentCompressionNominal, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoMomentCompressionDesign, 7, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtAssoMomentCompressionRatio, 8, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxShearUplift, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftShearDescription, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftAssoAxial, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.picUpliftAssoAxial, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialUpliftApplied, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialUpliftAppliedShaft, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialUpliftNominal, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialUpliftDesign, 7, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtAssoAxialUpliftRatio, 8, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftMaxShear, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.picUpliftMaxShear, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearUpliftApplied, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearUpliftAppliedShaft, 5, 9);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearUpliftNominal, 6, 9);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearUpliftDesign, 7, 9);
            this.tableLayoutPanel1.Controls.Add(this.txtMaxShearUpliftRatio, 8, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblUpliftMaxMoment, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.picUpliftMaxMoment, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxMomentUpliftApplied, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxMomentUpliftAppliedShaft, 5, 10);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxMomentUpliftNominal, 6, 10);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxMomentUpliftDesign, 7, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtMaxMomentUpliftRatio, 8, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxShearCompression, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionShearDescription, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionAssoAxial, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.picCompressionAssoAxial, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialCompressionApplied, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialCompressionAppliedShaft, 5, 11);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialCompressionNominal, 6, 11);
            this.tableLayoutPanel1.Controls.Add(this.tucAssoAxialCompressionDesign, 7, 11);
            this.tableLayoutPanel1.Controls.Add(this.txtAssoAxialCompressionRatio, 8, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionMaxShear, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.picCompressionMaxShear, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearCompressionApplied, 4, 12);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearCompressionAppliedShaft, 5, 12);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearCompressionNominal, 6, 12);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxShearCompressionDesign, 7, 12);
            this.tableLayoutPanel1.Controls.Add(this.txtMaxShearCompressionRatio, 8, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressionMaxMoment, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.picCompressionMaxMoment, 3, 13);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxMomentCompressionApplied, 4, 13);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxMomentCompressionAppliedShaft, 5, 13);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxMomentCompressionNominal, 6, 13);
            this.tableLayoutPanel1.Controls.Add(this.tucMaxMomentCompressionDesign, 7, 13);
            this.tableLayoutPanel1.Controls.Add(this.txtMaxMomentCompressionRatio, 8, 13);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 14;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.14F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1045, 476);
            this.tableLayoutPanel1.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label2, 9);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "Capacity Verification";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label3, 4);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "Load Component";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Name = "label8";
            this.label8.TabIndex = 4;
            this.label8.Text = "Applied Load at Top of Shaft";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Name = "label5";
            this.label5.TabIndex = 5;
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
            this.label6.TabIndex = 6;
            this.label6.Text = "Design Capacity";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Name = "label7";
            this.label7.TabIndex = 7;
            this.label7.Text = "Capacity Ratio";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaxAxialUplift
            // 
            this.lblMaxAxialUplift.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxAxialUplift.AutoSize = true;
            this.tableLayoutPanel1.SetRowSpan(this.lblMaxAxialUplift, 3);
            this.lblMaxAxialUplift.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxAxialUplift.Name = "lblMaxAxialUplift";
            this.lblMaxAxialUplift.TabIndex = 8;
            this.lblMaxAxialUplift.Text = "Maximum Uplift with Associated Shear and Moment";
            this.lblMaxAxialUplift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUpliftAxialDescription
            // 
            this.lblUpliftAxialDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpliftAxialDescription.AutoSize = true;
            this.tableLayoutPanel1.SetRowSpan(this.lblUpliftAxialDescription, 3);
            this.lblUpliftAxialDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpliftAxialDescription.Name = "lblUpliftAxialDescription";
            this.lblUpliftAxialDescription.TabIndex = 9;
            this.lblUpliftAxialDescription.Text = "";
            this.lblUpliftAxialDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUpliftMaxAxial
            // 
            this.lblUpliftMaxAxial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpliftMaxAxial.AutoSize = true;
            this.lblUpliftMaxAxial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpliftMaxAxial.Name = "lblUpliftMaxAxial";
            this.lblUpliftMaxAxial.TabIndex = 10;
            this.lblUpliftMaxAxial.Text = "Axial";
            this.lblUpliftMaxAxial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picUpliftMaxAxial
            // 
            this.picUpliftMaxAxial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picUpliftMaxAxial.Margin = new System.Windows.Forms.Padding(0);
            this.picUpliftMaxAxial.Name = "picUpliftMaxAxial";
            this.picUpliftMaxAxial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picUpliftMaxAxial.TabIndex = 11;
            this.picUpliftMaxAxial.TabStop = false;
            // 
            // tucMaxAxialUpliftApplied
            // 
            this.tucMaxAxialUpliftApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxAxialUpliftApplied.AssociatedUnitLabel = this.lblUpliftMaxAxial;
            this.tucMaxAxialUpliftApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxAxialUpliftApplied.ForcePositive = true;
            this.tucMaxAxialUpliftApplied.Name = "tucMaxAxialUpliftApplied";
            this.tucMaxAxialUpliftApplied.NumberFormat = "{0:0.##}";
            this.tucMaxAxialUpliftApplied.ReadOnly = true;
            this.tucMaxAxialUpliftApplied.TabIndex = 12;
            this.tucMaxAxialUpliftApplied.TabStop = false;
            this.tucMaxAxialUpliftApplied.UnitFormat = "Axial\n[<UNITS>]";
            this.tucMaxAxialUpliftApplied.UnitsEnglish = "kips";
            this.tucMaxAxialUpliftApplied.UnitsMetric = "kN";
            this.tucMaxAxialUpliftApplied.ValueEnglish = double.NaN;
            // 
            // tucMaxAxialUpliftAppliedShaft
            // 
            this.tucMaxAxialUpliftAppliedShaft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxAxialUpliftAppliedShaft.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxAxialUpliftAppliedShaft.ForcePositive = true;
            this.tucMaxAxialUpliftAppliedShaft.Name = "tucMaxAxialUpliftAppliedShaft";
            this.tucMaxAxialUpliftAppliedShaft.NumberFormat = "{0:0.##}";
            this.tucMaxAxialUpliftAppliedShaft.ReadOnly = true;
            this.tucMaxAxialUpliftAppliedShaft.TabIndex = 13;
            this.tucMaxAxialUpliftAppliedShaft.TabStop = false;
            this.tucMaxAxialUpliftAppliedShaft.UnitFormat = "<UNITS>";
            this.tucMaxAxialUpliftAppliedShaft.UnitsEnglish = "kips";
            this.tucMaxAxialUpliftAppliedShaft.UnitsMetric = "kN";
            this.tucMaxAxialUpliftAppliedShaft.ValueEnglish = double.NaN;
            // 
            // tucMaxAxialUpliftNominal
            // 
            this.tucMaxAxialUpliftNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxAxialUpliftNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxAxialUpliftNominal.ForcePositive = true;
            this.tucMaxAxialUpliftNominal.Name = "tucMaxAxialUpliftNominal";
            this.tucMaxAxialUpliftNominal.NumberFormat = "{0:0.##}";
            this.tucMaxAxialUpliftNominal.ReadOnly = true;
            this.tucMaxAxialUpliftNominal.TabIndex = 14;
            this.tucMaxAxialUpliftNominal.TabStop = false;
            this.tucMaxAxialUpliftNominal.UnitFormat = "<UNITS>";
            this.tucMaxAxialUpliftNominal.UnitsEnglish = "kips";
            this.tucMaxAxialUpliftNominal.UnitsMetric = "kN";
            this.tucMaxAxialUpliftNominal.ValueEnglish = double.NaN;
            // 
            // tucMaxAxialUpliftDesign
            // 
            this.tucMaxAxialUpliftDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxAxialUpliftDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxAxialUpliftDesign.ForcePositive = true;
            this.tucMaxAxialUpliftDesign.Name = "tucMaxAxialUpliftDesign";
            this.tucMaxAxialUpliftDesign.NumberFormat = "{0:0.##}";
            this.tucMaxAxialUpliftDesign.ReadOnly = true;
            this.tucMaxAxialUpliftDesign.TabIndex = 15;
            this.tucMaxAxialUpliftDesign.TabStop = false;
            this.tucMaxAxialUpliftDesign.UnitFormat = "<UNITS>";
            this.tucMaxAxialUpliftDesign.UnitsEnglish = "kips";
            this.tucMaxAxialUpliftDesign.UnitsMetric = "kN";
            this.tucMaxAxialUpliftDesign.ValueEnglish = double.NaN;
            // 
            // txtMaxAxialUpliftRatio
            // 
            this.txtMaxAxialUpliftRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxAxialUpliftRatio.Name = "txtMaxAxialUpliftRatio";
            this.txtMaxAxialUpliftRatio.ReadOnly = true;
            this.txtMaxAxialUpliftRatio.TabIndex = 16;
            this.txtMaxAxialUpliftRatio.TabStop = false;
            // 
            // lblUpliftAssoShear
            // 
            this.lblUpliftAssoShear.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpliftAssoShear.AutoSize = true;
            this.lblUpliftAssoShear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpliftAssoShear.Name = "lblUpliftAssoShear";
            this.lblUpliftAssoShear.TabIndex = 17;
            this.lblUpliftAssoShear.Text = "Shear";
            this.lblUpliftAssoShear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picUpliftAssoShear
            // 
            this.picUpliftAssoShear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picUpliftAssoShear.Margin = new System.Windows.Forms.Padding(0);
            this.picUpliftAssoShear.Name = "picUpliftAssoShear";
            this.picUpliftAssoShear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picUpliftAssoShear.TabIndex = 18;
            this.picUpliftAssoShear.TabStop = false;
            // 
            // tucAssoShearUpliftApplied
            // 
            this.tucAssoShearUpliftApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoShearUpliftApplied.AssociatedUnitLabel = this.lblUpliftAssoShear;
            this.tucAssoShearUpliftApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoShearUpliftApplied.ForcePositive = true;
            this.tucAssoShearUpliftApplied.Name = "tucAssoShearUpliftApplied";
            this.tucAssoShearUpliftApplied.NumberFormat = "{0:0.##}";
            this.tucAssoShearUpliftApplied.ReadOnly = true;
            this.tucAssoShearUpliftApplied.TabIndex = 19;
            this.tucAssoShearUpliftApplied.TabStop = false;
            this.tucAssoShearUpliftApplied.UnitFormat = "Shear\n[<UNITS>]";
            this.tucAssoShearUpliftApplied.UnitsEnglish = "kips";
            this.tucAssoShearUpliftApplied.UnitsMetric = "kN";
            this.tucAssoShearUpliftApplied.ValueEnglish = double.NaN;
            // 
            // tucAssoShearUpliftAppliedShaft
            // 
            this.tucAssoShearUpliftAppliedShaft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoShearUpliftAppliedShaft.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoShearUpliftAppliedShaft.ForcePositive = true;
            this.tucAssoShearUpliftAppliedShaft.Name = "tucAssoShearUpliftAppliedShaft";
            this.tucAssoShearUpliftAppliedShaft.NumberFormat = "{0:0.##}";
            this.tucAssoShearUpliftAppliedShaft.ReadOnly = true;
            this.tucAssoShearUpliftAppliedShaft.TabIndex = 20;
            this.tucAssoShearUpliftAppliedShaft.TabStop = false;
            this.tucAssoShearUpliftAppliedShaft.UnitFormat = "<UNITS>";
            this.tucAssoShearUpliftAppliedShaft.UnitsEnglish = "kips";
            this.tucAssoShearUpliftAppliedShaft.UnitsMetric = "kN";
            this.tucAssoShearUpliftAppliedShaft.ValueEnglish = double.NaN;
            // 
            // tucAssoShearUpliftNominal
            // 
            this.tucAssoShearUpliftNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoShearUpliftNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoShearUpliftNominal.ForcePositive = true;
            this.tucAssoShearUpliftNominal.Name = "tucAssoShearUpliftNominal";
            this.tucAssoShearUpliftNominal.NumberFormat = "{0:0.##}";
            this.tucAssoShearUpliftNominal.ReadOnly = true;
            this.tucAssoShearUpliftNominal.TabIndex = 21;
            this.tucAssoShearUpliftNominal.TabStop = false;
            this.tucAssoShearUpliftNominal.UnitFormat = "<UNITS>";
            this.tucAssoShearUpliftNominal.UnitsEnglish = "kips";
            this.tucAssoShearUpliftNominal.UnitsMetric = "kN";
            this.tucAssoShearUpliftNominal.ValueEnglish = double.NaN;
            // 
            // tucAssoShearUpliftDesign
            // 
            this.tucAssoShearUpliftDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoShearUpliftDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoShearUpliftDesign.ForcePositive = true;
            this.tucAssoShearUpliftDesign.Name = "tucAssoShearUpliftDesign";
            this.tucAssoShearUpliftDesign.NumberFormat = "{0:0.##}";
            this.tucAssoShearUpliftDesign.ReadOnly = true;
            this.tucAssoShearUpliftDesign.TabIndex = 22;
            this.tucAssoShearUpliftDesign.TabStop = false;
            this.tucAssoShearUpliftDesign.UnitFormat = "<UNITS>";
            this.tucAssoShearUpliftDesign.UnitsEnglish = "kips";
            this.tucAssoShearUpliftDesign.UnitsMetric = "kN";
            this.tucAssoShearUpliftDesign.ValueEnglish = double.NaN;
            // 
            // txtAssoShearUpliftRatio
            // 
            this.txtAssoShearUpliftRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAssoShearUpliftRatio.Name = "txtAssoShearUpliftRatio";
            this.txtAssoShearUpliftRatio.ReadOnly = true;
            this.txtAssoShearUpliftRatio.TabIndex = 23;
            this.txtAssoShearUpliftRatio.TabStop = false;
            // 
            // lblUpliftAssoMoment
            // 
            this.lblUpliftAssoMoment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpliftAssoMoment.AutoSize = true;
            this.lblUpliftAssoMoment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpliftAssoMoment.Name = "lblUpliftAssoMoment";
            this.lblUpliftAssoMoment.TabIndex = 24;
            this.lblUpliftAssoMoment.Text = "Moment";
            this.lblUpliftAssoMoment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picUpliftAssoMoment
            // 
            this.picUpliftAssoMoment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picUpliftAssoMoment.Margin = new System.Windows.Forms.Padding(0);
            this.picUpliftAssoMoment.Name = "picUpliftAssoMoment";
            this.picUpliftAssoMoment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picUpliftAssoMoment.TabIndex = 25;
            this.picUpliftAssoMoment.TabStop = false;
            // 
            // tucAssoMomentUpliftApplied
            // 
            this.tucAssoMomentUpliftApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoMomentUpliftApplied.AssociatedUnitLabel = this.lblUpliftAssoMoment;
            this.tucAssoMomentUpliftApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoMomentUpliftApplied.ForcePositive = true;
            this.tucAssoMomentUpliftApplied.Name = "tucAssoMomentUpliftApplied";
            this.tucAssoMomentUpliftApplied.NumberFormat = "{0:0.##}";
            this.tucAssoMomentUpliftApplied.ReadOnly = true;
            this.tucAssoMomentUpliftApplied.TabIndex = 26;
            this.tucAssoMomentUpliftApplied.TabStop = false;
            this.tucAssoMomentUpliftApplied.UnitFormat = "Moment\n[<UNITS>]";
            this.tucAssoMomentUpliftApplied.UnitsEnglish = "kip-ft";
            this.tucAssoMomentUpliftApplied.UnitsMetric = "kN-m";
            this.tucAssoMomentUpliftApplied.ValueEnglish = double.NaN;
            // 
            // tucAssoMomentUpliftAppliedShaft
            // 
            this.tucAssoMomentUpliftAppliedShaft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoMomentUpliftAppliedShaft.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoMomentUpliftAppliedShaft.ForcePositive = true;
            this.tucAssoMomentUpliftAppliedShaft.Name = "tucAssoMomentUpliftAppliedShaft";
            this.tucAssoMomentUpliftAppliedShaft.NumberFormat = "{0:0.##}";
            this.tucAssoMomentUpliftAppliedShaft.ReadOnly = true;
            this.tucAssoMomentUpliftAppliedShaft.TabIndex = 27;
            this.tucAssoMomentUpliftAppliedShaft.TabStop = false;
            this.tucAssoMomentUpliftAppliedShaft.UnitFormat = "<UNITS>";
            this.tucAssoMomentUpliftAppliedShaft.UnitsEnglish = "kip-ft";
            this.tucAssoMomentUpliftAppliedShaft.UnitsMetric = "kN-m";
            this.tucAssoMomentUpliftAppliedShaft.ValueEnglish = double.NaN;
            // 
            // tucAssoMomentUpliftNominal
            // 
            this.tucAssoMomentUpliftNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoMomentUpliftNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoMomentUpliftNominal.ForcePositive = true;
            this.tucAssoMomentUpliftNominal.Name = "tucAssoMomentUpliftNominal";
            this.tucAssoMomentUpliftNominal.NumberFormat = "{0:0.##}";
            this.tucAssoMomentUpliftNominal.ReadOnly = true;
            this.tucAssoMomentUpliftNominal.TabIndex = 28;
            this.tucAssoMomentUpliftNominal.TabStop = false;
            this.tucAssoMomentUpliftNominal.UnitFormat = "<UNITS>";
            this.tucAssoMomentUpliftNominal.UnitsEnglish = "kip-ft";
            this.tucAssoMomentUpliftNominal.UnitsMetric = "kN-m";
            this.tucAssoMomentUpliftNominal.ValueEnglish = double.NaN;
            // 
            // tucAssoMomentUpliftDesign
            // 
            this.tucAssoMomentUpliftDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoMomentUpliftDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoMomentUpliftDesign.ForcePositive = true;
            this.tucAssoMomentUpliftDesign.Name = "tucAssoMomentUpliftDesign";
            this.tucAssoMomentUpliftDesign.NumberFormat = "{0:0.##}";
            this.tucAssoMomentUpliftDesign.ReadOnly = true;
            this.tucAssoMomentUpliftDesign.TabIndex = 29;
            this.tucAssoMomentUpliftDesign.TabStop = false;
            this.tucAssoMomentUpliftDesign.UnitFormat = "<UNITS>";
            this.tucAssoMomentUpliftDesign.UnitsEnglish = "kip-ft";
            this.tucAssoMomentUpliftDesign.UnitsMetric = "kN-m";
            this.tucAssoMomentUpliftDesign.ValueEnglish = double.NaN;
            // 
            // txtAssoMomentUpliftRatio
            // 
            this.txtAssoMomentUpliftRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAssoMomentUpliftRatio.Name = "txtAssoMomentUpliftRatio";
            this.txtAssoMomentUpliftRatio.ReadOnly = true;
            this.txtAssoMomentUpliftRatio.TabIndex = 30;
            this.txtAssoMomentUpliftRatio.TabStop = false;
            // 
            // lblMaxAxialCompression
            // 
            this.lblMaxAxialCompression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxAxialCompression.AutoSize = true;
            this.tableLayoutPanel1.SetRowSpan(this.lblMaxAxialCompression, 3);
            this.lblMaxAxialCompression.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxAxialCompression.Name = "lblMaxAxialCompression";
            this.lblMaxAxialCompression.TabIndex = 31;
            this.lblMaxAxialCompression.Text = "Maximum Compression with Associated Shear and Moment";
            this.lblMaxAxialCompression.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompressionAxialDescription
            // 
            this.lblCompressionAxialDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressionAxialDescription.AutoSize = true;
            this.tableLayoutPanel1.SetRowSpan(this.lblCompressionAxialDescription, 3);
            this.lblCompressionAxialDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompressionAxialDescription.Name = "lblCompressionAxialDescription";
            this.lblCompressionAxialDescription.TabIndex = 32;
            this.lblCompressionAxialDescription.Text = "";
            this.lblCompressionAxialDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompressionMaxAxial
            // 
            this.lblCompressionMaxAxial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressionMaxAxial.AutoSize = true;
            this.lblCompressionMaxAxial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompressionMaxAxial.Name = "lblCompressionMaxAxial";
            this.lblCompressionMaxAxial.TabIndex = 33;
            this.lblCompressionMaxAxial.Text = "Axial";
            this.lblCompressionMaxAxial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picCompressionMaxAxial
            // 
            this.picCompressionMaxAxial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCompressionMaxAxial.Margin = new System.Windows.Forms.Padding(0);
            this.picCompressionMaxAxial.Name = "picCompressionMaxAxial";
            this.picCompressionMaxAxial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCompressionMaxAxial.TabIndex = 34;
            this.picCompressionMaxAxial.TabStop = false;
            // 
            // tucMaxAxialCompressionApplied
            // 
            this.tucMaxAxialCompressionApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxAxialCompressionApplied.AssociatedUnitLabel = this.lblCompressionMaxAxial;
            this.tucMaxAxialCompressionApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxAxialCompressionApplied.ForcePositive = true;
            this.tucMaxAxialCompressionApplied.Name = "tucMaxAxialCompressionApplied";
            this.tucMaxAxialCompressionApplied.NumberFormat = "{0:0.##}";
            this.tucMaxAxialCompressionApplied.ReadOnly = true;
            this.tucMaxAxialCompressionApplied.TabIndex = 35;
            this.tucMaxAxialCompressionApplied.TabStop = false;
            this.tucMaxAxialCompressionApplied.UnitFormat = "Axial\n[<UNITS>]";
            this.tucMaxAxialCompressionApplied.UnitsEnglish = "kips";
            this.tucMaxAxialCompressionApplied.UnitsMetric = "kN";
            this.tucMaxAxialCompressionApplied.ValueEnglish = double.NaN;
            // 
            // tucMaxAxialCompressionAppliedShaft
            // 
            this.tucMaxAxialCompressionAppliedShaft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxAxialCompressionAppliedShaft.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxAxialCompressionAppliedShaft.ForcePositive = true;
            this.tucMaxAxialCompressionAppliedShaft.Name = "tucMaxAxialCompressionAppliedShaft";
            this.tucMaxAxialCompressionAppliedShaft.NumberFormat = "{0:0.##}";
            this.tucMaxAxialCompressionAppliedShaft.ReadOnly = true;
            this.tucMaxAxialCompressionAppliedShaft.TabIndex = 36;
            this.tucMaxAxialCompressionAppliedShaft.TabStop = false;
            this.tucMaxAxialCompressionAppliedShaft.UnitFormat = "<UNITS>";
            this.tucMaxAxialCompressionAppliedShaft.UnitsEnglish = "kips";
            this.tucMaxAxialCompressionAppliedShaft.UnitsMetric = "kN";
            this.tucMaxAxialCompressionAppliedShaft.ValueEnglish = double.NaN;
            // 
            // tucMaxAxialCompressionNominal
            // 
            this.tucMaxAxialCompressionNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxAxialCompressionNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxAxialCompressionNominal.ForcePositive = true;
            this.tucMaxAxialCompressionNominal.Name = "tucMaxAxialCompressionNominal";
            this.tucMaxAxialCompressionNominal.NumberFormat = "{0:0.##}";
            this.tucMaxAxialCompressionNominal.ReadOnly = true;
            this.tucMaxAxialCompressionNominal.TabIndex = 37;
            this.tucMaxAxialCompressionNominal.TabStop = false;
            this.tucMaxAxialCompressionNominal.UnitFormat = "<UNITS>";
            this.tucMaxAxialCompressionNominal.UnitsEnglish = "kips";
            this.tucMaxAxialCompressionNominal.UnitsMetric = "kN";
            this.tucMaxAxialCompressionNominal.ValueEnglish = double.NaN;
            // 
            // tucMaxAxialCompressionDesign
            // 
            this.tucMaxAxialCompressionDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxAxialCompressionDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxAxialCompressionDesign.ForcePositive = true;
            this.tucMaxAxialCompressionDesign.Name = "tucMaxAxialCompressionDesign";
            this.tucMaxAxialCompressionDesign.NumberFormat = "{0:0.##}";
            this.tucMaxAxialCompressionDesign.ReadOnly = true;
            this.tucMaxAxialCompressionDesign.TabIndex = 38;
            this.tucMaxAxialCompressionDesign.TabStop = false;
            this.tucMaxAxialCompressionDesign.UnitFormat = "<UNITS>";
            this.tucMaxAxialCompressionDesign.UnitsEnglish = "kips";
            this.tucMaxAxialCompressionDesign.UnitsMetric = "kN";
            this.tucMaxAxialCompressionDesign.ValueEnglish = double.NaN;
            // 
            // txtMaxAxialCompressionRatio
            // 
            this.txtMaxAxialCompressionRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxAxialCompressionRatio.Name = "txtMaxAxialCompressionRatio";
            this.txtMaxAxialCompressionRatio.ReadOnly = true;
            this.txtMaxAxialCompressionRatio.TabIndex = 39;
            this.txtMaxAxialCompressionRatio.TabStop = false;
            // 
            // lblCompressionAssoShear
            // 
            this.lblCompressionAssoShear.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressionAssoShear.AutoSize = true;
            this.lblCompressionAssoShear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompressionAssoShear.Name = "lblCompressionAssoShear";
            this.lblCompressionAssoShear.TabIndex = 40;
            this.lblCompressionAssoShear.Text = "Shear";
            this.lblCompressionAssoShear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picCompressionAssoShear
            // 
            this.picCompressionAssoShear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCompressionAssoShear.Margin = new System.Windows.Forms.Padding(0);
            this.picCompressionAssoShear.Name = "picCompressionAssoShear";
            this.picCompressionAssoShear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCompressionAssoShear.TabIndex = 41;
            this.picCompressionAssoShear.TabStop = false;
            // 
            // tucAssoShearCompressionApplied
            // 
            this.tucAssoShearCompressionApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoShearCompressionApplied.AssociatedUnitLabel = this.lblCompressionAssoShear;
            this.tucAssoShearCompressionApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoShearCompressionApplied.ForcePositive = true;
            this.tucAssoShearCompressionApplied.Name = "tucAssoShearCompressionApplied";
            this.tucAssoShearCompressionApplied.NumberFormat = "{0:0.##}";
            this.tucAssoShearCompressionApplied.ReadOnly = true;
            this.tucAssoShearCompressionApplied.TabIndex = 42;
            this.tucAssoShearCompressionApplied.TabStop = false;
            this.tucAssoShearCompressionApplied.UnitFormat = "Shear\n[<UNITS>]";
            this.tucAssoShearCompressionApplied.UnitsEnglish = "kips";
            this.tucAssoShearCompressionApplied.UnitsMetric = "kN";
            this.tucAssoShearCompressionApplied.ValueEnglish = double.NaN;
            // 
            // tucAssoShearCompressionAppliedShaft
            // 
            this.tucAssoShearCompressionAppliedShaft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoShearCompressionAppliedShaft.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoShearCompressionAppliedShaft.ForcePositive = true;
            this.tucAssoShearCompressionAppliedShaft.Name = "tucAssoShearCompressionAppliedShaft";
            this.tucAssoShearCompressionAppliedShaft.NumberFormat = "{0:0.##}";
            this.tucAssoShearCompressionAppliedShaft.ReadOnly = true;
            this.tucAssoShearCompressionAppliedShaft.TabIndex = 43;
            this.tucAssoShearCompressionAppliedShaft.TabStop = false;
            this.tucAssoShearCompressionAppliedShaft.UnitFormat = "<UNITS>";
            this.tucAssoShearCompressionAppliedShaft.UnitsEnglish = "kips";
            this.tucAssoShearCompressionAppliedShaft.UnitsMetric = "kN";
            this.tucAssoShearCompressionAppliedShaft.ValueEnglish = double.NaN;
            // 
            // tucAssoShearCompressionNominal
            // 
            this.tucAssoShearCompressionNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoShearCompressionNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoShearCompressionNominal.ForcePositive = true;
            this.tucAssoShearCompressionNominal.Name = "tucAssoShearCompressionNominal";
            this.tucAssoShearCompressionNominal.NumberFormat = "{0:0.##}";
            this.tucAssoShearCompressionNominal.ReadOnly = true;
            this.tucAssoShearCompressionNominal.TabIndex = 44;
            this.tucAssoShearCompressionNominal.TabStop = false;
            this.tucAssoShearCompressionNominal.UnitFormat = "<UNITS>";
            this.tucAssoShearCompressionNominal.UnitsEnglish = "kips";
            this.tucAssoShearCompressionNominal.UnitsMetric = "kN";
            this.tucAssoShearCompressionNominal.ValueEnglish = double.NaN;
            // 
            // tucAssoShearCompressionDesign
            // 
            this.tucAssoShearCompressionDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoShearCompressionDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoShearCompressionDesign.ForcePositive = true;
            this.tucAssoShearCompressionDesign.Name = "tucAssoShearCompressionDesign";
            this.tucAssoShearCompressionDesign.NumberFormat = "{0:0.##}";
            this.tucAssoShearCompressionDesign.ReadOnly = true;
            this.tucAssoShearCompressionDesign.TabIndex = 45;
            this.tucAssoShearCompressionDesign.TabStop = false;
            this.tucAssoShearCompressionDesign.UnitFormat = "<UNITS>";
            this.tucAssoShearCompressionDesign.UnitsEnglish = "kips";
            this.tucAssoShearCompressionDesign.UnitsMetric = "kN";
            this.tucAssoShearCompressionDesign.ValueEnglish = double.NaN;
            // 
            // txtAssoShearCompressionRatio
            // 
            this.txtAssoShearCompressionRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAssoShearCompressionRatio.Name = "txtAssoShearCompressionRatio";
            this.txtAssoShearCompressionRatio.ReadOnly = true;
            this.txtAssoShearCompressionRatio.TabIndex = 46;
            this.txtAssoShearCompressionRatio.TabStop = false;
            // 
            // lblCompressionAssoMoment
            // 
            this.lblCompressionAssoMoment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressionAssoMoment.AutoSize = true;
            this.lblCompressionAssoMoment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompressionAssoMoment.Name = "lblCompressionAssoMoment";
            this.lblCompressionAssoMoment.TabIndex = 47;
            this.lblCompressionAssoMoment.Text = "Moment";
            this.lblCompressionAssoMoment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picCompressionAssoMoment
            // 
            this.picCompressionAssoMoment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCompressionAssoMoment.Margin = new System.Windows.Forms.Padding(0);
            this.picCompressionAssoMoment.Name = "picCompressionAssoMoment";
            this.picCompressionAssoMoment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCompressionAssoMoment.TabIndex = 48;
            this.picCompressionAssoMoment.TabStop = false;
            // 
            // tucAssoMomentCompressionApplied
            // 
            this.tucAssoMomentCompressionApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoMomentCompressionApplied.AssociatedUnitLabel = this.lblCompressionAssoMoment;
            this.tucAssoMomentCompressionApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoMomentCompressionApplied.ForcePositive = true;
            this.tucAssoMomentCompressionApplied.Name = "tucAssoMomentCompressionApplied";
            this.tucAssoMomentCompressionApplied.NumberFormat = "{0:0.##}";
            this.tucAssoMomentCompressionApplied.ReadOnly = true;
            this.tucAssoMomentCompressionApplied.TabIndex = 49;
            this.tucAssoMomentCompressionApplied.TabStop = false;
            this.tucAssoMomentCompressionApplied.UnitFormat = "Moment\n[<UNITS>]";
            this.tucAssoMomentCompressionApplied.UnitsEnglish = "kip-ft";
            this.tucAssoMomentCompressionApplied.UnitsMetric = "kN-m";
            this.tucAssoMomentCompressionApplied.ValueEnglish = double.NaN;
            // 
            // tucAssoMomentCompressionAppliedShaft
            // 
            this.tucAssoMomentCompressionAppliedShaft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoMomentCompressionAppliedShaft.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoMomentCompressionAppliedShaft.ForcePositive = true;
            this.tucAssoMomentCompressionAppliedShaft.Name = "tucAssoMomentCompressionAppliedShaft";
            this.tucAssoMomentCompressionAppliedShaft.NumberFormat = "{0:0.##}";
            this.tucAssoMomentCompressionAppliedShaft.ReadOnly = true;
            this.tucAssoMomentCompressionAppliedShaft.TabIndex = 50;
            this.tucAssoMomentCompressionAppliedShaft.TabStop = false;
            this.tucAssoMomentCompressionAppliedShaft.UnitFormat = "<UNITS>";
            this.tucAssoMomentCompressionAppliedShaft.UnitsEnglish = "kip-ft";
            this.tucAssoMomentCompressionAppliedShaft.UnitsMetric = "kN-m";
            this.tucAssoMomentCompressionAppliedShaft.ValueEnglish = double.NaN;
            // 
            // tucAssoMomentCompressionNominal
            // 
            this.tucAssoMomentCompressionNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoMomentCompressionNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoMomentCompressionNominal.ForcePositive = true;
            this.tucAssoMomentCompressionNominal.Name = "tucAssoMomentCompressionNominal";
            this.tucAssoMomentCompressionNominal.NumberFormat = "{0:0.##}";
            this.tucAssoMomentCompressionNominal.ReadOnly = true;
            this.tucAssoMomentCompressionNominal.TabIndex = 51;
            this.tucAssoMomentCompressionNominal.TabStop = false;
            this.tucAssoMomentCompressionNominal.UnitFormat = "<UNITS>";
            this.tucAssoMomentCompressionNominal.UnitsEnglish = "kip-ft";
            this.tucAssoMomentCompressionNominal.UnitsMetric = "kN-m";
            this.tucAssoMomentCompressionNominal.ValueEnglish = double.NaN;
            // 
            // tucAssoMomentCompressionDesign
            // 
            this.tucAssoMomentCompressionDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoMomentCompressionDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoMomentCompressionDesign.ForcePositive = true;
            this.tucAssoMomentCompressionDesign.Name = "tucAssoMomentCompressionDesign";
            this.tucAssoMomentCompressionDesign.NumberFormat = "{0:0.##}";
            this.tucAssoMomentCompressionDesign.ReadOnly = true;
            this.tucAssoMomentCompressionDesign.TabIndex = 52;
            this.tucAssoMomentCompressionDesign.TabStop = false;
            this.tucAssoMomentCompressionDesign.UnitFormat = "<UNITS>";
            this.tucAssoMomentCompressionDesign.UnitsEnglish = "kip-ft";
            this.tucAssoMomentCompressionDesign.UnitsMetric = "kN-m";
            this.tucAssoMomentCompressionDesign.ValueEnglish = double.NaN;
            // 
            // txtAssoMomentCompressionRatio
            // 
            this.txtAssoMomentCompressionRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAssoMomentCompressionRatio.Name = "txtAssoMomentCompressionRatio";
            this.txtAssoMomentCompressionRatio.ReadOnly = true;
            this.txtAssoMomentCompressionRatio.TabIndex = 53;
            this.txtAssoMomentCompressionRatio.TabStop = false;
            // 
            // lblMaxShearUplift
            // 
            this.lblMaxShearUplift.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxShearUplift.AutoSize = true;
            this.tableLayoutPanel1.SetRowSpan(this.lblMaxShearUplift, 3);
            this.lblMaxShearUplift.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxShearUplift.Name = "lblMaxShearUplift";
            this.lblMaxShearUplift.TabIndex = 54;
            this.lblMaxShearUplift.Text = "Maximum Moment with Associated Uplift and Shear";
            this.lblMaxShearUplift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUpliftShearDescription
            // 
            this.lblUpliftShearDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpliftShearDescription.AutoSize = true;
            this.tableLayoutPanel1.SetRowSpan(this.lblUpliftShearDescription, 3);
            this.lblUpliftShearDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpliftShearDescription.Name = "lblUpliftShearDescription";
            this.lblUpliftShearDescription.TabIndex = 55;
            this.lblUpliftShearDescription.Text = "";
            this.lblUpliftShearDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUpliftAssoAxial
            // 
            this.lblUpliftAssoAxial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpliftAssoAxial.AutoSize = true;
            this.lblUpliftAssoAxial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpliftAssoAxial.Name = "lblUpliftAssoAxial";
            this.lblUpliftAssoAxial.TabIndex = 56;
            this.lblUpliftAssoAxial.Text = "Axial";
            this.lblUpliftAssoAxial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picUpliftAssoAxial
            // 
            this.picUpliftAssoAxial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picUpliftAssoAxial.Margin = new System.Windows.Forms.Padding(0);
            this.picUpliftAssoAxial.Name = "picUpliftAssoAxial";
            this.picUpliftAssoAxial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picUpliftAssoAxial.TabIndex = 57;
            this.picUpliftAssoAxial.TabStop = false;
            // 
            // tucAssoAxialUpliftApplied
            // 
            this.tucAssoAxialUpliftApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoAxialUpliftApplied.AssociatedUnitLabel = this.lblUpliftAssoAxial;
            this.tucAssoAxialUpliftApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoAxialUpliftApplied.ForcePositive = true;
            this.tucAssoAxialUpliftApplied.Name = "tucAssoAxialUpliftApplied";
            this.tucAssoAxialUpliftApplied.NumberFormat = "{0:0.##}";
            this.tucAssoAxialUpliftApplied.ReadOnly = true;
            this.tucAssoAxialUpliftApplied.TabIndex = 58;
            this.tucAssoAxialUpliftApplied.TabStop = false;
            this.tucAssoAxialUpliftApplied.UnitFormat = "Axial\n[<UNITS>]";
            this.tucAssoAxialUpliftApplied.UnitsEnglish = "kips";
            this.tucAssoAxialUpliftApplied.UnitsMetric = "kN";
            this.tucAssoAxialUpliftApplied.ValueEnglish = double.NaN;
            // 
            // tucAssoAxialUpliftAppliedShaft
            // 
            this.tucAssoAxialUpliftAppliedShaft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoAxialUpliftAppliedShaft.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoAxialUpliftAppliedShaft.ForcePositive = true;
            this.tucAssoAxialUpliftAppliedShaft.Name = "tucAssoAxialUpliftAppliedShaft";
            this.tucAssoAxialUpliftAppliedShaft.NumberFormat = "{0:0.##}";
            this.tucAssoAxialUpliftAppliedShaft.ReadOnly = true;
            this.tucAssoAxialUpliftAppliedShaft.TabIndex = 59;
            this.tucAssoAxialUpliftAppliedShaft.TabStop = false;
            this.tucAssoAxialUpliftAppliedShaft.UnitFormat = "<UNITS>";
            this.tucAssoAxialUpliftAppliedShaft.UnitsEnglish = "kips";
            this.tucAssoAxialUpliftAppliedShaft.UnitsMetric = "kN";
            this.tucAssoAxialUpliftAppliedShaft.ValueEnglish = double.NaN;
            // 
            // tucAssoAxialUpliftNominal
            // 
            this.tucAssoAxialUpliftNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoAxialUpliftNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoAxialUpliftNominal.ForcePositive = true;
            this.tucAssoAxialUpliftNominal.Name = "tucAssoAxialUpliftNominal";
            this.tucAssoAxialUpliftNominal.NumberFormat = "{0:0.##}";
            this.tucAssoAxialUpliftNominal.ReadOnly = true;
            this.tucAssoAxialUpliftNominal.TabIndex = 60;
            this.tucAssoAxialUpliftNominal.TabStop = false;
            this.tucAssoAxialUpliftNominal.UnitFormat = "<UNITS>";
            this.tucAssoAxialUpliftNominal.UnitsEnglish = "kips";
            this.tucAssoAxialUpliftNominal.UnitsMetric = "kN";
            this.tucAssoAxialUpliftNominal.ValueEnglish = double.NaN;
            // 
            // tucAssoAxialUpliftDesign
            // 
            this.tucAssoAxialUpliftDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoAxialUpliftDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoAxialUpliftDesign.ForcePositive = true;
            this.tucAssoAxialUpliftDesign.Name = "tucAssoAxialUpliftDesign";
            this.tucAssoAxialUpliftDesign.NumberFormat = "{0:0.##}";
            this.tucAssoAxialUpliftDesign.ReadOnly = true;
            this.tucAssoAxialUpliftDesign.TabIndex = 61;
            this.tucAssoAxialUpliftDesign.TabStop = false;
            this.tucAssoAxialUpliftDesign.UnitFormat = "<UNITS>";
            this.tucAssoAxialUpliftDesign.UnitsEnglish = "kips";
            this.tucAssoAxialUpliftDesign.UnitsMetric = "kN";
            this.tucAssoAxialUpliftDesign.ValueEnglish = double.NaN;
            // 
            // txtAssoAxialUpliftRatio
            // 
            this.txtAssoAxialUpliftRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAssoAxialUpliftRatio.Name = "txtAssoAxialUpliftRatio";
            this.txtAssoAxialUpliftRatio.ReadOnly = true;
            this.txtAssoAxialUpliftRatio.TabIndex = 62;
            this.txtAssoAxialUpliftRatio.TabStop = false;
            // 
            // lblUpliftMaxShear
            // 
            this.lblUpliftMaxShear.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpliftMaxShear.AutoSize = true;
            this.lblUpliftMaxShear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpliftMaxShear.Name = "lblUpliftMaxShear";
            this.lblUpliftMaxShear.TabIndex = 63;
            this.lblUpliftMaxShear.Text = "Shear";
            this.lblUpliftMaxShear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picUpliftMaxShear
            // 
            this.picUpliftMaxShear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picUpliftMaxShear.Margin = new System.Windows.Forms.Padding(0);
            this.picUpliftMaxShear.Name = "picUpliftMaxShear";
            this.picUpliftMaxShear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picUpliftMaxShear.TabIndex = 64;
            this.picUpliftMaxShear.TabStop = false;
            // 
            // tucMaxShearUpliftApplied
            // 
            this.tucMaxShearUpliftApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxShearUpliftApplied.AssociatedUnitLabel = this.lblUpliftMaxShear;
            this.tucMaxShearUpliftApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxShearUpliftApplied.ForcePositive = true;
            this.tucMaxShearUpliftApplied.Name = "tucMaxShearUpliftApplied";
            this.tucMaxShearUpliftApplied.NumberFormat = "{0:0.##}";
            this.tucMaxShearUpliftApplied.ReadOnly = true;
            this.tucMaxShearUpliftApplied.TabIndex = 65;
            this.tucMaxShearUpliftApplied.TabStop = false;
            this.tucMaxShearUpliftApplied.UnitFormat = "Shear\n[<UNITS>]";
            this.tucMaxShearUpliftApplied.UnitsEnglish = "kips";
            this.tucMaxShearUpliftApplied.UnitsMetric = "kN";
            this.tucMaxShearUpliftApplied.ValueEnglish = double.NaN;
            // 
            // tucMaxShearUpliftAppliedShaft
            // 
            this.tucMaxShearUpliftAppliedShaft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxShearUpliftAppliedShaft.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxShearUpliftAppliedShaft.ForcePositive = true;
            this.tucMaxShearUpliftAppliedShaft.Name = "tucMaxShearUpliftAppliedShaft";
            this.tucMaxShearUpliftAppliedShaft.NumberFormat = "{0:0.##}";
            this.tucMaxShearUpliftAppliedShaft.ReadOnly = true;
            this.tucMaxShearUpliftAppliedShaft.TabIndex = 66;
            this.tucMaxShearUpliftAppliedShaft.TabStop = false;
            this.tucMaxShearUpliftAppliedShaft.UnitFormat = "<UNITS>";
            this.tucMaxShearUpliftAppliedShaft.UnitsEnglish = "kips";
            this.tucMaxShearUpliftAppliedShaft.UnitsMetric = "kN";
            this.tucMaxShearUpliftAppliedShaft.ValueEnglish = double.NaN;
            // 
            // tucMaxShearUpliftNominal
            // 
            this.tucMaxShearUpliftNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxShearUpliftNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxShearUpliftNominal.ForcePositive = true;
            this.tucMaxShearUpliftNominal.Name = "tucMaxShearUpliftNominal";
            this.tucMaxShearUpliftNominal.NumberFormat = "{0:0.##}";
            this.tucMaxShearUpliftNominal.ReadOnly = true;
            this.tucMaxShearUpliftNominal.TabIndex = 67;
            this.tucMaxShearUpliftNominal.TabStop = false;
            this.tucMaxShearUpliftNominal.UnitFormat = "<UNITS>";
            this.tucMaxShearUpliftNominal.UnitsEnglish = "kips";
            this.tucMaxShearUpliftNominal.UnitsMetric = "kN";
            this.tucMaxShearUpliftNominal.ValueEnglish = double.NaN;
            // 
            // tucMaxShearUpliftDesign
            // 
            this.tucMaxShearUpliftDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxShearUpliftDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxShearUpliftDesign.ForcePositive = true;
            this.tucMaxShearUpliftDesign.Name = "tucMaxShearUpliftDesign";
            this.tucMaxShearUpliftDesign.NumberFormat = "{0:0.##}";
            this.tucMaxShearUpliftDesign.ReadOnly = true;
            this.tucMaxShearUpliftDesign.TabIndex = 68;
            this.tucMaxShearUpliftDesign.TabStop = false;
            this.tucMaxShearUpliftDesign.UnitFormat = "<UNITS>";
            this.tucMaxShearUpliftDesign.UnitsEnglish = "kips";
            this.tucMaxShearUpliftDesign.UnitsMetric = "kN";
            this.tucMaxShearUpliftDesign.ValueEnglish = double.NaN;
            // 
            // txtMaxShearUpliftRatio
            // 
            this.txtMaxShearUpliftRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxShearUpliftRatio.Name = "txtMaxShearUpliftRatio";
            this.txtMaxShearUpliftRatio.ReadOnly = true;
            this.txtMaxShearUpliftRatio.TabIndex = 69;
            this.txtMaxShearUpliftRatio.TabStop = false;
            // 
            // lblUpliftMaxMoment
            // 
            this.lblUpliftMaxMoment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpliftMaxMoment.AutoSize = true;
            this.lblUpliftMaxMoment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpliftMaxMoment.Name = "lblUpliftMaxMoment";
            this.lblUpliftMaxMoment.TabIndex = 70;
            this.lblUpliftMaxMoment.Text = "Moment";
            this.lblUpliftMaxMoment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picUpliftMaxMoment
            // 
            this.picUpliftMaxMoment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picUpliftMaxMoment.Margin = new System.Windows.Forms.Padding(0);
            this.picUpliftMaxMoment.Name = "picUpliftMaxMoment";
            this.picUpliftMaxMoment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picUpliftMaxMoment.TabIndex = 71;
            this.picUpliftMaxMoment.TabStop = false;
            // 
            // tucMaxMomentUpliftApplied
            // 
            this.tucMaxMomentUpliftApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxMomentUpliftApplied.AssociatedUnitLabel = this.lblUpliftMaxMoment;
            this.tucMaxMomentUpliftApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxMomentUpliftApplied.ForcePositive = true;
            this.tucMaxMomentUpliftApplied.Name = "tucMaxMomentUpliftApplied";
            this.tucMaxMomentUpliftApplied.NumberFormat = "{0:0.##}";
            this.tucMaxMomentUpliftApplied.ReadOnly = true;
            this.tucMaxMomentUpliftApplied.TabIndex = 72;
            this.tucMaxMomentUpliftApplied.TabStop = false;
            this.tucMaxMomentUpliftApplied.UnitFormat = "Moment\n[<UNITS>]";
            this.tucMaxMomentUpliftApplied.UnitsEnglish = "kip-ft";
            this.tucMaxMomentUpliftApplied.UnitsMetric = "kN-m";
            this.tucMaxMomentUpliftApplied.ValueEnglish = double.NaN;
            // 
            // tucMaxMomentUpliftAppliedShaft
            // 
            this.tucMaxMomentUpliftAppliedShaft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxMomentUpliftAppliedShaft.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxMomentUpliftAppliedShaft.ForcePositive = true;
            this.tucMaxMomentUpliftAppliedShaft.Name = "tucMaxMomentUpliftAppliedShaft";
            this.tucMaxMomentUpliftAppliedShaft.NumberFormat = "{0:0.##}";
            this.tucMaxMomentUpliftAppliedShaft.ReadOnly = true;
            this.tucMaxMomentUpliftAppliedShaft.TabIndex = 73;
            this.tucMaxMomentUpliftAppliedShaft.TabStop = false;
            this.tucMaxMomentUpliftAppliedShaft.UnitFormat = "<UNITS>";
            this.tucMaxMomentUpliftAppliedShaft.UnitsEnglish = "kip-ft";
            this.tucMaxMomentUpliftAppliedShaft.UnitsMetric = "kN-m";
            this.tucMaxMomentUpliftAppliedShaft.ValueEnglish = double.NaN;
            // 
            // tucMaxMomentUpliftNominal
            // 
            this.tucMaxMomentUpliftNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxMomentUpliftNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxMomentUpliftNominal.ForcePositive = true;
            this.tucMaxMomentUpliftNominal.Name = "tucMaxMomentUpliftNominal";
            this.tucMaxMomentUpliftNominal.NumberFormat = "{0:0.##}";
            this.tucMaxMomentUpliftNominal.ReadOnly = true;
            this.tucMaxMomentUpliftNominal.TabIndex = 74;
            this.tucMaxMomentUpliftNominal.TabStop = false;
            this.tucMaxMomentUpliftNominal.UnitFormat = "<UNITS>";
            this.tucMaxMomentUpliftNominal.UnitsEnglish = "kip-ft";
            this.tucMaxMomentUpliftNominal.UnitsMetric = "kN-m";
            this.tucMaxMomentUpliftNominal.ValueEnglish = double.NaN;
            // 
            // tucMaxMomentUpliftDesign
            // 
            this.tucMaxMomentUpliftDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxMomentUpliftDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxMomentUpliftDesign.ForcePositive = true;
            this.tucMaxMomentUpliftDesign.Name = "tucMaxMomentUpliftDesign";
            this.tucMaxMomentUpliftDesign.NumberFormat = "{0:0.##}";
            this.tucMaxMomentUpliftDesign.ReadOnly = true;
            this.tucMaxMomentUpliftDesign.TabIndex = 75;
            this.tucMaxMomentUpliftDesign.TabStop = false;
            this.tucMaxMomentUpliftDesign.UnitFormat = "<UNITS>";
            this.tucMaxMomentUpliftDesign.UnitsEnglish = "kip-ft";
            this.tucMaxMomentUpliftDesign.UnitsMetric = "kN-m";
            this.tucMaxMomentUpliftDesign.ValueEnglish = double.NaN;
            // 
            // txtMaxMomentUpliftRatio
            // 
            this.txtMaxMomentUpliftRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxMomentUpliftRatio.Name = "txtMaxMomentUpliftRatio";
            this.txtMaxMomentUpliftRatio.ReadOnly = true;
            this.txtMaxMomentUpliftRatio.TabIndex = 76;
            this.txtMaxMomentUpliftRatio.TabStop = false;
            // 
            // lblMaxShearCompression
            // 
            this.lblMaxShearCompression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxShearCompression.AutoSize = true;
            this.tableLayoutPanel1.SetRowSpan(this.lblMaxShearCompression, 3);
            this.lblMaxShearCompression.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxShearCompression.Name = "lblMaxShearCompression";
            this.lblMaxShearCompression.TabIndex = 77;
            this.lblMaxShearCompression.Text = "Maximum Moment with Associated Compression and Shear";
            this.lblMaxShearCompression.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompressionShearDescription
            // 
            this.lblCompressionShearDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressionShearDescription.AutoSize = true;
            this.tableLayoutPanel1.SetRowSpan(this.lblCompressionShearDescription, 3);
            this.lblCompressionShearDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompressionShearDescription.Name = "lblCompressionShearDescription";
            this.lblCompressionShearDescription.TabIndex = 78;
            this.lblCompressionShearDescription.Text = "";
            this.lblCompressionShearDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCompressionAssoAxial
            // 
            this.lblCompressionAssoAxial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressionAssoAxial.AutoSize = true;
            this.lblCompressionAssoAxial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompressionAssoAxial.Name = "lblCompressionAssoAxial";
            this.lblCompressionAssoAxial.TabIndex = 79;
            this.lblCompressionAssoAxial.Text = "Axial";
            this.lblCompressionAssoAxial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picCompressionAssoAxial
            // 
            this.picCompressionAssoAxial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCompressionAssoAxial.Margin = new System.Windows.Forms.Padding(0);
            this.picCompressionAssoAxial.Name = "picCompressionAssoAxial";
            this.picCompressionAssoAxial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCompressionAssoAxial.TabIndex = 80;
            this.picCompressionAssoAxial.TabStop = false;
            // 
            // tucAssoAxialCompressionApplied
            // 
            this.tucAssoAxialCompressionApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoAxialCompressionApplied.AssociatedUnitLabel = this.lblCompressionAssoAxial;
            this.tucAssoAxialCompressionApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoAxialCompressionApplied.ForcePositive = true;
            this.tucAssoAxialCompressionApplied.Name = "tucAssoAxialCompressionApplied";
            this.tucAssoAxialCompressionApplied.NumberFormat = "{0:0.##}";
            this.tucAssoAxialCompressionApplied.ReadOnly = true;
            this.tucAssoAxialCompressionApplied.TabIndex = 81;
            this.tucAssoAxialCompressionApplied.TabStop = false;
            this.tucAssoAxialCompressionApplied.UnitFormat = "Axial\n[<UNITS>]";
            this.tucAssoAxialCompressionApplied.UnitsEnglish = "kips";
            this.tucAssoAxialCompressionApplied.UnitsMetric = "kN";
            this.tucAssoAxialCompressionApplied.ValueEnglish = double.NaN;
            // 
            // tucAssoAxialCompressionAppliedShaft
            // 
            this.tucAssoAxialCompressionAppliedShaft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoAxialCompressionAppliedShaft.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoAxialCompressionAppliedShaft.ForcePositive = true;
            this.tucAssoAxialCompressionAppliedShaft.Name = "tucAssoAxialCompressionAppliedShaft";
            this.tucAssoAxialCompressionAppliedShaft.NumberFormat = "{0:0.##}";
            this.tucAssoAxialCompressionAppliedShaft.ReadOnly = true;
            this.tucAssoAxialCompressionAppliedShaft.TabIndex = 82;
            this.tucAssoAxialCompressionAppliedShaft.TabStop = false;
            this.tucAssoAxialCompressionAppliedShaft.UnitFormat = "<UNITS>";
            this.tucAssoAxialCompressionAppliedShaft.UnitsEnglish = "kips";
            this.tucAssoAxialCompressionAppliedShaft.UnitsMetric = "kN";
            this.tucAssoAxialCompressionAppliedShaft.ValueEnglish = double.NaN;
            // 
            // tucAssoAxialCompressionNominal
            // 
            this.tucAssoAxialCompressionNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoAxialCompressionNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoAxialCompressionNominal.ForcePositive = true;
            this.tucAssoAxialCompressionNominal.Name = "tucAssoAxialCompressionNominal";
            this.tucAssoAxialCompressionNominal.NumberFormat = "{0:0.##}";
            this.tucAssoAxialCompressionNominal.ReadOnly = true;
            this.tucAssoAxialCompressionNominal.TabIndex = 83;
            this.tucAssoAxialCompressionNominal.TabStop = false;
            this.tucAssoAxialCompressionNominal.UnitFormat = "<UNITS>";
            this.tucAssoAxialCompressionNominal.UnitsEnglish = "kips";
            this.tucAssoAxialCompressionNominal.UnitsMetric = "kN";
            this.tucAssoAxialCompressionNominal.ValueEnglish = double.NaN;
            // 
            // tucAssoAxialCompressionDesign
            // 
            this.tucAssoAxialCompressionDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAssoAxialCompressionDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucAssoAxialCompressionDesign.ForcePositive = true;
            this.tucAssoAxialCompressionDesign.Name = "tucAssoAxialCompressionDesign";
            this.tucAssoAxialCompressionDesign.NumberFormat = "{0:0.##}";
            this.tucAssoAxialCompressionDesign.ReadOnly = true;
            this.tucAssoAxialCompressionDesign.TabIndex = 84;
            this.tucAssoAxialCompressionDesign.TabStop = false;
            this.tucAssoAxialCompressionDesign.UnitFormat = "<UNITS>";
            this.tucAssoAxialCompressionDesign.UnitsEnglish = "kips";
            this.tucAssoAxialCompressionDesign.UnitsMetric = "kN";
            this.tucAssoAxialCompressionDesign.ValueEnglish = double.NaN;
            // 
            // txtAssoAxialCompressionRatio
            // 
            this.txtAssoAxialCompressionRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAssoAxialCompressionRatio.Name = "txtAssoAxialCompressionRatio";
            this.txtAssoAxialCompressionRatio.ReadOnly = true;
            this.txtAssoAxialCompressionRatio.TabIndex = 85;
            this.txtAssoAxialCompressionRatio.TabStop = false;
            // 
            // lblCompressionMaxShear
            // 
            this.lblCompressionMaxShear.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressionMaxShear.AutoSize = true;
            this.lblCompressionMaxShear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompressionMaxShear.Name = "lblCompressionMaxShear";
            this.lblCompressionMaxShear.TabIndex = 86;
            this.lblCompressionMaxShear.Text = "Shear";
            this.lblCompressionMaxShear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picCompressionMaxShear
            // 
            this.picCompressionMaxShear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCompressionMaxShear.Margin = new System.Windows.Forms.Padding(0);
            this.picCompressionMaxShear.Name = "picCompressionMaxShear";
            this.picCompressionMaxShear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCompressionMaxShear.TabIndex = 87;
            this.picCompressionMaxShear.TabStop = false;
            // 
            // tucMaxShearCompressionApplied
            // 
            this.tucMaxShearCompressionApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxShearCompressionApplied.AssociatedUnitLabel = this.lblCompressionMaxShear;
            this.tucMaxShearCompressionApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxShearCompressionApplied.ForcePositive = true;
            this.tucMaxShearCompressionApplied.Name = "tucMaxShearCompressionApplied";
            this.tucMaxShearCompressionApplied.NumberFormat = "{0:0.##}";
            this.tucMaxShearCompressionApplied.ReadOnly = true;
            this.tucMaxShearCompressionApplied.TabIndex = 88;
            this.tucMaxShearCompressionApplied.TabStop = false;
            this.tucMaxShearCompressionApplied.UnitFormat = "Shear\n[<UNITS>]";
            this.tucMaxShearCompressionApplied.UnitsEnglish = "kips";
            this.tucMaxShearCompressionApplied.UnitsMetric = "kN";
            this.tucMaxShearCompressionApplied.ValueEnglish = double.NaN;
            // 
            // tucMaxShearCompressionAppliedShaft
            // 
            this.tucMaxShearCompressionAppliedShaft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxShearCompressionAppliedShaft.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxShearCompressionAppliedShaft.ForcePositive = true;
            this.tucMaxShearCompressionAppliedShaft.Name = "tucMaxShearCompressionAppliedShaft";
            this.tucMaxShearCompressionAppliedShaft.NumberFormat = "{0:0.##}";
            this.tucMaxShearCompressionAppliedShaft.ReadOnly = true;
            this.tucMaxShearCompressionAppliedShaft.TabIndex = 89;
            this.tucMaxShearCompressionAppliedShaft.TabStop = false;
            this.tucMaxShearCompressionAppliedShaft.UnitFormat = "<UNITS>";
            this.tucMaxShearCompressionAppliedShaft.UnitsEnglish = "kips";
            this.tucMaxShearCompressionAppliedShaft.UnitsMetric = "kN";
            this.tucMaxShearCompressionAppliedShaft.ValueEnglish = double.NaN;
            // 
            // tucMaxShearCompressionNominal
            // 
            this.tucMaxShearCompressionNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxShearCompressionNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxShearCompressionNominal.ForcePositive = true;
            this.tucMaxShearCompressionNominal.Name = "tucMaxShearCompressionNominal";
            this.tucMaxShearCompressionNominal.NumberFormat = "{0:0.##}";
            this.tucMaxShearCompressionNominal.ReadOnly = true;
            this.tucMaxShearCompressionNominal.TabIndex = 90;
            this.tucMaxShearCompressionNominal.TabStop = false;
            this.tucMaxShearCompressionNominal.UnitFormat = "<UNITS>";
            this.tucMaxShearCompressionNominal.UnitsEnglish = "kips";
            this.tucMaxShearCompressionNominal.UnitsMetric = "kN";
            this.tucMaxShearCompressionNominal.ValueEnglish = double.NaN;
            // 
            // tucMaxShearCompressionDesign
            // 
            this.tucMaxShearCompressionDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxShearCompressionDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxShearCompressionDesign.ForcePositive = true;
            this.tucMaxShearCompressionDesign.Name = "tucMaxShearCompressionDesign";
            this.tucMaxShearCompressionDesign.NumberFormat = "{0:0.##}";
            this.tucMaxShearCompressionDesign.ReadOnly = true;
            this.tucMaxShearCompressionDesign.TabIndex = 91;
            this.tucMaxShearCompressionDesign.TabStop = false;
            this.tucMaxShearCompressionDesign.UnitFormat = "<UNITS>";
            this.tucMaxShearCompressionDesign.UnitsEnglish = "kips";
            this.tucMaxShearCompressionDesign.UnitsMetric = "kN";
            this.tucMaxShearCompressionDesign.ValueEnglish = double.NaN;
            // 
            // txtMaxShearCompressionRatio
            // 
            this.txtMaxShearCompressionRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxShearCompressionRatio.Name = "txtMaxShearCompressionRatio";
            this.txtMaxShearCompressionRatio.ReadOnly = true;
            this.txtMaxShearCompressionRatio.TabIndex = 92;
            this.txtMaxShearCompressionRatio.TabStop = false;
            // 
            // lblCompressionMaxMoment
            // 
            this.lblCompressionMaxMoment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCompressionMaxMoment.AutoSize = true;
            this.lblCompressionMaxMoment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompressionMaxMoment.Name = "lblCompressionMaxMoment";
            this.lblCompressionMaxMoment.TabIndex = 93;
            this.lblCompressionMaxMoment.Text = "Moment";
            this.lblCompressionMaxMoment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picCompressionMaxMoment
            // 
            this.picCompressionMaxMoment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCompressionMaxMoment.Margin = new System.Windows.Forms.Padding(0);
            this.picCompressionMaxMoment.Name = "picCompressionMaxMoment";
            this.picCompressionMaxMoment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCompressionMaxMoment.TabIndex = 94;
            this.picCompressionMaxMoment.TabStop = false;
            // 
            // tucMaxMomentCompressionApplied
            // 
            this.tucMaxMomentCompressionApplied.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxMomentCompressionApplied.AssociatedUnitLabel = this.lblCompressionMaxMoment;
            this.tucMaxMomentCompressionApplied.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxMomentCompressionApplied.ForcePositive = true;
            this.tucMaxMomentCompressionApplied.Name = "tucMaxMomentCompressionApplied";
            this.tucMaxMomentCompressionApplied.NumberFormat = "{0:0.##}";
            this.tucMaxMomentCompressionApplied.ReadOnly = true;
            this.tucMaxMomentCompressionApplied.TabIndex = 95;
            this.tucMaxMomentCompressionApplied.TabStop = false;
            this.tucMaxMomentCompressionApplied.UnitFormat = "Moment\n[<UNITS>]";
            this.tucMaxMomentCompressionApplied.UnitsEnglish = "kip-ft";
            this.tucMaxMomentCompressionApplied.UnitsMetric = "kN-m";
            this.tucMaxMomentCompressionApplied.ValueEnglish = double.NaN;
            // 
            // tucMaxMomentCompressionAppliedShaft
            // 
            this.tucMaxMomentCompressionAppliedShaft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxMomentCompressionAppliedShaft.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxMomentCompressionAppliedShaft.ForcePositive = true;
            this.tucMaxMomentCompressionAppliedShaft.Name = "tucMaxMomentCompressionAppliedShaft";
            this.tucMaxMomentCompressionAppliedShaft.NumberFormat = "{0:0.##}";
            this.tucMaxMomentCompressionAppliedShaft.ReadOnly = true;
            this.tucMaxMomentCompressionAppliedShaft.TabIndex = 96;
            this.tucMaxMomentCompressionAppliedShaft.TabStop = false;
            this.tucMaxMomentCompressionAppliedShaft.UnitFormat = "<UNITS>";
            this.tucMaxMomentCompressionAppliedShaft.UnitsEnglish = "kip-ft";
            this.tucMaxMomentCompressionAppliedShaft.UnitsMetric = "kN-m";
            this.tucMaxMomentCompressionAppliedShaft.ValueEnglish = double.NaN;
            // 
            // tucMaxMomentCompressionNominal
            // 
            this.tucMaxMomentCompressionNominal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxMomentCompressionNominal.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxMomentCompressionNominal.ForcePositive = true;
            this.tucMaxMomentCompressionNominal.Name = "tucMaxMomentCompressionNominal";
            this.tucMaxMomentCompressionNominal.NumberFormat = "{0:0.##}";
            this.tucMaxMomentCompressionNominal.ReadOnly = true;
            this.tucMaxMomentCompressionNominal.TabIndex = 97;
            this.tucMaxMomentCompressionNominal.TabStop = false;
            this.tucMaxMomentCompressionNominal.UnitFormat = "<UNITS>";
            this.tucMaxMomentCompressionNominal.UnitsEnglish = "kip-ft";
            this.tucMaxMomentCompressionNominal.UnitsMetric = "kN-m";
            this.tucMaxMomentCompressionNominal.ValueEnglish = double.NaN;
            // 
            // tucMaxMomentCompressionDesign
            // 
            this.tucMaxMomentCompressionDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tucMaxMomentCompressionDesign.CurrentUnitType = TORDERIO.MeasurementUnits.English;
            this.tucMaxMomentCompressionDesign.ForcePositive = true;
            this.tucMaxMomentCompressionDesign.Name = "tucMaxMomentCompressionDesign";
            this.tucMaxMomentCompressionDesign.NumberFormat = "{0:0.##}";
            this.tucMaxMomentCompressionDesign.ReadOnly = true;
            this.tucMaxMomentCompressionDesign.TabIndex = 98;
            this.tucMaxMomentCompressionDesign.TabStop = false;
            this.tucMaxMomentCompressionDesign.UnitFormat = "<UNITS>";
            this.tucMaxMomentCompressionDesign.UnitsEnglish = "kip-ft";
            this.tucMaxMomentCompressionDesign.UnitsMetric = "kN-m";
            this.tucMaxMomentCompressionDesign.ValueEnglish = double.NaN;
            // 
            // txtMaxMomentCompressionRatio
            // 
            this.txtMaxMomentCompressionRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxMomentCompressionRatio.Name = "txtMaxMomentCompressionRatio";
            this.txtMaxMomentCompressionRatio.ReadOnly = true;
            this.txtMaxMomentCompressionRatio.TabIndex = 99;
            this.txtMaxMomentCompressionRatio.TabStop = false;
            // 
            // lblStrengthFactor
            // 
            this.lblStrengthFactor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblStrengthFactor.AutoSize = true;
            this.lblStrengthFactor.Name = "lblStrengthFactor";
            this.lblStrengthFactor.TabIndex = 200;
            this.lblStrengthFactor.Text = "Strength Factor = 0.63 for shear and moment";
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
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1059, 512);
            this.tableLayoutPanel2.TabIndex = 47;
            // 
            // frmHFADAnalysis
            // 
            this.ClientSize = new System.Drawing.Size(1059, 861);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "frmHFADAnalysis";
            this.Text = "HFAD Analysis";
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftMaxAxial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftAssoShear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftAssoMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionMaxAxial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionAssoShear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionAssoMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftAssoAxial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftMaxShear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpliftMaxMoment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionAssoAxial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionMaxShear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCompressionMaxMoment)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
