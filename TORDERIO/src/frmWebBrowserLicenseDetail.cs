/*
 * Shows a licence page's address as a link and opens it in the system's default browser when
 * clicked. If that fails, the error is logged and the address is shown in a message box so the
 * user can visit it by hand. The caller sets HTTPS_Address before showing the form, and OK closes
 * it through its DialogResult.
 */
using NLog;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// The online page of a licence, as a link opened in the system's web browser.
    /// </summary>
    public class frmWebBrowserLicenseDetail : Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        //---- Private Members ---------------------------------------------
        private LinkLabel lnkAddress;
        private Button cmdOK;

        //---- Constructor -------------------------------------------------
        public frmWebBrowserLicenseDetail()
        {
            InitializeComponent();
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
        }

        /// <summary>
        /// Address of the licence's page.
        /// </summary>
        public string HTTPS_Address
        {
            get { return lnkAddress.Text; }
            set { lnkAddress.Text = value; }
        }

        private void lnkAddress_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // UseShellExecute lets the shell hand the address to the default browser instead
                // of treating it as a file to run.
                Process.Start(new ProcessStartInfo(HTTPS_Address) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Could not open " + HTTPS_Address);
                MessageBox.Show(this, "The web page could not be opened. Please visit " + HTTPS_Address,
                    "License Details", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void InitializeComponent()
        {
            lnkAddress = new LinkLabel();
            cmdOK = new Button();
            SuspendLayout();

            lnkAddress.AutoEllipsis = true;
            lnkAddress.Location = new Point(12, 15);
            lnkAddress.Name = "lnkAddress";
            lnkAddress.Size = new Size(400, 40);
            lnkAddress.TabIndex = 0;
            lnkAddress.TabStop = true;
            lnkAddress.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkAddress_LinkClicked);

            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Location = new Point(337, 62);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(75, 23);
            cmdOK.TabIndex = 1;
            cmdOK.Text = "OK";

            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(424, 97);
            Controls.Add(lnkAddress);
            Controls.Add(cmdOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmWebBrowserLicenseDetail";
            StartPosition = FormStartPosition.CenterParent;
            Text = "License Details";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
