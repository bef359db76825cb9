using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using com.garravan.Client.Licensing;
using com.garravan.Client.Licensing.Network;
using System.Windows.Forms;
using TORDERIO;
using static TORDERIO.CToolControl;

namespace com.garravan.Client.Sample
{
    /// <summary>
    /// Network seat license. Machine identity is taken from the directory holding the license file,
    /// lower-cased, so every machine that opens the same shared folder matches the same identifier
    /// regardless of path casing.
    /// </summary>
    public class SampleLicenseNetwork : SampleLicense
    {
        /// <summary>
        /// Null whenever no seat session is held. OpenSession only creates a semaphore when this is
        /// null, and CloseSession and failed opens reset it to null.
        /// </summary>
        public NetworkSemaphore m_Semaphore;
        private string m_FilePath;
        private bool m_IsLicenseValid;

        /// <summary>
        /// To validate and use a network license, your project has to have this constructor with the size of parameters list = 1 
        /// </summary>
        public SampleLicenseNetwork() : base(new List<SystemIdentifierAlgorithm>() { new NetworkNameIdentifierAlgorithm(Path.GetDirectoryName(LicenseConfiguration.LicenseFilePath.ToLowerInvariant())) }) { }

        /// <summary>
        /// This method returns a boolean value representing whether or not to attempt a refresh of the license with GarraVan.
        /// </summary>
        private bool IsRefreshLicenseAttemptDue
        {
            // Reports due once more days than the attempt frequency have passed since the last
            // signature. A zero attempt frequency disables timed attempts even when a require
            // frequency is set, unless refresh is always required.
            get
            {
                // Set the license validation options object. Since this sample project does not access the server
                // to retrieve options, we will use the ones included in the license and if the license does not
                // include them use the application settings.
                LicenseValidationOptions lvOptions = LicenseValidationOptions.LicenseValidationOptionID > 0 ? LicenseValidationOptions : LicenseConfiguration.ApplicationLicenseValidationOptions;

                // Calculate the number of days since the last license refresh.
                TimeSpan daysSinceLastValidation = DateTime.UtcNow.Subtract(SignatureDate);

                // If refresh attempts are always required or it is time to attempt a new refresh return true.
                if (lvOptions.RefreshLicenseAlwaysRequired ||
                    (lvOptions.RefreshLicenseAttemptFrequency > 0 && (daysSinceLastValidation.TotalDays > lvOptions.RefreshLicenseAttemptFrequency ||
                                                                       (lvOptions.RefreshLicenseRequireFrequency > 0 &&
                                                                       (daysSinceLastValidation.TotalDays > lvOptions.RefreshLicenseRequireFrequency)))))
                {
                    return true;
                }

                // No reason to attempt a refresh so return false.
                return false;
            }
        }


        /// <summary>
        /// This method returns a boolean value representing whether or not a refresh of the license is required. 
        /// </summary>
        private bool IsRefreshLicenseRequired
        {
            // The require test is not gated by the attempt frequency. With attempt frequency 0 and
            // require frequency 30, Validate never reaches this check, because the attempt test
            // already returned false.
            get
            {
                // Set the license validation options object. Since this sample project does not access the server
                // to retrieve options, we will use the ones included in the license and if the license does not
                // include them use the application settings.
                LicenseValidationOptions lvOptions = LicenseValidationOptions.LicenseValidationOptionID > 0 ? LicenseValidationOptions : LicenseConfiguration.ApplicationLicenseValidationOptions;

                // Calculate the number of days since the last license refresh.
                TimeSpan daysSinceLastValidation = DateTime.UtcNow.Subtract(SignatureDate);

                // If refresh attempts are always required or it is time to attempt a new refresh return true.
                if (lvOptions.RefreshLicenseAlwaysRequired || (lvOptions.RefreshLicenseRequireFrequency > 0 && (daysSinceLastValidation.TotalDays > lvOptions.RefreshLicenseRequireFrequency)))
                {
                    return true;
                }

                // No reason to require a refresh so return false.
                return false;
            }
        }

        /// <summary>
        /// This method returns a C/C++ compatible CLicenseInfo object
        /// based on the properties of the license.
        /// </summary>
        /// <returns>CLicenseInfo object</returns>
        public override CLicenseInfo To_LicenseInfo()
        {
            // The tool is resolved from the product option name, so the returned info describes
            // the licensed option, not the tool passed to Validate.
            ToolName toolName = LicenseConfiguration.Tool(ProductOption.OptionName);
            CLicenseInfo li = new CLicenseInfo(toolName);

            li.Tool = toolName;
            li.PhysicalKey = CToolControl.PhysicalKey.SoftwareBased;
            li.KeyType = CToolControl.KeyType.Network;
            li.KeyID = (ulong)LicenseID;

            // For License Refreshing.
            LicenseValidationOptions lvOptions = LicenseValidationOptions.LicenseValidationOptionID > 0 ? LicenseValidationOptions : LicenseConfiguration.ApplicationLicenseValidationOptions;
            // Expiration is the last signature date plus the require frequency, for example signed
            // on day 0 with a 30-day frequency gives day 30. With a require frequency of 0 it
            // equals the signature date itself.
            li.Expiration = SignatureDate.AddDays(lvOptions.RefreshLicenseRequireFrequency);

            // Minimum and maximum versions.
            li.MinimumVersion = new Version(5, 0, 21);
            // The upper version bound is the running assembly's own version, so any build at or
            // above 5.0.21 passes this range.
            li.MaximumVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            // set the vendor
            li.Manufacturer = CToolControl.Vendor.GarraVan;
            li.LicenseActive = LicenseActive;

            // This property mimics the old HASPAPI behavior of how
            // the status to the user a license, session, and product status
            if (IsLicenseValid)
            {
                // Valid license with an open seat maps to the OK status. A valid license without a
                // seat maps to a broken session, so callers can tell a seat shortage from an
                // invalid license.
                if (IsSessionOpen)
                {
                    li.HaspStatus = Aladdin.HASP.HaspStatus.StatusOk;
                }
                else
                {
                    // Needed to create a new license seated, invalid session.
                    li.HaspStatus = Aladdin.HASP.HaspStatus.BrokenSession;
                }
            }
            else
            {
                li.HaspStatus = Aladdin.HASP.HaspStatus.InvalidProgNumOpt;
            }

            // The Note property is used to carry
            // an Verbose message and string in order
            // to explain the state of the license
            if (LastError.ExtendedErrorNumber != 0)
            {
                li.Note = LastError.ErrorString;
                if (ErroDetail.ContainsKey(LastError.ExtendedErrorNumber))
                {
                    li.Note = li.Note + ". " + ErroDetail[LastError.ExtendedErrorNumber];
                }
            }
            else if (TORDERIO_ERROR_Number != 0)
            {
                // Note is still unset here, so the text starts with ". ". TORDERIO_ERROR_Number must be
                // a key of TORDERIOCustomErroDetail, or the dictionary lookup throws.
                li.Note = li.Note + ". " + TORDERIOCustomErroDetail[TORDERIO_ERROR_Number];
            }
            // License is not valid
            else if (!IsLicenseValid)
            {
                li.Note = "License is not valid";
            }
            // License is valid but session is not
            else if (IsLicenseValid && !IsSessionOpen)
            {
                li.Note = "License is valid, but session was not opened";
            }
            // Semaphore is valid that means session is open
            else if (m_Semaphore != null)
            {
                // Seat count text, for example 3 active with LicenseCounter 10 reads "3 seat(s)
                // out of 10 seat(s)".
                li.Note = m_Semaphore.SeatsActive + " seat(s) out of " + LicenseCounter + " seat(s)";
            }
            else
            {
                li.Note = "No semaphore found";
            }

            return li;
        }

        /// <summary>
        /// This is the main method you will be checking for license functionality.
        /// </summary>
        /// <returns>Whether or not the license is valid.</returns>
        public override bool Validate(ToolName Tool)
        {
            // A failed refresh only rejects the license when refresh is required or the server
            // code is one that revokes it. Otherwise the locally stored license is still used.
            if (IsRefreshLicenseAttemptDue)
            {
                // After any attempt, successful or not, the file is reloaded from m_FilePath, so
                // later checks see what the refresh wrote.
                if (!RefreshLicense() && (IsRefreshLicenseRequired || ShouldLicenseBeRevoked(LastError.ExtendedErrorNumber)))
                    return false;

                // Reload the license if anything has been updated since the refresh.
                if (!LoadFile(m_FilePath))
                    return false;
            }

            // Identifier check runs before the list below, so a license from a different folder
            // fails before clock or expiry checks.
            if (!ValidateSystemIdentifiers())
                return false;

            // The system clock has not been tampered with, the license is for this product, the license folder is valid,
            // the license has not expired, and the current Client version is authorized.
            List<SystemValidation> lstValidations = new List<SystemValidation>();
            lstValidations.Add(new SystemClockValidation());
            lstValidations.Add(new LicenseProductValidation(this, ThisProductID));
            lstValidations.Add(new LicenseFolderValidation(this));
            lstValidations.Add(new NextValidationExpired(this));

            // Stops at the first failure and keeps only that validator's error in LastError.
            foreach (SystemValidation sv in lstValidations)
            {
                if (!sv.Validate())
                {
                    LastError = sv.LastError;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Determines if a license should be revoked based on the refresh license web service's error code.
        /// </summary>
        /// <param name="webServiceResultCode">GarraVan web service result code.</param>
        /// <return>Whether the license should be revoked or not.</return>
        internal override bool ShouldLicenseBeRevoked(int webServiceResultCode)
        {
            // Only these four refresh result codes lead to revocation. Any other failure code lets
            // Validate continue when a refresh is not required.
            return (webServiceResultCode == 5010 ||
                    webServiceResultCode == 5015 ||
                    webServiceResultCode == 5016 ||
                    webServiceResultCode == 5017)
                ? true
                : false;
        }


        /// <summary>
        /// On success, builds the type, option, expiry and registration text. On failure, returns
        /// only the error text.
        /// </summary>
        internal override string GenerateLicenseStatusEntry(bool lastValidationSuccessful)
        {
            StringBuilder sb = new StringBuilder();

            // Create the license status string when the last validation was not performed online.
            if (lastValidationSuccessful)
            {
                // Append the license type.
                if (TypeOfLicense == LicenseTypes.Evaluation)
                {
                    sb.Append("Evaluation");
                }
                else
                {
                    sb.Append("OK");
                }

                // Append if applicable.
                if (ProductOption.OptionType == LicenseProductOption.ProductOptionType.VolumeLicense)
                {
                    sb.Append(" (Volume License)");
                }
                else if (ProductOption.OptionType == LicenseProductOption.ProductOptionType.SelfServeDownloaded)
                {
                    sb.Append(" (Downloaded, Validated)");
                }

                // Append the expiration date if it will expire.
                if (LicenseTypes.TimeLimited == TypeOfLicense || TypeOfLicense == LicenseTypes.Evaluation)
                {
                    DateTime endDate = EffectiveEndDate.ToLocalTime();
                    // Measured from local midnight today, so an end later today gives less than 1
                    // day and the time-of-day form is shown.
                    TimeSpan daysToExpire = endDate.Subtract(DateTime.Now.Date);

                    sb.Append(" - Expires ");
                    if (daysToExpire.TotalDays < 1) // Expires today.
                        sb.Append(endDate.ToShortTimeString() + " today.");
                    else if ((int)daysToExpire.TotalDays == 1) // Expires tomorrow.
                        sb.Append("tomorrow.");
                    else
                    {
                        sb.Append(endDate.ToLongDateString()); // Expires in x days.
                        // The day count is truncated, for example 5.7 days shows "5 days".
                        sb.Append(" (" + ((int)daysToExpire.TotalDays).ToString() + " days).");
                    }
                }

                // Append the license registry information.
                sb.Append(Environment.NewLine + GenerateLicenseRegisterInformation());
            }
            else // Otherwise call the error string builder.
            {
                sb.Append(GenerateLicenseErrorString());
            }

            return sb.ToString();
        }

        /// <summary>
        /// Opens a license network semaphore.
        /// </summary>
        /// <param name="Tool">Tools enum which this license is responsible for.</param>
        /// <param name="SplashScreen">frmSplashLoading object</param>
        /// <returns>Boolean indicating whether the session was successfully obtained or not.</returns>
        public override bool OpenSession(ToolName Tool, frmSplashLoading SplashScreen)
        {
            string strToolName = Enum.GetName(typeof(ToolName), Tool);
            // Reset first, so a call made while a semaphore already exists returns false without
            // touching that session.
            IsSessionOpen = false;

            if (m_Semaphore is null)
            {
                // Seats are keyed by tool name inside the license folder and are capped at
                // LicenseCounter.
                m_Semaphore = new NetworkSemaphore(Path.GetDirectoryName(LicenseConfiguration.LicenseFilePath), strToolName , LicenseCounter, true, 15, true);
                m_Semaphore.Invalid += new NetworkSemaphore.InvalidEventHandler(InvalidSemaphoreHandler);

                IsSessionOpen = m_Semaphore.Open();

                // Error 9211 on open starts an interactive search that may still acquire a seat.
                // The semaphore is dropped only when that search fails.
                if (!IsSessionOpen && m_Semaphore.LastError.ErrorNumber == 9211)
                {
                    using (NetworkLicenseSearchClass frmLicenseSearch = new NetworkLicenseSearchClass(m_Semaphore, SplashScreen))
                    {
                        if (!frmLicenseSearch.Searching())
                        {
                            m_Semaphore = null;
                        }
                    }
                }
                else if (m_Semaphore.LastError.ErrorNumber != 0)
                {
                    // A failed open with any other error clears the semaphore so the next
                    // OpenSession call can retry from scratch.
                    m_Semaphore = null;
                }
            }

            return IsSessionOpen;
        }

        /// <summary>
        /// Close the license network semaphore.
        /// </summary>
        /// <returns>Boolean</returns>
        public override bool CloseSession()
        {
            if (m_Semaphore is object)
            {
                m_Semaphore.Close();
                m_Semaphore = null;
                IsSessionOpen = false;
            }

            // Always returns true, even when no session was open.
            return true;
        }

        /// <summary>
        /// This is what happens when the Network Semaphore Heartbeat fails for whatever reason.
        /// </summary>
        /// <param name="sender">Object sending the request.</param>
        /// <param name="e">Event arguments.</param>
        private void InvalidSemaphoreHandler(object sender, EventArgs e)
        {
            // Raised when the heartbeat fails. If reopening does not work, this loops until a
            // reopen succeeds or the user confirms the search dialog with OK. Closing the dialog
            // any other way repeats the loop, so this does not return until one of those happens.
            if (!m_Semaphore.Open())
            {
                while (true)
                {
                    logger.Error("Your network session is no longer valid. " + m_Semaphore.LastError?.ToString());
                    if (m_Semaphore.Open())
                        break;

                    using (NetworkLicenseSearchForm frmSearch = new NetworkLicenseSearchForm(m_Semaphore, null))
                    {
                        if (frmSearch.ShowDialog() == DialogResult.OK)
                            break;
                    }
                }
            }
        }

        static WebServiceHelper m_WebServiceHelper = new WebServiceHelper();
    }
}
