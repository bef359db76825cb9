using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// frmImportTypeSelector - the window behind every editor's "Import" button. It shows the
    /// expected data format and takes the rows the user pastes or types, values separated by
    /// commas or tabs (as copied from a spreadsheet).
    /// </summary>
    public partial class frmImportTypeSelector : System.Windows.Forms.Form
    {
        private static readonly char[] Separators = new char[] { ',', '\t' };

        public frmImportTypeSelector()
        {
            InitializeComponent();
            //add the TORDERIO icon to the titlebar
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
        }

        /// <summary>
        /// The expected layout, one line per row, e.g. "[Name],[Diameter]"; shown to the user.
        /// </summary>
        public string DataFormat
        {
            get { return txtFormat.Text; }
            set { txtFormat.Text = value; }
        }

        /// <summary>
        /// With singleRecord false every line is one row, as typed (callers index rows by
        /// position). With singleRecord true the entered data is one record: a pasted copy of the
        /// format (header lines whose every value is a [placeholder]) and leading blank lines are
        /// left out, and the remaining lines are joined into the first row, so values laid out one
        /// per line, as the multi-line formats list them, read the same as one comma-separated
        /// line; a blank line there is an empty value.
        /// </summary>
        public List<List<string>> GetData(bool singleRecord)
        {
            List<List<string>> rows = ReadRows();
            if (singleRecord)
            {
                List<string> record = rows.Where(row => !IsHeader(row)).SkipWhile(row => row.All(v => v == "")).SelectMany(row => row).ToList();
                rows = new List<List<string>>();
                if (record.Count > 0)
                {
                    rows.Add(record);
                }
            }
            return rows;
        }

        /// <summary>
        /// The value in the given line and column of the data as typed (GetData(false)); null when
        /// there is no such line or column.
        /// </summary>
        public string this[int row, int col]
        {
            get
            {
                List<List<string>> rows = ReadRows();
                if (row < 0 || row >= rows.Count || col < 0 || col >= rows[row].Count)
                {
                    return null;
                }
                return rows[row][col];
            }
        }

        /// <summary>
        /// Splits the text into lines and values; values are trimmed of blanks and spreadsheet
        /// quotes. Blank lines at the end are dropped.
        /// </summary>
        private List<List<string>> ReadRows()
        {
            List<List<string>> rows = txtData.Text.Replace("\r\n", "\n").Split('\n')
                .Select(line => line.Split(Separators).Select(v => v.Trim().Trim('"').Trim()).ToList())
                .ToList();
            while (rows.Count > 0 && rows[rows.Count - 1].All(v => v == ""))
            {
                rows.RemoveAt(rows.Count - 1);
            }
            return rows;
        }

        private static bool IsHeader(List<string> row)
        {
            return row.All(v => v.StartsWith("[") || v.StartsWith("{"));
        }
    }
}
