namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// What saving an edited list must do with one entry.
    /// </summary>
    public enum UserAction
    {
        /// <summary>
        /// none is 0, the default for a field of this type that is never set.
        /// </summary>
        none,
        add,
        update,
        delete,
        toprocess
    }
}
