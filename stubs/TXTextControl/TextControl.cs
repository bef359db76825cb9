// Stand-in for the word-processing WinForms control (TXTextControl.TextControl). It holds one document (loaded from a
// .docx template, HTML or plain text; appended to; edited through positions, the selection, tables and images),
// shows its pages read-only on screen, saves it as PDF, HTML, .docx, RTF (also for "Word 97-2003") or plain text,
// and prints it. Only the members frmReport uses, plus ApplicationFields for the mail-merge glue (CollectionSync).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TXTextControl
{
    public class TextControl : ScrollableControl
    {
        internal readonly DocumentModel Model = new DocumentModel();
        private List<List<DrawOp>> pages;

        public TextControl()
        {
            Model.Clear();
            Model.Changed = Changed;
            Selection = new Selection(this);
            AutoScroll = true;
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = SystemColors.AppWorkspace;
        }

        /// <summary>Kept for the caller; the on-screen view takes no typing in either mode.</summary>
        public EditMode EditMode { get; set; }
        /// <summary>The view always shows whole pages (print layout).</summary>
        public ViewMode ViewMode { get; set; }
        public Selection Selection { get; }
        public InputPosition InputPosition => new InputPosition(CaretPosition);
        public ImageCollection Images => new ImageCollection(this);
        public TableCollection Tables => new TableCollection(this);
        /// <summary>The fields loaded as application fields (see LoadSettings), in document order.</summary>
        public IEnumerable<ApplicationField> ApplicationFields => Model.AllRuns().Where(r => r.Field != null).Select(r => r.Field);
        internal int CaretPosition => Selection.SelStart + Selection.SelLength;

        /// <summary>The document as text (see DocumentModel); setting it replaces the document with plain text.</summary>
        public override string Text
        {
            get { return Model.BuildText(); }
            set { Model.Clear(); Model.Replace(0, 0, value ?? ""); Changed(); }
        }

        internal void Changed()
        {
            pages = null;
            Invalidate();
        }

        private List<List<DrawOp>> Pages => pages ?? (pages = PageLayout.Layout(Model));

        /// <summary>Asks for a document and loads it.</summary>
        public void Load()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Word (*.docx)|*.docx|HTML (*.htm;*.html)|*.htm;*.html|Plain Text (*.txt)|*.txt" })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    Load(dialog.FileName, new[] { StreamType.WordprocessingML, StreamType.HTMLFormat, StreamType.PlainText }[dialog.FilterIndex - 1],
                        new LoadSettings { ApplicationFieldTypeNames = new[] { "MERGEFIELD" } });
            }
        }

        /// <summary>Replaces the document with a file's content; reads .docx, HTML and plain text.</summary>
        public void Load(string path, StreamType type, LoadSettings settings)
        {
            List<object> blocks;
            if (type == StreamType.WordprocessingML)
                blocks = DocxFormat.Read(this, path, settings);
            else if (type == StreamType.HTMLFormat)
                blocks = HtmlFormat.Read(this, File.ReadAllText(path));
            else if (type == StreamType.PlainText)
                blocks = null;
            else
                throw new NotSupportedException("Only Word (.docx), HTML and plain-text documents can be loaded, not " + type + ".");
            if (blocks == null)
                Text = File.ReadAllText(path);
            else
            {
                Model.Blocks.Clear();
                Model.Blocks.AddRange(blocks);
                if (blocks.Count == 0 || blocks[blocks.Count - 1] is Table) Model.Blocks.Add(new Paragraph());
            }
            Select(0, 0);
            Changed();
        }

        public void Append(string text, StringStreamType type) => Append(text, type, AppendSettings.None);

        /// <summary>Adds text at the end: plain text continues the last paragraph, HTML adds its paragraphs and tables.</summary>
        public void Append(string text, StringStreamType type, AppendSettings settings)
        {
            if (type == StringStreamType.PlainText)
                Model.Replace(Text.Length, 0, text);
            else
                Model.Blocks.AddRange(HtmlFormat.Read(this, text));
            Selection.Start = -1;
            Changed();
        }

        /// <summary>Finds and selects text from a position; -1 when it isn't there.</summary>
        public int Find(string text, int start, FindOptions options)
        {
            string all = Text;
            if (start < 0 || start > all.Length) return -1;
            int at = all.IndexOf(text, start, (options & FindOptions.MatchCase) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            if (at >= 0) Select(at, text.Length);
            return at;
        }

        public void Select(int start, int length)
        {
            int textLength = Text.Length;
            Selection.SelStart = Math.Max(0, Math.Min(start, textLength));
            Selection.SelLength = Math.Max(0, Math.Min(length, textLength - Selection.SelStart));
        }

        public PageCollection GetPages() => new PageCollection(Text);

        /// <summary>Writes the document; fields show their text. MSWord (Word 97-2003) is written as RTF, which Word opens.</summary>
        public void Save(Stream stream, StreamType type)
        {
            byte[] bytes;
            if (type == StreamType.WordprocessingML)
                bytes = DocxFormat.Write(Model);
            else if (type == StreamType.AdobePDF)
                bytes = PageLayout.WritePdf(Pages);
            else if (type == StreamType.HTMLFormat)
                bytes = Encoding.UTF8.GetBytes(HtmlFormat.Write(Model));
            else if (type == StreamType.PlainText)
                bytes = Encoding.UTF8.GetBytes(Text.Replace("\n", "\r\n"));
            else
                bytes = Encoding.ASCII.GetBytes(RtfFormat.Write(Model));
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Prints all pages on the default printer; refuses when no printer is installed.</summary>
        public void Print(string documentName)
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
                throw new InvalidOperationException("No printer is installed.");
            List<List<DrawOp>> layout = Pages;
            int page = 0;
            using (PrintDocument document = new PrintDocument { DocumentName = documentName })
            {
                document.PrintPage += (sender, e) =>
                {
                    e.Graphics.PageUnit = GraphicsUnit.Pixel;
                    e.Graphics.ScaleTransform(e.Graphics.DpiX / 72f, e.Graphics.DpiY / 72f);
                    PageLayout.Draw(e.Graphics, layout[page++]);
                    e.HasMorePages = page < layout.Count;
                };
                document.Print();
            }
        }

        /// <summary>Shows the pages one under the other, in points scaled to the screen.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            const float gap = 10;
            float scale = e.Graphics.DpiX / 72f;
            List<List<DrawOp>> layout = Pages;
            AutoScrollMinSize = new Size((int)((PageLayout.PageWidth + 2 * gap) * scale), (int)(layout.Count * (PageLayout.PageHeight + gap) * scale + gap * scale));
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            e.Graphics.ScaleTransform(scale, scale);
            for (int i = 0; i < layout.Count; i++)
            {
                GraphicsState state = e.Graphics.Save();
                e.Graphics.TranslateTransform(gap, gap + i * (PageLayout.PageHeight + gap));
                e.Graphics.FillRectangle(Brushes.White, 0, 0, PageLayout.PageWidth, PageLayout.PageHeight);
                PageLayout.Draw(e.Graphics, layout[i]);
                e.Graphics.Restore(state);
            }
        }
    }
}
