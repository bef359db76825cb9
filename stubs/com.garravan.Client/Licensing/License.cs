// Stands in for the licence class of the software-licensing library and its licence server.
// The server refuses every request, and no licence file verifies (the stand-in holds none of the
// server's signing keys): LoadFile, activation, refresh, deactivation and counters all fail with a
// LicenseError.
using System;
using System.Collections.Generic;
using System.IO;
using com.garravan.Client.WebService.XmlActivationService;
using com.garravan.Client.WebService.XmlLicenseFileService;

namespace com.garravan.Client.Licensing
{
    public class AuthorEncryptionKey
    {
        public AuthorEncryptionKey(byte[] key)
        {
            Key = (byte[])key.Clone();
        }

        internal byte[] Key { get; private set; }
    }

    public class LicenseCustomer
    {
        public string CompanyName { get; private set; } = "";
        public string FirstName { get; private set; } = "";
        public string LastName { get; private set; } = "";
    }

    public class LicenseProductOption
    {
        public enum ProductOptionType
        {
            Downloaded,
            DownloadableLicenseWithTriggerCodeValidation,
            SelfServeDownloaded,
            Volume,
            VolumeLicense
        }

        public string OptionName { get; private set; } = "";
        public ProductOptionType OptionType { get; private set; }
        public int ProdOptionID { get; private set; }
    }

    /// <summary>
    /// Refresh policy: how often (days) a refresh is attempted and required, and the warning period.
    /// </summary>
    public class LicenseValidationOptions
    {
        public int LicenseValidationOptionID { get; set; }
        public bool RefreshLicenseAlwaysRequired { get; set; }
        public int RefreshLicenseAttemptFrequency { get; set; }
        public int RefreshLicenseRequireFrequency { get; set; }
        public int RefreshLicenseRequireWarningPeriod { get; set; }
    }

    /// <summary>
    /// A licence. Its content (ID, product, option, dates, customer) comes from a verified licence
    /// file; none verifies here, so it keeps the empty content it starts with.
    /// </summary>
    public class License
    {
        public License(AuthorEncryptionKey key, bool encrypted, bool signed, int productId, string productVersion, List<SystemIdentifierAlgorithm> identifierAlgorithms)
        {
            ThisProductID = productId;
            foreach (SystemIdentifierAlgorithm algorithm in identifierAlgorithms)
            {
                CurrentIdentifiers.AddRange(algorithm.GetIdentifier(LicenseID));
            }
        }

        public int ThisProductID { get; private set; }
        /// <summary>
        /// The product ID the loaded licence file authorizes (0: no file loaded).
        /// </summary>
        internal int AuthorizedProductID { get; private set; }
        public LicenseError LastError { get; set; } = new LicenseError(0, null);
        public List<SystemIdentifier> AuthorizedIdentifiers { get; } = new List<SystemIdentifier>();
        public List<SystemIdentifier> CurrentIdentifiers { get; } = new List<SystemIdentifier>();
        public string ActivationPassword { get; private set; } = "";
        public LicenseCustomer Customer { get; } = new LicenseCustomer();
        public LicenseProductOption ProductOption { get; } = new LicenseProductOption();
        public LicenseValidationOptions LicenseValidationOptions { get; } = new LicenseValidationOptions();
        public int LicenseID { get; private set; }
        public int LicenseCounter { get; private set; }
        public bool IsTestLicense { get; private set; }
        public DateTime SignatureDate { get; private set; }
        public DateTime EffectiveStartDate { get; private set; }
        public DateTime EffectiveEndDate { get; private set; }

        public bool LoadFile(string path)
        {
            LastError = new LicenseError(9200, new Exception(File.Exists(path)
                ? "The license file " + path + " could not be verified."
                : "The license file " + path + " was not found."));
            return false;
        }

        public bool ActivateInstallationLicenseFile(int licenseId, string password, XmlActivationService service, ref string licenseContent)
        {
            return Refuse();
        }

        public bool DeactivateInstallation(XmlActivationService service)
        {
            return Refuse();
        }

        public bool DecrementLicenseCounter(XmlActivationService service, int amount)
        {
            return Refuse();
        }

        public bool RefreshLicense(XmlLicenseFileService service, ref string licenseContent)
        {
            return Refuse();
        }

        private bool Refuse()
        {
            LastError = LicenseError.Refused();
            return false;
        }
    }
}
