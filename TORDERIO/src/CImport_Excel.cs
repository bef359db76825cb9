using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace TORDERIO
{
    /// <summary>
    /// Reads the first worksheet of an .xls or .xlsx workbook (through ExcelDataReader) into the
    /// same cell grid the CSV importer uses, so the table is found and read the same way.
    /// </summary>
    public class CImport_Excel : CImport_CSV
    {
        public override void LoadFromFile(string fileName)
        {
            m_Cells.Clear();

            using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Read())
                {
                    List<string> row = new List<string>();

                    for (int column = 0; column < reader.FieldCount; column++)
                    {
                        // Numbers become text in the current culture, which is how
                        // CUtil.TryParseDouble reads them back.
                        object value = reader.GetValue(column);
                        row.Add(value == null ? "" : Convert.ToString(value));
                    }

                    m_Cells.Add(row);
                }
            }
        }
    }
}
