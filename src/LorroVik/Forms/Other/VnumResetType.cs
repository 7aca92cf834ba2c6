namespace Gartevex.LorroVik.Forms.Other
{
    /// <summary>
    /// When a voucher number series starts counting again (vnumSerInfo.resetType).
    /// </summary>
    public static class VnumResetType
    {
        public const int never = 1;
        public const int yearly = 2;
        public const int monthly = 3;
    }
}
