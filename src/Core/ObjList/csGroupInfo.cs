/*
 * Holds one cost-center group row and orders such rows for grid sorting. csGroupList.Sort writes
 * the sort keys into the static sortCol, isDescending and sc fields and then calls List.Sort,
 * which reaches CompareTo. Because those fields are static, every instance shares one sort setting
 * at a time. CompareColumns compares the fixed columns itself and hands column numbers past
 * csGroupList.cols to the list's custom-column comparer.
 */
namespace GARTEVEX.Core.ObjList
{
    using GARTEVEX.Core.Common;
    using System;

    public class csGroupInfo : IComparable
    {
        /// <summary>
        /// Column ids in priority order. A -1 ends the list; without one, CompareTo reads eight
        /// entries, so the array needs a -1 or at least eight slots.
        /// </summary>
        public static int[] sortCol;
        /// <summary>
        /// Parallel to sortCol: entry i flips the direction for the key in sortCol[i].
        /// </summary>
        public static bool[] isDescending;
        /// <summary>
        /// Search condition used only by column -4, which ranks names against it. It is set only by
        /// the three-argument csGroupList.Sort.
        /// </summary>
        public static ComboSearchCondition sc;
        public string name;
        public System.Guid id;
        public bool deleted;
        public bool inactive;
        public string descr;
        public System.Guid parent;
        public bool isBuiltin;

        public csGroupInfo()
        {
        }

        /// <summary>
        /// Marks the group built-in, so csGroupList.CanEdit and CanDelete refuse it. The id is left
        /// for gcAdd to assign.
        /// </summary>
        public csGroupInfo(string name, System.Guid parent, string descr)
        {
            this.name = name;
            this.parent = parent;
            this.descr = descr;
            this.isBuiltin = true;
        }

        public int CompareTo(object obj)
        {
            csGroupInfo other = obj as csGroupInfo;
            int result = 0;
            // Later keys only break ties. For example, sortCol {2, 0, -1} orders by parent name,
            // then by name, and stops at the -1.
            for (int i = 0; result == 0 && i < 8; i++)
            {
                if (sortCol[i] == -1)
                {
                    break;
                }
                result = this.CompareColumns(other, sortCol[i], isDescending[i]);
            }
            return result;
        }

        private int CompareColumns(csGroupInfo info, int colId, bool isDescending)
        {
            // Custom columns are numbered after the three fixed ones. Column 4 becomes custom
            // index 1.
            if (colId >= csGroupList.cols.Count)
            {
                return OLManager.csGroups.CompareCustomColumns(this.id, info.id, colId - csGroupList.cols.Count, isDescending);
            }
            // Descending order swaps the operands instead of negating the result. Ids not listed
            // here fall through to the ascending switch.
            if (isDescending)
            {
                switch (colId)
                {
                    case -4:
                        // With no usable condition, every pair ranks equal, so the other sort keys
                        // decide.
                        if (sc == null || sc.IsEmpty)
                        {
                            return 0;
                        }
                        return sc.GetRank(info.name).CompareTo(sc.GetRank(this.name));

                    case -2:
                        return info.inactive.CompareTo(this.inactive);

                    case 0:
                        return info.name.CompareTo(this.name);

                    case 1:
                        return info.descr.CompareTo(this.descr);

                    case 2:
                        // Compares display names of the parents, not their Guids. The root's empty
                        // parent gives "".
                        return OLManager.GetObjList("csgroup").GetName(info.parent).CompareTo(OLManager.GetObjList("csgroup").GetName(this.parent));
                }
            }
            switch (colId)
            {
                case -4:
                    if (sc == null || sc.IsEmpty)
                    {
                        return 0;
                    }
                    return sc.GetRank(this.name).CompareTo(sc.GetRank(info.name));

                case -2:
                    return this.inactive.CompareTo(info.inactive);

                case 0:
                    return this.name.CompareTo(info.name);

                case 1:
                    return this.descr.CompareTo(info.descr);

                case 2:
                    return OLManager.GetObjList("csgroup").GetName(this.parent).CompareTo(OLManager.GetObjList("csgroup").GetName(info.parent));

                // Unknown ids, including the -1 terminator, compare as equal.
                default:
                    return 0;
            }
        }

        public override string ToString()
        {
            return this.name;
        }

        public void SetDefaults()
        {
            this.name = "";
            this.id = System.Guid.Empty;
            this.deleted = false;
            this.inactive = false;
            this.descr = "";
            this.parent = System.Guid.Empty;
            this.isBuiltin = false;
        }

        /// <summary>
        /// Copies each field one by one, so the result can be edited without changing the cached
        /// object.
        /// </summary>
        public csGroupInfo GetCopy()
        {
            csGroupInfo copy = new csGroupInfo();
            copy.SetDefaults();
            copy.name = this.name;
            copy.id = this.id;
            copy.deleted = this.deleted;
            copy.inactive = this.inactive;
            copy.descr = this.descr;
            copy.parent = this.parent;
            copy.isBuiltin = this.isBuiltin;
            return copy;
        }
    }
}
