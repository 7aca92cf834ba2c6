using System;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// A tax category: a dated list of tax groups, shared by every item or account (their taxCat)
    /// with the same list. name is the list's key (CalcList.GetName).
    /// </summary>
    public class TaxCatInfo
    {
        public Guid id;
        /// <summary>
        /// GetCatId looks categories up by this name, so equal lists share one category.
        /// </summary>
        public string name;
        public CalcList calclist;
    }
}
