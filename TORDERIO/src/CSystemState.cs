using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NLog;

namespace TORDERIO
{
    /// <summary>
    /// Global state of the running program: the data read from the open database, keyed by ID, the
    /// active selection, the main form and version information, with look-up and UI helpers.
    /// </summary>
    public static class CSystemState
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        #region Enums
        /// <summary>
        /// Index of each library's root caption in LibraryCategories.
        /// </summary>
        public enum CategoryIndexes
        {
            FOUNDATION = 0,
            GEOTECHNICAL = 1,
            LOADING = 2,
            PERFORMANCE = 3,
            BACKFILL = 4,
            CONCRETE = 5
        }
        #endregion

        #region Member Declarations
        /// <summary>
        /// Captions of the library roots, in CategoryIndexes order (the menus use the same words).
        /// </summary>
        public static readonly string[] LibraryCategories = { "Foundation", "Geotechnical", "Applied Loads", "Performance Criteria", "Backfill", "Concrete" };

        /// <summary>
        /// Template copied by CDatabase.Create for a new database.
        /// </summary>
        public static readonly string m_EmptyDBFullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TORDERIO_empty.mdb");

        /// <summary>
        /// Time left to the user between the "licence no longer valid" warning and the exit.
        /// </summary>
        public static readonly TimeSpan TimeAllotedForUserToSaveBeforeExit = TimeSpan.FromSeconds(60);

        /// <summary>
        /// Punctuation accepted in names besides letters, digits and spaces ("(default)" and
        /// "Copy 2 of X" must pass).
        /// </summary>
        private const string LegalPunctuation = " -_.,()#&";

        private static readonly List<Form> m_TopMostForms = new List<Form>();

        public static frmMain MainForm;

        public static readonly Dictionary<long, CProject> ProjectCollection = new Dictionary<long, CProject>();
        public static readonly Dictionary<long, CStructure> StructureCollection = new Dictionary<long, CStructure>();
        public static readonly Dictionary<long, CCase> CaseCollection = new Dictionary<long, CCase>();
        public static readonly Dictionary<long, CFoundation> FoundationCollection = new Dictionary<long, CFoundation>();
        public static readonly Dictionary<long, CGeotechnical> GeotechnicalCollection = new Dictionary<long, CGeotechnical>();
        public static readonly Dictionary<long, CLoad> LoadCollection = new Dictionary<long, CLoad>();
        public static readonly Dictionary<long, CPerformance> PerformanceCollection = new Dictionary<long, CPerformance>();
        public static readonly Dictionary<long, CBackfill> BackfillCollection = new Dictionary<long, CBackfill>();
        public static readonly Dictionary<long, CConcrete> ConcreteCollection = new Dictionary<long, CConcrete>();
        public static readonly Dictionary<long, COutputData> OutputDataCollection = new Dictionary<long, COutputData>();
        public static readonly Dictionary<long, CReport> ReportCollection = new Dictionary<long, CReport>();
        public static readonly List<CProjectMap> ProjectMapCollection = new List<CProjectMap>();
        internal static readonly List<CStructureMap> StructureMapCollection = new List<CStructureMap>();

        public static long ActiveProjectID;
        public static long ActiveStructureID;
        public static long ActiveCaseID;
        public static long ActiveFoundationID;
        public static long ActiveGeotechnicalID;
        public static long ActiveLoadID;
        public static long ActivePerformanceID;
        public static long ActiveOutputDataID;
        public static long ActiveReportID;

        // IDs given to the last rows added to the database.
        public static long NewestCaseID;
        public static long NewestFoundationID;
        public static long NewestGeotechnicalID;
        public static long NewestGeotechnicalLayerID;
        public static long NewestLoadID;
        public static long NewestLoadLayerID;
        public static long NewestPerformanceID;
        public static long NewestBackfillID;
        public static long NewestConcreteID;
        public static long NewestOutputDataID;

        /// <summary>
        /// The database's "Unnamed" case and "(default)" concrete, copied into new entries.
        /// </summary>
        public static CCase DefaultCaseData;
        public static CConcrete DefaultConcreteData;

        /// <summary>
        /// How CCase.Equals treats the linked libraries; the XML importer switches to data.
        /// </summary>
        public static CaseEqualsModes CaseEqualsMode = CaseEqualsModes.CheckLibraryIDs;

        /// <summary>
        /// Load layer that controlled the last analysis, read by the report; -1 means none yet.
        /// </summary>
        public static int ControllingLoadIndex = -1;

        public static bool ExcelInstalled;
        public static bool WordInstalled;
        #endregion

        #region Version
        public static Version Version
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        public static int MajorVersion
        {
            get { return Version.Major; }
        }

        public static string GetVersionString(int fieldCount)
        {
            return Version.ToString(fieldCount);
        }

        /// <summary>
        /// A pre-release suffix in the informational version (for example "5.1.0-beta") marks
        /// a beta build.
        /// </summary>
        public static bool IsBetaRelease
        {
            get
            {
                var info = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyInformationalVersionAttribute>();
                return info != null && info.InformationalVersion.Split('+')[0].Contains("-");
            }
        }
        #endregion

        #region Units
        /// <summary>
        /// The unit system of the settings, or of the active case's project when the settings
        /// defer to the project. English when neither names one.
        /// </summary>
        public static MeasurementUnits Units
        {
            get
            {
                MeasurementUnits units = CSettings.Get.Units;
                if (units == MeasurementUnits.UseProjectSettings)
                {
                    CCase activeCase;
                    CaseCollection.TryGetValue(ActiveCaseID, out activeCase);
                    CProject project = getProjectByStructure(getStructureByCase(activeCase));
                    units = project != null ? project.Units : MeasurementUnits.UseProjectSettings;
                }
                return (units == MeasurementUnits.English || units == MeasurementUnits.Metric) ? units : MeasurementUnits.English;
            }
        }
        #endregion

        #region Active Classes
        /// <summary>
        /// Everything is taken from the active case: its structure and project, its libraries,
        /// output data and report. The other Active*IDs and the status bar are brought in line.
        /// With no active case every result is null.
        /// </summary>
        public static void GetActiveClasses(out CProject project, out CStructure structure, out CCase activeCase, out CFoundation foundation,
            out CGeotechnical geotechnical, out CLoad load, out CPerformance performance, out CBackfill backfill, out CConcrete concrete,
            out COutputData outputData, out CReport report)
        {
            project = null; structure = null; foundation = null; geotechnical = null; load = null;
            performance = null; backfill = null; concrete = null; outputData = null; report = null;

            if (CaseCollection.TryGetValue(ActiveCaseID, out activeCase) && activeCase != null)
            {
                structure = getStructureByCase(activeCase);
                project = getProjectByStructure(structure);
                foundation = activeCase.Foundation;
                geotechnical = activeCase.Geotechnical;
                load = activeCase.Load;
                performance = activeCase.Performance;
                backfill = activeCase.Backfill;
                concrete = activeCase.Concrete;
                OutputDataCollection.TryGetValue(activeCase.OutputDataID, out outputData);
                ReportCollection.TryGetValue(activeCase.ReportsID, out report);
            }

            ActiveProjectID = project != null ? project.ProjectID : 0;
            ActiveStructureID = structure != null ? structure.StructureID : 0;
            ActiveFoundationID = foundation != null ? foundation.FoundationID : 0;
            ActiveGeotechnicalID = geotechnical != null ? geotechnical.GeotechnicalID : 0;
            ActiveLoadID = load != null ? load.LoadID : 0;
            ActivePerformanceID = performance != null ? performance.PerformanceID : 0;
            ActiveOutputDataID = outputData != null ? outputData.OutputDataID : 0;
            ActiveReportID = report != null ? report.ReportsID : 0;

            UpdateStatusBar();
        }

        public static void ResetActiveClasses()
        {
            ActiveProjectID = 0;
            ActiveStructureID = 0;
            ActiveCaseID = 0;
            ActiveFoundationID = 0;
            ActiveGeotechnicalID = 0;
            ActiveLoadID = 0;
            ActivePerformanceID = 0;
            ActiveOutputDataID = 0;
            ActiveReportID = 0;
            UpdateStatusBar();
        }

        /// <summary>
        /// Shows the active project, structure and case on the main form's status bar.
        /// </summary>
        public static void UpdateStatusBar()
        {
            if (MainForm == null || MainForm.IsDisposed)
                return;

            CCase activeCase;
            CaseCollection.TryGetValue(ActiveCaseID, out activeCase);
            CStructure structure = getStructureByCase(activeCase);
            CProject project = getProjectByStructure(structure);

            SetStatusText(MainForm.StatusLblProject, project != null ? project.ProjectName : null);
            SetStatusText(MainForm.StatusLblStructure, structure != null ? structure.StructureName : null);
            SetStatusText(MainForm.StatusLblCase, activeCase != null ? activeCase.CaseName : null);

            if (MainForm.IsHandleCreated)
                MainForm.adjustStatusBarTextForFormWidth();
        }

        private static void SetStatusText(ToolStripStatusLabel label, string text)
        {
            // Tag holds the full text of a label shortened to fit; a new text replaces it.
            label.Tag = null;
            label.Text = string.IsNullOrEmpty(text) ? "None" : text;
        }
        #endregion

        #region Look-ups
        // Names are compared exactly (case-sensitive, untrimmed), as the editors' own checks do.
        public static CProject getProjectByName(string name)
        {
            return ProjectCollection.Values.FirstOrDefault(p => p != null && p.ProjectName == name);
        }

        public static CCase getCaseByName(string name)
        {
            return CaseCollection.Values.FirstOrDefault(c => c != null && c.CaseName == name);
        }

        public static CFoundation getFoundationByName(string name)
        {
            return FoundationCollection.Values.FirstOrDefault(f => f != null && f.FoundationName == name);
        }

        public static CGeotechnical getGeotechnicalByName(string name)
        {
            return GeotechnicalCollection.Values.FirstOrDefault(g => g != null && g.Name == name);
        }

        public static CLoad getLoadByName(string name)
        {
            return LoadCollection.Values.FirstOrDefault(l => l != null && l.Name == name);
        }

        public static CPerformance getPerfomanceByName(string name)
        {
            return PerformanceCollection.Values.FirstOrDefault(p => p != null && p.Name == name);
        }

        public static CBackfill getBackfillByName(string name)
        {
            return BackfillCollection.Values.FirstOrDefault(b => b != null && b.BackfillName == name);
        }

        public static CConcrete getConcreteByName(string name)
        {
            return ConcreteCollection.Values.FirstOrDefault(c => c != null && c.ConcreteName == name);
        }

        /// <summary>The item with the ID, or null when the collection has none.</summary>
        private static T ByID<T>(Dictionary<long, T> collection, long id) where T : class
        {
            T result;
            collection.TryGetValue(id, out result);
            return result;
        }

        public static CFoundation getFoundationByID(long id)
        {
            return ByID(FoundationCollection, id);
        }

        public static CGeotechnical getGeotechnicalByID(long id)
        {
            return ByID(GeotechnicalCollection, id);
        }

        public static CLoad getLoadByID(long id)
        {
            return ByID(LoadCollection, id);
        }

        public static CPerformance getPerfomanceByID(long id)
        {
            return ByID(PerformanceCollection, id);
        }

        public static CBackfill getBackfillByID(long id)
        {
            return ByID(BackfillCollection, id);
        }

        public static CConcrete getConcreteByID(long id)
        {
            return ByID(ConcreteCollection, id);
        }

        /// <summary>
        /// The structure whose Cases list holds the case (CStructure keeps Parent in step).
        /// </summary>
        public static CStructure getStructureByCase(CCase ccase)
        {
            return ccase != null ? ccase.Parent : null;
        }

        public static CProject getProjectByStructure(CStructure structure)
        {
            return structure != null ? structure.Parent : null;
        }
        #endregion

        #region Top-most forms
        /// <summary>
        /// Forms register here while shown; the last one still open owns message boxes.
        /// </summary>
        public static void addFormToTopMostList(Form form)
        {
            m_TopMostForms.Remove(form);
            m_TopMostForms.Add(form);
        }

        public static void removeFormFromTopMostList(Form form)
        {
            m_TopMostForms.Remove(form);
        }

        /// <summary>
        /// The most recently registered form that is still visible, or MainForm.
        /// </summary>
        public static Form getLastOpenTopMostForm()
        {
            for (int i = m_TopMostForms.Count - 1; i >= 0; i--)
            {
                if (m_TopMostForms[i].IsDisposed)
                    m_TopMostForms.RemoveAt(i);
                else if (m_TopMostForms[i].Visible)
                    return m_TopMostForms[i];
            }
            return MainForm;
        }
        #endregion

        #region UI helpers
        /// <summary>
        /// Centres the form on its owner, or on the main form, or else on its screen, keeping it
        /// inside the screen's working area.
        /// </summary>
        public static void CenterForm(Form form)
        {
            Form parent = form.Owner ?? (form != MainForm ? MainForm : null);
            Rectangle area = (parent != null && parent.Visible && parent.WindowState != FormWindowState.Minimized)
                ? parent.Bounds : Screen.FromControl(form).WorkingArea;
            Rectangle screen = Screen.FromRectangle(area).WorkingArea;

            int x = area.Left + (area.Width - form.Width) / 2;
            int y = area.Top + (area.Height - form.Height) / 2;
            x = Math.Max(screen.Left, Math.Min(x, screen.Right - form.Width));
            y = Math.Max(screen.Top, Math.Min(y, screen.Bottom - form.Height));
            form.Location = new Point(x, y);
        }

        /// <summary>
        /// Holds back layout (and so repainting of moved children) while a form rearranges its
        /// panels; works the same on Windows and Mono.
        /// </summary>
        public static void SuspendDrawing(Control control)
        {
            control.SuspendLayout();
        }

        public static void ResumeDrawing(Control control)
        {
            control.ResumeLayout(true);
            control.Refresh();
        }

        /// <summary>
        /// Opens the product's web page in the default browser.
        /// </summary>
        public static void OpenValvaLioWebpage()
        {
            string address = Properties.Settings.Default.ValvaLioWebpage;
            try
            {
                Process.Start(new ProcessStartInfo(address) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Could not open " + address);
                MessageBox.Show(getLastOpenTopMostForm(), "The web page could not be opened. Please visit " + address,
                    "Web Page", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Throws when no Excel automation server is registered (always so outside Windows).
        /// </summary>
        public static void TestExcel()
        {
            if (Type.GetTypeFromProgID("Excel.Application", true) == null)
                throw new InvalidOperationException("Excel is not installed");
        }

        /// <summary>
        /// Starts and quits the Word automation server COfficeWord uses; throws when there is none.
        /// </summary>
        public static void TestWord()
        {
            object missing = Type.Missing;
            var word = new Microsoft.Office.Interop.Word.Application();
            word.Quit(ref missing, ref missing, ref missing);
        }
        #endregion

        #region Text helpers
        public static bool IsAlphanumeric(char c)
        {
            return char.IsLetterOrDigit(c) || LegalPunctuation.IndexOf(c) >= 0;
        }

        /// <summary>
        /// True when every character is a letter, a digit, a space or LegalPunctuation; an empty
        /// text passes.
        /// </summary>
        public static bool IsAlphanumeric(string text)
        {
            return text == null || text.All(IsAlphanumeric);
        }

        /// <summary>
        /// Each illegal character of the text once, in order of first appearance.
        /// </summary>
        public static char[] GetIllegalCharacters(string text)
        {
            return (text ?? "").Where(c => !IsAlphanumeric(c)).Distinct().ToArray();
        }

        public static string StripIllegalCharacters(string text)
        {
            return new string((text ?? "").Where(IsAlphanumeric).ToArray());
        }

        /// <summary>
        /// Splits at the last '\' or '/': "C:\Data\TORDERIO.fadt" gives "C:\Data" and
        /// "TORDERIO.fadt". Without a separator the directory is empty.
        /// </summary>
        public static void SplitFileDirectoryAndName(string fullPath, out string directory, out string fileName)
        {
            int split = fullPath.LastIndexOfAny(new[] { '\\', '/' });
            directory = split < 0 ? "" : fullPath.Substring(0, split);
            fileName = fullPath.Substring(split + 1);
        }

        /// <summary>
        /// Reads 8 little-endian bytes from startIndex, as stored for a registry DateTime.
        /// </summary>
        public static long ConvertToLong(byte[] bytes, int startIndex)
        {
            return BitConverter.ToInt64(bytes, startIndex);
        }
        #endregion
    }
}
