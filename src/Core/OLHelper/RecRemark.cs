using System;
using System.Collections.Generic;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// Remarks of the vouchers added in this session, per voucher type, newest first, for Ctrl+R
    /// in the remark field: Get gives the newest, and each GetNext after it the next older one,
    /// starting again from the newest after the oldest. Reset on company open.
    /// </summary>
    public static class RecRemark
    {
        /// <summary>
        /// Add caps each list at this many. The 21st distinct remark pushes the oldest one out.
        /// </summary>
        public const int MaxCount = 20;
        static Dictionary<int, List<string>> lists = new Dictionary<int, List<string>>();
        static Dictionary<int, int> pos = new Dictionary<int, int>();

        /// <summary>
        /// A blank remark is not kept; a repeated one moves to the front.
        /// </summary>
        public static void Add(int vouType, string remark)
        {
            // Only blank remarks are turned away. A kept remark is stored untrimmed, so "abc" and
            // " abc" count as different entries.
            if (String.IsNullOrEmpty(remark) || remark.Trim() == "") return;
            List<string> l;
            if (!lists.TryGetValue(vouType, out l))
                lists[vouType] = l = new List<string>();
            // Removing the remark before inserting it keeps each one in the list once, matched by
            // ordinal string equality.
            l.Remove(remark);
            l.Insert(0, remark);
            // The list is at most MaxCount + 1 long here, so this drops only the oldest remark.
            if (l.Count > MaxCount) l.RemoveAt(MaxCount);
            // Adding resets the cycle, so the next GetNext gives the second newest remark.
            pos[vouType] = 0;
        }

        /// <summary>
        /// The newest remark of the type, or null when there is none.
        /// </summary>
        public static string Get(int vouType)
        {
            List<string> l;
            if (!lists.TryGetValue(vouType, out l) || l.Count == 0) return null;
            pos[vouType] = 0;
            return l[0];
        }

        public static string GetNext(int vouType)
        {
            List<string> l;
            if (!lists.TryGetValue(vouType, out l) || l.Count == 0) return null;
            int p;
            // With no Get first, p stays 0 and the first GetNext returns index 1.
            pos.TryGetValue(vouType, out p);
            // Worked example with 3 remarks: successive calls give indexes 1, 2, 0, 1 and so on.
            // The list never shrinks outside Reset, so p stays in range.
            p = (p + 1) % l.Count;
            pos[vouType] = p;
            return l[p];
        }

        public static void Reset()
        {
            lists.Clear();
            pos.Clear();
        }
    }
}
