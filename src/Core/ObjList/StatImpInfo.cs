/*
 * Holds one row of tblStatImp (a name, an id, deleted and inactive flags, a bank id and a
 * parameter string) and orders these rows for grid sorting. CompareTo reads static sort settings
 * that StatImpList.Sort assigns just before sorting. Those settings must be set before any
 * comparison runs, and every instance and every sort shares them.
 */
using System;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    public class StatImpInfo : IComparable
    {
        public string name;
        public Guid id;
        public bool deleted;
        public bool inactive;
        public Guid bank;
        public string siParams;

        #region IComparable Members

        /// <summary>
        /// Holds up to eight sort keys in priority order, and a -1 entry ends the list early.
        /// isDescending is indexed in parallel with it.
        /// </summary>
        public static int[] sortCol;
        public static bool[] isDescending;
        /// <summary>
        /// Search condition used only by sort column -4, which ranks names against it. A null or
        /// empty condition makes that column compare equal.
        /// </summary>
        public static ComboSearchCondition sc;

        public int CompareTo(object obj)
        {
            StatImpInfo info = obj as StatImpInfo;

            int rslt = 0;
            // Each key is tried only while all earlier keys tie. For example, sortCol {-2, 0, -1}
            // compares the inactive flag, then the name, and stops at -1.
            for (int i = 0; rslt == 0 && i < 8; i++)
            {
                if (sortCol[i] == -1) break;
                rslt = CompareColumns(info, sortCol[i], isDescending[i]);
            }

            return rslt;
        }
        #endregion
        
        private int CompareColumns(StatImpInfo info, int colId, bool isDescending)
        {
            // Column ids at or past the built-in column count are custom columns. With one
            // built-in column, id 1 becomes custom column 0.
            if (colId >= StatImpList.cols.Count)
            {   // Custom columns
                return OLManager.StatImps.CompareCustomColumns(id, info.id, colId - StatImpList.cols.Count, isDescending);
            }

            if (isDescending)
            {
                // Descending order swaps the two operands instead of negating the result. Column
                // ids not handled in either switch compare equal.
                switch (colId)
                {
                    case -4:
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        int rank1 = sc.GetRank(info.name);
                        return rank1.CompareTo(sc.GetRank(name));
                    case -2:
                        return info.inactive.CompareTo(inactive);
                    case 0:
                        return info.name.CompareTo(name);
                }
            }
            else
            {
                switch (colId)
                {
                    case -4:
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        int rank0 = sc.GetRank(name);
                        return rank0.CompareTo(sc.GetRank(info.name));
                    case -2:
                        return inactive.CompareTo(info.inactive);
                    case 0:
                        return name.CompareTo(info.name);
                }
            }

            return 0;
        }

        public override string ToString()
        {
            return name;
        }

        public void SetDefaults()
        {
            name = "";
            id = Guid.Empty;
            deleted = false;
            inactive = false;
            bank = Guid.Empty;
            siParams = "";
            
        }

        public StatImpInfo GetCopy()
        {
            StatImpInfo info = new StatImpInfo();
            info.SetDefaults();
            info.name = this.name;
            info.id = this.id;
            info.deleted = this.deleted;
            info.inactive = this.inactive;
            info.bank = this.bank;
            info.siParams = this.siParams;
            
            
            return info;
        }
    }
}
