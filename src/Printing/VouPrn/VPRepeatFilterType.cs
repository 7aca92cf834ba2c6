/*
 * Repeat filter kinds none, accUnder and itemUnder; none is the default.
 */
namespace Gartevex.Printing.VouPrn {
    public enum VPRepeatFilterType {
        none,
        accUnder,
        itemUnder
    }
}
