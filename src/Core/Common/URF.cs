namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// Features that a build may hold back; Util.IsAvailable tells which are available. None and
    /// none are the same value: no feature.
    /// </summary>
    public enum URF
    {
        none = 0,
        None = none,
        jobwork,
        unprotected_vouchers,
        vousearch,
        csv_templates,
        gstreports,
        multilingual,
    }
}
