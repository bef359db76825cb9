using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TORDERIO;
using TORDERIO.Database;
using Xunit;

namespace TORDERIO.Tests
{
    /// <summary>
    /// Behind the licence check: a test sets the active tool itself and opens a database made from the
    /// template through the main window's own OpenDatabase, as File > New does with a path.
    /// </summary>
    internal static class TestProgram
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "torderio-tests-" + Guid.NewGuid().ToString("N"));
        private static frmMain main;

        static TestProgram()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("TORDERIO_SETTINGS_PATH", Path.Combine(Folder, "settings.xml"));
            DBUpdater.ActiveMode = DBUpdater.Mode.Automatic;
        }

        public static string NewPath(string name)
        {
            return Path.Combine(Folder, name + "-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".fadt");
        }

        /// <summary>The main window, set up for the tool, on a new database; its licence timer is stopped.</summary>
        public static frmMain Start(CToolControl.ToolName tool, string dbPath = null)
        {
            CToolControl.ActiveTool = tool;
            if (main == null)
            {
                main = new frmMain();
                main.AddDataListeners();
            }
            Assert.True(main.EvaluateDatabaseOpenResult(main.OpenDatabase(dbPath ?? NewPath(tool.ToString()), OpeningMode.Open_New)));
            main.SetupFormForSelectedTool(false);
            ((Timer)typeof(frmMain).GetField("tmrLicenseCheck", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).Enabled = false;
            main.ReloadDataFromDatabase();
            return main;
        }
    }
}
