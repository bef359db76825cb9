// Stand-in for the charting component's appearance state and its XML serializer (namespaces Nevron.Chart.WinForm
// and Nevron.Serialization). NState holds the colours and fonts a user may change; it is [Serializable] with
// text fields only, so the designer's .resx can hold it, and it is written to XML one element per property.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Nevron.GraphicsCore;
using Nevron.Serialization;

namespace Nevron.Chart.WinForm
{
    [Serializable]
    public class NState
    {
        // invariant texts of the values (null: not set, left as it is when applied)
        private string m_BackColor, m_PlotAreaColor, m_TitleFont, m_TitleColor, m_TitleBackColor,
            m_AxisTitleFont, m_AxisTitleColor, m_LegendBackColor, m_LegendTextColor;

        public Color BackColor { get { return To<Color>(m_BackColor); } set { m_BackColor = From(value); } }
        public Color PlotAreaColor { get { return To<Color>(m_PlotAreaColor); } set { m_PlotAreaColor = From(value); } }
        public Font TitleFont { get { return To<Font>(m_TitleFont); } set { m_TitleFont = From(value); } }
        public Color TitleColor { get { return To<Color>(m_TitleColor); } set { m_TitleColor = From(value); } }
        public Color TitleBackColor { get { return To<Color>(m_TitleBackColor); } set { m_TitleBackColor = From(value); } }
        public Font AxisTitleFont { get { return To<Font>(m_AxisTitleFont); } set { m_AxisTitleFont = From(value); } }
        public Color AxisTitleColor { get { return To<Color>(m_AxisTitleColor); } set { m_AxisTitleColor = From(value); } }
        public Color LegendBackColor { get { return To<Color>(m_LegendBackColor); } set { m_LegendBackColor = From(value); } }
        public Color LegendTextColor { get { return To<Color>(m_LegendTextColor); } set { m_LegendTextColor = From(value); } }

        private static T To<T>(string text)
        {
            return text == null ? default(T) : (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
        }

        private static string From<T>(T value)
        {
            return (value == null || value.Equals(Color.Empty)) ? null : TypeDescriptor.GetConverter(typeof(T)).ConvertToInvariantString(value);
        }

        /// <summary>The appearance the control shows now (the first title, legend and series stand for all).</summary>
        internal static NState Capture(NChartControl control)
        {
            NChart chart = control.Charts[0];
            NLabel title = control.Panels.OfType<NLabel>().FirstOrDefault();
            NLegend legend = control.Panels.OfType<NLegend>().FirstOrDefault() ?? control.Legends[0];
            NLineSeries series = chart.Series.OfType<NLineSeries>().FirstOrDefault();
            NTextStyle axisTitle = chart.Axis(StandardAxis.PrimaryX).ScaleConfigurator.Title.TextStyle;
            return new NState
            {
                BackColor = control.BackColor,
                PlotAreaColor = chart.Wall(ChartWallType.Back).FillStyle?.Color ?? Color.Empty,
                TitleFont = title == null ? null : ToFont(title.TextStyle.FontStyle),
                TitleColor = title?.TextStyle.FillStyle?.Color ?? Color.Empty,
                TitleBackColor = title?.BackgroundFillStyle?.Color ?? Color.Empty,
                AxisTitleFont = ToFont(axisTitle.FontStyle),
                AxisTitleColor = axisTitle.FillStyle?.Color ?? Color.Empty,
                LegendBackColor = legend.FillStyle?.Color ?? Color.Empty,
                LegendTextColor = series?.Legend.TextStyle.FillStyle?.Color ?? Color.Empty,
            };
        }

        /// <summary>Sets every value that is set here on the control's chart, titles, axes, legends and series.</summary>
        internal void ApplyTo(NChartControl control)
        {
            if (m_BackColor != null) control.BackColor = BackColor;
            foreach (NChart chart in control.Charts)
            {
                if (m_PlotAreaColor != null) chart.Wall(ChartWallType.Back).FillStyle = new NColorFillStyle(PlotAreaColor);
                foreach (NTextStyle style in new[] { StandardAxis.PrimaryX, StandardAxis.PrimaryY }.Select(a => chart.Axis(a).ScaleConfigurator.Title.TextStyle))
                {
                    if (m_AxisTitleFont != null) style.FontStyle = ToFontStyle(AxisTitleFont);
                    if (m_AxisTitleColor != null) style.FillStyle = new NColorFillStyle(AxisTitleColor);
                }
                foreach (NLineSeries series in chart.Series.OfType<NLineSeries>().Where(s => m_LegendTextColor != null))
                {
                    series.Legend.TextStyle.FillStyle = new NColorFillStyle(LegendTextColor);
                }
            }
            foreach (NLabel title in control.Panels.OfType<NLabel>())
            {
                if (m_TitleFont != null) title.TextStyle.FontStyle = ToFontStyle(TitleFont);
                if (m_TitleColor != null) title.TextStyle.FillStyle = new NColorFillStyle(TitleColor);
                if (m_TitleBackColor != null) title.BackgroundFillStyle = new NColorFillStyle(TitleBackColor);
            }
            foreach (NLegend legend in control.Panels.OfType<NLegend>().Concat(control.Legends).Where(l => m_LegendBackColor != null))
            {
                legend.FillStyle = new NColorFillStyle(LegendBackColor);
            }
        }

        private static Font ToFont(NFontStyle style) => new Font(style.Name, style.EmSize.Value, style.Style, GraphicsUnit.Point);
        private static NFontStyle ToFontStyle(Font font) => new NFontStyle(font.Name, font.SizeInPoints, font.Style);

        /// <summary>One element per value that is set, holding its invariant text.</summary>
        internal void Save(string fileName)
        {
            new XElement(nameof(NState), Fields().Where(f => f.GetValue(this) != null)
                .Select(f => new XElement(f.Name.Substring(2), f.GetValue(this)))).Save(fileName);
        }

        internal void Load(string fileName)
        {
            foreach (XElement element in XElement.Load(fileName).Elements())
            {
                FieldInfo field = Fields().FirstOrDefault(f => f.Name == "m_" + element.Name.LocalName);
                if (field != null) field.SetValue(this, element.Value);
            }
        }

        private static FieldInfo[] Fields() => typeof(NState).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
    }

    /// <summary>Saves and loads the control's appearance (NState) as XML.</summary>
    public class NChartSerializer
    {
        private readonly NChartControl m_Control;
        internal NChartSerializer(NChartControl control) { m_Control = control; }

        public void SaveControlStateToFile(string fileName, PersistencyFormat format, NAppearanceSerializationFilter filter)
        {
            m_Control.State.Save(fileName);
        }

        /// <summary>Applies the saved appearance on top of the current one; a file not saved yet leaves it as it is.</summary>
        public void LoadControlStateFromFile(string fileName, PersistencyFormat format, NAppearanceSerializationFilter filter)
        {
            if (!File.Exists(fileName)) return;
            NState state = new NState();
            state.Load(fileName);
            m_Control.State = state;
        }
    }
}

namespace Nevron.Serialization
{
    public enum PersistencyFormat { Xml }

    /// <summary>Selects the appearance (NState) for saving and loading; it is the only part the serializer handles.</summary>
    public class NAppearanceSerializationFilter { }
}
