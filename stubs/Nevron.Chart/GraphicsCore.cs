// Stand-in for the charting component's graphics types (namespace Nevron.GraphicsCore): lengths, margins,
// colours, fill, stroke, font and frame styles and the JPEG image format, with only what frmPlots uses.
using System.Drawing;
using System.Drawing.Imaging;

namespace Nevron.GraphicsCore
{
    public enum NGraphicsUnit { Pixel, Point }

    public enum NRelativeUnit { ParentPercentage }

    /// <summary>A length in points (the default), pixels or percent of the parent.</summary>
    public class NLength
    {
        public float Value { get; }
        public NGraphicsUnit Unit { get; }
        public NRelativeUnit? RelativeUnit { get; }

        public NLength(float value) : this(value, NGraphicsUnit.Point) { }
        public NLength(float value, NGraphicsUnit unit) { Value = value; Unit = unit; }
        public NLength(float value, NRelativeUnit unit) { Value = value; RelativeUnit = unit; }
    }

    public class NMarginsL
    {
        public NLength Left { get; }
        public NLength Top { get; }
        public NLength Right { get; }
        public NLength Bottom { get; }

        public NMarginsL(int left, int top, int right, int bottom)
            : this(new NLength(left, NGraphicsUnit.Pixel), new NLength(top, NGraphicsUnit.Pixel),
                   new NLength(right, NGraphicsUnit.Pixel), new NLength(bottom, NGraphicsUnit.Pixel)) { }

        public NMarginsL(NLength left, NLength top, NLength right, NLength bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
    }

    public class NPointL
    {
        public NLength X { get; }
        public NLength Y { get; }
        public NPointL(NLength x, NLength y) { X = x; Y = y; }
    }

    public class NPointF
    {
        public float X { get; }
        public float Y { get; }
        public NPointF(float x, float y) { X = x; Y = y; }
    }

    /// <summary>A laid-out rectangle in pixels of the control.</summary>
    public class NRectangleF
    {
        private readonly RectangleF m_Rect;
        public NRectangleF(RectangleF rect) { m_Rect = rect; }
        public NPointF LeftBottom => new NPointF(m_Rect.Left, m_Rect.Bottom);
        public NPointF RightBottom => new NPointF(m_Rect.Right, m_Rect.Bottom);
    }

    public class NArgbColor
    {
        public Color Color { get; }
        public NArgbColor(byte alpha, Color color) { Color = Color.FromArgb(alpha, color); }
    }

    /// <summary>A solid colour fill.</summary>
    public class NColorFillStyle
    {
        public Color Color { get; set; }
        public NColorFillStyle(Color color) { Color = color; }
        public NColorFillStyle(NArgbColor color) { Color = color.Color; }
    }

    public class NStrokeStyle
    {
        public Color Color { get; set; }
        public NLength Width { get; set; } = new NLength(1);
        public NStrokeStyle(Color color) { Color = color; }
    }

    public class NFontStyle
    {
        public string Name { get; }
        public NLength EmSize { get; }
        public FontStyle Style { get; }

        public NFontStyle(string name, float emSize, FontStyle style)
        {
            Name = name; EmSize = new NLength(emSize, NGraphicsUnit.Point); Style = style;
        }
    }

    public class NTextStyle
    {
        public NColorFillStyle FillStyle { get; set; } = new NColorFillStyle(Color.Black);
        public NFontStyle FontStyle { get; set; } = new NFontStyle("Arial", 9, System.Drawing.FontStyle.Regular);
    }

    /// <summary>The frame drawn around the whole control.</summary>
    public class NStandardFrameStyle
    {
        public Color InnerBorderColor { get; set; } = Color.Gray;
        public Color OuterBorderColor { get; set; } = Color.Gray;
    }

    public class NBackgroundStyle
    {
        public NStandardFrameStyle FrameStyle { get; set; }
    }

    public abstract class NImageFormat
    {
        public abstract ImageFormat Format { get; }
    }

    public class NJpegImageFormat : NImageFormat
    {
        public override ImageFormat Format => ImageFormat.Jpeg;
    }
}
