/*
 * Shows a read-only text listing what a support request should include (version, active tool,
 * database path and log file path), with a button that opens the support web page. OK closes the
 * dialog through its DialogResult.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Help > Technical Support: what to send with a support request (version, tool, log file)
    /// and a link to the support web page.
    /// </summary>
    public class frmSupport : Form
    {
        private TextBox txtDetails;
        private Button cmdWebPage;
        private Button cmdOK;

        public frmSupport()
        {
            InitializeComponent();
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
            // The text is built only here, so it shows the tool and database as they were when the
            // form was created. The log path is taken from the application's base directory.
            txtDetails.Text = "Please include the following with a support request:" + Environment.NewLine + Environment.NewLine +
                "Version: " + CSystemState.GetVersionString(4) + Environment.NewLine +
                "Tool: " + CToolControl.ActiveToolName + Environment.NewLine +
                "Database: " + CSettings.Get.DBPath + Environment.NewLine +
                "Log file: " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TORDERIO.log");
        }

        private void cmdWebPage_Click(object sender, EventArgs e)
        {
            CSystemState.OpenValvaLioWebpage();
        }

        private void InitializeComponent()
        {
            txtDetails = new TextBox();
            cmdWebPage = new Button();
            cmdOK = new Button();
            SuspendLayout();

            txtDetails.Location = new Point(12, 12);
            txtDetails.Multiline = true;
            txtDetails.Name = "txtDetails";
            txtDetails.ReadOnly = true;
            txtDetails.ScrollBars = ScrollBars.Vertical;
            txtDetails.Size = new Size(400, 130);

            cmdWebPage.Location = new Point(12, 152);
            cmdWebPage.Name = "cmdWebPage";
            cmdWebPage.Size = new Size(150, 23);
            cmdWebPage.Text = "Support Web Page";
            cmdWebPage.Click += new EventHandler(cmdWebPage_Click);

            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Location = new Point(337, 152);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(75, 23);
            cmdOK.Text = "OK";

            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(424, 187);
            Controls.Add(txtDetails);
            Controls.Add(cmdWebPage);
            Controls.Add(cmdOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSupport";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Technical Support";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
