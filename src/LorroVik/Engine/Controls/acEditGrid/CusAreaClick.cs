/*
 * Callback that takes a row index and the x and y of a click.
 */
namespace Gartevex.LorroVik.Engine.Controls.acEditGrid
{
    public delegate void CusAreaClick(int rowIndex, int x, int y);
}
