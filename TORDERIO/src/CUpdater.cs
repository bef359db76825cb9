using TORDERIO.WebReferences;
using NLog;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Static class that interfaces with the web services to find the latest version of TORDERIO and the database version. This class also checks if the subscription is up to date.     
    /// </summary>
    public static class CUpdater
    {
        /// <summary>
        /// The client that is used to communicate with the web service.
        /// </summary>
        static ValvaLioServiceSoapClient Client = new ValvaLioServiceSoapClient();

        /// <summary>
        /// Time that is added to the last update check to require that the TORDERIO checks for updates.
        /// </summary>
        public static readonly TimeSpan MinTimeBetweenChecks = new TimeSpan(30, 0, 0, 0);

        /// <summary>
        /// Determines if the last connection failed. This is so an error does not get repeated every time an update is needed.
        /// </summary>
        private static bool connectionBroken = false;


        /// <summary>
        /// Determines if a new version of TORDERIO should be downloaded and installed.
        /// </summary>
        /// <param name="ForceCheck">Determines if it should check even if the interval has not expired since the last check.</param>
        /// <param name="version">The latest TORDERIO version.</param>
        /// <returns>True if a newer version should be installed.</returns>
        public static bool IsUpdateAvailable(bool ForceCheck, ref Version version)
        {
            // Once a call has failed, every call except network time returns its failure value
            // without contacting the service until ResetConnection is called, so the same error is
            // not logged and shown repeatedly.
            if (connectionBroken)
            {
                return false;
            }

            bool result = false;
            // A false result covers both a failed call and a skipped check inside the 30-day
            // interval; in either case the last check time is not updated.
            if (GetLatestVersion(ForceCheck, ref version))
            {
                result = version > CSystemState.Version;
                // The check time is only recorded after a successful query, so a failed check is
                // retried on the next call once the connection is reset.
                CSettings.Get.LastVersionCheck = CToolControl.Now; //save last check time
                CSettings.Get.Save();
            }
            return result;
        }

        /// <summary>
        /// Gets the URL where the newest version of the ZIP file contaning the installation files can be found.
        /// </summary>
        /// <param name="version">The version to locate the installer.</param>
        /// <returns>String containing the URL to the ZIP file.</returns>
        public static string GetURLOfInstall(Version version)
        {
            if (connectionBroken)
            {
                return null;
            }

            string result = null;
            try
            {
                result = Client.GetInstallURLByVersion(version.ToString());
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                connectionBroken = true;
            }
            return result;
        }

        /// <summary>
        /// Gets the latest version of TORDERIO from the web service
        /// </summary>
        /// <param name="ForceCheck">Determines if it should check even if the interval has not expired since the last check.</param>
        /// <param name="result">The latest version of TORDERIO.</param>
        /// <returns>True upon success and false if checking for updates should not have been performed.</returns>
        public static bool GetLatestVersion(bool ForceCheck, ref Version result)
        {
            if (connectionBroken)
            {
                return false;
            }

            bool success = false;
            try
            {
                // With a last check 10 days ago the sum falls 20 days in the future and the
                // service is not called; at 30 days or more it is.
                if (ForceCheck || CSettings.Get.LastVersionCheck + MinTimeBetweenChecks <= CToolControl.Now)
                {
                    frmSplashLoading.Status = "Checking for Updates";
                    // Removing the handler before adding it keeps exactly one copy registered on
                    // the process-wide callback, so repeated checks do not stack duplicate
                    // handlers that would each run and each could show the expiry prompt.
                    ServicePointManager.ServerCertificateValidationCallback -= ValidateRemoteCertificate;
                    ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;
                    // A malformed version string from the service throws here and is treated the
                    // same as a connection failure.
                    result = new Version(Client.GetNewestVersion());
                    success = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                connectionBroken = true;
            }

            return success;
        }

        /// <summary>
        /// Validates the certificate of the web service.
        /// </summary>
        private static bool ValidateRemoteCertificate(object sender, X509Certificate Certicate, X509Chain Chain, SslPolicyErrors Errors)
        {
            // Connections to any other host keep the platform's default validation result.
            HttpWebRequest request = sender as HttpWebRequest;
            if (request == null || request.RequestUri == null || !request.RequestUri.Host.ToUpper().Contains("WS.UPDATE-SERVICE.EXAMPLE"))
            {
                return Errors == SslPolicyErrors.None;
            }
            bool valid = false;
            // The subject is upper-cased so the host check is case-insensitive; a null certificate
            // never matches.
            bool subjectMatches = Certicate != null && Certicate.Subject.ToUpper().Contains("WS.UPDATE-SERVICE.EXAMPLE");
            if (Errors == SslPolicyErrors.None && subjectMatches)
            {
                valid = true;
            }
            // Expiry is checked separately from the policy errors and overrides an earlier pass,
            // so a certificate past its expiration date is rejected unless the user explicitly
            // accepts it below.
            if (Certicate != null && Convert.ToDateTime(Certicate.GetExpirationDateString()) < CToolControl.Now)
            {
                valid = false;
                // The user is only asked when the subject matches and the only problem is expiry;
                // any other chain or name error rejects the certificate without a prompt.
                if (subjectMatches && (Errors == SslPolicyErrors.None || HasOnlyExpiryErrors(Errors, Chain))
                    && MessageBox.Show("Certificate has expired in ws.update-service.example. Do you want to proceed anyway?", "Error in the Certificate", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    valid = true;
                }
            }
            return valid;
        }

        private static bool HasOnlyExpiryErrors(SslPolicyErrors errors, X509Chain chain)
        {
            // Accepts only chain errors, never name mismatch or a missing certificate, and
            // requires a chain to inspect.
            if (errors != SslPolicyErrors.RemoteCertificateChainErrors || chain == null)
            {
                return false;
            }
            foreach (X509ChainStatus status in chain.ChainStatus)
            {
                // Masks out the time-validity flag; any other remaining status flag means the
                // chain has a problem besides expiry.
                if ((status.Status & ~X509ChainStatusFlags.NotTimeValid) != X509ChainStatusFlags.NoError)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Gets the current database version that the web service requires.
        /// </summary>
        /// <param name="valvaLioVersion">The version of TORDERIO Tools.</param>
        /// <returns>The required database version for the installed TORDERIO Tools version.</returns>
        public static int GetDatabaseVersion(Version valvaLioVersion)
        {
            if (connectionBroken)
            {
                return -1;
            }

            int res = -1;
            try
            {
                // Only major, minor and build are sent. Failures return -1 but, unlike the other
                // calls, do not mark the connection as broken and are not logged.
                res = Client.GetDatabaseVersion(valvaLioVersion.ToString(3));
            }
            catch { }
            return res;
        }

        /// <summary>
        /// Gets the current time in the network time protocol format.
        /// NOTE: If the request fails the current time will be returned.
        /// </summary>
        /// <returns>DateTime in NTP format.</returns>
        public static DateTime GetNetworkTime()
        {
            try
            {
                // This call ignores the broken flag, and any failure falls back to local time, so
                // callers cannot tell network time from local time.
                return Client.GetNetworkTime();
            }
            catch
            {
                return CToolControl.Now;
            }
        }

        /// <summary>
        /// Gets the current subscription information by tool as determined by the subscription on the web service.
        /// </summary>
        /// <param name="userId">The user id to get the information for.</param>
        /// <param name="ToolId">The tool id to get the information for.</param>
        /// <param name="subscriptionExp">The subscription expiration date.</param>
        /// <param name="MaxVersion">The maximum tool version allowed (in string format).</param>
        /// <param name="MinVersion">The minimum tool version required (in string format).</param>
        /// <returns>True if there have been no errors in getting the information.</returns>
        public static bool GetSubscriptionInformation(ulong userId, int ToolId, ref DateTime subscriptionExp, ref string MaxVersion, ref string MinVersion)
        {
            if (connectionBroken)
            {
                // The out values are cleared so callers never read stale data left over from an
                // earlier successful call.
                subscriptionExp = DateTime.MinValue;
                MaxVersion = null;
                MinVersion = null;
                return false;
            }

            bool result = false;
            try
            {
                // The service's own result is passed through; only an exception marks the
                // connection broken.
                result = Client.GetSubscriptionInformation(userId, ToolId, ref subscriptionExp, ref MaxVersion, ref MinVersion);
            }
            catch (Exception ex)
            {
                connectionBroken = true;
                logger.Error(ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// Determines if the current web client is in a working state.
        /// </summary>
        public static bool IsConnectionAlive
        {
            get
            {
                return !connectionBroken;
            }
        }

        /// <summary>
        /// Allows a new conetion to be made after one has failed.
        /// </summary>
        public static void ResetConnection()
        {
            connectionBroken = false;
        }

        /// <summary>
        /// Prompts the user and gives information about the update and the update can be performed.
        /// </summary>
        /// <param name="version">The version that can be installed.</param>
        /// <returns>The result of the MessageBox</returns>
        public static DialogResult PromptUserForInstall(Version version)
        {
            List<CLicenseInfo> validKeys = new List<CLicenseInfo>();
            List<CLicenseInfo> invalidKeys = new List<CLicenseInfo>();

            // Only hardware-key licenses are sorted; other licenses are left out of the warning.
            foreach (CToolControl.ToolName t in Enum.GetValues(typeof(CToolControl.ToolName)))
            {
                if (t != CToolControl.ToolName.None)
                {
                    foreach (CLicenseInfo ci in CToolControl.GetLicenseCollection(t))
                    {
                        if (ci.IsHardware)
                        {
                            if (ci.IsVersionValid(version))
                            {
                                validKeys.Add(ci);
                            }
                            else
                            {
                                invalidKeys.Add(ci);
                            }
                        }
                    }
                }
            }

            string message = "TORDERIO Tools " + version.ToString(3) + " is available for download.";
            MessageBoxIcon icon = MessageBoxIcon.Question;
            // When some keys stay valid, both lists are shown and installing to another directory
            // is suggested; when every hardware key becomes invalid, the advice is not to install.
            if (invalidKeys.Count > 0 && validKeys.Count > 0)
            {
                message += "\n\nWARNING: This update will make the license for the following Tools (with key ID) invalid.";
                foreach (CLicenseInfo li in invalidKeys)
                {
                    message += "\n\t" + li.Tool.ToString() + " (" + (li.IsLocal ? "Local" : "Network") + " key " + li.KeyID.ToString() + ")";
                }
                message += "\n\nIt is recomended that the maintainance agreement for those licenses be renewed or this version be installed to a different directory to maintain both version.";

                message += "\n\nNOTE: The following licenses will remain valid.";
                foreach (CLicenseInfo li in validKeys)
                {
                    message += "\n\t" + li.Tool.ToString() + " (" + (li.IsLocal ? "Local" : "Network") + " key " + li.KeyID.ToString() + ")";
                }

                icon = MessageBoxIcon.Warning;
            }
            else if (invalidKeys.Count > 0)
            {
                message += "\n\nWARNING: This update will make the license for the following Tools (with key ID) invalid.";
                foreach (CLicenseInfo li in invalidKeys)
                {
                    message += "\n\t" + li.Tool.ToString() + " (" + (li.IsLocal ? "Local" : "Network") + " key " + li.KeyID.ToString() + ")";
                }
                message += "\n\nIt is recomended that the maintainance agreement for those licenses be renewed or DO NOT install this update.";

                icon = MessageBoxIcon.Warning;
            }

            // Only a single newline precedes the question, so with no warnings it directly follows
            // the availability line.
            message += "\nWould you like to update now?";

            // The box is owned by the last open top-most form so it appears above the application
            // windows.
            return MessageBox.Show(CSystemState.getLastOpenTopMostForm(), message, "Update Available", MessageBoxButtons.YesNo, icon);
        }

        /// <summary>
        /// NLog logger
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
    }
}
