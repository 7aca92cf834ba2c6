/*
 * Holds one role, a row of tblRole, and supplies the multi-column ordering that RoleList.Sort
 * uses. The sort settings live in static fields that RoleList.Sort assigns just before calling
 * List.Sort, so they are shared by every RoleInfo and must be set before any comparison runs.
 * CompareTo walks the sort keys in turn, and CompareColumns compares one column, swapping the two
 * operands for descending order. Column numbers past the core grid columns go to the roles list's
 * custom-column comparison.
 */
using System;
using System.Data.Common;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList {
    public class RoleInfo : IComparable {
        /// <summary>
        /// Entries are grid column numbers in priority order, ended by -1; isDescending is read at
        /// the same positions.
        /// </summary>
        public static int[] sortCol;         // used to sort columns in various ways
        public static bool[] isDescending;   // these are  static because they are used for comparison
        public static ComboSearchCondition sc;

        public string name;
        public System.Guid id;
        public bool deleted;
        public bool inactive;
        public string descr;
        public string accessrights;

        public int CompareTo(object obj) {
            RoleInfo info = obj as RoleInfo;

            int comp = 0;
            // At most eight keys are tried, stopping at a -1 entry or at the first key that tells
            // the two roles apart.
            for (int i = 0; comp == 0 && i < 8; i++) {
                if (sortCol[i] == -1) break;
                comp = CompareColumns(info, sortCol[i], isDescending[i]);
            }
            return comp;
        }

        private int CompareColumns(RoleInfo info, int colId, bool isDescending) {
            // Custom columns are renumbered from zero: cols has two entries, so grid column 3
            // becomes custom column 1.
            if (colId >= RoleList.cols.Count)
                return OLManager.Roles.CompareCustomColumns(id, info.id, colId - RoleList.cols.Count, isDescending);

            if (isDescending) {
                switch (colId) {
                    // Orders by the search condition's rank for each name, so closer matches can
                    // sort first; with no condition, every role compares equal.
                    case -4:
                        { if (sc == null || sc.IsEmpty) return 0;
                            int rank = sc.GetRank(info.name);
                            return rank.CompareTo(sc.GetRank(this.name));
                        }
                    case OLManager.hidden_col_inactive:
                        // For descending order the operands are swapped (info before this), which
                        // reverses the result without negating it.
                        return info.inactive.CompareTo(inactive);
                    case 0:
                        return info.name.CompareTo(this.name);
                    case 1:
                        return info.descr.CompareTo(this.descr);
                }
            } else {
                switch (colId) {
                    case -4:
                        { if (sc == null || sc.IsEmpty) return 0;
                            int rank = sc.GetRank(this.name);
                            return rank.CompareTo(sc.GetRank(info.name));
                        }
                    case OLManager.hidden_col_inactive:
                        return this.inactive.CompareTo(info.inactive);
                    case 0:
                           return this.name.CompareTo(info.name);
                    case 1:
                           return this.descr.CompareTo(info.descr);
                }
            }
            // Columns not listed, in either direction, compare equal, so the next sort key
            // decides.
            return 0;
        }

        public override String ToString() { return name; }

        // called when creating a new item
        public void SetDefaults() {
            name = "";
            id = System.Guid.Empty;
            deleted = false;
            inactive = false;
            descr = "";
            accessrights = "";
        }

        /// <summary>
        /// Field-by-field copy; the string fields are shared but immutable, so the copy is
        /// independent.
        /// </summary>
        public RoleInfo GetCopy() {
            RoleInfo info = new RoleInfo();
            info.SetDefaults();
            info.name = name;
            info.id = id;
            info.deleted = deleted;
            info.inactive = inactive;
            info.descr = descr;
            info.accessrights = accessrights;
            return info;
        }

        /// <summary>
        /// An exact, case-sensitive match on the name "Administrator". CanDelete, CanEdit and
        /// CreateAdmin in RoleList use the same literal.
        /// </summary>
        public bool IsAdmin() { return name == "Administrator"; }
    }
}
