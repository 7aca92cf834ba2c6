namespace GARTEVEX.Core.Browsers
{
    public enum FoldCellType
    {
        /// <summary>
        /// curTitle marks the fold's own title, parentTitle that of an enclosing fold.
        /// </summary>
        curTitle = 0,
        parentTitle = 1
    }
}
