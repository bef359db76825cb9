/*
 * Dialog for manual activation: the text box is filled from a chosen file or by pasting, and
 * Activate passes its trimmed content to ActivateLicenseFile. That helper saves the content with a
 * SampleLicensePC, loads the saved file back, and on success renames it if needed and closes the
 * form with OK. Any failure keeps the form open and shows the reason taken from the licence's
 * LastError.
 */
using com.garravan.Client.Sample;
using NLog;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CloudControlledNetworkLicensing
{
    /// <summary>
    /// Manual activation: the licence file obtained elsewhere (e.g. from the licence portal on
    /// another computer) is opened or pasted, saved into the licence folder and loaded. A file that
    /// does not load is removed again.
    /// </summary>
    public class ManualActivationForm : Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        //---- Private Members ---------------------------------------------
        private Label lblLicense;
        private TextBox txtLicense;
        private Button cmdOpenFile;
        private Button cmdActivate;
        private Button cmdCancel;
        private OpenFileDialog dlgOpenFile;

        //---- Constructor -------------------------------------------------
        public ManualActivationForm()
        {
            InitializeComponent();
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
        }

        private void cmdOpenFile_Click(object sender, EventArgs e)
        {
            // The file's text only fills the box; nothing is saved or activated until Activate is
            // pressed.
            if (dlgOpenFile.ShowDialog(this) == DialogResult.OK)
                txtLicense.Text = File.ReadAllText(dlgOpenFile.FileName);
        }

        private void cmdActivate_Click(object sender, EventArgs e)
        {
            string error;
            // On failure the form stays open with the text intact, so the user can correct it, try
            // again or cancel.
            if (ActivateLicenseFile(txtLicense.Text.Trim(), out error))
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            MessageBox.Show(this, "The license could not be activated." + Environment.NewLine + error, "Activate Manually", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Saves the licence file content into the licence folder and loads it; error tells why not.
        /// </summary>
        private static bool ActivateLicenseFile(string content, out string error)
        {
            SampleLicensePC license = new SampleLicensePC();
            if (!license.SaveLicenseFile(content))
            {
                error = license.LastError.ToString();
                logger.Warn("License file could not be saved: " + error);
                return false;
            }
            // Loading the file just saved checks that it is a usable licence; a file that fails to
            // load is deleted, so it does not stay in the licence folder.
            if (!license.LoadFile(license.FilePath))
            {
                error = license.LastError.ToString();
                logger.Warn("License file " + license.FilePath + " was not loaded: " + error);
                File.Delete(license.FilePath);
                return false;
            }
            license.ChangeFileNameIfNeeded(license.FilePath, false);
            logger.Info("License " + license.LicenseID + " activated manually");
            // An out parameter must be assigned on every path, so success reports an empty error
            // string.
            error = "";
            return true;
        }

        private void InitializeComponent()
        {
            lblLicense = new Label();
            txtLicense = new TextBox();
            cmdOpenFile = new Button();
            cmdActivate = new Button();
            cmdCancel = new Button();
            dlgOpenFile = new OpenFileDialog();
            SuspendLayout();

            lblLicense.AutoSize = true;
            lblLicense.Location = new Point(12, 9);
            lblLicense.Name = "lblLicense";
            lblLicense.Text = "Open the license file or paste its content:";

            txtLicense.Location = new Point(12, 28);
            txtLicense.Multiline = true;
            txtLicense.Name = "txtLicense";
            txtLicense.ScrollBars = ScrollBars.Vertical;
            txtLicense.Size = new Size(400, 150);
            txtLicense.TabIndex = 0;

            cmdOpenFile.Location = new Point(12, 188);
            cmdOpenFile.Name = "cmdOpenFile";
            cmdOpenFile.Size = new Size(100, 23);
            cmdOpenFile.TabIndex = 1;
            cmdOpenFile.Text = "Open File...";
            cmdOpenFile.Click += new EventHandler(cmdOpenFile_Click);

            cmdActivate.Location = new Point(256, 188);
            cmdActivate.Name = "cmdActivate";
            cmdActivate.Size = new Size(75, 23);
            cmdActivate.TabIndex = 2;
            cmdActivate.Text = "Activate";
            cmdActivate.Click += new EventHandler(cmdActivate_Click);

            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(337, 188);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.TabIndex = 3;
            cmdCancel.Text = "Cancel";

            dlgOpenFile.Filter = "License files (*.lfx)|*.lfx|All files (*.*)|*.*";
            dlgOpenFile.Title = "Open License File";

            CancelButton = cmdCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(424, 223);
            Controls.Add(lblLicense);
            Controls.Add(txtLicense);
            Controls.Add(cmdOpenFile);
            Controls.Add(cmdActivate);
            Controls.Add(cmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ManualActivationForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Activate Manually";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
