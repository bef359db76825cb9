using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Reflection;
using System.IO;
using System.Management;
using Aladdin.HASP;
using TORDERIO;
using System.Diagnostics;
using System.Runtime.InteropServices;


using com.garravan.Client.Licensing;
using com.garravan.Client.WebService.XmlActivationService;
using com.garravan.Client.WebService.XmlLicenseFileService;

namespace com.garravan.Client.Sample
{
    public class SampleLicense : com.garravan.Client.Licensing.License
    {
        public SampleLicense(string Differentiator)
            :base(
                    LicenseConfiguration.EncryptionKey,
                    true,
                    true,
                    LicenseConfiguration.ThisProductID,
                    LicenseConfiguration.ThisProductVersion,
                    LicenseConfiguration.SystemIdentifierAlgorithms
                    )
        {
            m_IsSessionOpen = false;
            mLicenseActive = false;

            // Every instance starts at this shared default file name. The canonical per-module
            // name is assigned later by SaveLicenseFile or ChangeFileNameIfNeeded.
            this.FilePath = Path.Combine(LicenseConfiguration.LicenseFolderPath, "LicenseFile.lfx");

            // Both tables are filled per instance. They must be built before any method that looks
            // up error text.
            InitiateErrorDetail();
            InitiateTORDERIOCustomErrorDetail();

        }
        public SampleLicense(List<SystemIdentifierAlgorithm> ListOfIdentifiers)

            : base(
                LicenseConfiguration.EncryptionKey,
                true,
                true,
                LicenseConfiguration.ThisProductID,
                LicenseConfiguration.ThisProductVersion,
                ListOfIdentifiers
                )
        {
            m_IsSessionOpen = false;
            mLicenseActive = false;

            this.FilePath = Path.Combine(LicenseConfiguration.LicenseFolderPath, "LicenseFile.lfx");
            InitiateErrorDetail();
            InitiateTORDERIOCustomErrorDetail();

        }



        /// <summary>
        /// Maps SDK extended error numbers to readable text. Dictionary.Add throws on a repeated
        /// key, so every number listed here must be unique or construction fails.
        /// </summary>
        protected Dictionary<int, string> ErroDetail = new Dictionary<int, string>();
        private void InitiateErrorDetail()
        {
            //Protection PLUS
            //5000 - 5099	Generic Protection PLUS Errors(com.garravan.Client.WebService.WebServiceError)
            //9000 - 9099	Generic SDK Errors(com.garravan.Client.Licensing.LicenseError)
            //9100 - 9199	Validation Errors(com.garravan.Client.Licensing.WebServiceError)
            //9200-9299	Validation Errors(com.garravan.Client.Licensing.LicenseError)
            //9300 - 9399	System Check Errors(com.garravan.Client.Licensing.LicenseError)
            //9400 - 9499	System Identifer Errors(com.garravan.Client.Licensing.SystemIdentifierError)

            ErroDetail.Add(5008, "Invalid Activation Data"); //: The request contained Activation Code data which was not authorized / recognized by Protection PLUS or does not meet the requirements.
            ErroDetail.Add(5009, "Unregistered customer"); //  : An attempt to activate a software instance with a LicenseID whose MUI(Master User Identifier) is not found in the Protection PLUS database(i.e.the record for the customer associated with the license was deleted).
            ErroDetail.Add(5010, "Invalid Product ID"); //  : An attempt to activate a software instance with a LicenseID that is authorized for a different ProductID.
            ErroDetail.Add(5011, "Invalid Product Option ID"); //  : An attempt to activate a software instance with a LicenseID that is authorized for a different ProductOptionID.
            ErroDetail.Add(5012, "Invalid Product Version"); //  : An attempt to activate a software instance with a LicenseID that is authorized for a different ProductVersion.
            ErroDetail.Add(5013, "No Remaining Activations"); //  : An attempt to activate a software instance when the number of activations associated with the LicenseID has been exhausted.
            ErroDetail.Add(5014, "Invalid Product Option ID Type"); //  : An attempt to activate a software instance via a license file, or deactivate an instance via a license file, for a license file that has an authorized activation option type other than file activation, or system file activation, or an attempt to process a non-file activation request and the associated license file does not have the appropriate authorized activation option type.
            ErroDetail.Add(5015, "Invalid Installation ID"); //  : The request contained an IID which was not authorized / recognized for the LicenseID being processed by Protection PLUS.
            ErroDetail.Add(5016, "Deactivated Installation"); //  : An attempt to perform an MI synch(via call to SyncMachineLicenses) or download a license file(via call to RequestXmlLicenseFile) or validate a license[license file] via web services(via call to ValidateLicense) for an instance that is deactivated.
            ErroDetail.Add(5017, "Invalid License Status"); //  : An attempt to activate, SYNC, download or validate a non-concurrent license that is not active or a concurrent license that is not active or suspended.
            ErroDetail.Add(5018, "No remaining deactivations"); // : An attempt to deactivate a software instance when the number of deactivations associated with the LicenseID has been reached or exceeded.
            ErroDetail.Add(5019, "License ID has expired"); // : An attempt to activate a software instance for a LicenseID that is expired.
            ErroDetail.Add(5020, "Internal authentication failed"); //  : An attempt to activate, SYNC, download or validate a license via web services when Protection PLUS internal authentication fails[due to invalid signature(e.g.license, required license, volume license, client side rule, etc.) or invalid client key used to encrypt the request data.
            ErroDetail.Add(5021, "Invalid IP address detected"); //  : An attempt to activate, SYNC, download or validate a license via web services from a non-whitelisted IP address.
            ErroDetail.Add(5022, "Invalid System Time"); //  : An attempt to perform a LicenseID operation with an invalid system time or originating IP address — generally related to idle office / VPN networks or invalid system time or unauthorized IP address on server if server time verification is enabled.
            ErroDetail.Add(5023, "Protection PLUS 5 SDK Access Not Enabled"); //  : An attempt to perform a LicenseID operation for a product which has SDK access disabled on the Protection PLUS Vendor Portal and SOLO Server.
            ErroDetail.Add(5024, "Invalid XML document"); //  : An attempt to convert an XML string to XML document failed or the validation of XML license failed.
            ErroDetail.Add(5025, "Plug-in failed"); //  : An attempt to perform a Server Plug-in method failed.
            ErroDetail.Add(5026, "Plug-in processing failed"); // : An attempt to perform customer plug-in processing failed or plug-in processing is not enabled.
            ErroDetail.Add(5027, "Invalid Network Session"); //  : An attempt to close a network session via web services(via call to ConfirmClose) for a network session that does not exist; or an attempt to client log with a session ID that does not exist.
            ErroDetail.Add(5028, "No Network Seats Remaining"); //  : An attempt to request a network session when there are no seats remaining.
            ErroDetail.Add(5029, "Invalid Trigger Code Data"); // : An attempt to activate a license via trigger codes that are not accepted / authorized by Protection PLUS.
            ErroDetail.Add(5030, "Protection PLUS 5 evaluation expired"); // : An attempt to perform an operation on an instance of an application for which the Protection PLUS 5 evaluation has expired.
            ErroDetail.Add(5031, "SOLO Server evaluation expired"); //  : An attempt to activate a license or perform an operation on an instance of an application for which the SOLO Server evaluation has expired.
            ErroDetail.Add(5032, "Network Floating Access Not Enabled"); //  : An attempt to download or validate a license[license file] via web services for a floating (IP address based concurrent) license where floating access is not enabled.
            ErroDetail.Add(5033, "Account Closed"); //  : An attempt to perform a license operation when the customer account is inactive / closed.
            ErroDetail.Add(5034, "Network Floating Access Invalid Domain"); // : An attempt to download or validate a license[license file] via web services for a floating(IP address based concurrent) license where the floating domain is invalid.

            //Licensing errors
            //These are errors that are not returned by the Protection PLUS web services; however, can be thrown by the Protection PLUS SDK when working with licenses. These are contained in the com.garravan.Client.Licensing.LicenseError class.
            ErroDetail.Add(9001, "The presence of invalid data has been detected.");
            ErroDetail.Add(9002, "The presence of an invalid server key has been detected. ");
            ErroDetail.Add(9003, "The presence of an invalid client key has been detected. ");
            ErroDetail.Add(9004, "The requested decryption activity has failed. ");
            ErroDetail.Add(9005, "The requested verification activity has failed. ");
            ErroDetail.Add(9006, "The requested encryption activity has failed. ");
            ErroDetail.Add(9007, "The requested signing activity has failed. ");
            ErroDetail.Add(9008, "The requested session verification has failed. ");
            ErroDetail.Add(9009, "An Installation ID is required, but is not present. ");
            ErroDetail.Add(9010, "The activation code(Activation Code 1) is invalid. ");
            ErroDetail.Add(9011, "The activation data(Activation Code 2) is invalid. ");
            ErroDetail.Add(9012, "Invalid / unsupported license type. ");
            ErroDetail.Add(9013, "The XML parser encountered an error. ");
            ErroDetail.Add(9014, "XML node missing. ");
            ErroDetail.Add(9015, "Some or all of the arguments are invalid. ");
            ErroDetail.Add(9016, "The API context is invalid. ");
            ErroDetail.Add(9017, "String conversion failed. ");
            ErroDetail.Add(9018, "Date - time conversion failed. ");
            ErroDetail.Add(9019, " No error actually occurred, but a warning was generated because an evaluation envelope was used when specifying encryption data. ");
            ErroDetail.Add(9020, "An expired evaluation envelope was provided when specifying encryption data.  ");
            ErroDetail.Add(9021, "The Product ID authorized in the license is invalid or not for this application. ");
            ErroDetail.Add(9022, "The Product Option ID authorized in the license is invalid or not for this application. ");
            ErroDetail.Add(9023, "The envelope is not valid. ");
            ErroDetail.Add(9024, "The license image is either too small to hold the license data or is under the minimum image size required. ");
            ErroDetail.Add(9025, "The license image is not valid. ");
            ErroDetail.Add(9026, "The data is not the expected format. ");

            //Web Service Errors
            //These are errors that are not returned by the Protection PLUS web services;
            //however, can be thrown by the Protection PLUS SDK when working with the web services.
            //These are contained in the com.Garravan.Client.Licensing.WebServiceError class.
            ErroDetail.Add(9100, "The configuration of the requested Web Service is invalid. ");
            ErroDetail.Add(9101, "An unexpected failure occurred during an attempt to call a Web Service. ");
            ErroDetail.Add(9102, "A call to a Web Service succeeded, but the functionality of the Web Service returned an indicator of failure. ");
            ErroDetail.Add(9103, "Validation against SOLO Server is required, but could not be completed. ");
            ErroDetail.Add(9104, "The HTTP client failed to initialize. ");
            ErroDetail.Add(9105, "The server could not be reached.Verify that the computer is connected to the Internet, and that the firewall / proxy is set - up properly. ");
            ErroDetail.Add(9106, "The server could not be located.Verify that the computer is connected to the Internet, and that the firewall / proxy is set - up properly. ");
            ErroDetail.Add(9107, "The HTTPS request(SSL) failed. ");

            //Licensing Errors
            //com.Garravan.Client.Licensing.LicenseError
            ErroDetail.Add(9200, "License could not be loaded. ");
            ErroDetail.Add(9201, "License could not be saved. ");
            ErroDetail.Add(9202, "License is not yet effective. ");
            ErroDetail.Add(9203, "License has expired. ");
            ErroDetail.Add(9204, "Validation of license alias has failed. ");
            ErroDetail.Add(9205, "Validation of license alias time has failed due to mismatch. ");
            ErroDetail.Add(9206, "Network certificate could not be saved. ");
            ErroDetail.Add(9207, "The Network Certificate path does not match the path specified during checkout. ");
            ErroDetail.Add(9208, "A valid network session certificate is required, but is not present. ");
            ErroDetail.Add(9209, "Could not delete file. ");
            ErroDetail.Add(9210, "The network path is not valid or is unavailable. ");
            ErroDetail.Add(9211, "The number of allowed concurrent users has been reached. ");
            ErroDetail.Add(9212, "Failed to create or lock the network semaphore. ");
            ErroDetail.Add(9213, "The activation was successful; however, another activation is required to enable use of this application. ");
            ErroDetail.Add(9214, "An attempt to open a file failed. ");
            ErroDetail.Add(9215, "An attempt to read a file failed. ");
            ErroDetail.Add(9216, "An attempt to write a file failed. ");
            ErroDetail.Add(9217, "An attempt to open a registry key failed. ");
            ErroDetail.Add(9218, "An attempt to read a registry key value failed. ");
            ErroDetail.Add(9219, "An attempt to write a registry key value failed. ");
            ErroDetail.Add(9220, "An attempt to perform an I / O operation failed. ");
            ErroDetail.Add(9221, "An attempt to read a file or registry key's permissions failed. ");
            ErroDetail.Add(9222, "An attempt to set a file or registry key's permissions failed. ");
            ErroDetail.Add(9223, "Failed to export the SSL client certificate bundle. ");
            ErroDetail.Add(9224, "The client certificate for SSL communication could not be found. ");
            ErroDetail.Add(9225, "The volume or downloadable license file could not be found or loaded. ");

            //System Check Errors
            //com.Garravan.Client.Licensing.LicenseError
            ErroDetail.Add(9300, "Verification of system time has failed. ");
            ErroDetail.Add(9301, "System time is not valid. ");
            ErroDetail.Add(9302, "The application determined it is running in a virtual machine. ");
            ErroDetail.Add(9303, "The application determined it is running in a virtual machine. ");

            //System Identifier Errors
            //com.Garravan.Client.Licensing.LicenseError
            ErroDetail.Add(9400, "License system identifiers do not match. ");
            ErroDetail.Add(9401, "Platform API or system call failed. ");
            ErroDetail.Add(9402, "The current operating system is not supported by this feature or function. ");
            ErroDetail.Add(9403, "Memory could not be allocated. ");
            ErroDetail.Add(9404, "Required library unavailable. ");
            ErroDetail.Add(9405, "Required library function unavailable. ");
        }


        /// <summary>
        /// These are application error numbers, kept apart from the SDK codes in ErroDetail and
        /// read through TORDERIO_ERROR_Number.
        /// </summary>
        protected Dictionary<int, string> TORDERIOCustomErroDetail = new Dictionary<int, string>();
        private void InitiateTORDERIOCustomErrorDetail()
        {
            TORDERIOCustomErroDetail.Add(1, "TORDERIO cannot write in license's folder.");
        }


        #region public variables
        public int TORDERIO_ERROR_Number
        {
            get { return m_TORDERIO_ERROR_Number; }
            set { m_TORDERIO_ERROR_Number = value; }
        }
        #endregion

        #region public accessors
        private string m_FilePath;
        private bool m_IsLicenseValid;
        private bool m_IsSessionOpen;
        private int m_TORDERIO_ERROR_Number;
        public bool IsRefreshLicenseAttemptDue
        {
            get
            {
                // The license's own validation options apply when it carries an option ID above 0.
                // Otherwise the application-wide defaults apply. The same choice is repeated
                // wherever refresh timing is computed.
                LicenseValidationOptions options = (LicenseValidationOptions.LicenseValidationOptionID > 0) ? LicenseValidationOptions : LicenseConfiguration.ApplicationLicenseValidationOptions;
                TimeSpan elapsed = DateTime.UtcNow.Subtract(this.SignatureDate);
                // Refresh is attempted when it is always required, or when the attempt frequency
                // is positive and the elapsed days exceed either frequency. The require frequency
                // is only consulted when the attempt frequency is positive. With attempt 7 and
                // require 30, 10 days elapsed gives true.
                if ((options.RefreshLicenseAlwaysRequired) || (options.RefreshLicenseAttemptFrequency > 0
                        && ((elapsed.TotalDays > options.RefreshLicenseAttemptFrequency)
                        || ((options.RefreshLicenseRequireFrequency > 0) && (elapsed.TotalDays > options.RefreshLicenseRequireFrequency)))))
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
                LicenseValidationOptions options = (LicenseValidationOptions.LicenseValidationOptionID > 0) ? LicenseValidationOptions : LicenseConfiguration.ApplicationLicenseValidationOptions;
                TimeSpan elapsed = DateTime.UtcNow.Subtract(this.SignatureDate);
                // A require frequency of 0 means a refresh is never mandatory unless it is always
                // required. With frequency 30, 30.5 elapsed days gives true.
                if ((options.RefreshLicenseAlwaysRequired) || (options.RefreshLicenseRequireFrequency > 0
                     && (elapsed.TotalDays > options.RefreshLicenseRequireFrequency)))
                {
                    return true;
                }
                return false;
            }
        }
        public LicenseTypes TypeOfLicense
        {
            // Computed on every read from the current product option name, so it follows a reload
            // of the license file.
            get { return DetermineLicenseType(); }
        }
        /// <summary>
        /// One helper is shared by all instances, so its LastError reflects whichever license made
        /// the most recent service call.
        /// </summary>
        private static WebServiceHelper m_WebServiceHelper = new WebServiceHelper();
        public virtual WebServiceHelper WebServiceHelper
        {
            get { return m_WebServiceHelper; }
        }
        public virtual bool IsRefreshLicenseRequireWarningDue
        {
            get
            {
                LicenseValidationOptions options = (LicenseValidationOptions.LicenseValidationOptionID > 0) ? LicenseValidationOptions : LicenseConfiguration.ApplicationLicenseValidationOptions;
                TimeSpan elapsed = DateTime.UtcNow.Subtract(this.SignatureDate);
                // A warning period of 0, an always-required refresh or a require frequency of 0
                // turns the warning off. Otherwise it shows only inside the last WarningPeriod
                // days before the deadline. With frequency 30 and warning period 7, it shows when
                // 23 to 30 days have elapsed.
                if ((options.RefreshLicenseRequireWarningPeriod == 0)
                    || options.RefreshLicenseAlwaysRequired
                    || (options.RefreshLicenseRequireFrequency == 0)
                    || (elapsed.TotalDays > options.RefreshLicenseRequireFrequency)
                    || (elapsed.TotalDays < options.RefreshLicenseRequireFrequency - options.RefreshLicenseRequireWarningPeriod))
                    return false;
                return true;
            }
        }
        internal static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Renames the file to the canonical per-module form LicenseFile&lt;option
        /// name&gt;_&lt;LicenseID&gt;.lfx, for example LicenseFileX_1234.lfx for option name X and
        /// license 1234. Returns false only when the name already matches. Otherwise it returns
        /// true, whether or not the rename succeeded.
        /// </summary>
        public bool ChangeFileNameIfNeeded(string CurrentFileName, bool DebugMessage = true)
        {


            //using the productoption id in field : ProductOption.OptionName
            LicenseConfiguration.ProductOptionID productoption_id = LicenseConfiguration.ProductionOptionIDFrom(this.ProductOption.OptionName);
            // Enum.GetName returns null for a value the enum does not define. Concatenation then
            // yields LicenseFile_<LicenseID>.lfx.
            string productionOptionName = Enum.GetName(typeof(LicenseConfiguration.ProductOptionID), productoption_id);
            // Path.Combine returns the second argument unchanged when it is an absolute path. This
            // is why ActivateOnline can pass the full m_FilePath here.
            string originalFileName = Path.Combine(LicenseConfiguration.LicenseFolderPath, CurrentFileName);
            string futureFileName = Path.Combine(LicenseConfiguration.LicenseFolderPath, "LicenseFile" + productionOptionName + "_" + this.LicenseID.ToString() + ".lfx");

            // FilePath points at the existing file first. It stays correct when no rename happens
            // or the rename is skipped.
            this.FilePath = originalFileName;
            if (originalFileName != futureFileName)
            {
                try
                {
                    //simply delete as both duplicate
                    if (File.Exists(futureFileName))
                    {
                        File.Delete(futureFileName);
                        string notificationMessage = "Warning: There are multiple licenses files for module " + productionOptionName + " and License " + this.LicenseID.ToString() + ". Please restart TORDERIO to upload all licenses appropriately.";
                        logger.Warn(notificationMessage);
                        if (DebugMessage)
                        {
                            MessageBox.Show(notificationMessage, "Multiple Licenses files Found for license " + this.LicenseID.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                    }
                }
                catch (IOException e)
                {
                    logger.Warn("Error deleting " + futureFileName + " : " + e.ToString());
                }


                // If the delete failed, the target still exists and the move is skipped. File.Move
                // throws when the destination exists.
                if (!File.Exists(futureFileName))
                {
                    File.Move(originalFileName, futureFileName);
                    this.FilePath = futureFileName;
                    string notificationMessage = "Warning: Licenses files for module " + productionOptionName + " and license ID: " + this.LicenseID.ToString() + " was modified. Please restart TORDERIO to upload all licenses appropriately.";
                    logger.Warn(notificationMessage);
                    if (DebugMessage)
                    {
                        MessageBox.Show(notificationMessage, "License File Modified", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    return true;
                }

                string failedMessage = "Warning: Failed to rename license file. Please delete one of the license files manually and try again.";
                logger.Warn(failedMessage);
                if (DebugMessage)
                {
                    MessageBox.Show(failedMessage, "Failed to Rename License File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return true;
            }

            return false;
        }
        #endregion

        protected bool mLicenseActive;

        #region virtual methods
        internal bool ActivateOnline(int licenseId, string password)
        {
            string licensingFile = "";
            XmlActivationService xmlActivationService = m_WebServiceHelper.CreateXmlActivationServiceObject();
            if (xmlActivationService == null)
            {
                this.LastError = m_WebServiceHelper.LastError;
                return false;
            }
            // licensingFile receives the license content returned by the activation service
            // through the ref parameter.
            if (!this.ActivateInstallationLicenseFile(licenseId, password, xmlActivationService, ref licensingFile))
            {
                return false;
            }
            // SaveLicenseFile names the file from ProductOption before the new content is loaded.
            // After LoadFile the option name comes from the file itself, so the name is checked
            // again. The rename runs silently here.
            if (this.SaveLicenseFile(licensingFile))
            {
                if (base.LoadFile(this.m_FilePath))
                {
                    ChangeFileNameIfNeeded(this.m_FilePath, false);
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        internal bool DeactivateOnline()
        {
            XmlActivationService xmlActivationService = m_WebServiceHelper.CreateXmlActivationServiceObject();
            if (xmlActivationService == null)
            {
                this.LastError = m_WebServiceHelper.LastError;
                return false;
            }
            // The file is deleted even when deactivation fails, provided the server answered with
            // a revoking code. The server no longer treats the installation as active in that
            // case.
            if (DeactivateInstallation(xmlActivationService) || ShouldLicenseBeRevoked(this.LastError.ExtendedErrorNumber))
            {
                File.Delete(this.m_FilePath);
                return true;
            }
            return false;
        }
        internal bool RefreshLicense()
        {
            string moreDetail = "";
            XmlLicenseFileService xmlLicenseFileService = m_WebServiceHelper.CreateXmlLicenseFileServiceObject();
            if (xmlLicenseFileService == null)
            {
                logger.Trace("Web Service not working. Error : " + m_WebServiceHelper.LastError.ToString());
                this.LastError = m_WebServiceHelper.LastError;
                return false;
            }
            string lfContent = "";
            if (!(base.RefreshLicense(xmlLicenseFileService, ref lfContent)))
            {
                logger.Trace("Failed to Refresh. Error : " + m_WebServiceHelper.LastError.ToString());
                // A revoking code removes the local file before the error is logged. The next
                // start then sees no license for this module.
                if (ShouldLicenseBeRevoked(this.LastError.ExtendedErrorNumber))
                {
                    File.Delete(this.m_FilePath);
                }
                if (this.LastError.ExtendedErrorNumber > 0)
                {
                    CToolControl.ToolName tool = LicenseConfiguration.Tool(this.ProductOption.OptionName);

                    // Only codes present in ErroDetail get a description. Unknown codes are logged
                    // with the number alone.
                    if (ErroDetail.ContainsKey(this.LastError.ExtendedErrorNumber))
                    {
                        moreDetail = ". Description : " + ErroDetail[this.LastError.ExtendedErrorNumber];
                    }


                    logger.Error("Error Refreshing. Tool " + tool.ToString() + "Error Number :" + this.LastError.ExtendedErrorNumber.ToString() + moreDetail);

                }
                return false;
            }
            // Only writes the refreshed content. The in-memory license is reloaded by the caller,
            // as Validate does.
            return this.SaveLicenseFile(lfContent);
        }
        internal bool SaveLicenseFile(string lfContent)
        {
            try
            {

                // The file name is built the same way as in ChangeFileNameIfNeeded. Both must stay
                // in step, or every save triggers a rename.
                LicenseConfiguration.ProductOptionID po_id = LicenseConfiguration.ProductionOptionIDFrom(this.ProductOption.OptionName);
                string poName = Enum.GetName(typeof(LicenseConfiguration.ProductOptionID), po_id);

                string futureFileName = "LicenseFile" + poName + "_" + this.LicenseID.ToString() + ".lfx";
                string filePath = Path.Combine(LicenseConfiguration.LicenseFolderPath, futureFileName);

                // m_FilePath is updated before the write, so it holds the new path even if the
                // write fails.
                m_FilePath = filePath;
                // WriteAllText overwrites an existing file of the same name. Any path or I/O
                // exception becomes LicenseError 9201, "License could not be saved".
                File.WriteAllText(filePath, lfContent);
            }
            catch (Exception e)
            {
                this.LastError = new LicenseError(9201, e);
                return false;
            }
            return true;
        }
        public virtual CLicenseInfo To_LicenseInfo()
        {
            CToolControl.ToolName tool = LicenseConfiguration.Tool(this.ProductOption.OptionName);
            CLicenseInfo thisLicense = new CLicenseInfo(tool);
            thisLicense.Tool = tool;


            thisLicense.PhysicalKey = CToolControl.PhysicalKey.SoftwareBased;
            thisLicense.KeyType = CToolControl.KeyType.PC;
            thisLicense.KeyID = (ulong)this.LicenseID;
            LicenseValidationOptions options = (LicenseValidationOptions.LicenseValidationOptionID > 0) ? LicenseValidationOptions : LicenseConfiguration.ApplicationLicenseValidationOptions;
            // Expiration is the refresh deadline, not a license end date. It is computed as the
            // signature date plus the required refresh frequency. A frequency of 30 gives 30 days
            // after signing; a frequency of 0 gives the signature date itself.
            thisLicense.Expiration = this.SignatureDate.AddDays(options.RefreshLicenseRequireFrequency);

            // The minimum version is fixed. The maximum is the version of the assembly running
            // this code.
            thisLicense.MinimumVersion = new Version(5, 0, 21);
            thisLicense.MaximumVersion = Assembly.GetExecutingAssembly().GetName().Version;
            thisLicense.Manufacturer = CToolControl.Vendor.GarraVan;
            thisLicense.LicenseActive = this.LicenseActive;
            thisLicense.ActivationPassword = ActivationPassword;

            // This maps the software license onto HASP statuses so it can be reported like a
            // hardware key. Valid with an open session gives StatusOk, valid without one gives
            // BrokenSession, and invalid gives InvalidProgNumOpt.
            if (IsLicenseValid)
            {
                if (IsSessionOpen)
                {
                    thisLicense.HaspStatus = HaspStatus.StatusOk;
                }
                else
                {
                    thisLicense.HaspStatus = HaspStatus.BrokenSession;


                }

            }
            else
            {
                thisLicense.HaspStatus = HaspStatus.InvalidProgNumOpt;
            }

            // An SDK error takes precedence over an application error, and that over the plain
            // invalid flag. Only one of the three notes is written.
            if (this.LastError.ExtendedErrorNumber != 0)
            {
                thisLicense.Note = this.LastError.ErrorString;
                if (ErroDetail.ContainsKey(this.LastError.ExtendedErrorNumber))
                {
                    thisLicense.Note = thisLicense.Note + ". " + ErroDetail[this.LastError.ExtendedErrorNumber];
                }
            }
            else if (this.TORDERIO_ERROR_Number != 0)
            {
                // TORDERIO_ERROR_Number must be a key of TORDERIOCustomErroDetail, because the indexer is
                // used directly and an unknown key throws KeyNotFoundException.
                thisLicense.Note = thisLicense.Note + ". " + TORDERIOCustomErroDetail[this.TORDERIO_ERROR_Number];
            }
            else if (this.IsLicenseValid == false)
            {
                thisLicense.Note = "License is not valid";
            }

            thisLicense.RefreshState();
            return thisLicense;
        }
        public virtual bool Validate(CToolControl.ToolName Tool)
        {
            if (this.IsRefreshLicenseAttemptDue)
            {
                // && binds tighter than ||, so this returns false in two cases: the refresh failed
                // and the refresh was required or the server reported a revoking code, or the file
                // at m_FilePath cannot be reloaded afterwards. The reload also runs after a
                // successful refresh, because RefreshLicense only writes the new content to disk.
                if (!RefreshLicense()
                    && (this.IsRefreshLicenseRequired || ShouldLicenseBeRevoked(this.LastError.ExtendedErrorNumber))
                    || !base.LoadFile(m_FilePath))
                    return false;
            }
            if (!this.ValidateSystemIdentifiers())
            {
                return false;
            }
            // Checks run in list order after the identifier check, and the first failure sets
            // LastError and ends validation. The product option check is appended after the clock
            // and product ID checks.
            List<SystemValidation> AddtionalValidation = new List<SystemValidation>
                {
                    new SystemClockValidation(),
                     new LicenseProductValidation(this, this.ThisProductID),
                };

            LicenseTypes lt = DetermineLicenseType();

            // The expected product option ID depends on both the tool being validated and the
            // license type read from the option name.
            LicenseConfiguration.ProductOptionID productoption_id = LicenseConfiguration.ThisProdOptionID(Tool, lt);
            AddtionalValidation.Add(new LicenseProductOptionValidation(this, (int)productoption_id));

            foreach (SystemValidation sysvalidation in AddtionalValidation)
            {
                if (!sysvalidation.Validate())
                {
                    logger.Error("Validation " + sysvalidation.ToString() + " failed");
                    LastError = sysvalidation.LastError;
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// On success, both lists end up holding a single NetworkNameIdentifier named LicensePath
        /// built from the license folder path. Authorized and current values are therefore of the
        /// same kind.
        /// </summary>
        public bool InitiateSystemIdentifiers()
        {
            try
            {
                this.AuthorizedIdentifiers.Clear();
                this.AuthorizedIdentifiers.Add(
                  new NetworkNameIdentifier("LicensePath", LicenseConfiguration.LicenseFolderPath)
                );
                this.CurrentIdentifiers.Add(
                    new HardDiskVolumeSerialIdentifier("LicensePath", LicenseConfiguration.LicenseFolderPath)
                );

                this.CurrentIdentifiers.Clear();
                this.CurrentIdentifiers.Add(
                  new NetworkNameIdentifier("LicensePath", LicenseConfiguration.LicenseFolderPath)
                );
            }
            catch (Exception e)
            {
                logger.Error("Error Initiating System Identifiers : " + e.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Only the current list is rebuilt. Authorized identifiers from the license file are left
        /// as they are.
        /// </summary>
        public virtual bool UpdateCurrentIndentifiers()
        {
            try
            {
                this.CurrentIdentifiers.Clear();
                this.CurrentIdentifiers.Add(
                  new NetworkNameIdentifier("LicensePath", LicenseConfiguration.LicenseFolderPath)
                );


            }
            catch (Exception e)
            {
                logger.Error(e.ToString());
                return false;
            }
            return true;
        }

        public virtual bool MatchIdentifiers()
        {
            try
            {
                //Only Match, Don't add non-exist current to authorized.
                //Reason is license-file might have 3 prior identifiers
                //If to come online and SOLO Server wants to refresh and refresh it with only 1 (network name), other two will be deleted
                //Hence, just match, don't add

                var currentNames = this.CurrentIdentifiers.Select(i => i.Name).ToHashSet<string>();
                // Authorized identifiers whose Name has no match among the current ones are
                // dropped. Names are compared with the HashSet's default, case-sensitive comparer.
                AuthorizedIdentifiers.RemoveAll(i => !currentNames.Contains(i.Name));
            }
            catch (Exception e)
            {
                logger.Error(e.ToString());
                return false;
            }
            return true;
        }
        internal bool ValidateSystemIdentifiers()
        {
            MatchIdentifiers();

            SystemIdentifierValidation identifierValidation = new SystemIdentifierValidation(this.AuthorizedIdentifiers, this.CurrentIdentifiers, -1);
            // Iterates the authorized identifiers remaining after MatchIdentifiers has pruned the
            // list.
            foreach (SystemIdentifier identifier in this.AuthorizedIdentifiers)
            {
                // The required match count is set per identifier type from ValidationSettings,
                // replacing the -1 given at construction. Its indexer throws if a type has no
                // entry.
                identifierValidation.RequiredMatches = LicenseConfiguration.ValidationSettings[identifier.Type];
                // The first failing type stops the loop and its LastError is kept. Later
                // identifiers are not checked.
                if (!identifierValidation.Validate(identifier.Type))
                {
                    logger.Error("System Identifier " + identifier.Type + " failed. Expected " + identifier.Value);
                    LastError = ((SystemValidation)identifierValidation).LastError;
                    return false;
                }
            }
            return true;
        }


        #endregion

        #region protected virtual methods
        internal virtual string GenerateLicenseErrorString()
        {
            StringBuilder errorText = new StringBuilder();
            // The switch is on ErrorNumber, but case 9102 reports ExtendedErrorNumber, because a
            // failed web service call carries the server's code there.
            switch (this.LastError.ErrorNumber)
            {
                case 9200:
                    errorText.Append(this.LastError.ErrorNumber);
                    errorText.Append(": ");
                    errorText.Append("License not found - activation is required.");
                    break;
                case 9225:
                    errorText.Append(this.LastError.ErrorNumber);
                    errorText.Append(": ");
                    errorText.Append((ProductOption.OptionType == LicenseProductOption.ProductOptionType.Volume) ? "Volume" : "Downloadable");
                    errorText.Append(" license not found.");
                    break;
                case 9202:
                    errorText.Append(this.LastError.ErrorNumber);
                    errorText.Append(": ");
                    if (ProductOption.OptionType == LicenseProductOption.ProductOptionType.Downloaded)
                    {
                        errorText.Append("Activation required.");
                    }
                    else
                    {
                        errorText.Append("License not effective until ");
                        DateTime effectiveStartDateLocalized = this.EffectiveStartDate.ToLocalTime();
                        // Days are counted from local midnight today and truncated toward zero. A
                        // start 3.5 days after midnight shows "(3 days)", a value of 1 shows
                        // "tomorrow", and 0 or less shows the start time today.
                        int offset = (int)effectiveStartDateLocalized.Subtract(DateTime.Now.Date).TotalDays;
                        if (offset > 1)
                        {
                            errorText.Append(effectiveStartDateLocalized.ToLongDateString());
                            errorText.Append(" (");
                            errorText.Append(offset);
                            errorText.Append(" days).");
                        }
                        else if (offset == 1)
                        {
                            errorText.Append("tomorrow.");
                        }
                        else
                        {
                            errorText.Append(effectiveStartDateLocalized.ToShortTimeString() + " today.");
                        }
                    }
                    break;
                case 9203:
                    errorText.Append(this.LastError.ErrorNumber);
                    errorText.Append(": ");
                    errorText.Append("License invalid or expired.");
                    break;
                case 9102:
                    errorText.Append(this.LastError.ExtendedErrorNumber);
                    errorText.Append(": ");
                    errorText.Append(LicenseError.GetWebServiceErrorMessage(this.LastError.ExtendedErrorNumber));
                    break;
                default:
                    errorText.Append(this.LastError.ErrorNumber);
                    errorText.Append(": ");
                    errorText.Append(this.LastError);
                    break;
            }
            return errorText.ToString();
        }
        internal virtual string GenerateLicenseStatusEntry(bool lastValidationSuccessful)
        {
            StringBuilder statusText = new StringBuilder();
            if (lastValidationSuccessful)
            {
                if (LicenseTypes.Evaluation == this.TypeOfLicense)
                {
                    statusText.Append("Evaluation");
                }
                else
                {
                    statusText.Append("OK");
                }
                if (ProductOption.OptionType == LicenseProductOption.ProductOptionType.Volume)
                {
                    statusText.Append(" (Volume License)");
                }
                else if (ProductOption.OptionType == LicenseProductOption.ProductOptionType.Downloaded)
                {
                    statusText.Append(" (Downloaded, Validated)");
                }

                if ((LicenseTypes.TimeLimited == this.TypeOfLicense) || (LicenseTypes.Evaluation == this.TypeOfLicense))
                {
                    DateTime effectiveEndDateLocalized = this.EffectiveEndDate.ToLocalTime();
                    // The offset is measured from local midnight today. An end at 18:00 today
                    // gives 0.75 and shows the time today. An end 1.4 days away shows "tomorrow",
                    // and 5.2 days shows "(5 days)".
                    TimeSpan offset = effectiveEndDateLocalized.Subtract(DateTime.Now.Date);
                    statusText.Append(" - Expires ");
                    if (offset.TotalDays < 1)
                    {
                        statusText.Append(effectiveEndDateLocalized.ToShortTimeString() + " today.");
                    }
                    else if ((int)offset.TotalDays == 1)
                    {
                        statusText.Append("tomorrow.");
                    }
                    else
                    {
                        statusText.Append(effectiveEndDateLocalized.ToLongDateString());
                        statusText.Append(" (" + ((int)offset.TotalDays).ToString() + " days).");
                    }
                }
                statusText.Append(Environment.NewLine + this.GenerateLicenseRegisterInformation());
            }
            else
            {
                statusText.Append(this.GenerateLicenseErrorString());
            }
            return statusText.ToString();
        }
        internal virtual string GenerateLicenseRegisterInformation()
        {
            StringBuilder registerText = new StringBuilder();

            // "UNREGISTERED" is treated like an empty field, so placeholder customer data is not
            // shown as a registration.
            if (Customer.FirstName != "" && Customer.FirstName != "UNREGISTERED")
            {
                registerText.Append("Registered To: ");
                registerText.Append(Customer.FirstName);
            }
            if (Customer.LastName != "" && Customer.LastName != "UNREGISTERED")
            {
                // The header is written only once, by whichever field comes first. Later fields
                // add their own leading space, so the spacing matches the first-name form.
                if (registerText.ToString() == "")
                {
                    registerText.Append("Registered To:");
                }
                registerText.Append(" ");
                registerText.Append(Customer.LastName);
            }
            if (Customer.CompanyName != "" && Customer.CompanyName != "UNREGISTERED")
            {
                if (registerText.ToString() == "")
                {
                    registerText.Append("Registered To:");
                }
                registerText.Append(" ");
                registerText.Append("[" + Customer.CompanyName + "]");
            }
            // The newline is added only when a registration line exists. Otherwise the text starts
            // directly with the license ID.
            if (registerText.ToString() != "")
            {
                registerText.Append(Environment.NewLine);
            }
            registerText.AppendLine("License ID: " + this.LicenseID.ToString());
            if (IsRefreshLicenseRequireWarningDue)
            {
                LicenseValidationOptions options = (LicenseValidationOptions.LicenseValidationOptionID > 0) ? LicenseValidationOptions : LicenseConfiguration.ApplicationLicenseValidationOptions;
                // The deadline is the local signature date plus the required refresh frequency.
                // The same days are counted as in the status entry.
                DateTime revokeDateLocalized = this.SignatureDate.ToLocalTime().AddDays(options.RefreshLicenseRequireFrequency);
                TimeSpan offset = revokeDateLocalized.Subtract(DateTime.Now.Date);
                registerText.Append("Warning: The license is required to refresh with the server");
                if (offset.TotalDays < 1)
                {
                    registerText.Append(" today.");
                }
                else if ((int)offset.TotalDays == 1)
                {
                    registerText.Append(" tomorrow.");
                }
                else
                {
                    registerText.Append(" in " + ((int)offset.TotalDays).ToString() + " days.");
                }
                registerText.AppendLine(" Please verify there is a valid Internet connection or manually perform a license refresh.");
            }

            if (IsTestLicense)
            {
                registerText.AppendLine();
                // This text is shown for any license flagged as a test license, regardless of its
                // type.
                registerText.AppendLine("This application has been activated with a test license. Test licenses are deleted from SOLO Server at the start of each month.");
            }

            return registerText.ToString();
        }

        public bool IsDirectoryWritable(string dirPath, bool throwIfFails = false)
        {
            try
            {
                // Probes writability by creating a randomly named file with a 1-byte buffer.
                // DeleteOnClose removes it when the using block ends, so a successful probe leaves
                // nothing in the folder.
                using (var fs = File.Create(
                    Path.Combine(
                        dirPath,
                        Path.GetRandomFileName()
                    ),
                    1,
                    FileOptions.DeleteOnClose)
                )
                { }
                return true;
            }
            catch
            {
                // A bare throw rethrows the original exception with its stack trace intact.
                if (throwIfFails)
                    throw;
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns true for 5010 (invalid product ID) and 5015 to 5017 (invalid installation ID,
        /// deactivated installation, invalid license status). Callers delete the local license file
        /// when this returns true, so widening the range removes more licenses from disk.
        /// </summary>
        internal virtual bool ShouldLicenseBeRevoked(int webServiceResultCode)
        {
            // License Deleted Or Inactive
            if ((webServiceResultCode == 5010) || (webServiceResultCode >= 5015 && webServiceResultCode <= 5017))
                return true;
            return false;


        }
        #endregion

        #region private methods
        internal LicenseTypes DetermineLicenseType()
        {
            // The license type comes only from the product option name.
            return LicenseConfiguration.DetermineLicenseType(this.ProductOption.OptionName);
        }
        #endregion
        #region public accessors
        public string FilePath
        {
            get { return m_FilePath; }
            set { m_FilePath = value; }
        }
        public bool IsLicenseValid
        {
            get { return m_IsLicenseValid; }
            set { m_IsLicenseValid = value; }
        }
        public bool IsSessionOpen
        {
            get { return m_IsSessionOpen; }
            set { m_IsSessionOpen = value; }
        }

        public bool LicenseActive
        {
            get { return mLicenseActive; }
            set { mLicenseActive = value; }
        }
        #endregion
        #region public methods

        public virtual bool OpenSession(CToolControl.ToolName Tool, TORDERIO.frmSplashLoading SplashScreen)
        {
            // The session here is only a flag. IsSessionOpen decides between StatusOk and
            // BrokenSession in To_LicenseInfo.
            m_IsSessionOpen = true;
            return true;

        }

        public virtual bool CloseSession()
        {
            // Clearing the flag makes a still-valid license report BrokenSession.
            m_IsSessionOpen = false; ;
            return true;
        }
        #endregion
    }
}
