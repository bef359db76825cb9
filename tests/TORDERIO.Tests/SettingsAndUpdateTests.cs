/*
 * Checks that the settings dialog's choices survive a reload of settings.xml and decide the active
 * units, and that the update check finds and downloads a release from a local update service.
 * Restart clears CSettingsManager's cached settings so the next CSettings.Get reads the file
 * again. StartUpdateService writes a versions file and an installer and starts the service process
 * under mono on a free loopback port. It waits for the service's start line and points CUpdater's
 * client at that port. Each update test kills the process in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using TORDERIO;
using TORDERIO.WebReferences;
using Xunit;
using static TORDERIO.Tests.TestProgram;

namespace TORDERIO.Tests
{
    public class SettingsAndUpdateTests
    {
        /// <summary>A restart of the settings: the next CSettings.Get loads settings.xml again.</summary>
        private static CSettings Restart()
        {
            // Given a type, Set writes the static field.
            Set(typeof(CSettingsManager), "_settings", null);
            return CSettings.Get;
        }

        [Fact]
        public void Design_settings_are_in_settings_xml_after_a_restart_and_set_the_units()
        {
            // The settings file lies in the test folder, through the path TestProgram puts in
            // TORDERIO_SETTINGS_PATH.
            Assert.StartsWith(TestProgram.Folder, CSettingsManager.FilePath);
            using (frmSettings dlg = new frmSettings())
            {
                dlg.LoadData();
                Get<ComboBox>(dlg, "cboUnits").SelectedIndex = (int)MeasurementUnits.Metric;
                // The spaces around the name are gone after the restart.
                Get<TextBox>(dlg, "txtEngineerName").Text = " A. Engineer ";
                // Entry 3 comes back as the "Word" document type.
                Get<ComboBox>(dlg, "cboDocType").SelectedIndex = 3;
                Get<TextBox>(dlg, "txtLicensePath").Text = TestProgram.Folder;
                Call(dlg, "cmdOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }

            CSettings settings = Restart();
            Assert.Equal(MeasurementUnits.Metric, settings.Units);
            Assert.Equal("A. Engineer", settings.EngineerName);
            Assert.Equal("Word", settings.DefaultDocType.Name);
            Assert.Equal(TestProgram.Folder, settings.TORDERIO_LicensePath);
            // With fixed units chosen, CSystemState.Units follows the settings.
            Assert.Equal(MeasurementUnits.Metric, CSystemState.Units);

            // "Use Project Settings": the active case's project decides, English without one.
            settings.Units = MeasurementUnits.UseProjectSettings;
            // A case, structure and project made in memory. The case goes into the case collection
            // under -77 and is made active.
            CCase activeCase = new CCase(true) { CaseID = -77, Parent = new CStructure(true) { Parent = new CProject(true) { Units = MeasurementUnits.Metric } } };
            long previous = CSystemState.ActiveCaseID;
            CSystemState.CaseCollection[-77] = activeCase;
            CSystemState.ActiveCaseID = -77;
            try
            {
                Assert.Equal(MeasurementUnits.Metric, CSystemState.Units);
                // CSystemState.Units follows a change of the project's units at once.
                activeCase.Parent.Parent.Units = MeasurementUnits.English;
                Assert.Equal(MeasurementUnits.English, CSystemState.Units);
            }
            finally
            {
                CSystemState.CaseCollection.Remove(-77);
                CSystemState.ActiveCaseID = previous;
                // Writes the settings, now set to use project units, back to settings.xml.
                settings.Save();
            }
        }

        /// <summary>
        /// The update service stand-in on a free loopback port, offering one release; CUpdater's client
        /// is pointed at it.
        /// </summary>
        private static Process StartUpdateService(Version version, byte[] installer)
        {
            // Port 0 lets the system pick a free port. The listener stops at once so the service
            // can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // A folder named by the port gives each service its own versions file and installer.
            string dir = Directory.CreateDirectory(Path.Combine(TestProgram.Folder, "updates" + port)).FullName;
            File.WriteAllBytes(Path.Combine(dir, "setup.msi"), installer);
            File.WriteAllText(Path.Combine(dir, "versions.xml"), "<versions><release version=\"" + version + "\" installer=\"setup.msi\" database=\"1\" /></versions>");

            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string exe = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "..", "stubs", "UpdateService", "bin",
                new DirectoryInfo(bin).Parent.Name, "net48", "UpdateService.exe"));
            // Standard output is redirected so the service's start line can be read.
            Process service = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + Path.Combine(dir, "versions.xml") + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // Anything other than the start line, including end of output, kills the process and
            // fails the test.
            if (service.StandardOutput.ReadLine()?.StartsWith("Update service on") != true)
            {
                service.Kill();
                Assert.Fail("The update service did not start: " + exe);
            }
            // The program's endpoint (App.config) at the test's port.
            Set(typeof(CUpdater), "Client", Activator.CreateInstance(typeof(ValvaLioServiceSoapClient),
                "ValvaLioServiceSoap", "http://127.0.0.1:" + port + "/ValvaLioService.asmx"));
            // Run after the client swap, so the next check uses the new endpoint.
            CUpdater.ResetConnection();
            return service;
        }

        [Fact]
        public void A_newer_version_is_available_and_its_installer_downloads()
        {
            // Seed 1 gives fixed bytes to compare with the download. The release is one major
            // version above the running program.
            byte[] installer = new byte[20000];
            new Random(1).NextBytes(installer);
            Version newer = new Version(CSystemState.Version.Major + 1, 0, 0, 0);
            Process service = StartUpdateService(newer, installer);
            try
            {
                Version version = new Version();
                // This first call finds the newer release and returns its version through ref.
                Assert.True(CUpdater.IsUpdateAvailable(true, ref version));
                Assert.Equal(newer, version);
                // At start the check waits CUpdater.MinTimeBetweenChecks after the last one.
                Assert.False(CUpdater.IsUpdateAvailable(false, ref version));

                // What frmDownloadManager does with the address (its options dialog offers the
                // download only to a valid licence).
                CDownloadManager download = new CDownloadManager { DownloadFrom = CUpdater.GetURLOfInstall(version) };
                string fileName, extension;
                // The file name comes from the download address: setup.msi, as written into
                // versions.xml.
                download.GetFileInfo(out fileName, out extension);
                Assert.Equal("setup.msi", fileName);
                download.SaveTo = Path.Combine(TestProgram.Folder, fileName);
                ManualResetEvent finished = new ManualResetEvent(false);
                download.DownloadFinished += m => finished.Set();
                download.Start();
                // DownloadFinished signals the event. The test waits up to 20 s for it, then
                // compares the bytes.
                Assert.True(finished.WaitOne(20000));
                Assert.Equal(installer, File.ReadAllBytes(download.SaveTo));
            }
            finally
            {
                service.Kill();
            }
        }

        [Fact]
        public void The_same_version_is_up_to_date_and_a_stopped_service_cannot_be_reached()
        {
            frmMain main = TestProgram.Start(CToolControl.ToolName.MFAD);
            // The service offers the running program's own version, so the check finds no update.
            Process service = StartUpdateService(CSystemState.Version, new byte[10]);
            try
            {
                Assert.Equal(CDownloadManager.UpdateResult.NoUpdate, main.CheckForUpdates(true));
            }
            finally
            {
                service.Kill();
                // Waiting for the exit ensures the port is closed before the next check.
                service.WaitForExit();
            }
            // Drops the connection state, so the next check must reach the stopped service, fails,
            // and leaves IsConnectionAlive false.
            CUpdater.ResetConnection();
            Assert.Equal(CDownloadManager.UpdateResult.UnableToConnect, main.CheckForUpdates(true));
            Assert.False(CUpdater.IsConnectionAlive);
        }
    }
}
