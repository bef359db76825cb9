// Stand-in for the word-processing control's page layout and PDF export (namespace TXTextControl): lays the
// document out on Letter pages (1-inch margins, Arial; words wrapped, tables as ruled grids, pictures scaled to
// fit, "\f" starts a page), draws the pages with GDI+ (screen, printer) and writes them as PDF through PDFsharp.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace TXTextControl
{
    /// <summary>One thing drawn on a page, in points: text (Text set), a picture (Picture set) or a cell border.</summary>
    internal class DrawOp
    {
        public float X, Y, Width, Height;
        public string Text;
        public Run Run;
        public byte[] Picture;
    }

    internal static class PageLayout
    {
        public const float PageWidth = 612, PageHeight = 792, Margin = 72;
        private const string Family = "Arial";
        private static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));
        private static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
        private static readonly StringFormat format = new StringFormat(StringFormat.GenericTypographic)
            { FormatFlags = StringFormat.GenericTypographic.FormatFlags | StringFormatFlags.MeasureTrailingSpaces };

        private class Line
        {
            public readonly List<DrawOp> Items = new List<DrawOp>();
            public float Width, Height;
            public bool PageBreak;
        }

        private static Font GetFont(Run run)
        {
            FontStyle style = (run.Bold ? FontStyle.Bold : 0) | (run.Italic ? FontStyle.Italic : 0)
                | (run.Underline != FontUnderlineStyle.None ? FontStyle.Underline : 0) | (run.Strikeout ? FontStyle.Strikeout : 0);
            string key = run.FontSize + "/" + style;
            if (!fonts.TryGetValue(key, out Font font))
                fonts[key] = font = new Font(Family, Math.Max(1, run.FontSize / 20f), style, GraphicsUnit.Pixel);
            return font;
        }

        /// <summary>Breaks runs into lines of at most the given width; a picture gets a line of its own.</summary>
        private static List<Line> Wrap(List<Run> runs, float width)
        {
            List<Line> lines = new List<Line>();
            const float emptyHeight = DocumentModel.DefaultFontSize / 20f * 1.2f;
            Line line = new Line { Height = emptyHeight };
            Action flush = () => { lines.Add(line); line = new Line { Height = emptyHeight }; };
            foreach (Run run in runs)
            {
                float height = run.FontSize / 20f * 1.2f;
                if (run.Image != null)
                {
                    if (line.Items.Count > 0) flush();
                    float w = run.Image.Width, h = run.Image.Height, fit = Math.Min(1, Math.Min(width / w, (PageHeight - 2 * Margin) / h));
                    line.Items.Add(new DrawOp { Width = w * fit, Height = h * fit, Picture = run.Image.Data });
                    line.Height = h * fit + 4;
                    flush();
                    continue;
                }
                foreach (Match m in Regex.Matches(run.Text, @"\n|\f|\t|[^ \n\f\t]+ *| +"))
                {
                    if (m.Value == "\n" || m.Value == "\f")
                    {
                        line.PageBreak = m.Value == "\f";
                        line.Height = Math.Max(line.Height, height);
                        flush();
                        continue;
                    }
                    string text = m.Value == "\t" ? "    " : m.Value;
                    float w = measure.MeasureString(text, GetFont(run), PointF.Empty, format).Width;
                    if (line.Width + w > width && line.Items.Count > 0) flush();
                    line.Items.Add(new DrawOp { X = line.Width, Width = w, Height = height, Text = text, Run = run });
                    line.Width += w;
                    line.Height = Math.Max(line.Height, height);
                }
            }
            if (line.Items.Count > 0 || lines.Count == 0) lines.Add(line);
            return lines;
        }

        public static List<List<DrawOp>> Layout(DocumentModel model)
        {
            List<List<DrawOp>> pages = new List<List<DrawOp>> { new List<DrawOp>() };
            float y = Margin, bottom = PageHeight - Margin, content = PageWidth - 2 * Margin;
            Action newPage = () => { pages.Add(new List<DrawOp>()); y = Margin; };
            // Places a line's items with their tops aligned to a shared baseline, raised by each run's baseline shift.
            Action<Line, float, float> place = (line, x, top) => pages[pages.Count - 1].AddRange(line.Items.Select(i => new DrawOp
            {
                X = x + i.X, Y = top + (i.Picture != null ? 2 : line.Height - i.Height - (i.Run?.Baseline ?? 0) / 20f),
                Width = i.Width, Height = i.Height, Text = i.Text, Run = i.Run, Picture = i.Picture
            }));
            foreach (object block in model.Blocks)
            {
                if (block is Paragraph paragraph)
                {
                    foreach (Line line in Wrap(paragraph.Runs, content))
                    {
                        if (y + line.Height > bottom && y > Margin) newPage();
                        place(line, Margin, y);
                        y += line.Height;
                        if (line.PageBreak) newPage();
                    }
                    continue;
                }
                Table table = (Table)block;
                int columns = table.ColumnList.Count;
                float given = table.ColumnList.Sum(c => c.Width / 20f);
                int unset = table.ColumnList.Count(c => c.Width <= 0);
                float left = Margin + Math.Min(table.ColumnList.FirstOrDefault()?.Position / 20f ?? 0, content / 2);
                float[] widths = table.ColumnList.Select(c => c.Width > 0 ? c.Width / 20f : Math.Max(20, (content - given) / Math.Max(1, unset))).ToArray();
                float scale = Math.Min(1, (content + Margin - left) / Math.Max(1, widths.Sum()));
                foreach (TableRow row in table.RowList)
                {
                    List<List<Line>> cells = row.Cells.Select((c, i) => Wrap(c.Runs, widths[i] * scale - 4)).ToList();
                    float height = cells.Select(c => c.Sum(l => l.Height)).DefaultIfEmpty(0).Max() + 4;
                    if (y + height > bottom && y > Margin) newPage();
                    float x = left;
                    for (int c = 0; c < cells.Count; c++)
                    {
                        pages[pages.Count - 1].Add(new DrawOp { X = x, Y = y, Width = widths[c] * scale, Height = height });
                        float top = y + 2;
                        foreach (Line line in cells[c])
                        {
                            place(line, x + 2, top);
                            top += line.Height;
                        }
                        x += widths[c] * scale;
                    }
                    y += height;
                }
                y += 6;
            }
            return pages;
        }

        /// <summary>Draws a page with GDI+; one world unit must be one point.</summary>
        public static void Draw(Graphics g, List<DrawOp> page)
        {
            using (Pen pen = new Pen(Color.Black, 0.5f))
            {
                foreach (DrawOp op in page)
                {
                    if (op.Text != null)
                        g.DrawString(op.Text, GetFont(op.Run), Brushes.Black, op.X, op.Y, format);
                    else if (op.Picture != null)
                        using (System.Drawing.Image picture = System.Drawing.Image.FromStream(new MemoryStream(op.Picture)))
                            g.DrawImage(picture, op.X, op.Y, op.Width, op.Height);
                    else
                        g.DrawRectangle(pen, op.X, op.Y, op.Width, op.Height);
                }
            }
        }

        public static byte[] WritePdf(List<List<DrawOp>> pages)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT && GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new DejaVuFontResolver();
            using (PdfDocument document = new PdfDocument())
            {
                // Under Mono PDFsharp's deflated streams come out cut short, so the streams are written uncompressed.
                document.Options.NoCompression = true;
                document.Options.CompressContentStreams = false;
                XPen pen = new XPen(XColors.Black, 0.5);
                foreach (List<DrawOp> page in pages)
                {
                    PdfPage pdfPage = document.AddPage();
                    pdfPage.Width = XUnit.FromPoint(PageWidth);
                    pdfPage.Height = XUnit.FromPoint(PageHeight);
                    using (XGraphics g = XGraphics.FromPdfPage(pdfPage))
                    {
                        foreach (DrawOp op in page)
                        {
                            if (op.Text != null)
                            {
                                XFontStyleEx style = (op.Run.Bold ? XFontStyleEx.Bold : 0) | (op.Run.Italic ? XFontStyleEx.Italic : 0)
                                    | (op.Run.Underline != FontUnderlineStyle.None ? XFontStyleEx.Underline : 0) | (op.Run.Strikeout ? XFontStyleEx.Strikeout : 0);
                                g.DrawString(op.Text, new XFont(Family, Math.Max(1, op.Run.FontSize / 20.0), style), XBrushes.Black, op.X, op.Y, XStringFormats.TopLeft);
                            }
                            else if (op.Picture != null)
                                using (XImage picture = XImage.FromStream(new MemoryStream(op.Picture)))
                                    g.DrawImage(picture, op.X, op.Y, op.Width, op.Height);
                            else
                                g.DrawRectangle(pen, op.X, op.Y, op.Width, op.Height);
                        }
                    }
                }
                MemoryStream output = new MemoryStream();
                document.Save(output, false);
                return output.ToArray();
            }
        }

        /// <summary>Off Windows PDFsharp finds no fonts by itself: serif families map to DejaVu Serif, the rest to DejaVu Sans.</summary>
        private class DejaVuFontResolver : IFontResolver
        {
            private static readonly string folder = Directory.GetFiles("/usr/share/fonts", "DejaVuSans.ttf", SearchOption.AllDirectories)
                .Select(Path.GetDirectoryName).FirstOrDefault() ?? "/usr/share/fonts/truetype/dejavu";

            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                bool serif = Regex.IsMatch(familyName, "Times|Serif|Garamond|Baskerville", RegexOptions.IgnoreCase) && !familyName.Contains("Sans");
                string slant = serif ? "Italic" : "Oblique";
                return new FontResolverInfo((serif ? "DejaVuSerif" : "DejaVuSans") + (bold && italic ? "-Bold" + slant : bold ? "-Bold" : italic ? "-" + slant : ""));
            }

            public byte[] GetFont(string faceName) => File.ReadAllBytes(Path.Combine(folder, faceName + ".ttf"));
        }
    }
}
