namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// Total line of the horizontal balance sheet: the ids are captions of MixedColumnIDs (0x0C00), shown bold (2), with no effect on totals (8).
    /// </summary>
    enum HrzEntry : uint
    {
        /// <summary>
        /// 0x0C00 | 2 | 8 = 0x0C0A; the flag bits stay clear of 0x0F00.
        /// </summary>
        GrpBody = 0x0C00u | 2u | 8u
    }
}
