/*
 * Runs each analysis window (MFAD, HFAD, TFAD) against a database built in code and checks its
 * results, its messages and what it saves. Every test first calls NewCase, which starts the
 * program, fills a new database and makes the new case active. Open then shows the tool's window,
 * which loads that active case. Run and Concrete drive the window's handlers and read its
 * algorithm object. After the window closes, the tests reload from the database and compare the
 * saved rows with the values the run gave.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TORDERIO;
using TORDERIO.Database;
using Xunit;
using static TORDERIO.Tests.TestProgram;

namespace TORDERIO.Tests
{
    public class AnalysisTests
    {
        /// <summary>
        /// The main window of the latest TestProgram.Start. It is set only in NewCase, so a test
        /// must call NewCase before it calls ReloadDataFromDatabase on it.
        /// </summary>
        private static frmMain main;

        /// <summary>A new database whose active case is a 3 ft drilled shaft (1 ft stick-up) in sand over clay, with
        /// performance criteria and concrete, and the given load cases (shear kips, moment kip-ft, axial kips).</summary>
        private static CCase NewCase(CToolControl.ToolName tool, params double[][] loads)
        {
            main = TestProgram.Start(tool);
            // A new check message holds a run back for this long, so that a user reads it first.
            TORDERIO.Properties.Settings.Default["MinValidationDisplayTime"] = TimeSpan.Zero;
            // Each record is added under the one made just before it (project, structure, case,
            // then the case's parts), so the parents must be added first.
            CProject project = new CProject(false) { Name = "P" };
            CDatabase.AddProject(project);
            CStructure structure = new CStructure(false) { Name = "S" };
            CDatabase.AddStructure(project, structure);
            CCase c = new CCase(false) { Name = "C", DirectEmbedded = PoleType.DrilledShaft };
            CDatabase.AddCase(structure, c);
            CDatabase.AddFoundation(c, new CFoundation(false) { Name = "F", DiameterOfShaft = 3, AboveGround = 1, FoundationPoleType = PoleType.DrilledShaft });
            // With the water 100 ft down, no part of either layer lies below the water table.
            CGeotechnical geo = new CGeotechnical(false) { Name = "G", DepthToWater = 100 };
            // Layer 0 is sand from 0 to 10 ft (friction angle 32, no shear strength). Layer 1 is
            // clay from 10 to 60 ft (no friction angle, shear strength 2).
            geo.Layers[0] = new CGeotechnicalLayer(false) { LayerType = LayerTypes.Soil, DepthToBottomOfLayer = 10, TotalWeight = 115, Pressure = 0.5, FrictionAngle = 32, ShearStrength = 0, RockShearStrength = 0 };
            geo.Layers[1] = new CGeotechnicalLayer(false) { LayerType = LayerTypes.Soil, DepthToBottomOfLayer = 60, TotalWeight = 125, Pressure = 1, FrictionAngle = 0, ShearStrength = 2, RockShearStrength = 0 };
            CDatabase.AddGeotechnical(c, geo, null);
            CLoad load = new CLoad(false) { Name = "L", Version = tool };
            // Each row is {shear, moment, axial}, and row i becomes the layer named "L" + i. The
            // controlling-load test reads these names back.
            for (int i = 0; i < loads.Length; i++)
                load[i] = new CLoadLayer(load, false) { Name = "L" + i, ShearLoad = loads[i][0], Moment = loads[i][1], AxialLoad = loads[i][2] };
            CDatabase.AddLoad(c, load, null);
            CDatabase.AddPerformance(c, new CPerformance(false) { Name = "O", TotalDeflection = 2, TotalRotation = 1, NonrecoverableDeflection = 1, NonrecoverableRotation = 0.5 });
            CDatabase.AddConcrete(c, new CConcrete(false) { Name = "K" });
            // Set last, because the analysis window loads whichever case is active.
            CSystemState.ActiveCaseID = c.CaseID;
            return c;
        }

        /// <summary>MFAD: two load cases; HFAD/TFAD: the four load layers (uplift, compression, uplift, compression).</summary>
        private static CCase NewCase(CToolControl.ToolName tool, double scale = 1)
        {
            // Every value is multiplied by scale. With scale 20, the first MFAD row {10, 50, 5}
            // becomes {200, 1000, 100}.
            double[][] loads = tool == CToolControl.ToolName.MFAD
                ? new[] { new[] { 10.0, 50, 5 }, new[] { 20.0, 100, 5 } }
                : new[] { new[] { 5.0, 20, 30 }, new[] { 5.0, 20, 60 }, new[] { 10.0, 80, 20 }, new[] { 10.0, 80, 40 } };
            return NewCase(tool, loads.Select(l => l.Select(v => v * scale).ToArray()).ToArray());
        }

        /// <summary>
        /// The analysis object the window keeps after a run. Run and Concrete both read it here.
        /// </summary>
        private static CAlgorithms Algorithm(frmAnalysis form) => (CAlgorithms)Get(form, "TORDERIOAlgorithm");

        /// <summary>The active tool's analysis window as frmMain makes it, shown (not modal) so that it loads the case.</summary>
        private static frmAnalysis Open(CToolControl.ToolName tool)
        {
            // The window class follows the tool, in the same order as the tool checks in NewCase
            // and Capacity.
            frmAnalysis form = tool == CToolControl.ToolName.MFAD ? new frmMFADAnalysis() : tool == CToolControl.ToolName.HFAD ? (frmAnalysis)new frmHFADAnalysis() : new frmTFADAnalysis();
            // Show rather than ShowDialog, so the test goes on while the window is open. DoEvents
            // lets the window handle its pending messages, including loading the case, before any
            // field is set.
            form.Show();
            Application.DoEvents();
            Get<TextBox>(form, "txtEngineer").Text = "Engineer";
            return form;
        }

        /// <summary>Runs at the depth; the sender is not the button, so a calculation error would show no message box.</summary>
        private static CAlgorithms Run(frmAnalysis form, double depth)
        {
            // The depth is set in English units, so 12 means 12 ft.
            Get<TextBoxUnitConverter>(form, "tucDepth").ValueEnglish = depth;
            Call(form, "cmdRun_Click", null, EventArgs.Empty);
            // Fails the test at once if the click did not finish a calculation, so later checks
            // never read a half-run algorithm.
            Assert.True(Algorithm(form).EqProcessed);
            return Algorithm(form);
        }

        /// <summary>"Generate Concrete" under the licence a report window needs; the concrete report it then opens is closed again.</summary>
        private static CAlgorithms Concrete(frmAnalysis form)
        {
            // The finally block clears the licence again, so no later test runs with one.
            CToolControl.ActiveLicense = new CLicenseInfo(CToolControl.ActiveTool) { PhysicalKey = CToolControl.PhysicalKey.HardwareBased };
            try
            {
                Click(form, "cmdConcrete");
                // The list is copied first, because disposing a form removes it from
                // Application.OpenForms while the loop would still be walking that collection.
                foreach (Form report in Application.OpenForms.OfType<frmReport>().ToList())
                    report.Dispose();
            }
            finally { CToolControl.ActiveLicense = null; }
            return Algorithm(form);
        }

        /// <summary>
        /// MFAD is judged by moment capacity and the others by vertical capacity. The same split
        /// picks the saved field in the first test.
        /// </summary>
        private static double Capacity(CAlgorithms a) => a is CMFADAlgorithms ? a.ResNominalMoment : a.ResNominalVertical;

        [Theory]
        [InlineData(CToolControl.ToolName.MFAD)]
        [InlineData(CToolControl.ToolName.HFAD)]
        [InlineData(CToolControl.ToolName.TFAD)]
        public void A_run_gives_finite_results_a_deeper_embedment_more_capacity_and_saves_the_output_data(CToolControl.ToolName tool)
        {
            CCase c = NewCase(tool);
            double capacity, ratio, nominalShear;
            using (frmAnalysis form = Open(tool))
            {
                // At 12 ft the default loads must stay under capacity: the load ratio lies
                // strictly between 0 and 1, and there is no "exceeds" message.
                CAlgorithms a = Run(form, 12);
                capacity = Capacity(a);
                ratio = a.LoadRatio;
                Assert.True(capacity > 0 && ratio > 0 && ratio < 1 && a.ResNominalShearLoad > 0 && a.ResDesignMoment > 0);
                Assert.True(new[] { a.ResNominalMoment, a.ResDesignShearLoad, a.ResDesignlVertical }.All(v => !double.IsNaN(v) && !double.IsInfinity(v)));
                Assert.DoesNotContain("exceeds", Get<TextBox>(form, "txtMessage").Text);

                // Going deeper must raise capacity and lower the load ratio. The values from this
                // second run are the ones later compared with the saved output.
                a = Run(form, 20);
                Assert.True(Capacity(a) > capacity && a.LoadRatio < ratio);
                capacity = Capacity(a);
                nominalShear = a.ResNominalShearLoad;
                if (tool == CToolControl.ToolName.TFAD) // one of the shear capacities shown, not a vertical one
                    Assert.Contains(nominalShear, new[] { "tucAssoShearUpliftNominal", "tucAssoShearCompressionNominal", "tucMaxShearUpliftNominal", "tucMaxShearCompressionNominal" }.Select(n => Get<TextBoxUnitConverter>(form, n).ValueEnglish));
                form.Close();
            }

            // Reloading after the window has closed shows what reached the database, not only what
            // is in memory.
            main.ReloadDataFromDatabase();
            CCase saved = CSystemState.CaseCollection[c.CaseID];
            Assert.Equal(20, saved.LastDepthOfEmbedment);
            Assert.Equal(CCase.SequenceState.Calculate, saved.LastCompletedState);
            COutputData output = CSystemState.OutputDataCollection[saved.OutputDataID];
            Assert.Equal(c.CaseID, output.CaseID);
            // The values are compared to 6 decimal places, as stored values may differ from the
            // computed doubles in the last digits.
            Assert.Equal(capacity, tool == CToolControl.ToolName.MFAD ? output.NominalMoment : output.NominalVertical, 6);
            Assert.Equal(nominalShear, output.NominalShear, 6);
        }

        [Theory]
        [InlineData(CToolControl.ToolName.MFAD)]
        [InlineData(CToolControl.ToolName.HFAD)]
        [InlineData(CToolControl.ToolName.TFAD)]
        public void A_load_above_capacity_gives_the_exceeds_design_message(CToolControl.ToolName tool)
        {
            // With every load 20 times the default, the ratio at 12 ft goes above 1.
            NewCase(tool, 20);
            using (frmAnalysis form = Open(tool))
            {
                Assert.True(Run(form, 12).LoadRatio > 1);
                Assert.Contains("Applied Load exceeds design.", Get<TextBox>(form, "txtMessage").Text);
                Assert.Contains(form.DetailedMessage, m => m.Contains("Exceeds Design Capacity"));
            }
        }

        [Fact]
        public void The_controlling_load_is_the_first_one_with_the_largest_load_ratio()
        {
            // L1 and L2 are the same largest load, while L0 and L3 are smaller. Index 1 must win,
            // so a tie keeps the first load rather than the last.
            CCase c = NewCase(CToolControl.ToolName.MFAD, new[] { 10.0, 50, 5 }, new[] { 20.0, 100, 5 }, new[] { 20.0, 100, 5 }, new[] { 5.0, 20, 5 });
            using (frmAnalysis form = Open(CToolControl.ToolName.MFAD))
            {
                CAlgorithms a = Run(form, 12);
                Assert.Equal(1, Get(form, "m_ControllingLoadIndex"));
                Assert.Equal("L1", Get<TextBox>(form, "txtControllingLoad").Text);
                // The saved output records the layer ID of L1 and the moment from this run.
                COutputData output = CSystemState.OutputDataCollection[c.OutputDataID];
                Assert.Equal(c.Load[1].LoadLayerID, output.ControllingLoadLayerID);
                Assert.Equal(a.ResNominalMoment, output.NominalMoment);

                // Each load is loaded and processed in turn to get its own ratio, confirming that
                // L1 really has the largest.
                double[] ratios = Enumerable.Range(0, 4).Select(i => { Call(form, "LoadLoad", i); a.Process(); return a.LoadRatio; }).ToArray();
                Assert.Equal(ratios.Max(), ratios[1]);
                Assert.True(ratios[0] < ratios[1] && ratios[3] < ratios[1]);
            }
        }

        [Theory]
        [InlineData(CToolControl.ToolName.MFAD)]
        [InlineData(CToolControl.ToolName.HFAD)]
        [InlineData(CToolControl.ToolName.TFAD)]
        public void Concrete_design_gives_a_bar_count_and_spacing_for_a_drilled_shaft(CToolControl.ToolName tool)
        {
            NewCase(tool);
            using (frmAnalysis form = Open(tool))
            {
                Run(form, 12);
                CAlgorithms a = Concrete(form);
                Assert.True(a.ResNoBars > 0 && a.ResArea > 0 && a.ResSpacing > 0 && a.ResSpacing < 100 && a.ResMinSpacing > 0);
                // For HFAD, the result combines two child analyses. The steel area reported must
                // be the larger of the two children's areas.
                if (a is CMultiAlgorithms<CHFADAlgorithms> pairs)
                    Assert.Equal(pairs.Max(p => p.ResArea), a.ResArea);
            }
        }

        [Theory]
        [InlineData(CToolControl.ToolName.MFAD, 2)]
        [InlineData(CToolControl.ToolName.HFAD, 1)]
        [InlineData(CToolControl.ToolName.TFAD, 1)]
        public void With_a_dump_folder_set_each_run_and_concrete_design_writes_the_algorithm_as_xml(CToolControl.ToolName tool, int runs)
        {
            // One folder per tool, so the three theory cases never count each other's files.
            string folder = Path.Combine(TestProgram.Folder, "dump-" + tool);
            NewCase(tool);
            TORDERIO.Properties.Settings.Default["AlgorithmDataDump"] = folder;
            try
            {
                using (frmAnalysis form = Open(tool))
                {
                    Run(form, 12);
                    Concrete(form);
                }
            }
            finally
            {
                // Cleared in finally, so a failed run does not leave dumping on for the tests that
                // follow.
                TORDERIO.Properties.Settings.Default["AlgorithmDataDump"] = "";
            }
            // How many analysis dumps to expect comes with each tool's test data.
            Assert.Equal(runs, Directory.GetFiles(folder, "*_Analysis*.xml").Length);
            foreach (string file in Directory.GetFiles(folder))
            {
                XmlDocument doc = new XmlDocument();
                // Load throws on a file that is not XML, so every dumped file must parse.
                doc.Load(file);
                // HFAD's dump is its two children, each with the run's inputs.
                if (tool == CToolControl.ToolName.HFAD)
                    Assert.Equal(new[] { "12", "12" }, doc.DocumentElement.SelectNodes("*/EqDepthOfEmbedment").Cast<XmlNode>().Select(n => n.InnerText));
            }
            // A single concrete design writes exactly one concrete dump.
            Assert.Single(Directory.GetFiles(folder, "*_Concrete.xml"));
        }

        [Fact]
        public void Deleting_output_data_or_a_report_removes_its_row_and_unlinks_the_case()
        {
            CCase c = NewCase(CToolControl.ToolName.MFAD);
            using (frmAnalysis form = Open(CToolControl.ToolName.MFAD))
            {
                Run(form, 12);
                form.Close();
            }
            // The ID is kept because the case's link is cleared by the delete.
            long id = c.OutputDataID;
            // frmMain.DeleteOutputData asks first, then does this.
            Assert.True(CDatabase.DeleteOutputData(CSystemState.OutputDataCollection[id]));

            main.ReloadDataFromDatabase();
            Assert.False(CSystemState.OutputDataCollection.ContainsKey(id));
            // Deleting the output row also sets the case's link back to 0 in the database.
            Assert.Equal(0, CSystemState.CaseCollection[c.CaseID].OutputDataID);

            // A report node is shown for a row of the Reports table, as older files hold.
            var conn = DBHelper.GetConnection();
            // The report row is written with direct SQL on one connection. GetIdentity reads the
            // new row's ID from that same connection.
            conn.Open();
            DBHelper.ExecuteNonQuery(conn, "INSERT INTO Reports (Name, DateRun, Report) VALUES ('R', '2020-01-02 03:04:05', 'text');");
            long reportId = DBHelper.GetIdentity(conn);
            // The update has no WHERE clause, so it sets every case. The new database holds only
            // this one case.
            DBHelper.ExecuteNonQuery(conn, "UPDATE Cases SET ReportsID = ?;", new KeyValuePair<string, object>("@ReportsID", reportId));
            conn.Close();
            // Reloading here is needed for the report to appear in ReportCollection and for c to
            // carry its ReportsID.
            main.ReloadDataFromDatabase();
            c = CSystemState.CaseCollection[c.CaseID];
            Assert.Equal(reportId, c.ReportsID);
            // frmMain.DeleteReport asks first, then does this.
            Assert.True(CDatabase.DeleteReport(ref c, CSystemState.ReportCollection[reportId]));
            Assert.Equal(0, c.ReportsID);

            // A second reload checks that the report row is gone and the case's link is 0 in the
            // database too.
            main.ReloadDataFromDatabase();
            Assert.False(CSystemState.ReportCollection.ContainsKey(reportId));
            Assert.Equal(0, CSystemState.CaseCollection[c.CaseID].ReportsID);
        }
    }
}
