namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// Caption line of the vertical balance sheet (Liabilities, Assets, Total): the id is a caption of MixedColumnIDs (0x0C00), shown bold (2), with no effect on totals (8).
    /// </summary>
    enum VertEntry : uint
    {
        /// <summary>
        /// 0x0C00 | 2 | 8 = 0x0C0A; the flag bits stay clear of 0x0F00.
        /// </summary>
        GrpBody = 0x0C00u | 2u | 8u
    }
}
