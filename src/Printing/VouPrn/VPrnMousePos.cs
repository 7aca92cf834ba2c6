/*
 * Mouse hit kinds on a voucher print layout; none is the default.
 */
namespace Gartevex.Printing.VouPrn
{
    public enum VPrnMousePos {
        none,
        selected_width,
        hotspot,
        selected_move,
        table_border,
    };
}
