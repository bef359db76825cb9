// Stand-in for the word-processing control's tables (namespace TXTextControl): the document's tables with rows,
// columns and cells (1-based), row adding and removing, and selecting a table or a row, as frmReport uses them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TXTextControl
{
    public class TableCell
    {
        internal readonly List<Run> Runs = new List<Run>();
        private readonly Table table;
        internal TableCell(Table table) { this.table = table; }

        /// <summary>The cell's text; setting it keeps the formatting of the cell's first text.</summary>
        public string Text
        {
            get { return string.Concat(Runs.Select(r => r.Text)); }
            set
            {
                Run format = Runs.FirstOrDefault(r => r.Image == null) ?? new Run();
                Runs.Clear();
                Runs.Add(format.Copy(value ?? ""));
                table.Control.Changed();
            }
        }
    }

    public class TableRow
    {
        internal readonly List<TableCell> Cells = new List<TableCell>();
        private readonly Table table;
        internal TableRow(Table table) { this.table = table; }
        public void Select() => table.SelectPart(this);
    }

    public class TableColumn
    {
        /// <summary>Left edge (first column: the table's indent) and width, in twips; 0 = not set.</summary>
        public int Position { get; set; }
        public int Width { get; set; }
    }

    public class Table
    {
        internal readonly TextControl Control;
        internal readonly List<TableRow> RowList = new List<TableRow>();
        internal readonly List<TableColumn> ColumnList = new List<TableColumn>();
        internal int ID;

        internal Table(TextControl control, int id) { Control = control; ID = id; }

        internal TableRow AddRow(int index, int cells)
        {
            TableRow row = new TableRow(this);
            for (int c = 0; c < cells; c++) row.Cells.Add(new TableCell(this));
            RowList.Insert(index, row);
            while (ColumnList.Count < cells) ColumnList.Add(new TableColumn());
            return row;
        }

        internal void SelectPart(object part)
        {
            Dictionary<object, int[]> ranges = new Dictionary<object, int[]>();
            Control.Model.BuildText(null, ranges);
            Control.Select(ranges[part][0], ranges[part][1] - ranges[part][0]);
        }

        public TableCellCollection Cells => new TableCellCollection(this);
        public TableRowCollection Rows => new TableRowCollection(this);
        public TableColumnCollection Columns => new TableColumnCollection(this);
        public void Select() => SelectPart(this);
    }

    public class TableCellCollection
    {
        private readonly Table table;
        internal TableCellCollection(Table table) { this.table = table; }

        /// <summary>The cell at a 1-based row and column, or null when there is none.</summary>
        public TableCell GetItem(int row, int column) =>
            row >= 1 && row <= table.RowList.Count && column >= 1 && column <= table.RowList[row - 1].Cells.Count
                ? table.RowList[row - 1].Cells[column - 1] : null;
    }

    public class TableColumnCollection
    {
        private readonly Table table;
        internal TableColumnCollection(Table table) { this.table = table; }
        public int Count => table.ColumnList.Count;
        public TableColumn GetItem(int column) => table.ColumnList[column - 1];
    }

    public class TableRowCollection
    {
        private readonly Table table;
        internal TableRowCollection(Table table) { this.table = table; }
        public int Count => table.RowList.Count;
        public TableRow GetItem(int row) => table.RowList[row - 1];
        /// <summary>Rows are added as copies of an existing row, so a table without rows can't grow.</summary>
        public bool CanAdd => table.RowList.Count > 0;

        /// <summary>Adds empty rows, formatted like the row at the input position (else the last row), below it.</summary>
        public void Add(TableAddPosition position, int count)
        {
            List<TableRow> selected = SelectedRows();
            int index = table.RowList.IndexOf(selected.Count > 0 ? selected[selected.Count - 1] : table.RowList[table.RowList.Count - 1]);
            for (int n = 0; n < count; n++)
            {
                TableRow row = table.AddRow(index + 1, 0);
                foreach (TableCell model in table.RowList[index].Cells)
                {
                    TableCell cell = new TableCell(table);
                    cell.Runs.Add((model.Runs.FirstOrDefault(x => x.Image == null) ?? new Run()).Copy(""));
                    row.Cells.Add(cell);
                }
            }
            table.Control.Changed();
        }

        /// <summary>Removes the selected rows; a table left without rows leaves the document.</summary>
        public void Remove()
        {
            List<TableRow> selected = SelectedRows();
            table.RowList.RemoveAll(selected.Contains);
            if (table.RowList.Count == 0) table.Control.Model.Blocks.Remove(table);
            table.Control.Select(Math.Min(table.Control.Selection.SelStart, table.Control.Text.Length), 0);
            table.Control.Changed();
        }

        private List<TableRow> SelectedRows()
        {
            Dictionary<object, int[]> ranges = new Dictionary<object, int[]>();
            table.Control.Model.BuildText(null, ranges);
            int start = table.Control.Selection.SelStart, end = start + table.Control.Selection.SelLength;
            return table.RowList.Where(r => ranges[r][0] <= end && ranges[r][1] >= start).ToList();
        }
    }

    public class TableCollection : IEnumerable
    {
        private readonly TextControl control;
        internal TableCollection(TextControl control) { this.control = control; }

        public IEnumerator GetEnumerator() => control.Model.Blocks.OfType<Table>().ToList().GetEnumerator();
        public Table GetItem(int id) => control.Model.Blocks.OfType<Table>().FirstOrDefault(t => t.ID == id);

        /// <summary>Puts an empty table at the input position; false when the size is empty or the ID is taken.</summary>
        public bool Add(int rows, int columns, int id)
        {
            if (rows < 1 || columns < 1 || GetItem(id) != null) return false;
            Table table = new Table(control, id);
            for (int r = 0; r < rows; r++)
                foreach (TableCell cell in table.AddRow(r, columns).Cells) cell.Runs.Add(new Run());
            control.Model.InsertTable(control.CaretPosition, table);
            control.Changed();
            return true;
        }
    }
}
