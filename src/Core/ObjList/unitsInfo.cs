using System;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// A further unit of an item: ratio primary units make one of it, shown with digits decimals.
    /// </summary>
    public class unitsInfo
    {
        public string name;
        public Guid id;
        public bool deleted;
        public Guid itemId;
        public decimal ratio;
        public int digits;
        public bool inactive;

        public void SetDefaults()
        {
            this.name = "";
            this.id = Guid.Empty;
            this.deleted = false;
            this.itemId = Guid.Empty;
            // A new unit starts equal to the primary unit: one of it is one primary unit.
            this.ratio = 1;
            this.digits = 0;
            this.inactive = false;
        }

        public unitsInfo GetCopy()
        {
            // Every field is a value or a string, so the copy shares nothing changeable with this
            // one.
            return (unitsInfo)this.MemberwiseClone();
        }
    }
}
