/*
 * Holds the per-record data for cpVou entries and for one default-account row, and supplies the
 * multi-key comparison used when grid rows are sorted. Sorting works through static fields:
 * cpVouList.Sort stores the key columns, their directions and an optional search condition here,
 * then calls List.Sort, which calls CompareTo on each pair. Both info classes copy themselves
 * field by field after first resetting to defaults.
 */
using GARTEVEX.Core.Common;
using System;

namespace GARTEVEX.Core.ObjList
{
    public class cpVouInfo : IComparable
    {
        /// <summary>
        /// Column ids to sort by, in priority order, shared by every instance. CompareTo reads at
        /// most eight entries and stops at the first -1, so the array needs either a -1 terminator
        /// or at least eight entries.
        /// </summary>
        public static int[] sortCol;
        /// <summary>
        /// Direction for the sortCol entry at the same index.
        /// </summary>
        public static bool[] isDescending;
        /// <summary>
        /// Search condition used for column -4; when null or empty, that column compares equal.
        /// </summary>
        public static ComboSearchCondition sc;

        public string name;
        public Guid id;
        public bool deleted;
        public bool inactive;
        public int voutype;
        public Guid vouId;

        #region IComparable Members

        public int CompareTo(object obj)
        {
            int i, retval;
            int[] sortCol = cpVouInfo.sortCol;
            bool[] isDescending = cpVouInfo.isDescending;

            cpVouInfo info = obj as cpVouInfo;

            retval = 0;
            // Later keys only break ties, because the loop ends once a key gives a non-zero
            // result. Example: sortCol {1, 0, -1} with isDescending {false, true} orders by
            // voutype ascending, then by name descending among equal types.
            for (i = 0; retval == 0 && i < 8; i++)
            {
                if (sortCol[i] == -1)
                    break;

                retval = CompareColumns(info, sortCol[i], isDescending[i]);
            }
            return retval;
        }

        private int CompareColumns(cpVouInfo info, int colId, bool isDescending)
        {
            // Ids at or past the number of standard columns are extra columns, and their
            // zero-based offset is passed on, so id 2 becomes custom column 0.
            if (colId >= cpVouList.cols.Count)
            {
                return OLManager.cpVous.CompareCustomColumns(this.id, info.id, colId - cpVouList.cols.Count, isDescending);
            }

            // Descending order swaps the operands rather than negating the result. For inactive,
            // false sorts before true, so ascending order lists active rows first.
            if (isDescending)
            {
                switch (colId)
                {
                    case -4:
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        int rank = sc.GetRank(info.name);
                        return rank.CompareTo(sc.GetRank(this.name));
                    case -2:
                        return info.inactive.CompareTo(this.inactive);
                    case 0: return info.name.CompareTo(this.name);
                    case 1: return info.voutype.CompareTo(this.voutype);
                    default: return 0;
                }
            }
            else
            {
                switch (colId)
                {
                    case -4:
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        return sc.GetRank(this.name).CompareTo(sc.GetRank(info.name));
                    case -2:
                        return this.inactive.CompareTo(info.inactive);
                    case 0: return this.name.CompareTo(info.name);
                    case 1: return this.voutype.CompareTo(info.voutype);
                    default: return 0;
                }
            }
        }

        #endregion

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
            voutype = 0;
            vouId = Guid.Empty;
        }

        /// <summary>
        /// Every field is a value type or a string, so changing the copy leaves the original
        /// untouched.
        /// </summary>
        public cpVouInfo GetCopy()
        {
            cpVouInfo ret = new cpVouInfo();
            ret.SetDefaults();

            ret.name = this.name;
            ret.id = this.id;
            ret.deleted = this.deleted;
            ret.inactive = this.inactive;
            ret.voutype = this.voutype;
            ret.vouId = this.vouId;

            return ret;
        }
    }

    public class defItemAccInfo
    {
        #region Members

        public bool deleted;
        public Guid id;
        public Guid item;
        public Guid acc;
        public bool isSale;

        #endregion //Members

        #region Methods

        public void SetDefaults()
        {
            deleted = false;
            id = Guid.Empty;
            item = Guid.Empty;
            acc = Guid.Empty;
            isSale = false;
        }

        public defItemAccInfo GetCopy()
        {
            defItemAccInfo info = new defItemAccInfo();
            info.SetDefaults();

            info.deleted = this.deleted;
            info.id = this.id;
            info.item = this.item;
            info.acc = this.acc;
            info.isSale = this.isSale;

            return info;
        }

        #endregion //Methods    
    }
}
