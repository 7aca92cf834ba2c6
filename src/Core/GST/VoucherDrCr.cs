using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.GST
{
    /// <summary>
    /// Kind of a voucher line as the GST returns read aSplitInfo.entryType: C is the assessable
    /// line (EntryType.ASSESABLE), the one that carries the supply and its taxes; D is a plain
    /// account or party line.
    /// </summary>
    public enum VoucherDrCr
    {
        /// <summary>
        /// The values equal the EntryType constants, so an entryType converts straight to this
        /// enum.
        /// </summary>
        D = EntryType.Generic,
        C = EntryType.ASSESABLE
    }
}
