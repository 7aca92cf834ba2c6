using System;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// A computed column: title, description and expression (tab-separated tokens, with column
    /// references written as [column id]).
    /// </summary>
    public class compColDef
    {
        /// <summary>
        /// strtoobj replaces this fresh id when the stored text has an id tag.
        /// </summary>
        public Guid id = Guid.NewGuid();
        public string title = "";
        public string descr = "";
        public string expr = "";
        /// <summary>
        /// objtostr does not write this and strtoobj does not read it, so it is 0 after loading.
        /// </summary>
        public int col;
    }
}
