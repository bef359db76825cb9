/*
 * Shows one line for each loaded licence that has a licence object behind it, and deactivates the
 * selected one online after the user confirms. The constructor fills m_Licenses and the list box
 * in the same order, so a list index picks its licence directly. On failure, the licence's own
 * error text is logged and shown, and both lists stay as they are. On success, the entry leaves
 * both lists and the result is reported.
 */
using com.garravan.Client.Sample;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Lists the loaded software licences; the selected one is deactivated online, which frees its
    /// activation for another computer and deletes its licence file. The caller reloads the licences.
    /// </summary>
    public class frm_DeactivatingLicense : Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        //---- Private Members ---------------------------------------------
        private Label lblLicenses;
        private ListBox lstLicenses;
        private Button cmdDeactivate;
        private Button cmdClose;
        /// <summary>
        /// The licences in the order of lstLicenses.
        /// </summary>
        private readonly List<CLicenseInfo> m_Licenses;

        //---- Constructor -------------------------------------------------
        public frm_DeactivatingLicense()
        {
            InitializeComponent();
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
            // Entries with no Source are left out because deactivation works on that object, so
            // every line shown can be deactivated.
            m_Licenses = CToolControl.GetAllLicenseInformation().Where(i => i.Source != null).ToList();
            foreach (CLicenseInfo info in m_Licenses)
                lstLicenses.Items.Add(info.Tool + " - License " + info.KeyID + " (" + info.KeyType + ")");
        }

        private void cmdDeactivate_Click(object sender, EventArgs e)
        {
            // With nothing selected, SelectedIndex is -1 and the click does nothing.
            if (lstLicenses.SelectedIndex < 0)
                return;
            SampleLicense license = m_Licenses[lstLicenses.SelectedIndex].Source;
            if (MessageBox.Show(this, "Deactivate license " + license.LicenseID + " on this computer?", "Deactivate License",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            string error;
            if (!DeactivateLicense(license, out error))
            {
                MessageBox.Show(this, "The license could not be deactivated." + Environment.NewLine + error, "Deactivate License", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The same index is removed from both lists so they stay aligned. The licence entry
            // goes first because removing the list box item changes SelectedIndex.
            m_Licenses.RemoveAt(lstLicenses.SelectedIndex);
            lstLicenses.Items.RemoveAt(lstLicenses.SelectedIndex);
            MessageBox.Show(this, "License " + license.LicenseID + " was deactivated.", "Deactivate License", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Deactivates the licence online; error tells why not.
        /// </summary>
        private static bool DeactivateLicense(SampleLicense license, out string error)
        {
            if (license.DeactivateOnline())
            {
                logger.Info("License " + license.LicenseID + " deactivated");
                // error is an out parameter, so it must be set on success too; the caller reads it
                // only on failure.
                error = "";
                return true;
            }
            error = license.GenerateLicenseErrorString();
            logger.Warn("Deactivation of license " + license.LicenseID + " failed: " + error);
            return false;
        }

        private void InitializeComponent()
        {
            lblLicenses = new Label();
            lstLicenses = new ListBox();
            cmdDeactivate = new Button();
            cmdClose = new Button();
            SuspendLayout();

            lblLicenses.AutoSize = true;
            lblLicenses.Location = new Point(12, 9);
            lblLicenses.Name = "lblLicenses";
            lblLicenses.Text = "Software licenses on this computer:";

            lstLicenses.Location = new Point(12, 28);
            lstLicenses.Name = "lstLicenses";
            lstLicenses.Size = new Size(320, 108);
            lstLicenses.TabIndex = 0;

            cmdDeactivate.Location = new Point(176, 146);
            cmdDeactivate.Name = "cmdDeactivate";
            cmdDeactivate.Size = new Size(75, 23);
            cmdDeactivate.TabIndex = 1;
            cmdDeactivate.Text = "Deactivate";
            cmdDeactivate.Click += new EventHandler(cmdDeactivate_Click);

            cmdClose.DialogResult = DialogResult.Cancel;
            cmdClose.Location = new Point(257, 146);
            cmdClose.Name = "cmdClose";
            cmdClose.Size = new Size(75, 23);
            cmdClose.TabIndex = 2;
            cmdClose.Text = "Close";

            CancelButton = cmdClose;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(344, 181);
            Controls.Add(lblLicenses);
            Controls.Add(lstLicenses);
            Controls.Add(cmdDeactivate);
            Controls.Add(cmdClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frm_DeactivatingLicense";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Deactivate License";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
