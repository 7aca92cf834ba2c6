/*
 * Tax entry kinds; none comes last, so default(TaxEntryType) is integratedForward, not none.
 */
namespace Gartevex.Core.GST
{
    public enum TaxEntryType
    {
        integratedForward,
        integratedReverse,
        separatedForward,
        separatedReverse,
        none
    }

}
