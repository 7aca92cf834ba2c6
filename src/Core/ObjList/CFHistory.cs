/*
 * Keeps a history of values, each stamped with a tick count, that round-trips through a
 * pipe-separated string of value:ticks pairs. The constructor parses that string, and Add inserts
 * or refreshes an entry; both leave items sorted by value. objtostr sorts newest first and writes
 * out at most five entries. The sort order depends on the static SortOnTime flag, which each
 * sorting method sets just before it sorts, so every instance shares that flag.
 */
using System;
using System.Collections.Generic;

namespace GARTEVEX.Core.ObjList
{
    public class CFHistoryItem : IComparable
    {
        public static bool SortOnTime = false;
        public string val;
        public long tics;

        public int CompareTo(object obj)
        {
            if (CFHistoryItem.SortOnTime)
                return ((CFHistoryItem)obj).tics.CompareTo(this.tics);
            return val.CompareTo(((CFHistoryItem)obj).val);
        }
    }

    public class CFHistory
    {
        public List<CFHistoryItem> items;

        public CFHistory(string val)
        {
            items = new List<CFHistoryItem>();
            string[] strVals = val.Split('|');
            CFHistoryItem item;
            foreach (string s in strVals)
            {
                item = new CFHistoryItem();
                string[] ss = s.Split(':');
                // Pieces without exactly one colon, with an empty value, or with a non-numeric
                // count are dropped; e.g. "abc:100|:5|x" keeps only abc.
                if (ss.Length == 2 && !String.IsNullOrEmpty(ss[0]) && long.TryParse(ss[1], out item.tics))
                {
                    item.val = ss[0];
                    items.Add(item);
                }
            }
            CFHistoryItem.SortOnTime = false;
            items.Sort();
        }

        public string objtostr()
        {
            string ret = "";
            CFHistoryItem.SortOnTime = true;
            items.Sort();
            // Only the first five entries after the newest-first sort are written, so seven
            // entries save as the five with the largest tics.
            for (int i = 0; i < items.Count && i < 5; i++)
            {
                if (ret != "")
                    ret += "|";
                ret += items[i].val + ":" + items[i].tics;
            }
            return ret;
        }

        private CFHistoryItem Find(string val)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].val == val)
                    return items[i];
            }
            return null;
        }

        public void Add(string val, long tics)
        {
            CFHistoryItem item = Find(val);
            if (item == null)
            {
                item = new CFHistoryItem();
                item.val = val;
                item.tics = tics;
                items.Add(item);
            }
            else
            {
                item.tics = tics;
            }
            CFHistoryItem.SortOnTime = false;
            items.Sort();
        }

        public void Add(string val)
        {
            Add(val, DateTime.Now.Ticks);
        }
    }
}
