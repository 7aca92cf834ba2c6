/*
 * Holds a list of non-empty strings that is read from and written back to a pipe-separated string;
 * Add skips values already present, and objtostr joins the items with '|'.
 */
using System;
using System.Collections.Generic;

namespace GARTEVEX.Core.ObjList
{
    public class CFListItems
    {
        public List<string> items;

        public CFListItems(string val)
        {
            items = new List<string>();
            string[] strVals = val.Split('|');
            for (int i = 0; i < strVals.Length; i++)
            {
                // Empty pieces from leading, trailing or doubled pipes are skipped, so "a||b|"
                // yields a and b.
                if (!String.IsNullOrEmpty(strVals[i]))
                    items.Add(strVals[i]);
            }
        }

        public int Find(string val)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] == val)
                    return i;
            }
            return -1;
        }

        public void Add(string val)
        {
            if (Find(val) == -1)
                items.Add(val);
        }

        public string objtostr()
        {
            string ret = "";
            for (int i = 0; i < items.Count; i++)
            {
                if (ret != "")
                    ret += "|";
                ret += items[i];
            }
            return ret;
        }
    }
}
