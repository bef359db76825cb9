// Stand-in for the word-processing control's small types (namespace TXTextControl): the enums, load settings,
// merge-style application fields, images, pages, the selection and the input position that frmReport and
// CTxTextControlDocTypes use. Written from those callers; the work is done in TextControl and DocumentModel.
using System;
using System.Collections.Generic;
using System.IO;

namespace TXTextControl
{
    public enum StreamType { AdobePDF, HTMLFormat, MSWord, PlainText, RichTextFormat, WordprocessingML }
    public enum StringStreamType { HTMLFormat, PlainText }
    public enum AppendSettings { None }
    public enum ApplicationFieldFormat { MSWord }
    public enum EditMode { ReadAndWrite, ReadOnly }
    public enum ViewMode { PrintLayout }
    public enum ImageSaveMode { FilenameOnly }
    public enum TableAddPosition { Below }
    /// <summary>Find options: without MatchCase the search ignores case.</summary>
    [Flags] public enum FindOptions { None = 0, MatchCase = 0x10 }
    /// <summary>Underline kinds; ThickLine with Single gives a thick underline.</summary>
    [Flags] public enum FontUnderlineStyle { None = 0, Single = 1, ThickLine = 2 }

    /// <summary>How Load treats fields: fields whose type is named here become application fields.</summary>
    public class LoadSettings
    {
        public ApplicationFieldFormat ApplicationFieldFormat { get; set; }
        public string[] ApplicationFieldTypeNames { get; set; }
    }

    /// <summary>
    /// A field of a loaded document (such as MERGEFIELD Name). TypeName and Parameters come from the field code;
    /// Text is what the document shows in the field's place, and setting it changes the document.
    /// </summary>
    public class ApplicationField
    {
        internal Run Run;
        internal TextControl Control;
        public string TypeName { get; internal set; }
        public string[] Parameters { get; internal set; }
        public string Text { get { return Run.Text; } set { Run.Text = value ?? ""; Control.Changed(); } }
        internal string FieldCode => TypeName + " " + string.Join(" ", Parameters);
    }

    /// <summary>Kept by frmReport as a declaration only.</summary>
    public class TextFieldCollection { }

    /// <summary>A picture in the document. Added images are read from FileName when added.</summary>
    public class Image
    {
        public string FileName { get; set; }
        public ImageSaveMode SaveMode { get; set; }
        internal byte[] Data;
        /// <summary>Size in points, 0 when the picture's own size applies.</summary>
        internal float Width, Height;
    }

    public class ImageCollection
    {
        private readonly TextControl control;
        internal ImageCollection(TextControl control) { this.control = control; }
        public int Count => control.Model.AllRuns().FindAll(r => r.Image != null).Count;

        /// <summary>Reads the image file and puts the picture at the input position.</summary>
        public bool Add(Image image)
        {
            image.Data = File.ReadAllBytes(image.FileName);
            using (System.Drawing.Image picture = System.Drawing.Image.FromStream(new MemoryStream(image.Data)))
            {
                // Points from pixels at the picture's resolution (96 dpi when it names none).
                image.Width = picture.Width * 72f / (picture.HorizontalResolution > 0 ? picture.HorizontalResolution : 96);
                image.Height = picture.Height * 72f / (picture.VerticalResolution > 0 ? picture.VerticalResolution : 96);
            }
            control.Model.InsertRun(control.CaretPosition, new Run { Image = image });
            control.Changed();
            return true;
        }
    }

    /// <summary>A page of the document: pages end at page breaks (form feeds). Start is 1-based.</summary>
    public class Page
    {
        public int Start { get; internal set; }
        public int Length { get; internal set; }
    }

    public class PageCollection
    {
        private readonly List<Page> pages = new List<Page>();

        internal PageCollection(string text)
        {
            // A page break starts the page after it, so a page holding only a break is an empty page.
            for (int start = 0; ; )
            {
                int i = start + 1 < text.Length ? text.IndexOf('\f', start + 1) : -1;
                pages.Add(new Page { Start = start + 1, Length = (i < 0 ? text.Length : i) - start });
                if (i < 0) break;
                start = i;
            }
        }

        public int Count => pages.Count;
        public Page this[int number] => pages[number - 1];
        public PageEnumerator GetEnumerator() => new PageEnumerator(pages);

        public class PageEnumerator
        {
            private readonly List<Page> pages;
            private int index = -1;
            internal PageEnumerator(List<Page> pages) { this.pages = pages; }
            public object Current => pages[index];
            public bool MoveNext() => ++index < pages.Count;
        }
    }

    public class InputPosition
    {
        internal InputPosition(int position) { TextPosition = position; }
        public int TextPosition { get; }
    }

    /// <summary>The selected text range of the control; formatting set here applies to the selected text.</summary>
    public class Selection
    {
        private readonly TextControl control;
        internal int SelStart, SelLength;
        internal Selection(TextControl control) { this.control = control; }

        /// <summary>-1 puts the input position at the end of the document.</summary>
        public int Start
        {
            set { SelStart = value < 0 ? control.Text.Length : value; SelLength = 0; }
        }

        /// <summary>Replaces the selected text; the input position goes behind the new text.</summary>
        public string Text
        {
            set
            {
                control.Model.Replace(SelStart, SelLength, value ?? "");
                SelStart += (value ?? "").Replace("\r\n", "\n").Length;
                SelLength = 0;
                control.Changed();
            }
        }

        public bool Bold { set { Format(r => r.Bold = value); } }
        public bool Italic { set { Format(r => r.Italic = value); } }
        public bool Strikeout { set { Format(r => r.Strikeout = value); } }
        public FontUnderlineStyle Underline { set { Format(r => r.Underline = value); } }
        /// <summary>Raise (positive) or lower the text from the baseline, in twips.</summary>
        public int Baseline { set { Format(r => r.Baseline = value); } }

        /// <summary>Font size in twips; reading gives the size at the start of the selection.</summary>
        public int FontSize
        {
            get { return control.Model.RunAt(SelStart)?.FontSize ?? DocumentModel.DefaultFontSize; }
            set { Format(r => r.FontSize = value); }
        }

        private void Format(Action<Run> apply)
        {
            control.Model.FormatRange(SelStart, SelLength).ForEach(apply);
            control.Model.JoinRuns();
            control.Changed();
        }
    }
}
