using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// A follow-up voucher that can be raised from srcVou under the rule targ.
    /// </summary>
    public class VoucherPullInfo
    {
        public int vouType;
        public VoucherInfo srcVou;
        public TargetVouInfo targ;
    }
}
