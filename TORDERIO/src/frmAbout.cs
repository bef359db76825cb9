/*
 * Shows a fixed-size About box whose version label, left blank by the layout code, is filled in
 * from CSystemState once that code has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Help > About: the program's name and version.
    /// </summary>
    public class frmAbout : Form
    {
        private Label lblName;
        private Label lblVersion;
        private Button cmdOK;

        public frmAbout()
        {
            InitializeComponent();
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
            lblVersion.Text = "Version " + CSystemState.GetVersionString(4) + (CSystemState.IsBetaRelease ? " (beta)" : "");
        }

        private void InitializeComponent()
        {
            lblName = new Label();
            lblVersion = new Label();
            cmdOK = new Button();
            SuspendLayout();

            lblName.AutoSize = true;
            lblName.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            lblName.Location = new Point(20, 20);
            lblName.Name = "lblName";
            lblName.Text = "TORDERIO Tools";

            lblVersion.AutoSize = true;
            lblVersion.Location = new Point(22, 60);
            lblVersion.Name = "lblVersion";

            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Location = new Point(197, 95);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(75, 23);
            cmdOK.Text = "OK";

            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 130);
            Controls.Add(lblName);
            Controls.Add(lblVersion);
            Controls.Add(cmdOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAbout";
            StartPosition = FormStartPosition.CenterParent;
            Text = "About TORDERIO Tools";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
