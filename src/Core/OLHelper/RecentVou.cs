using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// A voucher added or edited in this run of the program (the "Recent Vouchers" report).
    /// List holds them newest first, one entry per voucher, for the open company only.
    /// </summary>
    public class RecentVou
    {
        public const int MaxCount = 100;

        public Guid id;
        public DateTime tm;
        public bool isEdit;

        public static List<RecentVou> List = new List<RecentVou>();

        /// <summary>
        /// Empties the list whenever a company opens or closes.
        /// </summary>
        public static void Initialize()
        {
            // Each call adds the handlers again, so Initialize is meant to be called once.
            EngineEvents.OnCompanyOpen += Clear;
            EngineEvents.OnCompanyClosing += Clear;
        }

        static void Clear()
        {
            List.Clear();
        }

        public static void Added(Guid id)
        {
            Put(id, false);
        }

        public static void Modified(Guid id)
        {
            Put(id, true);
        }

        static void Put(Guid id, bool isEdit)
        {
            // Removing first keeps one entry per voucher. If a voucher is added and then edited,
            // only the edit shows.
            List.RemoveAll(r => r.id == id);
            // tm is local time.
            List.Insert(0, new RecentVou() { id = id, tm = DateTime.Now, isEdit = isEdit });
            // After one insert, at most one entry goes past the limit. RemoveRange trims any
            // excess.
            if (List.Count > MaxCount)
                List.RemoveRange(MaxCount, List.Count - MaxCount);
        }
    }
}
