// Stand-in for Word's automation interface (Microsoft.Office.Interop.Word), as COfficeWord uses it: a plain
// stand-in for the host program, done with DocumentFormat.OpenXml instead of a running Word. Documents.Open reads
// a .docx (an RTF file, which the report control writes for "Word 97-2003", opens too, with no fields); Fields
// are the document's Word fields, simple or complex, in document order; deleting a field and inserting its
// result text leaves that text in its place; Close writes the changed document back to its file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public Documents Documents { get; } = new Documents();

        /// <summary>Closes the documents still open, as Document.Close does.</summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (Document document in Documents.OpenDocuments.ToList())
                document.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }
    }

    public class Documents
    {
        internal readonly List<Document> OpenDocuments = new List<Document>();

        /// <summary>Opens a document for editing; the options after the file name are not used.</summary>
        public Document Open(ref object FileName, ref object option2, ref object option3, ref object option4, ref object option5,
            ref object option6, ref object option7, ref object option8, ref object option9, ref object option10, ref object option11,
            ref object option12, ref object option13, ref object option14, ref object option15, ref object option16)
        {
            Document document = new Document(this, (string)FileName);
            OpenDocuments.Add(document);
            return document;
        }
    }

    public class Document
    {
        private readonly Documents owner;
        private readonly string path;
        private readonly MemoryStream content = new MemoryStream();
        private readonly WordprocessingDocument package;
        internal bool Changed;

        internal Document(Documents owner, string path)
        {
            this.owner = owner;
            this.path = path;
            byte[] bytes = File.ReadAllBytes(path);
            List<Field> fields = new List<Field>();
            if (bytes.Length > 1 && bytes[0] == 'P' && bytes[1] == 'K')
            {
                content.Write(bytes, 0, bytes.Length);
                package = WordprocessingDocument.Open(content, true);
                FindFields(package.MainDocumentPart.Document.Body, fields);
            }
            else if (!Encoding.ASCII.GetString(bytes, 0, Math.Min(5, bytes.Length)).Equals("{\\rtf"))
                throw new IOException("The file is not a Word document: " + path);
            Fields = new Fields(fields);
        }

        public Fields Fields { get; }

        /// <summary>Closes the document, writing changes back unless SaveChanges is false (or 0, do-not-save).</summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            bool save = Changed && !(SaveChanges is bool keep && !keep) && !(SaveChanges is int option && option == 0);
            package?.Dispose();
            if (save) File.WriteAllBytes(path, content.ToArray());
            owner.OpenDocuments.Remove(this);
        }

        /// <summary>Collects fields: a simple field is one element; a complex one is its runs from begin to end mark.</summary>
        private void FindFields(OpenXmlElement body, List<Field> fields)
        {
            Stack<Field> open = new Stack<Field>();
            foreach (OpenXmlElement element in body.Descendants())
            {
                if (element is W.SimpleField simple)
                    fields.Add(new Field(this, fields, new List<OpenXmlElement> { simple },
                        string.Concat(simple.Descendants<W.Text>().Select(t => t.Text)), simple.Descendants<W.RunProperties>().FirstOrDefault()));
                if (!(element is W.Run run) || run.Ancestors<W.SimpleField>().Any()) continue;
                W.FieldCharValues? mark = run.GetFirstChild<W.FieldChar>()?.FieldCharType?.Value;
                if (mark == W.FieldCharValues.Begin)
                {
                    open.Push(new Field(this, fields, new List<OpenXmlElement>(), "", null));
                    fields.Add(open.Peek());
                }
                foreach (Field field in open) field.Parts.Add(run);
                if (open.Count == 0) continue;
                if (mark == W.FieldCharValues.Separate)
                    open.Peek().InResult = true;
                else if (mark == W.FieldCharValues.End)
                    open.Pop();
                else if (open.Peek().InResult)
                {
                    open.Peek().ResultText += string.Concat(run.Elements<W.Text>().Select(t => t.Text));
                    open.Peek().Format = open.Peek().Format ?? run.RunProperties;
                }
            }
        }
    }

    public class Fields
    {
        private readonly List<Field> list;
        internal Fields(List<Field> list) { this.list = list; }
        public int Count => list.Count;
        /// <summary>1-based, as in Word.</summary>
        public Field this[int index] => list[index - 1];
    }

    public class Field
    {
        private readonly Document document;
        private readonly List<Field> owner;
        private Range result;
        internal readonly List<OpenXmlElement> Parts;
        internal string ResultText;
        internal W.RunProperties Format;
        internal bool InResult;

        internal Field(Document document, List<Field> owner, List<OpenXmlElement> parts, string resultText, W.RunProperties format)
        {
            this.document = document;
            this.owner = owner;
            Parts = parts;
            ResultText = resultText;
            Format = format;
        }

        /// <summary>The field's shown text; inserting after it goes behind the field, or where it was once deleted.</summary>
        public Range Result => result ?? (result = new Range(document, Parts[Parts.Count - 1], ResultText, Format));

        /// <summary>Removes the field (code and result) from the document and from Fields.</summary>
        public void Delete()
        {
            W.Run marker = new W.Run();
            Parts[0].InsertBeforeSelf(marker);
            foreach (OpenXmlElement part in Parts.Where(p => p.Parent != null)) part.Remove();
            Result.Anchor = marker;
            owner.Remove(this);
            document.Changed = true;
        }
    }

    public class Range
    {
        private readonly Document document;
        private readonly W.RunProperties format;
        internal OpenXmlElement Anchor;

        internal Range(Document document, OpenXmlElement anchor, string text, W.RunProperties format)
        {
            this.document = document;
            Anchor = anchor;
            Text = text;
            this.format = format;
        }

        public string Text { get; private set; }

        /// <summary>Puts text right after the range, formatted like the range.</summary>
        public void InsertAfter(string Text)
        {
            W.Run run = new W.Run(new W.Text(Text) { Space = SpaceProcessingModeValues.Preserve });
            if (format != null) run.PrependChild((W.RunProperties)format.CloneNode(true));
            Anchor = Anchor.InsertAfterSelf(run);
            this.Text += Text;
            document.Changed = true;
        }
    }
}
