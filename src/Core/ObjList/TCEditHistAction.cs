namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Pending change of a tax calculation history item in the edit screen: none for a stored item
    /// left as it is, add for one not yet stored, delete for a stored one to be removed.
    /// </summary>
    public enum TCEditHistAction
    {
        /// <summary>
        /// ApplyChanges acts only on add and delete; none entries pass unchanged.
        /// </summary>
        none,
        add,
        delete
    }
}
