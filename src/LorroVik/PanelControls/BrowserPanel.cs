/*
 * Internal browser panel parts titles, rows and totals.
 */
namespace Gartevex.LorroVik.PanelControls
{
    enum BrowserPanel
    {
        titles, rows, totals
    }
}
