/*
 * Keeps one godown record in memory and orders such records for display. CompareTo reads the sort
 * settings from static fields that GodownList.Sort and GodownList.GetList assign just before they
 * sort, so every instance shares one sort order at a time. Column ids at or above
 * GodownList.cols.Count are passed on to OLManager.Godowns.CompareCustomColumns. SetDefaults and
 * GetCopy give a blank record and a field-by-field duplicate.
 */
using Gartevex.Core.UIProvider;
using System;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using Gartevex.Core.OLHelper;

/// <summary>
/// Contains object-list clases those that extend the IObjList
/// interface and are the in-memory list realizations of the SQL
/// tables. The lists are used in the OLManager
/// </summary>


namespace GARTEVEX.Core.ObjList
{
    // LIST INFO
    public class GodownInfo : IComparable
    {
        // STATIC DATA to help with Sorting...
        static public int[] sortCol;
        /// <summary>
        /// Holds one flag per entry of sortCol, at the same index; when true, that key sorts in
        /// descending order.
        /// </summary>
        static public bool[] isDescending;
        /// <summary>
        /// Supplies the ranks for sort key -4. GodownList.Sort(sc, ...) sets it, while the other
        /// Sort overload leaves it as it was.
        /// </summary>
        static public ComboSearchCondition sc;

        public string name;
        public Guid id;
        public bool deleted;
        public bool inactive;
        public string descr;
        public int voucount;
        public string cmpName;
        public string addr1;
        public string addr2;
        public string city;
        public string state;
        public string country;
        public string pincode;

        /// <summary>
        /// Tries the sort keys in order until one gives a non-zero result, stops at a -1 entry, and
        /// tries at most 8 keys. For example, with sortCol {0, -1, -1} two records compare by name
        /// only, and records with equal names give 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            int rc, i;
            GodownInfo info = (GodownInfo)obj;

            rc = 0;
            for (i = 0; rc == 0 && i < 8; i++)
            {
                if (sortCol[i] == -1)
                    break;
                rc = CompareColumns(info, sortCol[i], isDescending[i]);
            }

            return rc;
        }

        /// <summary>
        /// Descending order is produced by swapping the operands rather than negating the result.
        /// Column ids with no case here give 0, so the next key in CompareTo decides.
        /// </summary>
        private int CompareColumns(GodownInfo info, int colId, bool isDescending)
        {
            // Custom columns come after the two fixed grid columns. For example, colId 3 with two
            // fixed columns asks for custom column 1.
            if (colId >= GodownList.cols.Count)
                return (OLManager.Godowns.CompareCustomColumns(id, info.id, colId - GodownList.cols.Count, isDescending));
            if (isDescending == true)
                switch (colId)
                {
                    case -4: // search rank
                        if (sc == null || sc.IsEmpty)
                            return (0);
                        {
                            var s1 = info.name; var s2 = name;
                            var r1 = sc.GetRank(s1);
                            var r2 = sc.GetRank(s2);
                            return (r1.CompareTo(r2));
                        }
                    case -2: // inactive flag
                        // For bool, false compares below true, so an ascending sort puts active
                        // records before inactive ones.
                        return (info.inactive.CompareTo(inactive));
                    case 0:
                        return (info.name.CompareTo(name));
                    case 1:
                        return (info.descr.CompareTo(descr));
                }
            else
                switch (colId)
                {
                    case -4: // search rank
                        if (sc == null || sc.IsEmpty)
                            return (0);
                        {
                            var s1 = name; var s2 = info.name;
                            var r1 = sc.GetRank(s1);
                            var r2 = sc.GetRank(s2);
                            return (r1.CompareTo(r2));
                        }
                    case -2: // inactive flag
                        return (inactive.CompareTo(info.inactive));
                    case 0:
                        return (name.CompareTo(info.name));
                    case 1:
                        return (descr.CompareTo(info.descr));
                }
            return (0);
        }

        public override string ToString()
        {
            return(name);
        }
        /// <summary>
        /// Sets every string field to "" instead of null and clears id to Guid.Empty, giving a
        /// blank record that string comparison and quote escaping can work on.
        /// </summary>
        public void SetDefaults()
        {
            name = "";
            //Erase IDs...
            id = Guid.Empty;
            deleted = false;
            inactive = false;
            descr = "";
            voucount = 0;
            cmpName = "";
            addr1 = "";
            addr2 = "";
            city = "";
            state = "";
            country = "";
            pincode = "";
        }

        /// <summary>
        /// Copies every field into a new instance. The fields are strings, value types and a Guid,
        /// so changes to the copy do not show in the original.
        /// </summary>
        public GodownInfo GetCopy()
        {
            GodownInfo g = new GodownInfo();
            g.SetDefaults();

            g.name = this.name;
            g.id = this.id;
            g.deleted = this.deleted;
            g.inactive = this.inactive;
            g.descr = this.descr;
            g.voucount = this.voucount;
            g.cmpName = this.cmpName;
            g.addr1 = this.addr1;
            g.addr2 = this.addr2;
            g.city = this.city;
            g.state = this.state;
            g.country = this.country;
            g.pincode = this.pincode;

            return (g);
        }
    }
}
