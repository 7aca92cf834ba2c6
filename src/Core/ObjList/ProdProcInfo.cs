/*
 * Holds one production process record (name, description, source and target godown ids, deleted
 * and inactive flags) with its list of entry rows, and orders records for grid sorting. CompareTo
 * reads the static sortCol, isDescending and sc fields, which the list's Sort methods set just
 * before calling List.Sort, so every comparison in one sort shares the same settings. SaveDetails
 * rewrites the stored entries: it runs the detail-delete statement for this id, then inserts each
 * entry under that id.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using System.Data.Common;
using CI=GARTEVEX.Core.Common;
using GUID = System.Guid;

namespace GARTEVEX.Core.ObjList
{
    // ProdProc

    public class ProdProcInfo : IComparable
    {
        //---------------------------------------------------------

        public static int[] sortCol;
        /// <summary>
        /// Parallel to sortCol: isDescending[i] sets the direction for sortCol[i].
        /// </summary>
        public static bool[] isDescending;
        /// <summary>
        /// Search condition used only by rank sorting (column -4); when it is null or empty, rank
        /// comparisons return 0.
        /// </summary>
        public static ComboSearchCondition sc;

        //---------------------------------------------------------

        public string name;
        public GUID id;
        public bool deleted;
        public bool inactive;
        public string descr;
        public GUID srcGodown;
        public GUID targGodown;

        /// <summary>
        /// Entry rows of this process; SaveDetails stamps each one with id before inserting it.
        /// </summary>
        public List<ProdProcEntryInfo> entries;

        //---------compare object used for sorting-------------------------

        // implements IComparable

        public int CompareTo(Object obj)
        {
            int retVal, i;
            ProdProcInfo info = obj as ProdProcInfo;

            retVal = 0;
            // Tries sort keys in priority order until one differs; e.g. sortCol {0, 1, -1}
            // compares names, compares descr only when the names are equal, then stops at -1.
            for (i = 0; retVal == 0 && i < GridColumn.nMaxCols; ++i)
            {
                if (sortCol[i] == -1)
                {
                    break;
                }

                retVal = CompareColumns(info, sortCol[i], isDescending[i]);
            }

            return retVal;
        }

        private int CompareColumns(ProdProcInfo info, int colId, bool isDescending)
        {
            // Ids at or past the fixed column count are custom columns, passed on rebased to 0;
            // e.g. colId 3 with two fixed columns becomes custom column 1.
            if (colId >= ProdProcList.cols.Count)
            {
                return OLManager.ProdProcs.CompareCustomColumns(id, info.id, colId - ProdProcList.cols.Count, isDescending);
            }

            int ret;
            // Descending cases swap the operands instead of negating the result; an id with no
            // case here drops to the ascending switch, which also returns 0 for it.
            if (isDescending)
            {
                switch (colId)
                {
                    case -4: //sort on rank
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        ret = sc.GetRank(info.name);
                        return ret.CompareTo(sc.GetRank(name));

                    case -2: // inactive
                        return info.inactive.CompareTo(this.inactive);

                    case 0: // name
                        return info.name.CompareTo(this.name);
                    case 1: // descr
                        return info.descr.CompareTo(this.descr);
                }
            }
            switch (colId)
            {
                case -4: //sort on rank
                    if (sc == null || sc.IsEmpty)
                        return 0;
                    return sc.GetRank(name).CompareTo(sc.GetRank(info.name));

                case -2: // inactive
                    // bool.CompareTo ranks false before true, so ascending order puts active
                    // records first.
                    return inactive.CompareTo(info.inactive);

                case 0: // name
                    return this.name.CompareTo(info.name);
                case 1: // descr
                    return this.descr.CompareTo(info.descr);

            }

            // Unknown column ids count as equal, leaving the decision to the next sort key.
            return 0;
        }

        public override string ToString()
        {
            return name;
        }


        //-----------------------------------------------------------

        public void SetDefaults()
        {
            name = "";
            id = GUID.Empty;
            deleted = false;
            inactive = false;
            descr = "";
            srcGodown = GUID.Empty;
            targGodown = GUID.Empty;
        }

        //-----------------------------------------------------------

        public ProdProcInfo GetCopy()
        {
            // Only the scalar fields are copied; the copy's entries is the new empty list made by
            // the constructor.
            ProdProcInfo n = new ProdProcInfo();

            n.SetDefaults();
            n.name = name;
            n.id = id;
            n.deleted = deleted;
            n.inactive = inactive;
            n.descr = descr;
            n.srcGodown = srcGodown;
            n.targGodown = targGodown;

            return n;
        }//---------------------------------------------------------

        public ProdProcInfo()
        {
            // The entries list exists from construction, so callers can add to it without a null
            // check.
            entries = new List<ProdProcEntryInfo>();
        }

        //---------------------------------------------------------

        internal void SaveDetails()
        {
            // The existing detail rows are cleared first, so the loop below leaves the table
            // holding only the current entries.
            DataBase.NonQuery(HCSQL.DeleteProdProcDet(id));

            foreach (ProdProcEntryInfo e in entries)
            {
                // Links each row to this process; AddNew then gives the entry a fresh id of its
                // own.
                e.procId = id;
                OLManager.ProdProcEntrys.AddNew(e);
            }
        }
    }




}
