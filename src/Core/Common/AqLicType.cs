namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// What the licence allows: the lite program, the preview or the professional program.
    /// </summary>
    public enum AqLicType
    {
        /// <summary>
        /// The members are numbered 0, 1 and 2 in declaration order, so inserting one renumbers the
        /// later ones.
        /// </summary>
        lite,
        preview,
        prof,
    }
}
