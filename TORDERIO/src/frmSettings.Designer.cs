namespace TORDERIO
{
    partial class frmSettings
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
            this.lblDatabase = new System.Windows.Forms.Label();
            this.txtDBPath = new System.Windows.Forms.TextBox();
            this.cmdOpenDatabase = new System.Windows.Forms.Button();
            this.cmdNewDatabase = new System.Windows.Forms.Button();
            this.lblUnits = new System.Windows.Forms.Label();
            this.cboUnits = new System.Windows.Forms.ComboBox();
            this.lblEngineerName = new System.Windows.Forms.Label();
            this.txtEngineerName = new System.Windows.Forms.TextBox();
            this.lblDocType = new System.Windows.Forms.Label();
            this.cboDocType = new System.Windows.Forms.ComboBox();
            this.lblLicensePath = new System.Windows.Forms.Label();
            this.txtLicensePath = new System.Windows.Forms.TextBox();
            this.cmdBrowseLicensePath = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.fbdLicensePath = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lblDatabase
            // 
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Location = new System.Drawing.Point(12, 18);
            this.lblDatabase.Text = "Database:";
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.TabIndex = 0;
            // 
            // txtDBPath
            // 
            this.txtDBPath.Location = new System.Drawing.Point(130, 15);
            this.txtDBPath.ReadOnly = true;
            this.txtDBPath.Size = new System.Drawing.Size(290, 20);
            this.txtDBPath.Name = "txtDBPath";
            this.txtDBPath.TabIndex = 1;
            // 
            // cmdOpenDatabase
            // 
            this.cmdOpenDatabase.Location = new System.Drawing.Point(428, 14);
            this.cmdOpenDatabase.Size = new System.Drawing.Size(75, 23);
            this.cmdOpenDatabase.Text = "Open...";
            this.cmdOpenDatabase.UseVisualStyleBackColor = true;
            this.cmdOpenDatabase.Name = "cmdOpenDatabase";
            this.cmdOpenDatabase.TabIndex = 2;
            this.cmdOpenDatabase.Click += new System.EventHandler(this.cmdOpenDatabase_Click);
            // 
            // cmdNewDatabase
            // 
            this.cmdNewDatabase.Location = new System.Drawing.Point(509, 14);
            this.cmdNewDatabase.Size = new System.Drawing.Size(75, 23);
            this.cmdNewDatabase.Text = "New...";
            this.cmdNewDatabase.UseVisualStyleBackColor = true;
            this.cmdNewDatabase.Name = "cmdNewDatabase";
            this.cmdNewDatabase.TabIndex = 3;
            this.cmdNewDatabase.Click += new System.EventHandler(this.cmdNewDatabase_Click);
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(12, 53);
            this.lblUnits.Text = "Units:";
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.TabIndex = 4;
            // 
            // cboUnits
            // 
            this.cboUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnits.FormattingEnabled = true;
            this.cboUnits.Items.AddRange(new object[] {
            "Use Project Settings",
            "English",
            "Metric"});
            this.cboUnits.Location = new System.Drawing.Point(130, 50);
            this.cboUnits.Size = new System.Drawing.Size(160, 21);
            this.cboUnits.Name = "cboUnits";
            this.cboUnits.TabIndex = 5;
            // 
            // lblEngineerName
            // 
            this.lblEngineerName.AutoSize = true;
            this.lblEngineerName.Location = new System.Drawing.Point(12, 88);
            this.lblEngineerName.Text = "Engineer's name:";
            this.lblEngineerName.Name = "lblEngineerName";
            this.lblEngineerName.TabIndex = 6;
            // 
            // txtEngineerName
            // 
            this.txtEngineerName.Location = new System.Drawing.Point(130, 85);
            this.txtEngineerName.Size = new System.Drawing.Size(290, 20);
            this.txtEngineerName.Name = "txtEngineerName";
            this.txtEngineerName.TabIndex = 7;
            // 
            // lblDocType
            // 
            this.lblDocType.AutoSize = true;
            this.lblDocType.Location = new System.Drawing.Point(12, 123);
            this.lblDocType.Text = "Default report type:";
            this.lblDocType.Name = "lblDocType";
            this.lblDocType.TabIndex = 8;
            // 
            // cboDocType
            // 
            this.cboDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDocType.FormattingEnabled = true;
            this.cboDocType.Location = new System.Drawing.Point(130, 120);
            this.cboDocType.Size = new System.Drawing.Size(290, 21);
            this.cboDocType.Name = "cboDocType";
            this.cboDocType.TabIndex = 9;
            // 
            // lblLicensePath
            // 
            this.lblLicensePath.AutoSize = true;
            this.lblLicensePath.Location = new System.Drawing.Point(12, 158);
            this.lblLicensePath.Text = "License file folder:";
            this.lblLicensePath.Name = "lblLicensePath";
            this.lblLicensePath.TabIndex = 10;
            // 
            // txtLicensePath
            // 
            this.txtLicensePath.Location = new System.Drawing.Point(130, 155);
            this.txtLicensePath.Size = new System.Drawing.Size(290, 20);
            this.txtLicensePath.Name = "txtLicensePath";
            this.txtLicensePath.TabIndex = 11;
            // 
            // cmdBrowseLicensePath
            // 
            this.cmdBrowseLicensePath.Location = new System.Drawing.Point(428, 154);
            this.cmdBrowseLicensePath.Size = new System.Drawing.Size(75, 23);
            this.cmdBrowseLicensePath.Text = "Browse...";
            this.cmdBrowseLicensePath.UseVisualStyleBackColor = true;
            this.cmdBrowseLicensePath.Name = "cmdBrowseLicensePath";
            this.cmdBrowseLicensePath.TabIndex = 12;
            this.cmdBrowseLicensePath.Click += new System.EventHandler(this.cmdBrowseLicensePath_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(428, 195);
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.TabIndex = 13;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(509, 195);
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.TabIndex = 14;
            // 
            // fbdLicensePath
            // 
            this.fbdLicensePath.Description = "Folder holding the license files";
            // 
            // frmSettings
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(596, 230);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdBrowseLicensePath);
            this.Controls.Add(this.txtLicensePath);
            this.Controls.Add(this.lblLicensePath);
            this.Controls.Add(this.cboDocType);
            this.Controls.Add(this.lblDocType);
            this.Controls.Add(this.txtEngineerName);
            this.Controls.Add(this.lblEngineerName);
            this.Controls.Add(this.cboUnits);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.cmdNewDatabase);
            this.Controls.Add(this.cmdOpenDatabase);
            this.Controls.Add(this.txtDBPath);
            this.Controls.Add(this.lblDatabase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Design Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.TextBox txtDBPath;
        private System.Windows.Forms.Button cmdOpenDatabase;
        private System.Windows.Forms.Button cmdNewDatabase;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.ComboBox cboUnits;
        private System.Windows.Forms.Label lblEngineerName;
        private System.Windows.Forms.TextBox txtEngineerName;
        private System.Windows.Forms.Label lblDocType;
        private System.Windows.Forms.ComboBox cboDocType;
        private System.Windows.Forms.Label lblLicensePath;
        private System.Windows.Forms.TextBox txtLicensePath;
        private System.Windows.Forms.Button cmdBrowseLicensePath;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.FolderBrowserDialog fbdLicensePath;
    }
}
