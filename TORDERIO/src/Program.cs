/*
 * Holds the update dialog and the program entry point. The caller sets UpgradeVersion and shows
 * frmDownloadOptions. Each time the form becomes visible it lists the licences from CToolControl
 * against that version, colours them, writes a message and preselects a download option. Next
 * stores a DownloadType, and a ReminderType when the choice is Reminder, for the caller to read
 * after the form closes. Closing is refused while the stored choice is None. Main logs the start,
 * sets up visual styles, shows the splash, runs frmMain until it closes, and then shuts NLog down.
 */
using System;
using System.Windows.Forms;
using Microsoft.Extensions.Configuration;

namespace TORDERIO
{
    /// <summary>
    /// Dialog offering Run, Save &amp; Run, Save Only or a reminder for an available upgrade. The
    /// caller reads SelectedType after the form closes, and reads Reminder only when SelectedType
    /// is Reminder.
    /// </summary>
    public class frmDownloadOptions : Form
    {
        /// <summary>
        /// Numeric values are not combo box positions; cboReminder lists next startup first, so
        /// index 0 maps to NextStartup.
        /// </summary>
        public enum DownloadType
        {
            /// <summary>
            /// None is the default value of result, and FormClosing cancels any close while result
            /// is None.
            /// </summary>
            None = 0,
            Run = 1,
            Save = 2,
            SaveRun = 3,
            Reminder = 4
        }
        public enum ReminderType
        {
            OneDay = 1,
            OneWeek = 2,
            OneMonth = 3,
            NextStartup = 4,
            NextVersion = 5
        }

        /// <summary>
        /// Written only by cmdNext_Click and cmdCancel_Click, so it stays None until one of them
        /// runs.
        /// </summary>
        private DownloadType result;
        /// <summary>
        /// Keeps OneDay, or its last stored value, unless a Reminder choice is made with a valid
        /// combo index.
        /// </summary>
        private ReminderType reminder = ReminderType.OneDay;
        /// <summary>
        /// Must be set before the form is shown, because UpdateList runs when the form becomes
        /// visible and reads it for the header and the licence checks.
        /// </summary>
        private Version upgradeVersion = new Version(0,0,0,0);

        /// <summary>
        /// Rows are black when the version is valid and the subscription is okay, dark orange when
        /// the version is valid but the subscription has expired, and red when the upgrade version
        /// is outside the licence's range.
        /// </summary>
        private readonly System.Drawing.Color OkColor = System.Drawing.Color.Black;
        private readonly System.Drawing.Color WarningColor = System.Drawing.Color.DarkOrange;
        private readonly System.Drawing.Color ErrorColor = System.Drawing.Color.Red;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.DataGridView dgvLicenses;
        private System.Windows.Forms.RadioButton rdoRunOnly;
        private System.Windows.Forms.RadioButton rdoSaveRun;
        private System.Windows.Forms.RadioButton rdoSaveOnly;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// A read-only multiline TextBox rather than a Label, so the long text that
        /// UpdateList(bool) builds can scroll vertically.
        /// </summary>
        private System.Windows.Forms.TextBox lblMessage;
        /// <summary>
        /// Columns in cell order 0 to 6 as UpdateList(bool) fills them. colToolID is hidden and
        /// holds the numeric tool value that the sort uses.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colToolID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTool;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeyID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExpiration;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVersions;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNote;
        private System.Windows.Forms.RadioButton rdoReminder;
        private System.Windows.Forms.ComboBox cboReminder;
        private System.Windows.Forms.CheckBox chkShowTrial;

        /// <summary>
        /// Constructor
        /// </summary>
        public frmDownloadOptions()
        {
            // Replaces the icon that InitializeComponent loaded from the form's resources with the
            // TORDERIO_Icon resource.
            InitializeComponent();
            this.Icon = Properties.Resources.TORDERIO_Icon;
        }
        public DownloadType SelectedType
        {
            get
            {
                return result;
            }
        }
        public ReminderType Reminder
        {
            get
            {
                return reminder;
            }
        }
        /// <summary>
        /// The setter does not rebuild the list, so a value set while the form is already visible
        /// shows only after the next UpdateList call.
        /// </summary>
        public Version UpgradeVersion
        {
            get
            {
                return upgradeVersion;
            }
            set
            {
                upgradeVersion = value;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // The radio buttons are checked in a fixed order and the first checked one wins. If
            // none is checked, result becomes None and FormClosing cancels the Close below, so the
            // dialog stays open.
            if (rdoRunOnly.Checked == true)
            {
                result = DownloadType.Run;
            }
            else if (rdoSaveRun.Checked == true)
            {
                result = DownloadType.SaveRun;
            }
            else if (rdoSaveOnly.Checked == true)
            {
                result = DownloadType.Save;
            }
            else if (rdoReminder.Checked == true)
            {
                result = DownloadType.Reminder;
                // The index follows the combo items "next startup", "1 day", "1 week", "1 month",
                // "next version is released". For example, index 2 gives OneWeek, whose value is
                // 2. With no selection (-1), no case matches and reminder keeps its old value.
                switch (cboReminder.SelectedIndex)
                {
                    case 0:
                        reminder = ReminderType.NextStartup;
                        break;
                    case 1:
                        reminder = ReminderType.OneDay;
                        break;
                    case 2:
                        reminder = ReminderType.OneWeek;
                        break;
                    case 3:
                        reminder = ReminderType.OneMonth;
                        break;
                    case 4:
                        reminder = ReminderType.NextVersion;
                        break;
                }
            }
            else
                result = DownloadType.None;
            // This close succeeds only because a choice other than None was stored above.
            this.Close();
        }

        /// <summary>
        /// Stores a result but does not close the form. With rdoReminder unchecked it stores None,
        /// which keeps FormClosing refusing to close.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            if (rdoReminder.Checked == true)
            {
                result = DownloadType.Reminder;
                switch (cboReminder.SelectedIndex)
                {
                    case 0:
                        reminder = ReminderType.NextStartup;
                        break;
                    case 1:
                        reminder = ReminderType.OneDay;
                        break;
                    case 2:
                        reminder = ReminderType.OneWeek;
                        break;
                    case 3:
                        reminder = ReminderType.OneMonth;
                        break;
                    case 4:
                        reminder = ReminderType.OneMonth;
                        break;
                }
            }
            else
                result = DownloadType.None;
        }

        /// <summary>
        /// Fires on hide as well as show; UpdateList(bool) returns at once while the form is
        /// hidden.
        /// </summary>
        private void frmDownloadOptions_VisibleChanged(object sender, EventArgs e)
        {
            UpdateList();
        }

        /// <summary>
        /// Toggling the checkbox rebuilds the whole grid and resets the combo index and the
        /// preselected radio button, so any choice made before the toggle is lost.
        /// </summary>
        private void chkShowTrial_CheckedChanged(object sender, EventArgs e)
        {
            UpdateList();
        }

        /// <summary>
        /// Shows a wait cursor while licences are read. It repaints the checkbox because the
        /// refresh can run from its own CheckedChanged handler.
        /// </summary>
        public void UpdateList()
        {
            Cursor currentCursor = Cursor.Current;

            Cursor.Current = Cursors.WaitCursor;

            UpdateList(chkShowTrial.Checked);
            chkShowTrial.Refresh();

            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Builds one grid row for each licence whose tool is not None, except non-hardware
        /// licences while showTrials is false. The flags below choose the row colours, the message,
        /// its colour and the preselected option. Example: a single local hardware licence that
        /// covers the version and has an okay subscription is not counted by the first check. It
        /// gets a black row and validFound 1, no message text is added, and Run Only is checked.
        /// </summary>
        public void UpdateList(bool showTrials)
        {
            if (this.Visible == false)
                return;

            // failToRun is set by any shown row outside the version range. warning is set by a
            // shown row in range whose subscription has expired. networkUpgrade is set by any
            // shown licence that is not local. validShown is set by any shown in-range row.
            bool failToRun = false;
            bool warning = false;
            int validFound = 0;
            bool networkUpgrade = false;
            bool validShown = false;

            // Version.ToString(3) needs major, minor and build parts. A version made from two
            // parts, such as 2.1, throws here, and cells[5] has the same need for each licence's
            // versions.
            lblHeader.Text = "TORDERIO Tools " + this.upgradeVersion.ToString(3) + " is available for download";
            // This can raise SelectedIndexChanged, which checks rdoReminder. The radio choice made
            // near the end of this method must come after this line so it overrides that.
            cboReminder.SelectedIndex = 0;

            // The grid is rebuilt from scratch on every call, including each time the form is
            // shown.
            dgvLicenses.Rows.Clear();

            foreach (CLicenseInfo license in CToolControl.GetAllLicenseInformation())
            {
                if (license.Tool == CToolControl.ToolName.None)
                    continue;

                // Trial licences are counted here even when hidden. Whether validFound is zero
                // therefore does not depend on showTrials.
                if ((license.IsHardware == false) && (license.IsVersionValid(this.upgradeVersion) == true))
                {
                    validFound++;
                }

                // Hidden trials skip the rest of the loop, so they never set networkUpgrade,
                // failToRun, warning or validShown.
                if ((license.IsHardware == false) && (showTrials == false))
                    continue;

                // Any shown network licence makes Save Only the preselected option instead of Run
                // Only.
                if (license.IsLocal == false)
                    networkUpgrade = true;

                DataGridViewRow row = new DataGridViewRow();
                // One cell per grid column, in column order. Changing the number or order of
                // columns means changing these indices too.
                DataGridViewTextBoxCell[] cells = new DataGridViewTextBoxCell[7];

                // Evaluated again per row so that shown rows decide the colour, the note and the
                // flags.
                bool isValidVersion = license.IsVersionValid(this.upgradeVersion);

                // Version validity is checked first. A row outside the range is red and is not
                // counted here, even when its subscription has also expired.
                if (isValidVersion == false)
                {
                    failToRun = true;
                    row.DefaultCellStyle.ForeColor = this.ErrorColor;
                }
                else if (license.IsSubscriptionOkay == false)
                {
                    row.DefaultCellStyle.ForeColor = this.WarningColor;
                    warning = true;
                    // A shown trial is counted a second time here. validFound is only compared
                    // with zero, so that does not change any outcome.
                    validFound++;
                    validShown = true;
                }
                else
                {
                    row.DefaultCellStyle.ForeColor = this.OkColor;
                    validFound++;
                    validShown = true;
                }

                // Adds exactly seven empty cells so the indices below line up with the grid's
                // seven columns.
                for (int i = 0; i < cells.Length; i++)
                {
                    cells[i] = new DataGridViewTextBoxCell();
                    row.Cells.Add(cells[i]);
                }

                cells[0].Value = (int)license.Tool;
                cells[1].Value = license.Tool.ToString();
                cells[2].Value = (license.IsLocal == true ? "Local" : "Network");
                cells[3].Value = license.KeyID.ToString();
                cells[4].Value = license.Expiration.ToString("MMMM d, yyyy");
                cells[5].Value = license.MinimumVersion.ToString(3) + " - " + license.MaximumVersion.ToString(3);

                // The note column is empty for an okay subscription. Otherwise its text depends on
                // whether the upgrade version is still inside the licence's range.
                if (license.IsSubscriptionOkay == true)
                    cells[6].Value = "";
                else if (isValidVersion == true)
                    cells[6].Value = "The maintanance subscription is expired but this verison is valid.";
                else
                    cells[6].Value = "The maintanance subscription is expired and this upgrade will not be allowed to run.";

                dgvLicenses.Rows.Add(row);
            }

            // The message is rebuilt in a fixed order: the trial sentence, then the database
            // sentence, then at most one failToRun or warning paragraph.
            lblMessage.Text = "";
            // Valid keys exist but none are displayed, which only happens when the only valid
            // licences are hidden trials.
            if ((validFound > 0) && (validShown == false))
            {
                lblMessage.Text += "The trial version can be updated, but the trial will not be extended.  Please contact TORDERIO Tools International or visit valvalio.com for more information about purchasing TORDERIO Tools.  ";
            }

            // A database version greater than 1 for the upgrade means the database schema changes.
            bool databaseUpdateRequired = TORDERIO.CUpdater.GetDatabaseVersion(this.upgradeVersion) > 1;
            if (databaseUpdateRequired == true)
            {
                lblMessage.Text += "This update will require an update to the Database which will render it unusable with the current and previous versions of TORDERIO Tools (you will be prompted before the database update is executed).  ";
            }

            // failToRun takes precedence over warning, so only one paragraph is appended. Example:
            // one red row, one black row and a database version of 2 give validFound 1 and
            // databaseUpdateRequired true, which selects the middle text advising against
            // installing.
            if (failToRun == true)
            {
                if ((validFound > 0) && (databaseUpdateRequired == false))
                {
                    lblMessage.Text += "The Maintainance Agreement for some licenses (in red) are expired and the new version of TORDERIO Tools will not run with those keys.  It is recomended that the maintainance agreement for those keys be renewed. If you still wish to install this update, it should be installed seperate from the current installation so this old version can run with the expired keys.";
                }
                else if (validFound > 0)
                {
                    lblMessage.Text += "The Maintainance Agreement for some licenses (in red) are expired and the new version of TORDERIO Tools will not run with those keys.  It is recomended that the maintainance agreement for those keys be renewed and that the update is NOT installed because of the database update.";
                }
                else
                {
                    lblMessage.Text += "The Maintainance Agreement for your licenses are expired and the new version of TORDERIO Tools will not run.  It is recomended that the maintainance agreement be renewed.";
                }
                lblMessage.ForeColor = this.ErrorColor;
            }
            else if (warning == true)
            {
                if (validFound > 0)
                {
                    lblMessage.Text += "The Maintainance Agreement for some licenses (in yellow) are expired but the new version of TORDERIO Tools is still included.  It is recomended that the maintainance agreement for those keys be renewed so later updates can be received.";
                }
                else
                {
                    lblMessage.Text += "The Maintainance Agreement for your licenses are expired but the new version of TORDERIO Tools is still included.  It is recomended that the maintainance agreement for those keys be renewed so later updates can be received.";
                }
                lblMessage.ForeColor = this.WarningColor;
            }

            // No valid licence, so the only choice offered is a reminder. Any other combination
            // still allows the download options.
            if (validFound == 0)
            {
                // With nothing valid, the reminder is forced. The combo index is already 0 from
                // above, so Next then stores NextStartup unless the user picks another interval.
                rdoReminder.Checked = true;
                rdoSaveOnly.Enabled = false;
                rdoRunOnly.Enabled = false;
                rdoSaveRun.Enabled = false;
            }
            else if (networkUpgrade == true)
            {
                // The network case preselects Save Only but leaves the other options enabled.
                rdoSaveOnly.Checked = true;
            }
            else
            {
                rdoRunOnly.Checked = true;
            }

            // Each Sort reorders the whole grid. The last call sets the primary order: descending
            // text puts "Network" rows before "Local".
            dgvLicenses.Sort(colKeyID, System.ComponentModel.ListSortDirection.Ascending);
            dgvLicenses.Sort(colToolID, System.ComponentModel.ListSortDirection.Ascending);
            dgvLicenses.Sort(colKeyType, System.ComponentModel.ListSortDirection.Descending);

            // Clears the initial cell highlight so no row looks selected.
            dgvLicenses.CurrentCell = null;
        }

        /// <summary>
        /// Closing, including with the title bar button, is refused until cmdNext_Click has stored
        /// a choice other than None. result starts as None.
        /// </summary>
        private void frmDownloadOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = (SelectedType == DownloadType.None);
        }

        /// <summary>
        /// Also wired to Click, so touching the combo box selects the reminder option even when the
        /// index stays the same.
        /// </summary>
        private void cboReminder_SelectedIndexChanged(object sender, EventArgs e)
        {
            rdoReminder.Checked = true;
        }

        private void frmDownloadOptions_Load(object sender, EventArgs e)
        {
            // Brings the dialog to the foreground, since it can open while another window has
            // focus.
            Activate();
        }

        /// <summary>
        /// Lays out the controls and wires the handlers. cmdNext is the AcceptButton, so Enter runs
        /// cmdNext_Click. The cboReminder item order must match the switch in cmdNext_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDownloadOptions));
            this.lblHeader = new System.Windows.Forms.Label();
            this.dgvLicenses = new System.Windows.Forms.DataGridView();
            this.colToolID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTool = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExpiration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVersions = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdoRunOnly = new System.Windows.Forms.RadioButton();
            this.rdoSaveRun = new System.Windows.Forms.RadioButton();
            this.rdoSaveOnly = new System.Windows.Forms.RadioButton();
            this.cmdNext = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.TextBox();
            this.rdoReminder = new System.Windows.Forms.RadioButton();
            this.cboReminder = new System.Windows.Forms.ComboBox();
            this.chkShowTrial = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLicenses)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(9, 9);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(221, 13);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "TORDERIO Tools upgrade is available for download.";
            // 
            // dgvLicenses
            // 
            this.dgvLicenses.AllowUserToAddRows = false;
            this.dgvLicenses.AllowUserToDeleteRows = false;
            this.dgvLicenses.AllowUserToOrderColumns = true;
            this.dgvLicenses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLicenses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLicenses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colToolID,
            this.colTool,
            this.colKeyType,
            this.colKeyID,
            this.colExpiration,
            this.colVersions,
            this.colNote});
            this.dgvLicenses.Location = new System.Drawing.Point(12, 52);
            this.dgvLicenses.Name = "dgvLicenses";
            this.dgvLicenses.ReadOnly = true;
            this.dgvLicenses.RowHeadersVisible = false;
            this.dgvLicenses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvLicenses.Size = new System.Drawing.Size(463, 130);
            this.dgvLicenses.TabIndex = 5;
            this.dgvLicenses.TabStop = false;
            // 
            // colToolID
            // 
            this.colToolID.HeaderText = "Tool ID";
            this.colToolID.Name = "colToolID";
            this.colToolID.ReadOnly = true;
            this.colToolID.Visible = false;
            // 
            // colTool
            // 
            this.colTool.HeaderText = "Tool";
            this.colTool.Name = "colTool";
            this.colTool.ReadOnly = true;
            this.colTool.Width = 40;
            // 
            // colKeyType
            // 
            this.colKeyType.HeaderText = "Local/Network";
            this.colKeyType.Name = "colKeyType";
            this.colKeyType.ReadOnly = true;
            this.colKeyType.Width = 90;
            // 
            // colKeyID
            // 
            this.colKeyID.HeaderText = "Key ID";
            this.colKeyID.Name = "colKeyID";
            this.colKeyID.ReadOnly = true;
            this.colKeyID.Width = 80;
            // 
            // colExpiration
            // 
            this.colExpiration.HeaderText = "Expiration";
            this.colExpiration.Name = "colExpiration";
            this.colExpiration.ReadOnly = true;
            // 
            // colVersions
            // 
            this.colVersions.HeaderText = "Version Range";
            this.colVersions.Name = "colVersions";
            this.colVersions.ReadOnly = true;
            this.colVersions.Width = 120;
            // 
            // colNote
            // 
            this.colNote.HeaderText = "Note";
            this.colNote.Name = "colNote";
            this.colNote.ReadOnly = true;
            this.colNote.Width = 500;
            // 
            // rdoRunOnly
            // 
            this.rdoRunOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoRunOnly.AutoSize = true;
            this.rdoRunOnly.Location = new System.Drawing.Point(12, 242);
            this.rdoRunOnly.Name = "rdoRunOnly";
            this.rdoRunOnly.Size = new System.Drawing.Size(265, 17);
            this.rdoRunOnly.TabIndex = 1;
            this.rdoRunOnly.TabStop = true;
            this.rdoRunOnly.Text = "Run Only -- Download to a temporary file and install";
            this.rdoRunOnly.UseVisualStyleBackColor = true;
            // 
            // rdoSaveRun
            // 
            this.rdoSaveRun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoSaveRun.AutoSize = true;
            this.rdoSaveRun.Location = new System.Drawing.Point(12, 265);
            this.rdoSaveRun.Name = "rdoSaveRun";
            this.rdoSaveRun.Size = new System.Drawing.Size(470, 17);
            this.rdoSaveRun.TabIndex = 2;
            this.rdoSaveRun.TabStop = true;
            this.rdoSaveRun.Text = "Save && Run -- Select a location to save the installation package for later use and run the install";
            this.rdoSaveRun.UseVisualStyleBackColor = true;
            // 
            // rdoSaveOnly
            // 
            this.rdoSaveOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoSaveOnly.AutoSize = true;
            this.rdoSaveOnly.Location = new System.Drawing.Point(12, 288);
            this.rdoSaveOnly.Name = "rdoSaveOnly";
            this.rdoSaveOnly.Size = new System.Drawing.Size(344, 17);
            this.rdoSaveOnly.TabIndex = 3;
            this.rdoSaveOnly.TabStop = true;
            this.rdoSaveOnly.Text = "Save Only - Just Save the new installation package and don't install";
            this.rdoSaveOnly.UseVisualStyleBackColor = true;
            // 
            // cmdNext
            // 
            this.cmdNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNext.Location = new System.Drawing.Point(400, 308);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(75, 23);
            this.cmdNext.TabIndex = 6;
            this.cmdNext.Text = "Next";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Licence Keys Detected";
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.BackColor = System.Drawing.SystemColors.Control;
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMessage.Location = new System.Drawing.Point(12, 188);
            this.lblMessage.Multiline = true;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ReadOnly = true;
            this.lblMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lblMessage.Size = new System.Drawing.Size(463, 48);
            this.lblMessage.TabIndex = 11;
            this.lblMessage.TabStop = false;
            // 
            // rdoReminder
            // 
            this.rdoReminder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoReminder.AutoSize = true;
            this.rdoReminder.Location = new System.Drawing.Point(12, 311);
            this.rdoReminder.Name = "rdoReminder";
            this.rdoReminder.Size = new System.Drawing.Size(134, 17);
            this.rdoReminder.TabIndex = 4;
            this.rdoReminder.TabStop = true;
            this.rdoReminder.Text = "Remind me again after ";
            this.rdoReminder.UseVisualStyleBackColor = true;
            // 
            // cboReminder
            // 
            this.cboReminder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboReminder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReminder.FormattingEnabled = true;
            this.cboReminder.Items.AddRange(new object[] {
            "next startup",
            "1 day",
            "1 week",
            "1 month",
            "next version is released"});
            this.cboReminder.Location = new System.Drawing.Point(152, 310);
            this.cboReminder.Name = "cboReminder";
            this.cboReminder.Size = new System.Drawing.Size(155, 21);
            this.cboReminder.TabIndex = 5;
            this.cboReminder.SelectedIndexChanged += new System.EventHandler(this.cboReminder_SelectedIndexChanged);
            this.cboReminder.Click += new System.EventHandler(this.cboReminder_SelectedIndexChanged);
            // 
            // chkShowTrial
            // 
            this.chkShowTrial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowTrial.AutoSize = true;
            this.chkShowTrial.Location = new System.Drawing.Point(354, 35);
            this.chkShowTrial.Name = "chkShowTrial";
            this.chkShowTrial.Size = new System.Drawing.Size(121, 17);
            this.chkShowTrial.TabIndex = 13;
            this.chkShowTrial.Text = "Show Trial Licenses";
            this.chkShowTrial.UseVisualStyleBackColor = true;
            this.chkShowTrial.CheckedChanged += new System.EventHandler(this.chkShowTrial_CheckedChanged);
            // 
            // frmDownloadOptions
            // 
            this.AcceptButton = this.cmdNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 340);
            this.Controls.Add(this.chkShowTrial);
            this.Controls.Add(this.cboReminder);
            this.Controls.Add(this.rdoReminder);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.rdoSaveOnly);
            this.Controls.Add(this.rdoSaveRun);
            this.Controls.Add(this.rdoRunOnly);
            this.Controls.Add(this.dgvLicenses);
            this.Controls.Add(this.lblHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmDownloadOptions";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update TORDERIO Tools";
            this.Load += new System.EventHandler(this.frmDownloadOptions_Load);
            this.VisibleChanged += new System.EventHandler(this.frmDownloadOptions_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDownloadOptions_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLicenses)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Entry point: shows the loading splash and runs the main form. Config holds the settings
    /// read from the environment.
    /// Logging is set up by NLog.config beside the executable (file TORDERIO.log).
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// One logger for the Program class, named after it.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The environment variables, with "__" read as the ":" section separator, so
        /// TORDERIO__Paths__SettingsPathOverride gives TORDERIO:Paths:SettingsPathOverride.
        /// </summary>
        public static IConfiguration Config { get; } = new ConfigurationBuilder().AddEnvironmentVariables().Build();

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
        /// such as clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            logger.Info("TORDERIO Tools {0} starting", CSystemState.GetVersionString(4));
            // Both calls must come before any window is created; SetCompatibleTextRenderingDefault
            // throws once a window exists, so the splash must follow them.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmSplashLoading.ShowSplash();
            // Blocks and runs the message loop until frmMain closes.
            Application.Run(new frmMain());
            // Flushes and closes NLog's targets so buffered log entries are written before the
            // process ends.
            NLog.LogManager.Shutdown();
        }
    }
}
