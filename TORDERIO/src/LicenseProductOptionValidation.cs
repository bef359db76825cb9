using com.garravan.Client.Licensing;
using System;
using System.Security.Cryptography.X509Certificates;

namespace TORDERIO
{
    /// <summary>
    /// Checks that the license carries the expected product option ID; on a mismatch it records
    /// error code 1000 on the license and reports failure.
    /// </summary>
    public class LicenseProductOptionValidation : SystemValidation
    {
        // The license for which the validation is being performed.
        private License m_license;
        // The product option value being validated.
        private int m_validProductOptionID;

        public LicenseProductOptionValidation(License license, int validProductOptionID)
        {
            this.m_license = license;
            this.m_validProductOptionID = validProductOptionID;
        }

        /// <summary>
        /// Validates that the license ProductOption matches the one passed in.
        /// </summary>
        public override System.Boolean Validate()
        {
            // Check if the ProductOption property of the license info matches the one passed in.
            if (m_license.ProductOption.ProdOptionID == m_validProductOptionID)
            {
                return true;
            }
            else
            {
                // If these do not match, indicate that the validation failed.
                Exception exception = new Exception("Wrong ProductOption ID");
                // Code 1000 marks a product option mismatch, distinct from 1001 used for an
                // expired revalidation deadline.
                LicenseError licenseError = new LicenseError(1000, exception);
                // Overwrites any earlier LastError, so only the most recent failure is kept.
                m_license.LastError = licenseError;
                return false;
            }
        }
    }
}
