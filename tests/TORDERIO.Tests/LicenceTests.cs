/*
 * Checks that, with no usable licence, the program licenses no tool, greys out the tool buttons
 * and refuses each activation route. Each test first runs LoadLicences, which repeats the licence
 * start-up steps in order: reload the licence files, log in to the key (the login must fail), then
 * load the licence info into CToolControl's static state. Forms are shown modeless, pumped with
 * Application.DoEvents and driven by calling their handlers through the TestProgram helpers Get
 * and Call. The licence folder setting changed on disk is restored in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CloudControlledNetworkLicensing;
using com.garravan.Client.Sample;
using TORDERIO;
using Xunit;
using static TORDERIO.Tests.TestProgram;

namespace TORDERIO.Tests
{
    /// <summary>Under the licensing and dongle stand-ins, which refuse and find no key.</summary>
    public class LicenceTests
    {
        /// <summary>The licence part of frmMain_Load.</summary>
        private static void LoadLicences()
        {
            // Settings must live under the test folder, so the reload below reads this run's own
            // settings file.
            Assert.StartsWith(TestProgram.Folder, CSettingsManager.FilePath);
            CToolControl.ReloadLicense(false, null, CToolControl.ToolName.INVALID);
            // The result goes into the static status field and the key handle into loggedinHasp,
            // as at start-up; the next line requires that the login fail.
            CToolControl.status = CToolControl.Login(out CToolControl.loggedinHasp);
            Assert.NotEqual(Aladdin.HASP.HaspStatus.StatusOk, CToolControl.status);
            CToolControl.LoadLicenseInfo(true);
        }

        [Fact]
        public void At_start_no_tool_is_licensed_and_the_tool_buttons_are_disabled()
        {
            LoadLicences();
            // Every tool in CToolControl.Tools must be unlicensed before any dialog is shown.
            Assert.All(CToolControl.Tools, t => Assert.False(CToolControl.isToolLicensed(t, true)));
            using (frmVersionSelection dlg = new frmVersionSelection())
            {
                dlg.Show();
                // DoEvents lets the form's Load processing set each button's state before it is
                // read.
                Application.DoEvents();
                // One button per tool; each must be disabled and have a caption ending in No
                // License.
                foreach (string name in new[] { "cmdMFAD", "cmdHFAD", "cmdTFAD" })
                {
                    Button tool = Get<Button>(dlg, name);
                    Assert.False(tool.Enabled);
                    Assert.EndsWith("No License", tool.Text);
                }
                Assert.True(Get<Button>(dlg, "btnPurchase").Visible);
                // The result is set to Cancel before Close so the dialog closes without a tool
                // chosen.
                dlg.DialogResult = DialogResult.Cancel;
                dlg.Close();
            }
        }

        [Fact]
        public void Licence_details_list_no_valid_licence_and_each_activation_path_is_refused()
        {
            LoadLicences();
            using (frmLicenseDetails details = new frmLicenseDetails())
            {
                details.Show();
                Application.DoEvents();
                // Trial licences are included, and the Update handler is called directly to refill
                // the grid with that filter.
                Get<CheckBox>(details, "chkShowTrial").Checked = true;
                Call(details, "btn_Update_Click", null, EventArgs.Empty);
                DataGridView grid = Get<DataGridView>(details, "dgvLicenses");
                // Every known licence gets a row, and no row may reach NonactiveTrial or beyond in
                // the LicenseState order.
                Assert.Equal(CToolControl.GetAllLicenseInformation().Count(), grid.Rows.Count);
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => ((CLicenseInfo)r.Tag).State >= CToolControl.LicenseState.NonactiveTrial);
            }

            // Activate Online, Activate Manually, a cloud session: the licence server refuses.
            SampleLicensePC online = new SampleLicensePC();
            Assert.False(online.ActivateOnline(12345, "password"));
            Assert.NotEmpty(online.GenerateLicenseErrorString());
            // The second slot is filled by the call with the error text, read back from manual[1].
            object[] manual = { "<License>pasted</License>", null };
            Assert.False((bool)Call(typeof(ManualActivationForm), "ActivateLicenseFile", manual));
            Assert.NotEmpty((string)manual[1]);
            // As above, the second slot receives the call's output argument.
            object[] cloud = { CToolControl.ToolName.MFAD, null };
            Assert.False((bool)Call(typeof(frmOpenCloudSession), "OpenSession", cloud));

            // License Files Location: a folder whose licence file does not load licenses nothing.
            string previous = CSettings.Get.TORDERIO_LicensePath;
            string folder = Directory.CreateDirectory(Path.Combine(TestProgram.Folder, "licences")).FullName;
            // A file shaped like an MFAD licence file but holding no real licence, so the folder
            // is found but yields nothing.
            File.WriteAllText(Path.Combine(folder, "LicenseFileMFAD_1.lfx"), "<License>copied</License>");
            try
            {
                using (NetworkLicenseBrowseForm browse = new NetworkLicenseBrowseForm())
                {
                    Get<TextBox>(browse, "txtLicensePath").Text = folder;
                    // The OK handler stores the folder, which LicenseConfiguration must then
                    // report.
                    Call(browse, "cmdOK_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, browse.DialogResult);
                }
                Assert.Equal(folder, LicenseConfiguration.LicenseFolderPath);
                // Reloading from that folder must load no licence info and leave MFAD unlicensed.
                CToolControl.ReloadLicense(false, null, CToolControl.ToolName.INVALID);
                Assert.False(CToolControl.HasGarraVanLicenseInfoBeenLoaded());
                Assert.False(CToolControl.isToolLicensed(CToolControl.ToolName.MFAD, true));
            }
            finally
            {
                // The OK handler changed the stored path, so the old value is put back and saved.
                CSettings.Get.TORDERIO_LicensePath = previous;
                CSettings.Get.Save();
            }

            // Deactivate: no software licence to offer.
            using (frm_DeactivatingLicense deactivate = new frm_DeactivatingLicense())
                Assert.Empty(Get<ListBox>(deactivate, "lstLicenses").Items);
        }

        [Fact]
        public void A_mistyped_trial_key_is_refused()
        {
            // Override count before the attempts; a refused key must not add one.
            int overrides = CSettings.Get.LicenseOverrides.Count;
            using (frmDemoUnlocker dlg = new frmDemoUnlocker())
                foreach (string key in new[] { "ABCD-1234-EFGH", "" })
                {
                    // Each key, one malformed and one empty, must raise exactly one message box on
                    // OK and leave the dialog without an OK result.
                    Get<TextBox>(dlg, "txtKey").Text = key;
                    Assert.Single(ClosingBoxes(() => Click(dlg, "cmdOK")));
                    Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
                }
            Assert.Equal(overrides, CSettings.Get.LicenseOverrides.Count);
        }
    }
}
