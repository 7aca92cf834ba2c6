/*
 * Voucher header states about party, state and GSTN presence; none is zero.
 */
namespace Gartevex.Core.GST
{
    public enum geVouHeader
    {
        none,
        stateIsDifferent,
        stateIsSame,
        noState,
        noAddrGstn,
        noGstn,
        hasGstn,
        noParty
    }
}
