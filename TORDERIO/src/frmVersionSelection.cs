/*
 * Runs the tool selection dialog. Each of the three tool buttons carries its tool in Tag, and the
 * shared tool_Clicked handler records the choice in CToolControl, asks before starting a trial,
 * then gets a license by one of two paths: the HASP path (HaspConnect tries local hardware, then
 * network hardware, then the full license set) or the GarraVan path (reload and refresh). Whenever
 * the form becomes visible or the timer ticks, SetButtonText relabels and enables each button from
 * its license state, and the Purchase button's visibility follows from the results. The chosen
 * tool and the login results are left in CToolControl's static fields (ActiveTool, ActiveLicense,
 * loggedinHasp) for the rest of the program. A close with a Cancel result releases all licenses,
 * and the License tab opens the view, add and deactivate dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Principal;
using Aladdin.HASP;
using System.Diagnostics;

namespace TORDERIO
{
    /// <summary>
    /// This form allows the user to select a TORDERIO tool to launch
    /// </summary>
    public partial class frmVersionSelection : Form
    {

        /// <summary>
        /// Used for two-line labels such as a tool name followed by "\nIn Use", so both lines fit
        /// on the 173x48 buttons laid out in the designer.
        /// </summary>
        const float multilineFontSize = 9.75F;
        /// <summary>
        /// Single-line labels get 14.25 + 0.5 = 14.75 points, half a point above the 14.25 the
        /// designer assigns to the tool buttons.
        /// </summary>
        const float singleLineFontSize = 14.25F + 0.5F;

        /// <summary>
        /// Compared with getDaysToExpiration in SetButtonText; the validation-required branch there
        /// also tests for exactly 0, so with this value of 1 only a zero count takes that branch.
        /// </summary>
        public const int MAX_SUBSCRIPTION_DAYS_UNTIL_COUNTDOWN = 1; // 1 Days

        /// <summary>
        /// Maps each HaspStatus to a readable message. It is filled by indexer assignment in the
        /// constructor, so a repeated key would overwrite the earlier entry instead of throwing,
        /// and it is empty until the constructor finishes.
        /// </summary>
        public Dictionary<HaspStatus, string> HaspStatusDescriptions = new Dictionary<HaspStatus, string>();

        public frmVersionSelection()
        {
            // Must run first: the controls whose Icon and Tag are set below are created here.
            InitializeComponent();

            // Replaces the icon that InitializeComponent loaded from the form's resource file.
            this.Icon = Properties.Resources.TORDERIO_Icon;

            //--------------------------------------------------------------------
            // Initialize HaspStatus dictionary
            //--------------------------------------------------------------------
            HaspStatusDescriptions[HaspStatus.StatusOk] = "Request was successfully completed";

            HaspStatusDescriptions[HaspStatus.MemoryRange] = "Request exceeds the Sentinel protection key memory range";

            HaspStatusDescriptions[HaspStatus.InvalidProgramNumberOption] = "Legacy HASP HL Run-time API: Unknown/Invalid Feature ID option";

            HaspStatusDescriptions[HaspStatus.InsufficientMemory] = "System is out of memory";

            HaspStatusDescriptions[HaspStatus.TooManyOpenFeatures] = "Too many open sessions exist";

            HaspStatusDescriptions[HaspStatus.AccessDenied] = "Access to Feature was denied";

            HaspStatusDescriptions[HaspStatus.IncompatibleFeature] = "Legacy decryption method cannot work on Feature";

            HaspStatusDescriptions[HaspStatus.ContainerNotFound] = "Sentinel protection key is no longer available";

            HaspStatusDescriptions[HaspStatus.TooShort] = "Encrypted/decrypted data length too short to execute method call";

            HaspStatusDescriptions[HaspStatus.InvalidHandle] = "Invalid handle was passed to method";

            HaspStatusDescriptions[HaspStatus.InvalidFile] = "Specified File ID is not recognized by API";

            HaspStatusDescriptions[HaspStatus.DriverTooOld] = "Installed driver is too old to execute method";

            HaspStatusDescriptions[HaspStatus.NoTime] = "Real-time clock (RTC) not available";

            HaspStatusDescriptions[HaspStatus.SystemError] = "Generic error from host system call";

            HaspStatusDescriptions[HaspStatus.DriverNotFound] = "Required driver is not installed";

            HaspStatusDescriptions[HaspStatus.InvalidFormat] = "File format for update is not recognized";

            HaspStatusDescriptions[HaspStatus.RequestNotSupported] = "Unable to execute method in this context";

            HaspStatusDescriptions[HaspStatus.InvalidUpdateObject] = "Binary data that was passed to method does not contain an update";

            HaspStatusDescriptions[HaspStatus.KeyIdNotFound] = "Sentinel protection key was not found";

            HaspStatusDescriptions[HaspStatus.InvalidUpdateData] = "Required XML tags were not found \n OR \n Contents in binary data are missing or invalid";

            HaspStatusDescriptions[HaspStatus.UpdateNotSupported] = "Update request is not supported by Sentinel protection key";

            HaspStatusDescriptions[HaspStatus.InvalidUpdateCounter] = "Update counter is not set correctly";

            HaspStatusDescriptions[HaspStatus.InvalidVendorCode] = "Invalid Vendor Code was passed";

            HaspStatusDescriptions[HaspStatus.EncryptionNotSupported] = "Sentinel protection key does not support encryption type";

            HaspStatusDescriptions[HaspStatus.InvalidTime] = "The time value that was passed is outside the supported value range";

            HaspStatusDescriptions[HaspStatus.NoBatteryPower] = "The real-time clock battery has run out of power";

            HaspStatusDescriptions[HaspStatus.UpdateNoAckSpace] = "Acknowledge data that was requested by the update ack_data parameter is NULL";

            HaspStatusDescriptions[HaspStatus.TerminalServiceDetected] = "Program is running on a terminal server";

            HaspStatusDescriptions[HaspStatus.FeatureNotImplemented] = "Requested Feature type is not implemented";

            HaspStatusDescriptions[HaspStatus.UnknownAlgorithm] = "Unknown algorithm used in V2C or V2CP file";

            HaspStatusDescriptions[HaspStatus.InvalidSignature] = "Signature verification operation failed";

            HaspStatusDescriptions[HaspStatus.FeatureNotFound] = "Requested Feature not found";

            HaspStatusDescriptions[HaspStatus.NoLog] = "Access log not enabled";

            HaspStatusDescriptions[HaspStatus.LocalCommErr] = "Communication error occurred between the API and the local Sentinel License Manager";

            HaspStatusDescriptions[HaspStatus.UnknownVcode] = "Vendor Code is not recognized by API";

            HaspStatusDescriptions[HaspStatus.InvalidXmlSpec] = "Invalid XML specification exists";

            HaspStatusDescriptions[HaspStatus.InvalidXmlScope] = "Invalid XML scope exists";

            HaspStatusDescriptions[HaspStatus.TooManyKeys] = "Too many Sentinel protection keys are currently connected";

            HaspStatusDescriptions[HaspStatus.TooManyUsers] = "Too many users are currently connected";

            // Several descriptions, like this one, embed \n line breaks to split their text into
            // separate lines.
            HaspStatusDescriptions[HaspStatus.BrokenSession] = "Session was interrupted. \n \n This can occur when certain updates are applied to the license while a session is active. For example:  \n A Feature required by the session was deleted.  \n The license was canceled.  \n The network (remote license) support setting for a required Feature was changed. (In this case, all sessions will be interrupted, including local sessions.)  \n This may also indicate that the protection key is not available or that the user is attempting to bypass the application protection by using a protection key emulator.  \n ";

            HaspStatusDescriptions[HaspStatus.RemoteCommErr] = "Communication error occurred between local and remote Sentinel License Managers";

            HaspStatusDescriptions[HaspStatus.FeatureExpired] = "Feature expired or no executions remain";

            HaspStatusDescriptions[HaspStatus.TooOldLM] = "Sentinel License Manager version too old";

            HaspStatusDescriptions[HaspStatus.DeviceError] = "For a Sentinel SL key, an input/output error occurred in the secure storage area  \n OR  \n For a Sentinel HL key, a USB communication error occurred";

            HaspStatusDescriptions[HaspStatus.UpdateBlocked] = "Update installation not permitted";

            HaspStatusDescriptions[HaspStatus.TimeError] = "System time has been tampered with";

            HaspStatusDescriptions[HaspStatus.SChannelError] = "Communication error occurred in the secure channel";

            HaspStatusDescriptions[HaspStatus.StorageCorrupt] = "Corrupt data exists in secure storage area of Sentinel protection key";

            HaspStatusDescriptions[HaspStatus.NoVlib] = "The customized vendor library (haspvlib.vendorID.*) cannot be located";

            HaspStatusDescriptions[HaspStatus.InvalidVlib] = "Unable to load Vendor library";

            HaspStatusDescriptions[HaspStatus.ScopeResultsEmpty] = "Unable to locate any Feature that matches the scope";

            HaspStatusDescriptions[HaspStatus.VmDetected] = "Protected application is running on a virtual machine, but one or more Features are not enabled for virtual machines.  \n OR  \n The user attempted to rehost a protection key from a physical machine to a virtual machine. However, none of the Features contained in the protection key are enabled for virtual machines.";

            HaspStatusDescriptions[HaspStatus.HardwareModified] = "Sentinel SL key incompatible with machine hardware. Sentinel SL key locked to different hardware.  \n OR  \n In the case of a V2C or V2CP file, conflict between Sentinel SL key data and machine hardware data. Sentinel SL key locked to different hardware.";

            HaspStatusDescriptions[HaspStatus.UserDenied] = "Login denied because of user restrictions";

            HaspStatusDescriptions[HaspStatus.UpdateTooOld] = "Trying to install a V2C or V2CP file with an update counter that is out of sequence with update counter in the Sentinel protection key. Values of update counter in file are lower than those in Sentinel protection key.";

            HaspStatusDescriptions[HaspStatus.UpdateTooNew] = "Trying to install a V2C or V2CP file with an update counter that is out of sequence with the update counter in the Sentinel protection key. First value in file is more-than-1 greater than value in Sentinel protection key.";

            HaspStatusDescriptions[HaspStatus.UploadError] = "Check in of a file (such as \u00A0V2C, H2R) using Admin Control Center failed, possibly because of illegal format";

            HaspStatusDescriptions[HaspStatus.InvalidRecipient] = "Invalid XML RECIPIENT parameter";

            HaspStatusDescriptions[HaspStatus.TooManyProducts] = "The scope specified in the Transfer method does not specify a unique Product";

            HaspStatusDescriptions[HaspStatus.UnknownRecipient] = "Update can only be applied to recipient machine specified in the Detach method, not to this machine";

            HaspStatusDescriptions[HaspStatus.InvalidDuration] = "Invalid detached license duration period specified. Duration must be less than or equal to maximum allowed for this license.  \n OR  \n Duration extension is to a date earlier than the expiration date of the current detached license.";

            HaspStatusDescriptions[HaspStatus.ClonedSecureStorage] = "Cloned Sentinel SL storage was detected. Feature is unavailable.";

            HaspStatusDescriptions[HaspStatus.NoApiDylib] = "Unable to locate dynamic library for API";

            HaspStatusDescriptions[HaspStatus.InvalidApiDylib] = "Dynamic library for API is invalid";

            HaspStatusDescriptions[HaspStatus.InvalidObject] = "Object was incorrectly initialized";

            HaspStatusDescriptions[HaspStatus.InvalidParameter] = "Scope string is too long (maximum length is 32 KB)";

            HaspStatusDescriptions[HaspStatus.AlreadyLoggedOut] = "Logging out twice from same object";

            HaspStatusDescriptions[HaspStatus.OperationFailed] = "Incorrect use of system or platform";

            HaspStatusDescriptions[HaspStatus.NotImplemented] = "Requested function was not implemented  \n OR  \n In the case of the API Dispatcher, API DLL is too old";

            HaspStatusDescriptions[HaspStatus.InternalError] = "Internal error occurred in the API";

            // The Tag values link each button to its tool. tool_Clicked unboxes Tag back to
            // CToolControl.ToolName, so a tool button with no Tag would make that cast throw.
            cmdMFAD.Tag = CToolControl.ToolName.MFAD;
            cmdHFAD.Tag = CToolControl.ToolName.HFAD;
            cmdTFAD.Tag = CToolControl.ToolName.TFAD;
        }

        /// <summary>
        /// Event that occurs when one of the tools is selected.
        /// Logs in to the security key and saves the tool selection type.
        /// </summary>
        /// <param name="sender">The button that was clicked</param>
        /// <param name="e">not used</param>
        private void tool_Clicked(object sender, EventArgs e)
        {
            // The same handler serves all three tool buttons, so sender tells which one was
            // clicked.
            Button obj = sender as Button;
            CToolControl.ToolName tool = (CToolControl.ToolName)obj.Tag;
            // ActiveTool is set before any license check and stays set even if the user declines
            // the trial prompt or the login below fails. FormClosing relies on it not being
            // INVALID.
            CToolControl.ActiveTool = tool;
            logger.Info("User selected {0} tool", tool);

            // Defaults to Yes, so a tool that is not in a non-active trial skips the prompt and
            // goes straight to licensing.
            DialogResult result = DialogResult.Yes;
            if (CToolControl.getToolLicenseState(tool) == CToolControl.LicenseState.NonactiveTrial)
            {
                // Example: with 30 days returned, the prompt names the date CToolControl.Now plus
                // 30 days as the day the trial would end if started now.
                int dayCount = CToolControl.getDaysToExpiration(tool);
                result = MessageBox.Show(this, "This will begin your " + dayCount + " day trail period for " + tool.ToString() + " which will expire on " + CToolControl.Now.AddDays(dayCount).ToLongDateString() + "\nDo you want to continue?", "Begin Evaluation?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            // Only a Yes answer continues, and the branch depends on the configured license
            // vendor. For any other vendor value nothing further happens here.
            if (result == DialogResult.Yes && CToolControl.m_Vendor == CToolControl.Vendor.HASP)
            {
                // Set before HaspConnect so that a successful login leaves OK in place when Close
                // runs. On failure, HaspConnect switches it to Cancel, which makes FormClosing
                // release all licenses.
                this.DialogResult = DialogResult.OK;

                if (HaspConnect(tool) == HaspStatus.StatusOk)
                {
                    // The form closes first. The splash reference is then cleared, a new splash is
                    // shown, and its status is set to "Opening" while the chosen tool starts.
                    this.Close();

                    frmSplashLoading._splash = null;
                    frmSplashLoading.ShowSplash();
                    frmSplashLoading.Status = "Opening";
                }
            }
            else if (result == DialogResult.Yes && CToolControl.m_Vendor == CToolControl.Vendor.GarraVan)
            {
                this.DialogResult = DialogResult.OK;

                // The license is reloaded for the chosen tool before its state is read. The
                // refresh runs only if the GarraVan data actually loaded.
                CToolControl.ReloadLicense(false,null, tool);

                if (CToolControl.HasGarraVanLicenseInfoBeenLoaded())
                {
                    CToolControl.RefreshLicenseStatus(null,tool);
                }
                // Only a TimeLimited state closes the form and shows the splash here. Any other
                // state is only logged, the form is not closed by this code, and DialogResult is
                // already OK.
                if (CToolControl.getToolLicenseState(tool) == CToolControl.LicenseState.TimeLimited)
                {
                    this.Close();
                    frmSplashLoading._splash = null;
                    frmSplashLoading.ShowSplash();
                    frmSplashLoading.Status = "Opening";
                }
                else
                {
                    logger.Trace("Warning. Tool " + tool.ToString() + "'s state is not Time Limited, but " + CToolControl.getToolLicenseState(tool).ToString());
                }
            }
        }

        /// <summary>
        /// attempts to login with up to 3 different type of license. local, network. or demo
        /// </summary>
        private HaspStatus HaspConnect(CToolControl.ToolName tool)
        {
            // Starts as ScopeResultsEmpty, so if every tier's license collection is empty the
            // result is a failure without any Login call.
            HaspStatus status = HaspStatus.ScopeResultsEmpty;
            // Each tier's reason starts at REASON_COUNT, which is what remains if that tier's
            // Login is never called. The warnings and errors below compare these values with
            // SCOPE_RESULTS_EMPTY and GENERAL_ERROR in enum order.
            CLicenseInfo.InvalidReasons local_hasp_status = CLicenseInfo.InvalidReasons.REASON_COUNT;
            CLicenseInfo.InvalidReasons network_hasp_status = CLicenseInfo.InvalidReasons.REASON_COUNT;
            CLicenseInfo.InvalidReasons unknown_type_hasp_status = CLicenseInfo.InvalidReasons.REASON_COUNT;

            // First tier: only the tool's licenses on local hardware.
            LicenseInfoCollection LicenseCollection = CToolControl.GetLicenseCollection(tool).GetLocalHardware();

            if (LicenseCollection.Count > 0)
            {
                // Login writes the chosen license and the logged-in HASP object straight into
                // CToolControl's static fields through out parameters, so each later attempt
                // replaces what an earlier one left there.
                status = CToolControl.Login(LicenseCollection, out CToolControl.ActiveLicense, out local_hasp_status, out CToolControl.loggedinHasp);
            }
            else
            {
                status = HaspStatus.ScopeResultsEmpty;
            }
            if (status != HaspStatus.StatusOk)
            {
                // Second tier, run only when the local tier did not log in: the tool's licenses on
                // network hardware.
                LicenseCollection = CToolControl.GetLicenseCollection(tool).GetNetworkHardware();
                if (LicenseCollection.Count > 0)
                {
                    status = CToolControl.Login(LicenseCollection, out CToolControl.ActiveLicense, out network_hasp_status, out CToolControl.loggedinHasp);
                    // The local failure is reported only when the network login succeeded and the
                    // local reason is at or below SCOPE_RESULTS_EMPTY. A local tier that was never
                    // tried still holds REASON_COUNT.
                    if (status == HaspStatus.StatusOk && local_hasp_status <= CLicenseInfo.InvalidReasons.SCOPE_RESULTS_EMPTY)
                    {
                        MessageBox.Show("Connection to local key failed: " + CLicenseInfo.GetInvalidReasonString(local_hasp_status) + "\n\nUsing the network key", local_hasp_status.ToString().Replace('_', ' '), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    status = HaspStatus.ScopeResultsEmpty;
                }
            }
            if (status != HaspStatus.StatusOk)
            {
                // Third tier: the tool's full license collection, which the messages below call
                // the Demo License.
                LicenseCollection = CToolControl.GetLicenseCollection(tool);
                if (LicenseCollection.Count > 0)
                {
                    status = CToolControl.Login(LicenseCollection, out CToolControl.ActiveLicense, out unknown_type_hasp_status, out CToolControl.loggedinHasp);
                    if (status == HaspStatus.StatusOk)
                    {
                        // The warning's wording depends on which earlier tiers left a reason at or
                        // below SCOPE_RESULTS_EMPTY: both, only local, or only network. If neither
                        // did, no warning is shown.
                        if (local_hasp_status <= CLicenseInfo.InvalidReasons.SCOPE_RESULTS_EMPTY && network_hasp_status <= CLicenseInfo.InvalidReasons.SCOPE_RESULTS_EMPTY)
                        {
                            MessageBox.Show(this, "Connection to local key failed: " + CLicenseInfo.GetInvalidReasonString(local_hasp_status) + "\nConnection to network key failed: " + CLicenseInfo.GetInvalidReasonString(network_hasp_status) + "\n\nUsing the Demo License.", local_hasp_status.ToString().Replace('_', ' '), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (local_hasp_status <= CLicenseInfo.InvalidReasons.SCOPE_RESULTS_EMPTY)
                        {
                            MessageBox.Show(this, "Connection to local key failed: " + CLicenseInfo.GetInvalidReasonString(local_hasp_status) + "\n\nUsing the Demo License.", local_hasp_status.ToString().Replace('_', ' '), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (network_hasp_status <= CLicenseInfo.InvalidReasons.SCOPE_RESULTS_EMPTY)
                        {
                            MessageBox.Show(this, "Connection to network key failed: " + CLicenseInfo.GetInvalidReasonString(network_hasp_status) + "\n\nUsing the Demo License.", network_hasp_status.ToString().Replace('_', ' '), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    status = HaspStatus.ScopeResultsEmpty;
                }
            }

            // When every tier failed, reasons below GENERAL_ERROR from the local and network tiers
            // are gathered into one error. The third tier's reason is used only if neither of
            // those gave one, and it is worded as a local key failure.
            if (status != HaspStatus.StatusOk)
            {
                StringBuilder message = new StringBuilder();
                if (local_hasp_status < CLicenseInfo.InvalidReasons.GENERAL_ERROR)
                {
                    message.Append("Connection to local key failed: ").Append(CLicenseInfo.GetInvalidReasonString(local_hasp_status)).Append("\n");
                }
                if (network_hasp_status < CLicenseInfo.InvalidReasons.GENERAL_ERROR)
                {
                    message.Append("Connection to network key failed: ").Append(CLicenseInfo.GetInvalidReasonString(network_hasp_status)).Append("\n");
                }
                if (message.Length == 0 && unknown_type_hasp_status < CLicenseInfo.InvalidReasons.GENERAL_ERROR)
                {
                    message.Append("Connection to local key failed: ").Append(CLicenseInfo.GetInvalidReasonString(unknown_type_hasp_status)).Append("\n");
                }

                // A specific reason closes the form with Cancel straight away. Otherwise
                // HandleHaspError judges the raw status, and a false result from it also closes
                // the form with Cancel.
                if (message.Length > 0)
                {
                    MessageBox.Show(this, message.ToString(), "Unable to Validate License", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                else if (!CToolControl.HandleHaspError(status))
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }
            // tool_Clicked treats only StatusOk as success. Any other value may come back after
            // this method has already closed the form.
            return status;
        }

        /// <summary>
        /// Handles the closing event of the form.
        /// Closes all the tool licenses.
        /// </summary>
        /// <param name="sender">the form</param>
        /// <param name="e">not used</param>
        private void frmVersionSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A Cancel result, whether from the Cancel button or a failed HASP login, releases
            // every license CToolControl holds.
            if (DialogResult == DialogResult.Cancel)
            {
                CToolControl.CloseAllLicenses();
            }


            // With no tool chosen, closing is refused unless the result is Cancel. cmdCancel_Click
            // sets INVALID together with Cancel, so its own close goes through.
            if (CToolControl.ActiveTool == CToolControl.ToolName.INVALID)
            {
                if (this.DialogResult != DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Determines if the button should be disabled.
        /// Sets the button's text label to reflect the access type
        /// </summary>
        /// <param name="tool">the license to query</param>
        /// <returns>true if the button should be displayed disabled</returns>
        /// <param name="button">the button to set the text label</param>
        private bool SetButtonText(CToolControl.ToolName tool, Button button)
        {
            // Returns true for each state shown on two lines, including the zero-day case, even
            // though that branch leaves Enabled as isToolLicensed set it.
            bool buttonShouldBeDisabled = false;
            // Enabled starts from isToolLicensed. The error branches below force it to false,
            // while the zero-day branch and the final branch keep this value.
            button.Enabled = CToolControl.isToolLicensed(tool, true);
            logger.Trace("License " + tool.ToString() + " is actived : " + button.Enabled);
            if (CToolControl.getToolLicenseState(tool) == CToolControl.LicenseState.Invalid_Version)
            {
                button.Text = tool.ToString() + "\nInvalid Version";
                button.Font = new Font(button.Font.FontFamily, multilineFontSize);
                button.Enabled = false;
                buttonShouldBeDisabled = true;
                logger.Trace("License " + tool.ToString() + " Invalid Version");
            }
            else if (CToolControl.getToolLicenseState(tool) == CToolControl.LicenseState.Invalid)
            {
                button.Font = new Font(button.Font.FontFamily, multilineFontSize);
                button.Enabled = false;
                buttonShouldBeDisabled = true;
                // The Invalid state splits on whether any license exists for the tool: at least
                // one unusable license gives "Licensing Error", and none gives "No License".
                if (CToolControl.GetLicensesPerTool(tool) > 0)
                {
                    button.Text = tool.ToString() + "\nLicensing Error";
                    logger.Trace("License " + tool.ToString() + " Licensing Error");
                }
                else
                {
                    button.Text = tool.ToString() + "\nNo License";
                    logger.Trace("No License available for " + tool.ToString());
                }
            }
            else if (CToolControl.getToolLicenseState(tool) == CToolControl.LicenseState.In_Use)
            {
                button.Font = new Font(button.Font.FontFamily, multilineFontSize);
                button.Enabled = false;
                buttonShouldBeDisabled = true;
                button.Text = tool.ToString() + "\nIn Use";
                logger.Trace("License " + tool.ToString() + " In Use");
            }
            else if (((CToolControl.getToolLicenseState(tool) == CToolControl.LicenseState.Perpetual || CToolControl.getToolLicenseState(tool) == CToolControl.LicenseState.TimeLimited) && CToolControl.getDaysToExpiration(tool) <= MAX_SUBSCRIPTION_DAYS_UNTIL_COUNTDOWN) && CToolControl.getDaysToExpiration(tool) == 0)
            {
                logger.Trace("License " + tool.ToString() + " Validation required");
                button.Text = tool.ToString() + "\nValidation Required";
                button.Font = new Font(button.Font.FontFamily, multilineFontSize);
                buttonShouldBeDisabled = true;
            }
            else if ((CToolControl.getToolLicenseState(tool) == CToolControl.LicenseState.Perpetual || CToolControl.getToolLicenseState(tool) == CToolControl.LicenseState.TimeLimited) && CToolControl.getDaysToExpiration(tool) < 0)
            {
                logger.Trace("License " + tool.ToString() + " Validation failed");
                button.Text = tool.ToString() + "\nValidation failed";
                button.Font = new Font(button.Font.FontFamily, multilineFontSize);
                button.Enabled = false;
                buttonShouldBeDisabled = true;
            }
            else
            {
                // Every other state, including 1 or more days left, shows the bare tool name in
                // the larger single-line font.
                button.Text = tool.ToString();
                button.Font = new Font(button.Font.FontFamily, singleLineFontSize);
                buttonShouldBeDisabled = false;
            }
            return buttonShouldBeDisabled;
        }

        /// <summary>
        /// Static NLog logger named after this class and shared by all instances.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Sets each button up to show the user what they should expect if the click the button
        /// </summary>
        /// <param name="sender">the form</param>
        /// <param name="e">not used</param>
        private void frmVersionSelection_VisibleChanged(object sender, EventArgs e)
        {
            // The labels are rebuilt every time the form is shown. When the form is hidden
            // instead, it is dropped from CSystemState's top-most list, which Activated may have
            // added it to.
            if (Visible)
            {
                // Layout is suspended so that the label and font changes on all three buttons
                // settle in one pass at ResumeLayout.
                this.SuspendLayout();

                bool isAnyToolAvailable = false;
                // Because |= does not short-circuit, all three buttons are always updated, and the
                // result is true if any call returned true.
                isAnyToolAvailable |= SetButtonText(CToolControl.ToolName.MFAD, cmdMFAD);
                isAnyToolAvailable |= SetButtonText(CToolControl.ToolName.HFAD, cmdHFAD);
                isAnyToolAvailable |= SetButtonText(CToolControl.ToolName.TFAD, cmdTFAD);

                // The Purchase button shows only when at least one tool's button came back as
                // should-be-disabled, for example with "No License" or "In Use".
                btnPurchase.Visible = isAnyToolAvailable;

                this.ResumeLayout();
            }
            else
            {
                CSystemState.removeFormFromTopMostList(this);
            }
        }

        private void frmVersionSelection_Activated(object sender, EventArgs e)
        {
            // Only a form that is TopMost is registered with CSystemState's top-most list, and
            // each activation repeats the add call.
            if (this.TopMost == true)
            {
                CSystemState.addFormToTopMostList(this);
            }
        }

        /// <summary>
        /// This will close the splash screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmVersionSelection_Load(object sender, EventArgs e)
        {
            // The startup splash is hidden once this form loads, and Activate brings this form to
            // the foreground in its place.
            frmSplashLoading.HideSplash();

            this.Activate();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // INVALID is set before Close together with Cancel, so the guard in FormClosing lets
            // the close through and all licenses are released.
            CToolControl.ActiveTool = CToolControl.ToolName.INVALID;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            // Opens the purchase web page through CSystemState; the form stays open.
            CSystemState.OpenValvaLioWebpage();
        }


        /// <summary>
        /// The designer sets a 10000 ms interval, so while the timer runs this reloads license data
        /// every 10 seconds and reuses the VisibleChanged handler to relabel the buttons. If the
        /// form is hidden, that handler removes the form from the top-most list instead.
        /// </summary>
        private void tmrUpdateLicenseInfo_Tick(object sender, EventArgs e)
        {
            CToolControl.LoadLicenseInfo(true);
            this.frmVersionSelection_VisibleChanged(sender, e);
        }

        private void btn_View_Click(object sender, EventArgs e)
        {
            // Shown modally, owned by the form CSystemState reports as the last open top-most one.
            frmLicenseDetails LicenseForm = new frmLicenseDetails();
            LicenseForm.ShowDialog(CSystemState.getLastOpenTopMostForm());
        }

        private void Deactivate_button_Click(object sender, EventArgs e)
        {
            frm_DeactivatingLicense Deactivate = new frm_DeactivatingLicense();
            // ShowDialog blocks until the deactivation dialog closes, so the reload below, called
            // with INVALID as the tool, runs only afterwards.
            Deactivate.ShowDialog();

            CToolControl.ReloadLicense(false, null, CToolControl.ToolName.INVALID);
            
            return;
        }

        private void btn_Add_License_Click(object sender, EventArgs e)
        {
            frmAddingLicense Add_License = new frmAddingLicense();
            
            // CenterParent centers the dialog on the owner passed to ShowDialog, here the last
            // open top-most form.
            Add_License.StartPosition = FormStartPosition.CenterParent;
            Add_License.ShowDialog(CSystemState.getLastOpenTopMostForm());

            return;
        }
    }
}
