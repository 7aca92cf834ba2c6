/*
 * Keeps an in-memory cache of the rows of tblcsDef (name, id, deleted, inactive, descr, parent,
 * note) and serves them to grids, combo searches and other object lists. It also sums debit and
 * credit amounts from the daily and monthly transaction tables for trial-balance and
 * profit-and-loss figures. CacheList must run first: it fills `list` and `idlookup` with the
 * non-deleted rows, and until then those fields are null. Enable, EnableAll and
 * EnableFilteredIndices then derive `visibleList`, which every row-indexed grid method reads.
 * gcGet falls back to the database on a cache miss, and gcAdd, gcSet, gcDel and gcActiveInactive
 * change the cache and write SQL built with string.Format. csDefInfo holds one record and sorts
 * through static sort settings that Sort sets before calling List.Sort.
 */
using System.Data.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Database;
using System.Collections.Generic;
using System;
using System.Collections;
using System.Windows.Forms;

namespace GARTEVEX.Core.ObjList
{
    public class csDefList: IObjList, IGridData
    {
        /// <summary>
        /// Placeholder {0} takes the id, and the column order here matches the reader indices 0 to
        /// 6 used by every GetFromReader overload and by GetFromDatabase.
        /// </summary>
        public const string getItemSQL = "select name, id, deleted, " +
                                        "inactive, descr, parent, note " +
                                        "from tblcsDef where id='{0}'";

        /// <summary>
        /// Placeholders follow UpdateDatabaseRecord's argument order, so {1} (the id) sits in the
        /// where clause while {2} and {3} receive the flags as 1 or 0.
        /// </summary>
        private const string updateSQL = "update tblcsDef set name='{0}', " +
                                        "deleted={2}, inactive={3}, descr='{4}', " +
                                        "parent='{5}', note='{6}' where id='{1}'";

        /// <summary>
        /// Argument order is the same as in updateSQL, and string values arrive with single quotes
        /// already doubled by the caller.
        /// </summary>
        private const string addSQL = "insert into tblcsDef (" +
                                        "name, id, deleted, inactive, descr, parent, note) " +
                                        "values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', '{6}')";

        /// <summary>
        /// The with(nolock) table hint reads without taking shared locks, while
        /// readListSQLDefLockOpt below is the same query under the default locking.
        /// </summary>
        public const string readListSQL = "select name, id, deleted, " +
                                        "inactive, descr, parent, note " +
                                        "from tblcsDef with(nolock)";

        public const string readListSQLDefLockOpt = "select name, id, deleted, " +
                                        "inactive, descr, parent, note " +
                                        "from tblcsDef";

        /// <summary>
        /// Holds every non-deleted record, first in CacheList's order (inactive, then name), with
        /// later additions from AddToBuffers or gcGetDeep appended at the end.
        /// </summary>
        private List<csDefInfo> list;
        /// <summary>
        /// Row indices in the grid, Find, GetKey and this[] all refer to this list, not to `list`,
        /// and the two can differ in length and order.
        /// </summary>
        private List<csDefInfo> visibleList;

        /// <summary>
        /// Gives id lookup for gcGet and is kept in step with `list` by AddToBuffers, gcGetDeep,
        /// gcSet and gcDel.
        /// </summary>
        private Dictionary<Guid, csDefInfo> idlookup;
        private List<LccDef> lcc;

        public bool CanEdit(Guid id)
        {
            return true;
        }

        public List<csDefInfo> List
        {
            get
            {
                return list;
            }
        }

        public int GetCount()
        {
            return list.Count;
        }

        public bool CanDelete(Guid id, bool ShowError)
        {
            return true;
        }

        /// <summary>
        /// Scans the full list, inactive records included, and collects the name of each record
        /// whose parent equals igrp, joined by CSVList.
        /// </summary>
        public string GetGroupUsedList(Guid igrp)
        {
            int i;
            CSVList sl = new CSVList();
           
            for (i = 0; i < list.Count; i ++)
            {
                if (list[i].parent == igrp)
                {
                    sl.Add(list[i].name);
                }
            }

            return sl.GetListString();
        }

        /// <summary>
        /// scType.all defers to EnableAll, obj_hash_not keeps the records whose id is not in
        /// sc.idHash, and any other type leaves visibleList as it was.
        /// </summary>
        public void Enable(SelectionCriteria sc)
        {
            if (sc.type == scType.all)
            {
                EnableAll(sc.ShowInactive);
                return;
            }

            int i;

            switch(sc.type)
            {
                case scType.obj_hash_not:
                // Built from the full list, so inactive records stay in this case whatever
                // ShowInactive says.
                visibleList = new List<csDefInfo>();

                for (i = 0; i < list.Count; i++)
                {
                    if (!sc.idHash.Contains(list[i].id))
                        visibleList.Add(list[i]);
                }
                break;
            }
        }

        #region iGridData implementation

        /// <summary>
        /// This returns 0 and GetCusCellData returns null, so GetCellAttrib adds no custom bits and
        /// GetCellData always falls back to GetDefCellData.
        /// </summary>
        private int GetCusCellAttrib(int row, int col)
        {
            return 0;
        }

        private object GetCusCellData(int row, int col)
        { 
            return null;
        }

        public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending)
        {
            return 0;
        }

        /// <summary>
        /// Returns dr - cr from the first day of ason's accounting year through the day before
        /// ason, so a date in the fifth week of the year sums the four weeks before it. An unknown
        /// id returns 0, and so does ason equal to the year's first day, without any query.
        /// </summary>
        public decimal GetOpeningBalance(Guid csid, DateTime ason)
        {
            csDefInfo info = (csDefInfo)gcGet(csid);
            if (info != null)
                {
                    DateTime accFrom = Util.GetFirstDayInAccYear(Util.GetAccountingYear(ason));

                    if (ason == accFrom)
                    { 
                        return 0;
                    }

                    decimal dr;
                    decimal cr;
                    dateRange baldrange = new dateRange(accFrom, ason.AddDays(-1));
                    // Goes through the shared OLManager.csDefs instance rather than this one.
                    OLManager.csDefs.GetTransactions(
                                    csid, baldrange, out dr, out cr);

                    return dr - cr;
                }

            return 0;
        }

        /// <summary>
        /// For each record that CsLoop yields, cmpt_op is set to the opening balance (dr - cr from
        /// the year start to the day before drange.From), and cmpt_dr and cmpt_cr are set to the
        /// totals inside drange. The progress step count comes from OLManager.csDefs.list.Count.
        /// </summary>
        public void ComputeTrialBalance(dateRange drange, AqProgress prog)
        {
            prog.BeginStep(OLManager.csDefs.list.Count);

            dateRange baldrange = null;
            csDrangTansactions dtxs2nd;
            csDrangTansactions dtxs1st;

            DateTime accFrom = Util.GetFirstDayInAccYear(
                Util.GetAccountingYear(drange.From));

            bool isSameDate;
            // When drange starts on the year's first day there is no opening period, so baldrange
            // and dtxs1st stay null and only the isSameDate branch below is taken.
            if (drange.From == accFrom)
            {
                isSameDate = true;
            }
            else
            {
                isSameDate = false;
                baldrange = new dateRange(accFrom, drange.From.AddDays(-1));
            }

            if (!isSameDate)
                dtxs1st = new csDrangTansactions(baldrange);
            else
                dtxs1st = null;

            dtxs2nd = new csDrangTansactions(drange);

            csDefInfo info;
            using (CsLoop cloop = new CsLoop())
            {
                while (cloop.Read())
                {
                    info = (csDefInfo)gcGet(cloop.Id);

                    if (isSameDate)
                    {
                        // With no opening period the opening amount is zero by definition.
                        info.cmpt_op = 0;
                        info.cmpt_dr = dtxs2nd.GetDr(cloop.Id);
                        info.cmpt_cr = dtxs2nd.GetCr(cloop.Id);
                    }
                    else
                    {
                        info.cmpt_op = dtxs1st.GetDr(cloop.Id) - dtxs1st.GetCr(cloop.Id);
                        info.cmpt_dr = dtxs2nd.GetDr(cloop.Id);
                        info.cmpt_cr = dtxs2nd.GetCr(cloop.Id);
                    }
                    prog.DoneOneMore();
                }
            }
        }

        /// <summary>
        /// range.chunks gives up to three sub-ranges, and each is queried only when its Required
        /// flag is set. d1 and d2 use the daily query and m uses the monthly query, filtered by
        /// both account and record. Column 0 of every row adds to dr and column 1 adds to cr, and
        /// both start at 0, so a range with no chunks yields 0 and 0. The (decimal) casts need
        /// non-null decimal columns.
        /// </summary>
        public void GetTransactions(Guid acc, Guid csdef, dateRange range,
            out decimal dr, out decimal cr)
        {
            dr = 0;
            cr = 0;

            if (range.chunks.d1Required)
            {
                using (DbDataReader rs = DataBase.Reader(
                        HCSQL.SelectDailyTranAccCs(acc, csdef, range.chunks.d1From, range.chunks.d1To)))
                {
                    while (rs.Read())
                    {
                        dr += (decimal)rs[0];
                        cr += (decimal)rs[1];
                    }
                }
            }

            if (range.chunks.mRequired)
            {
                using (DbDataReader rs = DataBase.Reader(
                        HCSQL.SelectMonthlyTranAccCs(acc, csdef, range.chunks.mFrom, range.chunks.mTo)))
                {
                    while (rs.Read())
                    {
                        dr += (decimal)rs[0];
                        cr += (decimal)rs[1];
                    }
                }
            }

            if (range.chunks.d2Required)
            {
                using (DbDataReader rs = DataBase.Reader(
                        HCSQL.SelectDailyTranAccCs(acc, csdef, range.chunks.d2From, range.chunks.d2To)))
                {
                    while (rs.Read())
                    {
                        dr += (decimal)rs[0];
                        cr += (decimal)rs[1];
                    }
                }
            }
        }

        /// <summary>
        /// Works the same as the overload above, but the queries filter only by the record, so
        /// every account is summed.
        /// </summary>
        public void GetTransactions(Guid csdef, dateRange range,
            out decimal dr, out decimal cr)
        {
            dr = 0;
            cr = 0;

            if (range.chunks.d1Required)
            {
                using (DbDataReader rs = DataBase.Reader(
                        HCSQL.SelectDailyTranCs(csdef, range.chunks.d1From, range.chunks.d1To)))
                {
                    while (rs.Read())
                    {
                        dr += (decimal)rs[0];
                        cr += (decimal)rs[1];
                    }
                }
            }

            if (range.chunks.mRequired)
            {
                using (DbDataReader rs = DataBase.Reader(
                        HCSQL.SelectMonthlyTranCs(csdef, range.chunks.mFrom, range.chunks.mTo)))
                {
                    while (rs.Read())
                    {
                        dr += (decimal)rs[0];
                        cr += (decimal)rs[1];
                    }
                }
            }

            if (range.chunks.d2Required)
            {
                using (DbDataReader rs = DataBase.Reader(
                        HCSQL.SelectDailyTranCs(csdef, range.chunks.d2From, range.chunks.d2To)))
                {
                    while (rs.Read())
                    {
                        dr += (decimal)rs[0];
                        cr += (decimal)rs[1];
                    }
                }
            }
        }

        /// <summary>
        /// Every account's computed amounts are reset first, so only accounts whose parent group
        /// lies under PDG_REVENUE end with non-reset cmpt_dr and cmpt_cr. Those amounts are limited
        /// to transactions tagged with csDefId.
        /// </summary>
        public void ComputeTrialBalance(dateRange dRange, Guid csDefId)
        {
            OLManager.Accounts.ResetComputedAmounts();
            AccountInfo info;

            decimal amt_dr;
            decimal amt_cr;

            using (AccountsLoop aloop = new AccountsLoop())
            {
                while (aloop.Read())
                {
                    info = (AccountInfo)OLManager.Accounts.gcGet(aloop.Id);

                    if (OLManager.Groups.IsUnder(aloop.Parent, GroupList.PDG_REVENUE))
                    {
                        GetTransactions(aloop.Id, csDefId, dRange, out amt_dr, out amt_cr);
                        info.cmpt_dr = amt_dr;
                        info.cmpt_cr = amt_cr;
                    }
                }
            }
        }

        #region t&pLst
        /// <summary>
        /// Builds a two-sided trading account and a profit-and-loss account from the group lists in
        /// AccountList. Each side's total is returned so that debit and credit balance once the
        /// carried-over and net entries are added.
        /// </summary>
        public void ComputePandLStatment(dateRange dRange, Guid csDefId,
                                    out List<BSPLEnty> drTredingEntries,
                                    out List<BSPLEnty> crTredingEntries,
                                    out decimal TredingTotal,
                                    out List<BSPLEnty> drPandLEntries,
                                    out List<BSPLEnty> crPandLEntries,
                                    out decimal PandLTotal)
        {
            AccountInfo info;

            decimal amt_dr;
            decimal amt_cr;

            using (AccountsLoop aloop = new AccountsLoop())
            {
                while (aloop.Read())
                {
                    info = (AccountInfo)OLManager.Accounts.gcGet(aloop.Id);

                    // Only revenue-group accounts get cmpt_amt set here, as dr - cr, so a positive
                    // value is a net debit.
                    if (OLManager.Groups.IsUnder(aloop.Parent, GroupList.PDG_REVENUE))
                    {
                        GetTransactions(aloop.Id, csDefId, dRange, out amt_dr, out amt_cr);
                        info.cmpt_amt = amt_dr - amt_cr;
                    }
                }
            }

            TredingTotal = 0;
            decimal GP = 0;
            drTredingEntries = new List<BSPLEnty>();
            crTredingEntries = new List<BSPLEnty>();
            GroupTree tree;
            BSPLEnty entry;

            for (int i = 0;
                    i < AccountList.TredinGroupList.Length;
                    i ++)
            {
                tree = new GroupTree(AccountList.TredinGroupList[i]);

                // Groups whose accounts are all zero produce no entry, and zero-amount branches
                // are pruned before the entry is built.
                if (tree.root.HasAccountWithNonZeroCmptAmount())
                {
                    tree.root.RemoveEntriesWithZeroCmptAmount();
                    entry = new BSPLEnty();
                    entry.type = BSPLEntryType.group;
                    entry.tree = tree.root;
                    entry.amount = tree.root.amt;
                    entry.prevYear = tree.root.pyAmt;

                    GP += entry.amount;

                    // A negative (net credit) group goes to the credit side and a positive one to
                    // the debit side, and TredingTotal sums only the debit side.
                    if (entry.amount < 0)
                    {
                        crTredingEntries.Add(entry);
                    }
                    else
                    {
                        drTredingEntries.Add(entry);
                        TredingTotal += entry.amount;
                    }
                }
            }

            entry = new BSPLEnty();

            // Balances the trading account. For example, groups of +500 and -800 give GP = -300,
            // so the debit side becomes 500 plus gross profit 300 and TredingTotal becomes 800,
            // matching the credit side. When GP >= 0 the amount is a gross loss on the credit
            // side, including a zero-amount entry when GP is exactly 0.
            if (GP < 0)
            {
                entry.type = BSPLEntryType.grossprofitcarriedover;
                entry.amount = -GP;
                drTredingEntries.Add(entry);
                TredingTotal -= GP;
            }
            else
            {
                entry.type = BSPLEntryType.grosslosscarriedover;
                entry.amount = GP;
                crTredingEntries.Add(entry);
            }

            PandLTotal = 0;
            // The net result starts from the gross result, so trading and P&L together give one
            // figure.
            decimal NP = GP;
            drPandLEntries = new List<BSPLEnty>();
            crPandLEntries = new List<BSPLEnty>();

            entry = new BSPLEnty();
            // Mirrors the carried-over entry onto the opposite side of the P&L account. In the
            // example above, 300 of gross profit appears on the credit side here.
            if (GP < 0)
            {
                entry.type = BSPLEntryType.grossprofitbroughtforward;
                entry.amount = -GP;
                crPandLEntries.Add(entry);
            }
            else
            {
                entry.type = BSPLEntryType.grosslossbroughtforward;
                entry.amount = GP;
                drPandLEntries.Add(entry);
                PandLTotal += GP;
            }

            for (int i = 0;
                    i < AccountList.PandLGroupList.Length;
                    i ++)
            {
                tree = new GroupTree(
                            AccountList.PandLGroupList[i]);

                if (tree.root.HasAccountWithNonZeroCmptAmount())
                {
                    tree.root.RemoveEntriesWithZeroCmptAmount();
                    entry = new BSPLEnty();
                    entry.type = BSPLEntryType.group;
                    entry.tree = tree.root;
                    entry.amount = tree.root.amt;
                    entry.prevYear = tree.root.pyAmt;

                    NP += entry.amount;

                    if (entry.amount < 0)
                    {
                        crPandLEntries.Add(entry);
                    }
                    else
                    {
                        drPandLEntries.Add(entry);
                        PandLTotal += entry.amount;
                    }
                }

            }

            entry = new BSPLEnty();

            // Following the example, a P&L group of +100 gives NP = -200, so the debit side is 100
            // plus 200 of net profit, and PandLTotal becomes 300, matching the 300 brought forward
            // on the credit side.
            if (NP < 0)
            {
                entry.type = BSPLEntryType.netproft;
                entry.amount = -NP;
                drPandLEntries.Add(entry);
                PandLTotal -= NP;
            }
            else
            {
                entry.type = BSPLEntryType.netloss;
                entry.amount = NP;
                crPandLEntries.Add(entry);
            }
        }
        #endregion t&pLst

        /// <summary>
        /// Returns Guid.Empty when gcGet finds no record for id.
        /// </summary>
        internal Guid GetParent(Guid id)
        {
            csDefInfo info = (csDefInfo)gcGet(id);

            if (info != null)
            {
                return info.parent;
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Returns the cache list itself, so changes a caller makes to it change the cache.
        /// </summary>
        public List<csDefInfo> gcGetList()
        {
            return list;
        }

        public int GetListCount()
        {
            return list.Count;
        }

        /// <summary>
        /// Indexes the full list, unlike this[], GetKey and GetId(row), which index visibleList.
        /// </summary>
        public object GetFromListAt(int index)
        {
            return list[index];
        }

        public csDefInfo this[int index]
        {
            get
            {
                return visibleList[index];
            }
        }

        /// <summary>
        /// AllCols is static, so the combined columns apply to every csDefList instance.
        /// </summary>
        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            AllCols = GridColumn.GetAllCols(cols, lcc);
        }

        /// <summary>
        /// Until SetLlc has run only the three default columns are offered.
        /// </summary>
        public List<GridColumn> GetColumns()
        {
            if (AllCols == null)
            {
                return cols;
            }

            return AllCols;
        }

        public string GetRowError(int row)
        {
            return null;
        }

        public string GetRowWarning(int row)
        {
            return null;
        }

        public object[] GetRowErrorArgs(int row)
        {
            return null;
        }

        public object[] GetRowWarningArgs(int row)
        {
            return null;
        }

        public object GetFooterData(int row, int col)
        {
            return null;
        }

        /// <summary>
        /// The order fixes the column indices: 0 is name, 1 is descr and 2 is the parent group's
        /// name, as GetDefCellData and CompareColumns assume, and any index &gt;= cols.Count is a
        /// custom column.
        /// </summary>
        public static List<GridColumn> cols = new List<GridColumn>{
					new GridColumn{Title="ct_name", type=ColumnType.CT_STRING, 
					Width=140, StringLength=60},
					new GridColumn{Title="ct_descr", type=ColumnType.CT_STRING, 
					Width=140, StringLength=120},
                    new GridColumn{Title="ct_pgrp", type=ColumnType.CT_STRING, 
					Width=140},
		};

        static List<GridColumn> AllCols;

        /// <summary>
        /// Column 2 shows the parent's name from the "csgroup" list rather than its id, and any
        /// other column gives "".
        /// </summary>
        public object GetDefCellData(int row, int col)
        {
            switch (col)
            {
                case 0: // name
                    return visibleList[row].name;

                case 1: // descr
                    return visibleList[row].descr;

                case 2:
                    return OLManager.GetObjList("csgroup").GetName(
                                   visibleList[row].parent);
            }

            return "";
        }
        /// <summary>
        /// Columns past the defaults go only to the custom hook, while default columns try the hook
        /// first and fall back when it returns null.
        /// </summary>
        public object GetCellData(int row, int col)
        {
            if (col >= cols.Count)
            {
                return GetCusCellData(row, col);
            }

            object obj = GetCusCellData(row, col);
            if (obj == null)
            {
                obj = GetDefCellData(row, col);
            }
            return obj;
        }

        #endregion iGridData implementation

        #region DbAccess
        /// <summary>
        /// Entries follow the table's column order, and the lengths 60 and 120 match the nvarchar
        /// sizes in Create and in csDefInfo.Truncate.
        /// </summary>
        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>
            {
                new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
                new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
                new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
                new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
                new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, "", false),
                new ObjFldInfo("parent", "ct_pgrp", 0, ObjFldType.objid, "csgroup", false),
                new ObjFldInfo("note", "", 0, ObjFldType.para, "", false),
            };

        /// <summary>
        /// Moves the reader forward until it reaches a row that is acceptable, which means any row
        /// when includeDeleted is true and a non-deleted row otherwise. It returns a new object for
        /// that row, or null once the reader is exhausted. The reader stays just past the returned
        /// row, so repeated calls return the rows in turn.
        /// </summary>
        public csDefInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                csDefInfo info = new csDefInfo();
                info.SetDefaults();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.parent = (Guid)rs[5];
                info.note = (string)rs[6];

                if (includeDeleted == true || (info.deleted == false))
                {
                    return info;
                }
            }

            return null;
        }

        /// <summary>
        /// Fills the caller's object instead of creating one and returns false when no acceptable
        /// row remains. In that case info keeps the values of the last row read, if any.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, csDefInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.parent = (Guid)rs[5];
                info.note = (string)rs[6];

                if (includeDeleted == true || (info.deleted == false))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Takes the next row whatever its deleted flag, or returns null when no row is left.
        /// </summary>
        public csDefInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                csDefInfo info = new csDefInfo();
                info.SetDefaults();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.parent = (Guid)rs[5];
                info.note = (string)rs[6];

                return info;
            }

            return null;
        }

        /// <summary>
        /// Reads one row by id directly from the table, deleted rows included, and returns null
        /// when none exists. The cache is not touched and the reader is closed.
        /// </summary>
        public csDefInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            csDefInfo info = null;

            rs = DataBase.Reader(
                string.Format(getItemSQL, id));

            if (rs.Read())
            {
                info = new csDefInfo();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.parent = (Guid)rs[5];
                info.note = (string)rs[6];
            }

            rs.Close();

            return info;
        }

        /// <summary>
        /// Matches the name exactly among rows with deleted=0, with single quotes doubled so the
        /// name stays inside the string literal.
        /// </summary>
        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery(
                "select id from tblcsDef where name='" +
                name.Replace("'", "''") +
                "' and deleted=0");
        }

        /// <summary>
        /// Rewrites every stored column of the row with this id, with flags written as 1 or 0 and
        /// string values quote-doubled.
        /// </summary>
        public void UpdateDatabaseRecord(csDefInfo info)
        {
            DataBase.NonQuery(
                string.Format(updateSQL,
                info.name.Replace("'", "''"),
                info.id,
                info.deleted ? 1 : 0,
                info.inactive ? 1 : 0,
                info.descr.Replace("'", "''"),
                info.parent,
                info.note.Replace("'", "''")
            ));

        }

        /// <summary>
        /// Every column is NOT NULL, which matches SetDefaults giving empty strings and Guid.Empty
        /// instead of nulls.
        /// </summary>
        public void Create()
        {
            DataBase.NonQuery("create table tblcsDef (" +
                "name nvarchar(60) NOT NULL, " +
                "id uniqueidentifier NOT NULL, " +
                "deleted bit NOT NULL, " +
                "inactive bit NOT NULL, " +
                "descr nvarchar(120) NOT NULL, " +
                "parent uniqueidentifier NOT NULL, " +
                "note ntext NOT NULL" +
                ")");
        }

        #endregion DbAccess

        #region ObjList Implementation
        /// <summary>
        /// Returns a position in visibleList by linear scan, or -1 when the record is not currently
        /// visible even though it may be cached.
        /// </summary>
        public int Find(Object id)
        {
            Guid myid = (Guid)id;

            for (int i = 0; i < visibleList.Count; i++)
            {
                if (visibleList[i].id == myid)
                {
                    return i;
                }
            }

            return -1;
        }

        public Object GetKey(int index)
        {
            return visibleList[index].id;
        }

        /// <summary>
        /// Rebuilds the caches from every row ordered by inactive and then name, so active records
        /// (bit 0) come first. Deleted rows are read but not kept. visibleList is left empty until
        /// Enable or EnableAll runs.
        /// </summary>
        public void CacheList()
        {
            DbDataReader rs;

            list = new List<csDefInfo>();
            visibleList = new List<csDefInfo>();
            idlookup = new Dictionary<Guid, csDefInfo>();

            rs = DataBase.Reader(
                "select name, id, deleted, " +
                "inactive, descr, parent, note " +
                "from tblcsDef " +
                "with(nolock) " +
                "order by inactive, name");

            csDefInfo info;

            while (rs.Read())
            {
                info = new csDefInfo();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.parent = (Guid)rs[5];
                info.note = (string)rs[6];

                if (info.deleted == false)
                {
                    list.Add(info);
                    idlookup[info.id] = info;
                }
            }

            rs.Close();
        }

        /// <summary>
        /// Appends without searching for an existing entry, while the dictionary assignment
        /// replaces any entry with the same id.
        /// </summary>
        private void AddToBuffers(csDefInfo info)
        {
            list.Add(info);
            idlookup[info.id] = info;
        }

        /// <summary>
        /// A cache hit returns the cached object. On a miss the row is read from the database and
        /// cached only if it is not deleted, so a deleted record is still returned but is fetched
        /// again on every later call. An id with no row gives null.
        /// </summary>
        public Object gcGet(Guid id)
        {
            if (idlookup.ContainsKey(id))
            {
                return (csDefInfo)idlookup[id];
            }

            csDefInfo info = GetFromDatabase(id);

            if (info != null)
            {
                if (!info.deleted)
                {
                    AddToBuffers(info);
                }
            }

            return info;
        }

        /// <summary>
        /// Always rereads the row, replacing the cached element in place or appending it. Unlike
        /// gcGet, it also caches deleted records.
        /// </summary>
        public Object gcGetDeep(Guid id)
        {
            csDefInfo info = GetFromDatabase(id);

            if (info != null)
            {
                int index = FindIndex(info.id);

                if (index == -1)
                {
                    list.Add(info);
                }
                else
                {
                    list[index] = info;
                }

                idlookup[info.id] = info;
            }

            return info;
        }

        /// <summary>
        /// Searches the full list, whereas Find searches visibleList.
        /// </summary>
        private int FindIndex(Guid id)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id == id)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Only records already in the cache list are updated, and for an unknown id the method
        /// returns without writing to the database. visibleList is not touched and keeps whatever
        /// object it held until it is rebuilt.
        /// </summary>
        public void gcSet(Object obj)
        {
            csDefInfo info = obj as csDefInfo;
            int index = FindIndex(info.id);

            if (index == -1)
            {
                return;
            }

            idlookup[info.id] = info;
            list[index] = info;

            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// A soft delete: the record leaves both caches and its row gets deleted=1 but stays in the
        /// table, where GetFromDatabase and gcGetDeep can still read it.
        /// </summary>
        public void gcDel(Object obj)
        {
            csDefInfo info = obj as csDefInfo;
            int index = FindIndex(info.id);

            if (index == -1)
            {
                return;
            }

            if (idlookup.ContainsKey(info.id))
            {
                idlookup.Remove(info.id);
            }

            list.RemoveAt(index);

            info.deleted = true;

            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Changes the flag on the given object and writes it, without moving the record within
        /// list or visibleList.
        /// </summary>
        public void gcActiveInactive(bool inactive, Object obj)
        {
            csDefInfo info = obj as csDefInfo;

            info.inactive = inactive;

            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// A fresh id replaces any id already on the object, and the record is cached before the
        /// insert runs.
        /// </summary>
        public void gcAdd(Object obj)
        {
            csDefInfo info = obj as csDefInfo;

            info.id = Guid.NewGuid();

            AddToBuffers(info);

            DataBase.NonQuery(
                string.Format(addSQL,
                    info.name.Replace("'", "''"),
                    info.id,
                    info.deleted ? 1 : 0,
                    info.inactive ? 1 : 0,
                    info.descr.Replace("'", "''"),
                    info.parent,
                    info.note.Replace("'", "''")
                ));
        }

        /// <summary>
        /// Uses the caller's id, so the caller is responsible for it not already existing.
        /// </summary>
        public void gcAdd(Object obj, Guid id)
        {
            csDefInfo info = obj as csDefInfo;

            info.id = id;

            AddToBuffers(info);

            DataBase.NonQuery(
                string.Format(addSQL,
                    info.name.Replace("'", "''"),
                    info.id,
                    info.deleted ? 1 : 0,
                    info.inactive ? 1 : 0,
                    info.descr.Replace("'", "''"),
                    info.parent,
                    info.note.Replace("'", "''")
                ));
        }

        /// <summary>
        /// Inserts the row with the object's current id and leaves the caches untouched.
        /// </summary>
        public void gcAddToDB(Object obj)
        {
            csDefInfo info = obj as csDefInfo;

            DataBase.NonQuery(
                string.Format(addSQL,
                    info.name.Replace("'", "''"),
                    info.id,
                    info.deleted ? 1 : 0,
                    info.inactive ? 1 : 0,
                    info.descr.Replace("'", "''"),
                    info.parent,
                    info.note.Replace("'", "''")
                ));
        }

        /// <summary>
        /// Indices are positions in the current visibleList, so the result is a subset in the order
        /// given, and a repeated index repeats the row.
        /// </summary>
        public void EnableFilteredIndices(List<int> indices)
        {
            int i;

            List<csDefInfo> newVisibleList = new List<csDefInfo>();

            for (i = 0; i < indices.Count; i++)
            {
                newVisibleList.Add(visibleList[indices[i]]);
            }

            visibleList = newVisibleList;
        }

        /// <summary>
        /// With showInactive the visible list is a full copy of list, and otherwise it keeps only
        /// the active records in list order.
        /// </summary>
        public void EnableAll(bool showInactive)
        {
            visibleList = new List<csDefInfo>();

            if(showInactive == true)
            {
                visibleList.AddRange(list);
                return;
            }

            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].inactive)
                {
                    visibleList.Add(list[i]);
                }
            }
        }

        public Type objType
        {
            get
            {
                return typeof(csDefInfo);
            }
        }

        public string ObjName
        {
            get
            {
                return "csDef";
            }
        }

        /// <summary>
        /// If strFind matches a name case-insensitively and that record is visible, id is set and
        /// the whole visibleList is returned. Otherwise id is Guid.Empty and the visible records
        /// are filtered by sc.IsMatch on name. An empty condition also returns visibleList itself
        /// rather than a copy.
        /// </summary>
        public IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
        {
            List<csDefInfo> excsDefInfoList = new List<csDefInfo>();

            id = GetId(strFind);

            if (id != Guid.Empty)
            {
                if (Find(id) != -1)
                {
                    return visibleList;
                }
                else
                {
                    id = Guid.Empty;
                }
            }

            if (sc == null)
            {
                sc = new ComboSearchCondition(strFind);
            }

            if (sc.IsEmpty)
            {
                return visibleList;
            };

            foreach (csDefInfo info in visibleList)
            {
                if (sc.IsMatch(info.name))
                {
                    excsDefInfoList.Add(info);
                }
            }

            return excsDefInfoList;
        }

        public List<ObjFldInfo> FieldsInfo
        {
            get
            {
                return fldInfo;
            }
        }

        public int GetVisibleCount()
        {
            return visibleList.Count;
        }

        public string GetTag(int row)
        {
            return "";
        }

        /// <summary>
        /// count includes the inactive records, which are counted separately in inactive, both over
        /// visibleList only.
        /// </summary>
        public void GetCounts(out int count, out int inactive)
        {
            count = visibleList.Count;
            inactive = 0;

            foreach (csDefInfo info in visibleList)
            {
                if (info.inactive)
                    inactive++;
            }
        }

        public Guid GetId(int row)
        {
            return visibleList[row].id;
        }

        /// <summary>
        /// Records here are keyed by Guid only, so no integer id exists.
        /// </summary>
        public int GetIntId(int row)
        {
            return -1;
        }

        /// <summary>
        /// Compares names case-insensitively and returns the first match in list order, inactive
        /// records included, or Guid.Empty when there is none.
        /// </summary>
        public Guid GetId(string name)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].name.ToUpper() == name.ToUpper())
                {
                    return list[i].id;
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Returns "" for Guid.Empty and "&lt;&lt;ERROR&gt;&gt;" when no record exists, so grid
        /// cells never receive null.
        /// </summary>
        public string GetName(Guid id)
        {
            if (id == Guid.Empty)
            {
                return "";
            }

            csDefInfo info = (csDefInfo)gcGet(id);

            if (info == null)
            {
                return "<<ERROR>>";
            }

            return info.name;
        }

        /// <summary>
        /// Returns true only when gcGet finds a record flagged deleted, which can happen because
        /// gcGet returns deleted rows read from the database. An empty or unknown id gives false.
        /// </summary>
        public bool IsDeleted(Guid id)
        {
            if (id == Guid.Empty)
            {
                return false;
            }

            csDefInfo info = (csDefInfo)gcGet(id);

            if (info == null)
            {
                return false;
            }

            if (info.deleted == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The sort settings are static on csDefInfo, so they apply to every comparison until the
        /// next Sort call. List.Sort is not stable, so rows that compare equal on all keys may
        /// change order.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending)
        {
            csDefInfo.sortCol = sortCol;
            csDefInfo.isDescending = isDescending;

            visibleList.Sort();
        }

        /// <summary>
        /// Also sets the search condition that column -4 (search rank) ranks by, whereas the first
        /// overload leaves the previous condition in place.
        /// </summary>
        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            csDefInfo.sc = sc;
            csDefInfo.sortCol = sortCol;
            csDefInfo.isDescending = isDescending;

            visibleList.Sort();
        }

        /// <summary>
        /// Flag bits are 8 for deleted, otherwise 2 for inactive, ORed with any custom-column bits.
        /// For example, an inactive record gives 2 in column 0.
        /// </summary>
        public int GetCellAttrib(int row, int col)
        {
            int rdOnly = 0;

            if (col >= cols.Count)
            {
                rdOnly = GetCusCellAttrib(row, col);
            }

            return rdOnly | (visibleList[row].deleted ? 8 : (visibleList[row].inactive ? 2 : 0));
        }
        #endregion ObjList implementation
    }

    #region csDef GUI info

    public class csDefInfo : IComparable
    {
        /// <summary>
        /// cmpt_op, cmpt_dr and cmpt_cr are filled by ComputeTrialBalance(drange, prog) with the
        /// opening balance and the period's debit and credit totals.
        /// </summary>
        public decimal cmpt_op;
        public decimal cmpt_cr;
        public decimal cmpt_dr;
        public decimal cmpt_amt;

        /// <summary>
        /// Cuts the values to the 60 and 120 character widths of the name and descr columns in
        /// Create.
        /// </summary>
        public void Truncate()
        {
            name = name.Truncate(60);
            descr = descr.Truncate(120);
        }

        /// <summary>
        /// Static sort state that Sort sets and CompareTo reads. sortCol lists column ids in
        /// priority order and ends early at -1.
        /// </summary>
        public static int[] sortCol;
        public static bool[] isDescending;
        public static ComboSearchCondition sc;

        /// <summary>
        /// Compares key by key until one differs, a -1 ends the list, or GridColumn.nMaxCols keys
        /// have been used. For example, sortCol {-2, 0, -1} orders by inactive flag and then by
        /// name.
        /// </summary>
        public int CompareTo(Object obj)
        {
            int ret = 0;
            csDefInfo temp = obj as csDefInfo;

            for (int i = 0; ret == 0 && i < GridColumn.nMaxCols; i++)
            {
                if (sortCol[i] == -1)
                {
                    break;
                }

                ret = CompareColumns(temp, sortCol[i], isDescending[i]);
            }

            return ret;
        }

        /// <summary>
        /// Descending order is produced by swapping the operands rather than negating. Custom
        /// columns pass through with the default columns subtracted, so colId 4 becomes custom
        /// column 1. -4 ranks by search match and -2 by inactive flag, and any other id compares
        /// equal.
        /// </summary>
        private int CompareColumns(csDefInfo info, int colId, bool isDescending)
        {
            if (colId >= csDefList.cols.Count)
            {
                return OLManager.csDefs.CompareCustomColumns(
                        this.id, info.id, colId - csDefList.cols.Count, isDescending);
            }

            int cr;

            if (isDescending == true)
            {
                switch (colId)
                {

                    case -4: // search rank
                        if (sc == null || sc.IsEmpty)
                            return 0;

                        cr = sc.GetRank(info.name);
                        return cr.CompareTo(sc.GetRank(name));

                    case -2: // inactive
                        return info.inactive.CompareTo(inactive);

                    case 0: // name
                        return info.name.CompareTo(name);

                    case 1: // descr
                        return info.descr.CompareTo(descr);

                    // Compares the parent groups' display names, not their ids.
                    case 2:
                        return OLManager.GetObjList("csgroup").GetName(
                                        info.parent).CompareTo(
                                        OLManager.GetObjList("csgroup").GetName(
                                        parent));

                }
            }
            else
            {
                switch (colId)
                {
                    case -4: // search rank
                        if (sc == null || sc.IsEmpty)
                            return 0;

                        return sc.GetRank(name).CompareTo(sc.GetRank(info.name));

                    case -2: // inactive
                        return inactive.CompareTo(info.inactive);

                    case 0: // name
                        return name.CompareTo(info.name);

                    case 1: // descr
                        return descr.CompareTo(info.descr);

                    case 2:
                        return OLManager.GetObjList("csgroup").GetName(
                                    parent).CompareTo(
                                    OLManager.GetObjList("csgroup").GetName(
                                        info.parent));

                }
            }

            return 0;
        }

        public override string ToString()
        {
            return name;
        }

        /** CSDEFS START **/
        public string name;
        public Guid id;
        public bool deleted;
        public bool inactive;

        /* descr */
        public string descr;

        /* parent */
        public Guid parent;

        /* note */
        public string note;

        /// <summary>
        /// Gives non-null strings, which UpdateDatabaseRecord and gcAdd need because they call
        /// Replace on name, descr and note.
        /// </summary>
        public void SetDefaults()
        {
            name = "";
            id = Guid.Empty;
            deleted = false;
            inactive = false;
            descr = "";
            parent = Guid.Empty;
            note = "";
        }

        /// <summary>
        /// Copies the stored fields only, so the cmpt_ working amounts of the copy start at 0.
        /// </summary>
        public csDefInfo GetCopy()
        {
            csDefInfo newInfo = new csDefInfo();

            newInfo.SetDefaults();

            newInfo.name = name;
            newInfo.id = id;
            newInfo.deleted = deleted;
            newInfo.inactive = inactive;
            newInfo.descr = descr;
            newInfo.parent = parent;
            newInfo.note = note;

            return newInfo;
        }
        /** CSDEFS END **/
    }
    #endregion csDef GUI info
}
