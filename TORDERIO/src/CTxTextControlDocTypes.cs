/*
 * Defines the fixed set of export formats offered for TX Text Control documents, each with a
 * display name, file filter, stream type and stable GUID. AllTypes is the only set of instances,
 * and its order assigns each Index, from 0 for Empty to 6 for Plain Text. GetFilters builds a
 * file-dialog filter string from every entry except Empty.
 */
using System;
using System.Linq;
using TXTextControl;

namespace TORDERIO
{
	public struct CTxTextControlDocTypes
	{

		public static readonly CTxTextControlDocTypes Empty = new CTxTextControlDocTypes(string.Empty, string.Empty, 0, Guid.Empty.ToString());
		public static readonly CTxTextControlDocTypes[] AllTypes = { 
			Empty,
			new CTxTextControlDocTypes("PDF", "*.pdf", StreamType.AdobePDF, "A4E3C909-02C4-4FE7-806D-209461F706A5"),
			new CTxTextControlDocTypes("HTML", "*.html;*.htm", StreamType.HTMLFormat, "DD1D0472-68AF-4A4C-885F-5630B8BCA001"),
			new CTxTextControlDocTypes("Word", "*.docx", StreamType.WordprocessingML, "9CEC93B5-2708-41F4-A774-5D0E6158D59B"),
			new CTxTextControlDocTypes("Word 97-2003", "*.doc", StreamType.MSWord, "F6883F8B-2AD8-429A-ACCA-7700FD7DB538"),
			new CTxTextControlDocTypes("Rich Text Format", "*.rtf", StreamType.RichTextFormat, "A020E09A-29AB-47EE-91A4-9480E701C585"),
			new CTxTextControlDocTypes("Plain Text", "*.txt", StreamType.PlainText, "0D9DEC42-A937-4F27-8834-B1A264CFCB5A"),
		};

		public static int Count { get; private set; }
		public readonly int Index;
		public readonly string Name;
		public readonly string Filter;
		public readonly StreamType DocumentType;
		public readonly Guid UID;

		CTxTextControlDocTypes(string name, string filter, StreamType documentType, string uid)
		{
			// Count starts at 0 and is bumped by each construction in the AllTypes initializer, so
			// Index follows array order and Count ends at 7.
			Index = Count++;
			Name = name;
			Filter = filter;
			DocumentType = documentType;
			UID = new Guid(uid);
		}

		public string ToFilterString()
		{
			return ToString() + "|" + Filter;
		}

		public static string GetFilters()
		{
			// Yields "Name (pattern)|pattern" pairs joined by "|", e.g. "PDF (*.pdf)|*.pdf|HTML
			// (*.html;*.htm)|*.html;*.htm|...".
			return String.Join("|", AllTypes.Where(t => t.UID != Guid.Empty).Select(t => t.ToFilterString()).ToArray());
		}

		public override string ToString()
		{
			// The Empty entry shows as blank text.
			if (UID == Guid.Empty)
				return string.Empty;
			return string.Format("{0} ({1})", Name, Filter);
		}
	}
}
