using System;
using System.Net;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Linq;

namespace TORDERIO
{
    /// <summary>
    /// Manages downloading a file from a website.  Can be paused, resumed, and stopped.
    /// </summary>
    public class CDownloadManager
    {
        #region Variables
        string saveTo;
        string downloadFrom;
        TimeSpan timeElapsed = new TimeSpan(0, 0, 0);
        DateTime downloadStarted;
        object stateMutex = new Object();
        State state;
        Thread downloadThread;
        long totalBytes;
        long totalDownloaded;
        Stream strResponse;
        Stream strLocal;
        HttpWebRequest webRequest;
        Queue<KeyValuePair<DateTime, long>> rateTimeSamples = new Queue<KeyValuePair<DateTime, long>>();
        int maxRateSamples = 10000;
        #endregion

        //Called whenever there is an update in the download progress.
        public delegate void DownloadCallbackFunction(CDownloadManager manager);
        #region public event DownloadCallbackFunction UpdateProgress
        public event DownloadCallbackFunction UpdateProgress;
        #endregion
        #region public event DownloadCallbackFunction DownloadFinished;
        public event DownloadCallbackFunction DownloadFinished;
        #endregion
        #region public event DownloadCallbackFunction StateChanged;
        public event DownloadCallbackFunction StateChanged;
        #endregion

        public enum State {
            WaitingToStart,
            Downloading,
            Paused,
            Finished
        }

        /// <summary>
        /// SizeMultiplier defines the units you may use for sizes
        /// </summary>
        public enum SizeMultiplier : long {
            Bytes     = 1L,
            Kilobytes = 1024L,
            Megabytes = Kilobytes * Kilobytes,
            Gigabytes = Kilobytes * Kilobytes * Kilobytes
        }


        #region public CDownloadManager()
        public CDownloadManager()
        {
            state = State.WaitingToStart;
            if (StateChanged != null) StateChanged(this);

            downloadThread = new Thread(new ThreadStart(Download));
        }
        #endregion

        /// <summary>
        /// Gets the HTTP Headers returned from the URL
        /// </summary>
        #region public string GetHeaders()
        public System.Collections.Hashtable GetHeaders()
        {
            System.Collections.Hashtable headers = null;
            //fixes invalid thumbprint crashing when getting HTTP Headers
            HttpWebRequest headRequest = (HttpWebRequest)WebRequest.Create(downloadFrom);
            headRequest.ServerCertificateValidationCallback =
                (s, certificate, chain, sslPolicyErrors) =>
                {
                    var bReturn = sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                    //these following links are used for the HTTP Headers and a host name mismatch is fine if ignored
                    if (!bReturn && sslPolicyErrors == System.Net.Security.SslPolicyErrors.RemoteCertificateNameMismatch && certificate != null)
                    {
                        bReturn = IsKnownHeaderHost(certificate);
                    }
                    return bReturn;
                };
            headRequest.Method = "HEAD";
            //in case proxy authentication is turned on
            headRequest.Credentials = CredentialCache.DefaultCredentials;

            HttpWebResponse myHttpWebResponse = (HttpWebResponse)headRequest.GetResponse();
            WebHeaderCollection resHeaders = myHttpWebResponse.Headers;

            headers = new System.Collections.Hashtable(StringComparer.OrdinalIgnoreCase);
            foreach (string key in resHeaders)
            {
                headers.Add(key, resHeaders[key]);
            }
            myHttpWebResponse.Close();
            return headers;
        }


        private static bool IsKnownHeaderHost(System.Security.Cryptography.X509Certificates.X509Certificate certificate)
        {
            var cert2 = new System.Security.Cryptography.X509Certificates.X509Certificate2(certificate);
            string dnsName = cert2.GetNameInfo(System.Security.Cryptography.X509Certificates.X509NameType.DnsName, false);
            return string.Equals(dnsName, "FILES.FILEHOST.EXAMPLE", StringComparison.OrdinalIgnoreCase)
                || string.Equals(dnsName, "DOWNLOADS.VENDOR.EXAMPLE", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gets the name and extension of the file we're downloading
        /// </summary>
        /// <param name="fileName">The name of the file</param>
        /// <param name="extension">The extension of the file</param>
        public void GetFileInfo(out string fileName, out string extension)
        {
            extension = null;
            fileName = null;

            System.Collections.Hashtable headers = GetHeaders();

            string mime;
            string content_disposition;
            string content_length;

            //find the mime-type
            if ((mime = headers["Content-Type"] as string) != null)
            {
                if (mime.ContainsAny(StringComparison.OrdinalIgnoreCase, "application/x-msdos-program", "application/x-executable")) {
                    extension = "exe";
                }
                if (mime.ContainsAny(StringComparison.OrdinalIgnoreCase, "application/x-msi")) {
                    extension = "msi";
                }
            }
            
            //find the filename
            if ((content_disposition = headers["Content-Disposition"] as string) != null) { 
                // Content-Disposition: attachment; filename="PLUSToolDiagnostic.exe"; 
                int temp = content_disposition.IndexOf("filename=\"", StringComparison.OrdinalIgnoreCase);
                if (temp >= 0)
                {
                    temp += "filename=\"".Length;
                    int temp2 = content_disposition.IndexOf('\"', temp);
                    if (temp2 > 0)
                    {
                        fileName = content_disposition.Substring(temp, temp2 - temp);
                    }
                }
            }

            //find the length -- Content-Length: 34441104
            if ((content_length = headers["Content-Length"] as string) != null)
            {
                long.TryParse(content_length, out totalBytes);
            }


            //if we didn't find a file name, maybe it was a secondary requet, so try to get it from the URL
            if (fileName == null && downloadFrom.Contains('/') && downloadFrom.LastIndexOf('.') >= downloadFrom.Length - 4)
            {
                fileName = downloadFrom.Substring(downloadFrom.LastIndexOf('/') + 1);
                fileName = Uri.UnescapeDataString(fileName);
            }

            //if we have the filename but not the extension, then get it from the filename
            if (extension == null && fileName != null)
            {
                extension = fileName.Substring(fileName.LastIndexOf('.') + 1);
            }

        }
        #endregion

        //puts the path of where the download should be saved to
        #region public string SaveTo
        public string SaveTo
        {
            get { return saveTo; }
            set { saveTo = value; }
        }
        #endregion
        //the URL we are downloading from (ex: http://download.codeplex.com/Project/Download/FileDownload.aspx?ProjectName=filedownloaderdll&DownloadId=12131)
        #region public string DownloadFrom
        public string DownloadFrom
        {
            get { return downloadFrom; }
            set { downloadFrom = value; }
        }
        #endregion

        /// <summary>
        /// Gets the ammount of time that downloading has taken for
        /// all attempts at downloading, in total.
        /// 
        /// Note: This only applies to total download time because a download can
        /// be canceled and must be restarted.  Hence, the time elapsed is only 
        /// the time of the last download attempt.
        /// </summary>
        #region public TimeSpan TimeElapsed
        public TimeSpan TimeElapsed
        {
            get
            {
                TimeSpan value = new TimeSpan(0, 0, 0);

                if (state == State.Downloading)
                {
                    value = timeElapsed + (DateTime.Now - downloadStarted);
                }
                else if (state == State.Paused || state == State.Finished)
                {
                    value = timeElapsed;
                }

                return value;
            }
        }
        #endregion

        /// <summary>
        /// Gets the ammount of time remaining until completion.  The values is only
        /// a guess and is subject to variation depending upon the server.
        /// </summary>
        #region public TimeSpan TimeRemaining
        public TimeSpan TimeRemaining
        {
            get
            {
                if (state == State.WaitingToStart || state == State.Finished)
                    return new TimeSpan();

                double seconds = BytesRemiaing / DownloadRate;
                return new TimeSpan(0, 0, 0, (int)seconds, (int)(seconds * 1000) % 1000);
            }
        }
        #endregion

        //the total file size of the download in bytes
        #region public long TotalBytes
        public long TotalBytes
        {
            get
            {
                return totalBytes;
            }
        }
        #endregion
        //the total amount of bytes downloaded
        #region public long BytesDownloaded
        public long BytesDownloaded
        {
            get
            {
                return totalDownloaded;
            }
        }
        #endregion
        //The total amount of bytes remaining
        #region public long BytesRemiaing
        public long BytesRemiaing
        {
            get
            {
                return TotalBytes - BytesDownloaded;
            }
        }
        #endregion

        //A percentage represented from [0.0, 100.0] identifying
        //how complete the downloading is: (100 * totalDownloaded / totalBytes)%
        #region public double PerecentDone
        public double PerecentDone
        {
            get
            {
                return 100.0 * totalDownloaded / totalBytes;
            }
        }
        #endregion

        #region public State DownloadState
        public State DownloadState
        {
            get
            {
                return state;
            }
        }
        #endregion

        /// <summary>
        /// The average rate of download speed in bytes per second of all of the downloads
        /// that have occured, in total.
        /// 
        /// Note: This only applies to total download speed because a download can
        /// be canceled and must be restarted.  Hence, the download speed is only 
        /// the current download speed of the last download attempt.
        /// </summary>
        #region public double OverallDownloadRate
        public double OverallDownloadRate
        {
            get
            {
                TimeSpan elapsed = TimeElapsed;
                if (state == State.WaitingToStart || elapsed.Ticks == 0)
                    return 0;

                return totalDownloaded / elapsed.TotalSeconds;
            }
        }
        #endregion
        #region public int MaxRateSamples
        public int MaxRateSamples
        {
            get { return maxRateSamples; }
            set { maxRateSamples = value; }
        }
        #endregion
        /// <summary>
        /// The current rate of download speed in bytes per second.  It's
        /// an average of the last several updates that have been performed.
        /// The number of updates is defined by MaxRateSamples, and by default
        /// is set to 10000.
        /// </summary>
        #region public double DownloadRate
        public double DownloadRate
        {
            get
            {
                double value = 0;

                lock (rateTimeSamples)
                {
                    if (rateTimeSamples.Count < 2)
                    {
                        return OverallDownloadRate;
                    }

                    TimeSpan timeDiff = rateTimeSamples.Last().Key - rateTimeSamples.First().Key;
                    if (timeDiff.Ticks == 0)
                    {
                        Console.WriteLine("Using overall rate");
                        return OverallDownloadRate;
                    }
                    value = ((double)((rateTimeSamples.Last().Value - rateTimeSamples.First().Value))) / timeDiff.TotalSeconds;
                }

                return value;
            }
        }
        #endregion
        

        #region public void Start()
        public void Start()
        {
            lock (stateMutex)
            {
                if (state != State.WaitingToStart) return;

                using (WebClient webClient = new WebClient()) {


                    timeElapsed = new TimeSpan(0, 0, 0);
                    // The file below is created anew, so the count starts again too.
                    totalDownloaded = 0;

                    if (totalBytes <= 0)
                    {
                        webRequest = (HttpWebRequest)WebRequest.Create(downloadFrom);
                        webRequest.Method = "HEAD";

                        //in case proxy authentication is turned on
                        webRequest.Credentials = CredentialCache.DefaultCredentials;
                        using (HttpWebResponse webPageResponse = (HttpWebResponse)webRequest.GetResponse())
                        {
                            totalBytes = webPageResponse.ContentLength;
                        }
                        
                    }

                    strResponse = webClient.OpenRead(downloadFrom);
                    strLocal = new FileStream(saveTo, FileMode.Create, FileAccess.Write, FileShare.None);

                    state = State.Downloading;
                    if (StateChanged != null) StateChanged(this);

                    downloadThread = new Thread(new ThreadStart(Download));

                    downloadStarted = DateTime.Now;
                    //initialize the samples
                    lock (rateTimeSamples)
                    {
                        rateTimeSamples.Clear();
                        rateTimeSamples.Enqueue(new KeyValuePair<DateTime, long>(downloadStarted, totalDownloaded));

                    }

                    downloadThread.Start();

                }
            }
        }
        #endregion

        #region public void Stop()
        public void Stop()
        {
            lock (stateMutex)
            {
                if (state != State.WaitingToStart)
                {
                    state = State.WaitingToStart;
                    if (StateChanged != null) StateChanged(this);

                    CloseConnections();
                }
            }
        }
        #endregion

        #region public void Pause()
        public void Pause()
        {
            lock (stateMutex)
            {
                if (state == State.Downloading)
                {
                    state = State.Paused;
                    if (StateChanged != null) StateChanged(this);

                    timeElapsed += DateTime.Now - downloadStarted;
                }
            }
        }
        #endregion
        #region public void Resume()
        public void Resume()
        {
            lock (stateMutex)
            {
                if (state == State.Paused && !downloadThread.IsAlive)
                {
                    state = State.Downloading;
                    if (StateChanged != null) StateChanged(this);

                    downloadStarted = DateTime.Now;

                    downloadThread = new Thread(new ThreadStart(Download));


                    lock (rateTimeSamples)
                    {
                        rateTimeSamples.Clear();
                        rateTimeSamples.Enqueue(new KeyValuePair<DateTime, long>(downloadStarted, totalDownloaded));
                    }

                    downloadThread.Start();
                }
            }
        }
        #endregion

        #region private void Download()
        void Download()
        {
            int bytesRead = 0;
            Byte[] downBuffer;

            downBuffer = new Byte[500];//smaller number updates the UI more

            while (state == State.Downloading)
            {
                lock (stateMutex)
                {
                    if (state != State.Downloading)
                        break;

                    bytesRead = strResponse.Read(downBuffer, 0, downBuffer.Length);

                    strLocal.Write(downBuffer, 0, bytesRead);
                    totalDownloaded += bytesRead;

                    if (UpdateProgress != null) UpdateProgress(this);

                    if (bytesRead == 0)
                    {
                        this.state = State.Finished;
                        if (StateChanged != null) StateChanged(this);
                        CloseConnections();
                    }

                    lock (rateTimeSamples)
                    {
                        rateTimeSamples.Enqueue(new KeyValuePair<DateTime, long>(DateTime.Now, totalDownloaded));
                        if (rateTimeSamples.Count > maxRateSamples && maxRateSamples > 0)
                        {
                            rateTimeSamples.Dequeue();
                        }
                    }
                }
            }
        }
        #endregion
        #region private void CloseConnections()
        private void CloseConnections()
        {
            timeElapsed += DateTime.Now - downloadStarted;

            strResponse.Close();
            strLocal.Close();

            // Raised after the file is closed, so a listener can open (run) it at once.
            if (DownloadFinished != null) DownloadFinished(this);
        }
        #endregion

        public static SizeMultiplier GetOptimalUnits(double byteValue)
        {
            if (byteValue > 1000 * (double)SizeMultiplier.Megabytes)
            {
                return SizeMultiplier.Gigabytes;
            }
            else if (byteValue > 1000 * (double)SizeMultiplier.Kilobytes)
            {
                return SizeMultiplier.Megabytes;
            }
            else if (byteValue > 1000)
            {
                return SizeMultiplier.Kilobytes;
            }
            return SizeMultiplier.Bytes;
        }

        public static string UnitValueConverter(double byteValue, string format)
        {
            return UnitValueConverter(byteValue, format, GetOptimalUnits(byteValue));
        }

        public static string UnitValueConverter(double byteValue, string format, SizeMultiplier multiplier)
        {
            if (multiplier == SizeMultiplier.Bytes && format.Contains('.'))
            {
                format = format.Substring(0, format.IndexOf('.'));
            }

            return (byteValue / (long)multiplier).ToString(format) + UnitAbbr(multiplier);
        }

        public static string UnitAbbr(SizeMultiplier multiplier)
        {
            switch (multiplier)
            {
                case SizeMultiplier.Bytes:
                    return "b";
                case SizeMultiplier.Kilobytes:
                    return "kb";
                case SizeMultiplier.Megabytes:
                    return "Mb";
                case SizeMultiplier.Gigabytes:
                    return "Gb";
            }
            return "";
        }

        public enum UpdateResult
        {
            NoUpdate,
            RunNow,
            RunLater,
            Ignored,
            UnableToConnect
        }


    }
}
