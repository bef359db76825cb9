namespace TORDERIO
{
    partial class frmLoadBase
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
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlName = new System.Windows.Forms.Panel();
            this.lblLoadName = new System.Windows.Forms.Label();
            this.txtLoadName = new System.Windows.Forms.TextBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnImportText = new System.Windows.Forms.Button();
            this.grpUnits = new System.Windows.Forms.GroupBox();
            this.cboUnitType = new System.Windows.Forms.ComboBox();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.validationDisplay = new ValidationMessageList();
            this.ofdOpenXML = new System.Windows.Forms.OpenFileDialog();
            this.pnlMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpUnits.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tableLayoutPanel1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(979, 383);
            this.pnlMain.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlButtons, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(979, 383);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlName
            // 
            this.pnlName.Controls.Add(this.lblLoadName);
            this.pnlName.Controls.Add(this.txtLoadName);
            this.pnlName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlName.Location = new System.Drawing.Point(3, 3);
            this.pnlName.Name = "pnlName";
            this.pnlName.Size = new System.Drawing.Size(973, 37);
            this.pnlName.TabIndex = 0;
            // 
            // lblLoadName
            // 
            this.lblLoadName.AutoSize = true;
            this.lblLoadName.Location = new System.Drawing.Point(8, 12);
            this.lblLoadName.Name = "lblLoadName";
            this.lblLoadName.Size = new System.Drawing.Size(130, 16);
            this.lblLoadName.TabIndex = 0;
            this.lblLoadName.Text = "Applied Load Name:";
            // 
            // txtLoadName
            // 
            this.txtLoadName.Location = new System.Drawing.Point(170, 9);
            this.txtLoadName.MaxLength = 50;
            this.txtLoadName.Name = "txtLoadName";
            this.txtLoadName.Size = new System.Drawing.Size(300, 22);
            this.txtLoadName.TabIndex = 1;
            this.txtLoadName.TextChanged += new System.EventHandler(this.txtLoadName_TextChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnImport);
            this.pnlButtons.Controls.Add(this.btnImportText);
            this.pnlButtons.Controls.Add(this.grpUnits);
            this.pnlButtons.Controls.Add(this.cmdOk);
            this.pnlButtons.Controls.Add(this.cmdCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(3, 326);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(973, 54);
            this.pnlButtons.TabIndex = 3;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(8, 20);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(120, 25);
            this.btnImport.TabIndex = 10;
            this.btnImport.Text = "Import File...";
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // btnImportText
            // 
            this.btnImportText.Location = new System.Drawing.Point(136, 20);
            this.btnImportText.Name = "btnImportText";
            this.btnImportText.Size = new System.Drawing.Size(120, 25);
            this.btnImportText.TabIndex = 11;
            this.btnImportText.Text = "Import";
            this.btnImportText.UseVisualStyleBackColor = true;
            this.btnImportText.Click += new System.EventHandler(this.btnImportText_Click);
            // 
            // grpUnits
            // 
            this.grpUnits.Controls.Add(this.cboUnitType);
            this.grpUnits.Location = new System.Drawing.Point(420, 2);
            this.grpUnits.Name = "grpUnits";
            this.grpUnits.Size = new System.Drawing.Size(180, 52);
            this.grpUnits.TabIndex = 12;
            this.grpUnits.TabStop = false;
            this.grpUnits.Text = "Units";
            // 
            // cboUnitType
            // 
            this.cboUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnitType.FormattingEnabled = true;
            this.cboUnitType.Items.AddRange(new object[] {
            "English",
            "Metric"});
            this.cboUnitType.Location = new System.Drawing.Point(6, 19);
            this.cboUnitType.Name = "cboUnitType";
            this.cboUnitType.Size = new System.Drawing.Size(124, 24);
            this.cboUnitType.TabIndex = 0;
            this.cboUnitType.TabStop = false;
            this.cboUnitType.SelectedIndexChanged += new System.EventHandler(this.cboUnitType_SelectedIndexChanged);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(790, 20);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 25);
            this.cmdOk.TabIndex = 13;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(880, 20);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.TabIndex = 14;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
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
            this.validationDisplay.TabIndex = 1;
            // 
            // ofdOpenXML
            // 
            this.ofdOpenXML.Filter = "Load Files (*.xml;*.csv;*.xls;*.xlsx)|*.xml;*.csv;*.xls;*.xlsx|All Files (*.*)|*.*";
            this.ofdOpenXML.Title = "Import Applied Loads";
            // 
            // frmLoadBase
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            // Set after CancelButton, which would make it Cancel: on Mono a button's DialogResult
            // closes the dialog before cmdCancel_Click runs, which then ran a second time from FormClosing.
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ClientSize = new System.Drawing.Size(979, 442);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.validationDisplay);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoadBase";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Applied Load Data";
            this.Activated += new System.EventHandler(this.frmLoadBase_Activated);
            this.VisibleChanged += new System.EventHandler(this.frmLoadBase_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLoadBase_FormClosing);
            this.grpUnits.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Panel pnlMain;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.Label lblLoadName;
        protected System.Windows.Forms.TextBox txtLoadName;
        private System.Windows.Forms.Panel pnlButtons;
        protected System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnImportText;
        private System.Windows.Forms.GroupBox grpUnits;
        protected System.Windows.Forms.ComboBox cboUnitType;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdCancel;
        protected ValidationMessageList validationDisplay;
        protected System.Windows.Forms.OpenFileDialog ofdOpenXML;
    }
}
