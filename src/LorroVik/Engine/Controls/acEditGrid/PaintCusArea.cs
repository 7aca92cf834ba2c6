/*
 * Callback that paints for a row index using a Graphics object and a Rectangle.
 */
namespace Gartevex.LorroVik.Engine.Controls.acEditGrid
{
    public delegate void PaintCusArea(int rowIndex, System.Drawing.Graphics g, System.Drawing.Rectangle rect);
}
