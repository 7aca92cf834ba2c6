/*
 * Callback that takes the index of a clicked column header.
 */
namespace Gartevex.LorroVik.Engine.Fields
{
    public delegate void ColumnHeaderClicked(int col);
}
