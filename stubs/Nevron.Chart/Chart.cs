// Stand-in for the charting component's chart model (namespace Nevron.Chart): panels (title label, legend,
// Cartesian chart), axes with scale settings and constant lines, and line series. It only keeps what frmPlots
// sets; NChartControl hands it to ZedGraph to draw.
using System;
using System.Collections.Generic;
using System.Drawing;
using Nevron.GraphicsCore;

namespace Nevron.Chart
{
    public enum BoundsMode { Default, Fill, Fit }
    public enum ChartWallType { Back, Left }
    public enum LegendExpandMode { StretchCenter }
    public enum PanelDockMode { Fill, Right, Top }
    public enum SeriesSamplingMode { ExtremeYValues }
    public enum SeriesType { Line }
    public enum StandardAxis { PrimaryX, PrimaryY }
    public enum VisibilityMode { Default }

    /// <summary>
    /// Marker shapes. The numbers are the ones the algorithms cast from: HFAD's first pair of load cases
    /// (6, 11) has the colours TFAD gives to its axial cases (Diamond, Rectangle), the second pair (13, 12) those of
    /// its shear cases (Triangle, InvertedTriangle).
    /// </summary>
    public enum PointShape { Square = 0, Diamond = 6, Rectangle = 11, InvertedTriangle = 12, Triangle = 13 }

    /// <summary>A part of the control's layout: the title, the legend or the chart.</summary>
    public abstract class NPanel
    {
        public PanelDockMode DockMode { get; set; } = PanelDockMode.Fill;
        public NColorFillStyle FillStyle { get; set; }
        public NPointL Location { get; set; }
        public NMarginsL Margins { get; set; }
    }

    public class NLabel : NPanel
    {
        public string Text { get; set; }
        public NTextStyle TextStyle { get; } = new NTextStyle();
        public NColorFillStyle BackgroundFillStyle { get; set; }
        public ContentAlignment ContentAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public NLabel(string text) { Text = text; }
    }

    public class NLabelCollection
    {
        /// <summary>Creates a title label; it shows once it is added to the control's panels.</summary>
        public NLabel AddHeader(string text)
        {
            return new NLabel(text) { DockMode = PanelDockMode.Top };
        }
    }

    public class NLegendData
    {
        public LegendExpandMode ExpandMode { get; set; }
    }

    public class NLegend : NPanel
    {
        public NLegendData Data { get; } = new NLegendData();
        public ContentAlignment FitAlignment { get; set; }
        public NStrokeStyle HorizontalBorderStyle { get; } = new NStrokeStyle(Color.Black);
        public VisibilityMode VisibilityMode { get; set; }
        public NLegend() { DockMode = PanelDockMode.Right; }
    }

    public class NLegendCollection : List<NLegend> { }

    public class NPanelCollection : List<NPanel> { }

    public class NScaleTitle
    {
        public string Text { get; set; } = "";
        public NTextStyle TextStyle { get; } = new NTextStyle();
    }

    /// <summary>Walls a scale element is shown on; a flat chart shows what is on any wall.</summary>
    public class NScaleGridStyle
    {
        internal readonly HashSet<ChartWallType> Walls = new HashSet<ChartWallType>();
        public void SetShowAtWall(ChartWallType wall, bool show)
        {
            if (show) Walls.Add(wall); else Walls.Remove(wall);
        }
    }

    /// <summary>Bands filled between ticks (Interlaced: every other major step).</summary>
    public class NScaleStripStyle : NScaleGridStyle
    {
        public NColorFillStyle FillStyle { get; }
        public NStrokeStyle StrokeStyle { get; }
        public bool Interlaced { get; set; }

        /// <summary>Only the fill, the border and the interlaced flag are kept; the four numbers are not used.</summary>
        public NScaleStripStyle(NColorFillStyle fillStyle, NStrokeStyle strokeStyle, bool interlaced, int begin, int end, int length, int step)
        {
            FillStyle = fillStyle; StrokeStyle = strokeStyle; Interlaced = interlaced;
        }
    }

    public class NScaleStripStyleCollection : List<NScaleStripStyle> { }

    public abstract class NScaleConfigurator
    {
        public NScaleTitle Title { get; } = new NScaleTitle();
        public NScaleGridStyle MajorGridStyle { get; } = new NScaleGridStyle();
        public NScaleStripStyleCollection StripStyles { get; } = new NScaleStripStyleCollection();
        public bool Invert { get; set; }
        public bool InflateContentRange { get; set; } = true;
        public bool InflateViewRangeBegin { get; set; } = true;
        public bool InflateViewRangeEnd { get; set; } = true;
    }

    public class NLinearScaleConfigurator : NScaleConfigurator { }

    /// <summary>Category scale; with series that use X values it is drawn as a numeric scale.</summary>
    public class NOrdinalScaleConfigurator : NScaleConfigurator
    {
        public bool DisplayDataPointsBetweenTicks { get; set; } = true;
    }

    public class NAxisConstLine
    {
        public NStrokeStyle StrokeStyle { get; } = new NStrokeStyle(Color.Black);
        public NColorFillStyle FillStyle { get; set; }
        public double Value { get; set; }
        public string Text { get; set; } = "";
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleCenter;
    }

    public class NAxisConstLineCollection : List<NAxisConstLine>
    {
        public NAxisConstLine Add()
        {
            NAxisConstLine line = new NAxisConstLine();
            Add(line);
            return line;
        }
    }

    public class NAxis
    {
        public NScaleConfigurator ScaleConfigurator { get; set; }
        public NAxisConstLineCollection ConstLines { get; } = new NAxisConstLineCollection();

        // Set by the control at each layout: the scale range shown and the pixels it spans (begin = range minimum).
        internal double ViewMin, ViewMax = 1;
        internal float PixelBegin, PixelEnd = 1;

        public NAxis(NScaleConfigurator scale) { ScaleConfigurator = scale; }

        /// <summary>Pixel position of a scale value after the last layout; clamp keeps it inside the plot area.</summary>
        public float TransformScaleToModel(bool clamp, double value)
        {
            double f = (ViewMax == ViewMin) ? 0 : (value - ViewMin) / (ViewMax - ViewMin);
            if (clamp) f = Math.Max(0, Math.Min(1, f));
            return (float)(PixelBegin + f * (PixelEnd - PixelBegin));
        }
    }

    public class NChartWall
    {
        public NColorFillStyle FillStyle { get; set; }
    }

    public class NDataSeriesDouble : List<double> { }

    public class NDataLabelStyle
    {
        public bool Visible { get; set; }
    }

    public class NSeriesLegend
    {
        public NTextStyle TextStyle { get; } = new NTextStyle();
    }

    public class NMarkerStyle
    {
        public bool Visible { get; set; }
        public PointShape PointShape { get; set; }
        public NLength Width { get; set; } = new NLength(5);
        public NLength Height { get; set; } = new NLength(5);
        public NColorFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.RoyalBlue);
        public NStrokeStyle BorderStyle { get; set; } = new NStrokeStyle(Color.Black);
    }

    public abstract class NSeriesBase
    {
        public string Name { get; set; } = "";
    }

    public class NLineSeries : NSeriesBase
    {
        public NDataSeriesDouble Values { get; } = new NDataSeriesDouble();
        public NDataSeriesDouble XValues { get; } = new NDataSeriesDouble();
        public bool UseXValues { get; set; }
        public bool InflateMargins { get; set; }
        public SeriesSamplingMode SamplingMode { get; set; }
        public NStrokeStyle BorderStyle { get; set; } = new NStrokeStyle(Color.Black);
        public NDataLabelStyle DataLabelStyle { get; } = new NDataLabelStyle();
        public NMarkerStyle MarkerStyle { get; } = new NMarkerStyle();
        public NSeriesLegend Legend { get; } = new NSeriesLegend();
    }

    public class NSeriesCollection : List<NSeriesBase>
    {
        public NSeriesBase Add(SeriesType type)
        {
            NLineSeries series = new NLineSeries();
            Add(series);
            return series;
        }
    }

    public abstract class NChart : NPanel
    {
        private readonly Dictionary<StandardAxis, NAxis> m_Axes = new Dictionary<StandardAxis, NAxis>
        {
            { StandardAxis.PrimaryX, new NAxis(new NOrdinalScaleConfigurator()) },
            { StandardAxis.PrimaryY, new NAxis(new NLinearScaleConfigurator()) }
        };
        private readonly Dictionary<ChartWallType, NChartWall> m_Walls = new Dictionary<ChartWallType, NChartWall>
        {
            { ChartWallType.Back, new NChartWall { FillStyle = new NColorFillStyle(Color.White) } },
            { ChartWallType.Left, new NChartWall() }
        };

        public string Name { get; set; } = "";
        public BoundsMode BoundsMode { get; set; }
        public bool Enable3D { get; set; }
        public NMarginsL Padding { get; set; }
        public NLegend DisplayOnLegend { get; set; }
        public NSeriesCollection Series { get; } = new NSeriesCollection();

        /// <summary>Plot area and whole chart area in pixels, as of the last layout.</summary>
        public NRectangleF PlotArea { get; internal set; } = new NRectangleF(RectangleF.Empty);
        public NRectangleF ContentArea { get; internal set; } = new NRectangleF(RectangleF.Empty);

        public NAxis Axis(StandardAxis axis) => m_Axes[axis];
        public NChartWall Wall(ChartWallType wall) => m_Walls[wall];
    }

    public class NCartesianChart : NChart { }

    public class NChartCollection : List<NChart> { }
}
