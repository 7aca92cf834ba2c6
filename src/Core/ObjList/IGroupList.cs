/*
 * Keeps item groups from tblIGroup in memory and serves them to a grid, with a separate GroupInfo
 * record that sorts the same way against the "group" list. IGroupList.CacheList loads every
 * non-deleted row into list and idlookup. EnableAll, Enable and EnableFilteredIndices then build
 * visibleList, and all row-indexed grid calls read visibleList. Sorting goes through static fields
 * on IGroupInfo that Sort sets just before List.Sort calls CompareTo, so those settings are shared
 * by every list. The gc methods keep list, idlookup and the table in step: adds insert a row,
 * while set, delete and activate write an update, and deletion only sets the flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Record of one group whose ordering comes from static settings shared by all instances;
    /// parent names for sorting are resolved through the "group" object list, and custom columns
    /// through OLManager.Groups.
    /// </summary>
    public class GroupInfo : IComparable
    {
        #region Info

        /// <summary>
        /// Column ids in priority order, read until an entry is -1 or eight entries have been used;
        /// isDescending is read at the same positions, so both arrays must have at least that many
        /// entries.
        /// </summary>
        public static int[] sortCol;
        public static bool[] isDescending;
        public static GARTEVEX.Core.Common.ComboSearchCondition sc;

        public string name;
        public Guid id;
        public bool deleted;
        public bool inactive;
        public string descr;
        public Guid parent;
        public bool isBuiltin;
        public bool noInheritCsSplit;

        #endregion Info
        #region Comparison

        /// <summary>
        /// Compares key by key and stops at the first non-zero result. For example, with sortCol
        /// {-2, 0, -1}, the inactive flags decide first, names decide only on a tie, and -1 ends
        /// the walk.
        /// </summary>
        public int CompareTo(object obj)
        {
            int i;
            GroupInfo info = obj as GroupInfo;

            i = 0;
            for (int col = 0; i == 0 && col < 8; col++)
            {
                if (sortCol[col] == -1)
                    break;
                i = CompareColumns(info, sortCol[col], isDescending[col]);
            }
            return i;
        }


        /// <summary>
        /// Ids at or beyond GroupList.cols.Count are custom columns, rebased before they are handed
        /// on (count 3, colId 5 gives custom column 2). Descending order swaps the operands rather
        /// than negating the result, and any unlisted id compares as equal.
        /// </summary>
        private int CompareColumns(GroupInfo info, int colId, bool isDescending)
        {
            if (colId >= GroupList.cols.Count)
                return OLManager.Groups.CompareCustomColumns(id, info.id, colId - GroupList.cols.Count, isDescending);

            if (isDescending)
            {
                switch (colId)
                {
                    case -4:
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        return sc.GetRank(info.name).CompareTo(sc.GetRank(this.name));
                    case -2:
                        return info.inactive.CompareTo(this.inactive);
                    case 0:
                        return info.name.CompareTo(this.name);
                    case 1:
                        return info.descr.CompareTo(this.descr);
                    case 2:
                        return OLManager.GetObjList("group").GetName(info.parent).CompareTo(OLManager.GetObjList("group").GetName(this.parent));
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
                    case 0:
                        return this.name.CompareTo(info.name);
                    case 1:
                        return this.descr.CompareTo(info.descr);
                    case 2:
                        return OLManager.GetObjList("group").GetName(this.parent).CompareTo(OLManager.GetObjList("group").GetName(info.parent));
                }
            }
            return 0;
        }
        #endregion Comparison
        #region Misc

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Gives the strings empty values rather than null, so name and descr comparisons and later
        /// string calls have an instance to work on.
        /// </summary>
        public void SetDefaults()
        {
            name = "";
            id = Guid.Empty;
            deleted = false;
            inactive = false;
            descr = "";
            parent = Guid.Empty;
            isBuiltin = false;
            noInheritCsSplit = false;

        }

        /// <summary>
        /// Copies field by field onto a defaulted instance, so edits to the copy's fields leave the
        /// original untouched.
        /// </summary>
        public GroupInfo GetCopy()
        {
            GroupInfo info = new GroupInfo();

            info.SetDefaults();

            info.name = this.name;
            info.id = this.id;
            info.deleted = this.deleted;
            info.inactive = this.inactive;
            info.descr = this.descr;
            info.parent = this.parent;
            info.isBuiltin = this.isBuiltin;
            info.noInheritCsSplit = noInheritCsSplit;


            return info;
        }


        #endregion Misc
        public GroupInfo()
        {
        }

        /// <summary>
        /// Uses the limits of 60 and 120, the sizes declared for name and descr in tblIGroup and in
        /// the grid columns.
        /// </summary>
        public void Truncate()
        {
            name = name.Truncate(60);
            descr = descr.Truncate(120);
        }

        /// <summary>
        /// Marks the record built-in; id stays Guid.Empty and the flags stay false until set,
        /// because SetDefaults is not called here.
        /// </summary>
        public GroupInfo(string name, Guid parent, string descr)
        {
            this.name = name;
            this.parent = parent;
            this.descr = descr;
            isBuiltin = true;
        }

    }
    /// <summary>
    /// Serves item groups as an object list and as grid data. list holds the cached non-deleted
    /// rows, idlookup maps ids to those same objects, and visibleList is the filtered, sorted
    /// subset that row numbers refer to.
    /// </summary>
    public class IGroupList : IObjList, Common.IGridData
    {
        /// <summary>
        /// string.Format templates. Before formatting, callers double single quotes in name and
        /// descr and write booleans as 1 or 0; the update template puts the id, argument 1, in its
        /// where clause.
        /// </summary>
        public const string getItemSQL = "select name, id, deleted, inactive, descr, parent, isBuiltin from tblIGroup where id='{0}'";
        const string updateSQL = "update tblIGroup set name='{0}', deleted={2}, inactive={3}, descr='{4}', parent='{5}', isBuiltin={6} where id='{1}'";
        const string addSQL = "insert into tblIGroup (name, id, deleted, inactive, descr, parent, isBuiltin) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', {6})";
        /// <summary>
        /// CacheList reads with the nolock hint; readListSQLDefLockOpt is the same query without
        /// it.
        /// </summary>
        public const string readListSQL = "select name, id, deleted, inactive, descr, parent, isBuiltin from tblIGroup with(nolock)";
        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, parent, isBuiltin from tblIGroup";
        List<IGroupInfo> list;                   //list mirrors the database table
        List<IGroupInfo> visibleList;			//cache order
        /// <summary>
        /// Holds the same instances as list, so an object changed through one is seen through the
        /// other.
        /// </summary>
        Dictionary<Guid, IGroupInfo> idlookup;

        /// <summary>
        /// Stored by SetLlc, which also uses it to build AllCols.
        /// </summary>
        List<Common.LccDef> lcc;

        /// <summary>
        /// Index order is the grid column order: GetDefCellData and both CompareColumns methods use
        /// 0 for name, 1 for descr and 2 for the parent name, and the count of 3 is where custom
        /// columns start.
        /// </summary>
        public static List<GARTEVEX.Core.Common.GridColumn> cols = new List<Common.GridColumn> 
        {
            new Common.GridColumn
            {
                Title = "ct_name", 
                type = Common.ColumnType.CT_STRING,
                Width = 140,
                StringLength = 60
            },
            
            new Common.GridColumn
            {
                Title = "ct_descr", 
                type = Common.ColumnType.CT_STRING,
                Width = 140,
                StringLength=120
            },
            new Common.GridColumn
            {
                Title = "ct_pgrp", 
                type = Common.ColumnType.CT_STRING,
                Width = 140
            }
        };
        /// <summary>
        /// Null until SetLlc runs; being static, the last call from any instance decides what
        /// GetColumns returns.
        /// </summary>
        static List<Common.GridColumn> AllCols;
        /// <summary>
        /// One entry per table field in the same order as the select lists, with the lengths 60 and
        /// 120 matching the table.
        /// </summary>
        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>
        {
            new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
            new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
            new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, "", false),
            new ObjFldInfo("parent", "ct_pgrp", 0, ObjFldType.objid, "igroup", false),
            new ObjFldInfo("isBuiltin", "", 0, ObjFldType.flag, "", false)
        };
        public IGroupList()
        {
        }

        /// <summary>
        /// Returns the cached list itself, not a copy, so changes made by callers change the cache.
        /// </summary>
        public List<IGroupInfo> gcGetList()
        {
            return list;
        }
        /// <summary>
        /// Counts list, not visibleList, unlike GetVisibleCount and the indexer.
        /// </summary>
        public int GetListCount()
        {
            return list.Count;
        }
        public System.Object GetFromListAt(int index)
        {
            return list[index];
        }
        /// <summary>
        /// Row indexes refer to visibleList, so they change with each Enable or Sort call.
        /// </summary>
        public IGroupInfo this[int index]
        {
            get
            {
                return visibleList[index];
            }
        }

        /// <summary>
        /// Rebuilds the shared AllCols from the base columns plus the given definitions.
        /// </summary>
        public void SetLlc(List<Common.LccDef> lcc)
        {
            this.lcc = lcc;
            AllCols = Common.GridColumn.GetAllCols(cols, lcc);
        }
        #region gridview
        public List<Common.GridColumn> GetColumns()
        {
            if (AllCols == null)
                return cols;
            return AllCols;
        }

        /// <summary>
        /// Rows never carry errors, warnings, arguments or footer data.
        /// </summary>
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
        /// Fixed id that CreateBuiltinGroups passes to gcAdd, so the root row gets this id instead
        /// of a new one.
        /// </summary>
        public static Guid PDG_ITEMROOT = new Guid("DE3B52E7-E9BF-451c-8B8C-ACC191E99CB8");

        /// <summary>
        /// The only built-in group has a Guid.Empty parent, which is where IsUnder's parent walk
        /// stops.
        /// </summary>
        static BuiltInGroupDef[] builtInGroups = new BuiltInGroupDef[] 
        {
            new BuiltInGroupDef(PDG_ITEMROOT, "Item Groups", Guid.Empty),
        };

        /// <summary>
        /// Column 2 shows the parent's name from the "igroup" list; a Guid.Empty parent shows ""
        /// and an id that cannot be loaded shows "&lt;&lt;ERROR&gt;&gt;".
        /// </summary>
        public object GetDefCellData(int row, int col)
        {
            switch (col)
            {
                case 0:
                    return visibleList[row].name;
                case 1:
                    return visibleList[row].descr;
                case 2:
                    return OLManager.GetObjList("igroup").GetName(visibleList[row].parent);
                default:
                    return "";
            }
        }
        /// <summary>
        /// Custom columns come only from GetCusCellData; for built-in columns a non-null custom
        /// value would override the default. GetCusCellData returns null, so defaults always show.
        /// </summary>
        public object GetCellData(int row, int col)
        {
            if (col >= cols.Count)
                return GetCusCellData(row, col);

            object o = GetCusCellData(row, col);
            if (o == null)
                o = GetDefCellData(row, col);

            return o;
        }
        #endregion gridview

        /// <summary>
        /// Reads forward, skipping deleted rows unless includeDeleted is set, and returns the first
        /// row it accepts, or null once the reader is exhausted. The reader stays open for the
        /// caller, and the casts require the seven columns in the select order with no nulls.
        /// </summary>
        public IGroupInfo GetFromReader(System.Data.Common.DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                IGroupInfo info = new IGroupInfo();

                info.SetDefaults();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.parent = (Guid)rs[5];
                info.isBuiltin = (bool)rs[6];

                if (includeDeleted || !info.deleted)
                    return info;
            }
            return null;
        }

        /// <summary>
        /// Fills the caller's object. On false, info holds the last deleted row it skipped, or
        /// stays unchanged if no row was read.
        /// </summary>
        public bool GetFromReader(System.Data.Common.DbDataReader rs, IGroupInfo info, bool includeDeleted)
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
                info.isBuiltin = (bool)rs[6];

                if (includeDeleted || !info.deleted)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the next row whatever its deleted flag is.
        /// </summary>
        public IGroupInfo GetFromReader(System.Data.Common.DbDataReader rs)
        {
            while (rs.Read())
            {
                IGroupInfo info = new IGroupInfo();

                info.SetDefaults();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.parent = (Guid)rs[5];
                info.isBuiltin = (bool)rs[6];

                return info;
            }
            return null;
        }
        /// <summary>
        /// Returns the row even when it is flagged deleted, or null when no row has that id; every
        /// field is assigned, so SetDefaults is not needed.
        /// </summary>
        public IGroupInfo GetFromDatabase(Guid id)
        {
            System.Data.Common.DbDataReader rs = Database.DataBase.Reader(string.Format(getItemSQL, id));
            IGroupInfo info = null;

            if (rs.Read())
            {
                info = new IGroupInfo();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.parent = (Guid)rs[5];
                info.isBuiltin = (bool)rs[6];

            }
            rs.Close();
            return info;
        }
        /// <summary>
        /// Only non-deleted rows match, and quotes are doubled before the name is embedded; how
        /// names compare depends on the database collation.
        /// </summary>
        public Guid GetIdFromDatabase(string name)
        {
            return Database.DataBase.IdQuery("select id from tblIGroup where name='" + name.Replace("'", "''") + "' and deleted=0");
        }
        /// <summary>
        /// Overwrites every column of the row with the given id from the object's current values.
        /// </summary>
        public void UpdateDatabaseRecord(IGroupInfo info)
        {
            Database.DataBase.NonQuery(string.Format(updateSQL,
                /*0*/info.name.Replace("'", "''"),
                /*1*/info.id,
                           info.deleted ? 1 : 0,
                           info.inactive ? 1 : 0,
                           info.descr.Replace("'", "''"),
                           info.parent,
                           info.isBuiltin ? 1 : 0));

        }

        /// <summary>
        /// Column sizes of 60 and 120 match Truncate and the grid, and NOT NULL on every column is
        /// what lets the readers cast without null checks.
        /// </summary>
        public void Create()
        {
            Database.DataBase.NonQuery("create table tblIGroup (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, parent uniqueidentifier NOT NULL, isBuiltin bit NOT NULL)");
        }


        #region iobjlist
        /// <summary>
        /// Searches visibleList, so it returns a row index or -1 for ids that are filtered out;
        /// unboxing throws if id is not a Guid.
        /// </summary>
        public int Find(object id)
        {
            Guid idv = (Guid)id;
            for (int i = 0; i < this.visibleList.Count; i++)
            {
                if (visibleList[i].id == idv)
                    return i;
            }
            return -1;
        }

        public object GetKey(int index)
        {
            return visibleList[index].id;
        }



        /// <summary>
        /// Rebuilds list and idlookup and leaves visibleList empty until an Enable call. Ordering
        /// by inactive puts active rows, bit 0, first, each part sorted by name.
        /// </summary>
        public void CacheList()
        {
            System.Data.Common.DbDataReader rs;

            list = new List<IGroupInfo>();
            visibleList = new List<IGroupInfo>();
            idlookup = new Dictionary<Guid, IGroupInfo>();

            rs = Database.DataBase.Reader(readListSQL + " order by inactive, name");
            while (rs.Read())
            {
                IGroupInfo info = new IGroupInfo();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.parent = (Guid)rs[5];
                info.isBuiltin = (bool)rs[6];

                if (!info.deleted)
                {
                    list.Add(info);
                    idlookup[info.id] = info;
                }
            }
            rs.Close();
        }

        /// <summary>
        /// Expects an id not yet cached: list is appended to unconditionally, while the dictionary
        /// indexer replaces any existing entry.
        /// </summary>
        private void AddToBuffers(IGroupInfo info)
        {
            list.Add(info);
            idlookup[info.id] = info;
        }
        #region DB Methodes
        /// <summary>
        /// Checks the cache first and falls back to the database on a miss. Deleted rows are
        /// returned but never cached, so every later call for them queries again; null means no row
        /// exists.
        /// </summary>
        public object gcGet(Guid id)
        {
            if (idlookup.ContainsKey(id))
                return idlookup[id];
            IGroupInfo info = GetFromDatabase(id);
            if (info != null && !info.deleted)
                AddToBuffers(info);
            return info;
        }
        /// <summary>
        /// Always reloads from the database and replaces the cached object at its list position, or
        /// appends it; unlike gcGet it also caches deleted rows. visibleList keeps the old object
        /// until the next Enable.
        /// </summary>
        public object gcGetDeep(Guid id)
        {
            int index;
            IGroupInfo info = GetFromDatabase(id);
            if (info != null)
            {
                index = FindIndex(info.id);
                if (index == -1)
                    list.Add(info);
                else
                    list[index] = info;
                idlookup[info.id] = info;
            }
            return info;
        }

        private int FindIndex(Guid id)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id == id)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Ids not in list are ignored with no database write. visibleList still holds the previous
        /// object, if it was a different instance.
        /// </summary>
        public void gcSet(object obj)
        {
            IGroupInfo info = obj as IGroupInfo;
            int index = FindIndex(info.id);
            if (index == -1)
                return;
            idlookup[info.id] = info;
            list[index] = info;
            UpdateDatabaseRecord(info);
             
        }


        /// <summary>
        /// Soft delete: the record leaves list and idlookup, and the row stays in the table with
        /// deleted set. Ids not cached are ignored.
        /// </summary>
        public void gcDel(object obj)
        {
            IGroupInfo info = obj as IGroupInfo;
            int index = FindIndex(info.id);
            if (index == -1)
                return;

            if (idlookup.ContainsKey(info.id))
                idlookup.Remove(info.id);
            list.RemoveAt(index);

            info.deleted = true;//we mark deleted by this time, so that the UI doesn't need to know about this
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Changes the given object in place and writes it without any cache lookup, so if it is
        /// the cached instance, list and visibleList see the change at once.
        /// </summary>
        public void gcActiveInactive(bool inactive, object obj)
        {
            IGroupInfo info = obj as IGroupInfo;

            info.inactive = inactive;
            UpdateDatabaseRecord(info);
        }
        /// <summary>
        /// Assigns a fresh id and caches the record before inserting it, so gcGet finds it straight
        /// away.
        /// </summary>
        public void gcAdd(object obj)
        {
            IGroupInfo info = obj as IGroupInfo;

            info.id = Guid.NewGuid();
            AddToBuffers(info);
            Database.DataBase.NonQuery(string.Format(addSQL,
                //0
                info.name.Replace("'", "''"),
                //1
                info.id,
                           info.deleted ? 1 : 0,
                           info.inactive ? 1 : 0,
                           info.descr.Replace("'", "''"),
                           info.parent,
                           info.isBuiltin ? 1 : 0));


        }
        /// <summary>
        /// Keeps a caller-chosen id, which CreateBuiltinGroups uses for the fixed root id.
        /// </summary>
        public void gcAdd(object obj, Guid id)
        {
            IGroupInfo info = obj as IGroupInfo;

            info.id = id;
            AddToBuffers(info);
            Database.DataBase.NonQuery(string.Format(addSQL,
                //0
                info.name.Replace("'", "''"),
                //1
                info.id,
                           info.deleted ? 1 : 0,
                           info.inactive ? 1 : 0,
                           info.descr.Replace("'", "''"),
                           info.parent,
                           info.isBuiltin ? 1 : 0));


        }
        /// <summary>
        /// Inserts with the object's existing id and leaves list and idlookup untouched.
        /// </summary>
        public void gcAddToDB(object obj)
        {
            IGroupInfo info = obj as IGroupInfo;
            Database.DataBase.NonQuery(string.Format(addSQL,
                //0
                info.name.Replace("'", "''"),
                //1
                info.id,
                           info.deleted ? 1 : 0,
                           info.inactive ? 1 : 0,
                           info.descr.Replace("'", "''"),
                           info.parent,
                           info.isBuiltin ? 1 : 0));


        }
        #endregion DB Methodes
        /// <summary>
        /// Indices refer to positions in the current visibleList, not in list, so repeated calls
        /// narrow further. For example, {2, 0} makes old row 2 the new row 0 and old row 0 the new
        /// row 1.
        /// </summary>
        public void EnableFilteredIndices(List<int> indices)
        {
            List<IGroupInfo> filteredList;
            int i;

            filteredList = new List<IGroupInfo>();
            for (i = 0; i < indices.Count; i++)
                filteredList.Add(visibleList[indices[i]]);
            visibleList = filteredList;
        }

        /// <summary>
        /// Rebuilds from list, undoing earlier filters and sorts.
        /// </summary>
        public void EnableAll(bool showInactive)
        {
            visibleList = new List<IGroupInfo>();
            if (showInactive)
                visibleList.AddRange(list);
            else
                for (int i = 0; i < list.Count; i++)
                    if (!list[i].inactive)
                        visibleList.Add(list[i]);
        }

        public Type objType
        {
            get { return typeof(IGroupInfo); }
        }

        public string ObjName
        {
            get { return "IGroup"; }
        }
        /// <summary>
        /// Treats strFind first as an exact, case-insensitive name. If that group is visible, the
        /// whole visibleList comes back with its id in the out parameter; otherwise id is reset to
        /// Guid.Empty. Without a given condition, one is built from strFind; an empty condition
        /// returns visibleList itself, and otherwise only matching names are returned.
        /// </summary>
        public System.Collections.IList FindMatchingList(GARTEVEX.Core.Common.ComboSearchCondition sc, string strFind, out Guid id)
        {
            List<IGroupInfo> matchList = new List<IGroupInfo>();

            id = GetId(strFind);
            if (id != Guid.Empty)
            {
                if (Find(id) != -1)
                    return visibleList;
                else
                    id = Guid.Empty;
            }
            if (sc == null)
                sc = new GARTEVEX.Core.Common.ComboSearchCondition(strFind);
            if (sc.IsEmpty)
                return visibleList;

            foreach (IGroupInfo info in visibleList)
            {
                if (sc.IsMatch(info.name))
                    matchList.Add(info);
            }
            return matchList;
        }

        public List<ObjFldInfo> FieldsInfo
        {
            get { return fldInfo; }
        }
        #endregion iobjlist
        #region MiscFunctions

        public int GetVisibleCount()
        {
            return visibleList.Count;
        }
        public string GetTag(int row)
        {
            return "";
        }
        /// <summary>
        /// Both counts are taken over visibleList, so filtered rows are not counted.
        /// </summary>
        public void GetCounts(out int count, out int inactive)
        {
            count = this.visibleList.Count;
            inactive = 0;
            foreach (IGroupInfo info in visibleList)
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
        /// Records have no integer id, so every row gives -1.
        /// </summary>
        public int GetIntId(int row)
        {
            return -1;
        }
        /// <summary>
        /// Compares names upper-cased over the cached list, so the first non-deleted match wins and
        /// Guid.Empty means none was found.
        /// </summary>
        public Guid GetId(string name)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].name.ToUpper() == name.ToUpper())
                    return list[i].id;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Deleted groups still resolve to their name because gcGet loads them from the database;
        /// only ids with no row give "&lt;&lt;ERROR&gt;&gt;".
        /// </summary>
        public string GetName(Guid id)
        {
            if (id == Guid.Empty)
                return "";//Just supress the exceptions, instead of this return ""
            IGroupInfo info = (IGroupInfo)gcGet(id);
            if (info == null)
                return "<<ERROR>>";
            return info.name;
        }

        /// <summary>
        /// Deleted groups are never cached, so this always reaches the database through gcGet for
        /// them.
        /// </summary>
        public bool IsDeleted(Guid id)
        {
            IGroupInfo info;

            if (id == Guid.Empty) //by convention we just return false for invalid guids. Also avoids exceptions in the logs.
                return false;
            info = (IGroupInfo)gcGet(id);
            if (info == null) //should never happen. so we don't care if id is invalid.
                return false;
            if (info.deleted)
                return true;
            return false;
        }

        /// <summary>
        /// The arrays go into IGroupInfo's static fields, so they govern every IGroupInfo
        /// comparison until the next Sort. This overload leaves the search condition from the last
        /// three-argument call in place for rank column -4.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending)
        {
            IGroupInfo.sortCol = sortCol;
            IGroupInfo.isDescending = isDescending;
            this.visibleList.Sort();
        }

        public void Sort(GARTEVEX.Core.Common.ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            IGroupInfo.sc = sc;
            IGroupInfo.sortCol = sortCol;
            IGroupInfo.isDescending = isDescending;
            this.visibleList.Sort();
        }
        /// <summary>
        /// The custom attribute applies only to custom columns, combined with 8 for deleted rows or
        /// else 2 for inactive ones; an inactive row in column 0 gives 2.
        /// </summary>
        public int GetCellAttrib(int row, int col)
        {
            int i = 0;

            if (col >= cols.Count)
                i = GetCusCellAttrib(row, col);

            return i | (visibleList[row].deleted ? 8 : (visibleList[row].inactive ? 2 : 0));
        }
        /// <summary>
        /// Custom columns always compare as equal, so sorting on them keeps no defined order.
        /// </summary>
        public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending)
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
        #endregion MiscFunctions
        /// <summary>
        /// Checks in order: built-in groups, groups used by items, then groups that are parents of
        /// other groups. It stops at the first refusal and shows a message only when ShowError is
        /// set. The id must resolve through gcGet, because a null record would throw at the
        /// built-in check.
        /// </summary>
        public bool CanDelete(Guid id, bool ShowError)
        {
            IGroupInfo info = (IGroupInfo)gcGet(id);

            if (info.isBuiltin)
            {
                if (ShowError)
                    Gartevex.Core.UIProvider.UIProvider.ShowMessage.Invoke("e_no_del_internal", "item group", info.name);
                return false;
            }

            string usedlist = OLManager.Items.GetIGroupUsedList(id);
            if (usedlist != "")
            {
                if (ShowError)
                    Gartevex.Core.UIProvider.UIProvider.ShowMessage.Invoke("e_no_del_used", "item group", info.name, "item(s)", usedlist);
                return false;
            }

            usedlist = OLManager.IGroups.GetGroupUsedList(id);
            if (usedlist != "")
            {
                if (ShowError)
                    Gartevex.Core.UIProvider.UIProvider.ShowMessage.Invoke("e_no_del_used", "item group", info.name, "item group(s)", usedlist);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lists only direct children among cached, non-deleted groups, joined by CSVList.
        /// </summary>
        private string GetGroupUsedList(Guid id)
        {
            Common.CSVList csv = new GARTEVEX.Core.Common.CSVList();

            for (int i = 0; i < list.Count; i++)
                if (list[i].parent == id)
                    csv.Add(list[i].name);
            return csv.GetListString();
        }
        /// <summary>
        /// Unlike CanDelete, the message is always shown for built-in groups.
        /// </summary>
        public bool CanEdit(Guid id)
        {
            IGroupInfo info = (IGroupInfo)gcGet(id);

            if (info.isBuiltin)
            {
                Gartevex.Core.UIProvider.UIProvider.ShowMessage.Invoke("e_no_edit_internal", "item group", info.name);
                return false;
            }

            return true;
        }

        /// <summary>
        /// For grp_grpparent, every group not under sc.grpid is shown. Since IsUnder is true when
        /// the ids are equal, grpid itself and all its descendants are left out. Any other type
        /// leaves visibleList as it was.
        /// </summary>
        public void Enable(SelectionCriteria sc)
        {
            switch (sc.type)
            {
                case scType.all:
                    EnableAll(sc.ShowInactive);
                    break;
                case scType.grp_grpparent:
                    visibleList = new List<IGroupInfo>();
                    foreach (IGroupInfo info in list)
                    {
                        if (!IsUnder(info.id, sc.grpid))
                        {
                            if (sc.ShowInactive || !info.inactive)
                                visibleList.Add(info);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Same cached list as gcGetList, not a copy.
        /// </summary>
        public List<IGroupInfo> List { get { return list; } }

        /// <summary>
        /// Each call inserts one row per built-in definition with its fixed id, with no check for a
        /// row that already exists.
        /// </summary>
        internal void CreateBuiltinGroups()
        {
            for (int i = 0; i < builtInGroups.Length; i++)
                gcAdd(new IGroupInfo(builtInGroups[i].name, builtInGroups[i].parent, ""), builtInGroups[i].id);
        }

        /// <summary>
        /// Collects the ids of the visible rows in their current order.
        /// </summary>
        public IGroupSet GetEnabledIDList()
        {
            IGroupSet gl = new IGroupSet();
            for (int i = 0; i < visibleList.Count; i++)
                gl.Add(visibleList[i].id);
            return gl;
        }
        /// <summary>
        /// Walks parent links from id until Guid.Empty and is true if any step equals grp,
        /// including the start. With A→B→root: IsUnder(A, root) visits A, B and root and returns
        /// true; IsUnder(root, A) visits root and then Empty and returns false. Each id on the way
        /// must load through gcGet, and the links must end at Guid.Empty for the loop to finish.
        /// </summary>
        public bool IsUnder(Guid id, Guid grp)
        {
            while (id != Guid.Empty)
            {
                if (id == grp)
                    return true;
                IGroupInfo info = (IGroupInfo)gcGet(id);
                id = info.parent;
            }
            return false;
        }

        /// <summary>
        /// Returns each cached group that lies at or below any id in gl.grpList, using one parent
        /// walk per pair of group and id.
        /// </summary>
        internal HashSet<Guid> GetParentList(IGroupSet gl)
        {
            HashSet<Guid> grpList = new HashSet<Guid>();
            for (int i = 0; i < list.Count; i++)
            {
                foreach (Guid id in gl.grpList)
                {
                    if (IsUnder(list[i].id, id))
                        grpList.Add(list[i].id);
                }
            }
            return grpList;
        }
    }
    /// <summary>
    /// Item group record. Its static sort settings are set by IGroupList.Sort before each
    /// List.Sort, and parent names resolve through the "igroup" list.
    /// </summary>
    public class IGroupInfo : IComparable
    {
        #region Info

        /// <summary>
        /// Read by CompareTo until -1 or eight entries, alongside isDescending at the same
        /// positions.
        /// </summary>
        public static int[] sortCol;
        public static bool[] isDescending;
        /// <summary>
        /// Used only for rank column -4; a null or empty condition makes that column compare as
        /// equal.
        /// </summary>
        public static GARTEVEX.Core.Common.ComboSearchCondition sc;

        public string name;
        public Guid id;
        public bool deleted;
        public bool inactive;
        public string descr;
        public Guid parent;
        public bool isBuiltin;

        #endregion Info
        #region Comparison

        /// <summary>
        /// Stops at the first column that tells the two records apart.
        /// </summary>
        public int CompareTo(object obj)
        {
            int i;
            IGroupInfo info = obj as IGroupInfo;

            i = 0;
            for (int col = 0; i == 0 && col < 8; col++)
            {
                if (sortCol[col] == -1)
                    break;
                i = CompareColumns(info, sortCol[col], isDescending[col]);
            }
            return i;
        }


        /// <summary>
        /// Descending swaps the operands. Column 2 compares parent names, so a Guid.Empty parent,
        /// named "", sorts first in ascending order. Each such comparison calls GetName twice,
        /// which can query the database for a parent that is not cached.
        /// </summary>
        private int CompareColumns(IGroupInfo info, int colId, bool isDescending)
        {
            if (colId >= IGroupList.cols.Count)
                return OLManager.IGroups.CompareCustomColumns(id, info.id, colId - IGroupList.cols.Count, isDescending);

            if (isDescending)
            {
                switch (colId)
                {
                    case -4:
                        if (sc == null || sc.IsEmpty)
                            return 0;
                        return sc.GetRank(info.name).CompareTo(sc.GetRank(this.name));
                    case -2:
                        return info.inactive.CompareTo(this.inactive);
                    case 0:
                        return info.name.CompareTo(this.name);
                    case 1:
                        return info.descr.CompareTo(this.descr);
                    case 2:
                        return OLManager.GetObjList("igroup").GetName(info.parent).CompareTo(OLManager.GetObjList("igroup").GetName(this.parent));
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
                    case 0:
                        return this.name.CompareTo(info.name);
                    case 1:
                        return this.descr.CompareTo(info.descr);
                    case 2:
                        return OLManager.GetObjList("igroup").GetName(this.parent).CompareTo(OLManager.GetObjList("igroup").GetName(info.parent));
                }
            }
            return 0;
        }
        #endregion Comparison
        #region Misc

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Empty strings keep the name and descr comparisons and the quote doubling in the SQL
        /// writers from meeting null.
        /// </summary>
        public void SetDefaults()
        {
            name = "";
            id = Guid.Empty;
            deleted = false;
            inactive = false;
            descr = "";
            parent = Guid.Empty;
            isBuiltin = false;

        }

        /// <summary>
        /// Field-by-field copy, so the cached record can be edited through the copy without
        /// changing the cache until gcSet.
        /// </summary>
        public IGroupInfo GetCopy()
        {
            IGroupInfo info = new IGroupInfo();

            info.SetDefaults();

            info.name = this.name;
            info.id = this.id;
            info.deleted = this.deleted;
            info.inactive = this.inactive;
            info.descr = this.descr;
            info.parent = this.parent;
            info.isBuiltin = this.isBuiltin;


            return info;
        }


        #endregion Misc
        public IGroupInfo()
        {
        }

        /// <summary>
        /// Used by CreateBuiltinGroups; gcAdd supplies the id afterwards.
        /// </summary>
        public IGroupInfo(string name, Guid parent, string descr)
        {
            this.name = name;
            this.parent = parent;
            this.descr = descr;
            isBuiltin = true;
        }

        /// <summary>
        /// Keeps values within the nvarchar(60) and nvarchar(120) columns of tblIGroup.
        /// </summary>
        public void Truncate()
        {
            name = name.Truncate(60);
            descr = descr.Truncate(120);
        }

    }
}
