using System;
using System.Collections.Generic;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// Numbers of the vouchers added in this session, per numbering series, newest first, for
    /// Ctrl+R in the number field; read as RecRemark.
    /// </summary>
    public static class RecVNum
    {
        /// <summary>
        /// Add caps each series at this many. The 21st distinct number pushes the oldest one out.
        /// </summary>
        public const int MaxCount = 20;
        static Dictionary<Guid, List<string>> lists = new Dictionary<Guid, List<string>>();
        static Dictionary<Guid, int> pos = new Dictionary<Guid, int>();

        /// <summary>
        /// A blank number is not kept; a repeated one moves to the front.
        /// </summary>
        public static void Add(Guid serId, string vnum)
        {
            // Only blank numbers are turned away. A number is stored untrimmed, so "12" and "12 "
            // are separate entries.
            if (String.IsNullOrEmpty(vnum) || vnum.Trim() == "") return;
            List<string> l;
            if (!lists.TryGetValue(serId, out l))
                lists[serId] = l = new List<string>();
            // Removing the number before inserting it keeps each one in the list once, matched by
            // ordinal string equality.
            l.Remove(vnum);
            l.Insert(0, vnum);
            if (l.Count > MaxCount) l.RemoveAt(MaxCount);
            // Adding resets the cycle, so the next GetNext gives the second newest number.
            pos[serId] = 0;
        }

        /// <summary>
        /// The newest number of the series, or null when there is none.
        /// </summary>
        public static string Get(Guid serId)
        {
            List<string> l;
            if (!lists.TryGetValue(serId, out l) || l.Count == 0) return null;
            pos[serId] = 0;
            return l[0];
        }

        public static string GetNext(Guid serId)
        {
            List<string> l;
            if (!lists.TryGetValue(serId, out l) || l.Count == 0) return null;
            int p;
            // With no Get first, p stays 0 and the first GetNext returns index 1.
            pos.TryGetValue(serId, out p);
            // Worked example with 3 numbers: successive calls give indexes 1, 2, 0 and so on.
            p = (p + 1) % l.Count;
            pos[serId] = p;
            return l[p];
        }

        public static void Reset()
        {
            lists.Clear();
            pos.Clear();
        }
    }
}
