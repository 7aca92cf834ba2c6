/*
 * What a print section repeats over; none is zero, and members cover accounts, items, taxes,
 * sundries and their combinations.
 */
namespace Gartevex.Printing.VouPrn
{
    public enum VPSurfaceRepeat {
        none,
        accounts,
        accounts_dr,
        accounts_cr,
        items,
        taxes,
        sundries,
        distr_sundries,
        non_distr_sundries,
        taxes_and_sundries,
        all,
        all_cr,
        all_dr,
        taxdetails,
        gtritems };
}
