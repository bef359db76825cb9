using TORDERIO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using com.garravan.Client.Licensing.Network;
using com.garravan.Client.WebService.XmlActivationService;
using com.garravan.Client.WebService.XmlNetworkFloatingService;
using com.garravan.Client.Licensing;
using NLog;
using System.Linq;

namespace com.garravan.Client.Sample
{
    /// <summary>
    /// This is just sample code and should not be used in its original form.
    /// </summary>
    public class SampleLicense_CCFNL : SampleLicense
    {
        #region Fields

        /// <summary>
        /// Replaced in the constructor, and again in OpenSession by a path that also carries the
        /// tool and licence ID, so this initial value is never the one passed to a session.
        /// </summary>
        private string m_CertificatePath = Path.Combine(LicenseConfiguration.LicenseFolderPath, "Session.xml");

        /// <summary>
        /// Static, so every instance shares the same helper for creating web service objects.
        /// </summary>
        private static WebServiceHelper m_WebServiceHelper = new WebServiceHelper();

        private bool m_IsUpdateLicense = false;

        /// <summary>
        /// The identifier algorithms you wish to be stored on the local machine (no user data will be stored).  This information will be used in a hash algorithm to identify the machine the
        /// network session certificate has been saved on.
        /// </summary>
        private static readonly List<SystemIdentifierAlgorithm> m_IdentifierAlgorithms = new List<SystemIdentifierAlgorithm>();
        /// <summary>
        /// The <see cref="NetworkSession"/> object for the license.
        /// </summary>
        private NetworkSession m_NetworkSession;

        /// <summary>
        /// Determines whether or not the last poll was successful.
        /// </summary>
        private bool m_LastPollSuccessful = true;

        /// <summary>
        /// The number of attemts that have been made to poll.
        /// </summary>
        private int m_RetryCount = 0;

        /// <summary>
        /// Author encryption key.
        /// </summary>
        private static readonly AuthorEncryptionKey m_EncryptionKey = new AuthorEncryptionKey(new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });


        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so polling needs a running message
        /// loop and never overlaps other UI work.
        /// </summary>
        private System.Windows.Forms.Timer m_pollTimer;

        private System.Windows.Forms.Timer m_checkoutExpiredTimer;

        #endregion Fields
        #region Constructors

        /// <summary>
        /// The base class receives an empty identifier list; this class clears its identifiers in
        /// UpdateCurrentIndentifiers and checks them in Validate.
        /// </summary>
        public SampleLicense_CCFNL() : base(new List<SystemIdentifierAlgorithm>())
        {
            // server user and Tool
            String netSessionUniqueID = System.Environment.MachineName + "_User_" + System.Environment.UserName + "_Tool_" + "Unknown";

            // The tool is not known yet, so this path uses "Unknown". OpenSession builds its own
            // per-tool, per-licence path and replaces this session object.
            m_CertificatePath = Path.Combine(LicenseConfiguration.LicenseFolderPath, "Session_" + netSessionUniqueID + ".xml");
            // Create a NetworkSession Object
            m_NetworkSession = new NetworkSession(m_EncryptionKey, true, true, m_IdentifierAlgorithms, m_CertificatePath, false);
            // The certificate is written to disk on every save.
            m_NetworkSession.AlwaysSaveCertificate = true;
   

            m_pollTimer = new System.Windows.Forms.Timer();
            // This first interval is only a placeholder. RefreshSessionInformation replaces it
            // with the certificate's poll or retry frequency before the timer is started.
            m_pollTimer.Interval = 1000;
            m_pollTimer.Tick += new EventHandler(pollTimer_Tick);

            m_checkoutExpiredTimer = new System.Windows.Forms.Timer();
        }

        #endregion Constructors

        #region Properties

        private bool IsRefreshLicenseAttemptDue
        {
            get
            {
                // Licence-specific options apply only when their ID is positive; otherwise the
                // application-wide options are used.
                LicenseValidationOptions validationOptions = (LicenseValidationOptions.LicenseValidationOptionID > 0) ? LicenseValidationOptions : LicenseConfiguration.ApplicationLicenseValidationOptions;

                TimeSpan timeSpan = DateTime.UtcNow.Subtract(SignatureDate);

                // An attempt is due when a refresh is always required, or when the attempt
                // frequency is positive and either frequency has passed. For example, attempt 7,
                // require 30 and signed 10 days ago gives true. With an attempt frequency of 0,
                // only RefreshLicenseAlwaysRequired makes this true.
                if (validationOptions.RefreshLicenseAlwaysRequired ||
                     (validationOptions.RefreshLicenseAttemptFrequency > 0 &&
                     (timeSpan.TotalDays > validationOptions.RefreshLicenseAttemptFrequency ||
                     (validationOptions.RefreshLicenseRequireFrequency > 0 && timeSpan.TotalDays > validationOptions.RefreshLicenseRequireFrequency))))
                {
                    return true;
                }

                return false;
            }
        }

        private bool IsRefreshLicenseRequired
        {
            get
            {
                LicenseValidationOptions validationOptions = (LicenseValidationOptions.LicenseValidationOptionID > 0) ? LicenseValidationOptions : LicenseConfiguration.ApplicationLicenseValidationOptions;

                TimeSpan timeSpan = DateTime.UtcNow.Subtract(SignatureDate);

                // For example, a require frequency of 30 and a signature 31 days old gives true. A
                // frequency of 0 disables the age check.
                if (validationOptions.RefreshLicenseAlwaysRequired || (validationOptions.RefreshLicenseRequireFrequency > 0 && timeSpan.TotalDays > validationOptions.RefreshLicenseRequireFrequency))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the current license is a volume license.
        /// </summary>
        public bool IsVolumeLicense
        {
            get { return (this.ProductOption.OptionType == LicenseProductOption.ProductOptionType.VolumeLicense); }
        }

        public bool IsUpdateLicense
        {
            get
            {
                return m_IsUpdateLicense;
            }
            set
            {
                m_IsUpdateLicense = value;
            }
        }

        #endregion Properties

        #region Other Methods

        #region Counter Methods

        /// <summary>
        /// Calls the web service to decrement the license based on the decrement amount. The decrement counter operation is designed to allow
        /// publishers the freedom to create their own logic behind using counters. For example, the publisher may want to use a counter for
        /// an extension of some sort, and based upon an event, the publisher would decrement the counter. For this specific scenario, if there
        /// are no counts left, the license would no longer grant access to the extension. The call to call the 
        /// <see cref="DecrementLicenseCounter"/> operation basically updates the current counter value to the license. Upon the product being restarted,
        /// the license would be properly initialized with the updated counter value.
        /// </summary>
        /// <param name="decrementAmount">The amount to decrement the license counter by.</param>
        /// <returns><b>true</b> if the counter was successfully updated; otherwise, <b>false</b>.  The <see cref="License.LastError"/> can be examined to determine the cause of the error.</returns>
        internal Boolean DecrementLicenseCounterOnline(int decrementAmount)
        {
            // create the service object
            XmlActivationService service = m_WebServiceHelper.CreateXmlActivationServiceObject();

            if (service == null)
            {
                LastError = LastError = m_WebServiceHelper.LastError;
                return false;
            }

            // call the decrement method
            return base.DecrementLicenseCounter(service, decrementAmount);
        }

        #endregion Counter Methods

        /// <summary>
        /// Returns a CLicenseInfo object containing derived information about the license.  This is used to return an object to the legacy TORDERIO Library.
        /// </summary>
        /// <returns>The <see cref="CLicenseInfo"/> object.</returns>
        public override CLicenseInfo To_LicenseInfo()
        {
            // The tool is looked up by the product option's name.
            CToolControl.ToolName Tool = LicenseConfiguration.Tool(ProductOption.OptionName);

            CLicenseInfo licenseInfo = new CLicenseInfo(Tool);

            // fill in the information
            licenseInfo.Tool = Tool;
            licenseInfo.PhysicalKey = CToolControl.PhysicalKey.SoftwareBased;
            licenseInfo.KeyType = CToolControl.KeyType.Cloud;
            licenseInfo.KeyID = (UInt64)LicenseID;

            LicenseValidationOptions validationOptions = (LicenseValidationOptions.LicenseValidationOptionID > 0) ? LicenseValidationOptions : LicenseConfiguration.ApplicationLicenseValidationOptions;
            // The reported expiration is the point where a refresh becomes required. For example,
            // a licence signed 1 March with a require frequency of 30 expires 31 March. A
            // frequency of 0 makes it equal to SignatureDate.
            licenseInfo.Expiration = SignatureDate.AddDays(validationOptions.RefreshLicenseRequireFrequency);

            // The version range runs from a fixed 5.0.21 up to the version of the executing
            // assembly.
            licenseInfo.MinimumVersion = new Version(5, 0, 21);
            licenseInfo.MaximumVersion = Assembly.GetExecutingAssembly().GetName().Version;
            licenseInfo.Manufacturer = CToolControl.Vendor.GarraVan;
            licenseInfo.LicenseActive = base.LicenseActive;
            licenseInfo.ActivationPassword = ActivationPassword;


            // Maps licence and session state to a HASP status: valid with an open session is OK,
            // valid without a session is a broken session, and anything else is an invalid program
            // number or option.
            if (this.IsLicenseValid)
            {
                if (this.IsSessionOpen)
                {
                    licenseInfo.HaspStatus = Aladdin.HASP.HaspStatus.StatusOk;
                }
                else
                {
                    licenseInfo.HaspStatus = Aladdin.HASP.HaspStatus.BrokenSession;
                }
            }
            else
            {
                licenseInfo.HaspStatus = Aladdin.HASP.HaspStatus.InvalidProgNumOpt;
            }

            // Only the first error source found fills the note, in this order: licence error,
            // session error, TORDERIO error, then generic messages. The licence branch replaces Note,
            // while the session and TORDERIO branches append to whatever Note already holds.
            if (LastError.ExtendedErrorNumber != 0)
            {
                licenseInfo.Note = LastError.ErrorString;
                if (ErroDetail.ContainsKey(LastError.ExtendedErrorNumber))
                {
                    licenseInfo.Note += ". " + ErroDetail[LastError.ExtendedErrorNumber];
                }
            }
            else if (NetworkSession.LastError.ExtendedErrorNumber != 0)
            {
                if (ErroDetail.ContainsKey(NetworkSession.LastError.ExtendedErrorNumber))
                {
                    licenseInfo.Note += ". " + ErroDetail[NetworkSession.LastError.ExtendedErrorNumber];
                }
                else
                {
                    licenseInfo.Note += ". " + NetworkSession.LastError.ErrorString;
                }
            }
            else if (this.TORDERIO_ERROR_Number != 0)
            {
                licenseInfo.Note += ". " + TORDERIOCustomErroDetail[TORDERIO_ERROR_Number];
            }
            else if (!this.IsLicenseValid)
            {
                licenseInfo.Note = "License is not valid";
            }
            else if (this.IsLicenseValid && !this.IsSessionOpen)
            {
                licenseInfo.Note = "License is valid, but session was not opened";
            }

            return licenseInfo;
        }

        /// <summary>
        /// Clears out the list of authorized identifiers and the list of current identifiers for the local machine.
        /// </summary>
        /// <returns><b>true</b> if the identifiers were cleared; otherwise, <b>false</b>.</returns>
        public override Boolean UpdateCurrentIndentifiers()
        {
            try
            {
                AuthorizedIdentifiers.Clear();
                CurrentIdentifiers.Clear();
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refreshes the licence when due, then checks the system identifiers and runs the clock,
        /// product and folder validations. The first failure ends validation.
        /// </summary>
        public override bool Validate(CToolControl.ToolName Tool)
        {
            // only do the refresh validation in non-volume scenarios
            if (this.IsRefreshLicenseAttemptDue)
            {
                // Volume and update licences skip both the online refresh and the reload from
                // disk.
                if (!IsVolumeLicense && !IsUpdateLicense)
                {
                    // A failed refresh fails validation only when a refresh is required or the
                    // error code calls for revocation. Otherwise the licence on disk is used.
                    if (!this.RefreshLicense())
                    {
                        /*
                         * If the license refresh attempt failed, then we need to determine how to proceed. It may because the revocation was in the same state of the license, or
                         * the application no longer has an active connection to the Internet. If the refresh license is required, or the license should be revoked,
                         * the validation fails. Otherwise the license is loaded off the disk.
                         */
                        if ((this.IsRefreshLicenseRequired || ShouldLicenseBeRevoked(this.LastError.ExtendedErrorNumber)))
                        {
                            return false;
                        }
                    }

                    // attempt to load the file
                    if (!this.LoadFile(FilePath))
                    {
                        return false;
                    }
                }
            }

            // now we validate the relevant items
            List<SystemValidation> validations = new List<SystemValidation>();
            validations.Add(new SystemClockValidation());
            validations.Add(new com.garravan.Client.Licensing.LicenseProductValidation(this, this.ThisProductID));
            validations.Add(new LicenseFolderValidation(this));

            // A volume licence used as the primary licence is matched against an identifier built
            // from its licence ID. NIC identifiers are removed first so they are not counted.
            if (IsVolumeLicense && LicenseConfiguration.AllowVolumeLicenseAsPrimaryLicense)
            {
                LicenseIDIdentifierAlgorithm algorithm = new LicenseIDIdentifierAlgorithm();

                // remove any system information that should not be counted
                AuthorizedIdentifiers.RemoveAll(delegate (SystemIdentifier identifier)
                {
                    return identifier.Type.Equals("NicIdentifier");
                });

                validations.Add(new SystemIdentifierValidation(this.AuthorizedIdentifiers, algorithm.GetIdentifier(this.LicenseID), -1));
            }
            else if (!ValidateSystemIdentifiers())
            {
                return false;
            }
            // validate everything
            foreach (SystemValidation validation in validations)
            {
                // The first failing validation's error becomes this licence's LastError.
                if (!validation.Validate())
                {
                    logger.Error("Validation " + validation.ToString() + " failed for license type " + TypeOfLicense.ToString());
                    this.LastError = validation.LastError;
                    return false;
                }
            }
            // now that we have all 
            return true;
        }
        /// <summary>
        /// Builds a one-line status. For example, "OK (Volume License)", or "Evaluation - Expires
        /// tomorrow." for an evaluation ending the next day.
        /// </summary>
        internal String GenerateLicenseStatusEntry()
        {
            StringBuilder builder = new StringBuilder();

            if (TypeOfLicense == LicenseTypes.Evaluation)
            {
                builder.Append("Evaluation");
            }
            else
            {
                builder.Append("OK");
            }


            if (ProductOption.OptionType == LicenseProductOption.ProductOptionType.VolumeLicense)
            {
                builder.Append(" (Volume License)");
            }
            else if (ProductOption.OptionType == LicenseProductOption.ProductOptionType.DownloadableLicenseWithTriggerCodeValidation)
            {
                builder.Append(" (Downloaded, Validated)");
            }

            if (LicenseTypes.TimeLimited == TypeOfLicense || LicenseTypes.Evaluation == TypeOfLicense)
            {
                DateTime theDate = EffectiveEndDate.ToLocalTime();

                // Days are counted from local midnight today. An end 1.6 days later truncates to 1
                // and prints "tomorrow". An end under one day away, including one already passed,
                // prints the time followed by "today".
                TimeSpan theSpan = theDate.Subtract(DateTime.Now.Date);
                builder.Append(" - Expires ");

                if (theSpan.TotalDays < 1)
                {
                    builder.Append(theDate.ToShortTimeString() + " today.");
                }
                else if (1 == (int)theSpan.TotalDays)
                {
                    builder.Append("tomorrow.");
                }
                else
                {
                    builder.Append(theDate.ToLongDateString());
                    builder.Append(" (" + ((int)theSpan.TotalDays).ToString() + " days).");
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Determines whether or not the license should be revoked based upon the outcome of a web service call.
        /// </summary>
        /// <param name="webServiceResultCode">The result code from the web service, which maps directly to the error information handling in the 
        /// <see cref="License"/> object, where the <see cref="License.LastError"/> <see cref="LicenseError.ExtendedErrorNumber"/> maps directly.</param>
        /// <returns><b>true</b> if the license should be revoked on the local machine. Otherwise the user should be allowed to continue in a disconnected scenario.</returns>
        internal override bool ShouldLicenseBeRevoked(int webServiceResultCode)
        {
            // Only these web service result codes revoke the licence. Any other failure lets the
            // user continue disconnected.
            if (webServiceResultCode == 5010 ||
                webServiceResultCode == 5015 ||
                webServiceResultCode == 5016 ||
                webServiceResultCode == 5017)
            {
                return true;
            }

            return false;
        }
        public NetworkSession NetworkSession
        {
            get { return m_NetworkSession; }
            set { m_NetworkSession = value; }
        }

        /// <summary>
        /// Exposed so the host can stop or restart polling.
        /// </summary>
        public System.Windows.Forms.Timer pollTimer
        {
            get { return m_pollTimer; }
            set { m_pollTimer = value; }
        }

        public System.Windows.Forms.Timer checkoutExpiredTimer
        {
            get { return m_checkoutExpiredTimer; }
            set { m_checkoutExpiredTimer = value; }
        }

        /// <summary>
        /// Determines whether or not the session should be closed.
        /// </summary>
        /// <returns><b>true</b> if the network session should be closed. Otherwise the user should be allowed to continue in a disconnected scenario.</returns>
        public bool ShouldLastResponseRevokeSession()
        {
            bool shouldRevoke = false;

            // The session is revoked only for error 9102 with one of these extended codes. Any
            // other failure keeps the session for disconnected use.
            if (this.m_NetworkSession.LastError.ErrorNumber == 9102 
                && (this.m_NetworkSession.LastError.ExtendedErrorNumber == 5017 
                    || this.m_NetworkSession.LastError.ExtendedErrorNumber == 5022
                    || this.m_NetworkSession.LastError.ExtendedErrorNumber == 5027))
            {
                shouldRevoke = true;
            }

            return shouldRevoke;
        }

        public void pollTimer_Tick(object sender, EventArgs e)
        {

            // Reset on every tick so that only this tick's outcome decides the next interval in
            // RefreshSessionInformation.
            m_LastPollSuccessful = true;

            // the service object for our call
            XmlNetworkFloatingService service = m_WebServiceHelper.CreateXmlNetworkFloatingServiceObject();

            if (service == null)
            {
                m_LastPollSuccessful = false;
                // Returns without calling RefreshSessionInformation, so the timer keeps its
                // current interval and the next tick tries again.
                return;
            }

            // A failed poll stops the timer before closing the session, so no further tick fires
            // while the close is in progress.
            if (!this.m_NetworkSession.PollSession(service))
            {
                // Stop the further polls
                if (this.m_pollTimer.Enabled)
                {
                    this.m_pollTimer.Stop();
                }

                m_LastPollSuccessful = false;

                // Close the opened session
                CloseSession();

            }

            // Refresh required settings
            RefreshSessionInformation();
        }

        /// <summary>
        /// This method tries to close the opened session.
        /// </summary>
        /// <returns><b>true</b> if the session was closed; otherwise, <b>false</b>.</returns>
        public override bool CloseSession()
        {
            try
            {
                XmlNetworkFloatingService service = m_WebServiceHelper.CreateXmlNetworkFloatingServiceObject();
                if (service == null)
                {
                    return false;
                }

                if (!this.m_NetworkSession.CloseSession(service))
                {
                    // A failed close leaves the session marked open, so the caller still treats it
                    // as in use.
                    this.IsSessionOpen = true;
                    logger.Error("License ID: " + this.LicenseID + ".The session could not be closed. ERROR:" + this.m_NetworkSession.LastError.ToString());
                    return false;
                }
                else
                {
                    // This is important to set for pool methods
                    this.IsSessionOpen = false;

                    // The certificate file is deleted before clearing the session, so the next
                    // OpenSession finds no file and opens a new session instead of reusing this
                    // one.
                    if (File.Exists(m_NetworkSession.CertificatePath))  // Force delete the Cerificate
                    {
                        File.Delete(m_NetworkSession.CertificatePath);
                    }
                    // Clear out the session
                    m_NetworkSession.ClearSession();
                }
                
                // With the session cleared, this call stops the poll timer whenever the
                // certificate has no session ID.
                RefreshSessionInformation();

                return true;
            }
            catch (Exception exception)
            {
                logger.Error(" ERROR:An error occurred while closing the session: " + exception.Message);
                return false;
            }
        }

        public override bool OpenSession(CToolControl.ToolName Tool, frmSplashLoading SplashScreen)
        {
            XmlNetworkFloatingService service = m_WebServiceHelper.CreateXmlNetworkFloatingServiceObject();
            // From here on, IsSessionOpen also tells the code below whether a new session still
            // has to be opened. It stays true when a usable certificate is found on disk.
            IsSessionOpen = true;
            if (service == null)
            {
                IsSessionOpen = false;
                return false;
            }

            String netSessionUniqueID = System.Environment.MachineName + "_User_" + System.Environment.UserName + "_Tool_" + Tool.ToString();
            // One certificate file per machine, user, tool and licence ID, so different tools or
            // licences never share a session file.
            m_CertificatePath = Path.Combine(LicenseConfiguration.LicenseFolderPath, "Session_" + netSessionUniqueID + "_LicenseID_" + this.LicenseID.ToString() + ".xml");

            IsSessionOpen = true;
            // 1) check to see if we have a network session certificate in the license folder
            if (File.Exists(m_CertificatePath))
            {

                // 3) if certificate exists, determine if it is still active
                try
                {
                    // If the certificate exists, we don't want to overwrite it. This flag instructs
                    // the write functionality to only merge the certificate information and leave the
                    // original information in tact.
                    m_NetworkSession = new NetworkSession(m_EncryptionKey, true, true, m_IdentifierAlgorithms, m_CertificatePath, true);
                    // The last constructor argument being true makes writes merge into the
                    // existing certificate.
                    m_NetworkSession.AlwaysSaveCertificate = true;

                    // An IOException from here on is treated as the certificate being held by
                    // another process.
                    m_NetworkSession.LockCertificate();

                    // refresh the local object with the current certificate information
                    if (m_NetworkSession.Certificate != null)
                    { 
                        if (!m_NetworkSession.Certificate.CheckedOut)
                        {
                            m_NetworkSession.AlwaysSaveCertificate = true;

                        }
                        XmlNetworkFloatingService networkSerice = m_WebServiceHelper.CreateXmlNetworkFloatingServiceObject();
                        if (networkSerice != null)
                        {
                            // A poll failure that does not call for revocation keeps the existing
                            // session open for reuse.
                            if (!m_NetworkSession.PollSession(networkSerice))
                            {
                                // This flag is set to escape overwriting a new session on top of the one left open
                                // for reuse
                                if (ShouldLastResponseRevokeSession())
                                {
                                    // On revocation the session is closed. If the close succeeds,
                                    // IsSessionOpen becomes false and a new session is opened
                                    // below.
                                    MessageBox.Show("The session poll failed. " + m_NetworkSession.LastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    //Close the session
                                    CloseSession();
                                }
                            }
                        }
                    }
                }
                catch (IOException)
                {
                    m_NetworkSession.ClearSession();
                    MessageBox.Show("A session has been checked out, but appears to be in use by another process.  The application will now terminate.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Close the session
                    CloseSession();
                }
            }
            else
            {
                IsSessionOpen = false;
            }

            // if the certificate isn't open, we want to open a valid session
            if (!IsSessionOpen)
            {
                m_NetworkSession = new NetworkSession(m_EncryptionKey, true, true, m_IdentifierAlgorithms, m_CertificatePath, false);
                // If the certificate exists, we don't want to overwrite it. This flag instructs
                // the write functionality to only merge the certificate information and leave the
                // original information in tact.
                m_NetworkSession.AlwaysSaveCertificate = true;
                // The session is opened with the per-tool unique ID built above.
                if (!m_NetworkSession.OpenSession(LicenseID, ActivationPassword, netSessionUniqueID, service))
                {
                    this.IsSessionOpen = false;

                    StringBuilder errors = new StringBuilder();
                    errors.AppendLine("An error occurred while trying to open the session.");
                    errors.AppendFormat("Error: ({0}) {1}", this.m_NetworkSession.LastError.ErrorNumber, this.m_NetworkSession.LastError.ErrorString);

                    // If there's a web service error, let's display the cause
                    if (m_NetworkSession.LastError.ExtendedErrorNumber > 0)
                    {
                        errors.AppendLine();
                        errors.AppendFormat("{0}.", LicenseError.GetWebServiceErrorMessage(m_NetworkSession.LastError.ExtendedErrorNumber));
                    }

                    // After a failed open, the partly filled session is cleared so
                    // RefreshSessionInformation sees no session and stops the poll timer.
                    m_NetworkSession.ClearSession();
                }
                else
                {
                    IsSessionOpen = true;
                }
            }

            // Always refresh afte rthe open session function
            RefreshSessionInformation();

            return IsSessionOpen;
        }

        /// <summary>
        /// Keeps both timers and the certificate lock in step with the current certificate. It is
        /// called after every open, poll, close, checkout and check-in.
        /// </summary>
        private void RefreshSessionInformation()
        {
            NetworkSessionCertificate certificate = m_NetworkSession.Certificate;

            // if the session is empty, it isn't valid, so there is no session established
            if (certificate == null || String.IsNullOrEmpty(certificate.SessionID))
            {

                if (this.pollTimer.Enabled)
                {
                    this.pollTimer.Stop();
                }

                return;
            }
            // Frequently validate the session here.
            if (!new NetworkSessionValidation(this.m_NetworkSession).Validate())
            {
                // CloseSession calls this method itself, so returning here avoids handling the
                // same session twice.
                CloseSession();
                return;
            }
            // deal with checkout
            if (certificate.CheckoutDurationMinimum > 0M && certificate.CheckoutDurationMaximum > 0M)
            {
                if (certificate.CheckedOut && certificate.AllocatedUntilDate.Subtract(DateTime.UtcNow).TotalMilliseconds > 0)
                {
                    // The expiry timer fires when the allocation ends. For example, 2 hours left
                    // gives 7,200,000 ms.
                    this.checkoutExpiredTimer.Interval = (int)certificate.AllocatedUntilDate.Subtract(DateTime.UtcNow).TotalMilliseconds;
                    this.checkoutExpiredTimer.Start();

                    // The certificate stays locked while checked out and is unlocked otherwise.
                    m_NetworkSession.LockCertificate();

                }
                else
                {
                    m_NetworkSession.UnlockCertificate();
                    // Once the allocation has passed, the session is cleared and this method
                    // re-reads the certificate.
                    if (certificate.AllocatedUntilDate.Subtract(DateTime.UtcNow).TotalMilliseconds < 0)
                    {
                        m_NetworkSession.ClearSession();
                        RefreshSessionInformation();
                    }
                }
            }

            // now handle polling
            if (!certificate.CheckedOut)
            {
                // if the last poll was successful use the poll frequency to set the interval of the polling timer,
                // otherwise retry until the poll retry count has been exceeded
                if (m_LastPollSuccessful)
                {
                    this.pollTimer.Stop();
                    // The certificate gives its frequencies in seconds and the timer takes
                    // milliseconds. For example, a PollFrequency of 300 gives 300,000 ms.
                    this.pollTimer.Interval = (certificate.PollFrequency * 1000);
                    this.pollTimer.Start();
                }
                else if (m_RetryCount >= certificate.PollRetryCount)
                {
                    // Polling stops once the retry count reaches the certificate's PollRetryCount.
                    this.pollTimer.Stop();
                }
                else // set the retry
                {
                    this.pollTimer.Stop();
                    this.pollTimer.Interval = (certificate.PollRetryFrequency * 1000);
                    this.pollTimer.Start();
                }
            }
            else if (this.pollTimer.Enabled)
            {
                this.pollTimer.Stop();
            }
        }

        /// <summary>
        /// Checks out the network session for the requested number of hours.
        /// </summary>
        private void checkout()
        {
            // Checking out a session that is already checked out does nothing.
            if (m_NetworkSession.Certificate.CheckedOut)
            {
                return;
            }

            // When certificates are not always saved, an existing file means another instance
            // holds the checkout.
            if (!m_NetworkSession.AlwaysSaveCertificate && File.Exists(m_CertificatePath))
            {
                SampleLicense.logger.Error("Another process has checked out a network session.  You may only check out from one instance of this application at a time.");
                return;
            }

            decimal checkoutHours;

            checkoutHours = 0;
            {
                // The requested hours must lie within the certificate's minimum and maximum. When
                // both bounds are equal, the message names the only allowed value.
                if (checkoutHours < m_NetworkSession.Certificate.CheckoutDurationMinimum || checkoutHours > m_NetworkSession.Certificate.CheckoutDurationMaximum)
                {
                    if (m_NetworkSession.Certificate.CheckoutDurationMinimum == m_NetworkSession.Certificate.CheckoutDurationMaximum)
                    {
                        SampleLicense.logger.Error("You may only request to check out the session for " + m_NetworkSession.Certificate.CheckoutDurationMinimum + " hours.");
                    }
                    return;
                }
            }

            XmlNetworkFloatingService service = m_WebServiceHelper.CreateXmlNetworkFloatingServiceObject();
            if (service == null)
            {
                SampleLicense.logger.Error("Checkout Failed." + Environment.NewLine + Environment.NewLine + m_WebServiceHelper.LastError);
                return;
            }
            // invoke the session check out 
            if (!m_NetworkSession.CheckoutSession(checkoutHours, service))
            {
                // check to see if we need to revoke
                if (ShouldLastResponseRevokeSession())
                {
                    SampleLicense.logger.Error("The session will be closed.  Reason: " + LicenseError.GetWebServiceErrorMessage(m_NetworkSession.LastError.ExtendedErrorNumber));
                    CloseSession();
                }
                else
                {
                    SampleLicense.logger.Error("The session could not be checked out. " + m_NetworkSession.LastError);
                }
                return;
            }

            RefreshSessionInformation();
        }

        /// <summary>
        /// Sends the session check in request to the server.
        /// </summary>
        private void checkIn()
        {
            // Check-in is only valid for a session that is checked out.
            if (!m_NetworkSession.Certificate.CheckedOut)
            {
                SampleLicense.logger.Error("Your network session must be checked out before you can check it back in.");
                return;
            }

            XmlNetworkFloatingService service = m_WebServiceHelper.CreateXmlNetworkFloatingServiceObject();
            if (service == null)
            {
                SampleLicense.logger.Error("Check in Failed." + Environment.NewLine + Environment.NewLine + m_WebServiceHelper.LastError);

                return;
            }

            // invoke the session check in
            if (!m_NetworkSession.CheckinSession(service))
            {
                // check to see if we need to revoke

                if (ShouldLastResponseRevokeSession())
                {
                    SampleLicense.logger.Error("The session will be closed.  Reason: " + LicenseError.GetWebServiceErrorMessage(m_NetworkSession.LastError.ExtendedErrorNumber));
                    CloseSession();
                }
                else
                {
                    SampleLicense.logger.Error("The session could not be checked in. " + m_NetworkSession.LastError);
                }

                return;
            }

            RefreshSessionInformation();
        }

        #endregion Other Methods

    }
}
