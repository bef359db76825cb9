/*
 * Lets the user pick a tool and open a floating session on one of that tool's loaded cloud
 * licences, then reports the outcome in a message box and the log. The constructor fills the tool
 * list and selects the first entry. The Open button passes the selected tool to OpenSession, which
 * tries the matching licences in order. OpenSession's result picks the dialog icon, and its out
 * message becomes the dialog text.
 */
using com.garravan.Client.Sample;
using NLog;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Opens a floating session of a loaded cloud licence for the chosen tool.
    /// </summary>
    public class frmOpenCloudSession : Form
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        //---- Private Members ---------------------------------------------
        private Label lblTool;
        private ComboBox cboTool;
        private Button cmdOpen;
        private Button cmdClose;

        //---- Constructor -------------------------------------------------
        public frmOpenCloudSession()
        {
            InitializeComponent();
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
            foreach (CToolControl.ToolName tool in CToolControl.Tools)
                cboTool.Items.Add(tool);
            // Selecting the first tool keeps SelectedItem non-null for cmdOpen_Click, which
            // assumes there is at least one tool.
            cboTool.SelectedIndex = 0;
        }

        private void cmdOpen_Click(object sender, EventArgs e)
        {
            string message;
            bool opened = OpenSession((CToolControl.ToolName)cboTool.SelectedItem, out message);
            MessageBox.Show(this, message, "Cloud License", MessageBoxButtons.OK, opened ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        /// <summary>
        /// Tries the tool's valid cloud licences in turn until one opens a session; message tells
        /// which did, or why none did.
        /// </summary>
        private static bool OpenSession(CToolControl.ToolName tool, out string message)
        {
            // Keeps only valid SampleLicense_CCFNL sources for this tool, in the order
            // GetAllLicenseInformation returns them.
            SampleLicense[] licenses = CToolControl.GetAllLicenseInformation()
                .Where(i => i.Tool == tool && i.Source is SampleLicense_CCFNL && i.Source.IsLicenseValid)
                .Select(i => i.Source).ToArray();
            if (licenses.Length == 0)
            {
                message = "No valid cloud license for " + tool + " is loaded.";
                logger.Warn(message);
                return false;
            }
            foreach (SampleLicense license in licenses)
            {
                // A session that is already open counts as success without a new call, and the
                // first success stops the loop before later licences are tried.
                if (license.IsSessionOpen || license.OpenSession(tool, null))
                {
                    message = "A session of license " + license.LicenseID + " is open for " + tool + ".";
                    logger.Info(message);
                    return true;
                }
            }
            // Reached only when no candidate had an open session and none could open one.
            message = "No session of the cloud licenses for " + tool + " could be opened.";
            logger.Warn(message);
            return false;
        }

        private void InitializeComponent()
        {
            lblTool = new Label();
            cboTool = new ComboBox();
            cmdOpen = new Button();
            cmdClose = new Button();
            SuspendLayout();

            lblTool.AutoSize = true;
            lblTool.Location = new Point(12, 15);
            lblTool.Name = "lblTool";
            lblTool.Text = "Tool:";

            cboTool.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTool.Location = new Point(60, 12);
            cboTool.Name = "cboTool";
            cboTool.Size = new Size(150, 21);
            cboTool.TabIndex = 0;

            cmdOpen.Location = new Point(54, 45);
            cmdOpen.Name = "cmdOpen";
            cmdOpen.Size = new Size(100, 23);
            cmdOpen.TabIndex = 1;
            cmdOpen.Text = "Open Session";
            cmdOpen.Click += new EventHandler(cmdOpen_Click);

            cmdClose.DialogResult = DialogResult.Cancel;
            cmdClose.Location = new Point(160, 45);
            cmdClose.Name = "cmdClose";
            cmdClose.Size = new Size(75, 23);
            cmdClose.TabIndex = 2;
            cmdClose.Text = "Close";

            AcceptButton = cmdOpen;
            CancelButton = cmdClose;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(247, 80);
            Controls.Add(lblTool);
            Controls.Add(cboTool);
            Controls.Add(cmdOpen);
            Controls.Add(cmdClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmOpenCloudSession";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Open Cloud License Session";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
