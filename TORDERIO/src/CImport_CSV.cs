using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace TORDERIO
{
    /// <summary>
    /// Reads a table of joint support reactions from a comma separated file into a grid of cells
    /// and picks the load cases out of it. The table starts at a header row holding "Load Case";
    /// the columns are found by their header text: "Vert..." is the axial load, "Shear..." the
    /// shear and "Bending..." (or else "...Moment") the moment. Headers naming kN or kN-m mark
    /// metric values, which are converted to kips and kip-ft.
    /// </summary>
    public class CImport_CSV
    {
        /// <summary>
        /// Rows of cells as read from the file; rows may differ in length.
        /// </summary>
        protected List<List<string>> m_Cells = new List<List<string>>();

        public virtual void LoadFromFile(string fileName)
        {
            m_Cells.Clear();

            foreach (string line in File.ReadAllLines(fileName))
            {
                m_Cells.Add(SplitLine(line));
            }
        }

        /// <summary>
        /// X is the column and Y the row of the first cell (row by row) whose whole text is the
        /// given text, or else of the first cell containing it, ignoring case. The exact pass
        /// keeps a title such as "... for all load cases" from being taken for the header.
        /// </summary>
        public Point FindCellContaining(string text)
        {
            for (int pass = 0; pass < 2; pass++)
            {
                for (int row = 0; row < m_Cells.Count; row++)
                {
                    for (int column = 0; column < m_Cells[row].Count; column++)
                    {
                        string cell = m_Cells[row][column].Trim();
                        if (pass == 0 ? string.Equals(cell, text, StringComparison.OrdinalIgnoreCase)
                                      : cell.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            return new Point(column, row);
                        }
                    }
                }
            }

            throw new InvalidDataException("The file has no cell containing \"" + text + "\".");
        }

        /// <summary>
        /// Reads the load cases below headerRow, starting at firstDataRow and ending at the first
        /// row without a case name. The case name is in firstColumn1; the axial, shear and moment
        /// columns are looked up by header in firstColumn1..lastColumn1 and firstColumn2..lastColumn2.
        /// </summary>
        public CLoadImportCollection ProcessData(int headerRow, int firstDataRow, int firstColumn1, int lastColumn1, int firstColumn2, int lastColumn2)
        {
            List<int> columns = new List<int>();
            for (int column = firstColumn1; column <= lastColumn1; column++)
                columns.Add(column);
            for (int column = firstColumn2; column <= lastColumn2; column++)
                columns.Add(column);

            int axialColumn = FindHeader(headerRow, columns, "vert");
            int shearColumn = FindHeader(headerRow, columns, "shear");
            int momentColumn = FindHeader(headerRow, columns, "bending");
            if (momentColumn < 0)
                momentColumn = FindHeader(headerRow, columns, "moment");

            if (axialColumn < 0 || shearColumn < 0 || momentColumn < 0)
            {
                throw new InvalidDataException("The load table needs vertical force, shear force and bending moment columns.");
            }

            bool metricForce = GetCell(headerRow, axialColumn).Contains("kN") || GetCell(headerRow, shearColumn).Contains("kN");
            bool metricMoment = GetCell(headerRow, momentColumn).Contains("kN");

            CLoadImportCollection collection = new CLoadImportCollection();

            for (int row = firstDataRow; row < m_Cells.Count && GetCell(row, firstColumn1).Length > 0; row++)
            {
                double axial = GetNumber(row, axialColumn);
                double shear = GetNumber(row, shearColumn);
                double moment = GetNumber(row, momentColumn);

                if (metricForce)
                {
                    axial = UnitConverter.convert(axial, "kN", "kips");
                    shear = UnitConverter.convert(shear, "kN", "kips");
                }

                if (metricMoment)
                {
                    moment = UnitConverter.convert(moment, "kN-m", "kip-ft");
                }

                collection.Add(GetCell(row, firstColumn1), axial, shear, moment);
            }

            return collection;
        }

        private int FindHeader(int headerRow, List<int> columns, string text)
        {
            foreach (int column in columns)
            {
                if (GetCell(headerRow, column).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                    return column;
            }

            return -1;
        }

        /// <summary>
        /// A value that is not a number refuses the whole file.
        /// </summary>
        private double GetNumber(int row, int column)
        {
            double value = CUtil.TryParseDouble(GetCell(row, column));
            if (double.IsNaN(value))
                throw new InvalidDataException("\"" + GetCell(row, column) + "\" in row " + (row + 1) + " is not a number.");

            return value;
        }

        /// <summary>
        /// The trimmed cell text, or "" outside the grid.
        /// </summary>
        private string GetCell(int row, int column)
        {
            if (row < 0 || row >= m_Cells.Count || column < 0 || column >= m_Cells[row].Count)
                return "";

            return m_Cells[row][column].Trim();
        }

        /// <summary>
        /// Splits one line at commas outside double quotes; "" inside quotes is a quote.
        /// </summary>
        private static List<string> SplitLine(string line)
        {
            List<string> cells = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;

            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];

                if (c == '"')
                {
                    if (quoted && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        cell.Append('"');
                        i++;
                    }
                    else
                    {
                        quoted = !quoted;
                    }
                }
                else if (c == ',' && !quoted)
                {
                    cells.Add(cell.ToString());
                    cell.Clear();
                }
                else
                {
                    cell.Append(c);
                }
            }

            cells.Add(cell.ToString());
            return cells;
        }
    }
}
