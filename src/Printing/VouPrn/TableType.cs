/*
 * Table kinds none and hsntax; none is zero and the default.
 */
namespace Gartevex.Printing.VouPrn
{
    public enum TableType
    {
        none,
        hsntax
    }
}
