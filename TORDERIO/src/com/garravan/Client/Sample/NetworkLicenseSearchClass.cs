/*
 * Turns a network semaphore's search for an open license seat into a blocking call that can show
 * progress on a splash form. The constructor shows the form's progress bar and cancel button.
 * Searching attaches the progress and completion handlers, starts the search and spins until the
 * completion handler clears the searching flag, then returns whether a seat opened. Dispose hides
 * those controls, detaches the handlers and cancels the search.
 */
using System;
using TORDERIO;

namespace com.garravan.Client.Sample
{
    public class NetworkLicenseSearchClass : IDisposable
    {
        private Licensing.Network.NetworkSemaphore m_Semaphore;

        private frmSplashLoading m_frmSplashLoading;

        /// <summary>
        /// Result returned by Searching; set true only when the completion event reports an opened
        /// seat.
        /// </summary>
        private bool m_SearchCompleted;

        /// <summary>
        /// Wait flag: Searching sets it and loops while it stays true, and only SearchCompleted
        /// clears it.
        /// </summary>
        private bool mSearching;

        public NetworkLicenseSearchClass(com.garravan.Client.Licensing.Network.NetworkSemaphore semaphore, frmSplashLoading frmSplashLoading = null)
        {
            mSearching = true;
            m_Semaphore = semaphore;
            m_frmSplashLoading = frmSplashLoading;

            if (m_frmSplashLoading != null)
            {
                m_frmSplashLoading.progressBar.Visible = true;
                m_frmSplashLoading.buttonCancel.Visible = true;
            }
        }

        /// <summary>
        /// Handlers are attached before Search is called so that events raised once the search
        /// starts reach them.
        /// </summary>
        public bool Searching() {

            // Add search completed/progress events.
            m_Semaphore.SearchProgress += SearchProgress;
            m_Semaphore.SearchCompleted += SearchCompleted;

            // Start the search.
            m_SearchCompleted = false;
            mSearching = true;
            m_Semaphore.Search();

            // Wait for response.
            do {
            } while (mSearching);

            // Reached only after SearchCompleted has cleared mSearching; if that event never
            // fires, the loop above does not end.
            return m_SearchCompleted;
        }

        private void SearchCompleted(object sender, com.garravan.Client.Licensing.Network.SearchCompletedEventArgs e)
        {
            // Both branches clear mSearching to release the wait, and only SeatOpened decides the
            // result.
            if (e.SeatOpened) {
                m_SearchCompleted = true;
                mSearching = false;
            } else {
                m_SearchCompleted = false;
                mSearching = false;
            }
        }

        private void SearchProgress(object sender, com.garravan.Client.Licensing.Network.SearchProgressEventArgs e)
        {
            if (m_frmSplashLoading != null)
            {
                m_frmSplashLoading.progressBar.Visible = true;
                m_frmSplashLoading.progressBar.Value = e.ProgressPercentage;
            }
        }

        public void Dispose()
        {
            if (m_frmSplashLoading != null)
            {
                m_frmSplashLoading.progressBar.Visible = false;
                m_frmSplashLoading.buttonCancel.Visible = false;
            }

            m_Semaphore.SearchProgress -= SearchProgress;
            m_Semaphore.SearchCompleted -= SearchCompleted;
            // Handlers are detached first, so any completion raised by the cancel no longer
            // updates this object.
            m_Semaphore.CancelSearch();
        }

        private delegate void SearchThreadCompletedDelegate(object sender, com.garravan.Client.Licensing.Network.SearchCompletedEventArgs e);

        private delegate void SearchThreadProgressDelegate(object sender, com.garravan.Client.Licensing.Network.SearchProgressEventArgs e);
    }
}
