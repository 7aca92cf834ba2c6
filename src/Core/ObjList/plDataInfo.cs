/*
 * Carries one tblplData row as public fields for plDataList to read and write; SetDefaults zeroes
 * them and GetCopy duplicates them.
 */
using System;

namespace GARTEVEX.Core.ObjList
{
    public class plDataInfo
    {
        public bool deleted;
        public Guid id;
        public Guid item;
        public Guid plid;
        public decimal sale;
        public decimal purc;
        public Guid unit;

        public void SetDefaults()
        {
            deleted = false;
            id = System.Guid.Empty;
            item = System.Guid.Empty;
            plid = System.Guid.Empty;
            sale = 0;
            purc = 0;
            unit = System.Guid.Empty;
        }

        /// <summary>
        /// All fields are value types, including the two decimals, so field-by-field assignment
        /// yields a copy independent of the source.
        /// </summary>
        public plDataInfo GetCopy()
        {
            plDataInfo r = new plDataInfo();
            r.SetDefaults();
            r.deleted = this.deleted;
            r.id = this.id;
            r.item = this.item;
            r.plid = this.plid;
            r.sale = this.sale;
            r.purc = this.purc;
            r.unit = this.unit;
            return r;
        }
    }
}
