using System;
using System.Linq;
using Aladdin.HASP;
using com.garravan.Client.Sample;
using NLog;

namespace TORDERIO
{
    /// <summary>
    /// One licence of one tool: a protection key's (hardware or trial) or a software licence file's.
    /// </summary>
    public class CLicenseInfo
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Why a login found no licence. The order matters: reasons up to SCOPE_RESULTS_EMPTY are
        /// reported as failures, GENERAL_ERROR is left to CToolControl.HandleHaspError, and
        /// REASON_COUNT means no failure.
        /// </summary>
        public enum InvalidReasons
        {
            VERSION_INVALID,
            LICENSE_EXPIRED,
            KEY_NOT_FOUND,
            FEATURE_NOT_FOUND,
            KEY_IN_USE,
            SCOPE_RESULTS_EMPTY,
            GENERAL_ERROR,
            REASON_COUNT
        }

        private static readonly string[] InvalidReasonStrings = new string[(int)InvalidReasons.REASON_COUNT]
        {
            "The license is not valid for this version",
            "The license has expired",
            "The license key was not found",
            "The license key holds no license for this tool",
            "All licenses of the key are in use",
            "No license was found",
            "The license key could not be used"
        };

        public static string GetInvalidReasonString(InvalidReasons reason)
        {
            return reason < InvalidReasons.REASON_COUNT ? InvalidReasonStrings[(int)reason] : reason.ToString();
        }

        public CLicenseInfo(CToolControl.ToolName tool)
        {
            Tool = tool;
            Expiration = DateTime.MinValue;
            MinimumVersion = new Version(0, 0, 0);
            MaximumVersion = new Version(0, 0, 0);
            HaspStatus = HaspStatus.ContainerNotFound;
            Note = "";
            ActivationPassword = "";
            State = CToolControl.LicenseState.Invalid;
        }

        public CToolControl.ToolName Tool { get; set; }
        public ulong KeyID { get; set; }
        public CToolControl.KeyType KeyType { get; set; }
        public CToolControl.PhysicalKey PhysicalKey { get; set; }
        public CToolControl.Vendor Manufacturer { get; set; }
        /// <summary>
        /// DateTime.MaxValue for a licence that does not expire.
        /// </summary>
        public DateTime Expiration { get; set; }
        public Version MinimumVersion { get; set; }
        public Version MaximumVersion { get; set; }
        /// <summary>
        /// True while this program holds the licence's session.
        /// </summary>
        public bool LicenseActive { get; set; }
        public string ActivationPassword { get; set; }
        public HaspStatus HaspStatus { get; set; }
        public string Note { get; set; }
        public CToolControl.LicenseState State { get; private set; }

        /// <summary>
        /// The licence file behind a software licence; null for a key's licence.
        /// </summary>
        internal SampleLicense Source { get; set; }

        public bool IsHardware
        {
            get { return PhysicalKey == CToolControl.PhysicalKey.HardwareBased; }
        }

        public bool IsLocal
        {
            get { return KeyType == CToolControl.KeyType.PC; }
        }

        public bool IsSubscriptionOkay
        {
            get { return Expiration >= CToolControl.Now; }
        }

        /// <summary>
        /// A hardware key is not the demo version. Any other licence is unlocked by an override
        /// in the settings for this key whose unlock key decodes to { KeyID, tool }.
        /// </summary>
        public bool IsDemoUnlocked
        {
            get
            {
                return IsHardware || CSettings.Get.LicenseOverrides.Any(o => o.Key == KeyID && IsUnlockKeyFor(o.Data));
            }
        }

        private bool IsUnlockKeyFor(string unlockKey)
        {
            try
            {
                ulong[] data = unlockKey == null ? null : CDemoUnlockGen.KeyToData(unlockKey);
                return data != null && data.Length >= 2 && data[0] == KeyID && data[1] == (ulong)Tool;
            }
            catch (Exception e)
            {
                logger.Warn("Unlock key for license " + KeyID + " could not be read: " + e.Message);
                return false;
            }
        }

        public bool IsVersionValid(Version version)
        {
            return MinimumVersion <= version && version <= MaximumVersion;
        }

        public void RefreshState()
        {
            if (!IsVersionValid(CSystemState.Version))
                State = CToolControl.LicenseState.Invalid_Version;
            else if (HaspStatus == HaspStatus.TooManyUsers)
                State = CToolControl.LicenseState.In_Use;
            // A valid software licence whose session is not open yet reports BrokenSession.
            else if ((HaspStatus != HaspStatus.StatusOk && HaspStatus != HaspStatus.BrokenSession) || Expiration < CToolControl.Now)
                State = CToolControl.LicenseState.Invalid;
            else if (Expiration == DateTime.MaxValue)
                State = CToolControl.LicenseState.Perpetual;
            else
                State = CToolControl.LicenseState.TimeLimited;
        }

        /// <summary>
        /// A software licence refreshes its file from the licence server (when due, or always if
        /// forced); a hardware key takes its subscription (expiration, versions) from the update
        /// service. A trial key is not updated.
        /// </summary>
        public void UpdateFromNetwork(bool force, out bool updated)
        {
            updated = false;
            if (Source != null)
            {
                if (force || Source.IsRefreshLicenseAttemptDue)
                {
                    updated = Source.RefreshLicense() && Source.LoadFile(Source.FilePath);
                    if (!updated)
                        Note = Source.LastError.ErrorString;
                }
            }
            else if (IsHardware)
            {
                DateTime expiration = Expiration;
                string maxVersion = null;
                string minVersion = null;
                if (CUpdater.GetSubscriptionInformation(KeyID, (int)Tool, ref expiration, ref maxVersion, ref minVersion))
                {
                    Version max = new Version(maxVersion);
                    Version min = new Version(minVersion);
                    updated = expiration != Expiration || max != MaximumVersion || min != MinimumVersion;
                    Expiration = expiration;
                    MaximumVersion = max;
                    MinimumVersion = min;
                    RefreshState();
                }
            }
        }
    }
}
