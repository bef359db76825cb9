using System;
using System.Collections.Generic;
using System.Text;
using com.garravan.Client.Licensing;
using com.garravan.Client.WebService.XmlActivationService;
using System.Windows.Forms;
using TORDERIO;
using static TORDERIO.CToolControl;

namespace com.garravan.Client.Sample
{
    /// <summary>
    /// Single-machine license. Volume and update licenses skip the timed online refresh.
    /// </summary>
    public class SampleLicensePC : SampleLicense
    {
        bool m_IsUpdateLicense = false;
        static WebServiceHelper m_WebServiceHelper = new WebServiceHelper();

        public SampleLicensePC() : base(LicenseConfiguration.SystemIdentifierAlgorithms) { }

        /// <summary>
        /// This method returns a boolean value representing whether or not to attempt a refresh of the license with GarraVan.
        /// </summary>
        private bool IsRefreshLicenseAttemptDue
        {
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
        /// Indicates whether this license is a volume license.
        /// </summary>
        public bool IsVolumeLicense
        {
            get { return ProductOption.OptionType == LicenseProductOption.ProductOptionType.VolumeLicense; }
        }

        /// <summary>
        /// An update license is a special license object has it has a slightly different signature and 
        /// will not carry a set of license features, product options, and technical support restrictions. 
        /// Additionally, there is no need to refresh an update license, so there is no technical support
        /// restriction, so the license will only contain the properties necessary for it's use as an update
        /// license.
        /// </summary>
        public bool IsUpdateLicense
        {
            get { return m_IsUpdateLicense; }
            set { m_IsUpdateLicense = value; }
        }

        /// <summary>
        /// Call this method to online decrement the license counter via the software key system.
        /// </summary>
        /// <param name="decrementAmount">The amount to decrement the license by.</param>
        /// <returns>Boolean indicating if the decrement of the license counter was successful.</returns>
        internal bool DecrementLicenseCounterOnline(int decrementAmount)
        {
            // Attempt to create a new XmlActivationService because it is needed during the workflow of activating a license online.
            WebService.XmlActivationService.XmlActivationService svcXmlActivationService = m_WebServiceHelper.CreateXmlActivationServiceObject();
            // A null service object means the helper could not create it. Its error is copied into
            // LastError and no decrement is tried.
            if (svcXmlActivationService is null)
            {
                LastError = LastError = m_WebServiceHelper.LastError;
                return false;
            }

            return DecrementLicenseCounter(svcXmlActivationService, decrementAmount);
        }

        /// <summary>
        /// This is the main method you will be checking for license functionality.
        /// </summary>
        /// <returns>Whether or not the license is valid.</returns>
        public override bool Validate(ToolName Tool)
        {
            // Timed refresh applies only to licenses that are neither volume nor update licenses.
            if (IsRefreshLicenseAttemptDue && !IsVolumeLicense & !IsUpdateLicense)
            {
                logger.Trace("Refreshing License ID: " + LicenseID.ToString());

                // Reload the license if anything has been updated since the refresh.
                if (!RefreshLicense() && (IsRefreshLicenseRequired || ShouldLicenseBeRevoked(LastError.ExtendedErrorNumber)) || !LoadFile(FilePath))
                {
                    logger.Trace("Success. Refreshing License ID: " + LicenseID.ToString());
                    return false;
                }
            }

            // The system clock has not been tampered with, the license is for this product, the license is not expired,
            // and the current Client version is authorized.
            List<SystemValidation> lstValidations = new List<SystemValidation>();
            lstValidations.Add(new SystemClockValidation());
            lstValidations.Add(new LicenseProductValidation(this, ThisProductID));
            lstValidations.Add(new NextValidationExpired(this));

            // If this is a volume license and volume licenses can act as a primary
            // license, do not perform any system identifier validation since they 
            // are not relevant. Validation is strictly tied to the license ID.
            if (IsVolumeLicense & LicenseConfiguration.AllowVolumeLicenseAsPrimaryLicense)
            {
                LicenseIDIdentifierAlgorithm licenseIdAlgorithm = new LicenseIDIdentifierAlgorithm();
                lstValidations.Add(
                    new SystemIdentifierValidation(
                        AuthorizedIdentifiers,
                        licenseIdAlgorithm.GetIdentifier(LicenseID),
                        -1
                    )
                );
            }
            else if (!ValidateSystemIdentifiers())
                return false;

            // Stops at the first failure and stores that validator's error in LastError.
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
        /// Unlike the network version, this ignores lastValidationSuccessful and never adds error
        /// or registration text.
        /// </summary>
        internal override string GenerateLicenseStatusEntry(bool lastValidationSuccessful)
        {
            StringBuilder sb = new StringBuilder();

            // Create the license status string when the last validation was not performed online.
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
                // Measured from local midnight today, so an end later today gives less than 1 day
                // and the time-of-day form is shown.
                TimeSpan daysToExpire = endDate.Subtract(DateTime.Now.Date);

                sb.Append(" - Expires ");
                if (daysToExpire.TotalDays < 1) // Expires today.
                    sb.Append(endDate.ToShortTimeString() + " today.");
                else if ((int)daysToExpire.TotalDays == 1) // Expires tomorrow.
                    sb.Append("tomorrow.");
                else
                {
                    sb.Append(endDate.ToLongDateString()); // Expires in x days.
                    sb.Append(" (" + ((int)daysToExpire.TotalDays).ToString() + " days).");
                }
            }

            return sb.ToString();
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
    }
}
