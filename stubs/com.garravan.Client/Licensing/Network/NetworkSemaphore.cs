// Stands in for the network seat semaphore of the software-licensing library (seats of a network
// licence taken as files in a shared folder). It takes no seat: Open always fails with a
// LicenseError, and a search for a free seat ends at once without one.
using System;
using System.IO;

namespace com.garravan.Client.Licensing.Network
{
    public class SearchCompletedEventArgs : EventArgs
    {
        public SearchCompletedEventArgs(bool seatOpened)
        {
            SeatOpened = seatOpened;
        }

        public bool SeatOpened { get; private set; }
    }

    public class SearchProgressEventArgs : EventArgs
    {
        public SearchProgressEventArgs(int progressPercentage)
        {
            ProgressPercentage = progressPercentage;
        }

        public int ProgressPercentage { get; private set; }
    }

    public class NetworkSemaphore
    {
        public delegate void InvalidEventHandler(object sender, EventArgs e);

        private readonly string m_Path;
        private bool m_Searching;

        public NetworkSemaphore(string path, string semaphoreName, int seats, bool heartbeat, int heartbeatSeconds, bool search)
        {
            m_Path = path;
        }

#pragma warning disable 0067 // raised when a held seat is lost; no seat is ever held here
        public event InvalidEventHandler Invalid;
#pragma warning restore 0067
        public event EventHandler<SearchProgressEventArgs> SearchProgress;
        public event EventHandler<SearchCompletedEventArgs> SearchCompleted;

        public LicenseError LastError { get; private set; } = new LicenseError(0, null);
        public int SeatsActive { get; private set; }

        public bool Open()
        {
            LastError = Directory.Exists(m_Path)
                ? new LicenseError(9212, new Exception("Failed to create or lock the network semaphore."))
                : new LicenseError(9210, new Exception("The network path " + m_Path + " is not valid or is unavailable."));
            return false;
        }

        public void Close()
        {
            SeatsActive = 0;
        }

        /// <summary>
        /// Searches for a free seat and reports the result through SearchCompleted before returning.
        /// </summary>
        public void Search()
        {
            m_Searching = true;
            SearchProgress?.Invoke(this, new SearchProgressEventArgs(100));
            // A CancelSearch from a progress handler ends the search without a seat.
            bool seatOpened = m_Searching && Open();
            m_Searching = false;
            SearchCompleted?.Invoke(this, new SearchCompletedEventArgs(seatOpened));
        }

        public void CancelSearch()
        {
            m_Searching = false;
        }
    }
}
