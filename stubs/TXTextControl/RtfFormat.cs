// Stand-in for the word-processing control's RTF filter (namespace TXTextControl), write only: paragraphs with
// bold/italic/strike/underline/size/raised text, ruled tables, embedded PNG/JPEG pictures and page breaks; merge
// fields are written as their text. The control also writes this for "Word 97-2003" (.doc): Word opens RTF
// under that name, but it is not the binary .doc format.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TXTextControl
{
    internal static class RtfFormat
    {
        public static string Write(DocumentModel model)
        {
            // This stub always writes a US Letter page with one-inch margins and a single Arial
            // font. The real control's RTF filter writes the document's own page size, margins and
            // fonts.
            StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0\fswiss Arial;}}\paperw12240\paperh15840\margl1440\margr1440\margt1440\margb1440" + "\r\n");
            foreach (object block in model.Blocks)
            {
                if (block is Paragraph p)
                {
                    sb.Append(@"\pard\plain ");
                    WriteRuns(sb, p.Runs);
                    sb.Append("\\par\r\n");
                    continue;
                }
                Table table = (Table)block;
                foreach (TableRow row in table.RowList)
                {
                    sb.Append(@"\trowd\trgaph70");
                    int x = table.ColumnList.FirstOrDefault()?.Position ?? 0;
                    for (int c = 0; c < row.Cells.Count; c++)
                    {
                        int width = c < table.ColumnList.Count && table.ColumnList[c].Width > 0 ? table.ColumnList[c].Width : 9360 / row.Cells.Count;
                        sb.Append(@"\clbrdrt\brdrs\clbrdrl\brdrs\clbrdrb\brdrs\clbrdrr\brdrs\cellx").Append(x += width);
                    }
                    sb.Append(@"\pard\plain\intbl ");
                    foreach (TableCell cell in row.Cells)
                    {
                        WriteRuns(sb, cell.Runs);
                        sb.Append(@"\cell ");
                    }
                    sb.Append("\\row\r\n");
                }
            }
            return sb.Append("}\r\n").ToString();
        }

        private static void WriteRuns(StringBuilder sb, List<Run> runs)
        {
            foreach (Run run in runs)
            {
                if (run.Image != null)
                {
                    byte[] data = run.Image.Data;
                    sb.Append(data[0] == 0x89 ? @"{\pict\pngblip" : @"{\pict\jpegblip").Append(@"\picwgoal").Append((int)(run.Image.Width * 20))
                        .Append(@"\pichgoal").Append((int)(run.Image.Height * 20)).Append("\r\n");
                    foreach (byte b in data) sb.Append(b.ToString("x2"));
                    sb.Append("}");
                    continue;
                }
                sb.Append('{').Append(run.Bold ? @"\b" : "").Append(run.Italic ? @"\i" : "").Append(run.Strikeout ? @"\strike" : "")
                    .Append(run.Underline == FontUnderlineStyle.None ? "" : (run.Underline & FontUnderlineStyle.ThickLine) != 0 ? @"\ulth" : @"\ul")
                    .Append(@"\fs").Append(run.FontSize / 10).Append(run.Baseline > 0 ? @"\up" + run.Baseline / 10 : run.Baseline < 0 ? @"\dn" + -run.Baseline / 10 : "").Append(' ');
                foreach (char ch in run.Text)
                    sb.Append(ch == '\\' || ch == '{' || ch == '}' ? "\\" + ch : ch == '\n' ? @"\line " : ch == '\f' ? @"\page " : ch == '\t' ? @"\tab "
                        : ch > 127 ? @"\u" + (short)ch + "?" : ch.ToString());
                sb.Append('}');
            }
        }
    }
}
