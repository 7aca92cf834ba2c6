namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// How far the item lines of an outstanding source document have been pulled.
    /// </summary>
    public enum OSDStatus
    {
        /// <summary>
        /// As the first member (0), notApplicable is the default.
        /// </summary>
        notApplicable,
        notAdjusted,
        partiallyAdjusted,
        fulllyAdjusted,
        ForceClosed
    }
}
