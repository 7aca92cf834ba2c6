using System.Collections.Generic;

namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// What a grid reads from its data: columns, the visible rows with their keys, cell values
    /// and attributes, footer cells, row errors and warnings, and sorting.
    /// </summary>
    public interface IGridData
    {
        List<GridColumn> GetColumns();
        void SetLlc(List<LccDef> lcc);
        /// <summary>
        /// The other methods address rows from 0 to GetVisibleCount() - 1.
        /// </summary>
        int GetVisibleCount();
        object GetKey(int index);
        /// <summary>
        /// EditGridData returns -1 when no row has the key.
        /// </summary>
        int Find(object id);
        object GetCellData(int row, int col);
        int GetCellAttrib(int row, int col);
        object GetFooterData(int row, int col);
        string GetRowError(int row);
        object[] GetRowErrorArgs(int row);
        string GetRowWarning(int row);
        object[] GetRowWarningArgs(int row);
        void Sort(int[] sortCol, bool[] isDescending);
    }
}
