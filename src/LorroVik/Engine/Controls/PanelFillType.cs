/*
 * Panel fill kinds; none is zero, followed by four dialog fills.
 */
namespace Gartevex.LorroVik.Engine.Controls
{
    public enum PanelFillType
    {
        none,
        dlgback,
        dlgctrls,
        dlgbtn,
        dlgTitle,
    }
}
