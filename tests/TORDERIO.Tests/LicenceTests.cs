using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CloudControlledNetworkLicensing;
using com.garravan.Client.Sample;
using TORDERIO;
using Xunit;

namespace TORDERIO.Tests
{
    /// <summary>Under the licensing and dongle stand-ins, which refuse and find no key.</summary>
    public class LicenceTests
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        private static object Call(Type type, object o, string name, params object[] args)
        {
            return type.GetMethod(name, All).Invoke(o, args);
        }

        /// <summary>The licence part of frmMain_Load.</summary>
        private static void LoadLicences()
        {
            Assert.StartsWith(TestProgram.Folder, CSettingsManager.FilePath);
            CToolControl.ReloadLicense(false, null, CToolControl.ToolName.INVALID);
            CToolControl.status = CToolControl.Login(out CToolControl.loggedinHasp);
            Assert.NotEqual(Aladdin.HASP.HaspStatus.StatusOk, CToolControl.status);
            CToolControl.LoadLicenseInfo(true);
        }

        [Fact]
        public void At_start_no_tool_is_licensed_and_the_tool_buttons_are_disabled()
        {
            LoadLicences();
            Assert.All(CToolControl.Tools, t => Assert.False(CToolControl.isToolLicensed(t, true)));
            using (frmVersionSelection dlg = new frmVersionSelection())
            {
                dlg.Show();
                Application.DoEvents();
                foreach (string name in new[] { "cmdMFAD", "cmdHFAD", "cmdTFAD" })
                {
                    Button tool = Get<Button>(dlg, name);
                    Assert.False(tool.Enabled);
                    Assert.EndsWith("No License", tool.Text);
                }
                Assert.True(Get<Button>(dlg, "btnPurchase").Visible);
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
                Get<CheckBox>(details, "chkShowTrial").Checked = true;
                Call(typeof(frmLicenseDetails), details, "btn_Update_Click", null, EventArgs.Empty);
                DataGridView grid = Get<DataGridView>(details, "dgvLicenses");
                Assert.Equal(CToolControl.GetAllLicenseInformation().Count(), grid.Rows.Count);
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => ((CLicenseInfo)r.Tag).State >= CToolControl.LicenseState.NonactiveTrial);
            }

            // Activate Online, Activate Manually, a cloud session: the licence server refuses.
            SampleLicensePC online = new SampleLicensePC();
            Assert.False(online.ActivateOnline(12345, "password"));
            Assert.NotEmpty(online.GenerateLicenseErrorString());
            object[] manual = { "<License>pasted</License>", null };
            Assert.False((bool)Call(typeof(ManualActivationForm), null, "ActivateLicenseFile", manual));
            Assert.NotEmpty((string)manual[1]);
            object[] cloud = { CToolControl.ToolName.MFAD, null };
            Assert.False((bool)Call(typeof(frmOpenCloudSession), null, "OpenSession", cloud));

            // License Files Location: a folder whose licence file does not load licenses nothing.
            string previous = CSettings.Get.TORDERIO_LicensePath;
            string folder = Directory.CreateDirectory(Path.Combine(TestProgram.Folder, "licences")).FullName;
            File.WriteAllText(Path.Combine(folder, "LicenseFileMFAD_1.lfx"), "<License>copied</License>");
            try
            {
                using (NetworkLicenseBrowseForm browse = new NetworkLicenseBrowseForm())
                {
                    Get<TextBox>(browse, "txtLicensePath").Text = folder;
                    Call(typeof(NetworkLicenseBrowseForm), browse, "cmdOK_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, browse.DialogResult);
                }
                Assert.Equal(folder, LicenseConfiguration.LicenseFolderPath);
                CToolControl.ReloadLicense(false, null, CToolControl.ToolName.INVALID);
                Assert.False(CToolControl.HasGarraVanLicenseInfoBeenLoaded());
                Assert.False(CToolControl.isToolLicensed(CToolControl.ToolName.MFAD, true));
            }
            finally
            {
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
            string key = CDemoUnlockGen.DataToKey(new ulong[] { 4711, (ulong)CToolControl.ToolName.MFAD });
            char[] typo = key.ToCharArray();
            int i = key.IndexOf('Y') - 1;
            typo[i] = typo[i] == '1' ? '2' : '1';
            int overrides = CSettings.Get.LicenseOverrides.Count;
            using (frmDemoUnlocker dlg = new frmDemoUnlocker())
            {
                Assert.False(dlg.StoreKey(new string(typo)));
                Assert.False(dlg.StoreKey(""));
            }
            Assert.Equal(overrides, CSettings.Get.LicenseOverrides.Count);
            Assert.False(new CLicenseInfo(CToolControl.ToolName.MFAD) { KeyID = 4711, PhysicalKey = CToolControl.PhysicalKey.SoftwareBased }.IsDemoUnlocked);
        }

        [Fact]
        public void The_ten_second_check_finds_the_active_tool_unlicensed()
        {
            LoadLicences();
            CToolControl.ToolName previous = CToolControl.ActiveTool;
            try
            {
                foreach (CToolControl.ToolName tool in CToolControl.Tools)
                {
                    CToolControl.ActiveTool = tool;
                    Assert.Equal(tool, LicenseConfiguration.Tool(CToolControl.ActiveToolName));
                    Assert.False(CToolControl.isToolLicensed(LicenseConfiguration.Tool(CToolControl.ActiveToolName), false));
                }
            }
            finally
            {
                CToolControl.ActiveTool = previous;
            }
        }
    }
}
