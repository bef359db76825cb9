/*
 * Runs a small analysis for each tool and checks that the plot window draws that analysis's own
 * results. NewActiveCase saves foundation, soil, load and performance sections and a case built
 * from them, then makes that case active. Run opens the tool's analysis window and clicks Run, and
 * Plots then opens the plot window on that window's case and algorithm. Chart series and
 * constant-line markers are compared with the algorithm's plot arrays, and each chart must have
 * been written as a JPEG in the temporary chart folder. Saved chart appearance and the markers
 * dialog are covered too, and the unit setting is restored in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using Nevron.Serialization;
using TORDERIO;
using Xunit;
using static TORDERIO.Tests.TestProgram;

namespace TORDERIO.Tests
{
    public class PlotTests
    {
        /// <summary>A drilled shaft in one clay layer, with the tool's load cases, saved and set active.</summary>
        private static void NewActiveCase(CToolControl.ToolName tool)
        {
            TestProgram.Start(tool);
            // One soil layer reaching 50, deeper than the 12 of embedment, with water at 40.
            CFoundation foundation = new CFoundation(false) { Name = "Shaft", DiameterOfShaft = 3, AboveGround = 1, DepthOfEmbedment = 12, FoundationPoleType = PoleType.DrilledShaft };
            CGeotechnical geotechnical = new CGeotechnical(false) { Name = "Clay", DepthToWater = 40 };
            geotechnical.Layers[0] = new CGeotechnicalLayer(false) { LayerType = LayerTypes.Soil, DepthToBottomOfLayer = 50, TotalWeight = 120, Pressure = 1.5, FrictionAngle = 0, ShearStrength = 2, AdhesionFactor = 0.5, RockShearStrength = 0 };
            // MFAD: every case is run; HFAD/TFAD: max axial uplift, max axial compression, max moment (shear) uplift, compression.
            double[][] cases = tool == CToolControl.ToolName.MFAD
                ? new[] { new[] { 5.0, 60, 20 }, new[] { 8.0, 100, 25 } }
                : new[] { new[] { 5.0, 60, 40 }, new[] { 6.0, 70, 60 }, new[] { 8.0, 120, 30 }, new[] { 9.0, 130, 50 } };
            CLoad load = new CLoad(false) { Name = "Line" };
            // Each row is shear, moment, axial, stored as case i.
            for (int i = 0; i < cases.Length; i++)
                load[i] = new CLoadLayer(load, false) { Name = "Case " + i, ShearLoad = cases[i][0], Moment = cases[i][1], AxialLoad = cases[i][2] };
            CPerformance performance = new CPerformance(false) { Name = "Limits", TotalDeflection = 2, TotalRotation = 1, NonrecoverableDeflection = 1, NonrecoverableRotation = 0.5 };
            // Every section must save successfully before AddCase, and ActiveCaseID then selects
            // the new case.
            foreach (CFADDataSection section in new CFADDataSection[] { foundation, geotechnical, load, performance })
                Assert.True(section.SaveToDatabase());
            CCase pole = new CCase(false) { Name = "Pole", DirectEmbedded = PoleType.DrilledShaft, Foundation = foundation, Geotechnical = geotechnical, Load = load, Performance = performance };
            Assert.True(CDatabase.AddCase(pole));
            CSystemState.ActiveCaseID = pole.CaseID;
        }

        /// <summary>The analysis window as frmMain opens it for the active case, after Run.</summary>
        private static frmAnalysis Run(CToolControl.ToolName tool)
        {
            NewActiveCase(tool);
            frmAnalysis analysis = tool == CToolControl.ToolName.MFAD ? new frmMFADAnalysis()
                : tool == CToolControl.ToolName.HFAD ? (frmAnalysis)new frmHFADAnalysis() : new frmTFADAnalysis();
            CSettings.Get.EngineerName = "Tester";
            analysis.Show();
            Application.DoEvents();
            // The window refuses a run while its freshly shown messages are new.
            System.Threading.Thread.Sleep(TORDERIO.Properties.Settings.Default.MinValidationDisplayTime);
            Button run = Get<Button>(analysis, "cmdRun");
            // Run is called through its handler; a successful run must enable Plot.
            Call(analysis, "cmdRun_Click", run, EventArgs.Empty);
            Assert.True(Get<Button>(analysis, "cmdPlot").Enabled);
            return analysis;
        }

        /// <summary>What "Generate Plot" opens (cmdPlot_Click without its ShowDialog).</summary>
        private static frmPlots Plots(frmAnalysis analysis)
        {
            // Built from the same case and algorithm object the analysis used, so its charts can
            // be compared with that algorithm's arrays.
            frmPlots plots = new frmPlots(Get<CCase>(analysis, "m_ActiveCase"), Get<CAlgorithms>(analysis, "TORDERIOAlgorithm"));
            plots.Show();
            Application.DoEvents();
            return plots;
        }

        private static NChart Chart(frmPlots plots, string name) => Get<NChartControl>(plots, name).Charts[0];

        private static void AssertPoints(NChart chart, int index, IEnumerable<double> y, IEnumerable<double> x)
        {
            // Values hold the depths and XValues the plotted quantity, both compared element by
            // element in order.
            NLineSeries series = (NLineSeries)chart.Series[index];
            Assert.Equal(y.ToArray(), series.Values.ToArray());
            Assert.Equal(x.ToArray(), series.XValues.ToArray());
        }

        /// <summary>Value of the constant line whose text starts with the label (null: none).</summary>
        private static double? Marker(NChart chart, StandardAxis axis, string label)
        {
            // The label must be followed by " (", so a longer label sharing the same start does
            // not match.
            NAxisConstLine line = chart.Axis(axis).ConstLines.FirstOrDefault(c => c.Text.StartsWith(label + " ("));
            return line?.Value;
        }

        private static void AssertJpegs(frmPlots plots, params string[] charts)
        {
            foreach (string name in charts)
            {
                // Each chart control's Tag holds the path of the JPEG it was written to.
                string file = (string)Get<NChartControl>(plots, name).Tag;
                Assert.True(File.Exists(file), name);
                Assert.StartsWith(CUtil.GetTempChartDirectory(), file);
                // The first byte must be FF and the second D8, the JPEG start-of-image marker; the
                // shift puts the second byte high, giving 0xD8FF.
                using (FileStream s = File.OpenRead(file)) Assert.Equal(0xD8FF, s.ReadByte() | s.ReadByte() << 8);
            }
        }

        [Fact]
        public void Mfad_plots_show_the_controlling_load_in_metric_with_its_markers_and_are_written_as_jpegs()
        {
            MeasurementUnits units = CSettings.Get.Units;
            // Metric switches the charts to m, mm, kN and the like; expected arrays are the
            // algorithm's values run through the same UnitConverter.
            CSettings.Get.Units = MeasurementUnits.Metric;
            try
            {
                using (frmAnalysis analysis = Run(CToolControl.ToolName.MFAD))
                using (frmPlots plots = Plots(analysis))
                {
                    CMFADAlgorithms a = Get<CMFADAlgorithms>(analysis, "TORDERIOAlgorithm");
                    Func<IEnumerable<double>, string, string, IEnumerable<double>> m = (v, from, to) => v.Select(d => UnitConverter.convert(d, from, to));
                    IEnumerable<double> depth = m(a.PlotDepth, "ft", "m");
                    Assert.NotEmpty(a.PlotDepth);
                    AssertPoints(Chart(plots, "chartDeflection_Nevron"), 0, depth, m(a.PlotDeflection, "in", "mm"));
                    AssertPoints(Chart(plots, "chartShear_Nevron"), 0, depth, m(a.PlotShear, "kips", "kN"));
                    AssertPoints(Chart(plots, "chartMoment_Nevron"), 0, depth, m(a.PlotMoment, "kip-ft", "kN-m"));
                    AssertPoints(Chart(plots, "chartPressure_Nevron"), 0, depth, m(a.PlotLateralPressure, "ksf", "kPa"));
                    // Moment (p[1]) against displacement (p[0]), here in cm rather than the mm of
                    // the deflection chart.
                    AssertPoints(Chart(plots, "chartDetailedPerformance_Nevron"), 0, m(a.DetailedPerformance.Select(p => p[1]), "kip-ft", "kN-m"), m(a.DetailedPerformance.Select(p => p[0]), "in", "cm"));

                    Assert.Equal(UnitConverter.convert(a.PointOfRotation, "ft", "m"), Marker(Chart(plots, "chartDeflection_Nevron"), StandardAxis.PrimaryY, "Point of Rotation"));
                    Assert.Equal(UnitConverter.convert(a.PlotMoment.Max(), "kip-ft", "kN-m"), Marker(Chart(plots, "chartMoment_Nevron"), StandardAxis.PrimaryX, "Maximum Moment"));
                    Assert.Equal(UnitConverter.convert(a.PlotLateralPressure.Max(), "ksf", "kPa"), Marker(Chart(plots, "chartPressure_Nevron"), StandardAxis.PrimaryX, "Maximum Lateral Pressure"));
                    NChart performance = Chart(plots, "chartDetailedPerformance_Nevron");
                    // The Design Capacity marker sits at 0.63 times the nominal moment.
                    Assert.Equal(UnitConverter.convert(a.ResNominalMoment * 0.63, "kip-ft", "kN-m"), Marker(performance, StandardAxis.PrimaryY, "Design Capacity"));
                    Assert.Equal(UnitConverter.convert(a.ResActualTotalDisplacement, "in", "cm"), Marker(performance, StandardAxis.PrimaryX, "Total Displacement"));
                    Assert.Equal("Depth [m]", Chart(plots, "chartShear_Nevron").Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text);

                    AssertJpegs(plots, "chartDeflection_Nevron", "chartShear_Nevron", "chartMoment_Nevron", "chartPressure_Nevron", "chartDetailedPerformance_Nevron");
                    // The markers button is hidden for MFAD.
                    Assert.False(Get<Button>(plots, "cmdMarkers").Visible);

                    // The appearance "Chart Properties" saves beside the database (cmdChartEditor_Click after its editor) is loaded next time.
                    NChartControl chart = Get<NChartControl>(plots, "chartMoment_Nevron");
                    // The style file is named for tool and chart and sits beside the database; a
                    // new plot window must load Khaki from it, and deleting it afterwards lets
                    // later windows start from defaults.
                    string style = Path.Combine(Path.GetDirectoryName(CSettings.Get.DBPath), "MFAD_Moment.xml");
                    chart.BackColor = Color.Khaki;
                    chart.Serializer.SaveControlStateToFile(style, PersistencyFormat.Xml, new NAppearanceSerializationFilter());
                    using (frmPlots again = Plots(analysis))
                        Assert.Equal(Color.Khaki, Get<NChartControl>(again, "chartMoment_Nevron").BackColor);
                    File.Delete(style);

                    // Once plotted (cmdPlot_Click past its dialog), a re-run writes the plots again without the window.
                    Call(analysis, "cmdPlot_Click", null, EventArgs.Empty);
                    // GetLastImageGuid changes whenever plots are written, so a new value after
                    // Run shows they were written again.
                    Guid plotted = CUtil.GetLastImageGuid();
                    Call(analysis, "cmdRun_Click", null, EventArgs.Empty);
                    Assert.NotEqual(plotted, CUtil.GetLastImageGuid());
                    Assert.True(File.Exists(Path.Combine(CUtil.GetTempChartDirectory(), CUtil.GetImageName("PerformanceChart") + ".jpg")));

                    // Generate Plot after a load-case window was finalized (frmLoad leaves it to the collector): Mono's
                    // browser engine is then shut down for this window's message view, which the dialog disables.
                    new frmLoadLayer((frmLoad)CSystemState.MainForm.dlgLoad).Dispose();
                    // Exactly one message box, captioned Plots, must be closed during the click.
                    Assert.Equal(new[] { "Plots" }, ClosingBoxes(() => Click(analysis, "cmdPlot")));
                }
            }
            finally
            {
                // Restores the unit setting, even when an assertion failed.
                CSettings.Get.Units = units;
            }
        }

        [Theory]
        [InlineData(CToolControl.ToolName.HFAD)]
        [InlineData(CToolControl.ToolName.TFAD)]
        public void Hfad_and_tfad_plots_show_each_load_case_with_markers_the_markers_dialog_changes(CToolControl.ToolName tool)
        {
            using (frmAnalysis analysis = Run(tool))
            using (frmPlots plots = Plots(analysis))
            {
                CAlgorithms algorithm = Get<CAlgorithms>(analysis, "TORDERIOAlgorithm");
                // TFAD holds an axial and a shear algorithm and HFAD a list of them; each has an
                // uplift and a compression curve, so two of them give four series per chart.
                List<CHFADAlgorithms> pairs = algorithm is CTFADAlgorithms t ? new List<CHFADAlgorithms> { t.Axial, t.Shear } : ((CMultiAlgorithms<CHFADAlgorithms>)algorithm).ToList();
                NChart shear = Chart(plots, "chartShear_Nevron"), moment = Chart(plots, "chartMoment_Nevron");
                Assert.Equal(4, shear.Series.Count);
                Assert.Equal(4, moment.Series.Count);
                for (int i = 0; i < 2; i++)
                {
                    CHFADAlgorithms a = pairs[i];
                    // Series 2i is the uplift curve and 2i+1 the compression curve; for i = 1
                    // these are series 2 and 3.
                    AssertPoints(shear, 2 * i, a.PlotDepth, a.PlotUpliftShear);
                    AssertPoints(shear, 2 * i + 1, a.PlotDepth, a.PlotCompressionShear);
                    AssertPoints(moment, 2 * i, a.PlotDepth, a.PlotUpliftMoment);
                    AssertPoints(moment, 2 * i + 1, a.PlotDepth, a.PlotCompressionMoment);
                    Assert.Equal(a.UpliftLoadName, shear.Series[2 * i].Name);
                    // A marker for each visible curve, at its minimum shear / maximum moment.
                    Assert.Equal(a.UpliftShearMarkerVisible ? a.PlotUpliftShear.Min() : (double?)null, Marker(shear, StandardAxis.PrimaryX, a.UpliftLoadName));
                    Assert.Equal(a.CompressionMomentMarkerVisible ? a.PlotCompressionMoment.Max() : (double?)null, Marker(moment, StandardAxis.PrimaryX, a.CompressionLoadName));
                }
                // At least one shear marker must be visible before the dialog hides them.
                Assert.Contains(pairs, a => a.UpliftShearMarkerVisible || a.CompressionShearMarkerVisible);
                TabControl tabs = Get<TabControl>(plots, "tabControlPlots");
                Assert.Equal(new[] { "tabPageShear", "tabPageMoment" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.True(tabs.TabPages[0].Visible);
                AssertJpegs(plots, "chartShear_Nevron", "chartMoment_Nevron");

                // Markers dialog on the shear tab: hide every marker but the first curve's, placed at the top left.
                using (FrmPlots_Markers markers = new FrmPlots_Markers(algorithm, CHFADAlgorithms.ForceType.Shear))
                {
                    DataGridView grid = Get<DataGridView>(markers, "dataGridView_Data");
                    DataGridViewComboBoxColumn visible = (DataGridViewComboBoxColumn)grid.Columns[1], location = (DataGridViewComboBoxColumn)grid.Columns[2];
                    // One row per curve, in series order, so row 3 is the second algorithm's
                    // compression case.
                    Assert.Equal(pairs[1].CompressionLoadName, grid[0, 3].Value);
                    // Column 1 sets visibility, item 1 for row 0 and item 0 for the others; column
                    // 2 sets location, item 2 for row 0, found below as TopLeft.
                    for (int row = 0; row < 4; row++) grid[1, row].Value = visible.Items[row == 0 ? 1 : 0];
                    grid[2, 0].Value = location.Items[2];
                    Call(markers, "cmdOk_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, markers.DialogResult);
                }
                // What cmdMarkers_Click does on OK.
                Set(plots, "MarkersHaveBeenPersonalized", true);
                // With markers personalized, reloading the charts applies the dialog's choices.
                if (tool == CToolControl.ToolName.HFAD) plots.loadChartsHFAD(); else plots.loadChartsTFAD();

                // Lines with empty text are left out; only the first curve's marker may remain, at
                // its minimum shear and top left, with all four series still drawn.
                List<NAxisConstLine> lines = shear.Axis(StandardAxis.PrimaryX).ConstLines.Where(c => c.Text != "").ToList();
                Assert.Single(lines);
                Assert.Equal(pairs[0].PlotUpliftShear.Min(), lines[0].Value);
                Assert.Equal(System.Drawing.ContentAlignment.TopLeft, lines[0].TextAlignment);
                Assert.Equal(4, shear.Series.Count);
            }
        }
    }
}
