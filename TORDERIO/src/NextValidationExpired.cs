using com.garravan.Client.Licensing;
using com.garravan.Client.Sample;
using System;

namespace TORDERIO
{
    /// <summary>
    /// This class will assist in validating that the license is still valid.
    /// </summary>
    public class NextValidationExpired : SystemValidation
    {
        // Store the license object.
        private License m_license;

        public NextValidationExpired(License license)
        {
            m_license = license;
        }

        /// <summary>
        /// Validate if the Next Validation date has passed or expired.
        /// </summary>
        public override System.Boolean Validate()
        {
            // Get the LicenseValidationOptions, which can be set differently on a per license basis.
            LicenseValidationOptions licenseValidationOptions = (m_license.LicenseValidationOptions.LicenseValidationOptionID > 0) ? m_license.LicenseValidationOptions : LicenseConfiguration.ApplicationLicenseValidationOptions;
            // Calculate the next interval date. This is the date on which the library stops allowing the license to be validated, requiring
            // an online validation to proceed.
            DateTime nextValidation = m_license.SignatureDate.AddDays(licenseValidationOptions.RefreshLicenseRequireFrequency);
            // If the current date is beyond the next interval date, indicate that the validation failed.
            if (DateTime.UtcNow > nextValidation)
            {
                // When the validation fails, set the last error.
                Exception exception = new Exception("Next Validation deadline Passed. Online/Offline validation required.");
                // Code 1001 marks a passed revalidation deadline; callers can tell it apart from
                // the product option error 1000.
                LicenseError licenseError = new LicenseError(1001, exception);
                // Replaces any previous LastError on the license.
                m_license.LastError = licenseError;
                return false;
            }
            // At exactly the deadline the check still passes, since only a strictly later UtcNow
            // fails. For example, a signature date of the 1st plus a frequency of 30 days fails
            // only after the 31st at that same time.
            return true;
        }
    }
}
