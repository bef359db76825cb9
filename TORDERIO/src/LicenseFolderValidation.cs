using System;
using com.garravan.Client.Sample;
using com.garravan.Client.Licensing;

namespace TORDERIO
{
    /// <summary>
    /// Fails when the configured license folder is not writable, flagging the license through
    /// TORDERIO_ERROR_Number rather than LastError.
    /// </summary>
    public class LicenseFolderValidation : SystemValidation
    {
        private SampleLicense m_license;

        public LicenseFolderValidation(SampleLicense license)
        {
            m_license = license;
        }

        public override System.Boolean Validate()
        {
            if (m_license.IsDirectoryWritable(LicenseConfiguration.LicenseFolderPath, false))
            {
                return true;
            }
            else
            {
                // if directory is not accessible indicate that the validation failed.
                m_license.TORDERIO_ERROR_Number = 1;
                // TORDERIO_ERROR_Number stays at 1 after a failure; a later success here does not reset
                // it.
                return false;
            }
        }
    }
}
