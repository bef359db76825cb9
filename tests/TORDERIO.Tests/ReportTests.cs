/*
 * Checks that each tool's analysis window produces a report whose merge fields, tables and saved
 * files carry the case built here and its results. Analyse starts the main window for a tool
 * through TestProgram and fills a new database with one project, structure and case, plus its
 * foundation, soil, loads, performance, concrete and, for an embedded pole, backfill. It then runs
 * the analysis and returns the shown window. Report clicks a button of that window and picks up
 * the newest report window it owns. Fields and Rows read that report, and Close clears the licence
 * and closes the windows in each test's finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using TORDERIO;
using Xunit;
using static TORDERIO.Tests.TestProgram;

namespace TORDERIO.Tests
{
    public class ReportTests
    {
        /// <summary>A new database whose active case is a 3 ft pole or shaft in sand over clay with the tool's loads
        /// (shear, moment, axial); the case is analysed at 20 ft in the tool's analysis window, which is returned shown.</summary>
        private static frmAnalysis Analyse(CToolControl.ToolName tool, PoleType pole)
        {
            // Each call opens a newly named database, so every test starts from empty data.
            TestProgram.Start(tool);
            Properties.Settings.Default["MinValidationDisplayTime"] = TimeSpan.Zero;
            CProject project = new CProject(false) { Name = "Proj1" };
            CDatabase.AddProject(project);
            CStructure structure = new CStructure(false) { Name = "Struct1" };
            CDatabase.AddStructure(project, structure);
            CCase c = new CCase(false) { Name = "Case1", DirectEmbedded = pole };
            CDatabase.AddCase(structure, c);
            // A 3 ft shaft with 1 ft above ground and 20 ft embedded. The pole type is set on both
            // the case and the foundation. The report test expects the 1 ft back as the Stickup
            // field of a drilled shaft.
            CDatabase.AddFoundation(c, new CFoundation(false) { Name = "Found1", DiameterOfShaft = 3, AboveGround = 1, DepthOfEmbedment = 20, FoundationPoleType = pole });
            CGeotechnical geo = new CGeotechnical(false) { Name = "Geo1", DepthToWater = 100 };
            // Sand from the surface to 10 ft (friction angle 32, no shear strength); the water
            // depth of 100 ft lies below both layers.
            geo.Layers[0] = new CGeotechnicalLayer(false) { LayerType = LayerTypes.Soil, DepthToBottomOfLayer = 10, TotalWeight = 115, Pressure = 0.5, FrictionAngle = 32, ShearStrength = 0, RockShearStrength = 0 };
            // Clay from 10 ft to 60 ft, with friction angle 0 and shear strength 2.
            geo.Layers[1] = new CGeotechnicalLayer(false) { LayerType = LayerTypes.Soil, DepthToBottomOfLayer = 60, TotalWeight = 125, Pressure = 1, FrictionAngle = 0, ShearStrength = 2, RockShearStrength = 0 };
            CDatabase.AddGeotechnical(c, geo, null);
            // Each row is shear, moment, axial. MFAD gets two load cases and the other tools four,
            // which sets the Load table row counts checked later: 2 + header = 3 and 4 + header =
            // 5.
            double[][] loads = tool == CToolControl.ToolName.MFAD ? new[] { new[] { 10.0, 50, 5 }, new[] { 20.0, 100, 5 } }
                : new[] { new[] { 5.0, 20, 30 }, new[] { 5.0, 20, 60 }, new[] { 10.0, 80, 20 }, new[] { 10.0, 80, 40 } };
            CLoad load = new CLoad(false) { Name = "Load1", Version = tool };
            for (int i = 0; i < loads.Length; i++)
                load[i] = new CLoadLayer(load, false) { Name = "LC" + i, ShearLoad = loads[i][0], Moment = tool == CToolControl.ToolName.TFAD ? 0 : loads[i][1], AxialLoad = loads[i][2] };
            CDatabase.AddLoad(c, load, null);
            CDatabase.AddPerformance(c, new CPerformance(false) { Name = "Perf1", TotalDeflection = 2, TotalRotation = 1, NonrecoverableDeflection = 1, NonrecoverableRotation = 0.5 });
            // Only a direct-embedded pole gets backfill.
            if (pole == PoleType.DirectEmbeddedPole)
                CDatabase.AddBackfill(c, new CBackfill(false) { Name = "Back1", AnnulusThickness = 0.5, TotalUnitWeight = 110, Pressuremeter = 1, FrictionAngle = 30, ShearStrength = 0 });
            CDatabase.AddConcrete(c, new CConcrete(false) { Name = "Conc1" });
            // The case is made active and a hardware-based licence is set before the window is
            // created. The demo-licence test replaces this licence only after the analysis has
            // run.
            CSystemState.ActiveCaseID = c.CaseID;
            CToolControl.ActiveLicense = new CLicenseInfo(tool) { PhysicalKey = CToolControl.PhysicalKey.HardwareBased };

            // Any tool other than MFAD or HFAD gets the TFAD window.
            frmAnalysis form = tool == CToolControl.ToolName.MFAD ? new frmMFADAnalysis() : tool == CToolControl.ToolName.HFAD ? new frmHFADAnalysis() : (frmAnalysis)new frmTFADAnalysis();
            form.Show();
            // Lets the shown window handle its pending messages before its fields are filled.
            Application.DoEvents();
            Get<TextBox>(form, "txtEngineer").Text = "Eng1";
            // The 20 ft analysis depth comes back in the report's Depth field as "20".
            Get<TextBoxUnitConverter>(form, "tucDepth").ValueEnglish = 20;
            Click(form, "cmdRun");
            return form;
        }

        /// <summary>The analysis window's report button, then the report window it opened.</summary>
        private static frmReport Report(frmAnalysis form, string button)
        {
            // Last picks the newest report window, because the concrete test opens two reports
            // from the same analysis window.
            Click(form, button);
            return form.OwnedForms.OfType<frmReport>().Last();
        }

        /// <summary>
        /// Maps merge field names to their text. A name used by several fields keeps the first
        /// field's text, so duplicate names don't make ToDictionary throw.
        /// </summary>
        private static Dictionary<string, string> Fields(frmReport report) =>
            Get<MergeFieldCollection>(report, "MergeFields").Cast<MergeField>()
                .GroupBy(f => f.MergeFieldName).ToDictionary(g => g.Key, g => g.First().Text);

        /// <summary>
        /// The table id's enum value is used as a zero-based position in the document's tables, so
        /// a member worth 2 picks the third table.
        /// </summary>
        private static int Rows(frmReport report, Enum table) =>
            report.docReport.Tables.Cast<TXTextControl.Table>().ElementAt(Convert.ToInt32(table)).Rows.Count;

        private static void Close(params Form[] forms)
        {
            // Clears the licence that Analyse or a test set, so it does not carry over to the next
            // test.
            CToolControl.ActiveLicense = null;
            // Reversed, so report windows close before the analysis window that owns them.
            foreach (Form form in forms.Reverse()) { form.Close(); form.Dispose(); }
        }

        /// <summary>
        /// Five cases: MFAD and HFAD with both pole types, and TFAD with a drilled shaft only.
        /// </summary>
        public static IEnumerable<object[]> Kinds => new[]
        {
            new object[] { CToolControl.ToolName.MFAD, PoleType.DrilledShaft }, new object[] { CToolControl.ToolName.MFAD, PoleType.DirectEmbeddedPole },
            new object[] { CToolControl.ToolName.HFAD, PoleType.DrilledShaft }, new object[] { CToolControl.ToolName.HFAD, PoleType.DirectEmbeddedPole },
            new object[] { CToolControl.ToolName.TFAD, PoleType.DrilledShaft },
        };

        [Theory]
        [MemberData(nameof(Kinds))]
        public void Report_holds_the_case_and_the_analysis_and_saves_as_text_HTML_and_Word(CToolControl.ToolName tool, PoleType pole)
        {
            frmAnalysis form = Analyse(tool, pole);
            frmReport report = Report(form, "cmdReport");
            try
            {
                CAlgorithms a = Get<CAlgorithms>(form, "TORDERIOAlgorithm");
                Dictionary<string, string> fields = Fields(report);
                string[] values = { "Proj1", "Struct1", "Case1", "Found1", "Geo1", "Eng1", "LC0", "LC1" };
                // The expected result, formatted to two decimals. For HFAD it is read from the
                // first entry of the multi-algorithm.
                string result = tool == CToolControl.ToolName.MFAD ? a.ResNominalMoment.ToString("0.00")
                    : tool == CToolControl.ToolName.HFAD ? ((CMultiAlgorithms<CHFADAlgorithms>)a)[0].DisplayMomentUplift.ToString("0.00")
                    : ((CTFADAlgorithms)a).NominalAxialUpliftForAxial.ToString("0.00");
                // The merge field that must show that result for each tool.
                string resultField = tool == CToolControl.ToolName.MFAD ? "NominalMoment" : tool == CToolControl.ToolName.HFAD ? "MaxUpliftMomentGroundline" : "NominalAxialUpliftForAxial";

                // More than 40 distinct field names, and none left as a «placeholder», "***" or
                // NaN.
                Assert.True(fields.Count > 40);
                Assert.Empty(fields.Where(f => f.Value.Contains("«") || f.Value == "***" || f.Value.Contains("NaN")));
                // Compares the names given in Analyse, the depth and the result, field by field,
                // in this order.
                Assert.Equal(new[] { "Proj1", "Struct1", "Case1", "Found1", "Geo1", "Eng1", "20", result },
                    new[] { "ProjectName", "StructureName", "CaseName", "FoundationName", "GeotechnicalName", "ResponsibleEngineer", "Depth", resultField }.Select(n => fields[n]));
                // A drilled shaft shows its 1 ft in Stickup; a direct-embedded pole shows "0" in
                // AboveGround.
                Assert.Equal(pole == PoleType.DrilledShaft ? "1" : "0", fields[pole == PoleType.DrilledShaft ? "Stickup" : "AboveGround"]);

                // One row a layer and a load under the header row.
                bool embedded = pole == PoleType.DirectEmbeddedPole;
                if (tool == CToolControl.ToolName.MFAD)
                {
                    Assert.Equal(3, Rows(report, embedded ? (Enum)frmReport.MFADDirectEmbeddedTableIDs.GeoLayers : frmReport.MFADDrilledTableIDs.GeoLayers));
                    Assert.Equal(3, Rows(report, embedded ? (Enum)frmReport.MFADDirectEmbeddedTableIDs.Load : frmReport.MFADDrilledTableIDs.Load));
                    // The capacity summary also has three rows, like the two-case load table.
                    Assert.Equal(3, Rows(report, embedded ? (Enum)frmReport.MFADDirectEmbeddedTableIDs.SummaryCapacity : frmReport.MFADDrilledTableIDs.SummaryCapacity));
                }
                else
                {
                    // TFAD reports are read through the HFAD table ids too.
                    Assert.Equal(3, Rows(report, embedded ? (Enum)frmReport.HFADDirectEmbeddedTableIDs.GeoLayers : frmReport.HFADDrilledTableIDs.GeoLayers));
                    // Four load cases + header = 5.
                    Assert.Equal(5, Rows(report, embedded ? (Enum)frmReport.HFADDirectEmbeddedTableIDs.Load : frmReport.HFADDrilledTableIDs.Load));
                }

                // A fresh folder for each run keeps the three saved files of one theory case apart
                // from another's.
                string folder = Path.Combine(TestProgram.Folder, "report-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                var saved = new Dictionary<string, string>();
                foreach (string kind in new[] { "Plain Text", "HTML", "Word" })
                {
                    string path = Path.Combine(folder, kind);
                    // Saves in the document type named by kind. ClosingBoxes answers and records
                    // any message box: only the Word save shows one, "Success".
                    List<string> boxes = ClosingBoxes(() => report.SaveDocument(path, CTxTextControlDocTypes.AllTypes.Single(t => t.Name == kind)));
                    Assert.Equal(kind == "Word" ? new[] { "Success" } : new string[0], boxes);
                    if (kind == "Word")
                        using (WordprocessingDocument word = WordprocessingDocument.Open(path, false))
                        {
                            // Word turned the merge fields into their text.
                            Assert.Empty(word.MainDocumentPart.Document.Descendants<DocumentFormat.OpenXml.Wordprocessing.SimpleField>());
                            // A Word file is a zip package, so its text is gathered paragraph by
                            // paragraph instead of read as a file.
                            saved[kind] = string.Join("\n", word.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText));
                        }
                    else
                        saved[kind] = File.ReadAllText(path);
                }
                foreach (string text in saved.Values)
                {
                    // Every format must hold all the names, the load case names and the result.
                    Assert.All(values.Concat(new[] { result }), v => Assert.Contains(v, text));
                    Assert.DoesNotContain("«", text);
                }
            }
            finally { Close(form, report); }
        }

        [Theory]
        [InlineData(CToolControl.ToolName.MFAD)]
        [InlineData(CToolControl.ToolName.HFAD)]
        [InlineData(CToolControl.ToolName.TFAD)]
        public void Concrete_report_holds_the_bar_count_of_the_design(CToolControl.ToolName tool)
        {
            frmAnalysis form = Analyse(tool, PoleType.DrilledShaft);
            // The main report is opened first and closed with the rest. The concrete report is
            // then the last owned report that Report returns.
            frmReport first = Report(form, "cmdReport");
            frmReport report = Report(form, "cmdConcrete");
            try
            {
                CAlgorithms a = Get<CAlgorithms>(form, "TORDERIOAlgorithm");
                Dictionary<string, string> fields = Fields(report);
                Assert.Empty(fields.Where(f => f.Value.Contains("«") || f.Value == "***" || f.Value.Contains("NaN")));
                Assert.Equal("Case1", fields["CaseName"]);
                // MFAD has a single bar count; the other tools give separate uplift and
                // compression counts through IDualAlgorithms.
                if (tool == CToolControl.ToolName.MFAD)
                    Assert.Equal(a.ResNoBars.ToString(), fields["NoBars"]);
                else
                {
                    var dual = (IDualAlgorithms)a;
                    Assert.Equal(new[] { dual.ResNoBarsUplift.ToString(), dual.ResNoBarsCompression.ToString() }, new[] { fields["UpliftNoBars"], fields["CompressionNoBars"] });
                }
                Assert.Contains("Tie Bar", report.docReport.Text);
            }
            finally { Close(form, first, report); }
        }

        [Fact]
        public void Report_settings_add_the_chosen_data_tables_and_plots()
        {
            frmAnalysis form = Analyse(CToolControl.ToolName.MFAD, PoleType.DrilledShaft);
            using (frmReportOptions options = new frmReportOptions())
            {
                // In the dialog's one table layout, every box labelled "Table" and every box in
                // row 1 is checked, and the rest are cleared. This yields the shear table and
                // chart without the moment chart, as asserted below.
                foreach (CheckBox box in options.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<CheckBox>())
                    box.Checked = box.Text == "Table" || ((TableLayoutPanel)box.Parent).GetRow(box) == 1;
                // The OK handler stores the options in CSettings and writes settings.xml, which
                // the next two lines check.
                Click(options, "cmdOK");
            }
            Assert.True(CSettings.Get.ReportOptions.ShearTable && CSettings.Get.ReportOptions.ShearChart && !CSettings.Get.ReportOptions.MomentChart);
            Assert.Contains("<ShearChart>true</ShearChart>", File.ReadAllText(Path.Combine(TestProgram.Folder, "settings.xml")));
            Get<CheckBox>(form, "chkPlots").Checked = true;
            // Runs the plot handler as the window does itself, with no sender.
            Click(form, "cmdPlot", false);
            frmReport report = Report(form, "cmdReport");
            try
            {
                // The shear chart, then the depth table (one row a depth) and the groundline table.
                Assert.Equal(1, report.docReport.Images.Count);
                Assert.Contains("Depth / Deflection / Shear / Moment / Lateral Pressure", report.docReport.Text);
                // One header row plus a row for each PlotDepth entry.
                Assert.Equal(1 + Get<CAlgorithms>(form, "TORDERIOAlgorithm").PlotDepth.Count, Rows(report, frmReport.MFADDrilledTableIDs.MaxTables));
                // The depth table sits at position MaxTables, and the groundline table follows it,
                // so the count is MaxTables + 2.
                Assert.Equal((int)frmReport.MFADDrilledTableIDs.MaxTables + 2, report.docReport.Tables.Cast<TXTextControl.Table>().Count());
            }
            finally { CSettings.Get.ReportOptions = new CReportOptions(); Close(form, report); }
        }

        [Fact]
        public void Demo_licence_keeps_the_report_read_only_and_refuses_Save_and_Print()
        {
            frmAnalysis form = Analyse(CToolControl.ToolName.MFAD, PoleType.DrilledShaft);
            // The software-based licence is swapped in after the analysis, so only the report sees
            // it.
            CToolControl.ActiveLicense = new CLicenseInfo(CToolControl.ToolName.MFAD) { KeyID = 7, PhysicalKey = CToolControl.PhysicalKey.SoftwareBased };
            frmReport report = Report(form, "cmdReport");
            try
            {
                Assert.Equal(TXTextControl.EditMode.ReadOnly, report.docReport.EditMode);
                // One "Feature Disabled" box for Save, then one for Print, in click order.
                Assert.Equal(new[] { "Feature Disabled", "Feature Disabled" }, ClosingBoxes(() => { Click(report, "cmdSave"); Click(report, "cmdPrint"); }));
            }
            finally { Close(form, report); }
        }
    }
}
