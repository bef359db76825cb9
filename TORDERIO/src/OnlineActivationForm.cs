/*
 * Dialog for online activation. Activate parses the licence ID as an integer, passes it with the
 * password to SampleLicensePC.ActivateOnline and stores the outcome in the public successful
 * field. On success the form closes with OK. On failure it stays open and shows the licence's
 * error string, so the user can retry or cancel.
 */
using com.garravan.Client.Sample;
using NLog;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CloudControlledNetworkLicensing
{
    /// <summary>
    /// Activates a software licence online with its licence ID and password. The licence server
    /// writes the licence file into the licence folder; successful tells the caller to reload.
    /// </summary>
    public class OnlineActivationForm : Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        //---- Private Members ---------------------------------------------
        private Label lblLicenseID;
        private TextBox txtLicenseID;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button cmdActivate;
        private Button cmdCancel;

        /// <summary>
        /// True once a licence was activated.
        /// </summary>
        public bool successful;

        //---- Constructor -------------------------------------------------
        public OnlineActivationForm(Form owner)
        {
            InitializeComponent();
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
            this.Owner = owner;
        }

        private void cmdActivate_Click(object sender, EventArgs e)
        {
            int licenseId;
            // Spaces are trimmed first, so " 42 " parses as 42; a non-numeric ID such as "42a", or
            // an empty box, stops here before any server call.
            if (!int.TryParse(txtLicenseID.Text.Trim(), out licenseId))
            {
                MessageBox.Show(this, "The license ID must be a number.", "Activate Online", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The kind of licence is only known from the file the server sends; the reload that
            // follows reads it with the licence class of its kind.
            SampleLicensePC license = new SampleLicensePC();
            // The wait cursor covers the call to the licence server, which runs on the UI thread
            // inside this click handler.
            Cursor = Cursors.WaitCursor;
            // successful holds the result of the latest attempt, and callers read it after the
            // dialog closes.
            successful = license.ActivateOnline(licenseId, txtPassword.Text);
            Cursor = Cursors.Default;
            if (!successful)
            {
                string error = license.GenerateLicenseErrorString();
                logger.Warn("Activation of license " + licenseId + " failed: " + error);
                MessageBox.Show(this, "The license could not be activated." + Environment.NewLine + error, "Activate Online", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            logger.Info("License " + licenseId + " activated");
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            lblLicenseID = new Label();
            txtLicenseID = new TextBox();
            lblPassword = new Label();
            txtPassword = new TextBox();
            cmdActivate = new Button();
            cmdCancel = new Button();
            SuspendLayout();

            lblLicenseID.AutoSize = true;
            lblLicenseID.Location = new Point(12, 15);
            lblLicenseID.Name = "lblLicenseID";
            lblLicenseID.Text = "License ID:";

            txtLicenseID.Location = new Point(90, 12);
            txtLicenseID.Name = "txtLicenseID";
            txtLicenseID.Size = new Size(200, 20);
            txtLicenseID.TabIndex = 0;

            lblPassword.AutoSize = true;
            lblPassword.Location = new Point(12, 41);
            lblPassword.Name = "lblPassword";
            lblPassword.Text = "Password:";

            txtPassword.Location = new Point(90, 38);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new Size(200, 20);
            txtPassword.TabIndex = 1;
            txtPassword.UseSystemPasswordChar = true;

            cmdActivate.Location = new Point(134, 70);
            cmdActivate.Name = "cmdActivate";
            cmdActivate.Size = new Size(75, 23);
            cmdActivate.TabIndex = 2;
            cmdActivate.Text = "Activate";
            cmdActivate.Click += new EventHandler(cmdActivate_Click);

            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(215, 70);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.TabIndex = 3;
            cmdCancel.Text = "Cancel";

            AcceptButton = cmdActivate;
            CancelButton = cmdCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(302, 105);
            Controls.Add(lblLicenseID);
            Controls.Add(txtLicenseID);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(cmdActivate);
            Controls.Add(cmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OnlineActivationForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Activate Online";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
