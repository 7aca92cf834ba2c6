/*
 * Internal list kinds opp_side, both_side and all; opp_side is the default.
 */
namespace Gartevex.LorroVik.Forms.VouEdit
{
    enum OSBListType
    {
        opp_side,
        both_side,
        all,
    }
}
