/*
 * Holds the header fields of one tax group; its per-type calculations are stored separately.
 * CompareTo lets List.Sort order groups by the grid columns named in the static sortCol,
 * isDescending and sc fields, which are shared by all instances and must be set before sorting.
 * The columns are 0 for name and 1 for description, plus the search-rank and hidden inactive
 * columns.
 */
using System;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// A tax group: for each sale / purchase type, the tax calculation its items are taxed by
    /// (the entries are in tblTaxGroupEntry).
    /// </summary>
    public class TaxGroupInfo : IComparable
    {
        public string name;
        public Guid id;
        public bool deleted;
        public bool inactive;
        public string descr;

        /// <summary>
        /// These sort settings are static, so one sort's settings apply to every later sort of tax
        /// groups.
        /// </summary>
        static public int[] sortCol;
        static public bool[] isDescending;
        static public ComboSearchCondition sc;

        public int CompareTo(object obj)
        {
            TaxGroupInfo rhs = obj as TaxGroupInfo;
            int diff = 0;
            // Later columns only break ties left by earlier ones, and -1 stops the walk. A null
            // sortCol leaves every pair equal, and isDescending must cover each column used.
            for (int j = 0; diff == 0 && sortCol != null && j < sortCol.Length; j++)
            {
                if (sortCol[j] == -1)
                    break;
                diff = CompareColumns(rhs, sortCol[j]);
                if (isDescending[j])
                    diff = -diff;
            }
            return diff;
        }

        int CompareColumns(TaxGroupInfo info, int colId)
        {
            switch (colId)
            {
                // Without a non-empty search condition, this column ranks every group as equal.
                case OLManager.search_rank:
                    if (sc == null || sc.IsEmpty)
                        return 0;
                    return sc.GetRank(this.name).CompareTo(sc.GetRank(info.name));
                case OLManager.hidden_col_inactive: return this.inactive.CompareTo(info.inactive);
                case 0: return this.name.CompareTo(info.name);
                case 1: return this.descr.CompareTo(info.descr);
            }
            return 0;
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Empty strings keep name and descr non-null, so CompareColumns can compare them.
        /// </summary>
        public void SetDefaults()
        {
            this.name = "";
            this.id = Guid.Empty;
            this.deleted = false;
            this.inactive = false;
            this.descr = "";
        }
    }
}
