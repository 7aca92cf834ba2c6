using System.Collections.Generic;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// The columns of one layout of a report. colLayoutId tells layouts of the same report apart
    /// (user settings are kept per layout).
    /// </summary>
    public class brColumnLayout
    {
        public string colLayoutId;
        /// <summary>
        /// The list is kept as passed, so later changes by the caller show here.
        /// </summary>
        public List<ColDef> coldef;

        public brColumnLayout(string colLayoutId, List<ColDef> coldef)
        {
            this.colLayoutId = colLayoutId;
            this.coldef = coldef;
        }
    }
}
