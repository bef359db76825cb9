/*
 * Dialog that edits the licence folder setting. It opens with the stored TORDERIO_LicensePath and
 * lets the user type or browse to a folder; OK checks the folder, then stores and saves it.
 * LicenseConfiguration.LicenseFolderPath then reads the new value and falls back to the settings
 * file's folder when it is empty.
 */
using NLog;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TORDERIO;

namespace CloudControlledNetworkLicensing
{
    /// <summary>
    /// Chooses the folder of the licence files, e.g. the shared folder of a network licence. An
    /// empty folder means the folder of the settings file.
    /// </summary>
    public class NetworkLicenseBrowseForm : Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        //---- Private Members ---------------------------------------------
        private Label lblLicensePath;
        private TextBox txtLicensePath;
        private Button cmdBrowse;
        private Button cmdOK;
        private Button cmdCancel;
        private FolderBrowserDialog fbdLicensePath;

        //---- Constructor -------------------------------------------------
        public NetworkLicenseBrowseForm()
        {
            InitializeComponent();
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
            txtLicensePath.Text = CSettings.Get.TORDERIO_LicensePath;
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            // The folder dialog starts at the typed path; cancelling it leaves the text unchanged.
            fbdLicensePath.SelectedPath = txtLicensePath.Text;
            if (fbdLicensePath.ShowDialog(this) == DialogResult.OK)
                txtLicensePath.Text = fbdLicensePath.SelectedPath;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            string folder = txtLicensePath.Text.Trim();
            // An empty entry is accepted without a check because it selects the settings folder; a
            // non-empty path must exist, or the form stays open.
            if (folder != "" && !Directory.Exists(folder))
            {
                MessageBox.Show(this, "The folder " + folder + " was not found.", "License Files Location", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            CSettings.Get.TORDERIO_LicensePath = folder;
            // The value is assigned before saving; if Save fails, the form stays open and shows
            // the settings file path.
            if (!CSettings.Get.Save())
            {
                MessageBox.Show(this, "The settings could not be saved to " + CSettingsManager.FilePath, "License Files Location", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The log shows the resolved folder, so an empty entry appears as the settings file's
            // folder.
            logger.Info("License files location set to " + LicenseConfiguration.LicenseFolderPath);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            lblLicensePath = new Label();
            txtLicensePath = new TextBox();
            cmdBrowse = new Button();
            cmdOK = new Button();
            cmdCancel = new Button();
            fbdLicensePath = new FolderBrowserDialog();
            SuspendLayout();

            lblLicensePath.AutoSize = true;
            lblLicensePath.Location = new Point(12, 9);
            lblLicensePath.Name = "lblLicensePath";
            lblLicensePath.Text = "Folder of the license files (empty: folder of the settings):";

            txtLicensePath.Location = new Point(12, 28);
            txtLicensePath.Name = "txtLicensePath";
            txtLicensePath.Size = new Size(319, 20);
            txtLicensePath.TabIndex = 0;

            cmdBrowse.Location = new Point(337, 26);
            cmdBrowse.Name = "cmdBrowse";
            cmdBrowse.Size = new Size(75, 23);
            cmdBrowse.TabIndex = 1;
            cmdBrowse.Text = "Browse...";
            cmdBrowse.Click += new EventHandler(cmdBrowse_Click);

            cmdOK.Location = new Point(256, 60);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(75, 23);
            cmdOK.TabIndex = 2;
            cmdOK.Text = "OK";
            cmdOK.Click += new EventHandler(cmdOK_Click);

            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(337, 60);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.TabIndex = 3;
            cmdCancel.Text = "Cancel";

            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(424, 95);
            Controls.Add(lblLicensePath);
            Controls.Add(txtLicensePath);
            Controls.Add(cmdBrowse);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NetworkLicenseBrowseForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "License Files Location";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
