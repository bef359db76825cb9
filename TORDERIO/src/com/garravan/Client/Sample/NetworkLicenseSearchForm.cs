/*
 * Dialog that looks for a free network licence seat. Showing the form runs a first search at once,
 * and the Search button runs further ones. Each search subscribes to the semaphore's
 * SearchProgress to drive the progress bar, runs a NetworkLicenseSearchClass built from the
 * semaphore and the optional splash screen, and then unsubscribes. A found seat closes the form
 * with OK; otherwise the status text reports that none was found, and the user can retry or
 * cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.garravan.Client.Licensing.Network;
using TORDERIO;

namespace com.garravan.Client.Sample
{
    /// <summary>
    /// Searches for a free seat of a network licence when it is shown, with its progress. Closes
    /// with OK once a seat is open; otherwise the user searches again or cancels.
    /// </summary>
    public class NetworkLicenseSearchForm : Form
    {
        //---- Private Members ---------------------------------------------
        private Label lblStatus;
        private ProgressBar progressBar;
        private Button cmdSearch;
        private Button cmdCancel;
        private NetworkSemaphore m_Semaphore;
        /// <summary>
        /// The splash screen that also shows the progress, if the search was started from one.
        /// </summary>
        private frmSplashLoading m_SplashScreen;

        //---- Constructor -------------------------------------------------
        public NetworkLicenseSearchForm(NetworkSemaphore semaphore, object splashScreen)
        {
            InitializeComponent();
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
            m_Semaphore = semaphore;
            // Any argument that is not a frmSplashLoading, including null, leaves this field null.
            m_SplashScreen = splashScreen as frmSplashLoading;
        }

        private void NetworkLicenseSearchForm_Shown(object sender, EventArgs e)
        {
            cmdSearch_Click(sender, e);
        }

        private void cmdSearch_Click(object sender, EventArgs e)
        {
            if (Search())
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            lblStatus.Text = "No free network license seat was found.";
        }

        /// <summary>
        /// One search for a free seat; true when a seat was opened.
        /// </summary>
        private bool Search()
        {
            lblStatus.Text = "Searching for a free network license seat...";
            progressBar.Value = 0;
            cmdSearch.Enabled = false;
            // Refresh paints the new status text and the reset bar before the search runs
            // synchronously in this handler.
            Refresh();
            m_Semaphore.SearchProgress += Semaphore_SearchProgress;
            try
            {
                using (NetworkLicenseSearchClass search = new NetworkLicenseSearchClass(m_Semaphore, m_SplashScreen))
                {
                    return search.Searching();
                }
            }
            finally
            {
                // The finally block unsubscribes and re-enables Search on every outcome, including
                // an exception, so repeated searches never attach a second progress handler.
                m_Semaphore.SearchProgress -= Semaphore_SearchProgress;
                cmdSearch.Enabled = true;
            }
        }

        private void Semaphore_SearchProgress(object sender, SearchProgressEventArgs e)
        {
            // Each report sets the bar and repaints it at once, so progress appears while the
            // search is still running.
            progressBar.Value = e.ProgressPercentage;
            progressBar.Refresh();
        }

        private void InitializeComponent()
        {
            lblStatus = new Label();
            progressBar = new ProgressBar();
            cmdSearch = new Button();
            cmdCancel = new Button();
            SuspendLayout();

            lblStatus.Location = new Point(12, 9);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(300, 20);

            progressBar.Location = new Point(12, 32);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(300, 23);

            cmdSearch.Location = new Point(156, 66);
            cmdSearch.Name = "cmdSearch";
            cmdSearch.Size = new Size(75, 23);
            cmdSearch.TabIndex = 0;
            cmdSearch.Text = "Search";
            cmdSearch.Click += new EventHandler(cmdSearch_Click);

            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(237, 66);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.TabIndex = 1;
            cmdCancel.Text = "Cancel";

            CancelButton = cmdCancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(324, 101);
            Controls.Add(lblStatus);
            Controls.Add(progressBar);
            Controls.Add(cmdSearch);
            Controls.Add(cmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NetworkLicenseSearchForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Network License";
            Shown += new EventHandler(NetworkLicenseSearchForm_Shown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
