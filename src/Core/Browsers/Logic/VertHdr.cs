namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// Separator line of the vertical balance sheet: a line drawn across each cell (4), with no effect on totals (8).
    /// </summary>
    enum VertHdr : uint
    {
        /// <summary>
        /// 4 | 8 = 0x0C, with no bits in 0x0F00, so no line kind.
        /// </summary>
        Spacer = 4u | 8u
    }
}
