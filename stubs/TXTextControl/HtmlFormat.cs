// Stand-in for the word-processing control's HTML filter (namespace TXTextControl). Reading takes paragraphs
// (p, div, h1-h6, br), bold (b, strong, th, headings, font-weight:bold), sizes (headings, font-size in pt) and
// tables (tr, td, th) from the markup frmReport appends. Writing gives one HTML page: paragraphs with formatted
// spans, ruled tables, pictures linked by file name (saved with FilenameOnly), page breaks as CSS breaks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace TXTextControl
{
    internal static class HtmlFormat
    {
        private static readonly int[] headingSizes = { 480, 360, 280, 240, 200, 160 };

        public static List<object> Read(TextControl control, string html)
        {
            List<object> blocks = new List<object>();
            List<Tuple<string, bool, int>> open = new List<Tuple<string, bool, int>>();
            Paragraph paragraph = null;
            Table table = null;
            TableCell cell = null;
            foreach (Match m in Regex.Matches(html, @"<(/?)(\w+)([^>]*)>|[^<]+"))
            {
                if (!m.Groups[2].Success)
                {
                    string text = WebUtility.HtmlDecode(Regex.Replace(m.Value, @"\s+", " "));
                    if (cell == null && paragraph == null && text.Trim().Length == 0) continue;
                    if (cell == null && paragraph == null) blocks.Add(paragraph = new Paragraph());
                    int size = open.Select(o => o.Item3).LastOrDefault(s => s > 0);
                    (cell?.Runs ?? paragraph.Runs).Add(new Run { Text = text, Bold = open.Any(o => o.Item2), FontSize = size > 0 ? size : DocumentModel.DefaultFontSize });
                    continue;
                }
                string tag = m.Groups[2].Value.ToLowerInvariant(), attributes = m.Groups[3].Value;
                bool closing = m.Groups[1].Value == "/";
                if (tag == "br")
                {
                    if (cell != null) cell.Runs.Add(new Run { Text = "\n" });
                    else if (paragraph == null) blocks.Add(new Paragraph());
                    paragraph = null;
                    continue;
                }
                if (tag == "table")
                {
                    table = closing ? null : new Table(control, 0);
                    if (table != null) blocks.Add(table);
                    paragraph = null;
                }
                else if (tag == "tr" && !closing && table != null)
                    table.AddRow(table.RowList.Count, 0);
                else if ((tag == "td" || tag == "th") && table != null && table.RowList.Count > 0)
                {
                    cell = closing ? null : new TableCell(table);
                    if (cell != null) table.RowList[table.RowList.Count - 1].Cells.Add(cell);
                }
                else if (Regex.IsMatch(tag, "^(p|div|h[1-6]|li)$"))
                    paragraph = null;
                if (closing)
                {
                    int i = open.FindLastIndex(o => o.Item1 == tag);
                    if (i >= 0) open.RemoveRange(i, open.Count - i);
                }
                else if (!attributes.TrimEnd().EndsWith("/"))
                {
                    Match size = Regex.Match(attributes, @"font-size:\s*([\d.]+)pt");
                    open.Add(Tuple.Create(tag, Regex.IsMatch(tag, "^(b|strong|th|h[1-6])$") || Regex.IsMatch(attributes, @"font-weight:\s*bold"),
                        size.Success ? (int)(double.Parse(size.Groups[1].Value, CultureInfo.InvariantCulture) * 20)
                        : Regex.IsMatch(tag, "^h[1-6]$") ? headingSizes[tag[1] - '1'] : 0));
                }
            }
            foreach (Table t in blocks.OfType<Table>())
                while (t.ColumnList.Count < t.RowList.Select(r => r.Cells.Count).DefaultIfEmpty(0).Max()) t.ColumnList.Add(new TableColumn());
            return blocks;
        }

        public static string Write(DocumentModel model)
        {
            StringBuilder sb = new StringBuilder("<!DOCTYPE html>\r\n<html><head><meta charset=\"utf-8\" /><title></title></head><body style=\"font-family:Arial\">\r\n");
            foreach (object block in model.Blocks)
            {
                if (block is Paragraph p)
                {
                    sb.Append("<p style=\"margin:0\">");
                    WriteRuns(sb, p.Runs);
                    sb.Append(p.Runs.Any(r => r.Text.Length > 0 || r.Image != null) ? "" : "&nbsp;").Append("</p>\r\n");
                    continue;
                }
                Table table = (Table)block;
                sb.Append("<table style=\"border-collapse:collapse\">\r\n");
                foreach (TableRow row in table.RowList)
                {
                    sb.Append("<tr>");
                    for (int c = 0; c < row.Cells.Count; c++)
                    {
                        int width = c < table.ColumnList.Count ? table.ColumnList[c].Width : 0;
                        sb.Append("<td style=\"border:1px solid black;padding:2px").Append(width > 0 ? ";width:" + width / 20 + "pt" : "").Append("\">");
                        WriteRuns(sb, row.Cells[c].Runs);
                        sb.Append("</td>");
                    }
                    sb.Append("</tr>\r\n");
                }
                sb.Append("</table>\r\n");
            }
            return sb.Append("</body></html>\r\n").ToString();
        }

        private static void WriteRuns(StringBuilder sb, List<Run> runs)
        {
            foreach (Run run in runs)
            {
                if (run.Image != null)
                {
                    string source = run.Image.FileName != null ? new Uri(run.Image.FileName).AbsoluteUri : "data:image;base64," + Convert.ToBase64String(run.Image.Data);
                    sb.AppendFormat(CultureInfo.InvariantCulture, "<img src=\"{0}\" style=\"width:{1:0}pt;height:{2:0}pt\" />", source, run.Image.Width, run.Image.Height);
                    continue;
                }
                string style = (run.Bold ? "font-weight:bold;" : "") + (run.Italic ? "font-style:italic;" : "")
                    + (run.Underline != FontUnderlineStyle.None || run.Strikeout ? "text-decoration:" + (run.Underline != FontUnderlineStyle.None ? " underline" : "") + (run.Strikeout ? " line-through" : "") + ";" : "")
                    + (run.Baseline != 0 ? "vertical-align:" + run.Baseline / 20 + "pt;" : "") + "font-size:" + (run.FontSize / 20.0).ToString(CultureInfo.InvariantCulture) + "pt";
                sb.Append("<span style=\"").Append(style).Append("\">").Append(WebUtility.HtmlEncode(run.Text).Replace("\n", "<br />")
                    .Replace("\f", "<br style=\"page-break-before:always\" />").Replace("\t", "&emsp;")).Append("</span>");
            }
        }
    }
}
