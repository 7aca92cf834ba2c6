/*
 * Keeps the cost-center groups from tblcsGroup in memory and serves them to grids, combos and
 * reports. CacheList loads the undeleted rows into list and the idlookup id index. Enable,
 * EnableAll and EnableFilteredIndices derive visibleList, which the grid row methods, Find and the
 * indexer read; it stays empty after CacheList until one of them runs. gcGet reads through to the
 * database on a cache miss. gcAdd, gcSet, gcDel and gcActiveInactive change the buffers and write
 * the row with formatted SQL. Groups form a tree through parent, rooted at PDG_CSROOT. IsUnder
 * walks that tree to choose the cost-center definitions whose transactions the report methods
 * total.
 */
namespace GARTEVEX.Core.ObjList
{
    using GARTEVEX.Core.Browsers;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.Database;
    using GARTEVEX.Core.OLHelper;
    using Gartevex.Core.UIProvider;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Common;

    public class csGroupList : IObjList, IGridData
    {
        /// <summary>
        /// Id of the single built-in root group. CreateBuiltinGroups inserts it with this exact id,
        /// and GetCSTrialBalanceList starts from it.
        /// </summary>
        public static System.Guid PDG_CSROOT = new System.Guid("c47daed2-31ba-4150-a3eb-dd4653fdeaba");
        /// <summary>
        /// Every reader in this class reads columns by position in this order, name through
        /// isBuiltin, so select lists must keep it.
        /// </summary>
        public const string getItemSQL = "select name, id, deleted, inactive, descr, parent, isBuiltin from tblcsGroup where id='{0}'";
        /// <summary>
        /// Placeholder {1} is the id in the where clause. Callers pass the same seven-value array
        /// as for the insert.
        /// </summary>
        private const string updateSQL = "update tblcsGroup set name='{0}', deleted={2}, inactive={3}, descr='{4}', parent='{5}', isBuiltin={6} where id='{1}'";
        private const string addSQL = "insert into tblcsGroup (name, id, deleted, inactive, descr, parent, isBuiltin) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', {6})";
        /// <summary>
        /// with(nolock) is a SQL Server hint that reads without taking shared locks;
        /// readListSQLDefLockOpt is the same query without it.
        /// </summary>
        public const string readListSQL = "select name, id, deleted, inactive, descr, parent, isBuiltin from tblcsGroup with(nolock)";
        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, parent, isBuiltin from tblcsGroup";
        /// <summary>
        /// A single entry: the root group with an empty parent.
        /// </summary>
        private static BuiltInGroupDef[] builtInGroups = new BuiltInGroupDef[] { new BuiltInGroupDef(PDG_CSROOT, "Cost Centers", System.Guid.Empty) };
        /// <summary>
        /// Undeleted groups in load order; the owner of the cached objects.
        /// </summary>
        private List<csGroupInfo> list;
        /// <summary>
        /// The subset currently shown. Grid row numbers index into this list, not into list.
        /// </summary>
        private List<csGroupInfo> visibleList;
        /// <summary>
        /// Maps id to the same objects held in list; gcGet checks it first.
        /// </summary>
        private Dictionary<System.Guid, csGroupInfo> idlookup;
        /// <summary>
        /// Custom column definitions set by SetLlc.
        /// </summary>
        private List<LccDef> lcc;
        /// <summary>
        /// Fixed columns 0 name, 1 description and 2 parent name, matching GetDefCellData and
        /// csGroupInfo.CompareColumns. Higher column numbers are custom.
        /// </summary>
        public static List<GridColumn> cols = new List<GridColumn>() { new GridColumn() { Title = "ct_name", type = ColumnType.CT_STRING, Width = 0x8c, StringLength = 60 }, new GridColumn() { Title = "ct_descr", type = ColumnType.CT_STRING, Width = 0x8c, StringLength = 120 }, new GridColumn() { Title = "ct_pgrp", type = ColumnType.CT_STRING, Width = 0x8c } };
        /// <summary>
        /// Null until SetLlc runs, and GetColumns falls back to cols meanwhile.
        /// </summary>
        private static List<GridColumn> AllCols;
        /// <summary>
        /// Seven field descriptors in the SQL column order. parent is an object id pointing into
        /// the "csgroup" list.
        /// </summary>
        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>() { new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false), new ObjFldInfo("id", "", 0, ObjFldType.id, "", false), new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false), new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false), new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, "", false), new ObjFldInfo("parent", "ct_pgrp", 0, ObjFldType.objid, "csgroup", false), new ObjFldInfo("isBuiltin", "", 0, ObjFldType.flag, "", false) };

        /// <summary>
        /// Checks run in order: built-in, used by a cost-center definition, then parent of another
        /// group. The first failure returns false and shows its message only when ShowError is set.
        /// </summary>
        public bool CanDelete(System.Guid id, bool ShowError)
        {
            csGroupInfo info = (csGroupInfo)this.gcGet(id);
            if (info.isBuiltin)
            {
                if (ShowError)
                {
                    UIProvider.ShowMessage("e_no_del_internal", "cost center group", info.name);
                }
                return false;
            }
            string groupUsedList = OLManager.csDefs.GetGroupUsedList(id);
            if (groupUsedList != "")
            {
                if (ShowError)
                {
                    UIProvider.ShowMessage("e_no_del_used", "cost center group", info.name, "cost center(s)", groupUsedList);
                }
                return false;
            }
            // A group that is another group's parent also cannot be deleted.
            groupUsedList = OLManager.csGroups.GetGroupUsedList(id);
            if (groupUsedList != "")
            {
                if (ShowError)
                {
                    UIProvider.ShowMessage("e_no_del_used", "cost center group", info.name, "cost center group(s)", groupUsedList);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Scans only the cached undeleted groups for direct children. It returns their names as
        /// one CSVList string, or "" when there are none, which CanDelete tests.
        /// </summary>
        private string GetGroupUsedList(System.Guid id)
        {
            CSVList usedList = new CSVList();
            for (int i = 0; i < this.list.Count; i++)
            {
                if (this.list[i].parent == id)
                {
                    usedList.Add(this.list[i].name);
                }
            }
            return usedList.GetListString();
        }

        /// <summary>
        /// Does not touch visibleList, so a new group appears in the grid only after Enable or
        /// EnableAll runs again.
        /// </summary>
        private void AddToBuffers(csGroupInfo info)
        {
            this.list.Add(info);
            this.idlookup[info.id] = info;
        }

        /// <summary>
        /// Unlike CanDelete, this always shows the refusal message.
        /// </summary>
        public bool CanEdit(System.Guid id)
        {
            csGroupInfo info = (csGroupInfo)this.gcGet(id);
            if (info.isBuiltin)
            {
                UIProvider.ShowMessage("e_no_edit_internal", "cost center group", info.name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds all three collections from scratch. Ordering by inactive then name puts active
        /// groups first (bit 0 sorts before 1), alphabetically within each part. Deleted rows are
        /// skipped here but can still be read with GetFromDatabase.
        /// </summary>
        public void CacheList()
        {
            this.list = new List<csGroupInfo>();
            this.visibleList = new List<csGroupInfo>();
            this.idlookup = new Dictionary<System.Guid, csGroupInfo>();
            DbDataReader reader = DataBase.Reader("select name, id, deleted, inactive, descr, parent, isBuiltin from tblcsGroup with(nolock) order by inactive, name");
            while (reader.Read())
            {
                csGroupInfo info = new csGroupInfo();
                info.name = (string)reader[0];
                info.id = (System.Guid)reader[1];
                info.deleted = (bool)reader[2];
                info.inactive = (bool)reader[3];
                info.descr = (string)reader[4];
                info.parent = (System.Guid)reader[5];
                info.isBuiltin = (bool)reader[6];
                if (!info.deleted)
                {
                    this.list.Add(info);
                    this.idlookup[info.id] = info;
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Returns the live cached list, so changes made by the caller alter the cache.
        /// </summary>
        public List<csGroupInfo> gcGetList()
        {
            return this.list;
        }

        /// <summary>
        /// Builds a trading section and a profit-and-loss section limited to cost centers under
        /// csGrpId. It sums per-account dr minus cr into cmpt_amt, lets the account group trees
        /// total those amounts, and splits entries by sign. Negative amounts go to the credit lists
        /// and non-negative amounts to the debit lists. Each section ends with a balancing entry.
        /// TredingTotal and PandLTotal sum only the debit side, plus that balancing amount.
        /// </summary>
        public void ComputePandLStatment(dateRange dRange, System.Guid csGrpId, out List<BSPLEnty> drTredingEntries, out List<BSPLEnty> crTredingEntries, out decimal TredingTotal, out List<BSPLEnty> drPandLEntries, out List<BSPLEnty> crPandLEntries, out decimal PandLTotal)
        {
            // OR-joins every cost-center definition whose parent group lies under csGrpId. Two
            // definitions A and B give " and (csdef='A' or csdef='B')".
            string whereClause = "";
            using (CsLoop loop = new CsLoop())
            {
                while (loop.Read())
                {
                    if (!OLManager.csGroups.IsUnder(loop.Parent, csGrpId))
                    {
                        continue;
                    }
                    if (whereClause != "")
                    {
                        whereClause = whereClause + " or ";
                    }
                    object obj2 = whereClause;
                    whereClause = string.Concat(new object[] { obj2, "csdef='", loop.Id, "'" });
                }
            }
            // If no definition matches, the clause stays "" and GetTransactions returns zero for
            // every account.
            if (whereClause != "")
            {
                whereClause = " and (" + whereClause + ")";
            }
            using (AccountsLoop loop2 = new AccountsLoop())
            {
                AccountInfo info;
                decimal num;
                decimal num2;
                while (loop2.Read())
                {
                    info = (AccountInfo)OLManager.Accounts.gcGet(loop2.Id);
                    // Only accounts under GroupList.PDG_REVENUE are recomputed. Other accounts
                    // keep whatever cmpt_amt they already had.
                    if (!OLManager.Groups.IsUnder(loop2.Parent, GroupList.PDG_REVENUE))
                    {
                        continue;
                    }
                    this.GetTransactions(loop2.Id, whereClause, dRange, out num, out num2);
                    info.cmpt_amt = num - num2;
                }
            }
            // num3 sums every trading group, debit and credit alike, while TredingTotal sums only
            // the debit-side groups.
            TredingTotal = 0M;
            drTredingEntries = new List<BSPLEnty>();
            crTredingEntries = new List<BSPLEnty>();
            decimal num3 = 0M;
            for (int i = 0; i < AccountList.TredinGroupList.Length; i++)
            {
                GroupTree tree = new GroupTree(AccountList.TredinGroupList[i]);
                // Groups for which HasAccountWithNonZeroCmptAmount is false add no entry.
                if (!tree.root.HasAccountWithNonZeroCmptAmount())
                {
                    continue;
                }
                tree.root.RemoveEntriesWithZeroCmptAmount();
                BSPLEnty item = new BSPLEnty();
                item.type = BSPLEntryType.group;
                item.tree = tree.root;
                item.amount = tree.root.amt;
                item.prevYear = tree.root.pyAmt;
                num3 += item.amount;
                // A negative total means credits exceed debits, so the group goes to the credit
                // side.
                if (item.amount < 0M)
                {
                    crTredingEntries.Add(item);
                    continue;
                }
                drTredingEntries.Add(item);
                TredingTotal += item.amount;
            }
            // Balances the trading section. For example, debit groups of 100 and credit groups of
            // -150 give num3 = -50. A gross profit of 50 is then added to the debit side, and
            // TredingTotal becomes 150.
            BSPLEnty enty2 = new BSPLEnty();
            if (num3 < 0M)
            {
                enty2.type = BSPLEntryType.grossprofitcarriedover;
                enty2.amount = 0M - num3;
                drTredingEntries.Add(enty2);
                TredingTotal -= num3;
            }
            else
            {
                enty2.type = BSPLEntryType.grosslosscarriedover;
                enty2.amount = num3;
                crTredingEntries.Add(enty2);
            }
            PandLTotal = 0M;
            // The profit-and-loss running sum starts from the trading result, so gross profit or
            // loss flows into net profit or loss.
            decimal num4 = num3;
            drPandLEntries = new List<BSPLEnty>();
            crPandLEntries = new List<BSPLEnty>();
            BSPLEnty enty3 = new BSPLEnty();
            // Mirrors the carried-over entry on the opposite side. In the example above, a gross
            // profit of 50 is brought forward on the credit side.
            if (num3 < 0M)
            {
                enty3.type = BSPLEntryType.grossprofitbroughtforward;
                enty3.amount = 0M - num3;
                crPandLEntries.Add(enty3);
            }
            else
            {
                enty3.type = BSPLEntryType.grosslossbroughtforward;
                enty3.amount = num3;
                drPandLEntries.Add(enty3);
                PandLTotal += num3;
            }
            // Same sign split as the trading loop, applied to the profit-and-loss groups.
            for (int j = 0; j < AccountList.PandLGroupList.Length; j++)
            {
                GroupTree tree2 = new GroupTree(AccountList.PandLGroupList[j]);
                if (!tree2.root.HasAccountWithNonZeroCmptAmount())
                {
                    continue;
                }
                tree2.root.RemoveEntriesWithZeroCmptAmount();
                BSPLEnty item = new BSPLEnty();
                item.type = BSPLEntryType.group;
                item.tree = tree2.root;
                item.amount = tree2.root.amt;
                item.prevYear = tree2.root.pyAmt;
                num4 += item.amount;
                if (item.amount < 0M)
                {
                    crPandLEntries.Add(item);
                    continue;
                }
                drPandLEntries.Add(item);
                PandLTotal += item.amount;
            }
            // A negative final sum is a net profit on the debit side, otherwise a net loss on the
            // credit side. Either way it balances the two lists.
            BSPLEnty enty4 = new BSPLEnty();
            if (num4 < 0M)
            {
                enty4.type = BSPLEntryType.netproft;
                enty4.amount = 0M - num4;
                drPandLEntries.Add(enty4);
                PandLTotal -= num4;
            }
            else
            {
                enty4.type = BSPLEntryType.netloss;
                enty4.amount = num4;
                crPandLEntries.Add(enty4);
            }
        }

        /// <summary>
        /// Uses the same cost-center filter as ComputePandLStatment. It stores debit and credit
        /// separately in cmpt_dr and cmpt_cr for revenue accounts and returns nothing.
        /// </summary>
        public void ComputeTrialBalance(dateRange dRange, System.Guid csGrpId)
        {
            string whereClause = "";
            using (CsLoop loop = new CsLoop())
            {
                while (loop.Read())
                {
                    if (!OLManager.csGroups.IsUnder(loop.Parent, csGrpId))
                    {
                        continue;
                    }
                    if (whereClause != "")
                    {
                        whereClause = whereClause + " or ";
                    }
                    object obj2 = whereClause;
                    whereClause = string.Concat(new object[] { obj2, "csdef='", loop.Id, "'" });
                }
            }
            if (whereClause != "")
            {
                whereClause = " and (" + whereClause + ")";
            }
            using (AccountsLoop loop2 = new AccountsLoop())
            {
                AccountInfo info;
                decimal num;
                decimal num2;
                while (loop2.Read())
                {
                    info = (AccountInfo)OLManager.Accounts.gcGet(loop2.Id);
                    if (!OLManager.Groups.IsUnder(loop2.Parent, GroupList.PDG_REVENUE))
                    {
                        continue;
                    }
                    this.GetTransactions(loop2.Id, whereClause, dRange, out num, out num2);
                    info.cmpt_dr = num;
                    info.cmpt_cr = num2;
                }
            }
        }

        /// <summary>
        /// The string sizes 60 and 120 match the StringLength in cols and the sizes in fldInfo.
        /// </summary>
        public void Create()
        {
            DataBase.NonQuery("create table tblcsGroup (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, parent uniqueidentifier NOT NULL, isBuiltin bit NOT NULL)");
        }

        /// <summary>
        /// Uses the id-taking gcAdd so that PDG_CSROOT is the stored id. The constructor marks each
        /// group built-in.
        /// </summary>
        internal void CreateBuiltinGroups()
        {
            for (int i = 0; i < builtInGroups.Length; i++)
            {
                this.gcAdd(new csGroupInfo(builtInGroups[i].name, builtInGroups[i].parent, ""), builtInGroups[i].id);
            }
        }

        /// <summary>
        /// scType.all defers to EnableAll. Any other type not handled here leaves visibleList
        /// unchanged.
        /// </summary>
        public void Enable(SelectionCriteria sc)
        {
            switch (sc.type)
            {
                case scType.all:
                    this.EnableAll(sc.ShowInactive);
                    return;

                case scType.grp_grpparent:
                    {
                        this.visibleList = new List<csGroupInfo>();
                        foreach (csGroupInfo info in this.list)
                        {
                            // IsUnder counts a group as under itself, so this drops sc.grpid and
                            // all its descendants, and drops inactive groups unless ShowInactive
                            // is set.
                            if (!this.IsUnder(info.id, sc.grpid) && (sc.ShowInactive || !info.inactive))
                            {
                                this.visibleList.Add(info);
                            }
                        }
                        return;
                    }
            }
        }

        /// <summary>
        /// Rebuilds visibleList from the full cached list, in cache order.
        /// </summary>
        public void EnableAll(bool showInactive)
        {
            this.visibleList = new List<csGroupInfo>();
            if (showInactive)
            {
                this.visibleList.AddRange(this.list);
            }
            else
            {
                for (int i = 0; i < this.list.Count; i++)
                {
                    if (!this.list[i].inactive)
                    {
                        this.visibleList.Add(this.list[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Indices refer to the current visibleList and are kept in the order given. A repeated
        /// index repeats its row, and an index out of range throws ArgumentOutOfRangeException.
        /// </summary>
        public void EnableFilteredIndices(List<int> indices)
        {
            List<csGroupInfo> list = new List<csGroupInfo>();
            for (int i = 0; i < indices.Count; i++)
            {
                list.Add(this.visibleList[indices[i]]);
            }
            this.visibleList = list;
        }

        /// <summary>
        /// Linear search of the visible rows only. It returns -1 when the group is absent or
        /// filtered out, and id must be a boxed Guid.
        /// </summary>
        public int Find(object id)
        {
            System.Guid guid = (System.Guid)id;
            for (int i = 0; i < this.visibleList.Count; i++)
            {
                if (this.visibleList[i].id == guid)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Reads a single row by id, deleted or not. It returns null when no row exists and does
        /// not touch the caches.
        /// </summary>
        public csGroupInfo GetFromDatabase(System.Guid id)
        {
            csGroupInfo info = null;
            using (DbDataReader reader = DataBase.Reader(string.Format("select name, id, deleted, inactive, descr, parent, isBuiltin from tblcsGroup where id='{0}'", id)))
            {
                if (reader.Read())
                {
                    info = new csGroupInfo();
                    info.name = (string)reader[0];
                    info.id = (System.Guid)reader[1];
                    info.deleted = (bool)reader[2];
                    info.inactive = (bool)reader[3];
                    info.descr = (string)reader[4];
                    info.parent = (System.Guid)reader[5];
                    info.isBuiltin = (bool)reader[6];
                }
            }
            return info;
        }

        /// <summary>
        /// The root's empty parent shows as "", and an id found neither in the cache nor in the
        /// table shows as "&lt;&lt;ERROR&gt;&gt;".
        /// </summary>
        public string GetName(System.Guid id)
        {
            if (id == System.Guid.Empty)
            {
                return "";
            }
            csGroupInfo info = (csGroupInfo)this.gcGet(id);
            if (info == null)
            {
                return "<<ERROR>>";
            }
            return info.name;
        }

        /// <summary>
        /// Case-insensitive through ToUpper. It returns the first match in cache order, or
        /// Guid.Empty when no cached group has the name.
        /// </summary>
        public System.Guid GetId(string name)
        {
            for (int i = 0; i < this.list.Count; i++)
            {
                if (this.list[i].name.ToUpper() == name.ToUpper())
                {
                    return this.list[i].id;
                }
            }
            return System.Guid.Empty;
        }

        /// <summary>
        /// Doubles single quotes in the name before embedding it, and ignores deleted rows.
        /// </summary>
        public System.Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblcsGroup where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        /// <summary>
        /// Always -1; groups are keyed by Guid, not by integer.
        /// </summary>
        public int GetIntId(int row)
        {
            return -1;
        }

        /// <summary>
        /// Consumes exactly one row without filtering deleted ones. It returns null once the reader
        /// is exhausted.
        /// </summary>
        public csGroupInfo GetFromReader(DbDataReader rs)
        {
            if (!rs.Read())
            {
                return null;
            }
            csGroupInfo info = new csGroupInfo();
            info.SetDefaults();
            info.name = (string)rs[0];
            info.id = (System.Guid)rs[1];
            info.deleted = (bool)rs[2];
            info.inactive = (bool)rs[3];
            info.descr = (string)rs[4];
            info.parent = (System.Guid)rs[5];
            info.isBuiltin = (bool)rs[6];
            return info;
        }

        /// <summary>
        /// Fills the caller's object, skipping deleted rows unless includeDeleted is set. When it
        /// returns false after reading rows, info still holds the last skipped row.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, csGroupInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (System.Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.parent = (System.Guid)rs[5];
                info.isBuiltin = (bool)rs[6];
                if (includeDeleted || !info.deleted)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same loop as the overload above, but each row gets a fresh object.
        /// </summary>
        public csGroupInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                csGroupInfo info = new csGroupInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (System.Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.parent = (System.Guid)rs[5];
                info.isBuiltin = (bool)rs[6];
                if (includeDeleted || !info.deleted)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Counts visible rows only, not the whole cache.
        /// </summary>
        public void GetCounts(out int count, out int inactive)
        {
            count = this.visibleList.Count;
            inactive = 0;
            foreach (csGroupInfo info in this.visibleList)
            {
                if (info.inactive)
                {
                    inactive++;
                }
            }
        }

        /// <summary>
        /// Custom columns (col &gt;= 3) come only from GetCusCellData. For fixed columns, custom
        /// data wins when it is not null. GetCusCellData here always returns null, so fixed cells
        /// come from GetDefCellData.
        /// </summary>
        public object GetCellData(int row, int col)
        {
            if (col >= cols.Count)
            {
                return this.GetCusCellData(row, col);
            }
            object obj2 = this.GetCusCellData(row, col);
            if (obj2 == null)
            {
                obj2 = this.GetDefCellData(row, col);
            }
            return obj2;
        }

        public int GetCellAttrib(int row, int col)
        {
            int num = 0;
            if (col >= cols.Count)
            {
                num = this.GetCusCellAttrib(row, col);
            }
            // The deleted bit 8 takes precedence over the inactive bit 2. An inactive, undeleted
            // row with no custom attribute yields 2.
            return (num | (this.visibleList[row].deleted ? 8 : (this.visibleList[row].inactive ? 2 : 0)));
        }

        public List<GridColumn> GetColumns()
        {
            if (AllCols == null)
            {
                return cols;
            }
            return AllCols;
        }

        /// <summary>
        /// Produces rows in depth-first order, starting with the root group at indent 0.
        /// </summary>
        internal List<csTbInfo> GetCSTrialBalanceList()
        {
            List<csTbInfo> list = new List<csTbInfo>();
            this.GetCSTrialBalanceListForGrp(PDG_CSROOT, 0, list);
            return list;
        }

        /// <summary>
        /// Appends this group's row, then each child group's subtree, then this group's own cost
        /// centers at indent + 1. count is this row's index, and num2 is each child subtree's first
        /// row. Because csTbInfo is a class, the += on list[count] updates the stored row. Example:
        /// root has child group G holding D (op 10, dr 5, cr 3) and its own centre E (op 1, dr 0,
        /// cr 2). The rows become root, G, D, E, with G = 10/5/3 and root = 11/5/5. The amounts
        /// come from cmpt_op, cmpt_dr and cmpt_cr already set on each definition.
        /// </summary>
        private void GetCSTrialBalanceListForGrp(System.Guid id, uint indent, List<csTbInfo> list)
        {
            int count = list.Count;
            csTbInfo item = new csTbInfo();
            item.isGrp = true;
            item.indent = indent;
            item.id = id;
            item.op = 0M;
            item.dr = 0M;
            item.cr = 0M;
            list.Add(item);
            // Reads the list of the shared OLManager.csGroups instance rather than this.list.
            foreach (csGroupInfo info in OLManager.csGroups.list)
            {
                if (info.parent == id)
                {
                    int num2 = list.Count;
                    this.GetCSTrialBalanceListForGrp(info.id, indent + 1, list);
                    list[count].op += list[num2].op;
                    list[count].dr += list[num2].dr;
                    list[count].cr += list[num2].cr;
                }
            }
            foreach (csDefInfo info2 in OLManager.csDefs.List)
            {
                if (info2.parent == id)
                {
                    item = new csTbInfo();
                    item.isGrp = false;
                    item.indent = indent + 1;
                    item.id = info2.id;
                    item.op = info2.cmpt_op;
                    item.dr = info2.cmpt_dr;
                    item.cr = info2.cmpt_cr;
                    list[count].op += item.op;
                    list[count].dr += item.dr;
                    list[count].cr += item.cr;
                    list.Add(item);
                }
            }
        }

        /// <summary>
        /// Column 2 shows the parent's name, which is "" for the root. Any other column gives "".
        /// </summary>
        public object GetDefCellData(int row, int col)
        {
            switch (col)
            {
                case 0:
                    return this.visibleList[row].name;

                case 1:
                    return this.visibleList[row].descr;

                case 2:
                    return OLManager.GetObjList("csgroup").GetName(this.visibleList[row].parent);
            }
            return "";
        }

        public object GetFooterData(int row, int col)
        {
            return null;
        }

        /// <summary>
        /// Indexes the full cached list, unlike GetKey, GetId(int) and the indexer, which use
        /// visible rows.
        /// </summary>
        public object GetFromListAt(int index)
        {
            return this.list[index];
        }

        public System.Guid GetId(int row)
        {
            return this.visibleList[row].id;
        }

        public object GetKey(int index)
        {
            return this.visibleList[index].id;
        }

        /// <summary>
        /// Sums debit and credit for one account over the filtered cost centers. The date range
        /// arrives split into two daily chunks and one monthly chunk, and each is queried only when
        /// its Required flag is set. An empty whereClause skips every query and returns 0 and 0.
        /// </summary>
        public void GetTransactions(System.Guid acc, string whereClause, dateRange range, out decimal dr, out decimal cr)
        {
            dr = new decimal(0);
            cr = new decimal(0);
            if (whereClause != "")
            {
                if (range.chunks.d1Required)
                {
                    using (DbDataReader reader = DataBase.Reader(HCSQL.SelectDailyTranAccCsGrp(acc, whereClause, range.chunks.d1From, range.chunks.d1To)))
                    {
                        while (reader.Read())
                        {
                            dr += (decimal)reader[0];
                            cr += (decimal)reader[1];
                        }
                    }
                }
                if (range.chunks.mRequired)
                {
                    using (DbDataReader reader2 = DataBase.Reader(HCSQL.SelectMonthlyTranAccCsGrp(acc, whereClause, range.chunks.mFrom, range.chunks.mTo)))
                    {
                        while (reader2.Read())
                        {
                            dr += (decimal)reader2[0];
                            cr += (decimal)reader2[1];
                        }
                    }
                }
                if (range.chunks.d2Required)
                {
                    using (DbDataReader reader3 = DataBase.Reader(HCSQL.SelectDailyTranAccCsGrp(acc, whereClause, range.chunks.d2From, range.chunks.d2To)))
                    {
                        while (reader3.Read())
                        {
                            dr += (decimal)reader3[0];
                            cr += (decimal)reader3[1];
                        }
                    }
                }
            }
        }

        public List<ObjFldInfo> FieldsInfo
        {
            get
            {
                return fldInfo;
            }
        }

        /// <summary>
        /// Guid.Empty and unknown ids count as not deleted. A deleted row can still return true,
        /// because gcGet hands it back from the database.
        /// </summary>
        public bool IsDeleted(System.Guid id)
        {
            if (id == System.Guid.Empty)
            {
                return false;
            }
            csGroupInfo info = (csGroupInfo)this.gcGet(id);
            if (info == null)
            {
                return false;
            }
            return info.deleted;
        }

        /// <summary>
        /// Walks up from id itself, so IsUnder(x, x) is true. Example: D's parent is G and G's
        /// parent is the root, so IsUnder(D, root) checks D, G, then root and returns true. The
        /// walk stops at an empty parent, so grp = Guid.Empty always gives false.
        /// </summary>
        public bool IsUnder(System.Guid id, System.Guid grp)
        {
            while (id != System.Guid.Empty)
            {
                if (id == grp)
                {
                    return true;
                }
                csGroupInfo info = (csGroupInfo)this.gcGet(id);
                id = info.parent;
            }
            return false;
        }

        /// <summary>
        /// An exact name match that is visible returns all visible rows with id set, so the caller
        /// can select that row. A hidden match clears id and falls back to searching. A null
        /// condition is built from strFind, and an empty condition returns every visible row. The
        /// result may be the live visibleList.
        /// </summary>
        public IList FindMatchingList(ComboSearchCondition sc, string strFind, out System.Guid id)
        {
            List<csGroupInfo> list = new List<csGroupInfo>();
            id = this.GetId(strFind);
            if (id != System.Guid.Empty)
            {
                if (this.Find(id) != -1)
                {
                    return this.visibleList;
                }
                id = System.Guid.Empty;
            }
            if (sc == null)
            {
                sc = new ComboSearchCondition(strFind);
            }
            if (sc.IsEmpty)
            {
                return this.visibleList;
            }
            foreach (csGroupInfo info in this.visibleList)
            {
                if (sc.IsMatch(info.name))
                {
                    list.Add(info);
                }
            }
            return list;
        }

        /// <summary>
        /// A cache miss reads the database. Deleted rows are returned but not cached, so each
        /// lookup of a deleted id queries again. It returns null when no row exists.
        /// </summary>
        public object gcGet(System.Guid id)
        {
            if (this.idlookup.ContainsKey(id))
            {
                return this.idlookup[id];
            }
            csGroupInfo info = this.GetFromDatabase(id);
            if ((info != null) && !info.deleted)
            {
                this.AddToBuffers(info);
            }
            return info;
        }

        /// <summary>
        /// Always rereads the database and replaces or appends the cached entry, even when the row
        /// is deleted. visibleList keeps whatever object it held before.
        /// </summary>
        public object gcGetDeep(System.Guid id)
        {
            csGroupInfo info = this.GetFromDatabase(id);
            if (info != null)
            {
                int index = this.FindIndex(info.id);
                if (index == -1)
                {
                    this.list.Add(info);
                }
                else
                {
                    this.list[index] = info;
                }
                this.idlookup[info.id] = info;
            }
            return info;
        }

        private int FindIndex(System.Guid id)
        {
            for (int i = 0; i < this.list.Count; i++)
            {
                if (this.list[i].id == id)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Does nothing, including no database write, for an id not in the cache. It swaps the
        /// object in list and idlookup; visibleList keeps its old reference until it is rebuilt.
        /// </summary>
        public void gcSet(object obj)
        {
            csGroupInfo info = obj as csGroupInfo;
            int index = this.FindIndex(info.id);
            if (index == -1)
            {
                return;
            }
            this.idlookup[info.id] = info;
            this.list[index] = info;
            this.UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Soft delete. It drops the group from list and idlookup, sets deleted and updates the
        /// row, which stays in the table. visibleList is left as it was.
        /// </summary>
        public void gcDel(object obj)
        {
            csGroupInfo info = obj as csGroupInfo;
            int index = this.FindIndex(info.id);
            if (index == -1)
            {
                return;
            }
            if (this.idlookup.ContainsKey(info.id))
            {
                this.idlookup.Remove(info.id);
            }
            this.list.RemoveAt(index);
            info.deleted = true;
            this.UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Changes the passed object itself and writes it. The cache shows the change only if it
        /// holds that same object.
        /// </summary>
        public void gcActiveInactive(bool inactive, object obj)
        {
            csGroupInfo info = obj as csGroupInfo;
            info.inactive = inactive;
            this.UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Assigns a new Guid before buffering, so any id on the object is overwritten. Quotes in
        /// name and descr are doubled for the SQL literal.
        /// </summary>
        public void gcAdd(object obj)
        {
            csGroupInfo info = obj as csGroupInfo;
            info.id = System.Guid.NewGuid();
            this.AddToBuffers(info);
            DataBase.NonQuery(string.Format("insert into tblcsGroup (name, id, deleted, inactive, descr, parent, isBuiltin) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', {6})", new object[] { info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.parent, info.isBuiltin ? 1 : 0 }));
        }

        /// <summary>
        /// Keeps the caller's id, which lets built-in groups have fixed ids.
        /// </summary>
        public void gcAdd(object obj, System.Guid id)
        {
            csGroupInfo info = obj as csGroupInfo;
            info.id = id;
            this.AddToBuffers(info);
            DataBase.NonQuery(string.Format("insert into tblcsGroup (name, id, deleted, inactive, descr, parent, isBuiltin) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', {6})", new object[] { info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.parent, info.isBuiltin ? 1 : 0 }));
        }

        /// <summary>
        /// Writes the row as given, id included, without adding it to the caches.
        /// </summary>
        public void gcAddToDB(object obj)
        {
            csGroupInfo info = obj as csGroupInfo;
            DataBase.NonQuery(string.Format("insert into tblcsGroup (name, id, deleted, inactive, descr, parent, isBuiltin) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', {6})", new object[] { info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.parent, info.isBuiltin ? 1 : 0 }));
        }

        public int GetListCount()
        {
            return this.list.Count;
        }

        /// <summary>
        /// AllCols merges the fixed columns with the custom definitions, and GetColumns returns it
        /// from then on.
        /// </summary>
        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            AllCols = GridColumn.GetAllCols(cols, lcc);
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

        public string GetTag(int row)
        {
            return "";
        }

        public object[] GetRowWarningArgs(int row)
        {
            return null;
        }

        public int GetVisibleCount()
        {
            return this.visibleList.Count;
        }

        /// <summary>
        /// Sort keys are static on csGroupInfo, so they apply to every list's sort. This overload
        /// keeps any condition left by the other overload.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending)
        {
            csGroupInfo.sortCol = sortCol;
            csGroupInfo.isDescending = isDescending;
            this.visibleList.Sort();
        }

        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            // Sets the condition that column -4 uses to rank names.
            csGroupInfo.sc = sc;
            csGroupInfo.sortCol = sortCol;
            csGroupInfo.isDescending = isDescending;
            this.visibleList.Sort();
        }

        /// <summary>
        /// Rewrites every field by id. If no row has that id, nothing changes.
        /// </summary>
        public void UpdateDatabaseRecord(csGroupInfo info)
        {
            DataBase.NonQuery(string.Format("update tblcsGroup set name='{0}', deleted={2}, inactive={3}, descr='{4}', parent='{5}', isBuiltin={6} where id='{1}'", new object[] { info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.parent, info.isBuiltin ? 1 : 0 }));
        }

        public System.Type objType
        {
            get
            {
                return typeof(csGroupInfo);
            }
        }

        public List<csGroupInfo> List
        {
            get
            {
                return this.list;
            }
        }

        public string ObjName
        {
            get
            {
                return "csGroup";
            }
        }

        /// <summary>
        /// Every custom column compares equal here, so later sort keys decide.
        /// </summary>
        public int CompareCustomColumns(System.Guid id1, System.Guid id2, int nCusCol, bool isDescending)
        {
            return 0;
        }

        private int GetCusCellAttrib(int row, int col)
        {
            return 0;
        }

        private object GetCusCellData(int row, int col)
        {
            return null;
        }

        /// <summary>
        /// Indexes visible rows, matching grid row numbers.
        /// </summary>
        public csGroupInfo this[int index]
        {
            get
            {
                return this.visibleList[index];
            }
        }
    }
}
