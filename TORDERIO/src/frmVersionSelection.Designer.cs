namespace TORDERIO
{
    partial class frmVersionSelection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cmdMFAD;
        private System.Windows.Forms.Button cmdHFAD;
        private System.Windows.Forms.Button cmdTFAD;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button btnPurchase;
        private System.Windows.Forms.Timer tmrUpdateLicenseInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btn_View;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button Deactivate_button;
        private System.Windows.Forms.Button btn_Add_License;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVersionSelection));
            this.cmdMFAD = new System.Windows.Forms.Button();
            this.cmdHFAD = new System.Windows.Forms.Button();
            this.cmdTFAD = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.btnPurchase = new System.Windows.Forms.Button();
            this.tmrUpdateLicenseInfo = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_View = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Add_License = new System.Windows.Forms.Button();
            this.Deactivate_button = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdMFAD
            // 
            this.cmdMFAD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdMFAD.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMFAD.Location = new System.Drawing.Point(19, 3);
            this.cmdMFAD.Name = "cmdMFAD";
            this.cmdMFAD.Size = new System.Drawing.Size(173, 48);
            this.cmdMFAD.TabIndex = 0;
            this.cmdMFAD.Text = "&MFAD";
            this.cmdMFAD.UseVisualStyleBackColor = true;
            this.cmdMFAD.Click += new System.EventHandler(this.tool_Clicked);
            // 
            // cmdHFAD
            // 
            this.cmdHFAD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdHFAD.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHFAD.Location = new System.Drawing.Point(19, 58);
            this.cmdHFAD.Name = "cmdHFAD";
            this.cmdHFAD.Size = new System.Drawing.Size(173, 48);
            this.cmdHFAD.TabIndex = 1;
            this.cmdHFAD.Text = "&HFAD";
            this.cmdHFAD.UseVisualStyleBackColor = true;
            this.cmdHFAD.Click += new System.EventHandler(this.tool_Clicked);
            // 
            // cmdTFAD
            // 
            this.cmdTFAD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdTFAD.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdTFAD.Location = new System.Drawing.Point(19, 113);
            this.cmdTFAD.Name = "cmdTFAD";
            this.cmdTFAD.Size = new System.Drawing.Size(173, 48);
            this.cmdTFAD.TabIndex = 2;
            this.cmdTFAD.Text = "&TFAD";
            this.cmdTFAD.UseVisualStyleBackColor = true;
            this.cmdTFAD.Click += new System.EventHandler(this.tool_Clicked);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(117, 4);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPurchase.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPurchase.Location = new System.Drawing.Point(14, 4);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new System.Drawing.Size(75, 23);
            this.btnPurchase.TabIndex = 4;
            this.btnPurchase.Text = "&Purchase";
            this.btnPurchase.UseVisualStyleBackColor = true;
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // tmrUpdateLicenseInfo
            // 
            this.tmrUpdateLicenseInfo.Interval = 10000;
            this.tmrUpdateLicenseInfo.Tick += new System.EventHandler(this.tmrUpdateLicenseInfo_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cmdMFAD, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmdHFAD, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmdTFAD, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(212, 202);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnPurchase, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmdCancel, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 168);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(206, 31);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // btn_View
            // 
            this.btn_View.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_View.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_View.Location = new System.Drawing.Point(22, 3);
            this.btn_View.Name = "btn_View";
            this.btn_View.Size = new System.Drawing.Size(173, 48);
            this.btn_View.TabIndex = 5;
            this.btn_View.Text = "View License";
            this.btn_View.UseVisualStyleBackColor = true;
            this.btn_View.Click += new System.EventHandler(this.btn_View_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(4, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(231, 244);
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(223, 218);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Modules";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(223, 218);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "License";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.btn_View, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btn_Add_License, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.Deactivate_button, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(217, 212);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // btn_Add_License
            // 
            this.btn_Add_License.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Add_License.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Add_License.Location = new System.Drawing.Point(22, 58);
            this.btn_Add_License.Name = "btn_Add_License";
            this.btn_Add_License.Size = new System.Drawing.Size(173, 48);
            this.btn_Add_License.TabIndex = 8;
            this.btn_Add_License.Text = "Add License";
            this.btn_Add_License.UseVisualStyleBackColor = true;
            this.btn_Add_License.Click += new System.EventHandler(this.btn_Add_License_Click);
            // 
            // Deactivate_button
            // 
            this.Deactivate_button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Deactivate_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Deactivate_button.Location = new System.Drawing.Point(22, 113);
            this.Deactivate_button.Name = "Deactivate_button";
            this.Deactivate_button.Size = new System.Drawing.Size(173, 48);
            this.Deactivate_button.TabIndex = 7;
            this.Deactivate_button.Text = "Deactivate";
            this.Deactivate_button.UseVisualStyleBackColor = true;
            this.Deactivate_button.Click += new System.EventHandler(this.Deactivate_button_Click);
            // 
            // frmVersionSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(234, 247);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVersionSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tool Selection";
            this.Activated += new System.EventHandler(this.frmVersionSelection_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVersionSelection_FormClosing);
            this.Load += new System.EventHandler(this.frmVersionSelection_Load);
            this.VisibleChanged += new System.EventHandler(this.frmVersionSelection_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
