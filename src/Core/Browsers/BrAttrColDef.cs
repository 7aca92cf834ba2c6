using System;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// An attribute column added to a report: the attribute (see brAttrCols) and the column it
    /// was given in the loaded report.
    /// </summary>
    public class BrAttrColDef
    {
        public Guid attrId;
        /// <summary>
        /// Only the column index is set here. BrAttrList.Save does not store it.
        /// </summary>
        public int col;
    }
}
