/*
 * Shows analysis results as charts in a tabbed dialog and writes them out as JPEG images. On load,
 * GeneratePlots resets every depth axis to an inverted linear scale and then dispatches on the
 * active tool. The MFAD path fills the deflection, pressure, shear, moment and moment/displacement
 * charts from one result object. The HFAD and TFAD paths plot uplift and compression series from
 * one or more CHFADAlgorithms on the shear and moment charts only. For HFAD and TFAD, marker
 * values that would sit closer than a legend font height are grouped into clusters, and only the
 * smallest value per cluster keeps its marker, unless the user has set markers in
 * FrmPlots_Markers. SelectedNevronChart tracks the chart on the current tab, so the chart editor
 * can edit it and persist its appearance as XML beside the settings database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NLog;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using Nevron.GraphicsCore;
using Nevron.Serialization;
using System.IO;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace TORDERIO
{
    public partial class frmPlots : Form
    {
        /// <summary>
        /// Class logger; the image savers log export failures at Error level and the tab click
        /// handler traces exceptions.
        /// </summary>
        private Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Case given to the public constructor; kept on the form next to the results.
        /// </summary>
        private CCase m_Case;

        /// <summary>
        /// Result object for the active tool. The loaders cast it to CMFADAlgorithms,
        /// CMultiAlgorithms&lt;CHFADAlgorithms&gt; or CTFADAlgorithms. It is replaced by the
        /// dialog's copy when the user confirms custom markers.
        /// </summary>
        private CAlgorithms m_Algorithms;

        /// <summary>
        /// Set once the user confirms the markers dialog. While true, the HFAD and TFAD loaders
        /// keep the marker visibility flags stored in the results instead of recomputing them by
        /// clustering.
        /// </summary>
        private bool MarkersHaveBeenPersonalized;

        /// <summary>
        /// Tab index that SelectedNevronChart was taken from. A value of -1 matches no tab, so the
        /// next selection check always re-reads the current tab.
        /// </summary>
        private int SelectedNevron_Chart_Index;
        /// <summary>
        /// Chart on the selected tab, which the chart editor button opens; it starts as the
        /// deflection chart.
        /// </summary>
        private NChartControl SelectedNevronChart;

        /// <summary>
        /// Parameterless constructor reached only by chaining, so the designer controls and the
        /// icon are set up before the public constructor stores its inputs.
        /// </summary>
        private frmPlots()
        {
            // Creates every tab and chart, including the tabs that each tool's loader removes
            // later.
            InitializeComponent();

            // show my icon
            this.Icon = Properties.Resources.TORDERIO_Icon;

            MarkersHaveBeenPersonalized = false;
        }

        /// <summary>
        /// The caller supplies the case and the tool's result object; the charts themselves are
        /// only built later, by the Load handler.
        /// </summary>
        public frmPlots(CCase runningCase, CAlgorithms algorithms)
            : this()
        {
            m_Case = runningCase;
            m_Algorithms = algorithms;

            MarkersHaveBeenPersonalized = false;

        }

        /// <summary>
        /// Exports the deflection, shear, moment, pressure and moment/displacement charts as JPEG
        /// files into the temporary chart directory and stores each path in that chart's Tag. It
        /// logs failures rather than throwing them, and an exception stops the exports that remain.
        /// </summary>
        private void SaveMFADImages()
        {
            try
            {
                // Runs before any GetImageName call in this method.
                CUtil.GenerateImageGuid();
                String FilenameDeflectionChart;
                String FilenameShearChart;
                String FilenameMomentChart;
                String FilenamePressureChart;
                String fileNamePerformanceChart;

                // One JPEG format object is shared by all five exports.
                NImageFormat imageFormat = new NJpegImageFormat();

                // Save to current proj tempo
                // get paht base dir to save
                string tempoPath = CUtil.GetTempChartDirectory();

                // The directory is created on demand, so the first save of a session works even if
                // it does not exist yet.
                if (Directory.Exists(tempoPath) == false)
                {
                    Directory.CreateDirectory(tempoPath);
                }

                // build full chart path
                FilenameDeflectionChart = Path.Combine(tempoPath, CUtil.GetImageName("DeflectionChart")) + ".jpg";
                // Any existing file with the same name is removed before the export, so the chart
                // is written to a fresh file.
                if (File.Exists(FilenameDeflectionChart) == true)
                {
                    File.Delete(FilenameDeflectionChart);
                }

                // save it!
                chartDeflection_Nevron.ImageExporter.SaveToFile(FilenameDeflectionChart, imageFormat);
                // The Tag holds the full path of the image just written for this chart.
                chartDeflection_Nevron.Tag = FilenameDeflectionChart;

                // next one
                FilenameShearChart = Path.Combine(tempoPath, CUtil.GetImageName("ShearChart")) + ".jpg";
                if (File.Exists(FilenameShearChart) == true)
                {
                    File.Delete(FilenameShearChart);
                }

                // save it!
                chartShear_Nevron.ImageExporter.SaveToFile(FilenameShearChart, imageFormat);
                chartShear_Nevron.Tag = FilenameShearChart;

                // next one
                FilenameMomentChart = Path.Combine(tempoPath, CUtil.GetImageName("MomentChart")) + ".jpg";
                if (File.Exists(FilenameMomentChart) == true)
                {
                    File.Delete(FilenameMomentChart);
                }

                // save it!
                chartMoment_Nevron.ImageExporter.SaveToFile(FilenameMomentChart, imageFormat);
                chartMoment_Nevron.Tag = FilenameMomentChart;

                // next one
                FilenamePressureChart = Path.Combine(tempoPath, CUtil.GetImageName("PressureChart")) + ".jpg";
                if (File.Exists(FilenamePressureChart) == true)
                {
                    File.Delete(FilenamePressureChart);
                }

                // save it!
                chartPressure_Nevron.ImageExporter.SaveToFile(FilenamePressureChart, imageFormat);
                chartPressure_Nevron.Tag = FilenamePressureChart;

                // next one
                fileNamePerformanceChart = Path.Combine(tempoPath, CUtil.GetImageName("PerformanceChart")) + ".jpg";
                if (File.Exists(fileNamePerformanceChart) == true)
                {
                    File.Delete(fileNamePerformanceChart);
                }

                // save it!
                chartDetailedPerformance_Nevron.ImageExporter.SaveToFile(fileNamePerformanceChart, imageFormat);
                chartDetailedPerformance_Nevron.Tag = fileNamePerformanceChart;

            }
            catch (Exception ex)
            {
                // The exception is logged in both entries; the second one adds the target
                // directory, read again from CUtil.
                logger.Error(ex, "Failed to save image generated during session");
                logger.Error(ex, "in File: " + CUtil.GetTempChartDirectory());

            }
        }

        /// <summary>
        /// Same export as the MFAD saver, but only for the shear and moment charts, the only charts
        /// left on the form after the HFAD loader runs.
        /// </summary>
        private void SaveHFADImages()
        {
            try
            {
                CUtil.GenerateImageGuid();
                String FilenameShearChart;
                String FilenameMomentChart;

                NImageFormat imageFormat = new NJpegImageFormat();

                // Save to current proj tempo
                // get paht base dir to save
                string tempoPath = CUtil.GetTempChartDirectory();

                if (Directory.Exists(tempoPath) == false)
                {
                    Directory.CreateDirectory(tempoPath);
                }

                FilenameShearChart = Path.Combine(tempoPath, CUtil.GetImageName("ShearChart")) + ".jpg";
                if (File.Exists(FilenameShearChart) == true)
                {
                    File.Delete(FilenameShearChart);
                }

                // save it!
                chartShear_Nevron.ImageExporter.SaveToFile(FilenameShearChart, imageFormat);
                chartShear_Nevron.Tag = FilenameShearChart;

                // next one
                FilenameMomentChart = Path.Combine(tempoPath, CUtil.GetImageName("MomentChart")) + ".jpg";
                if (File.Exists(FilenameMomentChart) == true)
                {
                    File.Delete(FilenameMomentChart);
                }

                // save it!
                chartMoment_Nevron.ImageExporter.SaveToFile(FilenameMomentChart, imageFormat);
                chartMoment_Nevron.Tag = FilenameMomentChart;

            }
            catch (Exception ex)
            {
                logger.Error(ex, "Failed to save image generated during session");
                logger.Error(ex, "in File: " + CUtil.GetTempChartDirectory());

            }
        }

        /// <summary>
        /// TFAD export; it writes the shear and moment charts under the same image names as the
        /// HFAD saver.
        /// </summary>
        private void SaveTFADImages()
        {
            try
            {
                CUtil.GenerateImageGuid();
                String FilenameShearChart;
                String FilenameMomentChart;

                NImageFormat imageFormat = new NJpegImageFormat();

                // Save to current proj tempo
                // get paht base dir to save
                string tempoPath = CUtil.GetTempChartDirectory();

                if (Directory.Exists(tempoPath) == false)
                {
                    Directory.CreateDirectory(tempoPath);
                }

                FilenameShearChart = Path.Combine(tempoPath, CUtil.GetImageName("ShearChart")) + ".jpg";
                if (File.Exists(FilenameShearChart) == true)
                {
                    File.Delete(FilenameShearChart);
                }

                // save it!
                chartShear_Nevron.ImageExporter.SaveToFile(FilenameShearChart, imageFormat);
                chartShear_Nevron.Tag = FilenameShearChart;

                // next one
                FilenameMomentChart = Path.Combine(tempoPath, CUtil.GetImageName("MomentChart")) + ".jpg";
                if (File.Exists(FilenameMomentChart) == true)
                {
                    File.Delete(FilenameMomentChart);
                }

                // save it!
                chartMoment_Nevron.ImageExporter.SaveToFile(FilenameMomentChart, imageFormat);
                chartMoment_Nevron.Tag = FilenameMomentChart;

            }
            catch (Exception ex)
            {
                logger.Error(ex, "Failed to save image generated during session");
                logger.Error(ex, "in File: " + CUtil.GetTempChartDirectory());

            }
        }

        /// <summary>
        /// Builds every MFAD chart from a single CMFADAlgorithms. It converts results to metric
        /// when needed, sets axis titles, plots each quantity against depth, adds labelled markers
        /// and then applies saved appearance from XML. Every depth chart uses the depth list as its
        /// vertical values, so the deflection, pressure, shear and moment lists must hold at least
        /// as many entries as PlotDepth.
        /// </summary>
        public void loadChartsMFAD()
        {
            // renaming and saving MFAD - axes seem not ot reset when reloaded with different values. 
            chartDeflection_Nevron.Charts[0].Name = "MFAD_Displacement";
            // Chart names double as the file names for saved appearance, so they must be set
            // before the LoadControlStateFromFile calls below.
            chartPressure_Nevron.Charts[0].Name = "MFAD_Soil_Pressure";
            chartShear_Nevron.Charts[0].Name = "MFAD_shear";
            chartMoment_Nevron.Charts[0].Name = "MFAD_Moment";
            chartDetailedPerformance_Nevron.Charts[0].Name = "MFAD_Moment_Displacement";

            // Appearance files are kept in the directory that contains the database path, not at
            // the path itself.
            string DBPath = CSettings.Get.DBPath;
            DBPath = Path.GetDirectoryName(DBPath);

            // GeneratePlots calls this loader only when the active tool is MFAD, and the code
            // below reads algorithm directly.
            CMFADAlgorithms algorithm = m_Algorithms as CMFADAlgorithms;

            // MFAD has no compression charts, so those two tabs are dropped first.
            tabControlPlots.TabPages.Remove(tabPageCompShear);
            tabControlPlots.TabPages.Remove(tabPageCompMoment);

            {

                List<double> Deflections_Y_Axis;
                List<double> Deflections_X_Axis;

                List<double> LateralPressure_X_Axis;

                List<double> Shear_Y_Axis;
                List<double> Shear_X_Axis;

                List<double> Moment_Y_Axis;
                List<double> Moment_X_Axis;

                // The moment/displacement pairs are always unpacked into new lists, in both unit
                // systems.
                List<double> Tramo_Y_Axis = new List<double>();
                List<double> Tramo_X_Axis = new List<double>();

                // Metric mode builds converted copies; imperial mode plots the algorithm's own
                // lists as they are.
                if (CSystemState.Units == MeasurementUnits.Metric)
                {
                    Deflections_X_Axis = new List<double>();
                    Deflections_Y_Axis = new List<double>();
                    LateralPressure_X_Axis = new List<double>();
                    Moment_X_Axis = new List<double>();
                    Shear_X_Axis = new List<double>();

                    {
                        chartDeflection_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Deflection [mm]";
                        chartDeflection_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [m]";

                        chartPressure_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Lateral Pressure [kPa]";
                        chartPressure_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [m]";

                        chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Shear [kN]";
                        chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [m]";

                        chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Moment [kN-m]";
                        chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [m]";

                        chartDetailedPerformance_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Displacement [cm]";
                        chartDetailedPerformance_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Moment [kN-m]";
                    }

                    for (int i = 0; i < algorithm.PlotDepth.Count; i++)
                    {
                        // Depth is converted from ft to m; for example, 10 ft becomes about 3.05
                        // m.
                        Deflections_Y_Axis.Add(UnitConverter.convert(algorithm.PlotDepth[i], "ft", "m"));
                    }
                    for (int i = 0; i < algorithm.PlotDeflection.Count; i++)
                    {
                        Deflections_X_Axis.Add(UnitConverter.convert(algorithm.PlotDeflection[i], "in", "mm"));
                    }
                    for (int i = 0; i < algorithm.PlotLateralPressure.Count; i++)
                    {
                        // Pressure is converted from ksf to kPa; 1 ksf is about 47.88 kPa.
                        LateralPressure_X_Axis.Add(UnitConverter.convert(algorithm.PlotLateralPressure[i], "ksf", "kPa"));
                    }

                    for (int i = 0; i < algorithm.PlotMoment.Count; i++)
                    {
                        // Moment is converted from kip-ft to kN-m; 1 kip-ft is about 1.356 kN-m.
                        Moment_X_Axis.Add(UnitConverter.convert(algorithm.PlotMoment[i], "kip-ft", "kN-m"));
                    }

                    for (int i = 0; i < algorithm.PlotShear.Count; i++)
                    {
                        // Shear is converted from kips to kN; 1 kip is about 4.448 kN.
                        Shear_X_Axis.Add(UnitConverter.convert(algorithm.PlotShear[i], "kips", "kN"));
                    }

                    // Each DetailedPerformance entry is a pair. Index 0 is displacement, converted
                    // from in to cm, and index 1 is moment, converted from kip-ft to kN-m.
                    for (int i = 0; i < algorithm.DetailedPerformance.Count; i++)
                    {
                        Tramo_X_Axis.Add(UnitConverter.convert(algorithm.DetailedPerformance[i][0], "in", "cm"));
                        Tramo_Y_Axis.Add(UnitConverter.convert(algorithm.DetailedPerformance[i][1], "kip-ft", "kN-m"));
                    }
                }
                else
                {
                    // These are the same list objects the algorithm holds; the plotting code below
                    // only reads them.
                    Deflections_X_Axis = algorithm.PlotDeflection;
                    Deflections_Y_Axis = algorithm.PlotDepth;
                    LateralPressure_X_Axis = algorithm.PlotLateralPressure;
                    Moment_X_Axis = algorithm.PlotMoment;
                    Shear_X_Axis = algorithm.PlotShear;

                    for (int i = 0; i < algorithm.DetailedPerformance.Count; i++)
                    {
                        Tramo_X_Axis.Add(algorithm.DetailedPerformance[i][0]);
                        Tramo_Y_Axis.Add(algorithm.DetailedPerformance[i][1]);
                    }
                    {
                        chartDeflection_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Deflection [in]";
                        chartDeflection_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [ft]";

                        chartPressure_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Lateral Pressure [ksf]";
                        chartPressure_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [ft]";

                        chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Shear [kips]";
                        chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [ft]";

                        chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Moment [kip-ft]";
                        chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [ft]";

                        chartDetailedPerformance_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Displacement [in]";
                        chartDetailedPerformance_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Moment [kip-ft]";
                    }
                }

                int pointCount = Deflections_Y_Axis.Count;
                System.Windows.Forms.DataVisualization.Charting.Series S = new System.Windows.Forms.DataVisualization.Charting.Series();
                S.ChartType = SeriesChartType.Line;

                // Each chart follows the same order: axis styling, one unnamed series, data, title
                // and layout, markers, and finally the saved appearance, which is applied after
                // all the defaults.
                ConfiguringAxis(chartDeflection_Nevron);
                NLineSeries Points = AddSeries(chartDeflection_Nevron, "");
                // Depth goes into Values and deflection into XValues, so depth runs vertically.
                AddingPointToSeries(Points, Deflections_Y_Axis, Deflections_X_Axis);
                NLabel title = CreatingTitleLabel(chartDeflection_Nevron, "Deflection");
                ConfigureStandardLayout(chartDeflection_Nevron, title, null);

                // Marker on the depth axis. AddMarker_Nevron converts ft to m itself in metric
                // mode, so the raw imperial value is passed.
                AddMarker_Nevron(chartDeflection_Nevron.Charts[0].Axis(StandardAxis.PrimaryY), "Point of Rotation", algorithm.PointOfRotation,
                "ft", "m", System.Drawing.ContentAlignment.BottomRight, "0.00");

                // Applies the appearance saved by the chart editor for this chart name, for
                // example MFAD_Displacement.xml in the database directory.
                chartDeflection_Nevron.Serializer.LoadControlStateFromFile(Path.Combine(DBPath, chartDeflection_Nevron.Charts[0].Name + ".xml"), PersistencyFormat.Xml, new NAppearanceSerializationFilter());

                System.Windows.Forms.DataVisualization.Charting.Series S2 = new System.Windows.Forms.DataVisualization.Charting.Series();
                S2.ChartType = SeriesChartType.Line;

                ConfiguringAxis(chartPressure_Nevron);
                Points = AddSeries(chartPressure_Nevron, "");
                AddingPointToSeries(Points, Deflections_Y_Axis, LateralPressure_X_Axis);
                title = CreatingTitleLabel(chartPressure_Nevron, "Lateral Pressure");
                ConfigureStandardLayout(chartPressure_Nevron, title, null);

                // Min and Max are taken from the unconverted imperial list because
                // AddMarker_Nevron does the conversion; Min throws on an empty list.
                AddMarker_Nevron(chartPressure_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), "Minimum Lateral Pressure", algorithm.PlotLateralPressure.Min(),
                "ksf", "kPa", System.Drawing.ContentAlignment.BottomRight);

                AddMarker_Nevron(chartPressure_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), "Maximum Lateral Pressure", algorithm.PlotLateralPressure.Max(),
                "ksf", "kPa", System.Drawing.ContentAlignment.BottomLeft);

                chartPressure_Nevron.Serializer.LoadControlStateFromFile(Path.Combine(DBPath, chartPressure_Nevron.Charts[0].Name + ".xml"), PersistencyFormat.Xml, new NAppearanceSerializationFilter());

                System.Windows.Forms.DataVisualization.Charting.Series S3 = new System.Windows.Forms.DataVisualization.Charting.Series();
                S3.ChartType = SeriesChartType.Line;

                ConfiguringAxis(chartShear_Nevron);
                Points = AddSeries(chartShear_Nevron, "");
                AddingPointToSeries(Points, Deflections_Y_Axis, Shear_X_Axis);
                title = CreatingTitleLabel(chartShear_Nevron, "Shear");
                ConfigureStandardLayout(chartShear_Nevron, title, null);

                double minimum_Shear = algorithm.PlotShear.Min();
                // IndexOf finds the first occurrence of the minimum, so with ties the earliest
                // entry wins. PlotDepth must line up index for index with PlotShear.
                double minimum_Shear_Depth = algorithm.PlotDepth[algorithm.PlotShear.IndexOf(minimum_Shear)];

                AddMarker_Nevron(chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), "Minimum Internal Shear", minimum_Shear,
                "kips", "kN", System.Drawing.ContentAlignment.BottomRight);

                AddMarker_Nevron(chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), "Maximum Internal Shear", algorithm.PlotShear.Max(),
                "kips", "kN", System.Drawing.ContentAlignment.TopCenter);

                AddMarker_Nevron(chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY), "Minimum Internal Shear Depth", minimum_Shear_Depth,
                "ft", "m", System.Drawing.ContentAlignment.BottomCenter);

                chartShear_Nevron.Serializer.LoadControlStateFromFile(Path.Combine(DBPath, chartShear_Nevron.Charts[0].Name + ".xml"), PersistencyFormat.Xml, new NAppearanceSerializationFilter());

                System.Windows.Forms.DataVisualization.Charting.Series S4 = new System.Windows.Forms.DataVisualization.Charting.Series();
                S4.ChartType = SeriesChartType.Line;

                ConfiguringAxis(chartMoment_Nevron);
                Points = AddSeries(chartMoment_Nevron, "");
                AddingPointToSeries(Points, Deflections_Y_Axis, Moment_X_Axis);
                title = CreatingTitleLabel(chartMoment_Nevron, "Moment");
                ConfigureStandardLayout(chartMoment_Nevron, title, null);

                double maximum_Moment = algorithm.PlotMoment.Max();
                // Same lookup for the moment: the depth is taken at the first index that holds the
                // largest moment.
                double maximum_Moment_Depth = algorithm.PlotDepth[algorithm.PlotMoment.IndexOf(maximum_Moment)];

                AddMarker_Nevron(chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), "Maximum Moment", maximum_Moment,
                "kip-ft", "kN-m", System.Drawing.ContentAlignment.TopLeft);

                AddMarker_Nevron(chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY), "Maximum Moment Depth", maximum_Moment_Depth,
                "ft", "m", System.Drawing.ContentAlignment.BottomLeft);

                chartMoment_Nevron.Serializer.LoadControlStateFromFile(Path.Combine(DBPath, chartMoment_Nevron.Charts[0].Name + ".xml"), PersistencyFormat.Xml, new NAppearanceSerializationFilter());

                System.Windows.Forms.DataVisualization.Charting.Series S5 = new System.Windows.Forms.DataVisualization.Charting.Series();
                S5.ChartType = SeriesChartType.Line;

                int pointCount_3 = Tramo_Y_Axis.Count;

                // Centered=true stops both axes padding their start, so the axes begin at the data
                // instead of before it.
                ConfiguringAxis(chartDetailedPerformance_Nevron, true);
                Points = AddSeries(chartDetailedPerformance_Nevron, "");
                // On this chart moment is the vertical value and displacement the horizontal one.
                AddingPointToSeries(Points, Tramo_Y_Axis, Tramo_X_Axis);
                title = CreatingTitleLabel(chartDetailedPerformance_Nevron, "Moment / Displacement Curve (at Ground Level)");
                ConfigureStandardLayout(chartDetailedPerformance_Nevron, title, null);

                // Three horizontal lines go on the moment axis and one vertical line on the
                // displacement axis. All values are imperial and are converted inside
                // AddMarker_Nevron.
                AddMarker_Nevron(chartDetailedPerformance_Nevron.Charts[0].Axis(StandardAxis.PrimaryY), "Nominal Capacity", algorithm.ResNominalMoment,
                "kip-ft", "kN-m", System.Drawing.ContentAlignment.BottomLeft);

                // Drawn at 0.63 times the nominal moment; for example, 200 kip-ft gives a line at
                // 126 kip-ft.
                AddMarker_Nevron(chartDetailedPerformance_Nevron.Charts[0].Axis(StandardAxis.PrimaryY), "Design Capacity", algorithm.ResNominalMoment * 0.63,
                "kip-ft", "kN-m", System.Drawing.ContentAlignment.TopRight);

                AddMarker_Nevron(chartDetailedPerformance_Nevron.Charts[0].Axis(StandardAxis.PrimaryY), "Applied Load", algorithm.EqDisplayMoment,
                "kip-ft", "kN-m", System.Drawing.ContentAlignment.BottomRight);

                AddMarker_Nevron(chartDetailedPerformance_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), "Total Displacement", algorithm.ResActualTotalDisplacement,
                "in", "cm", System.Drawing.ContentAlignment.BottomLeft);

                chartDetailedPerformance_Nevron.Serializer.LoadControlStateFromFile(Path.Combine(DBPath, chartDetailedPerformance_Nevron.Charts[0].Name + ".xml"), PersistencyFormat.Xml, new NAppearanceSerializationFilter());

                // Marker customization only applies to HFAD and TFAD, so the button is hidden
                // here.
                cmdMarkers.Visible = false;

                // Without displacements, only the moment/displacement tab is left. Resetting the
                // index to -1 makes the selection check pick up that tab's chart instead of
                // keeping the deflection chart.
                if (CSettings.Get.DisplacementsCalculated == false)
                {
                    tabControlPlots.TabPages.Remove(tabPageDeflection);
                    tabControlPlots.TabPages.Remove(tabPageShear);
                    tabControlPlots.TabPages.Remove(tabPageMoment);
                    tabControlPlots.TabPages.Remove(tabPageLateralPressure);

                    SelectedNevron_Chart_Index = -1;
                }
            }
        }

        /// <summary>
        /// Appends paired values to a series and returns the extremes under the keys XMIN, XMAX,
        /// YMIN and YMAX. The count comes from Y_Values, so X_Values must be at least as long. The
        /// extremes start at 0, so the range always includes zero: X values {2, 5} give XMIN 0 and
        /// XMAX 5, and {-3, -1} give XMIN -3 and XMAX 0.
        /// </summary>
        private Dictionary<string, double> AddingPointToSeries(NLineSeries point, List<double> Y_Values, List<double> X_Values)
        {
            Dictionary<string, double> minMaxDict = new Dictionary<string, double>()
            { {"XMIN",0},
              {"XMAX",0},
              {"YMIN",0},
              {"YMAX",0}
            };

            int Amount = Y_Values.Count;
            for (int i = 0; i < Amount; i++)
            {
                // Y goes to Values and X to XValues; AddSeries turns on UseXValues, so both
                // coordinates are used.
                point.Values.Add(Y_Values[i]);
                point.XValues.Add(X_Values[i]);
            }
            double XMAX = 0, YMAX = 0, XMIN = 0, YMIN = 0;

            for (int i = 0; i < Amount; i++)
            {
                if (XMAX < X_Values[i])
                {
                    XMAX = X_Values[i];

                }
                if (YMAX < Y_Values[i])
                {
                    YMAX = Y_Values[i];

                }
                if (XMIN > X_Values[i])
                {
                    XMIN = X_Values[i];

                }
                if (YMIN > Y_Values[i])
                {
                    YMIN = Y_Values[i];

                }
            }
            minMaxDict["XMAX"] = XMAX;
            minMaxDict["YMAX"] = YMAX;
            minMaxDict["YMIN"] = YMIN;
            minMaxDict["XMIN"] = XMIN;
            return minMaxDict;
        }

        /// <summary>
        /// Adds a header label to the control in 12 pt italic Times New Roman, anchored by its
        /// bottom centre at 50% across and 2% down the parent. ConfigureStandardLayout later docks
        /// it at the top.
        /// </summary>
        private NLabel CreatingTitleLabel(Nevron.Chart.WinForm.NChartControl ChartControl, string Title)
        {
            NLabel title = ChartControl.Labels.AddHeader(Title);
            title.TextStyle.FontStyle = new NFontStyle("Times New Roman", 12, System.Drawing.FontStyle.Italic);
            title.ContentAlignment = System.Drawing.ContentAlignment.BottomCenter;
            title.Location = new NPointL(new NLength(50, NRelativeUnit.ParentPercentage), new NLength(2, NRelativeUnit.ParentPercentage));

            return title;
        }

        /// <summary>
        /// Rebuilds the control's panel list: title on top, optional legend on the right, and the
        /// first chart filling the rest. When a title is given, it then runs a layout pass and sets
        /// the title's margins so the title lines up with the plot area rather than the whole
        /// chart.
        /// </summary>
        internal void ConfigureStandardLayout(Nevron.Chart.WinForm.NChartControl ChartControl, NLabel title, NLegend legend)
        {
            // get the chart
            NChart chart = ChartControl.Charts[0];
            // titleHeightMargin ends up 0 either way; legendWidthMargin becomes 1 only when a
            // legend is given.
            float titleHeightMargin = 0, legendWidthMargin = 0;
            float leftMargin = 0,
             rightMargin = 0;

            // set the content panel size
            ChartControl.Panels.Clear();

            // set the title position
            if (title != null)
            {
                // The panels were just cleared, so only the title, legend and chart added here
                // stay docked, however often this is called.
                ChartControl.Panels.Add(title);
                title.DockMode = PanelDockMode.Top;
                // Solid, opaque fill behind the title bar.
                title.BackgroundFillStyle = new NColorFillStyle(Color.FromArgb(255, 255, 165, 0));
            }

            // set the legend position
            if (legend != null)
            {
                ChartControl.Panels.Add(legend);
                legend.DockMode = PanelDockMode.Right;
                legend.Margins = new NMarginsL(25, 1, 0, 1);
                legend.FitAlignment = System.Drawing.ContentAlignment.TopCenter;
                legend.Data.ExpandMode = LegendExpandMode.StretchCenter;
                legend.FillStyle = new NColorFillStyle(Color.FromArgb(255, 0, 100, 100));
            }

            // add the chart
            if (chart != null)
            {
                // The chart is added after the title and legend, so it fills whatever space those
                // docked panels leave.
                ChartControl.Panels.Add(chart);
                titleHeightMargin = (title == null) ? 0 : 0;
                legendWidthMargin = (legend == null) ? 0 : 1;

                // size the chart content area
                if (chart.BoundsMode == BoundsMode.Default)
                {
                    // Only reached while the bounds mode is still Default: 3D or non-Cartesian
                    // charts get Fill, and flat Cartesian charts get Fit.
                    if (chart.Enable3D || !(chart is NCartesianChart))
                        // size to fill situations
                        chart.BoundsMode = BoundsMode.Fill;
                    else
                        // size to fit situations
                        chart.BoundsMode = BoundsMode.Fit;
                }


                // dock it
                chart.DockMode = PanelDockMode.Fill;
                // Padding is in pixels and is all zero, except for a 1-pixel value in the third
                // position when a legend is docked.
                chart.Padding = new NMarginsL(new NLength(leftMargin, NGraphicsUnit.Pixel),
                                                new NLength(titleHeightMargin, NGraphicsUnit.Pixel),
                                                new NLength(legendWidthMargin, NGraphicsUnit.Pixel),
                                                new NLength(rightMargin, NGraphicsUnit.Pixel));
            }

            // The layout is recalculated first because PlotArea and ContentArea are read from the
            // result of a layout pass.
            if (title != null)
            {
                // invoke layout
                ChartControl.RecalcLayout();

                // measure the ledt and the right space in the painted chart
                float distFromLeft = chart.PlotArea.LeftBottom.X;
                // Note: plot area is not symetrical around origin 
                float distToRight = (chart.ContentArea.RightBottom.X - chart.PlotArea.RightBottom.X);

                // apply the margin
                title.Margins = new NMarginsL(new NLength(distFromLeft, NGraphicsUnit.Pixel),
                                 new NLength(0, NGraphicsUnit.Pixel),
                                 new NLength(distToRight, NGraphicsUnit.Pixel),
                                 new NLength(0, NGraphicsUnit.Pixel));
            }

        }

        /// <summary>
        /// Applies the shared style to a chart's primary axes: interlaced strips and grid lines, a
        /// tinted left wall, a white frame, bold axis title fonts and dark red zero lines on both
        /// axes. The X axis must hold an NOrdinalScaleConfigurator and the Y axis an
        /// NLinearScaleConfigurator, or the casts throw; GeneratePlots installs the linear one.
        /// Each call adds another strip style and two more zero lines to the chart.
        /// </summary>
        private void ConfiguringAxis(Nevron.Chart.WinForm.NChartControl ChartControl, bool Centered = false)
        {
            // get the chart
            Nevron.Chart.NChart chart = ChartControl.Charts[0];

            chart.BoundsMode = BoundsMode.Fit;
            chart.DockMode = PanelDockMode.Fill;

            // Light fill, interlaced, so every other Y interval is shaded on the left and back
            // walls.
            NScaleStripStyle stripStyle = new NScaleStripStyle(new NColorFillStyle(Color.FromArgb(255, 230, 230, 240)),
              null,
              true,
              0,
              0,
              1,
              1
            );

            stripStyle.SetShowAtWall(ChartWallType.Left, true);
            stripStyle.SetShowAtWall(ChartWallType.Back, true);

            stripStyle.Interlaced = true;

            chart.Axis(StandardAxis.PrimaryY).ScaleConfigurator.MajorGridStyle.SetShowAtWall(ChartWallType.Left, true);
            chart.Axis(StandardAxis.PrimaryY).ScaleConfigurator.StripStyles.Add(stripStyle);


            // Major grid lines for both axes are drawn on the left wall.
            chart.Axis(StandardAxis.PrimaryX).ScaleConfigurator.MajorGridStyle.SetShowAtWall(ChartWallType.Left, true);
            chart.Wall(ChartWallType.Left).FillStyle = new NColorFillStyle(Color.FromArgb(255, 140, 180, 180));

            // Centered=false lets both axes pad their content range and their start; the end is
            // padded in either case.
            NOrdinalScaleConfigurator primary = (NOrdinalScaleConfigurator)chart.Axis(StandardAxis.PrimaryX).ScaleConfigurator;
            primary.DisplayDataPointsBetweenTicks = false;
            primary.InflateContentRange = !Centered;
            primary.InflateViewRangeBegin = !Centered;
            primary.InflateViewRangeEnd = true;

            NLinearScaleConfigurator secondary = (NLinearScaleConfigurator)chart.Axis(StandardAxis.PrimaryY).ScaleConfigurator; ;
            secondary.InflateContentRange = !Centered;
            secondary.InflateViewRangeBegin = !Centered;
            secondary.InflateViewRangeEnd = true;

            // Set the visivility of the legen
            ChartControl.Legends[0].VisibilityMode = VisibilityMode.Default;

            NStandardFrameStyle frameStyle = new NStandardFrameStyle();
            frameStyle.InnerBorderColor = Color.White;
            frameStyle.OuterBorderColor = Color.White;
            ChartControl.BackgroundStyle.FrameStyle = frameStyle;

            chart.Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.TextStyle.FontStyle = new NFontStyle("Arial", 9, FontStyle.Bold);
            chart.Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.TextStyle.FontStyle = new NFontStyle("Arial", 9, FontStyle.Bold);

            // add X axis line at 0
            NAxisConstLine marker = chart.Axis(StandardAxis.PrimaryY).ConstLines.Add();
            marker.StrokeStyle.Color = Color.DarkRed;
            marker.StrokeStyle.Width = new NLength(1.5f);
            marker.FillStyle = new NColorFillStyle(new NArgbColor(125, Color.DarkRed));
            // Horizontal zero line on the depth axis; the next block adds the matching vertical
            // line on the X axis.
            marker.Value = 0;

            // add Y axis line at 0
            marker = chart.Axis(StandardAxis.PrimaryX).ConstLines.Add();
            marker.StrokeStyle.Color = Color.DarkRed;
            marker.StrokeStyle.Width = new NLength(1.5f);
            marker.FillStyle = new NColorFillStyle(new NArgbColor(125, Color.DarkRed));
            marker.Value = 0;

        }

        /// <summary>
        /// Adds a line series with square 8 pt markers, no data labels and white legend text to the
        /// first chart, and returns it for the caller to fill. UseXValues makes XValues the
        /// horizontal position, so callers put depth or moment into Values and the plotted quantity
        /// into XValues. An empty Name leaves the series with the library's default name.
        /// </summary>
        private NLineSeries AddSeries(Nevron.Chart.WinForm.NChartControl ChartControl, string Name = "")
        {
            // get the chart surface
            Nevron.Chart.NChart BarChart = ChartControl.Charts[0];

            // create line series
            NLineSeries barSeries = (NLineSeries)BarChart.Series.Add(SeriesType.Line);
            barSeries.InflateMargins = true;
            barSeries.DataLabelStyle.Visible = false;
            barSeries.MarkerStyle.Visible = true;
            barSeries.Legend.TextStyle.FillStyle = new NColorFillStyle(Color.White);
            barSeries.SamplingMode = SeriesSamplingMode.ExtremeYValues;

            if (Name != "")
            {
                barSeries.Name = Name;
            }

            barSeries.UseXValues = true;
            barSeries.MarkerStyle.PointShape = PointShape.Square;
            barSeries.MarkerStyle.Height = new NLength(8, NGraphicsUnit.Point);
            barSeries.MarkerStyle.Width = new NLength(8, NGraphicsUnit.Point);
            barSeries.InflateMargins = true;
            return barSeries;
        }

        /// <summary>
        /// Adds a labelled constant line to an axis. The value and units are given in imperial; in
        /// metric mode both are converted before drawing, so the line and its label agree. With the
        /// label Maximum Moment, value 12.3456 and units kip-ft in imperial mode, the text reads
        /// "Maximum Moment (12.35 kip-ft)", while an empty label gives just "12.35 kip-ft". The
        /// color defaults to dark green, with a translucent fill of the same color.
        /// </summary>
        protected void AddMarker_Nevron(NAxis axis, string label, double englishValue,
            string englishUnits, string metricUnits, System.Drawing.ContentAlignment alignment,
            string valueFormat = "0.00", Nullable<Color> color = null)
        {
            // setup if necessary
            if (color == null) color = Color.DarkGreen;

            // make sure we actual have a unit system set
            if (CSystemState.Units == MeasurementUnits.Metric)
            {
                // convert to metric
                englishValue = UnitConverter.convert(englishValue, englishUnits, metricUnits);

                // reset the units name
                englishUnits = metricUnits;

            }

            // check for custom label
            string markerFormat = string.IsNullOrEmpty(label) ? "{0:" + valueFormat + "} {1}" : label + " ({0:" + valueFormat + "} {1})";

            // add a marker (and format text)
            NAxisConstLine marker = axis.ConstLines.Add();
            marker.StrokeStyle.Color = color.Value;
            marker.StrokeStyle.Width = new NLength(1.5f);
            marker.FillStyle = new NColorFillStyle(new NArgbColor(125, color.Value));
            marker.Value = englishValue;
            marker.TextAlignment = alignment;
            marker.Text = string.Format(markerFormat, englishValue, englishUnits);
        }

        /// <summary>
        /// Rebuilds the shear and moment charts for one or more HFAD results. It removes every
        /// other tab, clears old series and marker lines, restyles the axes and plots uplift and
        /// compression series for each result. It then decides which markers to show and draws
        /// them. It also runs again after the markers dialog, which is why series and lines are
        /// cleared first.
        /// </summary>
        public void loadChartsHFAD()
        {
            //Get the alogrithms 
            CMultiAlgorithms<CHFADAlgorithms> algorithms = m_Algorithms as CMultiAlgorithms<CHFADAlgorithms>;

            //Remove tabs for lateral pressues and displacement
            tabControlPlots.TabPages.Remove(tabPageDeflection);
            tabControlPlots.TabPages.Remove(tabPageLateralPressure);

            tabControlPlots.TabPages.Remove(tabPageCompMoment);
            tabControlPlots.TabPages.Remove(tabPageCompShear);

            tabControlPlots.TabPages.Remove(tabPagePerformance);

            // Selecting by tab and then by index leaves the first remaining tab active.
            tabControlPlots.SelectedTab = tabPageShear;
            tabControlPlots.SelectedIndex = 0;
            // Mono leaves the page that moved to the front hidden.
            tabPageShear.Show();

            // Forces the selection check to re-read the tab, since the tab indices shift after the
            // removals.
            SelectedNevron_Chart_Index = -1;
            // renaming and saving HFAD - axes seem not ot reset when reloaded with different values. 
            chartShear_Nevron.Charts[0].Name = "HFAD_shear";
            // Distinct names keep the HFAD appearance files apart from the MFAD and TFAD ones.
            chartMoment_Nevron.Charts[0].Name = "HFAD_Moment";

            //Clear the Series
            chartShear_Nevron.Charts[0].Series.Clear();
            chartMoment_Nevron.Charts[0].Series.Clear();

            // clear the axes
            chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ConstLines.Clear();
            chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ConstLines.Clear();

            chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ConstLines.Clear();
            // Removes earlier markers and zero lines; ConfiguringAxis then adds fresh zero lines.
            chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ConstLines.Clear();

            //Configuring the Two Axies
            ConfiguringAxis(chartShear_Nevron);
            ConfiguringAxis(chartMoment_Nevron);

            //Look if it is HFAD
            if (algorithms != null)
            {
                // axis title fonts
                chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.TextStyle.FontStyle = new NFontStyle("Arial", 9, FontStyle.Bold);
                chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.TextStyle.FontStyle = new NFontStyle("Arial", 9, FontStyle.Bold);
                chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.TextStyle.FontStyle = new NFontStyle("Arial", 9, FontStyle.Bold);
                chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.TextStyle.FontStyle = new NFontStyle("Arial", 9, FontStyle.Bold);

                // axis titles
                if (CSystemState.Units == MeasurementUnits.Metric)
                {
                    chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Shear [kN]";
                    chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [m]";
                    chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Moment [kN-m]";
                    chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [m]";
                }
                else
                {
                    chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Shear [kips]";
                    chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [ft]";
                    chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Moment [kip-ft]";
                    chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [ft]";
                }

                //Each algrrithm 
                foreach (CHFADAlgorithms algorithm in algorithms)
                {
                    //Add data to series
                    AddHFADAlgorithmToPlots(algorithm);
                }

                // we added markers
                cmdMarkers.Visible = true;

                // check for needing to find custom markers
                if (MarkersHaveBeenPersonalized == false)
                {
                    // select the min/max markers
                    HFADSelectWhichChartIsVisible();
                }

                // now add the markers
                HFADAddingMarkers();

                // An explicit refresh is needed because the designer turns AutoRefresh off on
                // every chart.
                chartShear_Nevron.Refresh();
                chartMoment_Nevron.Refresh();

            }
        }

        /// <summary>
        /// TFAD counterpart of the HFAD loader. It does the same tab and chart reset, but its data
        /// comes from the Axial and Shear results of one CTFADAlgorithms, each plotted as an uplift
        /// series and a compression series.
        /// </summary>
        public void loadChartsTFAD()
        {
            //Remove tabs for lateral pressues and displacement
            tabControlPlots.TabPages.Remove(tabPageDeflection);
            tabControlPlots.TabPages.Remove(tabPageLateralPressure);

            tabControlPlots.TabPages.Remove(tabPageCompMoment);
            tabControlPlots.TabPages.Remove(tabPageCompShear);

            tabControlPlots.TabPages.Remove(tabPagePerformance);

            tabControlPlots.SelectedTab = tabPageShear;
            tabControlPlots.SelectedIndex = 0;
            tabPageShear.Show();

            SelectedNevron_Chart_Index = -1;
            // renaming and saving TFAD - axes seem not ot reset when reloaded with different values. 
            chartShear_Nevron.Charts[0].Name = "TFAD_shear";
            chartMoment_Nevron.Charts[0].Name = "TFAD_Moment";

            //Clear the Series
            chartShear_Nevron.Charts[0].Series.Clear();
            chartMoment_Nevron.Charts[0].Series.Clear();

            // clear the axes
            chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ConstLines.Clear();
            chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ConstLines.Clear();

            chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ConstLines.Clear();
            chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ConstLines.Clear();

            //Configuring the Two Axies
            ConfiguringAxis(chartShear_Nevron);
            ConfiguringAxis(chartMoment_Nevron);

            //Look if it is TFAD
            if (m_Algorithms is CTFADAlgorithms algorithms)
            {
                // axis title fonts
                chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.TextStyle.FontStyle = new NFontStyle("Arial", 9, FontStyle.Bold);
                chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.TextStyle.FontStyle = new NFontStyle("Arial", 9, FontStyle.Bold);
                chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.TextStyle.FontStyle = new NFontStyle("Arial", 9, FontStyle.Bold);
                chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.TextStyle.FontStyle = new NFontStyle("Arial", 9, FontStyle.Bold);

                // axis titles
                if (CSystemState.Units == MeasurementUnits.Metric)
                {
                    chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Shear [kN]";
                    chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [m]";
                    chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Moment [kN-m]";
                    chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [m]";
                }
                else
                {
                    chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Shear [kips]";
                    chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [ft]";
                    chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.Text = "Moment [kip-ft]";
                    chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Title.Text = "Depth [ft]";
                }

                //Get the Axial and Shear Algorithm
                AddHFADAlgorithmToPlots(algorithms.Axial);
                // Order matters: Axial is result 0 and Shear is result 1 in the marker clustering
                // keys.
                AddHFADAlgorithmToPlots(algorithms.Shear);
            }

            // we need to update the markers
            cmdMarkers.Visible = true;

            // check for needing to find custom markers
            if (MarkersHaveBeenPersonalized == false)
            {
                // select the min/max markers
                TFADSelectWhichChartIsVisible();
            }

            // now add the markers
            TFADAddingMarkers();

            chartShear_Nevron.Refresh();
            chartMoment_Nevron.Refresh();
        }

        /// <summary>
        /// Called from the Load handler. It installs an inverted linear scale on each chart's depth
        /// axis, so depth 0 sits at the top, then builds the charts for the active tool and saves
        /// their images. The loaders and ConfiguringAxis depend on this Y configurator, so it must
        /// run before them.
        /// </summary>
        public void GeneratePlots()
        {
            //initiate all graphs to linear type, so result can be plotted with 0 on top of y axis, instead of on the bottom.

            chartDeflection_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator = new NLinearScaleConfigurator();
            chartDeflection_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Invert = true;

            chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator = new NLinearScaleConfigurator();
            chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Invert = true;

            chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator = new NLinearScaleConfigurator();
            chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Invert = true;

            chartPressure_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator = new NLinearScaleConfigurator();
            chartPressure_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Invert = true;

            chartCompressionShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator = new NLinearScaleConfigurator();
            chartCompressionShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Invert = true;

            chartCompressionMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator = new NLinearScaleConfigurator();
            chartCompressionMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryY).ScaleConfigurator.Invert = true;

            CToolControl.ToolName type = CToolControl.ActiveTool;

            switch (type)
            {
                case CToolControl.ToolName.MFAD:
                    this.loadChartsMFAD();
                    // save the MFAD images
                    this.SaveMFADImages();
                    break;
                case CToolControl.ToolName.HFAD:
                    this.loadChartsHFAD();
                    // save the HFAD images
                    this.SaveHFADImages();
                    break;
                case CToolControl.ToolName.TFAD:
                    this.loadChartsTFAD();
                    // save the TFAD images
                    this.SaveTFADImages();
                    break;
                default:
                    // Any other tool has no chart path; the user is told and the form closes.
                    MessageBox.Show(this, "Unsupported Version: " + CToolControl.ActiveTool.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Adds two series per result to both the shear and moment charts, uplift first and
        /// compression second. Each series uses the result's own load name, color and point shape.
        /// </summary>
        private void AddHFADAlgorithmToPlots(CHFADAlgorithms algorithm)
        {
            //Plotting Down
            // note that we're sending algorithm.PlotDepth for the algorithms, because the plotting DEPTH is irrelevant
            // for the old data structures, that was semantic. However, going forward the generalized plotting data structures
            // are agnostic to indepentent variables, just using the X and Y coordinates generically, so the DEPTH should really
            // be treated more like a generic X axis variable
            AddHFADSeries(algorithm.PlotDepth, algorithm.PlotUpliftShear, algorithm.PlotUpliftMoment, algorithm.UpliftLoadName, algorithm.ColorUplift, algorithm.PointShapeUplift);
            AddHFADSeries(algorithm.PlotDepth, algorithm.PlotCompressionShear, algorithm.PlotCompressionMoment, algorithm.CompressionLoadName, algorithm.ColorCompression, algorithm.PointShapeCompression);
        }

        /// <summary>
        /// Chooses which HFAD markers to show so their labels do not overlap. For result A, the
        /// minimum uplift and compression shears and the maximum uplift and compression moments are
        /// keyed A*2 for uplift and A*2+1 for compression. Two values too close on screen start in
        /// one cluster; otherwise each gets its own. CreatingClusters then merges clusters that
        /// overlap, and only the smallest value per cluster keeps its marker. The series must
        /// already be plotted, since the closeness test reads the first series and the current axis
        /// scale.
        /// </summary>
        private void HFADSelectWhichChartIsVisible()
        {
            //Get the alogrithms 
            CMultiAlgorithms<CHFADAlgorithms> algorithms_HFAD = m_Algorithms as CMultiAlgorithms<CHFADAlgorithms>;
            List<CHFADAlgorithms> algorithms = algorithms_HFAD.ToList();

            //Look if it is HFAD
            if (algorithms_HFAD != null)
            {
                // A is the result's position in enumeration order, which the transfer step uses to
                // find the result again; the third result, for example, gets keys 4 and 5.
                int A = 0;
                int loadIndex_first = 0;
                int loadIndex_Second = 1;
                List<Dictionary<int, double>> PointAccumulated_Shear = new List<Dictionary<int, double>>();
                List<Dictionary<int, double>> PointAccumulated_Moment = new List<Dictionary<int, double>>();

                // Group the series which are close together
                {
                    //Each algrrithm 
                    foreach (CHFADAlgorithms algorithm in algorithms_HFAD)
                    {
                        // Calculate minimum Values for each
                        double minimum_Shear_Uplift = algorithm.PlotUpliftShear.Min();
                        double minimun_Shear_Compression = algorithm.PlotCompressionShear.Min();

                        // Cluster them
                        if (AreTheseTwoSeriesTooClose(chartShear_Nevron, minimum_Shear_Uplift, minimun_Shear_Compression))
                        {
                            Dictionary<int, double> Information = new Dictionary<int, double>();
                            Information.Add(A * 2 + loadIndex_first, minimum_Shear_Uplift);
                            Information.Add(A * 2 + loadIndex_Second, minimun_Shear_Compression);

                            // Both values share one cluster, so at most one of them keeps a
                            // visible marker.
                            PointAccumulated_Shear.Add(Information);
                        }
                        else
                        {
                            Dictionary<int, double> Information = new Dictionary<int, double>();
                            Information.Add(A * 2 + loadIndex_first, minimum_Shear_Uplift);

                            // Separate single-entry clusters; either can still be merged later.
                            PointAccumulated_Shear.Add(Information);

                            Information = new Dictionary<int, double>();
                            Information.Add(A * 2 + loadIndex_Second, minimun_Shear_Compression);

                            PointAccumulated_Shear.Add(Information);
                        }

                        // Calculate maximum Values for each
                        double minimum_Moment_Uplift = algorithm.PlotUpliftMoment.Max();
                        double minimun_Moment_Compression = algorithm.PlotCompressionMoment.Max();

                        // Cluster them
                        if (AreTheseTwoSeriesTooClose(chartMoment_Nevron, minimum_Moment_Uplift, minimun_Moment_Compression))
                        {
                            Dictionary<int, double> Information = new Dictionary<int, double>();
                            Information.Add(A * 2 + loadIndex_first, minimum_Moment_Uplift);
                            Information.Add(A * 2 + loadIndex_Second, minimun_Moment_Compression);

                            PointAccumulated_Moment.Add(Information);
                        }
                        else
                        {
                            Dictionary<int, double> Information = new Dictionary<int, double>();
                            Information.Add(A * 2 + loadIndex_first, minimum_Moment_Uplift);

                            PointAccumulated_Moment.Add(Information);

                            Information = new Dictionary<int, double>();
                            Information.Add(A * 2 + loadIndex_Second, minimun_Moment_Compression);

                            PointAccumulated_Moment.Add(Information);
                        }



                        A++;
                    }

                    // Merging runs after every result has been added, so clusters can join across
                    // results.
                    CreatingClusters(chartShear_Nevron, PointAccumulated_Shear);

                    CreatingClusters(chartMoment_Nevron, PointAccumulated_Moment);

                }

                // Get information from the clusters and send to the algorithm class
                {
                    // For moment clusters, this is the smallest of the stored maxima.
                    List<double> Minimums_Shear = GettingMinimum(PointAccumulated_Shear);
                    List<double> Minimums_Moment = GettingMinimum(PointAccumulated_Moment);

                    HFADTransferClusterInformationToAlgorithm(Minimums_Shear, PointAccumulated_Shear, CHFADAlgorithms.ForceType.Shear);
                    HFADTransferClusterInformationToAlgorithm(Minimums_Moment, PointAccumulated_Moment, CHFADAlgorithms.ForceType.Moment);

                }
            }

        }

        /// <summary>
        /// Same clustering as the HFAD version, run over a two-entry list: the Axial result (keys 0
        /// and 1), then the Shear result (keys 2 and 3).
        /// </summary>
        private void TFADSelectWhichChartIsVisible()
        {
            //Get the alogrithms 
            CTFADAlgorithms algorithms_TFAD = m_Algorithms as CTFADAlgorithms;
            // Adding Axial and then Shear fixes their positions as 0 and 1.
            List<CHFADAlgorithms> algorithms = new List<CHFADAlgorithms>();
            algorithms.Add(algorithms_TFAD.Axial);
            algorithms.Add(algorithms_TFAD.Shear);

            //Look if there are algorithms
            if (algorithms != null)
            {
                int A = 0;
                int loadIndex_first = 0;
                int loadIndex_Second = 1;
                List<Dictionary<int, double>> PointAccumulated_Shear = new List<Dictionary<int, double>>();
                List<Dictionary<int, double>> PointAccumulated_Moment = new List<Dictionary<int, double>>();

                // Group the series which are close together
                {
                    //Each algrrithm 
                    foreach (CHFADAlgorithms algorithm in algorithms)
                    {
                        // Calculate minimum Values for each
                        double minimum_Shear_Uplift = algorithm.PlotUpliftShear.Min();
                        double minimun_Shear_Compression = algorithm.PlotCompressionShear.Min();

                        // Cluster them
                        if (AreTheseTwoSeriesTooClose(this.chartShear_Nevron, minimum_Shear_Uplift, minimun_Shear_Compression))
                        {
                            Dictionary<int, double> Information = new Dictionary<int, double>();
                            Information.Add(A * 2 + loadIndex_first, minimum_Shear_Uplift);
                            Information.Add(A * 2 + loadIndex_Second, minimun_Shear_Compression);

                            PointAccumulated_Shear.Add(Information);
                        }
                        else
                        {
                            Dictionary<int, double> Information = new Dictionary<int, double>();
                            Information.Add(A * 2 + loadIndex_first, minimum_Shear_Uplift);

                            PointAccumulated_Shear.Add(Information);

                            Information = new Dictionary<int, double>();
                            Information.Add(A * 2 + loadIndex_Second, minimun_Shear_Compression);

                            PointAccumulated_Shear.Add(Information);
                        }

                        // Calculate maximum Values for each
                        double minimum_Moment_Uplift = algorithm.PlotUpliftMoment.Max();
                        double minimun_Moment_Compression = algorithm.PlotCompressionMoment.Max();

                        // Cluster them
                        if (AreTheseTwoSeriesTooClose(chartMoment_Nevron, minimum_Moment_Uplift, minimun_Moment_Compression))
                        {
                            Dictionary<int, double> Information = new Dictionary<int, double>();
                            Information.Add(A * 2 + loadIndex_first, minimum_Moment_Uplift);
                            Information.Add(A * 2 + loadIndex_Second, minimun_Moment_Compression);

                            PointAccumulated_Moment.Add(Information);
                        }
                        else
                        {
                            Dictionary<int, double> Information = new Dictionary<int, double>();
                            Information.Add(A * 2 + loadIndex_first, minimum_Moment_Uplift);

                            PointAccumulated_Moment.Add(Information);

                            Information = new Dictionary<int, double>();
                            Information.Add(A * 2 + loadIndex_Second, minimun_Moment_Compression);

                            PointAccumulated_Moment.Add(Information);
                        }



                        A++;
                    }

                    CreatingClusters(chartShear_Nevron, PointAccumulated_Shear);

                    CreatingClusters(chartMoment_Nevron, PointAccumulated_Moment);

                }

                // Get information from the clusters and send to the algorithm class
                {
                    List<double> Minimums_Shear = GettingMinimum(PointAccumulated_Shear);
                    List<double> Minimums_Moment = GettingMinimum(PointAccumulated_Moment);

                    TFADTransferClusterInformationToAlgorithm(Minimums_Shear, PointAccumulated_Shear, CHFADAlgorithms.ForceType.Shear);
                    TFADTransferClusterInformationToAlgorithm(Minimums_Moment, PointAccumulated_Moment, CHFADAlgorithms.ForceType.Moment);

                }
            }
        }

        /// <summary>
        /// Draws a marker line on the horizontal axis for each series whose visibility flag is set,
        /// at the minimum shear or the maximum moment. Each marker is labelled with the load name
        /// and placed by the alignment stored on the result. The flags come either from the
        /// clustering or from the markers dialog.
        /// </summary>
        private void HFADAddingMarkers()
        {
            //Get the alogrithms 
            CMultiAlgorithms<CHFADAlgorithms> algorithms_HFAD = m_Algorithms as CMultiAlgorithms<CHFADAlgorithms>;

            //Each algrrithm 
            foreach (CHFADAlgorithms algorithm in algorithms_HFAD)
            {
                // Add markers of the markers visible ones
                if (algorithm.UpliftShearMarkerVisible)
                {
                    AddMarker_Nevron(chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), algorithm.UpliftLoadName, algorithm.PlotUpliftShear.Min(),
                "kips", "kN", algorithm.UpliftShearMarkerlocation);
                }

                if (algorithm.UpliftMomentMarkerVisible)
                {
                    AddMarker_Nevron(chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), algorithm.UpliftLoadName, algorithm.PlotUpliftMoment.Max(),
                        "kip-ft", "kN-m", algorithm.UpliftMomentMarkerlocation);
                }

                if (algorithm.CompressionShearMarkerVisible)
                {
                    AddMarker_Nevron(chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), algorithm.CompressionLoadName, algorithm.PlotCompressionShear.Min(),
                        "kips", "kN", algorithm.CompressionShearMarkerlocation);
                }

                if (algorithm.CompressionMomentMarkerVisible)
                {
                    AddMarker_Nevron(chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), algorithm.CompressionLoadName, algorithm.PlotCompressionMoment.Max(),
                        "kip-ft", "kN-m", algorithm.CompressionMomentMarkerlocation);
                }
            }
        }

        /// <summary>
        /// Same marker pass as the HFAD one, for the Axial and Shear results of the TFAD object.
        /// </summary>
        private void TFADAddingMarkers()
        {
            //Get the alogrithms 
            CTFADAlgorithms algorithms_TFAD = m_Algorithms as CTFADAlgorithms;
            List<CHFADAlgorithms> algorithms = new List<CHFADAlgorithms>();
            algorithms.Add(algorithms_TFAD.Axial);
            algorithms.Add(algorithms_TFAD.Shear);

            //Each algrrithm 
            foreach (CHFADAlgorithms algorithm in algorithms)
            {
                // Add markers of the markers visible ones
                if (algorithm.UpliftShearMarkerVisible)
                {
                    AddMarker_Nevron(chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), algorithm.UpliftLoadName, algorithm.PlotUpliftShear.Min(),
                "kips", "kN", algorithm.UpliftShearMarkerlocation);
                }

                if (algorithm.UpliftMomentMarkerVisible)
                {
                    AddMarker_Nevron(chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), algorithm.UpliftLoadName, algorithm.PlotUpliftMoment.Max(),
                        "kip-ft", "kN-m", algorithm.UpliftMomentMarkerlocation);
                }

                if (algorithm.CompressionShearMarkerVisible)
                {
                    AddMarker_Nevron(chartShear_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), algorithm.CompressionLoadName, algorithm.PlotCompressionShear.Min(),
                        "kips", "kN", algorithm.CompressionShearMarkerlocation);
                }

                if (algorithm.CompressionMomentMarkerVisible)
                {
                    AddMarker_Nevron(chartMoment_Nevron.Charts[0].Axis(StandardAxis.PrimaryX), algorithm.CompressionLoadName, algorithm.PlotCompressionMoment.Max(),
                        "kip-ft", "kN-m", algorithm.CompressionMomentMarkerlocation);
                }
            }
        }

        /// <summary>
        /// Writes marker visibility back to the HFAD results. Within each cluster, every member is
        /// hidden, and only the first entry met in enumeration whose value equals the cluster's
        /// minimum is shown. Keys decode by DivRem with 2: key 5 means result 2 with remainder 1,
        /// which is the compression series.
        /// </summary>
        private void HFADTransferClusterInformationToAlgorithm(List<double> MinimumForce, List<Dictionary<int, double>> Clusters, CHFADAlgorithms.ForceType Type)
        {
            List<CHFADAlgorithms> Algring = (m_Algorithms as CMultiAlgorithms<CHFADAlgorithms>).ToList();

            int uplohot_index = 0;
            int compression_index = 0 + 1;
            int Cluster_Number = 0;
            // marking resets for each cluster, so a tie inside one cluster still shows a single
            // marker.
            bool marking = false;

            foreach (Dictionary<int, double> Cluster in Clusters)
            {
                // MinimumForce runs in step with Clusters, as GettingMinimum builds it.
                double Minima = MinimumForce[Cluster_Number];
                marking = false;

                foreach (KeyValuePair<int, double> Information in Cluster)
                {
                    int Residue = 0;
                    int Index_Group = Math.DivRem(Information.Key, 2, out Residue);

                    // Getting the Algoithm by the index group
                    CHFADAlgorithms Algoth = Algring[Index_Group];

                    // Each member is hidden first and shown only on an exact match, so any member
                    // that is not the minimum ends up hidden.
                    if (Residue == uplohot_index)
                    {
                        Algoth.SetMarkerVisibility(CHFADAlgorithms.ForceDirection.Uplift, Type, false);
                    }

                    if (Residue == uplohot_index && Minima == Information.Value && marking == false)
                    {
                        Algoth.SetMarkerVisibility(CHFADAlgorithms.ForceDirection.Uplift, Type, true);
                        marking = true;
                    }

                    if (Residue == compression_index)
                    {
                        Algoth.SetMarkerVisibility(CHFADAlgorithms.ForceDirection.Compression, Type, false);
                    }

                    if (Residue == compression_index && Minima == Information.Value && marking == false)
                    {
                        Algoth.SetMarkerVisibility(CHFADAlgorithms.ForceDirection.Compression, Type, true);
                        marking = true;
                    }
                }

                // a cluster has been shown
                Cluster_Number++;
            }

        }

        /// <summary>
        /// TFAD form of the transfer step; result index 0 is Axial and 1 is Shear, matching
        /// TFADSelectWhichChartIsVisible.
        /// </summary>
        private void TFADTransferClusterInformationToAlgorithm(List<double> MinimumForce, List<Dictionary<int, double>> Clusters, CHFADAlgorithms.ForceType Type)
        {
            // Get the alogrithms 
            CTFADAlgorithms Algring_k = (m_Algorithms as CTFADAlgorithms);
            List<CHFADAlgorithms> Algring = new List<CHFADAlgorithms>();
            Algring.Add(Algring_k.Axial);
            Algring.Add(Algring_k.Shear);

            int uplohot_index = 0;
            int compression_index = 0 + 1;
            int Cluster_Number = 0;
            bool marking = false;

            foreach (Dictionary<int, double> Cluster in Clusters)
            {
                double Minima = MinimumForce[Cluster_Number];
                marking = false;

                foreach (KeyValuePair<int, double> Information in Cluster)
                {
                    int Residue = 0;
                    int Index_Group = Math.DivRem(Information.Key, 2, out Residue);

                    // Getting the Algoithm by the index group
                    CHFADAlgorithms Algoth = Algring[Index_Group];

                    if (Residue == uplohot_index)
                    {
                        Algoth.SetMarkerVisibility(CHFADAlgorithms.ForceDirection.Uplift, Type, false);
                    }

                    if (Residue == uplohot_index && Minima == Information.Value && marking == false)
                    {
                        Algoth.SetMarkerVisibility(CHFADAlgorithms.ForceDirection.Uplift, Type, true);
                        marking = true;
                    }

                    if (Residue == compression_index)
                    {
                        Algoth.SetMarkerVisibility(CHFADAlgorithms.ForceDirection.Compression, Type, false);
                    }

                    if (Residue == compression_index && Minima == Information.Value && marking == false)
                    {
                        Algoth.SetMarkerVisibility(CHFADAlgorithms.ForceDirection.Compression, Type, true);
                        marking = true;
                    }
                }

                // increment
                Cluster_Number++;
            }

        }

        /// <summary>
        /// Returns one entry per cluster in the same order. Min throws on an empty cluster, but
        /// every cluster built here holds at least one value.
        /// </summary>
        private List<double> GettingMinimum(List<Dictionary<int, double>> Clusters)
        {
            List<double> Minimums = new List<double>();

            foreach (Dictionary<int, double> Cluster in Clusters)
            {
                Minimums.Add(Cluster.Values.Min());
            }

            return Minimums;
        }

        /// <summary>
        /// Merges clusters in place until no pair qualifies. Each pass scans ordered pairs and
        /// stops at the first pair where any member of one is too close to any member of the other.
        /// It stores their union at the first cluster's index, removes the second and starts over.
        /// Example: {0}, {1}, {2} with 0 close to 2 become {0,2}, {1}; if 1 is then close to 2,
        /// they become {0,2,1}. Keys never repeat across clusters, so a union keeps every entry.
        /// </summary>
        private void CreatingClusters(NChartControl ChartControl, List<Dictionary<int, double>> Clusters)
        {
            bool rearrage_Again = true;

            int Main_Cluster_Index = 0;
            int Second_Cluster_Index = 0;
            while (rearrage_Again == true)
            {
                rearrage_Again = false;

                Main_Cluster_Index = 0;

                Dictionary<int, double> I_Need_A_Tube = null;

                foreach (Dictionary<int, double> Cluster in Clusters)
                {
                    Second_Cluster_Index = 0;
                    foreach (Dictionary<int, double> Cluster_Second in Clusters)
                    {
                        if (Main_Cluster_Index != Second_Cluster_Index)
                        {
                            if (this.ShouldTheseTwoClustersMerge(ChartControl, Cluster, Cluster_Second) == true)
                            {
                                // Merge Clusters
                                I_Need_A_Tube = Cluster.Union(Cluster_Second).ToDictionary(s => s.Key, s => s.Value);

                                rearrage_Again = true;

                                // break leaves the inner loop with Second_Cluster_Index still on
                                // the matched cluster. The check below then leaves the outer loop
                                // with Main_Cluster_Index on the other cluster.
                                break;
                            }


                        }

                        Second_Cluster_Index++;
                    }

                    if (rearrage_Again == true)
                    {
                        break;
                    }

                    Main_Cluster_Index++;
                }

                if (I_Need_A_Tube != null)
                {


                    // The merged cluster is stored first. Remove then deletes the old matched
                    // dictionary, found by reference because Dictionary does not override Equals.
                    Clusters[Main_Cluster_Index] = I_Need_A_Tube;
                    Clusters.Remove(Clusters[Second_Cluster_Index]);
                }

            }
        }

        /// <summary>
        /// Returns true as soon as any value in the first cluster is too close to any value in the
        /// second, as judged by AreTheseTwoSeriesTooClose.
        /// </summary>
        private bool ShouldTheseTwoClustersMerge(NChartControl ChartControl, Dictionary<int, double> Cluster, Dictionary<int, double> Cluster_Second)
        {
            bool result = false;

            foreach (KeyValuePair<int, double> Information in Cluster)
            {
                foreach (KeyValuePair<int, double> Information_Second in Cluster_Second)
                {
                    if (this.AreTheseTwoSeriesTooClose(ChartControl, Information.Value, Information_Second.Value) == true)
                    {
                        result = true;
                        break;
                    }
                }

                if (result == true)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Compares two scale values on the chart's horizontal axis in screen terms. Both are
        /// mapped to model coordinates, and their distance is scaled by 72 over the horizontal DPI
        /// of the shear chart's render surface, then rounded up. The pair is too close when the
        /// result is below the em size of the first series' legend font. Example: at 96 DPI the
        /// factor is 0.75, so a model distance of 10 gives 8 (7.5 rounded up), which is too close
        /// for a 9-point font. The chart needs at least one series.
        /// </summary>
        private bool AreTheseTwoSeriesTooClose(NChartControl ChartControl, double MaximumSerie1ChartScale, double MaxmumSerie2ChartScale)
        {
            bool result = false;
            NChart chart = ChartControl.Charts[0];

            //Obtain the first widest DataSeries, we will use as a base the chart in order to get the deisred size
            NLineSeries first_Series_Available = (NLineSeries)chart.Series[0];
            // DPI
            double dpi = 72 / chartShear_Nevron.View.Context.RenderSurface.Resolution.DpiX;

            // Extracting the size of the first of hte legend, because this will be used as standard in this case. 
            int sizeOfTextPixels = (int)Math.Round(first_Series_Available.Legend.TextStyle.FontStyle.EmSize.Value);

            // Checking if the two datagraph are "very close together"
            float height = chart.Axis(StandardAxis.PrimaryX).TransformScaleToModel(false, MaximumSerie1ChartScale);
            float distanceonPixles = (float)Math.Ceiling((Math.Abs(chart.Axis(StandardAxis.PrimaryX).TransformScaleToModel(false, MaxmumSerie2ChartScale) - height)) * dpi);
            if (distanceonPixles < sizeOfTextPixels)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Adds one series to the shear chart and one to the moment chart for a single load, both
        /// with depth as the vertical value, and re-lays out each chart with a title and a new
        /// legend. The color defaults to ARGB 255,128,128,255 when none is given. The border uses
        /// half of each channel, truncated, so 128,128,255 gives 64,64,127.
        /// </summary>
        private void AddHFADSeries(List<double> depths, List<double> shears, List<double> moments, string loadName, Nullable<System.Drawing.Color> SerieColorA = null, PointShape PointShapeMarker = PointShape.Square)
        {
            NLineSeries PointsSerie;

            double ColorMultipliplier = 0.5;

            Color SerieColor, BorderColor;

            Nullable<Color> SerieColor_nullable = SerieColorA;
            SerieColor = SerieColor_nullable ?? Color.FromArgb(255, 128, 128, 255);

            BorderColor = Color.FromArgb(255, (int)(byte)Math.Truncate(ColorMultipliplier * SerieColor.R), (int)(byte)Math.Truncate(ColorMultipliplier * SerieColor.G), (int)(byte)Math.Truncate(ColorMultipliplier * SerieColor.B));

            //Depth Unit Conversion
            if (CSystemState.Units == MeasurementUnits.Metric)
            {
                // Copies are passed, so the lists held by the result object are not the ones
                // handed to the converter.
                depths = UnitConverter.convert(new List<double>(depths), "ft", "m");
                shears = UnitConverter.convert(new List<double>(shears), "kips", "kN");
                moments = UnitConverter.convert(new List<double>(moments), "kip-ft", "kN-m");

            }

            // The depth count drives both loops, so shears and moments need at least that many
            // entries.
            int pointCount = depths.Count;

            //Shear 
            PointsSerie = AddSeries(chartShear_Nevron, loadName);
            PointsSerie.BorderStyle = new NStrokeStyle(BorderColor);
            PointsSerie.MarkerStyle.FillStyle = new NColorFillStyle(SerieColor);
            PointsSerie.MarkerStyle.BorderStyle = new NStrokeStyle(BorderColor);
            PointsSerie.MarkerStyle.PointShape = PointShapeMarker;

            /*Add Values */
            for (int i = 0; i < pointCount; i++)
            {
                PointsSerie.Values.Add(depths[i]);
                PointsSerie.XValues.Add(shears[i]);
            }

            // title the chart
            NLabel title = CreatingTitleLabel(chartShear_Nevron, "Shear");

            // Create the legend
            NLegend legend = new NLegend();
            legend.HorizontalBorderStyle.Color = Color.White;

            // add it to the chart
            chartShear_Nevron.Charts[0].DisplayOnLegend = legend;

            // configure the layout
            ConfigureStandardLayout(chartShear_Nevron, title, legend);

            // Moment
            PointsSerie = AddSeries(chartMoment_Nevron, loadName);
            PointsSerie.BorderStyle = new NStrokeStyle(BorderColor);
            PointsSerie.MarkerStyle.FillStyle = new NColorFillStyle(SerieColor);
            PointsSerie.MarkerStyle.BorderStyle = new NStrokeStyle(BorderColor);
            PointsSerie.MarkerStyle.PointShape = PointShapeMarker;

            /*Add Values */
            for (int i = 0; i < pointCount; i++)
            {
                PointsSerie.Values.Add(depths[i]);
                PointsSerie.XValues.Add(moments[i]);
            }

            // Create the legend
            legend = new NLegend();
            legend.HorizontalBorderStyle.Color = Color.White;

            // add it to the chart
            chartMoment_Nevron.Charts[0].DisplayOnLegend = legend;

            // title the chart
            title = CreatingTitleLabel(chartMoment_Nevron, "Moment");

            // configure the layout
            ConfigureStandardLayout(chartMoment_Nevron, title, legend);
        }

        /// <summary>
        /// Sets the deflection chart and index 0 as the starting selection and builds the charts.
        /// It then checks the selection again, because the loaders may have removed tabs or set the
        /// index to -1.
        /// </summary>
        private void frmPlots_Load(object sender, EventArgs e)
        {

            SelectedNevronChart = chartDeflection_Nevron;
            SelectedNevron_Chart_Index = 0;
            //Generate the plots
            GeneratePlots();

            // redo this after the graphs are prepped
            UpdateSelectedNevronChart(tabControlPlots);
        }

        /// <summary>
        /// The button is also the form's Accept and Cancel button, so Enter and Escape close the
        /// form as well.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Runs both when the form is shown and when it is hidden. The form is re-centred each
        /// time, and on hiding it is taken out of the top-most list kept by CSystemState.
        /// </summary>
        private void frmPlots_VisibleChanged(object sender, EventArgs e)
        {
            // center the form
            CSystemState.CenterForm(this);

            // if this form close, we need to restore the other forms to remove them from the topmost 
            if (Visible == false)
            {
                CSystemState.removeFormFromTopMostList(this);
            }
        }

        /// <summary>
        /// Adds the form to CSystemState's top-most list each time it is activated while TopMost is
        /// set.
        /// </summary>
        private void frmPlots_Activated(object sender, EventArgs e)
        {
            // if we are topmost, we'll need to add us to the topmost stack
            if (TopMost == true)
            {
                // add form to top
                CSystemState.addFormToTopMostList(this);
            }
        }

        /// <summary>
        /// Opens the markers dialog for the shear or moment chart, depending on the selected tab;
        /// any other tab counts as shear. On OK, the dialog's result object replaces m_Algorithms
        /// and automatic clustering is switched off for later loads. The active tool's charts and
        /// images are then rebuilt.
        /// </summary>
        private void cmdMarkers_Click(object sender, EventArgs e)
        {
            CHFADAlgorithms.ForceType Type = CHFADAlgorithms.ForceType.Shear;

            if (tabControlPlots.SelectedTab == tabPageShear)
            {
                Type = CHFADAlgorithms.ForceType.Shear;
            }

            if (tabControlPlots.SelectedTab == tabPageMoment)
            {
                Type = CHFADAlgorithms.ForceType.Moment;
            }

            //Create the Form
            FrmPlots_Markers frm = new FrmPlots_Markers(m_Algorithms, Type);
            // The dialog is modal; its result is read only after it closes.
            frm.ShowDialog();

            //Check the Response
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.MarkersHaveBeenPersonalized = true;

                //Getting the algorithm
                m_Algorithms = frm.Algorithms;

                //Deciding which type of plot are we in, HFAD or TFAD
                CToolControl.ToolName ToolActived = CToolControl.ActiveTool;

                // MFAD has no branch here; the MFAD loader hides the markers button.
                switch (ToolActived)
                {
                    case CToolControl.ToolName.HFAD:
                        //Updating the plot
                        loadChartsHFAD();

                        //Resave the image
                        SaveHFADImages();

                        break;
                    case CToolControl.ToolName.TFAD:
                        loadChartsTFAD();

                        //Resave the image
                        SaveTFADImages();

                        break;
                }
            }
        }

        /// <summary>
        /// Opens the library's chart editor on the chart of the current tab. When the editor
        /// returns true, the chart's appearance is saved as XML in the database directory, named
        /// after the chart, for example HFAD_shear.xml.
        /// </summary>
        private void cmdChartEditor_Click(object sender, EventArgs e)
        {
            // show the editor for the visible chart
            if (SelectedNevronChart.ShowEditor())
            {
                string DBPath = CSettings.Get.DBPath;
                DBPath = Path.GetDirectoryName(DBPath);

                // Save the properties the user edited
                SelectedNevronChart.Serializer.SaveControlStateToFile(Path.Combine(DBPath, SelectedNevronChart.Charts[0].Name + ".xml"), PersistencyFormat.Xml, new NAppearanceSerializationFilter());

            }

        }
        // chart handling for the user settings
        void UpdateSelectedNevronChart(TabControl TabControlHost)
        {
            // check to see if the selection changed. This can be called multiple times
            // during a single tab selection, so we only check if something actually changed
            if (tabControlPlots.SelectedIndex != SelectedNevron_Chart_Index)
            {
                // cast for fancy
                TableLayoutPanel Cont = (TableLayoutPanel)TabControlHost.SelectedTab.Controls[0];

                // grab the current visible chart
                SelectedNevronChart = (NChartControl)Cont.Controls[0];

                // grab the new index
                SelectedNevron_Chart_Index = tabControlPlots.SelectedIndex;
            }
        }

        /// <summary>
        /// Keeps SelectedNevronChart in step with the clicked tab. Any exception is traced and
        /// shown to the user instead of leaving the handler.
        /// </summary>
        private void tabControlPlots_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControlPlots.SelectedIndex != SelectedNevron_Chart_Index)
                {
                    // push update
                    UpdateSelectedNevronChart((TabControl)sender);
                }
            }
            catch (Exception ex)
            {
                logger.Trace(ex.ToString());
                System.Windows.Forms.MessageBox.Show(ex.ToString(), "Error assining chart: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

}
