/*
 * Holds one line of tblStatImpPending: an account id, the line text and the line's position within
 * that account. Together, acc and lineOrder identify the row for updates.
 */
using System;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    public class StatImpPendingInfo
    {
        public Guid acc;
        public string line;
        public int lineOrder;

        public void SetDefaults()
        {
            acc = Guid.Empty;
            line = "";
            lineOrder = 0;
        }

        public StatImpPendingInfo GetCopy()
        {
            StatImpPendingInfo info = new StatImpPendingInfo();
            info.SetDefaults();

            info.acc = this.acc;
            info.line = this.line;
            info.lineOrder = this.lineOrder;

            return info;
        }
    }
}
