using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Aladdin.HASP;
using com.garravan.Client.Sample;
using NLog;

namespace TORDERIO
{
    /// <summary>
    /// The active tool and the licences for the tools: licences on protection keys (Vendor.HASP)
    /// and software licence files in LicenseConfiguration.LicenseFolderPath (Vendor.GarraVan).
    /// </summary>
    public static class CToolControl
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        #region Enums
        /// <summary>
        /// Stored as numbers in the database (Structures.StructureTypeID, Loads.Version). None, NONE
        /// and tlNone are one value.
        /// </summary>
        public enum ToolName
        {
            INVALID = -1,
            None = 0,
            NONE = None,
            tlNone = None,
            MFAD = 1,
            HFAD = 2,
            TFAD = 3
        }

        /// <summary>
        /// Ordered from worst to best; from NonactiveTrial on, the licence can be used.
        /// </summary>
        public enum LicenseState { Invalid, Invalid_Version, In_Use, NonactiveTrial, TimeLimited, Perpetual }

        public enum Vendor { HASP, neSentinalHardwareKey, GarraVan }

        public enum KeyType { PC, Network, Cloud }

        public enum PhysicalKey { HardwareBased, SoftwareBased }
        #endregion

        public static readonly ToolName[] Tools = { ToolName.MFAD, ToolName.HFAD, ToolName.TFAD };

        #region State
        public static ToolName ActiveTool = ToolName.INVALID;
        /// <summary>
        /// The licence the active tool was opened with.
        /// </summary>
        public static CLicenseInfo ActiveLicense;
        public static Hasp loggedinHasp;
        /// <summary>
        /// Answer of the last key login (frmMain_Load); no key until then.
        /// </summary>
        public static HaspStatus status = HaspStatus.ContainerNotFound;
        /// <summary>
        /// GarraVan once a software licence file has loaded, otherwise HASP.
        /// </summary>
        public static Vendor m_Vendor = Vendor.HASP;

        public static string ActiveToolName
        {
            get { return ActiveTool.ToString(); }
        }

        public static DateTime Now
        {
            get { return DateTime.Now; }
        }

        private static readonly List<CLicenseInfo> m_KeyLicenses = new List<CLicenseInfo>();
        private static bool m_KeyLicensesLoaded;
        private static readonly Dictionary<ToolName, Hasp> m_KeySessions = new Dictionary<ToolName, Hasp>();
        private static readonly SampleLicenseCollection m_FileLicenses = new SampleLicenseCollection();
        private static readonly List<CLicenseInfo> m_FileLicenseInfos = new List<CLicenseInfo>();
        #endregion

        #region Protection keys
        /// <summary>
        /// Logs in to this major version's feature on any attached key.
        /// </summary>
        public static HaspStatus Login(out Hasp hasp)
        {
            hasp = new Hasp();
            HaspStatus result = hasp.Login(CSystemState.MajorVersion, 0);
            if (result != HaspStatus.StatusOk)
                hasp = null;
            return result;
        }

        /// <summary>
        /// Logs in to the keys of the licences in turn and takes the first licence that can be used.
        /// reason tells why the last one tried could not (REASON_COUNT on success).
        /// </summary>
        public static HaspStatus Login(LicenseInfoCollection licenses, out CLicenseInfo license, out CLicenseInfo.InvalidReasons reason, out Hasp hasp)
        {
            license = null;
            hasp = null;
            reason = CLicenseInfo.InvalidReasons.SCOPE_RESULTS_EMPTY;
            HaspStatus result = HaspStatus.ScopeResultsEmpty;
            foreach (CLicenseInfo info in licenses.Where(l => l.Source == null))
            {
                Hasp session = new Hasp();
                info.HaspStatus = session.Login((int)info.Tool, info.KeyID);
                info.RefreshState();
                reason = ReasonFor(info);
                if (reason == CLicenseInfo.InvalidReasons.REASON_COUNT)
                {
                    license = info;
                    hasp = session;
                    info.LicenseActive = true;
                    m_KeySessions[info.Tool] = session;
                    return HaspStatus.StatusOk;
                }
                if (info.HaspStatus != HaspStatus.StatusOk)
                {
                    result = info.HaspStatus;
                    continue;
                }
                session.Logout();
                // The key answered, but its licence is for other versions or has expired.
                result = reason == CLicenseInfo.InvalidReasons.VERSION_INVALID ? HaspStatus.FeatureNotFound : HaspStatus.FeatureExpired;
            }
            return result;
        }

        private static CLicenseInfo.InvalidReasons ReasonFor(CLicenseInfo info)
        {
            if (info.State >= LicenseState.NonactiveTrial)
                return CLicenseInfo.InvalidReasons.REASON_COUNT;
            if (info.State == LicenseState.Invalid_Version)
                return CLicenseInfo.InvalidReasons.VERSION_INVALID;
            switch (info.HaspStatus)
            {
                case HaspStatus.StatusOk:
                case HaspStatus.FeatureExpired:
                    return CLicenseInfo.InvalidReasons.LICENSE_EXPIRED;
                case HaspStatus.TooManyUsers:
                    return CLicenseInfo.InvalidReasons.KEY_IN_USE;
                case HaspStatus.ContainerNotFound:
                case HaspStatus.KeyIdNotFound:
                    return CLicenseInfo.InvalidReasons.KEY_NOT_FOUND;
                case HaspStatus.FeatureNotFound:
                    return CLicenseInfo.InvalidReasons.FEATURE_NOT_FOUND;
                case HaspStatus.ScopeResultsEmpty:
                    return CLicenseInfo.InvalidReasons.SCOPE_RESULTS_EMPTY;
                default:
                    return CLicenseInfo.InvalidReasons.GENERAL_ERROR;
            }
        }

        /// <summary>
        /// Shows a key login failure. Returns true only when the status lets the tool run.
        /// </summary>
        public static bool HandleHaspError(HaspStatus haspStatus)
        {
            if (haspStatus == HaspStatus.StatusOk)
                return true;
            logger.Error("License key login failed: " + haspStatus.ToString());
            MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "No license for " + ActiveToolName + " could be used (" + haspStatus.ToString() + ").",
                "Unable to Validate License", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Reads the licences of the attached keys (once, or again when reload is set).
        /// </summary>
        public static void LoadLicenseInfo(bool reload)
        {
            if (m_KeyLicensesLoaded && !reload)
                return;
            m_KeyLicenses.Clear();
            m_KeyLicensesLoaded = true;
            string keysXml;
            HaspStatus keyStatus = Hasp.GetInfo(out keysXml);
            if (keyStatus != HaspStatus.StatusOk)
            {
                logger.Trace("No license key listed: " + keyStatus.ToString());
                return;
            }
            XmlDocument keys = new XmlDocument();
            keys.LoadXml(keysXml);
            foreach (XmlElement key in keys.SelectNodes("/keys/key"))
            {
                CLicenseInfo info = new CLicenseInfo((ToolName)int.Parse(key.GetAttribute("feature")));
                info.KeyID = ulong.Parse(key.GetAttribute("id"));
                info.Manufacturer = Vendor.neSentinalHardwareKey;
                info.PhysicalKey = key.GetAttribute("hardware") == "true" ? PhysicalKey.HardwareBased : PhysicalKey.SoftwareBased;
                info.KeyType = key.GetAttribute("local") == "true" ? KeyType.PC : KeyType.Network;
                info.Expiration = key.GetAttribute("expiration") == "" ? DateTime.MaxValue : DateTime.ParseExact(key.GetAttribute("expiration"), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                info.MinimumVersion = new Version(key.GetAttribute("minversion"));
                info.MaximumVersion = new Version(key.GetAttribute("maxversion"));
                info.HaspStatus = keyStatus;
                info.RefreshState();
                m_KeyLicenses.Add(info);
            }
        }
        #endregion

        #region Software licence files
        public static bool HasGarraVanLicenseInfoBeenLoaded()
        {
            return m_FileLicenses.Count > 0;
        }

        /// <summary>
        /// Closes their sessions and loads the licence files again, then validates them
        /// (RefreshLicenseStatus). showMessages lets a renamed licence file be reported.
        /// </summary>
        public static void ReloadLicense(bool showMessages, frmSplashLoading splash, ToolName tool)
        {
            foreach (SampleLicense license in m_FileLicenses.Where(l => l.IsSessionOpen))
                license.CloseSession();
            m_FileLicenses.Clear();
            string folder = LicenseConfiguration.LicenseFolderPath;
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "LicenseFile*.lfx"))
                {
                    SampleLicense license = LoadLicenseFile(file);
                    if (license != null)
                    {
                        license.ChangeFileNameIfNeeded(file, showMessages);
                        m_FileLicenses.Add(license);
                    }
                }
            }
            m_Vendor = m_FileLicenses.Count > 0 ? Vendor.GarraVan : Vendor.HASP;
            RefreshLicenseStatus(splash, tool);
        }

        /// <summary>
        /// The kind of licence is read from the file first; the licence of that kind then loads it.
        /// </summary>
        private static SampleLicense LoadLicenseFile(string file)
        {
            SampleLicense license = new SampleLicense(file);
            if (license.LoadFile(file))
            {
                switch (license.TypeOfLicense)
                {
                    case LicenseTypes.Network_License:
                        license = new SampleLicenseNetwork();
                        break;
                    case LicenseTypes.Cloud_License:
                        license = new SampleLicense_CCFNL();
                        break;
                    default:
                        license = new SampleLicensePC();
                        break;
                }
                if (license.LoadFile(file))
                {
                    license.FilePath = file;
                    return license;
                }
            }
            logger.Warn("License file " + file + " was not loaded: " + license.LastError.ToString());
            return null;
        }

        private static ToolName ToolOf(SampleLicense license)
        {
            return LicenseConfiguration.Tool(license.ProductOption.OptionName);
        }

        /// <summary>
        /// Validates the licence files; for a tool, opens the session of its first valid licence
        /// and makes it the active licence.
        /// </summary>
        public static void RefreshLicenseStatus(frmSplashLoading splash, ToolName tool)
        {
            foreach (SampleLicense license in m_FileLicenses)
            {
                license.IsLicenseValid = license.Validate(ToolOf(license));
                if (!license.IsLicenseValid && license.IsSessionOpen)
                    license.CloseSession();
            }
            if (tool != ToolName.INVALID && !m_FileLicenses.Any(l => l.IsSessionOpen && ToolOf(l) == tool))
            {
                foreach (SampleLicense license in m_FileLicenses.Where(l => l.IsLicenseValid && ToolOf(l) == tool))
                {
                    if (license.OpenSession(tool, splash))
                        break;
                }
            }
            UpdateFileLicenseInfos();
            CLicenseInfo opened = m_FileLicenseInfos.FirstOrDefault(i => i.Tool == tool && i.Source.IsSessionOpen);
            if (opened != null)
                ActiveLicense = opened;
        }

        private static void UpdateFileLicenseInfos()
        {
            m_FileLicenseInfos.Clear();
            foreach (SampleLicense license in m_FileLicenses)
            {
                license.LicenseActive = license.IsSessionOpen;
                CLicenseInfo info = license.To_LicenseInfo();
                info.Source = license;
                m_FileLicenseInfos.Add(info);
            }
        }
        #endregion

        #region Licences per tool
        public static IEnumerable<CLicenseInfo> GetAllLicenseInformation()
        {
            return m_KeyLicenses.Concat(m_FileLicenseInfos).ToList();
        }

        public static LicenseInfoCollection GetLicenseCollection(ToolName tool)
        {
            return new LicenseInfoCollection(GetAllLicenseInformation().Where(l => l.Tool == tool));
        }

        public static int GetLicensesPerTool(ToolName tool)
        {
            return GetLicenseCollection(tool).Count;
        }

        /// <summary>
        /// The tool's licence in the best state, the latest expiring first; null for none.
        /// </summary>
        private static CLicenseInfo BestLicense(ToolName tool)
        {
            LicenseInfoCollection licenses = GetLicenseCollection(tool);
            licenses.ForEach(l => l.RefreshState());
            return licenses.OrderByDescending(l => l.State).ThenByDescending(l => l.Expiration).FirstOrDefault();
        }

        public static LicenseState getToolLicenseState(ToolName tool)
        {
            CLicenseInfo best = BestLicense(tool);
            return best == null ? LicenseState.Invalid : best.State;
        }

        public static int getDaysToExpiration(ToolName tool)
        {
            CLicenseInfo best = BestLicense(tool);
            return best == null ? 0 : (best.Expiration.Date - Now.Date).Days;
        }

        /// <summary>
        /// With anyLicense, whether some licence of the tool can be used; otherwise whether the
        /// licence the running tool was opened with is still held and valid.
        /// </summary>
        public static bool isToolLicensed(ToolName tool, bool anyLicense)
        {
            if (anyLicense)
                return GetLicenseCollection(tool).Any(IsUsable);
            return ActiveLicense != null && ActiveLicense.Tool == tool && IsHeld(ActiveLicense) && IsUsable(ActiveLicense);
        }

        private static bool IsUsable(CLicenseInfo license)
        {
            license.RefreshState();
            return license.State >= LicenseState.NonactiveTrial;
        }

        private static bool IsHeld(CLicenseInfo license)
        {
            if (license.Source != null)
                return license.Source.IsLicenseValid && license.Source.IsSessionOpen;
            return m_KeySessions.ContainsKey(license.Tool);
        }

        /// <summary>
        /// Updates every licence from the network; true when any changed.
        /// </summary>
        public static bool UpdateAllKeysFromNetwork(bool force)
        {
            bool anyUpdated = false;
            foreach (CLicenseInfo info in GetAllLicenseInformation())
            {
                bool updated;
                info.UpdateFromNetwork(force, out updated);
                anyUpdated |= updated;
            }
            if (anyUpdated)
                RefreshLicenseStatus(null, ToolName.INVALID);
            return anyUpdated;
        }
        #endregion

        #region Closing
        /// <summary>
        /// Ends the key sessions and licence file sessions of every other tool.
        /// </summary>
        public static void logoutAllBut(ToolName tool)
        {
            foreach (ToolName other in m_KeySessions.Keys.Where(t => t != tool).ToList())
            {
                m_KeySessions[other].Logout();
                m_KeySessions.Remove(other);
            }
            foreach (CLicenseInfo info in m_KeyLicenses.Where(l => l.Tool != tool))
                info.LicenseActive = false;
            foreach (SampleLicense license in m_FileLicenses.Where(l => l.IsSessionOpen && ToolOf(l) != tool))
                license.CloseSession();
            UpdateFileLicenseInfos();
        }

        public static void CloseAllLicenses()
        {
            logoutAllBut(ToolName.INVALID);
        }
        #endregion
    }
}
