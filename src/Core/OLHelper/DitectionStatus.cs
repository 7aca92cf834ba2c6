namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// How a field of an imported statement line was filled.
    /// </summary>
    public enum DitectionStatus
    {
        /// <summary>
        /// As the first member (0), blank is a new field's default value.
        /// </summary>
        blank,
        found,
        notfound,
        userentered
    }
}
