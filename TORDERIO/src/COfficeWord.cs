/*
 * Wraps a Word instance driven through COM interop: open a document, turn every field into the
 * plain text of its current result, then close the document and Word. Open must succeed before
 * ConvertFieldToText or Close, because both use the document it stores.
 */
using System;
using Microsoft.Office.Interop.Word;

namespace TORDERIO {
    internal class COfficeWord {
        private Application WordApplication;
        private Document WordDocument;

        public COfficeWord() {
            WordApplication = new Application();
        }

        public bool Open(string FileName, out string ErrorMessage) {
            ErrorMessage = "";
            try {
                object fileName = FileName,
                    missing = Type.Missing;
                // The interop signature takes each optional argument by ref, so Type.Missing is
                // passed for all of them to keep Word's defaults.
                WordDocument = WordApplication.Documents.Open(ref fileName, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            } catch (Exception e) {
                ErrorMessage = e.ToString();
                return false;
            }
            return true;
        }

        public void ConvertFieldToText() {
            int fcount = WordDocument.Fields.Count;
            string text = "";
            // Word's field collection is 1-based and deleting a field renumbers the ones after it,
            // so walking down from the last index keeps every remaining index valid.
            for (int i = fcount; i > 0; i--) {
                Range range = WordDocument.Fields[i].Result;
                text = range.Text;
                WordDocument.Fields[i].Delete();
                range.InsertAfter(text);
            }
        }

        public void Close() {
            object missing = Type.Missing;
            WordDocument.Close(ref missing, ref missing, ref missing);
            WordApplication?.Quit(ref missing, ref missing, ref missing);
        }
    }
}
