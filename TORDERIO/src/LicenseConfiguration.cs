using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using com.garravan.Client.Licensing;
using com.garravan.Client.Sample;

namespace TORDERIO
{
    /// <summary>
    /// Settings of the software licences. A product option is named "&lt;tool&gt;_&lt;license type&gt;",
    /// e.g. "MFAD_PC_License", which gives its tool, its license type and its ProductOptionID.
    /// </summary>
    public static class LicenseConfiguration
    {
        /// <summary>
        /// Product options per tool and license type; the licence files are named after them.
        /// </summary>
        public enum ProductOptionID
        {
            Unknown = 0,
            MFAD_PC_License, MFAD_Network_License, MFAD_Cloud_License, MFAD_Evaluation,
            HFAD_PC_License, HFAD_Network_License, HFAD_Cloud_License, HFAD_Evaluation,
            TFAD_PC_License, TFAD_Network_License, TFAD_Cloud_License, TFAD_Evaluation
        }

        public const int ThisProductID = 1;
        public static readonly string ThisProductVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(2);
        public static readonly bool AllowVolumeLicenseAsPrimaryLicense = false;

        /// <summary>
        /// Same all-zero key as the cloud licence's (SampleLicense_CCFNL).
        /// </summary>
        public static readonly AuthorEncryptionKey EncryptionKey = new AuthorEncryptionKey(new byte[16]);

        /// <summary>
        /// Used for licences that carry no validation options of their own: a refresh is attempted
        /// after 7 days, required after 30, with a warning 7 days before.
        /// </summary>
        public static readonly LicenseValidationOptions ApplicationLicenseValidationOptions = new LicenseValidationOptions
        {
            RefreshLicenseAttemptFrequency = 7,
            RefreshLicenseRequireFrequency = 30,
            RefreshLicenseRequireWarningPeriod = 7
        };

        /// <summary>
        /// Matches required per identifier type (SampleLicense.ValidateSystemIdentifiers).
        /// </summary>
        public static readonly Dictionary<string, int> ValidationSettings = new Dictionary<string, int>
        {
            { "NetworkNameIdentifier", 1 },
            { "HardDiskVolumeSerialIdentifier", 1 },
            { "LicenseIDIdentifier", 1 }
        };

        /// <summary>
        /// The folder chosen in the settings, else the folder of settings.xml.
        /// </summary>
        public static string LicenseFolderPath
        {
            get
            {
                return string.IsNullOrEmpty(CSettings.Get.TORDERIO_LicensePath) ? Path.GetDirectoryName(CSettingsManager.FilePath) : CSettings.Get.TORDERIO_LicensePath;
            }
        }

        public static string LicenseFilePath
        {
            get { return Path.Combine(LicenseFolderPath, "LicenseFile.lfx"); }
        }

        /// <summary>
        /// A PC licence is tied to the licence folder.
        /// </summary>
        public static List<SystemIdentifierAlgorithm> SystemIdentifierAlgorithms
        {
            get { return new List<SystemIdentifierAlgorithm> { new NetworkNameIdentifierAlgorithm(LicenseFolderPath) }; }
        }

        /// <summary>
        /// The tool a product option (or tool name) starts with; INVALID for none.
        /// </summary>
        public static CToolControl.ToolName Tool(string name)
        {
            foreach (CToolControl.ToolName tool in CToolControl.Tools)
            {
                if (name != null && name.StartsWith(tool.ToString(), StringComparison.OrdinalIgnoreCase))
                    return tool;
            }
            return CToolControl.ToolName.INVALID;
        }

        public static LicenseTypes DetermineLicenseType(string optionName)
        {
            LicenseTypes type;
            int separator = optionName == null ? -1 : optionName.IndexOf('_');
            if (separator > 0 && Enum.TryParse(optionName.Substring(separator + 1), true, out type) && Enum.IsDefined(typeof(LicenseTypes), type))
                return type;
            return LicenseTypes.Unlicensed;
        }

        public static ProductOptionID ProductionOptionIDFrom(string optionName)
        {
            ProductOptionID id;
            if (Enum.TryParse(optionName, true, out id) && Enum.IsDefined(typeof(ProductOptionID), id))
                return id;
            return ProductOptionID.Unknown;
        }

        public static ProductOptionID ThisProdOptionID(CToolControl.ToolName tool, LicenseTypes licenseType)
        {
            return ProductionOptionIDFrom(tool.ToString() + "_" + licenseType.ToString());
        }
    }
}
