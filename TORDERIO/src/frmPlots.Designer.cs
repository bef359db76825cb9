namespace TORDERIO
{
    partial class frmPlots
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPlots));
            this.tabControlPlots = new System.Windows.Forms.TabControl();
            this.tabPageDeflection = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chartDeflection_Nevron = new Nevron.Chart.WinForm.NChartControl();
            this.tabPageShear = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chartShear_Nevron = new Nevron.Chart.WinForm.NChartControl();
            this.tabPageMoment = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chartMoment_Nevron = new Nevron.Chart.WinForm.NChartControl();
            this.tabPageLateralPressure = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.chartPressure_Nevron = new Nevron.Chart.WinForm.NChartControl();
            this.tabPageCompShear = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.chartCompressionShear_Nevron = new Nevron.Chart.WinForm.NChartControl();
            this.tabPageCompMoment = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.chartCompressionMoment_Nevron = new Nevron.Chart.WinForm.NChartControl();
            this.tabPagePerformance = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.chartDetailedPerformance_Nevron = new Nevron.Chart.WinForm.NChartControl();
            this.cmdClose = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.cmdMarkers = new System.Windows.Forms.Button();
            this.lbl_TestingClickon = new System.Windows.Forms.Label();
            this.cmdChartEditor = new System.Windows.Forms.Button();
            this.tabControlPlots.SuspendLayout();
            this.tabPageDeflection.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPageShear.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabPageMoment.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabPageLateralPressure.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tabPageCompShear.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tabPageCompMoment.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tabPagePerformance.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlPlots
            // 
            this.tabControlPlots.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlPlots.Controls.Add(this.tabPageDeflection);
            this.tabControlPlots.Controls.Add(this.tabPageShear);
            this.tabControlPlots.Controls.Add(this.tabPageMoment);
            this.tabControlPlots.Controls.Add(this.tabPageLateralPressure);
            this.tabControlPlots.Controls.Add(this.tabPageCompShear);
            this.tabControlPlots.Controls.Add(this.tabPageCompMoment);
            this.tabControlPlots.Controls.Add(this.tabPagePerformance);
            this.tabControlPlots.Location = new System.Drawing.Point(38, 21);
            this.tabControlPlots.Name = "tabControlPlots";
            this.tabControlPlots.SelectedIndex = 0;
            this.tabControlPlots.Size = new System.Drawing.Size(715, 543);
            this.tabControlPlots.TabIndex = 0;
            this.tabControlPlots.Click += new System.EventHandler(this.tabControlPlots_Click);
            // 
            // tabPageDeflection
            // 
            this.tabPageDeflection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageDeflection.Controls.Add(this.tableLayoutPanel1);
            this.tabPageDeflection.Location = new System.Drawing.Point(4, 25);
            this.tabPageDeflection.Name = "tabPageDeflection";
            this.tabPageDeflection.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDeflection.Size = new System.Drawing.Size(707, 514);
            this.tabPageDeflection.TabIndex = 0;
            this.tabPageDeflection.Text = "Deflection";
            this.tabPageDeflection.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.chartDeflection_Nevron, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(691, 498);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // chartDeflection_Nevron
            // 
            this.chartDeflection_Nevron.AutoRefresh = false;
            this.chartDeflection_Nevron.BackColor = System.Drawing.SystemColors.Control;
            this.chartDeflection_Nevron.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartDeflection_Nevron.InputKeys = new System.Windows.Forms.Keys[0];
            this.chartDeflection_Nevron.Location = new System.Drawing.Point(3, 3);
            this.chartDeflection_Nevron.Name = "chartDeflection_Nevron";
            this.chartDeflection_Nevron.Size = new System.Drawing.Size(685, 492);
            this.chartDeflection_Nevron.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("chartDeflection_Nevron.State")));
            this.chartDeflection_Nevron.TabIndex = 1;
            this.chartDeflection_Nevron.Text = "nChartControl1";
            // 
            // tabPageShear
            // 
            this.tabPageShear.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageShear.Controls.Add(this.tableLayoutPanel2);
            this.tabPageShear.Location = new System.Drawing.Point(4, 25);
            this.tabPageShear.Name = "tabPageShear";
            this.tabPageShear.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageShear.Size = new System.Drawing.Size(707, 514);
            this.tabPageShear.TabIndex = 2;
            this.tabPageShear.Text = "Shear";
            this.tabPageShear.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.chartShear_Nevron, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 7);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(696, 497);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // chartShear_Nevron
            // 
            this.chartShear_Nevron.AutoRefresh = false;
            this.chartShear_Nevron.BackColor = System.Drawing.SystemColors.Control;
            this.chartShear_Nevron.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartShear_Nevron.InputKeys = new System.Windows.Forms.Keys[0];
            this.chartShear_Nevron.Location = new System.Drawing.Point(3, 3);
            this.chartShear_Nevron.Name = "chartShear_Nevron";
            this.chartShear_Nevron.Size = new System.Drawing.Size(690, 491);
            this.chartShear_Nevron.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("chartShear_Nevron.State")));
            this.chartShear_Nevron.TabIndex = 2;
            this.chartShear_Nevron.Text = "nChartControl1";
            // 
            // tabPageMoment
            // 
            this.tabPageMoment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageMoment.Controls.Add(this.tableLayoutPanel3);
            this.tabPageMoment.Location = new System.Drawing.Point(4, 25);
            this.tabPageMoment.Name = "tabPageMoment";
            this.tabPageMoment.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMoment.Size = new System.Drawing.Size(707, 514);
            this.tabPageMoment.TabIndex = 3;
            this.tabPageMoment.Text = "Moment";
            this.tabPageMoment.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.chartMoment_Nevron, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(699, 498);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // chartMoment_Nevron
            // 
            this.chartMoment_Nevron.AutoRefresh = false;
            this.chartMoment_Nevron.BackColor = System.Drawing.SystemColors.Control;
            this.chartMoment_Nevron.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartMoment_Nevron.InputKeys = new System.Windows.Forms.Keys[0];
            this.chartMoment_Nevron.Location = new System.Drawing.Point(3, 3);
            this.chartMoment_Nevron.Name = "chartMoment_Nevron";
            this.chartMoment_Nevron.Size = new System.Drawing.Size(693, 492);
            this.chartMoment_Nevron.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("chartMoment_Nevron.State")));
            this.chartMoment_Nevron.TabIndex = 2;
            this.chartMoment_Nevron.Text = "nChartControl1";
            // 
            // tabPageLateralPressure
            // 
            this.tabPageLateralPressure.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageLateralPressure.Controls.Add(this.tableLayoutPanel4);
            this.tabPageLateralPressure.Location = new System.Drawing.Point(4, 25);
            this.tabPageLateralPressure.Name = "tabPageLateralPressure";
            this.tabPageLateralPressure.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLateralPressure.Size = new System.Drawing.Size(707, 514);
            this.tabPageLateralPressure.TabIndex = 4;
            this.tabPageLateralPressure.Text = "Lateral Pressure";
            this.tabPageLateralPressure.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Controls.Add(this.chartPressure_Nevron, 0, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(1, 6);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(704, 498);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // chartPressure_Nevron
            // 
            this.chartPressure_Nevron.AutoRefresh = false;
            this.chartPressure_Nevron.BackColor = System.Drawing.SystemColors.Control;
            this.chartPressure_Nevron.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartPressure_Nevron.InputKeys = new System.Windows.Forms.Keys[0];
            this.chartPressure_Nevron.Location = new System.Drawing.Point(3, 3);
            this.chartPressure_Nevron.Name = "chartPressure_Nevron";
            this.chartPressure_Nevron.Size = new System.Drawing.Size(698, 492);
            this.chartPressure_Nevron.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("chartPressure_Nevron.State")));
            this.chartPressure_Nevron.TabIndex = 2;
            this.chartPressure_Nevron.Text = "nChartControl1";
            // 
            // tabPageCompShear
            // 
            this.tabPageCompShear.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageCompShear.Controls.Add(this.tableLayoutPanel5);
            this.tabPageCompShear.Location = new System.Drawing.Point(4, 25);
            this.tabPageCompShear.Name = "tabPageCompShear";
            this.tabPageCompShear.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCompShear.Size = new System.Drawing.Size(707, 514);
            this.tabPageCompShear.TabIndex = 5;
            this.tabPageCompShear.Text = "Compression Shear";
            this.tabPageCompShear.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Controls.Add(this.chartCompressionShear_Nevron, 0, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(6, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(696, 508);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // chartCompressionShear_Nevron
            // 
            this.chartCompressionShear_Nevron.AutoRefresh = false;
            this.chartCompressionShear_Nevron.BackColor = System.Drawing.SystemColors.Control;
            this.chartCompressionShear_Nevron.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartCompressionShear_Nevron.InputKeys = new System.Windows.Forms.Keys[0];
            this.chartCompressionShear_Nevron.Location = new System.Drawing.Point(3, 3);
            this.chartCompressionShear_Nevron.Name = "chartCompressionShear_Nevron";
            this.chartCompressionShear_Nevron.Size = new System.Drawing.Size(690, 502);
            this.chartCompressionShear_Nevron.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("chartCompressionShear_Nevron.State")));
            this.chartCompressionShear_Nevron.TabIndex = 2;
            this.chartCompressionShear_Nevron.Text = "nChartControl1";
            // 
            // tabPageCompMoment
            // 
            this.tabPageCompMoment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPageCompMoment.Controls.Add(this.tableLayoutPanel6);
            this.tabPageCompMoment.Location = new System.Drawing.Point(4, 25);
            this.tabPageCompMoment.Name = "tabPageCompMoment";
            this.tabPageCompMoment.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCompMoment.Size = new System.Drawing.Size(707, 514);
            this.tabPageCompMoment.TabIndex = 6;
            this.tabPageCompMoment.Text = "Compression Moment";
            this.tabPageCompMoment.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Controls.Add(this.chartCompressionMoment_Nevron, 0, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(1, -2);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(701, 511);
            this.tableLayoutPanel6.TabIndex = 2;
            // 
            // chartCompressionMoment_Nevron
            // 
            this.chartCompressionMoment_Nevron.AutoRefresh = false;
            this.chartCompressionMoment_Nevron.BackColor = System.Drawing.SystemColors.Control;
            this.chartCompressionMoment_Nevron.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartCompressionMoment_Nevron.InputKeys = new System.Windows.Forms.Keys[0];
            this.chartCompressionMoment_Nevron.Location = new System.Drawing.Point(3, 3);
            this.chartCompressionMoment_Nevron.Name = "chartCompressionMoment_Nevron";
            this.chartCompressionMoment_Nevron.Size = new System.Drawing.Size(695, 505);
            this.chartCompressionMoment_Nevron.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("chartCompressionMoment_Nevron.State")));
            this.chartCompressionMoment_Nevron.TabIndex = 2;
            this.chartCompressionMoment_Nevron.Text = "nChartControl1";
            // 
            // tabPagePerformance
            // 
            this.tabPagePerformance.Controls.Add(this.tableLayoutPanel7);
            this.tabPagePerformance.Location = new System.Drawing.Point(4, 25);
            this.tabPagePerformance.Name = "tabPagePerformance";
            this.tabPagePerformance.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePerformance.Size = new System.Drawing.Size(707, 514);
            this.tabPagePerformance.TabIndex = 7;
            this.tabPagePerformance.Text = "Moment / Displacement Curve";
            this.tabPagePerformance.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel7.Controls.Add(this.chartDetailedPerformance_Nevron, 0, 0);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(703, 505);
            this.tableLayoutPanel7.TabIndex = 3;
            // 
            // chartDetailedPerformance_Nevron
            // 
            this.chartDetailedPerformance_Nevron.AutoRefresh = false;
            this.chartDetailedPerformance_Nevron.BackColor = System.Drawing.SystemColors.Control;
            this.chartDetailedPerformance_Nevron.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartDetailedPerformance_Nevron.InputKeys = new System.Windows.Forms.Keys[0];
            this.chartDetailedPerformance_Nevron.Location = new System.Drawing.Point(3, 3);
            this.chartDetailedPerformance_Nevron.Name = "chartDetailedPerformance_Nevron";
            this.chartDetailedPerformance_Nevron.Size = new System.Drawing.Size(697, 499);
            this.chartDetailedPerformance_Nevron.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("chartDetailedPerformance_Nevron.State")));
            this.chartDetailedPerformance_Nevron.TabIndex = 3;
            this.chartDetailedPerformance_Nevron.Text = "nChartControl1";
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(678, 579);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 2;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(822, 510);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Deflection";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(822, 510);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "Shear";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(822, 510);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Moment";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(822, 510);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Lateral Pressure";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // cmdMarkers
            // 
            this.cmdMarkers.Location = new System.Drawing.Point(302, 579);
            this.cmdMarkers.Name = "cmdMarkers";
            this.cmdMarkers.Size = new System.Drawing.Size(108, 23);
            this.cmdMarkers.TabIndex = 3;
            this.cmdMarkers.Text = "Markers";
            this.cmdMarkers.UseVisualStyleBackColor = true;
            this.cmdMarkers.Click += new System.EventHandler(this.cmdMarkers_Click);
            // 
            // lbl_TestingClickon
            // 
            this.lbl_TestingClickon.AutoSize = true;
            this.lbl_TestingClickon.Location = new System.Drawing.Point(454, 574);
            this.lbl_TestingClickon.Name = "lbl_TestingClickon";
            this.lbl_TestingClickon.Size = new System.Drawing.Size(0, 16);
            this.lbl_TestingClickon.TabIndex = 4;
            // 
            // cmdChartEditor
            // 
            this.cmdChartEditor.Location = new System.Drawing.Point(50, 579);
            this.cmdChartEditor.Name = "cmdChartEditor";
            this.cmdChartEditor.Size = new System.Drawing.Size(128, 22);
            this.cmdChartEditor.TabIndex = 5;
            this.cmdChartEditor.Text = "Chart Properties";
            this.cmdChartEditor.UseVisualStyleBackColor = true;
            this.cmdChartEditor.Click += new System.EventHandler(this.cmdChartEditor_Click);
            // 
            // frmPlots
            // 
            this.AcceptButton = this.cmdClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(792, 623);
            this.ControlBox = false;
            this.Controls.Add(this.cmdChartEditor);
            this.Controls.Add(this.lbl_TestingClickon);
            this.Controls.Add(this.cmdMarkers);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.tabControlPlots);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(200, 250);
            this.Name = "frmPlots";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Plots";
            this.Activated += new System.EventHandler(this.frmPlots_Activated);
            this.Load += new System.EventHandler(this.frmPlots_Load);
            this.VisibleChanged += new System.EventHandler(this.frmPlots_VisibleChanged);
            this.tabControlPlots.ResumeLayout(false);
            this.tabPageDeflection.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabPageShear.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabPageMoment.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tabPageLateralPressure.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tabPageCompShear.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tabPageCompMoment.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tabPagePerformance.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabControlPlots;
        private System.Windows.Forms.TabPage tabPageDeflection;
        private System.Windows.Forms.TabPage tabPageShear;
        private System.Windows.Forms.TabPage tabPageMoment;
        private System.Windows.Forms.TabPage tabPageLateralPressure;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.TabPage tabPageCompShear;
        private System.Windows.Forms.TabPage tabPageCompMoment;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPagePerformance;
        private System.Windows.Forms.Button cmdMarkers;
        private System.Windows.Forms.Label lbl_TestingClickon;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private Nevron.Chart.WinForm.NChartControl chartDeflection_Nevron;
        private Nevron.Chart.WinForm.NChartControl chartShear_Nevron;
        private Nevron.Chart.WinForm.NChartControl chartMoment_Nevron;
        private Nevron.Chart.WinForm.NChartControl chartPressure_Nevron;
        private Nevron.Chart.WinForm.NChartControl chartCompressionShear_Nevron;
        private Nevron.Chart.WinForm.NChartControl chartCompressionMoment_Nevron;
        private Nevron.Chart.WinForm.NChartControl chartDetailedPerformance_Nevron;
        private System.Windows.Forms.Button cmdChartEditor;
    }
}
