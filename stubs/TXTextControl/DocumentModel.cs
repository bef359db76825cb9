// Stand-in for the word-processing control's document (namespace TXTextControl): paragraphs and tables made of
// formatted runs (text, merge field or picture), with the text-position edits the control offers (format or
// replace a range, insert a run or a table). The control's Text is built from it: blocks are separated by "\n",
// table cells by "\t" and table rows by "\n"; "\f" is a page break.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TXTextControl
{
    internal class Run
    {
        public string Text = "";
        public bool Bold, Italic, Strikeout;
        public FontUnderlineStyle Underline;
        /// <summary>Size and baseline shift in twips (1/20 point).</summary>
        public int FontSize = DocumentModel.DefaultFontSize, Baseline;
        public ApplicationField Field;
        public Image Image;

        public Run Copy(string text) => new Run { Text = text, Bold = Bold, Italic = Italic, Strikeout = Strikeout,
            Underline = Underline, FontSize = FontSize, Baseline = Baseline };
    }

    internal class Paragraph
    {
        public List<Run> Runs = new List<Run>();
    }

    /// <summary>Where a run sits in the document text.</summary>
    internal class Span
    {
        public List<Run> Owner;
        public Run Run;
        public int Start;
        public int End => Start + Run.Text.Length;
    }

    internal class DocumentModel
    {
        public const int DefaultFontSize = 200;
        /// <summary>Paragraph or Table, in document order.</summary>
        public readonly List<object> Blocks = new List<object>();
        public Action Changed = () => { };

        public void Clear()
        {
            Blocks.Clear();
            Blocks.Add(new Paragraph());
        }

        /// <summary>Builds the document text; fills where each run, paragraph, table, row and cell sits.</summary>
        public string BuildText(List<Span> spans = null, Dictionary<object, int[]> ranges = null)
        {
            StringBuilder sb = new StringBuilder();
            for (int b = 0; b < Blocks.Count; b++)
            {
                if (b > 0) sb.Append('\n');
                int start = sb.Length;
                if (Blocks[b] is Paragraph p)
                    AppendRuns(sb, p.Runs, spans);
                else
                {
                    List<TableRow> rows = ((Table)Blocks[b]).RowList;
                    for (int r = 0; r < rows.Count; r++)
                    {
                        if (r > 0) sb.Append('\n');
                        int rowStart = sb.Length;
                        for (int c = 0; c < rows[r].Cells.Count; c++)
                        {
                            if (c > 0) sb.Append('\t');
                            int cellStart = sb.Length;
                            AppendRuns(sb, rows[r].Cells[c].Runs, spans);
                            if (ranges != null) ranges[rows[r].Cells[c]] = new[] { cellStart, sb.Length };
                        }
                        if (ranges != null) ranges[rows[r]] = new[] { rowStart, sb.Length };
                    }
                }
                if (ranges != null) ranges[Blocks[b]] = new[] { start, sb.Length };
            }
            return sb.ToString();
        }

        private static void AppendRuns(StringBuilder sb, List<Run> runs, List<Span> spans)
        {
            foreach (Run run in runs)
            {
                spans?.Add(new Span { Owner = runs, Run = run, Start = sb.Length });
                sb.Append(run.Text);
            }
        }

        public List<Span> Index()
        {
            List<Span> spans = new List<Span>();
            BuildText(spans);
            return spans;
        }

        public List<Run> AllRuns() => Index().Select(s => s.Run).ToList();

        public Run RunAt(int position) =>
            Index().FirstOrDefault(s => s.Start <= position && position < s.End)?.Run;

        /// <summary>Splits the text run that spans the position, so a run starts there. Fields stay whole.</summary>
        private void Split(int position)
        {
            Span span = Index().FirstOrDefault(s => s.Start < position && position < s.End && s.Run.Field == null);
            if (span == null) return;
            int cut = position - span.Start;
            span.Owner.Insert(span.Owner.IndexOf(span.Run) + 1, span.Run.Copy(span.Run.Text.Substring(cut)));
            span.Run.Text = span.Run.Text.Substring(0, cut);
        }

        /// <summary>The runs of a text range, split at its ends, for formatting.</summary>
        public List<Run> FormatRange(int start, int length)
        {
            int end = start + length;
            Split(start);
            Split(end);
            return Index().Where(s => s.Start < end && s.End > start).Select(s => s.Run).ToList();
        }

        /// <summary>Replaces a text range: removes its characters (joining paragraphs whose break is removed) and inserts text.</summary>
        public void Replace(int start, int length, string text)
        {
            text = text.Replace("\r\n", "\n").Replace('\r', '\n');
            int end = start + length;
            if (length > 0)
            {
                List<Span> spans = new List<Span>();
                Dictionary<object, int[]> ranges = new Dictionary<object, int[]>();
                BuildText(spans, ranges);
                foreach (Span s in spans.Where(s => s.Start < end && s.End > start))
                {
                    int a = Math.Max(start, s.Start) - s.Start, b = Math.Min(end, s.End) - s.Start;
                    s.Run.Text = s.Run.Text.Remove(a, b - a);
                    if (s.Run.Text.Length == 0 && s.Run.Field == null) s.Owner.Remove(s.Run);
                }
                for (int b = Blocks.Count - 2; b >= 0; b--)
                {
                    int separator = ranges[Blocks[b]][1];
                    if (separator >= start && separator < end && Blocks[b] is Paragraph p && Blocks[b + 1] is Paragraph next)
                    {
                        p.Runs.AddRange(next.Runs);
                        Blocks.RemoveAt(b + 1);
                    }
                }
            }
            if (text.Length > 0)
                InsertRun(start, new Run { Text = text });
            JoinRuns();
        }

        /// <summary>Puts a run at a text position; a text run takes the formatting of the text before it.</summary>
        public void InsertRun(int position, Run run)
        {
            Split(position);
            List<Span> spans = new List<Span>();
            Dictionary<object, int[]> ranges = new Dictionary<object, int[]>();
            string text = BuildText(spans, ranges);
            Span before = spans.LastOrDefault(s => s.End == position);
            Span after = spans.FirstOrDefault(s => s.Start == position);
            Span near = before ?? after;
            if (near != null && run.Image == null && near.Run.Image == null)
                run = near.Run.Copy(run.Text);
            if (before != null)
                before.Owner.Insert(before.Owner.IndexOf(before.Run) + 1, run);
            else if (after != null)
                after.Owner.Insert(after.Owner.IndexOf(after.Run), run);
            else
            {
                // An empty paragraph or cell at the position, else a new paragraph at the end.
                object holder = ranges.FirstOrDefault(r => !(r.Key is Table) && !(r.Key is TableRow)
                    && r.Value[0] <= position && position <= r.Value[1]).Key;
                if (holder == null || position >= text.Length && Blocks[Blocks.Count - 1] is Table)
                    Blocks.Add(holder = new Paragraph());
                (holder is Paragraph p ? p.Runs : ((TableCell)holder).Runs).Add(run);
            }
            SplitParagraphs();
        }

        /// <summary>Puts a table at a text position, splitting the paragraph there; a paragraph always follows a table.</summary>
        public void InsertTable(int position, Table table)
        {
            Split(position);
            Dictionary<object, int[]> ranges = new Dictionary<object, int[]>();
            List<Span> spans = new List<Span>();
            BuildText(spans, ranges);
            int index = Blocks.FindIndex(b => ranges[b][0] <= position && position <= ranges[b][1]);
            if (index < 0) index = Blocks.Count - 1;
            if (Blocks[index] is Paragraph p && position == ranges[p][0])
                index--;
            else if (Blocks[index] is Paragraph q)
            {
                Paragraph tail = new Paragraph();
                tail.Runs.AddRange(spans.Where(s => s.Owner == q.Runs && s.Start >= position).Select(s => s.Run));
                q.Runs.RemoveAll(tail.Runs.Contains);
                Blocks.Insert(index + 1, tail);
            }
            Blocks.Insert(index + 1, table);
            if (Blocks[Blocks.Count - 1] is Table) Blocks.Add(new Paragraph());
        }

        /// <summary>Joins neighbouring text runs of the same formatting, as formatting a range leaves them split.</summary>
        public void JoinRuns()
        {
            foreach (List<Run> runs in Index().Select(s => s.Owner).Distinct().ToList())
            {
                for (int i = runs.Count - 1; i > 0; i--)
                {
                    Run a = runs[i - 1], b = runs[i];
                    if (a.Field == null && b.Field == null && a.Image == null && b.Image == null && a.Bold == b.Bold && a.Italic == b.Italic
                        && a.Strikeout == b.Strikeout && a.Underline == b.Underline && a.FontSize == b.FontSize && a.Baseline == b.Baseline)
                    {
                        a.Text += b.Text;
                        runs.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>Paragraph breaks ("\n") inside paragraph runs start new paragraphs.</summary>
        public void SplitParagraphs()
        {
            for (int b = 0; b < Blocks.Count; b++)
            {
                if (!(Blocks[b] is Paragraph p)) continue;
                int i = p.Runs.FindIndex(r => r.Field == null && r.Text.Contains('\n'));
                if (i < 0) continue;
                Run run = p.Runs[i];
                int cut = run.Text.IndexOf('\n');
                Paragraph next = new Paragraph();
                string rest = run.Text.Substring(cut + 1);
                if (rest.Length > 0) next.Runs.Add(run.Copy(rest));
                next.Runs.AddRange(p.Runs.Skip(i + 1));
                p.Runs.RemoveRange(i + 1, p.Runs.Count - i - 1);
                run.Text = run.Text.Substring(0, cut);
                if (run.Text.Length == 0) p.Runs.Remove(run);
                Blocks.Insert(b + 1, next);
            }
        }
    }
}
