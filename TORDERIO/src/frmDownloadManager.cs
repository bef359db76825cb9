using NLog;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// frmDownloadManager - lets the user choose what to do with an available update
    /// (frmDownloadOptions), downloads the installer with CDownloadManager while showing the
    /// progress, then saves and/or starts it as chosen.
    /// </summary>
    public partial class frmDownloadManager : Form
    {
        #region member variables
        private static Logger logger = LogManager.GetCurrentClassLogger();
        private CDownloadManager m_Download = new CDownloadManager();
        private frmDownloadOptions.DownloadType m_DownloadType = frmDownloadOptions.DownloadType.None;
        #endregion

        #region Constructor
        /// <param name="url">The address of the installer (CUpdater.GetURLOfInstall).</param>
        public frmDownloadManager(string url)
        {
            InitializeComponent();
            //add the TORDERIO icon to the titlebar
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
            m_Download.DownloadFrom = url;
            m_Download.UpdateProgress += OnUpdateProgress;
            m_Download.DownloadFinished += OnDownloadFinished;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The version being downloaded.
        /// </summary>
        public Version UpgradeVersion { get; set; }

        /// <summary>
        /// True once the downloaded installer has been started; the caller then exits.
        /// </summary>
        public bool StartedInstall { get; private set; }
        #endregion

        /// <summary>
        /// Asks how to handle the update, downloads the installer if wanted, and saves/runs it.
        /// A reminder is stored in the settings here.
        /// </summary>
        /// <returns>The choice made in frmDownloadOptions (None when the download did not take place).</returns>
        public frmDownloadOptions.DownloadType ShowDialog(IWin32Window owner, Version version)
        {
            UpgradeVersion = version;
            using (frmDownloadOptions dlgOptions = new frmDownloadOptions())
            {
                dlgOptions.UpgradeVersion = version;
                dlgOptions.ShowDialog(owner);
                m_DownloadType = dlgOptions.SelectedType;
                if (m_DownloadType == frmDownloadOptions.DownloadType.Reminder)
                {
                    SetReminder(dlgOptions.Reminder, version);
                    return m_DownloadType;
                }
            }
            if (m_DownloadType == frmDownloadOptions.DownloadType.None)
                return m_DownloadType;

            string fileName;
            string extension;
            try
            {
                m_Download.GetFileInfo(out fileName, out extension);
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                MessageBox.Show(owner, "TORDERIO Tools was unable to connect to the download server.  Please try again later.", "Download Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return frmDownloadOptions.DownloadType.None;
            }
            if (string.IsNullOrEmpty(fileName))
                fileName = "TORDERIO_Tools_" + version.ToString(3) + "." + (extension ?? "exe");

            if (m_DownloadType == frmDownloadOptions.DownloadType.Run)
            {
                m_Download.SaveTo = Path.Combine(Path.GetTempPath(), fileName);
            }
            else
            {
                string fileExtension = Path.GetExtension(fileName);
                sfdInstaller.FileName = fileName;
                sfdInstaller.Filter = "Installation package (*" + fileExtension + ")|*" + fileExtension;
                if (sfdInstaller.ShowDialog(owner) != DialogResult.OK)
                    return frmDownloadOptions.DownloadType.None;
                m_Download.SaveTo = sfdInstaller.FileName;
            }

            lblStatus.Text = "Downloading " + fileName;
            this.Text = "Downloading TORDERIO Tools " + version.ToString(3);
            base.ShowDialog(owner);
            return m_DownloadType;
        }

        /// <summary>
        /// CUpdater checks again once LastVersionCheck is MinTimeBetweenChecks old, so it is set
        /// back to make the check due when the reminder is. "Next version" keeps the regular
        /// interval and makes frmMain skip this version (IgnoredVersion).
        /// </summary>
        private void SetReminder(frmDownloadOptions.ReminderType reminder, Version version)
        {
            DateTime due = CToolControl.Now;
            switch (reminder)
            {
                case frmDownloadOptions.ReminderType.OneDay:
                    due = due.AddDays(1);
                    break;
                case frmDownloadOptions.ReminderType.OneWeek:
                    due = due.AddDays(7);
                    break;
                case frmDownloadOptions.ReminderType.OneMonth:
                    due = due.AddMonths(1);
                    break;
            }
            if (reminder == frmDownloadOptions.ReminderType.NextVersion)
                CSettings.Get.IgnoredVersion = version;
            else
                CSettings.Get.LastVersionCheck = due - CUpdater.MinTimeBetweenChecks;
            CSettings.Get.Save();
        }

        #region download events
        private void frmDownloadManager_Shown(object sender, EventArgs e)
        {
            try
            {
                m_Download.Start();
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                MessageBox.Show(this, "The download failed: " + ex.Message, "Download Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_DownloadType = frmDownloadOptions.DownloadType.None;
                Close();
            }
        }

        /// <summary>
        /// Raised on the download thread while it holds the download's lock, so the form is
        /// updated asynchronously.
        /// </summary>
        private void OnUpdateProgress(CDownloadManager manager)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                if (manager.TotalBytes > 0)
                    pbDownload.Value = (int)Math.Min(100, manager.PerecentDone);
                lblProgress.Text = CDownloadManager.UnitValueConverter(manager.BytesDownloaded, "0.0") + " of " +
                    CDownloadManager.UnitValueConverter(manager.TotalBytes, "0.0") + " (" +
                    CDownloadManager.UnitValueConverter(manager.DownloadRate, "0.0") + "/s)";
            }));
        }

        /// <summary>
        /// Also raised by Stop (cancel), when the state is no longer Finished.
        /// </summary>
        private void OnDownloadFinished(CDownloadManager manager)
        {
            if (manager.DownloadState != CDownloadManager.State.Finished)
                return;
            BeginInvoke(new MethodInvoker(() =>
            {
                if (m_DownloadType == frmDownloadOptions.DownloadType.Run || m_DownloadType == frmDownloadOptions.DownloadType.SaveRun)
                {
                    try
                    {
                        Process.Start(manager.SaveTo);
                        StartedInstall = true;
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex.ToString());
                        MessageBox.Show(this, "The installation could not be started: " + ex.Message + "\n" + manager.SaveTo, "Install Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(this, "The installation package was saved to " + manager.SaveTo, "Download Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Close();
            }));
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closing before the download finished cancels it and removes the partial file.
        /// </summary>
        private void frmDownloadManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Download.DownloadState == CDownloadManager.State.Finished || m_Download.DownloadState == CDownloadManager.State.WaitingToStart)
                return;
            m_Download.Stop();
            m_DownloadType = frmDownloadOptions.DownloadType.None;
            try
            {
                File.Delete(m_Download.SaveTo);
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
            }
        }
        #endregion
    }
}
