using System;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// The tax calculation a tax group applies for one sale / purchase type.
    /// </summary>
    public class TaxGroupEntryInfo
    {
        public Guid id;
        public bool deleted;
        public Guid taxGroup;
        /// <summary>
        /// Links the group taxGroup and the sale / purchase type spType to the TaxCalcInfo id in
        /// taxcalc.
        /// </summary>
        public Guid taxcalc;
        public Guid spType;

        public void SetDefaults()
        {
            this.id = Guid.Empty;
            this.deleted = false;
            this.taxGroup = Guid.Empty;
            this.taxcalc = Guid.Empty;
            this.spType = Guid.Empty;
        }
    }
}
