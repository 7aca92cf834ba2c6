using System;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using Microsoft.Win32;
using System.Data.Common;

namespace GARTEVEX.Core.ObjList {
    public class RegNoInfo : IComparable {
		public static int[] sortCol;
		public static bool[] isDescending;
        public static ComboSearchCondition sc;
        public string name;
        public Guid id;
        public bool deleted;
        public bool inactive;
        public string descr;
        public string val;

		/// <summary>
		/// Keys are compared in order until one differs. A -1 entry ends the key list early, and
		/// isDescending must be at least as long as the keys used.
		/// </summary>
		public int CompareTo(object obj) {
			RegNoInfo info = obj as RegNoInfo;
			int result = 0;
			for (int i=0; i<RegNoInfo.sortCol.Length; i++) {
				if (sortCol[i] == -1) break;
				result = CompareColumns(info, sortCol[i], isDescending[i]);
				if (result != 0) break;
			}
			return result;
		}

        private int CompareColumns(RegNoInfo info, int colId, bool isDescending) {
            // Column ids at or past the built-in count are passed to the custom comparer, offset
            // so the first custom column becomes 0.
            if (colId >= RegNoList.cols.Count)
                return OLManager.RegNos.CompareCustomColumns (id, info.id, colId-RegNoList.cols.Count, isDescending);
            int rank;
            // Descending order swaps the operands rather than negating the result. Rank uses this,
            // so a higher match rank sorts first when descending.
            if (isDescending) {
                switch (colId) {
                    // Column -4 sorts by match rank against the static search condition. With no
                    // condition or an empty one, every pair compares equal.
                    case -4:   // Ranking
                        // This is a dummy column, for normalizing the matching order as descending.
                        // It is used internally by the software's ComboBox functionality. Not 
                        // displayed in the ListView. Thus, unlike other combos, the data is not
                        // available directly from the list of objects.
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        rank = sc.GetRank(info.name);
                        return rank.CompareTo(sc.GetRank(name));
                    case -2:
                        return info.inactive.CompareTo(inactive);
                    case 0:
                        return info.name.CompareTo(name);
                    case 1:
                        return info.descr.CompareTo(descr);
                    case 2:
                        return info.val.CompareTo(val);
                }
                return 0;
            }
            switch (colId) {
                case -4:   // Ranking
                    // This is a dummy column, for normalizing the matching order as descending.
                    // It is used internally by the software's ComboBox functionality. Not 
                    // displayed in the ListView. Thus, unlike other combos, the data is not
                    // available directly from the list of objects.
                    if (sc == null || sc.IsEmpty)
                        return 0;
                    return sc.GetRank(name).CompareTo(sc.GetRank(info.name));
                // Column -2 orders by the inactive flag, with false before true when ascending.
                case -2:
                    return inactive.CompareTo(info.inactive);
                case 0:
                    return name.CompareTo(info.name);
                case 1:
                    return descr.CompareTo(info.descr);
                case 2:
                    return val.CompareTo(info.val);
            }
            return 0;
        }
		
		public override string ToString() {
			return name;
		}
        public void SetDefaults() {
            name = "";
            id = Guid.Empty;
            deleted = false;
            inactive = false;
            descr = "";
            val = "";
        }
        /// <summary>
        /// This is a field-by-field copy. The strings are shared, which is harmless because strings
        /// are immutable.
        /// </summary>
        public RegNoInfo GetCopy() {
            RegNoInfo info = new RegNoInfo();
            info.SetDefaults();
            info.name = name;
            info.id = id;
            info.deleted = deleted;
            info.inactive = inactive;
            info.descr = descr;
            info.val = val;
            return info;
        }
    }
}
