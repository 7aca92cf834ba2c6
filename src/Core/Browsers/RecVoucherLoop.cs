using System.Collections.Generic;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Walks the vouchers added or edited in this run (RecentVou.List), newest first. Vouchers
    /// deleted since (gone, or kept with their header marked deleted) are passed over.
    /// </summary>
    public class RecVoucherLoop
    {
        /// <summary>
        /// This holds the current voucher only after Read has returned true.
        /// </summary>
        public RecentVou info;
        private List<RecentVou> list;
        private int next;

        public RecVoucherLoop()
        {
            // A copy, so vouchers saved while the report is made do not move the walk.
            this.list = new List<RecentVou>(RecentVou.List);
            this.next = 0;
        }

        public bool Read()
        {
            while (this.next < this.list.Count)
            {
                // next moves on before the check, so a skipped voucher is never looked at again.
                this.info = this.list[this.next++];
                VouHeaderInfo hdr = OLManager.VouHeaders.Get(this.info.id);
                // A voucher whose header is gone, or marked deleted, is passed over.
                if (hdr != null && !hdr.deleted)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
