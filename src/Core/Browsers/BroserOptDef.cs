using System.Collections.Generic;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// A report option (e.g. compact or detailed mode): its id, its choices and the default one.
    /// </summary>
    public class BroserOptDef
    {
        public string id;
        /// <summary>
        /// The default choice, given as the val of one of vals.
        /// </summary>
        public string defval;
        public List<BroserOptVal> vals;
    }
}
