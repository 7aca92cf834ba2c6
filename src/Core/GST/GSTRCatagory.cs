/*
 * Return categories grouped into sale, sale return, purchase and purchase return; none is zero, so
 * an unset value reads as none.
 */
namespace Gartevex.Core.GST
{
    public enum GSTRCatagory
    {
        none,
        Sale_b2b,
        Sale_b2cs,
        Sale_b2cl,
        Sale_UrdOtherState,
        Sale_CompositionOtherState,
        SaleRet_rd,
        SaleRet_urd,
        SaleRet_urd_b2cl,
        Purc_urd,
        Purc_rd,
        Purc_comp,
        PurcRet_rd,
        PurcRet_urd
    }
}
