using OfficeOpenXml;

namespace Gartevex.BelsaRen
{
    /// <summary>
    /// Cell access by row and column (1-based) in the form the GSTR exports write it,
    /// ws.Cell(row, col).Value, over EPPlus's ws.Cells[row, col].
    /// </summary>
    public static class XLCell
    {
        /// <summary>
        /// Row and column indexes are 1-based, the same as Cells. No bounds are checked here.
        /// </summary>
        public static ExcelRange Cell(this ExcelWorksheet ws, int row, int col)
        {
            return ws.Cells[row, col];
        }
    }
}
