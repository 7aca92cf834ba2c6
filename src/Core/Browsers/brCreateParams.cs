using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Everything that picks the data of a report: its id, mode, date range and the account,
    /// item, group, godown, counter staff or price list it is about.
    /// </summary>
    public class brCreateParams
    {
        public string id;
        public string ModeName = "";
        public dateRange dr;
        public Guid accId;
        public List<Guid> accList;
        public Guid grpId;
        public Guid itemId;
        public Guid itemGrpId;
        public Guid godownId;
        public Guid saleTypeId;
        public Guid csId;
        public Guid csGrpId;
        public Guid prListId;

        public brCreateParams GetCopy()
        {
            // accList gets its own list, so changes to the copy's list leave this one alone. Any
            // other reference-type field is still shared.
            brCreateParams p = (brCreateParams)this.MemberwiseClone();
            // A null accList stays null in the copy.
            if (this.accList != null)
            {
                p.accList = new List<Guid>(this.accList);
            }
            return p;
        }
    }
}
