/*
 * Lists every license returned by CToolControl.GetAllLicenseInformation in a read-only grid,
 * colours each row by the license's state, and writes a warning into the message box when
 * maintenance subscriptions have lapsed. UpdateList rebuilds the grid from scratch. It runs when
 * the form's visibility changes, when the trial checkbox toggles and after either update path
 * finishes, and it returns at once while the form is hidden. Each row's Tag holds its
 * CLicenseInfo, which the context-menu handler reads back to update the selected licenses one at a
 * time. While visible, the form registers itself in CSystemState's top-most list, and the message
 * boxes here are parented to the form that list returns.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TORDERIO
{
    public partial class frmLicenseDetails : Form
    {
        /// <summary>
        /// Static, so every instance shares one dictionary, and each constructor call replaces it
        /// with an empty one.
        /// </summary>
        private static Dictionary<CToolControl.ToolName, bool> IsthereALicenseForThisTool;
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public frmLicenseDetails()
        {
            InitializeComponent();
            // Set after InitializeComponent so it replaces the icon that the designer loads from
            // the form's resources.
            this.Icon = Properties.Resources.TORDERIO_Icon;
            IsthereALicenseForThisTool = new Dictionary<CToolControl.ToolName, bool>();
        }

        public enum DownloadType
        {
            None,
            Run,
            Save,
            SaveRun,
            Reminder
        }

        /// <summary>
        /// The values are explicit and start at 1, so no named reminder equals the default value 0.
        /// </summary>
        public enum ReminderType
        {
            OneDay = 1,
            OneWeek = 2,
            OneMonth = 3,
            NextStartup = 4,
            NextVersion = 5
        }

        /// <summary>
        /// Row foreground colours chosen by UpdateList; NotUsed greys out licenses that are not
        /// active.
        /// </summary>
        private readonly Color OkColor = Color.Black;
        private readonly Color WarningColor = Color.DarkOrange;
        private readonly Color ErrorColor = Color.Red;
        private readonly Color NotUsed = Color.DarkGray;

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmLicenseDetails_VisibleChanged(object sender, EventArgs e)
        {
            // Runs before the Visible check; when the form is being hidden, UpdateList sees
            // Visible as false and returns without touching the grid.
            UpdateList(chkShowTrial.Checked);
            if (Visible)
            {
                CSystemState.addFormToTopMostList(this);
                // Called directly so the context-menu text matches the freshly rebuilt grid, whose
                // current cell UpdateList has just cleared.
                dgvLicenses_SelectionChanged(sender, e);
            }
            else
            {
                CSystemState.removeFormFromTopMostList(this);
            }
        }

        private void chkShowTrial_CheckedChanged(object sender, EventArgs e)
        {
            // The wait cursor covers the rebuild, which calls RefreshState on every license, and
            // the saved cursor is put back afterwards.
            var cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            UpdateList(chkShowTrial.Checked);
            chkShowTrial.Refresh();
            Cursor.Current = cursor;
        }

        private void dgvLicenses_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only cells that NewCell builds with a non-empty tag carry a Tag, here the Key ID
            // link cells of GarraVan licenses, so clicks on any other cell do nothing.
            if (dgvLicenses.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
            {
                frmWebBrowserLicenseDetail LicOnlineLog = new frmWebBrowserLicenseDetail();
                string HTTPS_Address = dgvLicenses.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString();
                LicOnlineLog.HTTPS_Address = HTTPS_Address;
                LicOnlineLog.ShowDialog(this);
            }
        }

        private void dgvLicenses_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvLicenses.SelectedCells.Count == 0)
            {
                mnuUpdateLicense.Text = "No Licenses Selected";
                mnuUpdateLicense.Enabled = false;
            }
            else
            {
                mnuUpdateLicense.Text = "Update Selected License(s)";
                mnuUpdateLicense.Enabled = true;
            }
        }

        private void btn_Update_Click(object sender, EventArgs e)
        {
            // Both buttons stay disabled and the label reads "Updating.." while
            // UpdateAllKeysFromNetwork runs synchronously on the UI thread; the original text is
            // restored afterwards.
            btn_Update.Enabled = false;
            cmdOK.Enabled = false;
            var temp = btn_Update.Text;
            btn_Update.Text = "Updating..";
            CToolControl.UpdateAllKeysFromNetwork(true);
            UpdateList(chkShowTrial.Checked);
            btn_Update.Text = temp;
            btn_Update.Enabled = true;
            cmdOK.Enabled = true;
        }

        private void btn_Drivers_Click(object sender, EventArgs e)
        {
            // The two specific failure codes must be tested before the generic non-OK branch,
            // which would otherwise catch them too.
            if (TORDERIO.CToolControl.status == Aladdin.HASP.HaspStatus.LocalCommErr)
                MessageBox.Show(" No HASP license or license drivers were found.  ", "Thales driver", MessageBoxButtons.OK);
            else if (TORDERIO.CToolControl.status == Aladdin.HASP.HaspStatus.FeatureNotFound)
                MessageBox.Show(" A different version's license was found.  ", "Thales driver", MessageBoxButtons.OK);
            else if (TORDERIO.CToolControl.status != Aladdin.HASP.HaspStatus.StatusOk)
                MessageBox.Show(" License driver was succesful installed, but log in to Sentinel failed.", "Thales driver", MessageBoxButtons.OK);
            else if (TORDERIO.CToolControl.status == Aladdin.HASP.HaspStatus.StatusOk)
                MessageBox.Show(" License driver is working fine", "Thales driver", MessageBoxButtons.OK);
        }

        private void updateLicenseStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selection is by cell, so several selected cells in one row collapse to that row. For
            // example, selecting the Tool and Note cells of one row plus the Key ID cell of
            // another gives two rows.
            IEnumerable<DataGridViewRow> selectedRows = dgvLicenses.SelectedCells.Cast<DataGridViewCell>()
                .Select(cell => cell.OwningRow)
                .Distinct();
            // Rows map back to the CLicenseInfo stored in their Tag; rows without one are dropped,
            // and ToList fixes the set before any update runs.
            IEnumerable<CLicenseInfo> updatingInfos = selectedRows.Select(row => row.Tag as CLicenseInfo)
                .Where(info => info != null)
                .Distinct()
                .ToList();
            bool anyUpdated = false;
            bool anyTrial = false;
            bool anyHardware = false;
            foreach (CLicenseInfo info in updatingInfos)
            {
                // A license that is not hardware is counted as a trial; both flags feed the
                // summary message below.
                anyTrial |= !info.IsHardware;
                anyHardware |= info.IsHardware;
                bool retry = true;
                // Choosing Retry repeats the update for the same license; any other choice leaves
                // this license and moves on to the next one in the list.
                while (retry)
                {
                    retry = false;
                    try
                    {
                        bool updated;
                        // The out flag reports whether the network update changed anything, and it
                        // is ORed into anyUpdated.
                        info.UpdateFromNetwork(true, out updated);
                        anyUpdated |= updated;
                    }
                    catch (Exception exception)
                    {
                        DialogResult result = MessageBox.Show(CSystemState.getLastOpenTopMostForm(),
                            $"An error occurred while updating the license {info.KeyID} for tool {info.Tool}:\n\n{exception.Message}",
                            "Error",
                            MessageBoxButtons.AbortRetryIgnore,
                            MessageBoxIcon.Information);
                        if (result == DialogResult.Abort)
                            break;
                        else if (result == DialogResult.Retry)
                            retry = true;
                    }
                }
            }
            // If only trial licenses were selected, the warning is shown on its own. A mix, for
            // example one hardware license that changed plus one trial, shows "successfully
            // updated" with the trial note and a warning icon. An empty selection falls through to
            // "was up to date".
            if (anyTrial && !anyHardware)
            {
                MessageBox.Show(CSystemState.getLastOpenTopMostForm(),
                    "Trial licenses cannot be updated",
                    "Nothing to Update",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            else
            {
                string message = anyUpdated
                    ? "Licenses information was successfully updated."
                    : "Licenses information was up to date.";
                string title = anyUpdated ? "License Updated" : "License Unchanged";
                if (anyTrial)
                    message += "\n\nNote: Trial licenses cannot be updated";
                MessageBox.Show(CSystemState.getLastOpenTopMostForm(), message, title,
                    MessageBoxButtons.OK, anyTrial ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
            }
            // The grid is rebuilt so colours and notes show the state after the update.
            UpdateList(chkShowTrial.Checked);
        }

        public void UpdateList(bool showTrial)
        {
            // Every call starts from an empty grid, so rows are never duplicated across rebuilds.
            if (!Visible)
                return;
            //This is to help the updating after keys have been selected
            dgvLicenses.Rows.Clear();

            string keyValue;
            string ActivationPassword;

            UriBuilder stringBuilder;

            // Both flags accumulate over all rows and are read only after the loop, to choose the
            // message text.
            bool IsSubscriptionExpired = false;
            bool HasValidLcense = false;

            // Entries whose tool is tlNone get no row.
            foreach (CLicenseInfo info in CToolControl.GetAllLicenseInformation())
                if (info.Tool != CToolControl.ToolName.tlNone)
                {
                    DataGridViewRow newRow = new DataGridViewRow();
                    // The state is refreshed before any of the checks below read it.
                    info.RefreshState();

                    // The context-menu update handler reads this Tag to find which license a
                    // selected row stands for.
                    newRow.Tag = info;

                    string note = "";

                    // The first matching branch wins. An inactive license is grey, even if its
                    // subscription has also expired. An expired subscription is orange but still
                    // counts as a valid license. The HASP sign-in error applies only to the
                    // Sentinel hardware key vendor.
                    if (!info.LicenseActive)
                    {
                        newRow.DefaultCellStyle.ForeColor = NotUsed;
                        note = "License not in used";
                    }
                    else if (!info.IsSubscriptionOkay)
                    {
                        newRow.DefaultCellStyle.ForeColor = WarningColor;
                        IsSubscriptionExpired = true;
                        HasValidLcense = true;
                    }
                    else if (info.HaspStatus != Aladdin.HASP.HaspStatus.StatusOk && info.Manufacturer == CToolControl.Vendor.neSentinalHardwareKey)
                    {
                        newRow.DefaultCellStyle.ForeColor = ErrorColor;
                        note = info.Note + ". Error signing in to HASP";
                    }
                    else if (info.State == CToolControl.LicenseState.Invalid_Version)
                    {
                        newRow.DefaultCellStyle.ForeColor = ErrorColor;
                        note = info.Note + ". Error Invalid Version";
                    }
                    else if (info.State == CToolControl.LicenseState.Invalid)
                    {
                        newRow.DefaultCellStyle.ForeColor = ErrorColor;
                        note = info.Note + ". Error License Invalid";
                    }
                    else if (info.State == CToolControl.LicenseState.In_Use)
                    {
                        newRow.DefaultCellStyle.ForeColor = ErrorColor;
                        note = info.Note + ". License In Use";
                    }
                    else
                    {
                        newRow.DefaultCellStyle.ForeColor = OkColor;
                        HasValidLcense = true;
                    }

                    // Cells are added in the grid's column order: hidden tool ID, tool, key type,
                    // key ID, expiration, version range, vendor and note.
                    newRow.Cells.Add(NewCell(((int)info.Tool).ToString()));
                    newRow.Cells.Add(NewCell(info.Tool.ToString()));
                    newRow.Cells.Add(NewCell(Enum.GetName(typeof(CToolControl.KeyType), info.KeyType)));

                    // For GarraVan keys, the key ID and activation password are placed into the
                    // portal URL's query string. That URL becomes the tag of a blue link cell,
                    // which CellContentClick then opens.
                    if (info.Manufacturer == CToolControl.Vendor.GarraVan)
                    {
                        ActivationPassword = "&ActivationPassword=";
                        keyValue = info.KeyID.ToString() + ActivationPassword + info.ActivationPassword.ToString();
                        stringBuilder = new UriBuilder("https://secure.licensing.example/portal/customers/License.aspx?LicenseID=" + keyValue);
                        newRow.Cells.Add(NewCell(Value: info.KeyID.ToString(), tag: stringBuilder.ToString(), Font_LinkColor: Color.Blue));
                    }
                    else
                    {
                        newRow.Cells.Add(NewCell(info.KeyID.ToString()));
                    }

                    // The format gives the full month name, the day without padding and a
                    // four-digit year.
                    newRow.Cells.Add(NewCell(info.Expiration.ToString("MMMM d, yyyy")));
                    newRow.Cells.Add(NewCell(info.MinimumVersion.ToString(3) + " - " + info.MaximumVersion.ToString(3)));
                    newRow.Cells.Add(NewCell(Enum.GetName(typeof(CToolControl.Vendor), info.Manufacturer)));
                    newRow.Cells.Add(NewCell(note));

                    dgvLicenses.Rows.Add(newRow);
                }

            //it will generally have 1 for the messagebox but machine could still have no licenses
            if (IsSubscriptionExpired)
            {
                if (HasValidLcense)
                {
                    lblMessage.Text = "The Maintainance Agreement for some licenses (in yellow) are expired.  It is recomended that the maintainance agreement for those keys be renewed so updates can be received.";
                }
                else
                {

                    lblMessage.Text = "The Maintainance Agreement for your licenses are expired.  It is recomended that the maintainance agreement for those keys be renewed so updates can be received.";
                }

                lblMessage.ForeColor = WarningColor;
            }

            // Each Sort reorders the whole grid. The last call, by key type descending, sets the
            // final order.
            dgvLicenses.Sort(colKeyID, ListSortDirection.Ascending);
            dgvLicenses.Sort(colToolID, ListSortDirection.Ascending);

            /* Desending is KeyType LocalNetworkCloud */
            dgvLicenses.Sort(colKeyType, ListSortDirection.Descending);

            // Clearing the current cell leaves no cell highlighted after the rebuild.
            dgvLicenses.CurrentCell = null;

        }

        /// <summary>
        /// Builds an always-underlined link cell that carries over the original cell's value and
        /// tag.
        /// </summary>
        private DataGridViewLinkCell ConvertToLinkCell(DataGridViewTextBoxCell OriginalCell, Color LinkColor)
        {
            DataGridViewLinkCell ret = new DataGridViewLinkCell()
            {
                Value = OriginalCell.Value,
                Tag = OriginalCell.Tag,
                LinkBehavior = LinkBehavior.AlwaysUnderline,
                LinkColor = LinkColor,

            };
            return ret;
        }

        /// <summary>
        /// An empty tag yields a plain text cell, and the colour is ignored. Any other tag yields a
        /// link cell whose Tag is the click target and whose link colour defaults to black.
        /// </summary>
        private DataGridViewCell NewCell(string Value, Nullable<Color> Font_LinkColor = null, string tag = "")
        {
            DataGridViewCell ret;

            if (!Font_LinkColor.HasValue) Font_LinkColor = Color.Black;



            if (tag == "")
            {
                ret = new DataGridViewTextBoxCell()
                {
                    Value = Value
                };
            }
            else
            {
                ret = new DataGridViewLinkCell()
                {
                    Value = Value,
                    Tag = tag,
                    LinkColor = Font_LinkColor.Value
                };
            }

            return ret;
        }
    }
}
