namespace Gartevex.Core.GST
{
    /// <summary>
    /// Side of a voucher line as the GST returns read aSplitInfo.entryType: C (1) is the value of
    /// the assessable lines, the ones that carry the supply and its taxes; D (0) is the party line.
    /// </summary>
    public enum VoucherDrCr
    {
        D = 0,
        C = 1
    }
}
