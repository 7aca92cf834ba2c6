/*
 * Report mouse positions: None, each of the four margins, or a column border.
 */
namespace Gartevex.LorroVik.Forms.Browser.Printing
{
    public enum ReportMousePos
    {
        None,
        LeftMargine,
        RightMargine,
        TopMargine,
        BottomMargine,
        Columnborder,
    }
}
