using System;
using System.Collections.Generic;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// The folds of a report in screen order, each parent before its children.
    /// </summary>
    public class BrFolds
    {
        public List<BrFold> list = new List<BrFold>();
        /// <summary>
        /// Number of fold levels; the columns start after this many indent steps.
        /// </summary>
        public int MaxIndent;

        /// <summary>
        /// Appends a fold. Its id is made of the fold column, its title and the id of the fold it
        /// sits in, so the same fold gets the same id when the data is built again (this is how
        /// expanded folds are found again after a refresh).
        /// </summary>
        public BrFold AddFold(LoadedBrowser br, Guid colId, string title, int indent, int lineIndex)
        {
            string parentId = "";
            for (int i = this.list.Count - 1; i >= 0; i--)
            {
                if (this.list[i].indent < indent)
                {
                    parentId = this.list[i].id;
                    break;
                }
            }
            // The id chains the parent's id. With column ids C1 and C2, fold "Assets" at indent 0
            // gets "/C1:Assets", and fold "Cash" under it gets "/C1:Assets/C2:Cash". Folds with
            // the same column, title and parent share an id.
            BrFold f = new BrFold(br, parentId + "/" + colId.ToString() + ":" + title, title, indent, lineIndex);
            this.list.Add(f);
            return f;
        }
    }
}
