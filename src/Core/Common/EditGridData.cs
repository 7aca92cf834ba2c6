using System;
using System.Collections.Generic;

namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// Grid data built row by row: Init with the columns, then for each row BegingRow with its
    /// key, AddCell for each column and EndRow; BegingFooter starts the footer row the same way.
    /// Cells, attributes, row errors and warnings can be read and changed afterwards.
    /// </summary>
    public class EditGridData : IGridData
    {
        /// <summary>
        /// cells and attribs always grow together, one entry per column.
        /// </summary>
        private class Row
        {
            public object key;
            public List<object> cells = new List<object>();
            public List<int> attribs = new List<int>();
            public string error;
            public object[] errorArgs;
            public string warning;
            public object[] warningArgs;
        }

        private List<GridColumn> cols;
        private List<Row> rows;
        private Row footer;
        private Row curRow;

        public EditGridData()
        {
            // Starting with no columns or rows means the grid can be read before Init is called.
            Init(new List<GridColumn>());
        }

        public void Init(List<GridColumn> cols)
        {
            // The list is stored as passed, so later changes to it show up in GetColumns. Init
            // also drops all rows and the footer.
            this.cols = cols;
            rows = new List<Row>();
            footer = null;
            curRow = null;
        }

        /// <summary>
        /// Find returns the first row with a matching key, so keys should be unique.
        /// </summary>
        public void BegingRow(object key)
        {
            curRow = new Row();
            curRow.key = key;
            rows.Add(curRow);
        }

        public void BegingFooter()
        {
            // The footer is not part of rows, so it is not counted, sorted or totalled. A second
            // call replaces the first footer.
            footer = new Row();
            curRow = footer;
        }

        public void AddCell(object val)
        {
            AddCell(val, 0);
        }

        /// <summary>
        /// Adds a cell with its attribute bits (as GetCellAttrib returns them).
        /// </summary>
        public void AddCell(object val, int attrib)
        {
            // A row must have been begun. After EndRow curRow is null, so calling this throws.
            curRow.cells.Add(val);
            curRow.attribs.Add(attrib);
        }

        public void EndRow()
        {
            // Short rows are filled up, so every column of a row can be read.
            while (curRow.cells.Count < cols.Count)
                AddCell(null);
            curRow = null;
        }

        /// <summary>
        /// Applies to the row being built, or to the last row once it is ended.
        /// </summary>
        public void SetRowError(string msgid, params object[] args)
        {
            // While the footer is being built, the footer gets the error. If no row was ever
            // added, rows[-1] throws.
            Row r = curRow ?? rows[rows.Count - 1];
            r.error = msgid;
            r.errorArgs = args;
        }

        public void SetRowWaning(string msgid, params object[] args)
        {
            Row r = curRow ?? rows[rows.Count - 1];
            r.warning = msgid;
            r.warningArgs = args;
        }

        public List<GridColumn> GetColumns()
        {
            return cols;
        }

        public void SetLlc(List<LccDef> lcc)
        {
        }

        public int GetVisibleCount()
        {
            return rows.Count;
        }

        public object GetKey(int index)
        {
            return rows[index].key;
        }

        public int Find(object id)
        {
            // Keys are compared with object.Equals, so boxed numbers match by value.
            for (int i = 0; i < rows.Count; i++)
                if (object.Equals(rows[i].key, id))
                    return i;
            return -1;
        }

        public object GetCellData(int row, int col)
        {
            List<object> cells = rows[row].cells;
            // A column past the end of the row reads as null. The row index is not checked.
            return col < cells.Count ? cells[col] : null;
        }

        public void SetCellData(int row, int col, object val)
        {
            Row r = rows[row];
            // Writing past the end pads both lists, which keeps them the same length.
            while (r.cells.Count <= col)
            {
                r.cells.Add(null);
                r.attribs.Add(0);
            }
            r.cells[col] = val;
        }

        public int GetCellAttrib(int row, int col)
        {
            List<int> attribs = rows[row].attribs;
            return col < attribs.Count ? attribs[col] : 0;
        }

        public void SetCellAttrib(int row, int col, int attrib)
        {
            Row r = rows[row];
            while (r.attribs.Count <= col)
            {
                r.cells.Add(null);
                r.attribs.Add(0);
            }
            r.attribs[col] = attrib;
        }

        public object GetFooterData(int row, int col)
        {
            if (footer == null || col >= footer.cells.Count)
                return null;
            return footer.cells[col];
        }

        /// <summary>
        /// The sum of the decimal cells of a column over all rows.
        /// </summary>
        public decimal GetTotal(int col)
        {
            // Only cells that hold a boxed decimal are counted. Other types are skipped, and so is
            // the footer.
            decimal total = 0;
            foreach (Row r in rows)
                if (col < r.cells.Count && r.cells[col] is decimal)
                    total += (decimal)r.cells[col];
            return total;
        }

        public string GetRowError(int row) { return rows[row].error; }
        public object[] GetRowErrorArgs(int row) { return rows[row].errorArgs; }
        public string GetRowWarning(int row) { return rows[row].warning; }
        public object[] GetRowWarningArgs(int row) { return rows[row].warningArgs; }

        /// <summary>
        /// Sorts the rows on the given columns in turn; the list ends at the first negative
        /// column. Empty cells come first.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending)
        {
            Comparison<Row> cmp = (a, b) =>
            {
                // For example, {2, 0, -1} sorts on column 2, then on column 0. isDescending needs
                // an entry for every column that is used.
                for (int i = 0; i < sortCol.Length && sortCol[i] >= 0; i++)
                {
                    int c = sortCol[i];
                    object x = c < a.cells.Count ? a.cells[c] : null;
                    object y = c < b.cells.Count ? b.cells[c] : null;
                    int r;
                    if (x == null || y == null)
                        r = (x == null ? 0 : 1) - (y == null ? 0 : 1);
                    else if (x is IComparable && x.GetType() == y.GetType())
                        r = ((IComparable)x).CompareTo(y);
                    else
                        r = string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase);
                    if (r != 0)
                        return isDescending[i] ? -r : r;
                }
                return 0;
            };
            // A stable sort keeps rows with equal values in the order they were added.
            List<Row> sorted = new List<Row>(rows);
            // Sorting indexes over a copy lets rows be filled again in place afterwards.
            int[] order = new int[rows.Count];
            for (int i = 0; i < order.Length; i++) order[i] = i;
            // Array.Sort is not stable on its own, so ties are broken on the original position.
            Array.Sort(order, (p, q) => { int r = cmp(sorted[p], sorted[q]); return r != 0 ? r : p.CompareTo(q); });
            for (int i = 0; i < order.Length; i++) rows[i] = sorted[order[i]];
        }
    }
}
