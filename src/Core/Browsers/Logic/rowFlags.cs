namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// Kind of line in a mixed account / group column, as bits 0x0F00 of its cell attribute:
    /// group lines carry 0x0400 and account lines 0x0800 (see LoadedBrowser's mixed column
    /// names).
    /// </summary>
    enum rowFlags : uint
    {
        /// <summary>
        /// Mask with RF_TYPE_MASK before comparing; a caption line (0x0C00) then matches neither
        /// kind.
        /// </summary>
        RF_TYPE_MASK = 0x0F00,
        RF_TYPE_GRP = 0x0400,
        RF_TYPE_ACC = 0x0800
    }
}
