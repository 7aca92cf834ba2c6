/*
 * Alignment a ColDef can set for the text in its column's cells.
 */
namespace GARTEVEX.Core.Browsers
{
    public enum ColumnAlignment
    {
        left = 0,
        right = 1,
        center = 2
    }
}
