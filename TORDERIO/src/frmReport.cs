/*
 * Builds the foundation design report shown in a TX Text Control and lets the user save or print
 * it. LoadData stores the algorithm results. GenerateReport then loads a Word template chosen by
 * the active tool and report type, fills its MERGEFIELD placeholders through a bookmark handler,
 * and writes rows into template tables found by their position in the document. It then appends
 * chart images and HTML data tables, raises unit digits to superscript and deletes empty pages.
 * Callers must call LoadData and set OutputDataInMemory and IncludePlots before GenerateReport.
 * Saving, printing and document selection are gated by the licence check in
 * AreRestricedFeautresAllowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;


namespace TORDERIO
{
    public partial class frmReport : Form
    {
        /// <summary>
        /// Static logger shared by all instances of the form. AddPlots, cmdSave_Click and
        /// SaveDocument use it to record failures and the steps of saving and Word field
        /// conversion.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        //Theses values are direct from the PLUS document and should not be changed unless there is an obvious
        //change made to the plus document.
        public enum MFADDrilledTableIDs
        {
            /// <summary>
            /// Each value is the zero-based position of a table in the drilled-shaft MFAD template,
            /// counted in document order. The table methods walk DocTables with a running counter
            /// and write only into the table whose count matches, so GeoLayers = 6 means the
            /// seventh table. MaxTables is one past the last member and is never passed as a
            /// position.
            /// </summary>
            Project = 0, Structure, Case, Foundation, ModelOptions, Geotechnical, GeoLayers, Load,
            DesignResults, Capacity, Performance, Maximums, SummaryCapacity, SummaryPerformance, SummaryResults, MaxTables
        }

        //order in the document matches the enum order
        public enum MFADDirectEmbeddedTableIDs
        {
            /// <summary>
            /// The direct-embedded template has BackfillProperties and Backfill tables after
            /// GeoLayers, so Load and every later member sit two positions further on than in
            /// MFADDrilledTableIDs: Load is 9 here and 7 there.
            /// </summary>
            Project = 0, Structure, Case, Foundation, ModelOptions, Geotechnical, GeoLayers, BackfillProperties, Backfill, Load,
            DesignResults, Capacity, Performance, Maximums, SummaryCapacity, SummaryPerformance, SummaryResults, MaxTables
        }

        /// <summary>
        /// Table positions in the MFAD concrete template. BuildConcreteReport fills TieBars
        /// (position 6) and also uses that same position as the key for its heading text "Tie Bar
        /// Steel Design".
        /// </summary>
        public enum MFADConcreteTableIDs
        {
            Project = 0, Structure, Case, MaximumInternalForces, ConcreteDesignData, LongitudinalBars, TieBars, MaxTables
        }

        /// <summary>
        /// Table positions in the TFAD drilled-shaft template. Of these, the code passes only
        /// GeoLayers (position 5) to a table-filling method.
        /// </summary>
        public enum TFADDrilledTableIDs
        {
            Project = 0, Structure, Case, Foundation, Geotechnical, GeoLayers, Load, DesignResults, Capacity, MaxTables
        }

        /// <summary>
        /// Same layout as the TFAD drilled-shaft template; BuildDrilledShaftReport passes GeoLayers
        /// (position 5) to GeotechnicalLayersTable.
        /// </summary>
        public enum HFADDrilledTableIDs
        {
            Project = 0, Structure, Case, Foundation, Geotechnical, GeoLayers, Load, DesignResults, Capacity, MaxTables
        }

        /// <summary>
        /// In the HFAD direct-embedded template, the backfill tables sit between GeoLayers (5) and
        /// Load, which moves Load to position 8.
        /// </summary>
        public enum HFADDirectEmbeddedTableIDs
        {
            Project = 0, Structure, Case, Foundation, Geotechnical, GeoLayers, BackfillProperties, Backfill, Load,
            DesignResults, Capacity, MaxTables
        };

        /// <summary>
        /// In the TFAD concrete template, the tie-bar column headers are a separate table
        /// (TieBarHeaders, 5) in front of the data table (TieBars, 6). BuildConcreteReport
        /// registers the header position for break text and the data position for joining.
        /// </summary>
        public enum TFADConcreteTableIDs
        {
            Project = 0, Structure, Case, ConcreteDesignData, LongitudinalBars, TieBarHeaders, TieBars, MaxTables
        }

        /// <summary>
        /// Same positions as TFADConcreteTableIDs, spelled TieBarsHeader. HFADConcreteTable writes
        /// its data from row 1 of TieBars because the headers live in this separate table.
        /// </summary>
        public enum HFADConcreteTableIDs
        {
            Project = 0, Structure, Case, ConcreteDesignData, LongitudinalBars, TieBarsHeader, TieBars, MaxTables
        }

        /// <summary>
        /// Positions inside each List&lt;string&gt; of OutputDataInMemory, one list per load case.
        /// SummaryCapacityTable reads ResNominalShearLoad (1) by name and reads the literal index
        /// 2, which is ResNominalMoment. SummaryPerformanceTable reads positions 3 to 6.
        /// </summary>
        public enum OutDataMemoryID
        {
            Name = 0, ResNominalShearLoad, ResNominalMoment, ResActualTotalDisplacement, ResActualTotalRotation,
            ResActualNRDisplacement, ResActualNRRotation
        }

        /// <summary>
        /// Chooses the build path in GenerateReport and the template suffix in Init. MaxReports is
        /// a count and has no case in either switch, so passing it loads and fills nothing;
        /// GenerateReport still runs its post-processing on whatever the control holds.
        /// </summary>
        public enum ReportTypes
        {
            DrilledShaft = 0, DirectEmbedded, Concrete, MaxReports
        }

        /// <summary>
        /// Merge fields of the loaded template. The CollectionSync created in Init links this
        /// collection to docReport, and BuildCommonBookmarks then sets every field's text from a
        /// bookmark handler.
        /// </summary>
        private MergeFieldCollection MergeFields = new MergeFieldCollection();

        /// <summary>
        /// Two-decimal pattern used for most report numbers, e.g. 12.3456 becomes "12.35". The
        /// one-decimal pattern below is used only for layer unit weights, e.g. 115.26 becomes
        /// "115.3".
        /// </summary>
        private const string doubleOutputFormat = "0.00";
        private const string SingleDigitdoubleOutputFormat = "0.0";
        /// <summary>
        /// Scratch value shared by many cases of GetTextForBookmark. Every case that reads it
        /// assigns it first, so no value carries over from one bookmark to the next.
        /// </summary>
        private double dblTemp;

        /// <summary>
        /// Id given to Tables.Add in BuildPerformanceTable and looked up again by
        /// DetailedPerformaceTable. AddPlots also copies it into a point's Y coordinate.
        /// </summary>
        private const int DetailedPerformanceTableID = 100;
        /// <summary>
        /// Set by LoadData. Init copies its plot series, and the bookmark handlers read its Eq*
        /// input values and Res* results.
        /// </summary>
        private CAlgorithms m_Algorithms;
        /// <summary>
        /// Typed views of m_Algorithms made in LoadData with "as" casts. Each is null unless
        /// m_Algorithms is of that type, and the bookmark and table code checks or falls back on
        /// that null.
        /// </summary>
        private CMFADAlgorithms m_mfadAlgorithm;
        private CMultiAlgorithms<CHFADAlgorithms> m_hfadAlgorithm;
        private CTFADAlgorithms m_tfadAlgorithm;
        private IDualAlgorithms m_dualAlgorithm;

        /// <summary>
        /// Created afresh by every Init call to tie docReport to MergeFields; SyncCollections runs
        /// after the template is loaded.
        /// </summary>
        private CollectionSync newSync;
        private TXTextControl.TextFieldCollection TextBookmarkCol;
        /// <summary>
        /// The control's table collection, taken in Init. The table methods enumerate it in
        /// document order and use a running counter as the template position.
        /// </summary>
        private TXTextControl.TableCollection DocTables;

        /// <summary>
        /// Project data objects filled in one call to CSystemState.GetActiveClasses in Init. The
        /// bookmark handlers and table methods dereference them, so Init must run before any of
        /// them.
        /// </summary>
        private CProject m_Project;
        private CStructure m_Structure;
        private CCase m_Case;
        private CFoundation m_Foundation;
        private CGeotechnical m_Geotechnical;
        private CLoad m_Load;
        private CPerformance m_Performance;
        private CBackfill m_Backfill;
        private CConcrete m_Concrete;
        private COutputData m_OutputData;
        private CReport m_Report;

        /// <summary>
        /// Plot series taken from m_Algorithms in Init, with one entry per depth sample.
        /// SummaryResultsTable and MFADConcreteTable index the other series with the same index
        /// they use for m_PlotDepth, so the lists are expected to be at least as long as the depth
        /// list.
        /// </summary>
        private List<double> m_PlotDepth;
        private List<double> m_PlotDeflection;
        private List<double> m_PlotShear;
        private List<double> m_PlotMoment;
        private List<double> m_PlotLateralPressure;
        /// <summary>
        /// Each array holds three values, read as elements 0, 1 and 2 by DetailedPerformaceTable.
        /// </summary>
        private List<double[]> m_DetailedPerformance;
        /// <summary>
        /// Bar count per depth sample, scanned in an eleven-sample window by MFADConcreteTable.
        /// </summary>
        private List<int> m_PlotBarCount;

        /// <summary>
        /// Template path built in Init. cmdPrint_Click also passes it as the string argument to
        /// Print.
        /// </summary>
        private string m_templateFile;

        /// <summary>
        /// Written through IncludePlots. GenerateReport inserts chart images only when it is true;
        /// the data tables from AddPlotData are added either way.
        /// </summary>
        private bool m_IncludePlots;
        /// <summary>
        /// One list of result strings per load case, indexed by OutDataMemoryID.
        /// SummaryCapacityTable and SummaryPerformanceTable read its Count, so it must be assigned
        /// before an MFAD report is generated.
        /// </summary>
        public List<List<string>> OutputDataInMemory;

        /// <summary>
        /// One column of an HTML table built by AddTable. Values stay in English units and are
        /// converted cell by cell when the display is metric. HeaderFormat's {0} receives the unit
        /// label, and FormatString formats each value.
        /// </summary>
        private class TableColumn
        {
            public string HeaderFormat { get; set; }
            public string EnglishUnits { get; set; }
            public string MetricUnits { get; set; }
            public string FormatString { get; set; }

            /// <summary>
            /// Exposes the list itself so that callers fill it with AddRange; the readonly backing
            /// field keeps the list from being replaced.
            /// </summary>
            public List<double> Values { get { return _values; } }
            private readonly List<double> _values = new List<double>();
        }

        public frmReport()
        {
            InitializeComponent();
            // The icon is set after InitializeComponent has created the form's controls.
            this.Icon = Properties.Resources.TORDERIO_Icon;
        }

        public void LoadData(CAlgorithms Algorithms)
        {
            // Must be called before GenerateReport: Init reads the plot series from m_Algorithms,
            // and the bookmark handlers use the typed views set here.
            this.m_Algorithms = Algorithms;

            // An "as" cast gives null when the type does not match. PrimaryAlgorithm relies on a
            // null m_hfadAlgorithm to fall back to the TFAD object, and the dual-result bookmarks
            // leave their text empty when m_dualAlgorithm is null.
            m_mfadAlgorithm = m_Algorithms as CMFADAlgorithms;
            m_hfadAlgorithm = m_Algorithms as CMultiAlgorithms<CHFADAlgorithms>;
            m_tfadAlgorithm = m_Algorithms as CTFADAlgorithms;
            m_dualAlgorithm = m_Algorithms as IDualAlgorithms;
        }

        /// <summary>
        /// Builds the report when Generate is true: Init loads the template, a build method fills
        /// fields and tables, and the drilled-shaft and direct-embedded paths append plots and
        /// data. Post-processing follows. When Generate is false, the control's parameterless Load
        /// is called instead. Both paths enable Print.
        /// </summary>
        public void GenerateReport(bool Generate, ReportTypes Report, string[] detailedMessage)
        {
            if (Generate)
            {
                // Filled only by BuildConcreteReport, with keys that are template table positions,
                // and handed to InsertPageBreaksForTables. For other report types they stay empty.
                // They are fresh for each call, so the Add calls in BuildConcreteReport never meet
                // an existing key.
                Dictionary<int, string> tableBreaksIncludeTextUpto = new Dictionary<int, string>();
                Dictionary<int, int> joinTablesIndexAndCount = new Dictionary<int, int>();

                switch (Report)
                {
                    case ReportTypes.DrilledShaft:
                        Init(ReportTypes.DrilledShaft);
                        BuildDrilledShaftReport(detailedMessage);
                        // Charts and data tables are appended after the template body, charts
                        // first. AddPlotData runs whatever m_IncludePlots holds; its tables are
                        // selected by ReportOptions instead.
                        if (m_IncludePlots) { AddPlots(); }
                        AddPlotData();
                        break;
                    case ReportTypes.DirectEmbedded:
                        Init(ReportTypes.DirectEmbedded);
                        BuildDirectEmbeddedReport(detailedMessage);
                        if (m_IncludePlots) { AddPlots(); }
                        AddPlotData();
                        break;
                    case ReportTypes.Concrete:
                        Init(ReportTypes.Concrete);
                        // The concrete report gets no plots or plot data, only the tie-bar table
                        // and the table-break information.
                        BuildConcreteReport(tableBreaksIncludeTextUpto, joinTablesIndexAndCount, detailedMessage);
                        break;                        
                }
                // Superscripts are applied after every field and table has its text, because
                // applySuperscripts searches the finished document text. Empty pages are removed
                // last, once all inserted content and breaks are in place.
                applyAllSuperscripts();
                InsertPageBreaksForTables(tableBreaksIncludeTextUpto, joinTablesIndexAndCount);
                EliminateEmptyPages();
                // The designer leaves Print disabled; it is enabled only once a document has been
                // generated or loaded.
                cmdPrint.Enabled = true;
            }
            else
            {
                // No template or data are involved on this path; the control's own parameterless
                // Load supplies the document.
                this.docReport.Load();
                cmdPrint.Enabled = true;
            }
        }

        private void Init(ReportTypes Report)
        {
            DocTables = docReport.Tables;
            // Pulls the currently active project, structure, case, foundation, geotechnical, load,
            // performance, backfill, concrete, output and report objects into the m_* fields that
            // every bookmark and table method reads.
            CSystemState.GetActiveClasses(out m_Project, out m_Structure, out m_Case, out m_Foundation, out m_Geotechnical, out m_Load, out m_Performance, out m_Backfill, out m_Concrete, out m_OutputData, out m_Report);
            // Copies the algorithm's plot series into fields so that the table methods can index
            // them without going back through m_Algorithms.
            m_PlotDepth = m_Algorithms.PlotDepth;
            m_PlotDeflection = m_Algorithms.PlotDeflection;
            m_PlotShear = m_Algorithms.PlotShear;
            m_PlotMoment = m_Algorithms.PlotMoment;
            m_PlotLateralPressure = m_Algorithms.PlotLateralPressure;
            m_DetailedPerformance = m_Algorithms.DetailedPerformance;
            m_PlotBarCount = m_Algorithms.ResNoBarsList;
            // The path is StartupPath\Templates\<tool>_<kind>.docx, for example
            // ...\Templates\MFAD_DrilledShaft.docx when the active tool is MFAD and Report is
            // DrilledShaft. That file must exist for Load to succeed.
            switch (Report)
            {
                case ReportTypes.DirectEmbedded:
                    m_templateFile = Path.Combine(Application.StartupPath, "Templates", CToolControl.ActiveTool.ToString() + "_DirectEmbedded.docx");
                    break;
                case ReportTypes.DrilledShaft:
                    m_templateFile = Path.Combine(Application.StartupPath, "Templates", CToolControl.ActiveTool.ToString() + "_DrilledShaft.docx");
                    break;
                case ReportTypes.Concrete:
                    m_templateFile = Path.Combine(Application.StartupPath, "Templates", CToolControl.ActiveTool.ToString() + "_Concrete.docx");
                    break;
            }

            // The sync object is created before Load and SyncCollections is called after it, so
            // MergeFields reflects the fields of the template just loaded before
            // BuildCommonBookmarks enumerates it.
            newSync = new CollectionSync(docReport, MergeFields);
            // Fields stored in Word format and named MERGEFIELD are loaded as application fields
            // rather than plain text. This is how the template's placeholders become entries that
            // BuildCommonBookmarks can set.
            TXTextControl.LoadSettings loadSettings = new TXTextControl.LoadSettings() { 
                    ApplicationFieldFormat = TXTextControl.ApplicationFieldFormat.MSWord, 
                    ApplicationFieldTypeNames = new string[] { "MERGEFIELD" } };
            docReport.ViewMode = TXTextControl.ViewMode.PrintLayout;
            // The template is read as WordprocessingML (.docx) with the settings above. Loading
            // replaces whatever the control held before.
            docReport.Load(m_templateFile, TXTextControl.StreamType.WordprocessingML, loadSettings);
            newSync.SyncCollections();
        }

        /// <summary>
        /// Chooses the work by active tool. Every branch first fills merge fields, then template
        /// tables by their drilled-shaft positions, then appends the detailed message. MFAD fills
        /// five tables; HFAD and TFAD fill only the layer table. Any other tool leaves the loaded
        /// template unfilled.
        /// </summary>
        private void BuildDrilledShaftReport(string[] detailedMessage)
        {
            if (CToolControl.ActiveTool == CToolControl.ToolName.MFAD)
            {
                // MFAD and TFAD use the general handler. HFAD uses HFADGetTextForBookmark, which
                // handles its own names and passes every other name to the general handler.
                BuildCommonBookmarks(new TextForBookmark(GetTextForBookmark));
                GeotechnicalLayersTable((int)MFADDrilledTableIDs.GeoLayers);
                MFADAppliedLoadsTable((int)MFADDrilledTableIDs.Load);
                SummaryCapacityTable((int)MFADDrilledTableIDs.SummaryCapacity);
                // SummaryCapacityTable and SummaryPerformanceTable read OutputDataInMemory, so
                // that list must already be set.
                SummaryPerformanceTable((int)MFADDrilledTableIDs.SummaryPerformance);
                SummaryResultsTable((int)MFADDrilledTableIDs.SummaryResults);
                // Called after the tables are filled, so the messages land at the end of the
                // document, after the template body.
                AppendDetailedMessage(detailedMessage);
            }
            else if (CToolControl.ActiveTool == CToolControl.ToolName.HFAD)
            {
                BuildCommonBookmarks(new TextForBookmark(HFADGetTextForBookmark));
                GeotechnicalLayersTable((int)HFADDrilledTableIDs.GeoLayers);
                AppendDetailedMessage(detailedMessage);
            }
            else if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
            {
                BuildCommonBookmarks(new TextForBookmark(GetTextForBookmark));
                GeotechnicalLayersTable((int)TFADDrilledTableIDs.GeoLayers);
                AppendDetailedMessage(detailedMessage);
            }
        }

        /// <summary>
        /// Same sequence as BuildDrilledShaftReport but with the direct-embedded positions, which
        /// include the backfill tables. There is no TFAD branch here, so for TFAD the
        /// direct-embedded template is shown with its fields unfilled.
        /// </summary>
        public void BuildDirectEmbeddedReport(string[] detailedMessage)
        {
            if (CToolControl.ActiveTool == CToolControl.ToolName.MFAD)
            {
                BuildCommonBookmarks(new TextForBookmark(GetTextForBookmark));
                GeotechnicalLayersTable((int)MFADDirectEmbeddedTableIDs.GeoLayers);
                MFADAppliedLoadsTable((int)MFADDirectEmbeddedTableIDs.Load);
                SummaryCapacityTable((int)MFADDirectEmbeddedTableIDs.SummaryCapacity);
                SummaryPerformanceTable((int)MFADDirectEmbeddedTableIDs.SummaryPerformance);
                SummaryResultsTable((int)MFADDirectEmbeddedTableIDs.SummaryResults);
                AppendDetailedMessage(detailedMessage);
            }
            else if (CToolControl.ActiveTool == CToolControl.ToolName.HFAD)
            {
                BuildCommonBookmarks(new TextForBookmark(HFADGetTextForBookmark));
                GeotechnicalLayersTable((int)HFADDirectEmbeddedTableIDs.GeoLayers);
                AppendDetailedMessage(detailedMessage);
            }
        }

        /// <summary>
        /// Each branch fills its tool's tie-bar table and records, by template position, the
        /// heading text to keep with a table break and how many following tables to join. HFAD and
        /// TFAD key the text on the header table and the join on the data table; MFAD has a single
        /// tie-bar table and keys the text on it. Dictionary.Add throws on a duplicate key, so each
        /// key is added once per call.
        /// </summary>
        public void BuildConcreteReport(Dictionary<int, string> tableBreaksIncludeTextUpto, Dictionary<int, int> joinTablesIndexAndCount, string[] detailedMessage)
        {
            if (CToolControl.ActiveTool == CToolControl.ToolName.MFAD)
            {
                BuildCommonBookmarks(new TextForBookmark(GetTextForBookmark));
                MFADConcreteTable((int)MFADConcreteTableIDs.TieBars);
                tableBreaksIncludeTextUpto.Add((int)MFADConcreteTableIDs.TieBars, "Tie Bar Steel Design");
                AppendDetailedMessage(detailedMessage);
            }
            else if (CToolControl.ActiveTool == CToolControl.ToolName.HFAD)
            {
                BuildCommonBookmarks(new TextForBookmark(HFADGetTextForBookmark));
                // HFADConcreteTable writes nothing when m_dualAlgorithm is null; the TFAD branch
                // below reuses the same method.
                HFADConcreteTable((int)HFADConcreteTableIDs.TieBars);
                tableBreaksIncludeTextUpto.Add((int)HFADConcreteTableIDs.TieBarsHeader, "Tie Bars Steel Design");
                joinTablesIndexAndCount.Add((int)HFADConcreteTableIDs.TieBars, 1);
                AppendDetailedMessage(detailedMessage);
            }            
            else if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
            {
                BuildCommonBookmarks(new TextForBookmark(GetTextForBookmark));
                TFADConcreteTable((int)TFADConcreteTableIDs.TieBars);
                tableBreaksIncludeTextUpto.Add((int)TFADConcreteTableIDs.TieBarHeaders, "Tie Bars Steel Design");
                joinTablesIndexAndCount.Add((int)TFADConcreteTableIDs.TieBars, 1);
                AppendDetailedMessage(detailedMessage);
            }
        }

        /// <summary>
        /// Each unit label carries trailing digits that should be raised. The offset is the length
        /// of the text before the first digit, e.g. "kN/m" is 4 characters in "kN/m3". These labels
        /// come from unit bookmarks such as AreaUnits ("in2"/"mm2") and ConcreteVolumeUnits
        /// ("yd3"/"m3").
        /// </summary>
        public void applyAllSuperscripts()
        {
            applySuperscripts("in2", 2);
            applySuperscripts("mm2", 2);
            applySuperscripts("kN/m3", 4);
            applySuperscripts("yd3", 2);
            applySuperscripts("m3", 1);
        }

        /// <summary>
        /// Each occurrence is located twice. Find gives the position used for Select, and IndexOf
        /// on Text gives the string index used to read characters. Both add superscriptOffset so
        /// that they point at the first digit, and both advance together past each match.
        /// </summary>
        public void applySuperscripts(String findText, int superscriptOffset)
        {

            // For "in2" found by Find at 120, findStart becomes 122, the position of the "2". The
            // options value is passed to Find unchanged.
            int findStart = docReport.Find(findText, 0, (TXTextControl.FindOptions)(0x10)) + superscriptOffset;
            int docStart = docReport.Text.IndexOf(findText) + superscriptOffset;
            // The loop continues only while Find reports a match at a position greater than zero,
            // so a failed search ends it.
            while (findStart > superscriptOffset)
            {
                int findEnd = findStart;
                int docEnd = docStart;
                int junk;
                // Extends the selection over every consecutive digit. In "in2 " the scan stops at
                // the space and selects one character; a label such as "m23" would select both
                // digits.
                while (Int32.TryParse(docReport.Text[docEnd].ToString(), out junk))
                {
                    findEnd++;
                    docEnd++;
                }

                docReport.Select(findStart, findEnd - findStart);
                // Raises the digits with baseline 75 and shrinks them to 60% of their size; the
                // int cast truncates, so a size of 25 becomes 15.
                docReport.Selection.Baseline = 75;
                docReport.Selection.FontSize = (int)(docReport.Selection.FontSize * .6);            
                // The next search starts at findEnd, after the digits just formatted, so the same
                // occurrence is never matched twice and the loop moves forward through the
                // document.
                findStart = docReport.Find(findText, findEnd, (TXTextControl.FindOptions)(0x10)) + superscriptOffset;
                docStart = docReport.Text.IndexOf(findText, docEnd) + superscriptOffset;
            }
        }

        /// <summary>
        /// Maps a merge field's name to its report text; GetTextForBookmark and
        /// HFADGetTextForBookmark both match this shape.
        /// </summary>
        private delegate string TextForBookmark(string bookmark);

        private void BuildCommonBookmarks(TextForBookmark bookmarkHandler)
        {
            // Every merge field of the template is set, so a name that no handler case matches
            // becomes an empty string rather than keeping its placeholder.
            foreach (MergeField field in MergeFields)
            {
                try
                {
                    field.Text = bookmarkHandler(field.MergeFieldName);
                }
                catch (System.NullReferenceException)
                {
                    // A NullReferenceException from the handler marks the field "***". This
                    // covers, for example, PrimaryAlgorithm when neither an HFAD nor a TFAD result
                    // exists, or the AreBoltsEnoughForAllCases fields with a null m_dualAlgorithm.
                    // Other exception types propagate to GenerateReport's caller.
                    field.Text = "***";
                }
            }
        }

        /// <summary>
        /// Converts from the English unit to the metric one only in metric mode, then always
        /// formats with two decimals. For example, 12.5 kips in English mode gives "12.50", and in
        /// metric mode the kN equivalent.
        /// </summary>
        private string GetTextForBookmark(double value, string englishUnits, string metricUnits)
        {
            if (CSystemState.Units == MeasurementUnits.Metric)
                value = UnitConverter.convert(value, englishUnits, metricUnits);

            return value.ToString(frmReport.doubleOutputFormat);
        }

        /// <summary>
        /// Handles the HFAD field names, then passes any other name to the general handler in the
        /// default case. Index 0 of the HFAD result set serves the maximum-axial load cases and
        /// index 1 serves the maximum-moment cases.
        /// </summary>
        private string HFADGetTextForBookmark(string bookmark)
        {
            string Result = "";
            // Same cast as m_hfadAlgorithm. If m_Algorithms is not an HFAD result set it is null,
            // and the cases that index it throw, so their fields become "***". The default case
            // does not touch it.
            CMultiAlgorithms<CHFADAlgorithms> hfadAlgorithm = m_Algorithms as CMultiAlgorithms<CHFADAlgorithms>;

            switch (bookmark)
            {
                // m_Load indexed by an HFADLayers value gives the load case chosen for that
                // category; these cases show its axial load, shear and name.
                case "MaxUpliftAxial":
                    Result = GetTextForBookmark(m_Load[CLoad.HFADLayers.MaxAxialUplift].AxialLoad, "kips", "kN");
                    break;
                case "MaxUpliftShear":
                    Result = GetTextForBookmark(m_Load[CLoad.HFADLayers.MaxAxialUplift].ShearLoad, "kips", "kN");
                    break;
                case "MaxUpliftMomentGroundline":
                    // "MomentGroundline" shows the algorithm's DisplayMoment*, while "Moment"
                    // shows its AppliedMoment*; both are converted from kip-ft in metric mode.
                    Result = GetTextForBookmark(hfadAlgorithm[0].DisplayMomentUplift, "kip-ft", "kN-m");
                    break;
                case "MaxUpliftMoment":
                    Result = GetTextForBookmark(hfadAlgorithm[0].AppliedMomentUplift, "kip-ft", "kN-m");
                    break;
                case "MaxAxialUpliftLoadCase":
                    Result = (m_Load[CLoad.HFADLayers.MaxAxialUplift].Name);
                    break;
                case "MaxCompressionAxial":
                    Result = GetTextForBookmark(m_Load[CLoad.HFADLayers.MaxAxialCompression].AxialLoad, "kips", "kN");
                    break;
                case "MaxCompressionShear":
                    Result = GetTextForBookmark(m_Load[CLoad.HFADLayers.MaxAxialCompression].ShearLoad, "kips", "kN");
                    break;
                case "MaxCompressionMomentGroundline":
                    Result = GetTextForBookmark(hfadAlgorithm[0].DisplayMomentCompression, "kip-ft", "kN-m");
                    break;
                case "MaxCompressionMoment":
                    Result = GetTextForBookmark(hfadAlgorithm[0].AppliedMomentCompression, "kip-ft", "kN-m");
                    break;
                case "MaxAxialCompressionLoadCase":
                    Result = m_Load[CLoad.HFADLayers.MaxAxialCompression].Name;
                    break;
                // The MaxMoment* names read index 1, the moment-case result, in place of index 0.
                case "MaxMomentUpliftAxial":
                    Result = GetTextForBookmark(m_Load[CLoad.HFADLayers.MaxMomentUplift].AxialLoad, "kips", "kN");
                    break;
                case "MaxMomentUpliftShear":
                    Result = GetTextForBookmark(m_Load[CLoad.HFADLayers.MaxMomentUplift].ShearLoad, "kips", "kN");
                    break;
                case "MaxMomentUpliftMomentGroundline":
                    Result = GetTextForBookmark(hfadAlgorithm[1].DisplayMomentUplift, "kip-ft", "kN-m");
                    break;
                case "MaxMomentUpliftMoment":
                    Result = GetTextForBookmark(hfadAlgorithm[1].AppliedMomentUplift, "kip-ft", "kN-m");
                    break;
                case "MaxMomentUpliftLoadCase":
                    Result = m_Load[CLoad.HFADLayers.MaxMomentUplift].Name;
                    break;
                case "MaxMomentCompressionAxial":
                    Result = GetTextForBookmark(m_Load[CLoad.HFADLayers.MaxMomentCompression].AxialLoad, "kips", "kN");
                    break;
                case "MaxMomentCompressionShear":
                    Result = GetTextForBookmark(m_Load[CLoad.HFADLayers.MaxMomentCompression].ShearLoad, "kips", "kN");
                    break;
                case "MaxMomentCompressionMomentGroundline":
                    Result = GetTextForBookmark(hfadAlgorithm[1].DisplayMomentCompression, "kip-ft", "kN-m");
                    break;
                case "MaxMomentCompressionMoment":
                    Result = GetTextForBookmark(hfadAlgorithm[1].AppliedMomentCompression, "kip-ft", "kN-m");
                    break;
                case "MaxMomentCompressionLoadCase":
                    Result = m_Load[CLoad.HFADLayers.MaxMomentCompression].Name;
                    break;

                // Each force comes as a triplet: nominal capacity, design capacity, and the ratio
                // of design capacity to the applied value.
                case "MaxUpliftAxialNominal":
                    Result = GetTextForBookmark(hfadAlgorithm[0].NominalVerticalUplift, "kips", "kN");
                    break;
                case "MaxUpliftAxialDesign":
                    Result = GetTextForBookmark(hfadAlgorithm[0].DesignVerticalUplift, "kips", "kN");
                    break;
                // The ratio is design capacity over applied load and has no units, so it is never
                // converted. For example 126 / 50 gives "2.52". A zero applied value gives "---"
                // instead of dividing.
                case "RatioAxialUpliftForAxial":
                    if (hfadAlgorithm[0].AppliedAxialUplift == 0)
                        Result = "---";
                    else
                        Result = (hfadAlgorithm[0].DesignVerticalUplift / hfadAlgorithm[0].AppliedAxialUplift).ToString(doubleOutputFormat);
                    break;
                case "MaxUpliftShearNominal":
                    Result = GetTextForBookmark(hfadAlgorithm[0].NominalShearUplift, "kips", "kN");
                    break;
                case "MaxUpliftShearDesign":
                    // Shear and moment design values are the nominal value times 0.63, the factor
                    // shown by the StrengthFactor bookmark. Axial design values come directly from
                    // DesignVertical*. For example, a nominal shear of 200 kips gives 126.00.
                    Result = GetTextForBookmark(hfadAlgorithm[0].NominalShearUplift * 0.63, "kips", "kN");
                    break;
                case "RatioShearUpliftForAxial":
                    if (hfadAlgorithm[0].AppliedShearUplift == 0)
                        Result = "---";
                    else
                        Result = (hfadAlgorithm[0].NominalShearUplift * 0.63 / hfadAlgorithm[0].AppliedShearUplift).ToString(doubleOutputFormat);
                    break;
                case "MaxUpliftMomentNominal":
                    Result = GetTextForBookmark(hfadAlgorithm[0].NominalMomentUplift, "kip-ft", "kN-m");
                    break;
                case "MaxUpliftMomentDesign":
                    Result = GetTextForBookmark(hfadAlgorithm[0].NominalMomentUplift * 0.63, "kip-ft", "kN-m");
                    break;
                case "RatioMomentUpliftForAxial":
                    // Moment ratios divide by DisplayMoment*, the groundline moment, and not by
                    // AppliedMoment*.
                    if (hfadAlgorithm[0].DisplayMomentUplift == 0)
                        Result = "---";
                    else
                        Result = (hfadAlgorithm[0].NominalMomentUplift * 0.63 / hfadAlgorithm[0].DisplayMomentUplift).ToString(doubleOutputFormat);
                    break;
                case "MaxCompressionAxialNominal":
                    Result = GetTextForBookmark(hfadAlgorithm[0].NominalVerticalCompression, "kips", "kN");
                    break;
                case "MaxCompressionAxialDesign":
                    Result = GetTextForBookmark(hfadAlgorithm[0].DesignVerticalCompression, "kips", "kN");
                    break;
                case "RatioAxialCompressionForAxial":
                    if (hfadAlgorithm[0].AppliedAxialCompression == 0)
                        Result = "---";
                    else
                        Result = (hfadAlgorithm[0].DesignVerticalCompression / hfadAlgorithm[0].AppliedAxialCompression).ToString(doubleOutputFormat);
                    break;
                case "MaxCompressionShearNominal":
                    Result = GetTextForBookmark(hfadAlgorithm[0].NominalShearCompression, "kips", "kN");
                    break;
                case "MaxCompressionShearDesign":
                    Result = GetTextForBookmark(hfadAlgorithm[0].NominalShearCompression * 0.63, "kips", "kN");
                    break;
                case "RatioShearCompressionForAxial":
                    if (hfadAlgorithm[0].AppliedShearCompression == 0)
                        Result = "---";
                    else
                        Result = (hfadAlgorithm[0].NominalShearCompression * 0.63 / hfadAlgorithm[0].AppliedShearCompression).ToString(doubleOutputFormat);
                    break;
                case "MaxCompressionMomentNominal":
                    Result = GetTextForBookmark(hfadAlgorithm[0].NominalMomentCompression, "kip-ft", "kN-m");
                    break;
                case "MaxCompressionMomentDesign":
                    Result = GetTextForBookmark(hfadAlgorithm[0].NominalMomentCompression * 0.63, "kip-ft", "kN-m");
                    break;
                case "RatioMomentCompressionForAxial":
                    if (hfadAlgorithm[0].DisplayMomentCompression == 0)
                        Result = "---";
                    else
                        Result = (hfadAlgorithm[0].NominalMomentCompression * 0.63 / hfadAlgorithm[0].DisplayMomentCompression).ToString(doubleOutputFormat);
                    break;
                case "MaxMomentUpliftAxialNominal":
                    Result = GetTextForBookmark(hfadAlgorithm[1].NominalVerticalUplift, "kips", "kN");
                    break;
                case "MaxMomentUpliftAxialDesign":
                    Result = GetTextForBookmark(hfadAlgorithm[1].DesignVerticalUplift, "kips", "kN");
                    break;
                case "RatioAxialUpliftForMoment":
                    if (hfadAlgorithm[1].AppliedAxialUplift == 0)
                        Result = "---";
                    else
                        Result = (hfadAlgorithm[1].DesignVerticalUplift / hfadAlgorithm[1].AppliedAxialUplift).ToString(doubleOutputFormat);
                    break;
                case "MaxMomentUpliftShearNominal":
                    Result = GetTextForBookmark(hfadAlgorithm[1].NominalShearUplift, "kips", "kN");
                    break;
                case "MaxMomentUpliftShearDesign":
                    Result = GetTextForBookmark(hfadAlgorithm[1].NominalShearUplift * 0.63, "kips", "kN");
                    break;
                case "RatioShearUpliftForMoment":
                    if (hfadAlgorithm[1].AppliedShearUplift == 0)
                        Result = "---";
                    else
                        Result = (hfadAlgorithm[1].NominalShearUplift * 0.63 / hfadAlgorithm[1].AppliedShearUplift).ToString(doubleOutputFormat);
                    break;
                case "MaxMomentUpliftMomentNominal":
                    Result = GetTextForBookmark(hfadAlgorithm[1].NominalMomentUplift, "kip-ft", "kN-m");
                    break;
                case "MaxMomentUpliftMomentDesign":
                    Result = GetTextForBookmark(hfadAlgorithm[1].NominalMomentUplift * 0.63, "kip-ft", "kN-m");
                    break;
                case "RatioMomentUpliftForMoment":
                    if (hfadAlgorithm[1].DisplayMomentUplift == 0)
                        Result = "---";
                    else
                        Result = (hfadAlgorithm[1].NominalMomentUplift * 0.63 / hfadAlgorithm[1].DisplayMomentUplift).ToString(doubleOutputFormat);
                    break;
                case "MaxMomentCompressionAxialNominal":
                    Result = GetTextForBookmark(hfadAlgorithm[1].NominalVerticalCompression, "kips", "kN");
                    break;
                case "MaxMomentCompressionAxialDesign":
                    Result = GetTextForBookmark(hfadAlgorithm[1].DesignVerticalCompression, "kips", "kN");
                    break;
                case "RatioAxialCompressionForMoment":
                    if (hfadAlgorithm[1].AppliedAxialCompression == 0)
                        Result = "---";
                    else
                        Result = (hfadAlgorithm[1].DesignVerticalCompression / hfadAlgorithm[1].AppliedAxialCompression).ToString(doubleOutputFormat);
                    break;
                case "MaxMomentCompressionShearNominal":
                    Result = GetTextForBookmark(hfadAlgorithm[1].NominalShearCompression, "kips", "kN");
                    break;
                case "MaxMomentCompressionShearDesign":
                    Result = GetTextForBookmark(hfadAlgorithm[1].NominalShearCompression * 0.63, "kips", "kN");
                    break;
                case "RatioShearCompressionForMoment":
                    if (hfadAlgorithm[1].AppliedShearCompression == 0)
                        Result = "---";
                    else
                        Result = (hfadAlgorithm[1].NominalShearCompression * 0.63 / hfadAlgorithm[1].AppliedShearCompression).ToString(doubleOutputFormat);
                    break;
                case "MaxMomentCompressionMomentNominal":
                    Result = GetTextForBookmark(hfadAlgorithm[1].NominalMomentCompression, "kip-ft", "kN-m");
                    break;
                case "MaxMomentCompressionMomentDesign":
                    Result = GetTextForBookmark(hfadAlgorithm[1].NominalMomentCompression * 0.63, "kip-ft", "kN-m");
                    break;
                case "RatioMomentCompressionForMoment":
                    if (hfadAlgorithm[1].DisplayMomentCompression == 0)
                        Result = "---";
                    else
                        Result = (hfadAlgorithm[1].NominalMomentCompression * 0.63 / hfadAlgorithm[1].DisplayMomentCompression).ToString(doubleOutputFormat);
                    break;

                // Every name not listed above, such as units, project data and concrete values,
                // falls through to the general handler.
                default:
                    Result = GetTextForBookmark(bookmark);
                    break;
            }

            return Result;
        }

        /// <summary>
        /// The HFAD axial-case result when HFAD results exist, otherwise TFAD's Axial result. If
        /// neither exists, m_tfadAlgorithm is null and the getter throws, which
        /// BuildCommonBookmarks turns into "***".
        /// </summary>
        public CHFADAlgorithms PrimaryAlgorithm
        {
            get
            {
                if (m_hfadAlgorithm == null)
                    return m_tfadAlgorithm.Axial;
                return m_hfadAlgorithm[0];
            }
        }

        /// <summary>
        /// Counterpart of PrimaryAlgorithm: HFAD index 1 or TFAD's Shear result, with the same null
        /// behaviour.
        /// </summary>
        public CHFADAlgorithms SecondaryAlgorithm
        {
            get
            {
                if (m_hfadAlgorithm == null)
                    return m_tfadAlgorithm.Shear;
                return m_hfadAlgorithm[1];
            }
        }

        /// <summary>
        /// General bookmark handler for every tool. It returns "" for a null name or a name with no
        /// case. Lengths, forces and pressures are stored in English units and converted only when
        /// CSystemState.Units is Metric. Many English branches use plain ToString(), so they show
        /// the stored value without fixed decimals, while metric branches round to two decimals.
        /// </summary>
        private string GetTextForBookmark(string bookmark)
        {
            string Result = "";
            string strTemp = "";
            string strTemp1 = "";
            string strTemp2 = "";

            if (bookmark != null)
                switch (bookmark)
                {
                    case "TORDERIOVersion":
                        // The argument 3 is passed unchanged to CSystemState.GetVersionString.
                        Result = CSystemState.GetVersionString(3);
                        break;
                    case "ProjectName":
                        Result = m_Project.ProjectName;
                        break;
                    case "ProjectComments":
                        Result = m_Project.Comments;
                        break;
                    case "StartDate":
                        Result = m_Project.StartTime.ToString();
                        break;
                    case "ModifiedDate":
                        // Uses the current clock at generation time, not a stored modification
                        // time.
                        Result = DateTime.Now.ToString();
                        break;
                    case "ResponsibleEngineer":
                        Result = CSettings.Get.EngineerName;
                        break;
                    case "Directory":
                        Result = CSettings.Get.DBPath;
                        break;
                    // The template's DetailedMessage field is emptied; the message text itself is
                    // appended at the end of the document by AppendDetailedMessage.
                    case "DetailedMessage":
                        Result = "";
                        break;
                    case "StructureName":
                        Result = m_Structure.StructureName;
                        break;
                    case "StructureDescription":
                        Result = m_Structure.Description;
                        break;
                    case "CaseName":
                        Result = m_Case.CaseName;
                        break;
                    case "CaseDescription":
                        Result = m_Case.Description;
                        break;
                    case "FoundationName":
                        Result = m_Foundation.FoundationName;
                        break;
                    case "DiameterDrill":
                        // The English value is printed with ToString() (e.g. 3 stays "3"), while
                        // the metric value is converted from ft to m and shown with two decimals.
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Foundation.DiameterOfShaft).ToString();
                        else
                            Result = (UnitConverter.convert(m_Foundation.DiameterOfShaft, "ft", "m")).ToString(frmReport.doubleOutputFormat);
                        break;
                    case "AboveGround":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Foundation.AboveGround).ToString();
                        else
                            Result = (UnitConverter.convert(m_Foundation.AboveGround, "ft", "m")).ToString(frmReport.doubleOutputFormat);
                        break;
                    // Reads AboveGround, the same value as the AboveGround case, so both fields
                    // show the same number.
                    case "Stickup":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Foundation.AboveGround).ToString();
                        else
                            Result = (UnitConverter.convert(m_Foundation.AboveGround, "ft", "m")).ToString(frmReport.doubleOutputFormat);
                        break;
                    case "DepthOfEmbedment":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Foundation.DepthOfEmbedment).ToString();
                        else
                            Result = (UnitConverter.convert(m_Foundation.DepthOfEmbedment, "ft", "m")).ToString(frmReport.doubleOutputFormat);
                        break;
                    // Uses the algorithm's equivalent depth of embedment, EqDepthOfEmbedment, not
                    // the foundation's stored DepthOfEmbedment shown by the case above.
                    case "Depth":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.EqDepthOfEmbedment).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.EqDepthOfEmbedment, "ft", "m")).ToString(frmReport.doubleOutputFormat);
                        break;
                    case "TotalFoundationLength":
                        // Length is the part above ground plus the embedded depth; for example 2
                        // ft + 20 ft gives 22 in English mode, or the metric conversion of 22 ft.
                        double dblLength = m_Foundation.AboveGround + m_Algorithms.EqDepthOfEmbedment;
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (dblLength).ToString();
                        else
                            Result = (UnitConverter.convert(dblLength, "ft", "m")).ToString(frmReport.doubleOutputFormat);
                        break;
                    case "SideShearSpring":
                        // The three spring flags print "On" or "Off" from the case's booleans.
                        if (m_Case.SideShearSpring)
                            Result = "On";
                        else
                            Result = "Off";
                        break;
                    case "BaseShearSpring":
                        if (m_Case.BaseShearSpring)
                            Result = "On";
                        else
                            Result = "Off";
                        break;
                    case "BaseMomentSpring":
                        if (m_Case.BaseMomentSpring)
                            Result = "On";
                        else
                            Result = "Off";
                        break;
                    case "ControllingCaseName":
                        // m_Load is indexed by the controlling load index held in CSystemState.
                        Result = m_Load[CSystemState.ControllingLoadIndex].Name;
                        break;
                    case "GeotechnicalName":
                        Result = m_Geotechnical.Name;
                        break;
                    case "GroundWater":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Geotechnical.DepthToWater).ToString();
                        else
                            Result = (UnitConverter.convert(m_Geotechnical.DepthToWater, "ft", "m")).ToString(frmReport.doubleOutputFormat);
                        break;
                    // The *Units cases return only the label text for the active unit system; the
                    // template places it beside the matching value.
                    case "GroundWaterUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ft";
                        else
                            Result = "m";
                        break;
                    case "DepthOfEmbedmentUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ft";
                        else
                            Result = "m";
                        break;
                    case "StickupUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ft";
                        else
                            Result = "m";
                        break;
                    case "DrillDiameterUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ft";
                        else
                            Result = "m";
                        break;
                    case "ConcreteDiameterUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ft";
                        else
                            Result = "m";
                        break;
                    case "UnitWeightUnits":
                        // "kN/m3" is written with a plain 3 so that applySuperscripts can raise it
                        // afterwards.
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "pcf";
                        else
                            Result = "kN/m3";
                        break;
                    case "DeformationUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ksi";
                        else
                            Result = "MPa";
                        break;
                    case "ShearStrengthUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ksf";
                        else
                            Result = "kPa";
                        break;
                    case "GeoLayerDepthUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ft";
                        else
                            Result = "m";
                        break;
                    case "RockConcreteBondStrengthUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ksf";
                        else
                            Result = "kPa";
                        break;
                    case "ShearStrengthPrefix":
                        // These labels switch on whether the backfill is soil or concrete.
                        if (m_Backfill.BackfillSoil)
                            Result = "Undrained";
                        else
                            Result = "Effective";
                        break;
                    case "BackfillMaterial":
                        if (m_Backfill.BackfillSoil)
                            Result = "Soil";
                        else
                            Result = "Concrete";
                        break;
                    case "NoteAnnulusBackfill":
                        // The footnote appears only for concrete backfill whose strength is NaN,
                        // which is the same condition under which FrictionAngle prints "Not
                        // provided*".
                        if (!m_Backfill.BackfillSoil && double.IsNaN(m_Backfill.ConcreteStrength))
                            Result = "*Not defined by the user and not needed because neither the deformation modulus nor the effective shear strength are calculated based on concrete strength";
                        else
                            Result = "";
                        break;
                    case "AnnulusThickness":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Backfill.AnnulusThickness).ToString();
                        else
                            Result = (UnitConverter.convert(m_Backfill.AnnulusThickness, "ft", "m")).ToString(frmReport.doubleOutputFormat);
                        break;
                    case "AnnulusThicknessUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ft";
                        else
                            Result = "m";
                        break;
                    case "OutsideBackfillDiameter":
                        // The outside diameter adds the annulus on both sides of the shaft; for
                        // example 0.5 ft × 2 + 3 ft gives 4 ft.
                        double dblOutsideDiameter = m_Backfill.AnnulusThickness * 2 + m_Foundation.DiameterOfShaft;
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (dblOutsideDiameter).ToString();
                        else
                            Result = (UnitConverter.convert(dblOutsideDiameter, "ft", "m")).ToString(frmReport.doubleOutputFormat);
                        break;
                    case "WeightUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "pcf";
                        else
                            Result = "kN/m3";
                        break;
                    case "Weight":
                        // Converts pcf with the unit string "kN/m^3"; the label shown beside it
                        // comes from WeightUnits.
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Backfill.TotalUnitWeight).ToString();
                        else
                            Result = (UnitConverter.convert(m_Backfill.TotalUnitWeight, "pcf", "kN/m^3")).ToString(frmReport.doubleOutputFormat);
                        break;
                    case "BackfillDeformationUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ksi";
                        else
                            Result = "MPa";
                        break;
                    case "Deformation":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Backfill.Pressuremeter_NumericValue).ToString(frmReport.doubleOutputFormat);
                        else
                            Result = (UnitConverter.convert(m_Backfill.Pressuremeter_NumericValue, "ksi", "MPa")).ToString(frmReport.doubleOutputFormat);
                        break;
                    case "FrictionAngleName":
                        if (m_Backfill.BackfillSoil)
                            Result = "Friction Angle";
                        else
                            Result = "Concrete Strength (f'c)";
                        break;
                    case "FrictionAngleUnits":
                        // For soil the field holds a friction angle in degrees. For concrete it
                        // holds a strength in psi or kPa. DetailedPerformaceTable also takes its
                        // rotation header's unit from this case.
                        if (m_Backfill.BackfillSoil)
                            Result = "deg";
                        else
                            if (CSystemState.Units == MeasurementUnits.English)
                                Result = "psi";
                            else
                                Result = "kPa";
                        break;
                    case "FrictionAngle":
                        // Concrete strength is stored in psi. In English mode it is "converted"
                        // from psi to psi, so both modes go through UnitConverter and get two
                        // decimals.
                        if (m_Backfill.BackfillSoil)
                            Result = (m_Backfill.FrictionAngle).ToString(frmReport.doubleOutputFormat);
                        else
                            if (double.IsNaN(m_Backfill.ConcreteStrength))
                                Result = "Not provided*";
                            else
                                Result = (UnitConverter.convert(m_Backfill.ConcreteStrength, "psi", CSystemState.Units == MeasurementUnits.English ? "psi" : "kPa")).ToString(frmReport.doubleOutputFormat);
                        break;
                    case "ShearStrength":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Backfill.ShearStrength_NumericValue).ToString(frmReport.doubleOutputFormat);
                        else
                            Result = (UnitConverter.convert(m_Backfill.ShearStrength_NumericValue, "ksf", "kPa")).ToString(frmReport.doubleOutputFormat);
                        break;
                    case "DrillDiameter":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Backfill.DrillDiameter).ToString();
                        else
                            Result = (UnitConverter.convert(m_Backfill.DrillDiameter, "ft", "m")).ToString(frmReport.doubleOutputFormat);
                        break;
                    case "BackfillShearStrengthUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ksf";
                        else
                            Result = "kPa";
                        break;
                    case "PoleDiameterUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ft";
                        else
                            Result = "m";
                        break;
                    case "ElevationUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ft";
                        else
                            Result = "m";
                        break;
                    case "CapacityLoadUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "kips";
                        else
                            Result = "kN";
                        break;
                    case "CapacityMomentUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "kip-ft";
                        else
                            Result = "kN-m";
                        break;
                    case "VerticalLoadUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "kips";
                        else
                            Result = "kN";
                        break;
                    case "EccentricityUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ft";
                        else
                            Result = "m";
                        break;
                    // For these names the bookmark text is the exact name of a property on
                    // m_tfadAlgorithm's runtime type, read by reflection; they are force values in
                    // kips. A null m_tfadAlgorithm throws here, so the field becomes "***".
                    case "AppliedAxialUpliftForAxial":
                    case "AppliedShearUpliftForAxial":
                    case "AppliedAxialUpliftForShear":
                    case "AppliedShearUpliftForShear":
                    case "AppliedAxialCompressionForAxial":
                    case "AppliedShearCompressionForAxial":
                    case "AppliedAxialCompressionForShear":
                    case "AppliedShearCompressionForShear":
                    case "NominalAxialUpliftForAxial":
                    case "NominalShearUpliftForAxial":
                    case "NominalAxialUpliftForShear":
                    case "NominalShearUpliftForShear":
                    case "NominalAxialCompressionForAxial":
                    case "NominalShearCompressionForAxial":
                    case "NominalAxialCompressionForShear":
                    case "NominalShearCompressionForShear":
                    case "DesignAxialUpliftForAxial":
                    case "DesignAxialUpliftForShear":
                    case "DesignShearUpliftForAxial":
                    case "DesignShearUpliftForShear":
                    case "DesignAxialCompressionForAxial":
                    case "DesignAxialCompressionForShear":
                    case "DesignShearCompressionForAxial":
                    case "DesignShearCompressionForShear":
                        PropertyInfo objProperty = m_tfadAlgorithm.GetType().GetProperty(bookmark);
                        // A missing property or a non-double value shows a message box and leaves
                        // the field empty; report generation continues with the next field.
                        if (objProperty != null)
                        {
                            object objVal = objProperty.GetValue(m_tfadAlgorithm, null);
                            if (objVal is double)
                            {
                                double dblVal = (double)objVal;
                                // Every listed property is converted as a force, from kips to kN.
                                if (CSystemState.Units == MeasurementUnits.English)
                                    Result = dblVal.ToString(doubleOutputFormat);
                                else
                                {
                                    dblTemp = UnitConverter.convert(dblVal, "kips", "kN");
                                    Result = dblTemp.ToString(doubleOutputFormat);
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, "Error Getting value of " + bookmark);
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "Field not found: " + bookmark);
                        }
                        break;
                    // Ratios use the same reflection lookup but are shown with two decimals and no
                    // unit conversion.
                    case "RatioAxialUpliftForAxial":
                    case "RatioAxialUpliftForShear":
                    case "RatioShearUpliftForAxial":
                    case "RatioShearUpliftForShear":
                    case "RatioAxialCompressionForAxial":
                    case "RatioShearCompressionForAxial":
                    case "RatioAxialCompressionForShear":
                    case "RatioShearCompressionForShear":
                        PropertyInfo ratioProperty = m_tfadAlgorithm.GetType().GetProperty(bookmark);
                        if (ratioProperty != null)
                        {
                            object ratioVal = ratioProperty.GetValue(m_tfadAlgorithm, null);
                            if (ratioVal is double)
                            {
                                Result = ((double)ratioVal).ToString(doubleOutputFormat);
                            }
                            else
                            {
                                MessageBox.Show(this, "Error Getting value of " + bookmark);
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "Field not found: " + bookmark);
                        }
                        break;
                    case "MaxAxialUpliftLoadCase":
                        // TFAD load categories come from TFADLayers, while the HFAD handler uses
                        // HFADLayers for names that look the same.
                        Result = m_Load[CLoad.TFADLayers.MaxAxialUplift].Name;
                        break;
                    case "MaxShearUpliftLoadCase":
                        Result = m_Load[CLoad.TFADLayers.MaxShearUplift].Name;
                        break;
                    case "MaxAxialCompressionLoadCase":
                        Result = m_Load[CLoad.TFADLayers.MaxAxialCompression].Name;
                        break;
                    case "MaxShearCompressionLoadCase":
                        Result = m_Load[CLoad.TFADLayers.MaxShearCompression].Name;
                        break;
                    case "PressureUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ksf";
                        else
                            Result = "kPa";
                        break;
                    case "AxialLoadUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "kips";
                        else
                            Result = "kN";
                        break;
                    case "MomentUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "kip-ft";
                        else
                            Result = "kN-m";
                        break;
                    case "ShearLoadUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "kips";
                        else
                            Result = "kN";
                        break;
                    case "ShearForceUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "kips";
                        else
                            Result = "kN";
                        break;
                    case "FlexuralMomentUnits":
                        // This label reads "kips-ft", while MomentUnits and the other moment
                        // labels read "kip-ft".
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "kips-ft";
                        else
                            Result = "kN-m";
                        break;
                    case "AppliedShearTopOfShaft":
                        // Top-of-shaft values come straight from the controlling load case.
                        // AppliedShear and AppliedMoment below come from the algorithm's
                        // equivalent values.
                        dblTemp = m_Load[CSystemState.ControllingLoadIndex].ShearLoad;
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = dblTemp.ToString(doubleOutputFormat);
                        else
                        {
                            dblTemp = UnitConverter.convert(dblTemp, "kips", "kN");
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "AppliedMomentTopOfShaft":
                        dblTemp = m_Load[CSystemState.ControllingLoadIndex].Moment;
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = dblTemp.ToString(doubleOutputFormat);
                        else
                        {
                            dblTemp = UnitConverter.convert(dblTemp, "kip-ft", "kN-m");
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "AppliedShear":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = m_Algorithms.EqShearLoad.ToString(doubleOutputFormat);
                        else
                        {
                            dblTemp = UnitConverter.convert(m_Algorithms.EqShearLoad, "kips", "kN");
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "AppliedMoment":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = m_Algorithms.EqDisplayMoment.ToString(doubleOutputFormat);
                        else
                        {
                            dblTemp = UnitConverter.convert(m_Algorithms.EqDisplayMoment, "kip-ft", "kN-m");
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "NominalShear":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = m_Algorithms.ResNominalShearLoad.ToString(doubleOutputFormat);
                        else
                        {
                            dblTemp = UnitConverter.convert(m_Algorithms.ResNominalShearLoad, "kips", "kN");
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "NominalMoment":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = m_Algorithms.ResNominalMoment.ToString(doubleOutputFormat);
                        else
                        {
                            dblTemp = UnitConverter.convert(m_Algorithms.ResNominalMoment, "kip-ft", "kN-m");
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "StrengthFactor":
                        // The same 0.63 factor multiplies the nominal shear and moment in the
                        // Design* and ratio cases below and in the HFAD handler.
                        Result = (0.63).ToString();
                        break;
                    case "DesignShear":
                        // For example, a nominal shear of 200 kips gives 126.00 kips, or its kN
                        // equivalent.
                        dblTemp = 0.63 * m_Algorithms.ResNominalShearLoad;
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = dblTemp.ToString(doubleOutputFormat);
                        else
                        {
                            dblTemp = UnitConverter.convert(dblTemp, "kips", "kN");
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "DesignMoment":
                        dblTemp = 0.63 * m_Algorithms.ResNominalMoment;
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = dblTemp.ToString(doubleOutputFormat);
                        else
                        {
                            dblTemp = UnitConverter.convert(dblTemp, "kip-ft", "kN-m");
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "ShearDesignCapacityAppliedLoad":
                        // Ratio of design capacity to applied load; for example 0.63 × 200 / 63
                        // gives "2.00". A zero applied value gives "---" instead of dividing.
                        if (m_Algorithms.EqShearLoad == 0)
                            Result = "---";
                        else
                        {
                            dblTemp = 0.63 * m_Algorithms.ResNominalShearLoad / m_Algorithms.EqShearLoad;
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "MomentDesignCapacityAppliedLoad":
                        if (m_Algorithms.EqDisplayMoment == 0)
                            Result = "---";
                        else
                        {
                            dblTemp = 0.63 * m_Algorithms.ResNominalMoment / m_Algorithms.EqDisplayMoment;
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "DisplacementUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "in";
                        else
                            Result = "mm";
                        break;
                    case "Displacement":
                        // A NaN limit means none was set. The NaN test comes after conversion, so
                        // both unit systems print "No Limit Specified".
                        dblTemp = m_Performance.TotalDeflection;
                        if (CSystemState.Units != MeasurementUnits.English)
                        {
                            dblTemp = UnitConverter.convert(dblTemp, "in", "mm");
                        }
                        Result = (double.IsNaN(dblTemp)) ? "No Limit Specified" : dblTemp.ToString(doubleOutputFormat);
                        break;
                    case "Rotation":
                        Result = m_Performance.TotalRotation.ToString();
                        if (double.IsNaN(m_Performance.TotalRotation))
                            Result = "No Limit Specified";
                        else
                            Result = m_Performance.TotalRotation.ToString();
                        break;
                    case "NRDisplacementUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "in";
                        else
                            Result = "mm";
                        break;
                    case "NRDisplacement":
                        dblTemp = m_Performance.NonrecoverableDeflection;
                        if (CSystemState.Units != MeasurementUnits.English)
                        {
                            dblTemp = UnitConverter.convert(dblTemp, "in", "mm");
                        }
                        Result = (double.IsNaN(dblTemp)) ? "No Limit Specified" : dblTemp.ToString(frmReport.doubleOutputFormat);
                        break;
                    case "NRRotation":
                        if (double.IsNaN(m_Performance.NonrecoverableRotation))
                            Result = "No Limit Specified";
                        else
                            Result = m_Performance.NonrecoverableRotation.ToString();
                        break;
                    case "NoteInternal":
                        // When displacements were not calculated, the Actual* cases print "Not
                        // Calculated*" and this note supplies the footnote that explains the
                        // asterisk.
                        if (CSettings.Get.DisplacementsCalculated)
                            Result = "";
                        else
                            Result = "*Applied load exceeds Nominal Capacity. No additional calculation performed.";
                        break;
                    case "ActualDisplacement":
                        // The two-argument overload converts inches to mm in metric mode.
                        // Rotations below are printed in degrees without conversion.
                        if (!CSettings.Get.DisplacementsCalculated)
                            Result = "Not Calculated*";
                        else
                            Result = GetTextForBookmark(m_Algorithms.DisplacementAtGroundline, "in", "mm");
                        break;
                    case "ActualDisplacementTopOfShaft":
                        if (!CSettings.Get.DisplacementsCalculated)
                            Result = "Not Calculated*";
                        else
                            Result = GetTextForBookmark(m_Algorithms.DisplacementAtTopOfShaft, "in", "mm");
                        break;
                    case "ActualRotation":
                        if (!CSettings.Get.DisplacementsCalculated)
                            Result = "Not Calculated*";
                        else
                            Result = m_Algorithms.ResActualTotalRotation.ToString(doubleOutputFormat);
                        break;
                    case "ActualNRDisplacement":
                        if (!CSettings.Get.DisplacementsCalculated)
                            Result = "Not Calculated*";
                        else
                            Result = GetTextForBookmark(m_Algorithms.ResActualNRDisplacement, "in", "mm");
                        break;
                    case "ActualNRDisplacementTopOfShaft":
                        if (!CSettings.Get.DisplacementsCalculated)
                            Result = "Not Calculated*";
                        else
                            Result = GetTextForBookmark(m_Algorithms.NRDisplacementAtTopOfShaft, "in", "mm");
                        break;
                    case "ActualNRRotation":
                        if (!CSettings.Get.DisplacementsCalculated)
                            Result = "Not Calculated*";
                        else
                            Result = m_Algorithms.ResActualNRRotation.ToString(doubleOutputFormat);
                        break;
                    case "MaximumShear":
                        // These cases read the single-result maxima on m_Algorithms. The
                        // AxialUplift and MomentShear groups below read them from PrimaryAlgorithm
                        // and SecondaryAlgorithm instead.
                        Result = GetTextForBookmark(m_Algorithms.MaximumShear, "kips", "kN");
                        break;
                    case "MaximumShearDepth":
                        Result = GetTextForBookmark(m_Algorithms.MaximumShearDepth, "ft", "m");
                        break;
                    case "MaximumMoment":
                        Result = GetTextForBookmark(m_Algorithms.MaximumMoment, "kip-ft", "kN-m");
                        break;
                    case "MaximumMomentDepth":
                        Result = GetTextForBookmark(m_Algorithms.MaximumMomentDepth, "ft", "m");
                        break;
                    case "MaximumShearAxialUplift":
                        // "AxialUplift"/"AxialCompression" names use PrimaryAlgorithm (HFAD index
                        // 0 or TFAD Axial); a null result makes the field "***".
                        Result = GetTextForBookmark(PrimaryAlgorithm.MaximumShearUplift, "kips", "kN");
                        break;
                    case "MaximumShearDepthAxialUplift":
                        Result = GetTextForBookmark(PrimaryAlgorithm.MaximumShearDepthUplift, "ft", "m");
                        break;
                    case "MaximumMomentAxialUplift":
                        Result = GetTextForBookmark(PrimaryAlgorithm.MaximumMomentUplift, "kip-ft", "kN-m");
                        break;
                    case "MaximumMomentDepthAxialUplift":
                        Result = GetTextForBookmark(PrimaryAlgorithm.MaximumMomentDepthUplift, "ft", "m");
                        break;
                    case "MaximumShearAxialCompression":
                        Result = GetTextForBookmark(PrimaryAlgorithm.MaximumShearCompression, "kips", "kN");
                        break;
                    case "MaximumShearDepthAxialCompression":
                        Result = GetTextForBookmark(PrimaryAlgorithm.MaximumShearDepthCompression, "ft", "m");
                        break;
                    case "MaximumMomentAxialCompression":
                        Result = GetTextForBookmark(PrimaryAlgorithm.MaximumMomentCompression, "kip-ft", "kN-m");
                        break;
                    case "MaximumMomentDepthAxialCompression":
                        Result = GetTextForBookmark(PrimaryAlgorithm.MaximumMomentDepthCompression, "ft", "m");
                        break;
                    case "MaximumShearMomentShearUplift":
                        // "MomentShear" names use SecondaryAlgorithm (HFAD index 1 or TFAD Shear).
                        Result = GetTextForBookmark(SecondaryAlgorithm.MaximumShearUplift, "kips", "kN");
                        break;
                    case "MaximumShearDepthMomentShearUplift":
                        Result = GetTextForBookmark(SecondaryAlgorithm.MaximumShearDepthUplift, "ft", "m");
                        break;
                    case "MaximumMomentMomentShearUplift":
                        Result = GetTextForBookmark(SecondaryAlgorithm.MaximumMomentUplift, "kip-ft", "kN-m");
                        break;
                    case "MaximumMomentDepthMomentShearUplift":
                        Result = GetTextForBookmark(SecondaryAlgorithm.MaximumMomentDepthUplift, "ft", "m");
                        break;
                    case "MaximumShearMomentShearCompression":
                        Result = GetTextForBookmark(SecondaryAlgorithm.MaximumShearCompression, "kips", "kN");
                        break;
                    case "MaximumShearDepthMomentShearCompression":
                        Result = GetTextForBookmark(SecondaryAlgorithm.MaximumShearDepthCompression, "ft", "m");
                        break;
                    case "MaximumMomentMomentShearCompression":
                        Result = GetTextForBookmark(SecondaryAlgorithm.MaximumMomentCompression, "kip-ft", "kN-m");
                        break;
                    case "MaximumMomentDepthMomentShearCompression":
                        Result = GetTextForBookmark(SecondaryAlgorithm.MaximumMomentDepthCompression, "ft", "m");
                        break;
                    case "ConcreteStrength":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.EqConcreteStrength).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.EqConcreteStrength, "ksi", "MPa")).ToString(doubleOutputFormat);
                        break;
                    case "ConcreteStrengthUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ksi";
                        else
                            Result = "MPa";
                        break;
                    case "SteelYieldStress":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.EqLongitudinalSteelYield).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.EqLongitudinalSteelYield, "ksi", "MPa")).ToString(doubleOutputFormat);
                        break;
                    case "SteelYieldStressUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ksi";
                        else
                            Result = "MPa";
                        break;
                    case "TieSteelYieldStress":
                        // The uplift and compression tie-steel yield fields show the same
                        // EqTieSteelYield value as this one.
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.EqTieSteelYield).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.EqTieSteelYield, "ksi", "MPa")).ToString(doubleOutputFormat);
                        break;
                    case "UpliftTieSteelYieldStress":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.EqTieSteelYield).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.EqTieSteelYield, "ksi", "MPa")).ToString(doubleOutputFormat);
                        break;
                    case "CompressionTieSteelYieldStress":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.EqTieSteelYield).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.EqTieSteelYield, "ksi", "MPa")).ToString(doubleOutputFormat);
                        break;
                    case "Area":
                        // The area is converted from in^2 to mm^2; its label "in2"/"mm2" from
                        // AreaUnits is superscripted later.
                        Result = GetTextForBookmark(m_Algorithms.ResArea, "in^2", "mm^2");
                        break;
                    case "AreaUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "in2";
                        else
                            Result = "mm2";
                        break;
                    case "NoBars":
                        Result = (m_Algorithms.ResNoBars).ToString();
                        break;
                    case "BarMultiple":
                        Result = (m_Algorithms.EqBarMultiple).ToString();
                        break;
                    case "AllNoBars":
                        // The All* fields summarise both load directions. They take the larger bar
                        // count and area and the smaller spacing, e.g. 8 uplift and 10 compression
                        // bars give "10". Without dual results the case breaks with an empty
                        // field.
                        if (m_dualAlgorithm == null)
                            break;
                        Result = (Math.Max(m_dualAlgorithm.ResNoBarsUplift, m_dualAlgorithm.ResNoBarsCompression)).ToString();
                        break;
                    case "AllArea":
                        if (m_dualAlgorithm == null)
                            break;
                        dblTemp = Math.Max(m_dualAlgorithm.ResAreaUplift, m_dualAlgorithm.ResAreaCompression);
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = dblTemp.ToString(doubleOutputFormat);
                        else
                        {
                            dblTemp = UnitConverter.convert(dblTemp, "in^2", "mm^2");
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "BarSize":
                        Result = (m_Algorithms.EqLongitudinalBar).ToString();
                        break;
                    case "AllBarSize":
                        Result = (m_Algorithms.EqLongitudinalBar).ToString();
                        break;
                    case "AllUseBars":
                        if (m_dualAlgorithm == null)
                            break;
                        strTemp = "";                        
                        // GetUseBarCount is run for each direction with the anchor-bar settings,
                        // and the larger count is shown; the pass/fail text it returns through
                        // strTemp is ignored here.
                        int intUseBarsUplift = m_Algorithms.GetUseBarCount(m_dualAlgorithm.ResNoBarsUplift, m_Concrete.FullLengthAnchorBar, m_Concrete.NAnchorBolts, out strTemp);
                        int intUseBarsCompress = m_Algorithms.GetUseBarCount(m_dualAlgorithm.ResNoBarsCompression, m_Concrete.FullLengthAnchorBar, m_Concrete.NAnchorBolts, out strTemp);
                        int intUseBars = Math.Max(intUseBarsUplift, intUseBarsCompress);
                        Result = (intUseBars).ToString();
                        break;
                    case "AllSpaceBetween":
                        if (m_dualAlgorithm == null)
                            break;
                        // The smaller spacing wins, e.g. 6.5 in and 5.0 in give "5.00". Spacing is
                        // converted from inches to cm, not mm.
                        dblTemp = Math.Min(m_dualAlgorithm.ResSpacingUplift, m_dualAlgorithm.ResSpacingCompression);
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = dblTemp.ToString(doubleOutputFormat);
                        else
                        {
                            dblTemp = UnitConverter.convert(dblTemp, "in", "cm");
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "AllMinimumSpace":
                        // ResMinSpacing is a single value shared by the All, Uplift and
                        // Compression minimum-space cases.
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.ResMinSpacing).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.ResMinSpacing, "in", "cm")).ToString(doubleOutputFormat);
                        break;
                    case "TieBarSize":
                        Result = (m_Algorithms.EqTieBar).ToString();
                        break;
                    case "FullLengthAnchorBolt":
                        Result = m_Concrete.FullLengthAnchorBar ? "Yes" : "No";
                        break;
                    case "AnchorBoltCircleDiameter":
                        // The bolt circle is shown only for a full-length anchor bar; otherwise
                        // the field is empty.
                        if (m_Concrete.FullLengthAnchorBar)
                        {
                            if (CSystemState.Units == MeasurementUnits.English)
                                Result = (m_Concrete.AnchorBoltCircleDiameter).ToString(doubleOutputFormat);
                            else
                                Result = UnitConverter.convert(m_Concrete.AnchorBoltCircleDiameter, "in", "cm").ToString(doubleOutputFormat);
                        }
                        else
                            Result = string.Empty;
                        break;
                    case "AnchorBoltCircleDiameterUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "in";
                        else
                            Result = "cm";
                        break;
                    case "UpliftConcreteStrength":
                        // The Uplift* and Compression* strength, yield, cover and bar-size fields
                        // show the same single Eq* values as the undirected cases; only area, bar
                        // count, use-bar count and spacing differ by direction.
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.EqConcreteStrength).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.EqConcreteStrength, "ksi", "MPa")).ToString(doubleOutputFormat);
                        break;
                    case "UpliftSteelYieldStress":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.EqLongitudinalSteelYield).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.EqLongitudinalSteelYield, "ksi", "MPa")).ToString(doubleOutputFormat);
                        break;
                    case "UpliftArea":
                        // The per-direction fields return "" without dual results, because the
                        // break happens before Result is set.
                        if (m_dualAlgorithm == null)
                            break;
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_dualAlgorithm.ResAreaUplift).ToString(doubleOutputFormat);
                        else
                            Result = (UnitConverter.convert(m_dualAlgorithm.ResAreaUplift, "in^2", "mm^2")).ToString(doubleOutputFormat);
                        break;
                    case "UpliftBarSize":
                        Result = (m_Algorithms.EqLongitudinalBar).ToString();
                        break;
                    case "UpliftNoBars":
                        if (m_dualAlgorithm == null)
                            break;
                        Result = (m_dualAlgorithm.ResNoBarsUplift).ToString();
                        break;
                    case "UpliftUseBars":
                        if (m_dualAlgorithm == null)
                            break;
                        strTemp = "";
                        int intUseBarsUp = m_Algorithms.GetUseBarCount(m_dualAlgorithm.ResNoBarsUplift, m_Concrete.FullLengthAnchorBar, m_Concrete.NAnchorBolts, out strTemp);
                        Result = (intUseBarsUp).ToString();
                        break;
                    case "UpliftSpaceBetween":
                        if (m_dualAlgorithm == null)
                            break;
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_dualAlgorithm.ResSpacingUplift).ToString(doubleOutputFormat);
                        else
                        {
                            dblTemp = UnitConverter.convert(m_dualAlgorithm.ResSpacingUplift, "in", "cm");
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "UpliftMinimumSpace":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.ResMinSpacing).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.ResMinSpacing, "in", "cm")).ToString(doubleOutputFormat);
                        break;
                    case "UpliftCover":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.EqCover).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.EqCover, "in", "cm")).ToString(doubleOutputFormat);
                        break;
                    case "UpliftLongBarSize":
                        Result = (m_Algorithms.EqLongitudinalBar).ToString();
                        break;
                    case "UpliftTieBarSize":
                        Result = (m_Algorithms.EqTieBar).ToString();
                        break;
                    case "CompressionConcreteStrength":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.EqConcreteStrength).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.EqConcreteStrength, "ksi", "MPa")).ToString(doubleOutputFormat);
                        break;
                    case "CompressionSteelYieldStress":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.EqLongitudinalSteelYield).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.EqLongitudinalSteelYield, "ksi", "MPa")).ToString(doubleOutputFormat);
                        break;
                    case "CompressionArea":
                        if (m_dualAlgorithm == null)
                            break;
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_dualAlgorithm.ResAreaCompression).ToString(doubleOutputFormat);
                        else
                            Result = (UnitConverter.convert(m_dualAlgorithm.ResAreaCompression, "in^2", "mm^2")).ToString(doubleOutputFormat);
                        break;
                    case "CompressionBarSize":
                        Result = (m_Algorithms.EqLongitudinalBar).ToString();
                        break;
                    case "CompressionNoBars":
                        if (m_dualAlgorithm == null)
                            break;
                        Result = (m_dualAlgorithm.ResNoBarsCompression).ToString();
                        break;
                    case "CompressionUseBars":
                        if (m_dualAlgorithm == null)
                            break;
                        strTemp = "";
                        int intUseBarsComp = m_Algorithms.GetUseBarCount(m_dualAlgorithm.ResNoBarsCompression, m_Concrete.FullLengthAnchorBar, m_Concrete.NAnchorBolts, out strTemp);
                        Result = (intUseBarsComp).ToString();
                        break;
                    case "CompressionSpaceBetween":
                        if (m_dualAlgorithm == null)
                            break;
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_dualAlgorithm.ResSpacingCompression).ToString(doubleOutputFormat);
                        else
                        {
                            dblTemp = UnitConverter.convert(m_dualAlgorithm.ResSpacingCompression, "in", "cm");
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "CompressionMinimumSpace":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.ResMinSpacing).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.ResMinSpacing, "in", "cm")).ToString(doubleOutputFormat);
                        break;
                    case "CompressionCover":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.EqCover).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.EqCover, "in", "cm")).ToString(doubleOutputFormat);
                        break;
                    case "CompressionLongBarSize":
                        Result = (m_Algorithms.EqLongitudinalBar).ToString();
                        break;
                    case "CompressionTieBarSize":
                        Result = (m_Algorithms.EqTieBar).ToString();
                        break;

                    case "DepthUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "ft";
                        else
                            Result = "m";
                        break;
                    case "DisplacementSummaryUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "in";
                        else
                            Result = "mm";
                        break;
                    case "AreBoltsEnoughIfUsedPass":
                        // Result receives GetUseBarCount's "<Pass>"/"<Fail>" text directly. The
                        // Pass field blanks a "<Fail>" and the Fail field below blanks a "<Pass>",
                        // so the template shows the verdict in exactly one of the two places.
                        m_Algorithms.GetUseBarCount(m_Algorithms.ResNoBars, m_Concrete.FullLengthAnchorBar, m_Concrete.NAnchorBolts, out Result);
                        if (Result == "<Fail>")
                            Result = " ";
                        break;
                    case "AreBoltsEnoughIfUsedFail":
                        m_Algorithms.GetUseBarCount(m_Algorithms.ResNoBars, m_Concrete.FullLengthAnchorBar, m_Concrete.NAnchorBolts, out Result);
                        if (Result == "<Pass>")
                            Result = " ";
                        break;
                    // The all-cases verdict applies only to a full-length anchor bar: either
                    // direction failing gives "<Fail>" in the Fail field, otherwise "<Pass>" in
                    // the Pass field. m_dualAlgorithm is not null-checked here, so without dual
                    // results these fields become "***".
                    case "AreBoltsEnoughForAllCasesIfUsedPass":
                        string TempUplift = "";
                        string TempCompress = "";
                        m_Algorithms.GetUseBarCount(m_dualAlgorithm.ResNoBarsUplift, m_Concrete.FullLengthAnchorBar, m_Concrete.NAnchorBolts, out TempUplift);
                        m_Algorithms.GetUseBarCount(m_dualAlgorithm.ResNoBarsCompression, m_Concrete.FullLengthAnchorBar, m_Concrete.NAnchorBolts, out TempCompress);
                        if (m_Concrete.FullLengthAnchorBar)
                        {
                            if (TempUplift == "<Fail>" || TempCompress == "<Fail>")
                                Result = "";
                            else
                                Result = "<Pass>";
                        }
                        else
                            Result = "";
                        break;
                    case "AreBoltsEnoughForAllCasesIfUsedFail":
                        string TempAllUplift = "";
                        string TempAllCompress = "";
                        m_Algorithms.GetUseBarCount(m_dualAlgorithm.ResNoBarsUplift, m_Concrete.FullLengthAnchorBar, m_Concrete.NAnchorBolts, out TempAllUplift);
                        m_Algorithms.GetUseBarCount(m_dualAlgorithm.ResNoBarsCompression, m_Concrete.FullLengthAnchorBar, m_Concrete.NAnchorBolts, out TempAllCompress);
                        if (m_Concrete.FullLengthAnchorBar)
                        {
                            if (TempAllUplift == "<Fail>" || TempAllCompress == "<Fail>")
                                Result = "<Fail>";
                            else
                                Result = "";
                        }
                        else
                            Result = "";
                        break;
                    //-- Longitudinal Steel Variables for HFAD and TFAD ---            
                    case "SpaceBetween":
                        // ResSpacing is read only after UpdateClearSpacingForUseBarCount has run
                        // with the current bar count and anchor-bar settings.
                        m_Algorithms.UpdateClearSpacingForUseBarCount(m_Algorithms.ResNoBars, m_Concrete.FullLengthAnchorBar, m_Concrete.NAnchorBolts, out strTemp);
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = m_Algorithms.ResSpacing.ToString(doubleOutputFormat);
                        else
                        {
                            dblTemp = UnitConverter.convert(m_Algorithms.ResSpacing, "in", "cm");
                            Result = dblTemp.ToString(doubleOutputFormat);
                        }
                        break;
                    case "SpacingUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "in";
                        else
                            Result = "cm";
                        break;
                    case "SpaceBetweenUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "in";
                        else
                            Result = "cm";
                        break;
                    case "Cover":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.EqCover).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.EqCover, "in", "cm")).ToString(doubleOutputFormat);
                        break;
                    case "CoverUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "in";
                        else
                            Result = "cm";
                        break;
                    case "UseBarCount":
                        strTemp = "";
                        // Shows the count returned by GetUseBarCount for the single-result bar
                        // count; the pass/fail text is discarded.
                        int intUsebars = m_Algorithms.GetUseBarCount(m_Algorithms.ResNoBars, m_Concrete.FullLengthAnchorBar, m_Concrete.NAnchorBolts, out strTemp);
                        Result = (intUsebars).ToString();
                        break;
                    case "TextUseLongitudinalBars":
                        // Both of these cases return stored text unchanged: the concrete object's
                        // bar-count wording and the load set's Name.
                        Result = m_Concrete.Text_For_Number_of_Bars;
                        break;
                    case "LongBarSize":
                        Result = (m_Algorithms.EqLongitudinalBar).ToString();
                        break;
                    case "LoadFilename":
                        Result = m_Load.Name;
                        break;
                    //-- MinSpace AREA Variables ---           
                    case "MinimumSpace":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.ResMinSpacing).ToString();
                        else
                            Result = (UnitConverter.convert(m_Algorithms.ResMinSpacing, "in", "cm")).ToString(doubleOutputFormat);
                        break;
                    case "MinSpaceBetweenUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "in";
                        else
                            Result = "cm";
                        break;

                    case "ConcreteVolume":
                        // Math.Atan(1) is π/4, so this is the cylinder volume π/4 · D² · length in
                        // cubic feet. For example, D = 3 ft and a length of 2 + 20 ft give about
                        // 155.5 ft³, shown as "5.76" yd³ in English mode.
                        double dblField = (Math.Atan(1) * Math.Pow(m_Foundation.DiameterOfShaft,2) * (m_Foundation.AboveGround + m_Algorithms.EqDepthOfEmbedment));
                        string strUnits = CSystemState.Units == MeasurementUnits.English ? "yd^3" : "m^3";
                        dblField = UnitConverter.convert(dblField, "ft^3", strUnits);
                        Result = dblField.ToString(frmReport.doubleOutputFormat);
                        break;
                    case "ConcreteVolumeUnits":
                        // Labels use a plain 3 for applySuperscripts, while the conversion above
                        // uses "yd^3"/"m^3" for UnitConverter.
                        Result = CSystemState.Units == MeasurementUnits.English ? "yd3" : "m3";
                        break;
                    case "ConcreteShearStressMethod":
                        // Any shear-stress method other than the two named ones leaves the field
                        // empty.
                        switch (m_Algorithms.ShearStressMethod)
                        {
                            case CConcrete.ShearStress.ACI:
                                Result = "ACI";
                                break;
                            case CConcrete.ShearStress.TORDERIOMethod:
                                Result = "TORDERIO Method";
                                break;
                            default:
                                Result = "";
                                break;
                        }

                        break;
                    case "ConcreteShearStrengthUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "kips";
                        else
                            Result = "kN";
                        break;
                    case "RequiredSteelStrengthUnits":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = "kips";
                        else
                            Result = "kN";
                        break;
                    //-- Concrete MomentStrength AREA Variables ---           
                    case "ConcreteMomentStrength":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = m_Algorithms.ConcreteMomentStrength.ToString(doubleOutputFormat);
                        else
                            Result = (UnitConverter.convert(m_Algorithms.ConcreteMomentStrength, "kip-ft", "kN-m")).ToString(frmReport.doubleOutputFormat);
                        break;
                    case "ConcreteMomentStrengthUnits":
                        Result = CSystemState.Units == MeasurementUnits.English ? "kip-ft" : "kN-m";
                        break;
                    case "MinLongitudinalSteelRatioMethod":

                        switch (m_Algorithms.MinLongitudinalSteelRatioMethod_Enum)
                        {
                            case CConcrete.MinLongitudinalSteelRatio.ACI:
                                Result = "ACI Column Method";
                                break;
                            case CConcrete.MinLongitudinalSteelRatio.Zero_5_Minimum_Method:
                                Result = "0.5% Minimum Reinforcement Steel Method";
                                break;
                            case CConcrete.MinLongitudinalSteelRatio.Customized:
                                // A customised ratio is shown as a percentage, e.g. 0.01 becomes
                                // "1% Minimum Reinforcement Steel".
                                Result = ((m_Algorithms.MinLongitudinalSteelRatioMethod) * 100).ToString() + "% Minimum Reinforcement Steel";
                                break;
                            default:
                                Result = "";
                                break;
                        }

                        break;
                    case "GeotechnicalNominalPropertiesMessage":
                        // A NominalProperties value of 0 marks the layer table's values as not
                        // nominal and prints the warning.
                        if (m_Geotechnical.NominalProperties == 0)
                            Result = "Values in table are not Nominal Values, foundation design results may not be valid";
                        else
                            Result = "All values in table are Nominal Values";
                        break;
                    case "ConcreteAxialCompressiveStrength":
                        if (CSystemState.Units == MeasurementUnits.English)
                            Result = (m_Algorithms.AxialCompressiveStrength).ToString(doubleOutputFormat);
                        else
                            Result = (UnitConverter.convert(m_Algorithms.AxialCompressiveStrength, "kips", "kN")).ToString(frmReport.doubleOutputFormat);
                        break;
                    case "ConcreteAxialCompressiveStrengthUnits":
                        Result = CSystemState.Units == MeasurementUnits.English ? "kips" : "kN";
                        break;
                }

            return Result;
        }

        /// <summary>
        /// Writes one row per soil or rock layer into the table at TablePosition. Row 1 holds the
        /// headers, so layer i goes to row i + 2. It writes at most ten layers, stopping at the
        /// first null layer, then trims trailing empty rows. Columns are 2 type, 3 depth to bottom,
        /// 4 unit weight, 5 pressure modulus, 6 friction angle, 7 shear strength and, when present,
        /// 8 rock shear strength.
        /// </summary>
        private void GeotechnicalLayersTable(int TablePosition)
        {
            int pos = 0;
            // Positions count tables in enumeration order, so TablePosition must follow the
            // template's table order recorded in the enums.
            foreach (TXTextControl.Table table in DocTables)
            {
                if (pos == TablePosition)
                {
                    int TableRowCount = table.Rows.Count;
                    for (int i = 0; i < 10; i++)
                    {
                        if (m_Geotechnical.Layers[i] == null)
                            break;
                        if (m_Geotechnical.Layers[i].LayerType == LayerTypes.Soil)
                            table.Cells.GetItem(i + 2, 2).Text = "Soil";
                        else
                            table.Cells.GetItem(i + 2, 2).Text = "Rock";
                        // The friction angle is written in degrees in both unit systems, so it
                        // sits outside the unit branch.
                        table.Cells.GetItem(i + 2, 6).Text = (m_Geotechnical.Layers[i].FrictionAngle).ToString();
                        if (CSystemState.Units == MeasurementUnits.English)
                        {
                            table.Cells.GetItem(i + 2, 3).Text = (m_Geotechnical.Layers[i].DepthToBottomOfLayer).ToString(doubleOutputFormat);
                            // Unit weight uses the one-decimal pattern, e.g. 115.26 pcf gives
                            // "115.3". The other columns use two decimals.
                            table.Cells.GetItem(i + 2, 4).Text = (m_Geotechnical.Layers[i].TotalWeight).ToString(frmReport.SingleDigitdoubleOutputFormat);
                            table.Cells.GetItem(i + 2, 5).Text = (m_Geotechnical.Layers[i].Pressure).ToString(doubleOutputFormat);
                            table.Cells.GetItem(i + 2, 7).Text = (m_Geotechnical.Layers[i].ShearStrength).ToString(doubleOutputFormat);
                            // Only templates with more than seven columns have the rock shear
                            // strength column, so the column count decides whether it is written.
                            if (table.Columns.Count > 7)
                                table.Cells.GetItem(i + 2, 8).Text = (m_Geotechnical.Layers[i].RockShearStrength).ToString();
                        }
                        else
                        {
                            table.Cells.GetItem(i + 2, 3).Text = (UnitConverter.convert(m_Geotechnical.Layers[i].DepthToBottomOfLayer, "ft", "m")).ToString(frmReport.doubleOutputFormat);
                            table.Cells.GetItem(i + 2, 4).Text = (UnitConverter.convert(m_Geotechnical.Layers[i].TotalWeight, "pcf", "kN/m^3")).ToString(frmReport.SingleDigitdoubleOutputFormat);
                            // Pressure moduli go from ksi to MPa, while shear strengths go from
                            // ksf to kPa.
                            table.Cells.GetItem(i + 2, 5).Text = (UnitConverter.convert(m_Geotechnical.Layers[i].Pressure, "ksi", "MPa")).ToString(frmReport.doubleOutputFormat);
                            //convert according to frm geotechnical
                            table.Cells.GetItem(i + 2, 7).Text = (UnitConverter.convert(m_Geotechnical.Layers[i].ShearStrength, "ksf", "kPa")).ToString(frmReport.doubleOutputFormat);
                            if (table.Columns.Count > 7)
                                table.Cells.GetItem(i + 2, 8).Text = (UnitConverter.convert(m_Geotechnical.Layers[i].RockShearStrength, "ksf", "kPa")).ToString(frmReport.doubleOutputFormat);
                        }

                    }
                    // Delete unused rows
                    while (table.Cells.GetItem(table.Rows.Count, 2).Text == "")
                    {
                        // Deletes rows from the bottom while column 2 is empty, i.e. template rows
                        // beyond the last layer. Remove() takes no row argument, so the last row
                        // is selected first.
                        table.Rows.GetItem(table.Rows.Count).Select();
                        table.Rows.Remove();
                    }
                }
                pos++;
            }
        }

        /// <summary>
        /// Lists up to ten load cases in the table at TablePosition, starting at row 2, and stops
        /// at the first null load. Columns are 2 name, 3 shear, 4 moment, 5 axial load and 6 a
        /// depth derived from moment over shear. Unused template rows are then trimmed.
        /// </summary>
        private void MFADAppliedLoadsTable(int TablePosition)
        {
            int pos = 0;
            foreach (TXTextControl.Table table in DocTables)
            {
                if (pos == TablePosition)
                {
                    int TableRowCount = table.Rows.Count;
                    for (int i = 0; i < 10; i++)
                    {
                        if (m_Load[i] == null)
                            break;
                        table.Cells.GetItem(i + 2, 2).Text = m_Load[i].Name;
                        // Depth is moment over shear plus the height above ground, e.g. 500 kip-ft
                        // / 25 kips + 2 ft = 22 ft, shown as "22.00". Zero shear gives NaN, which
                        // ToString renders as the culture's NaN text.
                        double dblDepth = (m_Load[i].ShearLoad == 0) ? double.NaN : (m_Load[i].Moment / m_Load[i].ShearLoad + m_Foundation.AboveGround);
                        if (CSystemState.Units == MeasurementUnits.English)
                        {
                            // The English values of the first three columns use plain ToString();
                            // only the depth column gets two decimals.
                            table.Cells.GetItem(i + 2, 3).Text = m_Load[i].ShearLoad.ToString();
                            table.Cells.GetItem(i + 2, 4).Text = m_Load[i].Moment.ToString();
                            table.Cells.GetItem(i + 2, 5).Text = m_Load[i].AxialLoad.ToString();
                            table.Cells.GetItem(i + 2, 6).Text = dblDepth.ToString(doubleOutputFormat);
                        }
                        else
                        {
                            table.Cells.GetItem(i + 2, 3).Text = (UnitConverter.convert(m_Load[i].ShearLoad, "kips", "kN")).ToString(frmReport.doubleOutputFormat);
                            table.Cells.GetItem(i + 2, 4).Text = (UnitConverter.convert(m_Load[i].Moment, "kip-ft", "kN-m")).ToString(frmReport.doubleOutputFormat);
                            table.Cells.GetItem(i + 2, 5).Text = (UnitConverter.convert(m_Load[i].AxialLoad, "kips", "kN")).ToString(frmReport.doubleOutputFormat);
                            table.Cells.GetItem(i + 2, 6).Text = (UnitConverter.convert(dblDepth, "ft", "m")).ToString(frmReport.doubleOutputFormat);
                        }
                    }

                    // Delete unused rows
                    while (table.Cells.GetItem(table.Rows.Count, 2).Text == "")
                    {
                        table.Rows.GetItem(table.Rows.Count).Select();
                        table.Rows.Remove();
                    }
                }
                pos++;
            }
        }

        /// <summary>
        /// Fills one row per load case, up to ten, pairing each load with the OutputDataInMemory
        /// list at the same index. It stops at the first null load or when the output lists run
        /// out. Columns 3 and 4 hold the text CUtil.GetTextOfDivisionBetween makes from a factored
        /// nominal value and the applied load, with "Zero Capacity" and "Not Calculated" as its
        /// alternative texts.
        /// </summary>
        private void SummaryCapacityTable(int TablePosition)
        {
            int pos = 0;
            const string trivial = "Zero Capacity";
            foreach (TXTextControl.Table table in DocTables)
            {
                if (pos == TablePosition)
                {
                    int TableRowCount = table.Rows.Count;
                    for (int i = 0; i < 10; i++)
                    {
                        if (m_Load[i] == null)
                            break;
                        if (OutputDataInMemory.Count - 1 < i)
                            break;
                        List<string> OutputData = OutputDataInMemory[i];
                        table.Cells.GetItem(i + 2, 2).Text = m_Load[i].Name;
                        // double.Parse requires numeric text at this position; non-numeric text
                        // throws a FormatException, which is not caught here.
                        double shearDemand = 0.63 * double.Parse(OutputData[(int)OutDataMemoryID.ResNominalShearLoad]);
                        double shearCapacity = m_Load[i].ShearLoad;
                        table.Cells.GetItem(i + 2, 3).Text = CUtil.GetTextOfDivisionBetween(shearDemand, shearCapacity, trivial, "kips", "kN", "Not Calculated");
                        // Index 2 is ResNominalMoment.
                        double momentDemand = 0.63 * double.Parse(OutputData[2]);
                        // The applied moment is taken at groundline: height above ground × shear +
                        // the load's moment, e.g. 2 ft × 25 kips + 500 kip-ft = 550 kip-ft.
                        double momentCapacity = (m_Foundation.AboveGround * shearCapacity) + m_Load[i].Moment;
                        table.Cells.GetItem(i + 2, 4).Text = CUtil.GetTextOfDivisionBetween(momentDemand, momentCapacity, trivial, "kip-ft", "kN-m", "Not Calculated");
                    }
                    // Delete unused rows
                    while (table.Cells.GetItem(table.Rows.Count, 2).Text == "")
                    {
                        table.Rows.GetItem(table.Rows.Count).Select();
                        table.Rows.Remove();
                    }
                }
                pos++;
            }
        }

        /// <summary>
        /// Fills one row per load case with four displacement and rotation columns. Each pairs the
        /// performance limit from m_Performance with the calculated value stored as text in
        /// OutputDataInMemory, using "No Criteria spec." as the alternative text for a missing
        /// limit. It stops at the first null load or when the output lists run out.
        /// </summary>
        private void SummaryPerformanceTable(int TablePosition)
        {
            int pos = 0;
            const string noCriteria = "No Criteria spec.";
            foreach (TXTextControl.Table table in DocTables)
            {
                if (pos == TablePosition)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        if (m_Load[i] == null)
                            break;
                        if (OutputDataInMemory.Count - 1 < i)
                            break;
                        List<string> OutputData = OutputDataInMemory[i];
                        table.Cells.GetItem(i + 2, 2).Text = m_Load[i].Name;

                        double totalDisplacement = 0.0;
                        double totalRotation = 0.0;
                        double nrDisplacement = 0.0;
                        double nrRotation = 0.0;

                        // TryParse leaves 0.0 when the stored text is not a number, so a missing
                        // result becomes zero instead of throwing.
                        double.TryParse(OutputData[(int)OutDataMemoryID.ResActualTotalDisplacement], out totalDisplacement);
                        double.TryParse(OutputData[(int)OutDataMemoryID.ResActualTotalRotation], out totalRotation);
                        double.TryParse(OutputData[(int)OutDataMemoryID.ResActualNRDisplacement], out nrDisplacement);
                        double.TryParse(OutputData[(int)OutDataMemoryID.ResActualNRRotation], out nrRotation);

                        double demandTD = m_Performance.TotalDeflection;
                        double demandTR = m_Performance.TotalRotation;
                        double demandNRD = m_Performance.NonrecoverableDeflection;
                        double demandNRR = m_Performance.NonrecoverableRotation;

                        table.Cells.GetItem(i + 2, 3).Text = CUtil.GetTextOfDivisionBetween(demandTD, totalDisplacement, noCriteria, "in", "mm", "Not Calculated");
                        // Rotations pass "deg" for both unit systems, so they are never converted.
                        table.Cells.GetItem(i + 2, 4).Text = CUtil.GetTextOfDivisionBetween(demandTR, totalRotation, noCriteria, "deg", "deg", "Not Calculated");
                        table.Cells.GetItem(i + 2, 5).Text = CUtil.GetTextOfDivisionBetween(demandNRD, nrDisplacement, noCriteria, "in", "mm", "Not Calculated");
                        table.Cells.GetItem(i + 2, 6).Text = CUtil.GetTextOfDivisionBetween(demandNRR, nrRotation, noCriteria, "deg", "deg", "Not Calculated");
                    }
                    // Delete unused rows
                    while (table.Cells.GetItem(table.Rows.Count, 2).Text == "")
                    {
                        table.Rows.GetItem(table.Rows.Count).Select();
                        table.Rows.Remove();
                    }
                }
                pos++;
            }
        }

        /// <summary>
        /// Writes the depth, deflection, shear, moment and lateral-pressure series into the results
        /// table. It writes one row for roughly every tenth sample plus a final row for the last
        /// sample. Rows start at 2 and are bounded by the template's row count taken before any
        /// rows are added. Rows whose first column stays empty are removed afterwards.
        /// </summary>
        private void SummaryResultsTable(int TablePosition)
        {
            int pos = 0;
            int index = 0;
            foreach (TXTextControl.Table table in DocTables)
            {
                if (pos == TablePosition)
                {
                    int TableRowCount = table.Rows.Count;
                    // index may overshoot the last sample by up to 9 and still enter the loop,
                    // where it is clamped to the last sample. With 25 samples and a step of 10,
                    // the rows show samples 0, 10, 20 and then 24, after which index 34 ends the
                    // loop.
                    for (int i = 2; index < m_PlotDepth.Count + 9 && i < TableRowCount; i++)
                    {
                        // The loop also stops when the row number reaches the sample count.
                        if (m_PlotDepth.Count <= i)
                            break;
                        if (index >= m_PlotDepth.Count - 1)
                            index = m_PlotDepth.Count - 1;
                        TXTextControl.TableRowCollection tableRows = table.Rows;
                        // A new row is added for every sample row written, so the table keeps a
                        // spare row below the data.
                        if (tableRows.CanAdd)
                            tableRows.Add(TXTextControl.TableAddPosition.Below, 1);
                        if (CSystemState.Units == MeasurementUnits.English)
                        {
                            // A depth within 0.01 ft of zero truncates to 0 and is labelled ground
                            // level. This test runs before the top-of-stick test, so a first
                            // sample at 0 is still labelled as ground level.
                            if ((int)(m_PlotDepth[index] * 100) == 0)
                                table.Cells.GetItem(i, 1).Text = "Ground Level (0)";
                            else if (index == 0 && m_Algorithms.EqPoleType == PoleType.DrilledShaft)
                                table.Cells.GetItem(i, 1).Text = "Top of Stick (" + (m_PlotDepth[index]).ToString("0.#") + ")";
                            else if (index >= m_PlotDepth.Count - 1)
                                table.Cells.GetItem(i, 1).Text = m_PlotDepth[index].ToString("0.#");
                            else
                                table.Cells.GetItem(i, 1).Text = m_PlotDepth[index].ToString("0");

                            // When displacements were not calculated, every value column reads
                            // "Not Calculated*" in English mode; the metric branch uses "Beyond
                            // calculated curve*" instead.
                            table.Cells.GetItem(i, 2).Text = !CSettings.Get.DisplacementsCalculated ? "Not Calculated*" : m_PlotDeflection[index].ToString(doubleOutputFormat);
                            table.Cells.GetItem(i, 3).Text = !CSettings.Get.DisplacementsCalculated ? "Not Calculated*" : m_PlotShear[index].ToString(doubleOutputFormat);
                            table.Cells.GetItem(i, 4).Text = !CSettings.Get.DisplacementsCalculated ? "Not Calculated*" : m_PlotMoment[index].ToString(doubleOutputFormat);
                            table.Cells.GetItem(i, 5).Text = !CSettings.Get.DisplacementsCalculated ? "Not Calculated*" : m_PlotLateralPressure[index].ToString(doubleOutputFormat);
                        }
                        else
                        {

                            if ((int)(m_PlotDepth[index] * 100) == 0)
                                table.Cells.GetItem(i, 1).Text = "Ground Level (0.0)";
                            else if (index == 0 && m_Algorithms.EqPoleType == PoleType.DrilledShaft)
                                table.Cells.GetItem(i, 1).Text = "Top of Stick (" + (UnitConverter.convert(m_PlotDepth[index], "ft", "m")).ToString("0.#") + ")";
                            else if (index >= m_PlotDepth.Count - 1)
                                table.Cells.GetItem(i, 1).Text = (UnitConverter.convert(m_PlotDepth[index], "ft", "m")).ToString("0.0#");
                            else
                                table.Cells.GetItem(i, 1).Text = (UnitConverter.convert(m_PlotDepth[index], "ft", "m")).ToString(frmReport.doubleOutputFormat);

                            table.Cells.GetItem(i, 2).Text = !CSettings.Get.DisplacementsCalculated ? "Beyond calculated curve*" : (UnitConverter.convert(m_PlotDeflection[index], "in", "mm")).ToString(frmReport.doubleOutputFormat);
                            table.Cells.GetItem(i, 3).Text = !CSettings.Get.DisplacementsCalculated ? "Beyond calculated curve*" : (UnitConverter.convert(m_PlotShear[index], "kips", "kN")).ToString(frmReport.doubleOutputFormat);
                            table.Cells.GetItem(i, 4).Text = !CSettings.Get.DisplacementsCalculated ? "Beyond calculated curve*" : (UnitConverter.convert(m_PlotMoment[index], "kip-ft", "kN-m")).ToString(frmReport.doubleOutputFormat);
                            table.Cells.GetItem(i, 5).Text = !CSettings.Get.DisplacementsCalculated ? "Beyond calculated curve*" : (UnitConverter.convert(m_PlotLateralPressure[index], "ksf", "kPa")).ToString(frmReport.doubleOutputFormat);
                        }
                        // For a drilled shaft, the step after the first sample depends on the
                        // first depth's fraction. For -2.3 ft, round(0.3 × 10) gives index 3, then
                        // 13, 23 and so on; for a whole-foot start such as -2.0, the result 0 is
                        // replaced by 10. Every other row advances by 10 samples.
                        if (index == 0 && m_Algorithms.EqPoleType == PoleType.DrilledShaft)
                        {
                            double totalDecifeet = Math.Abs(m_PlotDepth[index]);
                            double justFeet = Math.Floor(Math.Abs(m_PlotDepth[index]));
                            index = (int)Math.Round((totalDecifeet - justFeet) * 10);
                            if (index == 0) { index = 10; }
                        }
                        else
                            index += 10;
                    }

                    //Delete unused rows
                    while (table.Cells.GetItem(table.Rows.Count, 1).Text == "")
                    {
                        // Removes trailing rows whose first column is empty, again selecting the
                        // last row before Remove().
                        table.Rows.GetItem(table.Rows.Count).Select();
                        table.Rows.Remove();
                    }
                }
                pos++;
            }
        }

        private void DetailedPerformaceTable(int TableID)
        {
            // Fills the detailed performance table that BuildPerformanceTable created with the
            // DetailedPerformanceTableID id. It writes three headers whose units come from
            // GetTextForBookmark, then the data from row 2, then sets fonts and column widths and
            // makes the header row bold. A missing table shows an error and returns.
            TXTextControl.Table table = DocTables.GetItem(TableID);

            if (table == null)
            {
                MessageBox.Show(this, "The Detailed Performance Table could not be added to the report.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //Set the column headers
            table.Cells.GetItem(1, 1).Text = "Displacement\n[" + GetTextForBookmark("DisplacementUnits") + "]";
            table.Cells.GetItem(1, 2).Text = "Moment\n[" + GetTextForBookmark("MomentUnits") + "]";
            table.Cells.GetItem(1, 3).Text = "Rotation\n[" + GetTextForBookmark("FrictionAngleUnits") + "]";

            //Insert pertinent data into each Row, do not insert data into the first row as it is for the column headers (see above).
            int len = table.Rows.Count - 1;
            // Rows are bounded by both the table's data rows (row count minus the header) and the
            // number of samples.
            for (int i = 0; i < len && i < m_DetailedPerformance.Count; i++)
            {
                if (CSystemState.Units == MeasurementUnits.English) //Display Units are set to English:  US Customary
                {
                    table.Cells.GetItem(i + 2, 1).Text = m_DetailedPerformance[i][0].ToString("0.000");
                    table.Cells.GetItem(i + 2, 2).Text = m_DetailedPerformance[i][1].ToString(doubleOutputFormat);
                }
                else //Display Units are set to Metric
                {
                    // Element 0 is converted as a moment and element 1 as a length from in to cm.
                    // Element 2 is written the same way in both unit systems.
                    table.Cells.GetItem(i + 2, 1).Text = UnitConverter.convert(m_DetailedPerformance[i][0], "kip-ft", "kN-m").ToString("0.000");
                    table.Cells.GetItem(i + 2, 2).Text = UnitConverter.convert(m_DetailedPerformance[i][1], "in", "cm").ToString(doubleOutputFormat);
                }

                table.Cells.GetItem(i + 2, 3).Text = m_DetailedPerformance[i][2].ToString("0.000");
            }

            // The whole table is selected so that the font settings below apply to every cell at
            // once.
            table.Select();

            docReport.Selection.FontSize = 200;
            docReport.Selection.Bold = false;
            docReport.Selection.Italic = false;
            docReport.Selection.Strikeout = false;
            docReport.Selection.Underline = TXTextControl.FontUnderlineStyle.Single | TXTextControl.FontUnderlineStyle.ThickLine;

            TXTextControl.TableColumnCollection cols = table.Columns;

            // The first column is positioned and all three get the same width.
            cols.GetItem(1).Position = 2000;
            cols.GetItem(1).Width = 2000;
            cols.GetItem(2).Width = 2000;
            cols.GetItem(3).Width = 2000;

            // Bold is applied to row 1 only, after the whole table was set non-bold above.
            table.Rows.GetItem(1).Select();
            docReport.Selection.Bold = true;
        }

        private void BuildPerformanceTable()
        {
            // The selection start is set to -1 before the table is added.
            docReport.Selection.Start = -1;

            // The table gets one row per performance sample and three columns. Tables.Add returns
            // false when it cannot insert the table, in which case an error is shown instead of
            // filling it.
            if (docReport.Tables.Add(m_DetailedPerformance.Count, 3, DetailedPerformanceTableID))
            {
                DetailedPerformaceTable(DetailedPerformanceTableID);
            }
            else
            {
                MessageBox.Show(this, "Could not create detailed displacement/moment/rotation table.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void AppendDetailedMessage(string[] detailedMessage)
        {
            // A null array appends nothing.
            if (detailedMessage != null)
            {
                foreach (string s in detailedMessage)
                {
                    // Each message becomes its own paragraph, indented by four spaces.
                    docReport.Append("    " + s + "\n", TXTextControl.StringStreamType.PlainText, TXTextControl.AppendSettings.None);

                    int length = s.Length;
                    int pos = docReport.InputPosition.TextPosition;
                    // Selects the s.Length characters that end at the input position after the
                    // append and clears bold, so the message text is not bold whatever formatting
                    // it inherits.
                    docReport.Select(pos - length, length);
                    docReport.Selection.Bold = false;
                }
            }
        }

        private void InsertPageBreaksForTables(Dictionary<int, string> tableBreaksIncludeTextUpto, Dictionary<int, int> joinTablesIndexAndCount)
        {
        }

        /// <summary>
        /// Walks the page collection and deletes the character just before each page that holds at
        /// most one character, which pulls the following content back. After a deletion the page
        /// collection is re-read and the enumerator is advanced pagePosition times, back to the
        /// same position. Nothing is deleted when the document contains any image.
        /// </summary>
        private void EliminateEmptyPages()
        {
            TXTextControl.PageCollection.PageEnumerator pageEnumerator = docReport.GetPages().GetEnumerator();
            // The first MoveNext puts the enumerator on page 1, and pagePosition records that
            // position.
            pageEnumerator.MoveNext();
            int pagePosition = 1;
            // The loop count is fixed from the page count before any deletion; a new enumerator
            // that runs out of pages ends the loop early.
            int pageCount = docReport.GetPages().Count;
            for (int index = 0; index < pageCount; index++)
            {
                TXTextControl.Page page = (TXTextControl.Page)pageEnumerator.Current;
                // A page with length 1 or less is treated as empty. Images do not count toward a
                // page's text length, so a document with images is left unchanged.
                if (page.Length <= 1 && docReport.Images.Count == 0)
                {
                    docReport.Select(page.Start - 1, 1);
                    docReport.Selection.Text = "";
                    // Deleting text invalidates the old enumerator, so a new one is taken.
                    // pagePosition is not incremented, so the page that now sits at this position
                    // is checked next.
                    pageEnumerator = docReport.GetPages().GetEnumerator();
                    bool hasPage = true;
                    for (int step = 0; step < pagePosition && hasPage; step++)
                        hasPage = pageEnumerator.MoveNext();
                    if (!hasPage)
                        break;
                }
                else
                {
                    // A non-empty page is kept; the enumerator and pagePosition both move on by
                    // one.
                    pageEnumerator.MoveNext();
                    pagePosition++;
                }
            }
        }

        /// <summary>
        /// Returns the 1-based number of the last page whose Start is at or before location. For
        /// pages starting at 1, 500 and 1000 and location 700, i stops at 3 and the method returns
        /// 2. A location of 0 or less gives 1.
        /// </summary>
        private int GetPageIndexFromLocation(int location)
        {
            if (location <= 0)
                return 1;

            int i = 1;
            // The loop body is empty: i advances while page i still starts at or before location,
            // then drops back by one.
            for (TXTextControl.PageCollection pages = docReport.GetPages(); i <= pages.Count && pages[i].Start <= location; i++) ;
            --i;
            return i;
        }
        #region concreteDesignTables
        /// <summary>
        /// Writes one row per ten tie-bar spacing samples into the MFAD tie-bar table, starting at
        /// row 2. Columns are 1 depth, 2 concrete shear strength (one value for every row), 3
        /// required steel strength, 4 required spacing and 5 the largest bar count near that
        /// sample. Trailing rows with an empty column 2 are then removed.
        /// </summary>
        private void MFADConcreteTable(int tableIndex)
        {
            int pos = 0;
            foreach (TXTextControl.Table table in DocTables)
            {
                if (pos == tableIndex)
                {
                    int tableRowCount = table.Rows.Count;
                    int TieBarsFoundRowIndex = 0;
                    // MaxRowLimit is the template's row count less the header and spare rows,
                    // taken before rows are added. Sample 10·row goes to table row row + 2, e.g.
                    // row 3 shows sample 30 in table row 5.
                    for (int row = 0, MaxRowLimit = tableRowCount - 2; TieBarsFoundRowIndex < m_Algorithms.ResTieBarSpacing.Count; TieBarsFoundRowIndex += 10, row++)
                    {
                        if (row >= MaxRowLimit)
                        {
                            break;
                        }

                        // add tie bars
                        TXTextControl.TableRowCollection tableRows = table.Rows;
                        double concreteShearStrength = m_Algorithms.ConcreteShearStrength;
                        List<double> requiredSteelStrength = m_Algorithms.RequiredSteelStrengths;
                        List<double> requiredSpacing = m_Algorithms.ResTieBarSpacing;

                        if (CSystemState.Units == MeasurementUnits.English)
                        {
                            // m_PlotDepth is indexed with the tie-bar sample index, so the depth
                            // list must be at least as long as the spacing list.
                            table.Cells.GetItem(row + 2, 1).Text = m_PlotDepth[TieBarsFoundRowIndex].ToString("0");
                            table.Cells.GetItem(row + 2, 2).Text = concreteShearStrength.ToString(frmReport.doubleOutputFormat);
                            table.Cells.GetItem(row + 2, 3).Text = requiredSteelStrength[TieBarsFoundRowIndex].ToString(frmReport.doubleOutputFormat);
                            table.Cells.GetItem(row + 2, 4).Text = requiredSpacing[TieBarsFoundRowIndex].ToString(frmReport.doubleOutputFormat);
                        }
                        else
                        {
                            table.Cells.GetItem(row + 2, 1).Text = (UnitConverter.convert(m_PlotDepth[TieBarsFoundRowIndex], "ft", "m")).ToString(frmReport.doubleOutputFormat);
                            table.Cells.GetItem(row + 2, 2).Text = (UnitConverter.convert(concreteShearStrength, "kips", "kN")).ToString(frmReport.doubleOutputFormat);
                            table.Cells.GetItem(row + 2, 3).Text = (UnitConverter.convert(requiredSteelStrength[TieBarsFoundRowIndex], "kips", "kN")).ToString(frmReport.doubleOutputFormat);
                            // Strengths are converted from kips to kN, and spacing from in to cm.
                            table.Cells.GetItem(row + 2, 4).Text = (UnitConverter.convert(requiredSpacing[TieBarsFoundRowIndex], "in", "cm")).ToString(frmReport.doubleOutputFormat);
                        }

                        int maxBarCountIn10Rows = 0;
                        // The window covers samples index − 5 to index + 5, eleven in all, clipped
                        // to the valid range. For sample 20 it checks 15 to 25 and keeps the
                        // largest bar count.
                        for (int checkBarRows = TieBarsFoundRowIndex - 5; checkBarRows <= TieBarsFoundRowIndex + 5; checkBarRows++)
                        {
                            if (checkBarRows >= 0 && checkBarRows < m_Algorithms.ResTieBarSpacing.Count)
                            {
                                if (maxBarCountIn10Rows < m_PlotBarCount[checkBarRows])
                                {
                                    maxBarCountIn10Rows = m_PlotBarCount[checkBarRows];
                                }
                            }
                        }
                        table.Cells.GetItem(row + 2, 5).Text = maxBarCountIn10Rows.ToString("0");

                        // After each data row a new row is added below the current last row, so
                        // the table keeps growing until the samples or the row limit run out.
                        if (tableRows.CanAdd)
                        {
                            tableRows.GetItem(table.Rows.Count).Select();
                            tableRows.Add(TXTextControl.TableAddPosition.Below, 1);
                        }
                    }

                    // Delete unused rows
                    while (table.Cells.GetItem(table.Rows.Count, 2).Text == "")
                    {
                        table.Rows.GetItem(table.Rows.Count).Select();
                        table.Rows.Remove();
                    }
                }
                pos++;
            }
        }

        /// <summary>
        /// Writes one row per ten tie-bar samples, starting at row 1 (the column headers are the
        /// separate TieBarsHeader table). Each row shows depth, then concrete shear strength,
        /// required steel strength and spacing for uplift and then for compression, and a nearby
        /// maximum bar count of both cases. Without uplift/compression results nothing is written.
        /// </summary>
        private void HFADConcreteTable(int tableIndex)
        {
            // Without uplift and compression results nothing is written and the template rows stay
            // as they are.
            if (m_dualAlgorithm == null)
                return;

            int pos = 0;
            foreach (TXTextControl.Table table in DocTables)
            {
                if (pos == tableIndex)
                {
                    List<double> upliftSpacing = m_dualAlgorithm.TieBarSpacingUplift;
                    List<double> compressionSpacing = m_dualAlgorithm.TieBarSpacingCompression;
                    List<double> upliftSteelStrength = m_dualAlgorithm.RequiredSteelStrengthsUplift;
                    List<double> compressionSteelStrength = m_dualAlgorithm.RequiredSteelStrengthsCompression;
                    // The bar-count lists of both directions are merged by CUtil.ListMerge with
                    // Math.Max as the combining function; the window below reads the merged list.
                    List<int> barCounts = CUtil.ListMerge<int>(m_dualAlgorithm.ResNoBarsListUplift, m_dualAlgorithm.ResNoBarsListCompression, Math.Max);
                    // Only samples present in both spacing lists and in the depth list are
                    // written, so every index used in the loop is in range for those three lists.
                    int sampleCount = Math.Min(Math.Min(upliftSpacing.Count, compressionSpacing.Count), m_PlotDepth.Count);

                    // MaxRowLimit is the template's row count less the spare row, taken before
                    // rows are added.
                    for (int row = 0, MaxRowLimit = table.Rows.Count - 1, TieBarsFoundRowIndex = 0; TieBarsFoundRowIndex < sampleCount && row < MaxRowLimit; TieBarsFoundRowIndex += 10, row++)
                    {
                        // The six values fill columns 2 to 7 in this order: uplift shear strength,
                        // steel strength and spacing, then the same three for compression.
                        double[] values = {
                            m_dualAlgorithm.ConcreteShearStrengthUplift, upliftSteelStrength[TieBarsFoundRowIndex], upliftSpacing[TieBarsFoundRowIndex],
                            m_dualAlgorithm.ConcreteShearStrengthCompression, compressionSteelStrength[TieBarsFoundRowIndex], compressionSpacing[TieBarsFoundRowIndex] };
                        bool english = CSystemState.Units == MeasurementUnits.English;

                        // Column 1 holds the depth: whole feet in English mode, two decimals of
                        // metres otherwise.
                        table.Cells.GetItem(row + 1, 1).Text = english ? m_PlotDepth[TieBarsFoundRowIndex].ToString("0") : UnitConverter.convert(m_PlotDepth[TieBarsFoundRowIndex], "ft", "m").ToString(frmReport.doubleOutputFormat);
                        for (int i = 0; i < values.Length; i++)
                        {
                            // Every third value is a spacing in inches; the others are strengths in kips.
                            double value = english ? values[i] : (i % 3 == 2) ? UnitConverter.convert(values[i], "in", "cm") : UnitConverter.convert(values[i], "kips", "kN");
                            table.Cells.GetItem(row + 1, i + 2).Text = value.ToString(frmReport.doubleOutputFormat);
                        }

                        // The largest bar count in an eleven-sample window around the row's sample,
                        // as in MFADConcreteTable.
                        int maxBarCountIn10Rows = 0;
                        for (int checkBarRows = Math.Max(0, TieBarsFoundRowIndex - 5); checkBarRows <= TieBarsFoundRowIndex + 5 && checkBarRows < barCounts.Count; checkBarRows++)
                        {
                            maxBarCountIn10Rows = Math.Max(maxBarCountIn10Rows, barCounts[checkBarRows]);
                        }
                        // Column 8 holds the bar-count window result.
                        table.Cells.GetItem(row + 1, 8).Text = maxBarCountIn10Rows.ToString("0");

                        if (table.Rows.CanAdd)
                        {
                            table.Rows.GetItem(table.Rows.Count).Select();
                            table.Rows.Add(TXTextControl.TableAddPosition.Below, 1);
                        }
                    }

                    // Delete unused rows
                    while (table.Rows.Count > 1 && table.Cells.GetItem(table.Rows.Count, 2).Text == "")
                    {
                        // The Rows.Count > 1 guard keeps at least one row when trailing rows are
                        // trimmed.
                        table.Rows.GetItem(table.Rows.Count).Select();
                        table.Rows.Remove();
                    }
                }
                pos++;
            }
        }

        private void TFADConcreteTable(int tableIndex)
        {
            // TFAD's tie-bar table has the same layout as HFAD's, and its results implement the
            // same dual interface, so the HFAD writer is reused.
            HFADConcreteTable(tableIndex);
        }

        private void AppendPageBreak()
        {
            // Places the cursor after the last character and writes a form-feed there, so whatever
            // is appended next starts on a new page.
            docReport.Select(docReport.Text.Length, 0);
            docReport.Selection.Text = "\f";
        }

        /// <summary>
        /// Adds chart images after a page break and an empty heading, choosing the charts by active
        /// tool and by ReportOptions. MFAD can add deflection, shear, moment, pressure and
        /// performance charts; HFAD and TFAD can add only shear and moment. Any exception is shown
        /// and logged, and the report continues without the charts.
        /// </summary>
        private void AddPlots()
        {
            try
            {
                TXTextControl.ImageCollection imageCollection;
                TXTextControl.Image imageDeflection = new TXTextControl.Image();
                TXTextControl.Image imageShear = new TXTextControl.Image();
                TXTextControl.Image imageMoment = new TXTextControl.Image();
                TXTextControl.Image imagePressure = new TXTextControl.Image();
                TXTextControl.Image imageDisplacement = new TXTextControl.Image();
                Point point = new Point();
                int pageCount = docReport.GetPages().Count;
                imageCollection = docReport.Images;
                // The selection start is set to -1 and a line break is written there before the
                // charts.
                docReport.Selection.Start = -1;
                docReport.Selection.Text = "\r\n";
                point.X = 10;
                point.Y = DetailedPerformanceTableID;

                if (CToolControl.ActiveTool == CToolControl.ToolName.MFAD)
                {
                    // Each image points at a JPEG in the temporary chart directory, named by
                    // CUtil.GetImageName. Those files must already exist when the report is built.
                    imageDeflection.FileName = Path.Combine(CUtil.GetTempChartDirectory(), CUtil.GetImageName("DeflectionChart") + ".jpg");
                    imageShear.FileName = Path.Combine(CUtil.GetTempChartDirectory(), CUtil.GetImageName("ShearChart") + ".jpg");
                    imageMoment.FileName = Path.Combine(CUtil.GetTempChartDirectory(), CUtil.GetImageName("MomentChart") + ".jpg");
                    imagePressure.FileName = Path.Combine(CUtil.GetTempChartDirectory(), CUtil.GetImageName("PressureChart") + ".jpg");
                    imageDisplacement.FileName = Path.Combine(CUtil.GetTempChartDirectory(), CUtil.GetImageName("PerformanceChart") + ".jpg");
                    // With FilenameOnly, a saved document keeps a reference to the image file and
                    // not the image data.
                    imageDeflection.SaveMode = TXTextControl.ImageSaveMode.FilenameOnly;
                    imageShear.SaveMode = TXTextControl.ImageSaveMode.FilenameOnly;
                    imageMoment.SaveMode = TXTextControl.ImageSaveMode.FilenameOnly;
                    imagePressure.SaveMode = TXTextControl.ImageSaveMode.FilenameOnly;
                    imageDisplacement.SaveMode = TXTextControl.ImageSaveMode.FilenameOnly;

                    AppendPageBreak();
                    // The page break and empty bold heading come before the images, so charts
                    // start on a page of their own.
                    docReport.Append("<b><h3></h3></b>\n", TXTextControl.StringStreamType.HTMLFormat);

                    CReportOptions options = CSettings.Get.ReportOptions;
                    // Each chart is added only if its ReportOptions flag is set; an image whose
                    // flag is off is created but never inserted.
                    if (options.DeflectionChart)
                        imageCollection.Add(imageDeflection);
                    if (options.ShearChart)
                        imageCollection.Add(imageShear);
                    if (options.MomentChart)
                        imageCollection.Add(imageMoment);
                    if (options.PressureChart)
                        imageCollection.Add(imagePressure);
                    if (options.DisplacementChart)
                        imageCollection.Add(imageDisplacement);
                }
                else if (CToolControl.ActiveTool == CToolControl.ToolName.HFAD)
                {
                    imageShear.FileName = Path.Combine(CUtil.GetTempChartDirectory(), CUtil.GetImageName("ShearChart") + ".jpg");
                    imageMoment.FileName = Path.Combine(CUtil.GetTempChartDirectory(), CUtil.GetImageName("MomentChart") + ".jpg");
                    imageShear.SaveMode = TXTextControl.ImageSaveMode.FilenameOnly;
                    imageMoment.SaveMode = TXTextControl.ImageSaveMode.FilenameOnly;
                    AppendPageBreak();
                    docReport.Append("<b><h3></h3></b>\n", TXTextControl.StringStreamType.HTMLFormat);

                    CReportOptions options = CSettings.Get.ReportOptions;
                    if (options.ShearChart)
                        imageCollection.Add(imageShear);
                    if (options.MomentChart)
                        imageCollection.Add(imageMoment);
                }
                else if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
                {
                    imageShear.FileName = Path.Combine(CUtil.GetTempChartDirectory(), CUtil.GetImageName("ShearChart") + ".jpg");
                    imageMoment.FileName = Path.Combine(CUtil.GetTempChartDirectory(), CUtil.GetImageName("MomentChart") + ".jpg");
                    imageShear.SaveMode = TXTextControl.ImageSaveMode.FilenameOnly;
                    imageMoment.SaveMode = TXTextControl.ImageSaveMode.FilenameOnly;
                    AppendPageBreak();
                    docReport.Append("<b><h3></h3></b>\n", TXTextControl.StringStreamType.HTMLFormat);

                    CReportOptions options = CSettings.Get.ReportOptions;
                    if (options.ShearChart)
                        imageCollection.Add(imageShear);
                    if (options.MomentChart)
                        imageCollection.Add(imageMoment);
                }
            }
            catch (Exception ex)
            {
                // The message goes to the top-most open form, and the return skips the remaining
                // images; GenerateReport still goes on to AddPlotData.
                MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Unable to activeLoad plot image for report insertion.  Please regenerate the plots and try again." + Environment.NewLine + "Description : " + ex.Message, "Missing Plot", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                logger.Error("Error Adding Plots to Report: " + ex.Message);
                return;
            }
        }

        /// <summary>
        /// Builds the MFAD depth-series table and, when enabled, the moment/displacement curve
        /// table. The depth column is always present, and each other column exists only if its
        /// ReportOptions flag is set. Each disabled column is passed to AddTable as null and
        /// skipped there.
        /// </summary>
        private void AddMFADPlotData()
        {
            //Use REport options to get to use the booleans
            CReportOptions options = CSettings.Get.ReportOptions;
            var depthTable = new TableColumn {
                HeaderFormat = "Depth<br />[{0}]",
                EnglishUnits = "ft",
                MetricUnits = "m",
                FormatString = "{0:0.00}"
            };
            // A disabled option leaves the column null, so AddTable drops it.
            var deflectionTable = options.DeflectionTable ? new TableColumn {
                HeaderFormat = "Deflection<br />[{0}]",
                EnglishUnits = "in",
                MetricUnits = "mm",
                FormatString = "{0:0.00}"
            } : null;
            var shearTable = options.ShearTable ? new TableColumn {
                HeaderFormat = "Shear<br />[{0}]",
                EnglishUnits = "kips",
                MetricUnits = "kN",
                FormatString = "{0:0.00}"
            } : null;
            var momentTable = options.MomentTable ? new TableColumn {
                HeaderFormat = "Moment<br />[{0}]",
                EnglishUnits = "kip-ft",
                MetricUnits = "kN-m",
                FormatString = "{0:0.00}"
            } : null;
            var pressureTable = options.PressureTable ? new TableColumn {
                HeaderFormat = "Lateral Pressure<br />[{0}]",
                EnglishUnits = "ksf",
                MetricUnits = "kPa",
                FormatString = "{0:0.00}"
            } : null;
            depthTable.Values.AddRange(m_mfadAlgorithm.PlotDepth);
            // The title grows with each enabled column, e.g. "Depth / Shear / Moment" when only
            // shear and moment are enabled.
            string title = "Depth";
            if (deflectionTable != null)
            {
                deflectionTable.Values.AddRange(m_mfadAlgorithm.PlotDeflection);
                title += " / Deflection";
            }
            if (shearTable != null)
            {
                shearTable.Values.AddRange(m_mfadAlgorithm.PlotShear);
                title += " / Shear";
            }
            if (momentTable != null)
            {
                momentTable.Values.AddRange(m_mfadAlgorithm.PlotMoment);
                title += " / Moment";
            }
            if (pressureTable != null)
            {
                pressureTable.Values.AddRange(m_mfadAlgorithm.PlotLateralPressure);
                title += " / Lateral Pressure";
            }

            // With no optional column enabled, only the depth column is non-null and AddTable adds
            // nothing.
            AddTable(title, depthTable, deflectionTable, shearTable, momentTable, pressureTable);

            if (options.DisplacementTable)
            {
                // The headers read Displacement, Moment and Rotation, filled from elements 0, 1
                // and 2 of each DetailedPerformance entry in that order. The moment column uses
                // one decimal.
                var moment = new TableColumn {
                    HeaderFormat = "Displacement<br />[{0}]",
                    EnglishUnits = "in",
                    MetricUnits = "mm",
                    FormatString = "{0:0.00}"
                };
                var displacement = new TableColumn {
                    HeaderFormat = "Moment<br />[{0}]",
                    EnglishUnits = "kip-ft",
                    MetricUnits = "kN-m",
                    FormatString = "{0:0.0}"
                };
                var rotation = new TableColumn {
                    HeaderFormat = "Rotation<br />[{0}]",
                    EnglishUnits = "deg",
                    MetricUnits = "deg",
                    FormatString = "{0:0.00}"
                };

                moment.Values.AddRange(m_mfadAlgorithm.DetailedPerformance.Select(d => d[0]));
                displacement.Values.AddRange(m_mfadAlgorithm.DetailedPerformance.Select(d => d[1]));
                rotation.Values.AddRange(m_mfadAlgorithm.DetailedPerformance.Select(d => d[2]));

                AddTable("Groundline Moment / Displacement Curve Data", moment, displacement, rotation);
            }
        }

        private void AddTable(string title, params TableColumn[] columnArray)
        {
            // Null columns are dropped, and a table with one column or fewer is not written, so a
            // depth column alone never produces a table.
            List<TableColumn> columns = columnArray.Where(c => c != null).ToList();
            if (columns.Count <= 1) { return; }

            StringBuilder buffer = new StringBuilder();

            // The whole table is built as one HTML string and appended in a single call at the
            // end.
            buffer.Append("<div style='text-align:center;'><span style='font-weight:bold;font-size:12pt;font-family:Garamond,Baskerville,Baskerville Old Face,Hoefler Text,Times New Roman,serif;'>").Append(title).Append("</span>");
            buffer.Append("<table style='width:400px;text-align:center;'><tr>");

            // write table header
            foreach (TableColumn column in columns)
            {
                // Each header shows the unit of the active system in place of {0}, e.g. "Shear<br
                // />[kN]" in metric mode.
                string units = CSystemState.Units == MeasurementUnits.Metric ? column.MetricUnits : column.EnglishUnits;
                CUtil.AppendCellAndSpan(buffer, true, "text-align:center;", "font-weight:bold;font-size:10pt;font-family:Garamond,Baskerville,Baskerville Old Face,Hoefler Text,Times New Roman,serif;", column.HeaderFormat, units);
            }
            buffer.Append("</tr>");

            // write rows
            bool hadData = true;
            // Rows are written until a row index is past the end of every column. A shorter column
            // leaves null cells; for example, with 50 depths and 48 shears, rows 48 and 49 have
            // empty shear cells and row 50 ends the loop.
            int row = 0;

            StringBuilder rowBuffer = new StringBuilder();
            while (hadData)
            {
                hadData = false;
                rowBuffer.Clear();
                rowBuffer.Append("<tr>");

                foreach (TableColumn column in columns)
                {
                    double? val = null;
                    // hadData becomes true if any column has a value at this row, so a row is kept
                    // when even one column still has data.
                    if (row < column.Values.Count)
                    {
                        if (!hadData)
                        {
                            hadData = true;
                        }

                        val = column.Values[row];
                        // Stored values are in English units, so only metric mode converts, using
                        // the column's own unit pair.
                        if (CSystemState.Units == MeasurementUnits.Metric)
                        {
                            val = UnitConverter.convert(val.Value, column.EnglishUnits, column.MetricUnits);
                        }
                    }

                    // A column past its end passes a null value and still emits a cell, so the
                    // columns stay aligned.
                    CUtil.AppendCellAndSpan(rowBuffer, false, "text-align:center;", "font-size:10pt;font-family:Garamond,Baskerville,Baskerville Old Face,Hoefler Text,Times New Roman,serif;", column.FormatString, val);
                }

                rowBuffer.Append("</tr>");

                // The final row built, the one where every column has run out, is discarded
                // instead of being appended.
                if (hadData)
                {
                    buffer.Append(rowBuffer);
                }

                row++;
            }

            buffer.Append("</table></div><br />");

            string markup = buffer.ToString();

            // The data table starts on a new page.
            AppendPageBreak();
            docReport.Append(markup, TXTextControl.StringStreamType.HTMLFormat);
        }

        private void AddPlotData()
        {
            // Chooses the data-table builder by active tool. Any other tool adds no data tables.
            switch (CToolControl.ActiveTool)
            {
                case CToolControl.ToolName.MFAD:
                    AddMFADPlotData();
                    break;
                case CToolControl.ToolName.HFAD:
                    AddHFADPlotData();
                    break;
                case CToolControl.ToolName.TFAD:
                    AddTFADPlotData();
                    break;
            }
        }

        private void AddHFADPlotData()
        {
            // For HFAD, the two members of the result set (maximum-axial and maximum-moment cases)
            // are each a source of columns.
            AddHFADPlotData(m_hfadAlgorithm);
        }

        /// <summary>
        /// Builds a shear table and a moment table, each enabled by ReportOptions. Each has the
        /// depth column from the first algorithm, then an uplift column and a compression column
        /// per algorithm, headed by that algorithm's load names. algorithms must have at least one
        /// element, because First() throws on an empty sequence.
        /// </summary>
        private void AddHFADPlotData(IEnumerable<CHFADAlgorithms> algorithms)
        {
            CReportOptions options = CSettings.Get.ReportOptions;
            var shearTables = options.ShearTable ? new List<TableColumn>() : null;
            var momentTables = options.MomentTable ? new List<TableColumn>() : null;

            // When both options are off, no depth column is built and nothing is appended.
            if (shearTables != null || momentTables != null)
            {
                var depthTable = new TableColumn {
                    HeaderFormat = "Depth<br />[{0}]",
                    EnglishUnits = "ft",
                    MetricUnits = "m",
                    FormatString = "{0:0.00}"
                };
                // The same depth column object is added to both lists; AddTable only reads it, so
                // sharing it is harmless. Depths come only from the first algorithm, so the others
                // are expected to use the same depth samples.
                depthTable.Values.AddRange(algorithms.First().PlotDepth);
                if (shearTables != null)
                    shearTables.Add(depthTable);
                if (momentTables != null)
                    momentTables.Add(depthTable);
                // Each algorithm adds two columns to each enabled table; HFAD's two results give
                // depth plus four columns.
                foreach (CHFADAlgorithms algorithm in algorithms)
                {
                    if (shearTables != null)
                    {
                        var uplift = new TableColumn {
                            HeaderFormat = algorithm.UpliftLoadName + "<br />[{0}]",
                            EnglishUnits = "kips",
                            MetricUnits = "kN",
                            FormatString = "{0:0.00}"
                        };
                        var compression = new TableColumn {
                            HeaderFormat = algorithm.CompressionLoadName + "<br />[{0}]",
                            EnglishUnits = "kips",
                            MetricUnits = "kN",
                            FormatString = "{0:0.00}"
                        };
                        uplift.Values.AddRange(algorithm.PlotUpliftShear);
                        compression.Values.AddRange(algorithm.PlotCompressionShear);
                        shearTables.Add(uplift);
                        shearTables.Add(compression);
                    }

                    if (momentTables != null)
                    {
                        var uplift = new TableColumn {
                            HeaderFormat = algorithm.UpliftLoadName + "<br />[{0}]",
                            EnglishUnits = "kip-ft",
                            MetricUnits = "kN-m",
                            FormatString = "{0:0.00}"
                        };
                        var compression = new TableColumn {
                            HeaderFormat = algorithm.CompressionLoadName + "<br />[{0}]",
                            EnglishUnits = "kip-ft",
                            MetricUnits = "kN-m",
                            FormatString = "{0:0.00}"
                        };
                        uplift.Values.AddRange(algorithm.PlotUpliftMoment);
                        compression.Values.AddRange(algorithm.PlotCompressionMoment);
                        momentTables.Add(uplift);
                        momentTables.Add(compression);
                    }
                }

                // Each enabled table is appended after its own page break by AddTable.
                if (shearTables != null)
                    AddTable("Depth / Shear Data", shearTables.ToArray());
                if (momentTables != null)
                    AddTable("Depth / Moment Data", momentTables.ToArray());
            }
        }

        private void AddTFADPlotData()
        {
            // TFAD's axial and shear results are wrapped in an array so the HFAD builder can
            // produce the same two tables.
            AddHFADPlotData(new CHFADAlgorithms[] { m_tfadAlgorithm.Axial, m_tfadAlgorithm.Shear });
        }
        #endregion

        /// <summary>
        /// Set after the first refused click, so the demo message is shown at most once per form.
        /// </summary>
        bool displayedError = false;
        private void docReport_Click(object sender, EventArgs e)
        {
            // The message shows only when the licence check fails; while the check passes,
            // displayedError stays false and nothing is shown.
            if (!displayedError && !AreRestricedFeautresAllowed(@"The document is readonly and cannot be selected in the demo version of TORDERIO Tools", true))
            {
                displayedError = true;
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmReport_Load(object sender, EventArgs e)
        {

        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // The licence check shows its own message and stops here when saving is not allowed.
            if (AreRestricedFeautresAllowed())
            {
                try
                {
                    sfdSaveDocument.Filter = CTxTextControlDocTypes.GetFilters();
                    // A stored default document type moves the dialog's initial filter; an index
                    // of 0 leaves the dialog's default.
                    if (CSettings.Get.DefaultDocType.Index > 0)
                    {
                        sfdSaveDocument.FilterIndex = CSettings.Get.DefaultDocType.Index;
                    }
                    if (sfdSaveDocument.ShowDialog(this) == DialogResult.OK)
                    {
                        // The dialog's FilterIndex is 1-based and is used directly as the index
                        // into AllTypes, so the order of AllTypes must match the order of the
                        // filters from GetFilters.
                        SaveDocument(sfdSaveDocument.FileName, CTxTextControlDocTypes.AllTypes[sfdSaveDocument.FilterIndex]);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, from the dialog or from SaveDocument, is shown as a generic
                    // message, while the full exception goes to the log.
                    MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "An error occured while attempting to save the file.", "Failure", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    logger.Error("An error occured while attempting to save the file. Description: {0}", ex.ToString());
                }
            }
        }

        /// <summary>
        /// Writes the report to the file in the format chosen in the save dialog.
        /// </summary>
        internal void SaveDocument(string fileName, CTxTextControlDocTypes selectedDocumentType)
        {
            // Writes the control's content to the file in the chosen format; FileMode.Create
            // replaces an existing file. For the two Word formats it then opens the file in Word,
            // if Word is installed, and turns the merge fields into plain text.
            logger.Trace("Saving File using Text Control");
            FileStream outStream = new FileStream(fileName, FileMode.Create);
            docReport.Save(outStream, selectedDocumentType.DocumentType);
            outStream.Flush();
            outStream.Close();
            logger.Trace("File saved using Text Control");

            // Only the "Word" and "Word 97-2003" types go through field conversion; other formats
            // are finished once the stream is closed.
            if (selectedDocumentType.Name == "Word" || selectedDocumentType.Name == "Word 97-2003")
            {
                if (CSystemState.WordInstalled)
                {

                    logger.Trace("Converting mergefields in the word document to plain text");
                    COfficeWord word = new COfficeWord();
                    string errorMessage = "";
                    // Open reports failure through its return value and errorMessage. In that case
                    // the error is shown and logged, and the saved file keeps its fields.
                    if (word.Open(fileName, out errorMessage))
                    {
                        try
                        {
                            logger.Trace("Word File opened");
                            // Turns the merge fields into static text so the values stay in the
                            // file outside this program.
                            word.ConvertFieldToText();
                            logger.Trace("Megefield converted to plain text");
                            word.Close();
                            MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "The file was successfully saved.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(string.Format("Error. File was not succesfully save. Description: {0}", ex.ToString()));
                            logger.Error("Error. File was not succesfully save. Description: {0}", ex.ToString());
                        }
                    }
                    else
                    {
                        MessageBox.Show(string.Format("Error. File was not succesfully save. Description: {0}", errorMessage));
                        logger.Error("Error. File was not succesfully save. Description: {0}", errorMessage);
                    }

                    logger.Trace("Process to convert mergefields in the word document to plain text finished");
                }
                else
                {
                    // Without Word the file is still saved, but its merge fields stay fields; the
                    // user and the log get the same warning.
                    MessageBox.Show("Office needs to be installed to finish the word document. Some values might desapear when you try to print the document.");
                    logger.Warn("Office needs to be installed to finish the word document. Some values might desapear when you try to print the document.");
                }
            }
        }

        private bool AreRestricedFeautresAllowed()
        {
            // Uses the standard demo message and appends the help pointer.
            return AreRestricedFeautresAllowed(@"This feature is disabled for the demo version of TORDERIO Tools.", true);
        }

        /// <summary>
        /// Returns true when the active licence is an unlocked demo. Otherwise it shows
        /// messageOnFailure, with a pointer to Help-&gt;About when showHelp is true, and returns
        /// false. Every caller gets the message shown here, so none needs to show its own.
        /// </summary>
        private bool AreRestricedFeautresAllowed(string messageOnFailure, bool showHelp)
        {
            bool result = true;
            if (!CToolControl.ActiveLicense.IsDemoUnlocked)
            {
                result = false;
                if (showHelp)
                {
                    messageOnFailure += "\nPlease refer to the Help->About menu for contact information.";
                }

                MessageBox.Show(CSystemState.getLastOpenTopMostForm(), messageOnFailure, "Feature Disabled", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return result;
        }

        private void frmReport_VisibleChanged(object sender, EventArgs e)
        {
            // The document is read-only unless the licence is a hardware licence or an unlocked
            // demo; the check runs every time the form's visibility changes.
            if (!CToolControl.ActiveLicense.IsHardware && !CToolControl.ActiveLicense.IsDemoUnlocked)
            {
                docReport.EditMode = TXTextControl.EditMode.ReadOnly;
            }
            else
            {
                docReport.EditMode = TXTextControl.EditMode.ReadAndWrite;
            }

            CSystemState.CenterForm(this);
        }

        private void frmReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Undoes the registration made in frmReport_Activated.
            CSystemState.removeFormFromTopMostList(this);
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            // The licence check shows its own message when printing is not allowed.
            if (AreRestricedFeautresAllowed()) 
            {
                try
                {               
                    // The template path is passed as the string argument to Print; what is printed
                    // is the current content of the control.
                    docReport.Print(m_templateFile);
                }
                catch (System.Exception ex)
                {
                    // Any printing exception is reported as a printer installation problem, with
                    // the exception's message appended.
                    string msg = "There is a problem with the printer installation on this machine.  Please contact your System Administrator to resolve the issue.  \r\n\r\nError message: " + ex.Message;
                    MessageBox.Show(CSystemState.getLastOpenTopMostForm(), msg, "Printing error", MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                }
            }
        }

        private void frmReport_Activated(object sender, EventArgs e)
        {
            // Only a form marked TopMost is added to CSystemState's list, which the message boxes
            // above use as their owner through getLastOpenTopMostForm.
            if (this.TopMost)
            {
                CSystemState.addFormToTopMostList(this);
            }
        }

        /// <summary>
        /// Write-only; set it before GenerateReport, since that is where m_IncludePlots is read.
        /// </summary>
        public bool IncludePlots { set { m_IncludePlots = value; } }
    }
}
