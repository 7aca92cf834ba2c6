namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// Why a voucher is previewed: on its own, as the source of a pull, or as a source document
    /// being adjusted.
    /// </summary>
    public enum VoucherPreviewType
    {
        none,
        pullSrc,
        srcDocAdj
    }
}
