namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Text shown in one column of a fold row: the fold's own title or the title of an outer
    /// fold it sits in.
    /// </summary>
    public class FoldCell
    {
        public string str;
        public FoldCellType type;

        /// <summary>
        /// str is shown as given; type says whether it names this fold or an outer one.
        /// </summary>
        public FoldCell(string str, FoldCellType type)
        {
            this.str = str;
            this.type = type;
        }
    }
}
