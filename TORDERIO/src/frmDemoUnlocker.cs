/*
 * Takes an unlock key, typed in upper case, and decodes it with CDemoUnlockGen.KeyToData. When it
 * decodes, the key is saved in the settings' licence override list under its first decoded value.
 * The OK handler reports the outcome and closes the dialog only on success, while Cancel closes it
 * through its DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Help > Unlock Trial Features: takes an unlock key, checks it with CDemoUnlockGen and keeps
    /// it in CSettings.LicenseOverrides (Key = the licence key ID the data names, Data = the key
    /// text), where CLicenseInfo.IsDemoUnlocked looks for it.
    /// </summary>
    public class frmDemoUnlocker : Form
    {
        private Label lblKey;
        private TextBox txtKey;
        private Button cmdOK;
        private Button cmdCancel;

        public frmDemoUnlocker()
        {
            InitializeComponent();
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
        }

        /// <summary>
        /// Stores the key when its checksum holds; false for a mistyped or empty key.
        /// </summary>
        public bool StoreKey(string key)
        {
            // A blank key, or one with no 'Y', is rejected before decoding. A null or empty result
            // from KeyToData is rejected too.
            ulong[] data = string.IsNullOrWhiteSpace(key) || key.IndexOf('Y') < 0 ? null : CDemoUnlockGen.KeyToData(key);
            if (data == null || data.Length == 0)
                return false;
            // Any entry with the same ID is removed first, so the list keeps one override per ID
            // and entering a key again replaces the earlier one.
            CSettings.Get.LicenseOverrides.RemoveAll(o => o.Key == data[0]);
            CSettings.Get.LicenseOverrides.Add(new LicenseOverrideData(data[0], key));
            CSettings.Get.Save();
            return true;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (!StoreKey(txtKey.Text))
            {
                MessageBox.Show(this, "The key entered is not valid. Please check it and try again.", "Unlock Trial Features", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "The trial features are unlocked.", "Unlock Trial Features", MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            lblKey = new Label();
            txtKey = new TextBox();
            cmdOK = new Button();
            cmdCancel = new Button();
            SuspendLayout();

            lblKey.AutoSize = true;
            lblKey.Location = new Point(12, 15);
            lblKey.Name = "lblKey";
            lblKey.Text = "Unlock key:";

            txtKey.CharacterCasing = CharacterCasing.Upper;
            txtKey.Location = new Point(80, 12);
            txtKey.Name = "txtKey";
            txtKey.Size = new Size(292, 20);

            cmdOK.Location = new Point(216, 45);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(75, 23);
            cmdOK.Text = "OK";
            cmdOK.Click += new EventHandler(cmdOK_Click);

            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(297, 45);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.Text = "Cancel";

            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 80);
            Controls.Add(lblKey);
            Controls.Add(txtKey);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmDemoUnlocker";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Unlock Trial Features";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
