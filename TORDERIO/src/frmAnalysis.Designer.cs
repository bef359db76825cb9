namespace TORDERIO
{
    partial class frmAnalysis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// Required method for Designer support.
        /// </summary>
        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.lblRunNumber = new System.Windows.Forms.Label();
            this.lblDiameter = new System.Windows.Forms.Label();
            this.lblStickup = new System.Windows.Forms.Label();
            this.lblLastDepth = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblNewDepthUnits = new System.Windows.Forms.Label();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdRun = new System.Windows.Forms.Button();
            this.cmdReport = new System.Windows.Forms.Button();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.chkPlots = new System.Windows.Forms.CheckBox();
            this.cmdPlot = new System.Windows.Forms.Button();
            this.txtControllingLoad = new System.Windows.Forms.TextBox();
            this.cmdConcrete = new System.Windows.Forms.Button();
            this.cboUnitType = new System.Windows.Forms.ComboBox();
            this.txtEngineer = new System.Windows.Forms.TextBox();
            this.lblEngineer = new System.Windows.Forms.Label();
            this.tucLastDepth = new TextBoxUnitConverter(this.components);
            this.tucDepth = new TextBoxUnitConverter(this.components);
            this.tucAboveGround = new TextBoxUnitConverter(this.components);
            this.tucDiameter = new TextBoxUnitConverter(this.components);
            this.btnReportSettings = new System.Windows.Forms.Button();
            this.validationDisplay = new ValidationMessageList();
            this.Top_tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.Top_tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.Top_tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.Top_tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.Top_tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Top_tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.Top_tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.Bottom_tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbUnits = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Top_tableLayoutPanel3.SuspendLayout();
            this.Top_tableLayoutPanel4.SuspendLayout();
            this.Top_tableLayoutPanel5.SuspendLayout();
            this.Top_tableLayoutPanel6.SuspendLayout();
            this.Top_tableLayoutPanel1.SuspendLayout();
            this.Top_tableLayoutPanel2.SuspendLayout();
            this.Top_tableLayoutPanel7.SuspendLayout();
            this.Bottom_tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Design Run:";
            // 
            // lblRunNumber
            // 
            this.lblRunNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRunNumber.AutoSize = true;
            this.lblRunNumber.Location = new System.Drawing.Point(103, 7);
            this.lblRunNumber.Name = "lblRunNumber";
            this.lblRunNumber.Size = new System.Drawing.Size(16, 16);
            this.lblRunNumber.TabIndex = 1;
            this.lblRunNumber.Text = "1";
            // 
            // lblDiameter
            // 
            this.lblDiameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDiameter.AutoSize = true;
            this.lblDiameter.Location = new System.Drawing.Point(3, 6);
            this.lblDiameter.Name = "lblDiameter";
            this.lblDiameter.Size = new System.Drawing.Size(236, 16);
            this.lblDiameter.TabIndex = 3;
            this.lblDiameter.Text = "Diameter of Drilled Shaft [ft]:";
            this.lblDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStickup
            // 
            this.lblStickup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStickup.AutoSize = true;
            this.lblStickup.Location = new System.Drawing.Point(3, 36);
            this.lblStickup.Name = "lblStickup";
            this.lblStickup.Size = new System.Drawing.Size(236, 16);
            this.lblStickup.TabIndex = 4;
            this.lblStickup.Text = "Stick up Above Ground [ft]:";
            this.lblStickup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLastDepth
            // 
            this.lblLastDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastDepth.AutoSize = true;
            this.lblLastDepth.Location = new System.Drawing.Point(3, 66);
            this.lblLastDepth.Name = "lblLastDepth";
            this.lblLastDepth.Size = new System.Drawing.Size(236, 16);
            this.lblLastDepth.TabIndex = 5;
            this.lblLastDepth.Text = "Last Depth of Embedment [ft]:";
            this.lblLastDepth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 3);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(268, 16);
            this.label13.TabIndex = 9;
            this.label13.Text = "Controlling Applied Load Case Name:";
            // 
            // lblNewDepthUnits
            // 
            this.lblNewDepthUnits.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNewDepthUnits.AutoSize = true;
            this.lblNewDepthUnits.Location = new System.Drawing.Point(11, 6);
            this.lblNewDepthUnits.Name = "lblNewDepthUnits";
            this.lblNewDepthUnits.Size = new System.Drawing.Size(212, 16);
            this.lblNewDepthUnits.TabIndex = 22;
            this.lblNewDepthUnits.Text = "New Depth of Embedment [ft]:";
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(707, 64);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(87, 45);
            this.cmdClose.TabIndex = 16;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdRun
            // 
            this.cmdRun.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdRun.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdRun.Location = new System.Drawing.Point(73, 64);
            this.cmdRun.Name = "cmdRun";
            this.cmdRun.Size = new System.Drawing.Size(87, 45);
            this.cmdRun.TabIndex = 17;
            this.cmdRun.Text = "Run Analysis";
            this.cmdRun.UseVisualStyleBackColor = true;
            this.cmdRun.Click += new System.EventHandler(this.cmdRun_Click);
            // 
            // cmdReport
            // 
            this.cmdReport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdReport.Enabled = false;
            this.cmdReport.Location = new System.Drawing.Point(389, 64);
            this.cmdReport.Name = "cmdReport";
            this.cmdReport.Size = new System.Drawing.Size(87, 45);
            this.cmdReport.TabIndex = 18;
            this.cmdReport.Text = "Generate Report";
            this.cmdReport.UseVisualStyleBackColor = true;
            this.cmdReport.Click += new System.EventHandler(this.cmdReport_Click);
            // 
            // txtMessage
            // 
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.ForeColor = System.Drawing.Color.Red;
            this.txtMessage.Location = new System.Drawing.Point(3, 78);
            this.txtMessage.Margin = new System.Windows.Forms.Padding(3, 3, 40, 3);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(479, 46);
            this.txtMessage.TabIndex = 19;
            this.txtMessage.TabStop = false;
            this.txtMessage.TextChanged += new System.EventHandler(this.txtMessage_TextChanged);
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(3, 25);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(151, 16);
            this.label21.TabIndex = 20;
            this.label21.Text = "   Analysis Message:";
            // 
            // chkPlots
            // 
            this.chkPlots.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkPlots.AutoSize = true;
            this.chkPlots.Checked = true;
            this.chkPlots.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPlots.Location = new System.Drawing.Point(339, 4);
            this.chkPlots.Name = "chkPlots";
            this.chkPlots.Size = new System.Drawing.Size(187, 20);
            this.chkPlots.TabIndex = 21;
            this.chkPlots.Text = "Include Plots in Report.";
            this.chkPlots.UseVisualStyleBackColor = true;
            this.chkPlots.CheckedChanged += new System.EventHandler(this.chkPlots_CheckedChanged);
            // 
            // cmdPlot
            // 
            this.cmdPlot.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdPlot.Enabled = false;
            this.cmdPlot.Location = new System.Drawing.Point(238, 64);
            this.cmdPlot.Name = "cmdPlot";
            this.cmdPlot.Size = new System.Drawing.Size(87, 45);
            this.cmdPlot.TabIndex = 25;
            this.cmdPlot.Text = "Generate Plot";
            this.cmdPlot.UseVisualStyleBackColor = true;
            this.cmdPlot.Click += new System.EventHandler(this.cmdPlot_Click);
            // 
            // txtControllingLoad
            // 
            this.txtControllingLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtControllingLoad.Location = new System.Drawing.Point(287, 0);
            this.txtControllingLoad.Margin = new System.Windows.Forms.Padding(0, 0, 40, 0);
            this.txtControllingLoad.Name = "txtControllingLoad";
            this.txtControllingLoad.ReadOnly = true;
            this.txtControllingLoad.Size = new System.Drawing.Size(195, 22);
            this.txtControllingLoad.TabIndex = 26;
            this.txtControllingLoad.TabStop = false;
            this.txtControllingLoad.Text = "Not determined.";
            // 
            // cmdConcrete
            // 
            this.cmdConcrete.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdConcrete.Enabled = false;
            this.cmdConcrete.Location = new System.Drawing.Point(541, 64);
            this.cmdConcrete.Name = "cmdConcrete";
            this.cmdConcrete.Size = new System.Drawing.Size(87, 45);
            this.cmdConcrete.TabIndex = 27;
            this.cmdConcrete.Text = "Generate Concrete";
            this.cmdConcrete.UseVisualStyleBackColor = true;
            this.cmdConcrete.Click += new System.EventHandler(this.cmdConcrete_Click);
            // 
            // cboUnitType
            // 
            this.cboUnitType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cboUnitType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnitType.FormattingEnabled = true;
            this.cboUnitType.Items.AddRange(new object[] {
            "English",
            "Metric"});
            this.cboUnitType.Location = new System.Drawing.Point(688, 33);
            this.cboUnitType.Name = "cboUnitType";
            this.cboUnitType.Size = new System.Drawing.Size(125, 24);
            this.cboUnitType.TabIndex = 30;
            this.cboUnitType.TabStop = false;
            this.cboUnitType.SelectedIndexChanged += new System.EventHandler(this.cboUnitType_SelectedIndexChanged);
            // 
            // txtEngineer
            // 
            this.txtEngineer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEngineer.AutoCompleteCustomSource.AddRange(new string[] {
            "Alex",
            "Jordan",
            "Taylor"});
            this.txtEngineer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtEngineer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtEngineer.Location = new System.Drawing.Point(89, 8);
            this.txtEngineer.MaxLength = 50;
            this.txtEngineer.Name = "txtEngineer";
            this.txtEngineer.Size = new System.Drawing.Size(255, 22);
            this.txtEngineer.TabIndex = 40;
            // 
            // lblEngineer
            // 
            this.lblEngineer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEngineer.AutoSize = true;
            this.lblEngineer.Location = new System.Drawing.Point(6, 11);
            this.lblEngineer.Name = "lblEngineer";
            this.lblEngineer.Size = new System.Drawing.Size(74, 16);
            this.lblEngineer.TabIndex = 39;
            this.lblEngineer.Text = "Engineer:";
            // 
            // tucLastDepth
            // 
            this.tucLastDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tucLastDepth.AssociatedUnitLabel = this.lblLastDepth;
            this.tucLastDepth.CurrentUnitType = MeasurementUnits.English;
            this.tucLastDepth.ForcePositive = true;
            this.tucLastDepth.Location = new System.Drawing.Point(245, 63);
            this.tucLastDepth.Name = "tucLastDepth";
            this.tucLastDepth.NumberFormat = "{0:0.##}";
            this.tucLastDepth.ReadOnly = true;
            this.tucLastDepth.Size = new System.Drawing.Size(99, 22);
            this.tucLastDepth.TabIndex = 23;
            this.tucLastDepth.TabStop = false;
            this.tucLastDepth.UnitFormat = "Last Depth of Embedment [<UNITS>]:";
            this.tucLastDepth.UnitsEnglish = "ft";
            this.tucLastDepth.UnitsMetric = "m";
            this.tucLastDepth.Value = double.NaN;
            this.tucLastDepth.ValueEnglish = double.NaN;
            this.tucLastDepth.ValueMetric = double.NaN;
            // 
            // tucDepth
            // 
            this.tucDepth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tucDepth.AssociatedUnitLabel = this.lblNewDepthUnits;
            this.tucDepth.CurrentUnitType = MeasurementUnits.English;
            this.tucDepth.ForcePositive = true;
            this.tucDepth.Location = new System.Drawing.Point(67, 32);
            this.tucDepth.Name = "tucDepth";
            this.tucDepth.NumberFormat = "{0:0.##}";
            this.tucDepth.Size = new System.Drawing.Size(100, 22);
            this.tucDepth.TabIndex = 1;
            this.tucDepth.UnitFormat = "New Depth of Embedment [<UNITS>]:";
            this.tucDepth.UnitsEnglish = "ft";
            this.tucDepth.UnitsMetric = "m";
            this.tucDepth.Value = double.NaN;
            this.tucDepth.ValueEnglish = double.NaN;
            this.tucDepth.ValueMetric = double.NaN;
            this.tucDepth.TextChanged += new System.EventHandler(this.tucDepth_TextChanged);
            // 
            // tucAboveGround
            // 
            this.tucAboveGround.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tucAboveGround.AssociatedUnitLabel = this.lblStickup;
            this.tucAboveGround.CurrentUnitType = MeasurementUnits.English;
            this.tucAboveGround.ForcePositive = true;
            this.tucAboveGround.Location = new System.Drawing.Point(245, 33);
            this.tucAboveGround.Name = "tucAboveGround";
            this.tucAboveGround.NumberFormat = "{0:0.##}";
            this.tucAboveGround.ReadOnly = true;
            this.tucAboveGround.Size = new System.Drawing.Size(99, 22);
            this.tucAboveGround.TabIndex = 11;
            this.tucAboveGround.TabStop = false;
            this.tucAboveGround.UnitFormat = "Stick up Above Ground [<UNITS>]:";
            this.tucAboveGround.UnitsEnglish = "ft";
            this.tucAboveGround.UnitsMetric = "m";
            this.tucAboveGround.Value = double.NaN;
            this.tucAboveGround.ValueEnglish = double.NaN;
            this.tucAboveGround.ValueMetric = double.NaN;
            this.tucAboveGround.TextChanged += new System.EventHandler(this.txtAboveGround_TextChanged);
            // 
            // tucDiameter
            // 
            this.tucDiameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tucDiameter.AssociatedUnitLabel = this.lblDiameter;
            this.tucDiameter.CurrentUnitType = MeasurementUnits.English;
            this.tucDiameter.ForcePositive = true;
            this.tucDiameter.Location = new System.Drawing.Point(245, 3);
            this.tucDiameter.Name = "tucDiameter";
            this.tucDiameter.NumberFormat = "{0:0.##}";
            this.tucDiameter.ReadOnly = true;
            this.tucDiameter.Size = new System.Drawing.Size(99, 22);
            this.tucDiameter.TabIndex = 10;
            this.tucDiameter.TabStop = false;
            this.tucDiameter.UnitFormat = "Diameter of Drilled Shaft [<UNITS>]:";
            this.tucDiameter.UnitsEnglish = "ft";
            this.tucDiameter.UnitsMetric = "m";
            this.tucDiameter.Value = double.NaN;
            this.tucDiameter.ValueEnglish = double.NaN;
            this.tucDiameter.ValueMetric = double.NaN;
            // 
            // btnReportSettings
            // 
            this.btnReportSettings.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnReportSettings.AutoSize = true;
            this.btnReportSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnReportSettings.Location = new System.Drawing.Point(396, 31);
            this.btnReportSettings.Name = "btnReportSettings";
            this.btnReportSettings.Size = new System.Drawing.Size(74, 25);
            this.btnReportSettings.TabIndex = 41;
            this.btnReportSettings.Text = "Settings";
            this.btnReportSettings.UseVisualStyleBackColor = true;
            this.btnReportSettings.Click += new System.EventHandler(this.btnReportSettings_Click);
            // 
            // validationDisplay
            // 
            this.validationDisplay.AllowWebBrowserDrop = false;
            this.validationDisplay.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.validationDisplay.IsWebBrowserContextMenuEnabled = false;
            this.validationDisplay.Location = new System.Drawing.Point(0, 633);
            this.validationDisplay.MinimumSize = new System.Drawing.Size(20, 20);
            this.validationDisplay.Name = "validationDisplay";
            this.validationDisplay.Size = new System.Drawing.Size(869, 108);
            this.validationDisplay.TabIndex = 42;
            // 
            // Top_tableLayoutPanel3
            // 
            this.Top_tableLayoutPanel3.ColumnCount = 2;
            this.Top_tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Top_tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.Top_tableLayoutPanel3.Controls.Add(this.Top_tableLayoutPanel4, 0, 0);
            this.Top_tableLayoutPanel3.Controls.Add(this.Top_tableLayoutPanel1, 1, 0);
            this.Top_tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.Top_tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.Top_tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.Top_tableLayoutPanel3.Name = "Top_tableLayoutPanel3";
            this.Top_tableLayoutPanel3.RowCount = 1;
            this.Top_tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Top_tableLayoutPanel3.Size = new System.Drawing.Size(869, 127);
            this.Top_tableLayoutPanel3.TabIndex = 45;
            // 
            // Top_tableLayoutPanel4
            // 
            this.Top_tableLayoutPanel4.ColumnCount = 1;
            this.Top_tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Top_tableLayoutPanel4.Controls.Add(this.Top_tableLayoutPanel5, 0, 1);
            this.Top_tableLayoutPanel4.Controls.Add(this.Top_tableLayoutPanel6, 0, 0);
            this.Top_tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Top_tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.Top_tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.Top_tableLayoutPanel4.Name = "Top_tableLayoutPanel4";
            this.Top_tableLayoutPanel4.RowCount = 2;
            this.Top_tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.Top_tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.Top_tableLayoutPanel4.Size = new System.Drawing.Size(347, 127);
            this.Top_tableLayoutPanel4.TabIndex = 0;
            // 
            // Top_tableLayoutPanel5
            // 
            this.Top_tableLayoutPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Top_tableLayoutPanel5.AutoScroll = true;
            this.Top_tableLayoutPanel5.AutoSize = true;
            this.Top_tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Top_tableLayoutPanel5.ColumnCount = 2;
            this.Top_tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.Top_tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.Top_tableLayoutPanel5.Controls.Add(this.lblDiameter, 0, 0);
            this.Top_tableLayoutPanel5.Controls.Add(this.tucDiameter, 1, 0);
            this.Top_tableLayoutPanel5.Controls.Add(this.lblStickup, 0, 1);
            this.Top_tableLayoutPanel5.Controls.Add(this.tucAboveGround, 1, 1);
            this.Top_tableLayoutPanel5.Controls.Add(this.lblLastDepth, 0, 2);
            this.Top_tableLayoutPanel5.Controls.Add(this.tucLastDepth, 1, 2);
            this.Top_tableLayoutPanel5.Location = new System.Drawing.Point(0, 38);
            this.Top_tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.Top_tableLayoutPanel5.Name = "Top_tableLayoutPanel5";
            this.Top_tableLayoutPanel5.RowCount = 3;
            this.Top_tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.92504F));
            this.Top_tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Top_tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.07497F));
            this.Top_tableLayoutPanel5.Size = new System.Drawing.Size(347, 89);
            this.Top_tableLayoutPanel5.TabIndex = 1;
            // 
            // Top_tableLayoutPanel6
            // 
            this.Top_tableLayoutPanel6.ColumnCount = 2;
            this.Top_tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Top_tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.Top_tableLayoutPanel6.Controls.Add(this.lblEngineer, 0, 0);
            this.Top_tableLayoutPanel6.Controls.Add(this.txtEngineer, 1, 0);
            this.Top_tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Top_tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.Top_tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.Top_tableLayoutPanel6.Name = "Top_tableLayoutPanel6";
            this.Top_tableLayoutPanel6.RowCount = 1;
            this.Top_tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Top_tableLayoutPanel6.Size = new System.Drawing.Size(347, 38);
            this.Top_tableLayoutPanel6.TabIndex = 2;
            // 
            // Top_tableLayoutPanel1
            // 
            this.Top_tableLayoutPanel1.ColumnCount = 1;
            this.Top_tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Top_tableLayoutPanel1.Controls.Add(this.Top_tableLayoutPanel2, 0, 0);
            this.Top_tableLayoutPanel1.Controls.Add(this.txtMessage, 0, 2);
            this.Top_tableLayoutPanel1.Controls.Add(this.Top_tableLayoutPanel7, 0, 1);
            this.Top_tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Top_tableLayoutPanel1.Location = new System.Drawing.Point(347, 0);
            this.Top_tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.Top_tableLayoutPanel1.Name = "Top_tableLayoutPanel1";
            this.Top_tableLayoutPanel1.RowCount = 3;
            this.Top_tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Top_tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.Top_tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.Top_tableLayoutPanel1.Size = new System.Drawing.Size(522, 127);
            this.Top_tableLayoutPanel1.TabIndex = 1;
            // 
            // Top_tableLayoutPanel2
            // 
            this.Top_tableLayoutPanel2.ColumnCount = 2;
            this.Top_tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.Top_tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Top_tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.Top_tableLayoutPanel2.Controls.Add(this.lblRunNumber, 1, 0);
            this.Top_tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Top_tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.Top_tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.Top_tableLayoutPanel2.Name = "Top_tableLayoutPanel2";
            this.Top_tableLayoutPanel2.RowCount = 1;
            this.Top_tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Top_tableLayoutPanel2.Size = new System.Drawing.Size(522, 31);
            this.Top_tableLayoutPanel2.TabIndex = 0;
            // 
            // Top_tableLayoutPanel7
            // 
            this.Top_tableLayoutPanel7.ColumnCount = 2;
            this.Top_tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.Top_tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.Top_tableLayoutPanel7.Controls.Add(this.label13, 0, 0);
            this.Top_tableLayoutPanel7.Controls.Add(this.label21, 0, 1);
            this.Top_tableLayoutPanel7.Controls.Add(this.txtControllingLoad, 1, 0);
            this.Top_tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Top_tableLayoutPanel7.Location = new System.Drawing.Point(0, 31);
            this.Top_tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.Top_tableLayoutPanel7.Name = "Top_tableLayoutPanel7";
            this.Top_tableLayoutPanel7.RowCount = 2;
            this.Top_tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Top_tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Top_tableLayoutPanel7.Size = new System.Drawing.Size(522, 44);
            this.Top_tableLayoutPanel7.TabIndex = 20;
            // 
            // Bottom_tableLayoutPanel1
            // 
            this.Bottom_tableLayoutPanel1.AutoSize = true;
            this.Bottom_tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Bottom_tableLayoutPanel1.ColumnCount = 5;
            this.Bottom_tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.Bottom_tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.Bottom_tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.Bottom_tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.Bottom_tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.Bottom_tableLayoutPanel1.Controls.Add(this.lbUnits, 4, 0);
            this.Bottom_tableLayoutPanel1.Controls.Add(this.groupBox2, 3, 0);
            this.Bottom_tableLayoutPanel1.Controls.Add(this.cboUnitType, 4, 1);
            this.Bottom_tableLayoutPanel1.Controls.Add(this.lblNewDepthUnits, 0, 0);
            this.Bottom_tableLayoutPanel1.Controls.Add(this.cmdClose, 4, 2);
            this.Bottom_tableLayoutPanel1.Controls.Add(this.btnReportSettings, 2, 1);
            this.Bottom_tableLayoutPanel1.Controls.Add(this.cmdConcrete, 3, 2);
            this.Bottom_tableLayoutPanel1.Controls.Add(this.tucDepth, 0, 1);
            this.Bottom_tableLayoutPanel1.Controls.Add(this.cmdReport, 2, 2);
            this.Bottom_tableLayoutPanel1.Controls.Add(this.cmdPlot, 1, 2);
            this.Bottom_tableLayoutPanel1.Controls.Add(this.cmdRun, 0, 2);
            this.Bottom_tableLayoutPanel1.Controls.Add(this.chkPlots, 2, 0);
            this.Bottom_tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Bottom_tableLayoutPanel1.Location = new System.Drawing.Point(0, 519);
            this.Bottom_tableLayoutPanel1.Name = "Bottom_tableLayoutPanel1";
            this.Bottom_tableLayoutPanel1.RowCount = 3;
            this.Bottom_tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Bottom_tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.Bottom_tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.Bottom_tableLayoutPanel1.Size = new System.Drawing.Size(869, 114);
            this.Bottom_tableLayoutPanel1.TabIndex = 46;
            // 
            // lbUnits
            // 
            this.lbUnits.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbUnits.AutoSize = true;
            this.lbUnits.Location = new System.Drawing.Point(729, 6);
            this.lbUnits.Name = "lbUnits";
            this.lbUnits.Size = new System.Drawing.Size(43, 16);
            this.lbUnits.TabIndex = 47;
            this.lbUnits.Text = "Units";
            // 
            // groupBox2
            // 
            this.groupBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.ForeColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Location = new System.Drawing.Point(537, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox2.Size = new System.Drawing.Size(89, 21);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            // 
            // frmAnalysis
            // 
            this.AcceptButton = this.cmdRun;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(869, 741);
            this.ControlBox = false;
            this.Controls.Add(this.Top_tableLayoutPanel3);
            this.Controls.Add(this.Bottom_tableLayoutPanel1);
            this.Controls.Add(this.validationDisplay);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAnalysis";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Run Analysis";
            this.Activated += new System.EventHandler(this.frmAnalysis_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAnalysis_FormClosing);
            this.Load += new System.EventHandler(this.frmAnalysis_Load);
            this.VisibleChanged += new System.EventHandler(this.frmAnalysis_VisibleChanged);
            this.Resize += new System.EventHandler(this.frmAnalysis_Resize);
            this.Top_tableLayoutPanel3.ResumeLayout(false);
            this.Top_tableLayoutPanel4.ResumeLayout(false);
            this.Top_tableLayoutPanel4.PerformLayout();
            this.Top_tableLayoutPanel5.ResumeLayout(false);
            this.Top_tableLayoutPanel5.PerformLayout();
            this.Top_tableLayoutPanel6.ResumeLayout(false);
            this.Top_tableLayoutPanel6.PerformLayout();
            this.Top_tableLayoutPanel1.ResumeLayout(false);
            this.Top_tableLayoutPanel1.PerformLayout();
            this.Top_tableLayoutPanel2.ResumeLayout(false);
            this.Top_tableLayoutPanel2.PerformLayout();
            this.Top_tableLayoutPanel7.ResumeLayout(false);
            this.Top_tableLayoutPanel7.PerformLayout();
            this.Bottom_tableLayoutPanel1.ResumeLayout(false);
            this.Bottom_tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label lblRunNumber;
        protected System.Windows.Forms.Label lblDiameter;
        protected System.Windows.Forms.Label lblStickup;
        protected System.Windows.Forms.Label lblLastDepth;
        protected System.Windows.Forms.Label label13;
        protected TextBoxUnitConverter tucDiameter;
        protected TextBoxUnitConverter tucAboveGround;
        protected TextBoxUnitConverter tucDepth;
        protected System.Windows.Forms.Button cmdClose;
        protected System.Windows.Forms.Button cmdRun;
        protected System.Windows.Forms.Button cmdReport;
        protected System.Windows.Forms.TextBox txtMessage;
        protected System.Windows.Forms.Label label21;
        protected System.Windows.Forms.CheckBox chkPlots;
        protected System.Windows.Forms.Label lblNewDepthUnits;
        protected TextBoxUnitConverter tucLastDepth;
        protected System.Windows.Forms.Button cmdPlot;
        protected System.Windows.Forms.Button cmdConcrete;
        protected System.Windows.Forms.ComboBox cboUnitType;
        protected System.Windows.Forms.TextBox txtControllingLoad;
        protected System.Windows.Forms.TextBox txtEngineer;
        protected System.Windows.Forms.Label lblEngineer;
        protected System.Windows.Forms.Button btnReportSettings;
        protected ValidationMessageList validationDisplay;
        private System.Windows.Forms.TableLayoutPanel Top_tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel Top_tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel Top_tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel Top_tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel Top_tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel Top_tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel Top_tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel Bottom_tableLayoutPanel1;
        private System.Windows.Forms.Label lbUnits;
        protected System.Windows.Forms.GroupBox groupBox2;
    }
}
