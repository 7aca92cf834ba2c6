/*
 * Caches the rows of tblStatImp in memory and serves them to a grid, to combo searches and to code
 * that stores per-bank import parameters. CacheList loads the non-deleted rows into list and
 * idlookup. EnableAll or Enable then builds visibleList, which grid indexing, Find, sorting and
 * filtering all use, so row numbers always refer to visibleList and not to list. The gcAdd, gcSet,
 * gcDel and gcActiveInactive methods write their change to the database with SQL built by string
 * formatting, and all but gcActiveInactive also update the caches. SetTemplate and GetTemplate use
 * the table as one parameter record per bank account.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Collections;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    public class StatImpList : IObjList, IGridData
    {
        public const string getItemSQL = "select name, id, deleted, inactive, bank, siParams from tblStatImp where id='{0}'";
        /// <summary>
        /// The placeholders keep the addSQL order (name, id, deleted, inactive, bank, siParams), so
        /// {1} is the id in the where clause. Flags go in unquoted as 0 or 1.
        /// </summary>
        private const string updateSQL = "update tblStatImp set name='{0}', deleted={2}, inactive={3}, bank='{4}', siParams='{5}' where id='{1}'";
        private const string addSQL    = "insert into tblStatImp (name, id, deleted, inactive, bank, siParams) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}')";
        /// <summary>
        /// Reads without shared locks. readListSQLDefLockOpt is the same query under default
        /// locking. Neither has a where or order clause, so callers append their own.
        /// </summary>
        public const string readListSQL = "select name, id, deleted, inactive, bank, siParams from tblStatImp with(nolock)";
        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, bank, siParams from tblStatImp";

        /// <summary>
        /// list holds every cached non-deleted record. visibleList is the filtered and sorted
        /// subset shown in the grid. idlookup maps each id to the same object held in list.
        /// </summary>
        List<StatImpInfo> list;
        List<StatImpInfo> visibleList;
        Dictionary<Guid , StatImpInfo> idlookup;
        List<LccDef> lcc;

        #region IGridData Members
        public List<StatImpInfo> gcGetList()
        {
            return list;
        }

        public int GetListCount()
        {
            return list.Count;
        }

        public object GetFromListAt(int index)
        {
            return list[index];
        }

        /// <summary>
        /// The indexer reads visibleList, while GetListCount and GetFromListAt read the full list,
        /// so their indexes differ once a filter is active.
        /// </summary>
        public StatImpInfo this[int index]
        {
            get
            {
                return visibleList[index];
            }
        }

        #endregion

        /// <summary>
        /// Combines the built-in columns with the given definitions. AllCols is static, so the
        /// result applies to every StatImpList instance.
        /// </summary>
        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;

            AllCols = GridColumn.GetAllCols(cols, lcc);
        }

        /// <summary>
        /// Until SetLlc has run, only the built-in columns are returned.
        /// </summary>
        public List<GridColumn> GetColumns()
        {
            if (AllCols == null)
                return cols;
            else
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

        int GetCusCellAttrib(int row, int col)
        {
            return 0;
        }

        object GetCusCellData(int row, int col)
        {
            return null;
        }

        public object GetFooterData(int row, int col)
        {
            return null;
        }

        public object GetDefCellData(int row, int col)
        {
            switch (col)
            {
                case 0: return visibleList[row].name; 
            }
            return "";
        }

        /// <summary>
        /// Columns past the built-in ones go straight to custom data. For built-in columns a
        /// non-null custom value wins and the default value is the fallback, so column 0 yields the
        /// name and any other built-in column yields "".
        /// </summary>
        public object GetCellData(int row, int col)
        {
            if (col >= cols.Count)
                return GetCusCellData(row, col);

            object s = GetCusCellData(row, col);
            if (s == null)
                s = GetDefCellData(row, col);
            return s;
        }

        public static List<GridColumn> cols = new List<GridColumn>
        {
            new GridColumn{Title="ct_name", type=ColumnType.CT_STRING, Width=140, StringLength=60},
        };

        static List<GridColumn> AllCols = null;

        /// <summary>
        /// One entry per table column, in the same order as the select lists. The name length of 60
        /// matches StringLength in cols and the nvarchar(60) column.
        /// </summary>
        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>
        {   
            new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
            new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
            new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("bank", "", 0, ObjFldType.objid, "account", false),
            new ObjFldInfo("siParams", "", 0, ObjFldType.para, "", false),
        };

        #region DB calls
        /// <summary>
        /// Reads rows until one passes the deleted filter, so any skipped deleted rows are consumed
        /// from the reader. Returns null when the reader runs out. Column indexes 0 to 5 assume the
        /// select order of the SQL constants above.
        /// </summary>
        public StatImpInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                StatImpInfo info = new StatImpInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.bank = (Guid)rs[4];
                info.siParams = (string)rs[5];

                if(includeDeleted || !info.deleted)
                    return info;
            }
            return null;
        }
        /// <summary>
        /// Fills the caller's object instead of creating one. On false the object holds the last
        /// row read, even if it is deleted, or stays untouched if no row was read.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, StatImpInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.bank = (Guid)rs[4];
                info.siParams = (string)rs[5];

                if (includeDeleted || !info.deleted)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the next row whatever its deleted flag is, and returns null only when no row
        /// remains.
        /// </summary>
        public StatImpInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                StatImpInfo info = new StatImpInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.bank = (Guid)rs[4];
                info.siParams = (string)rs[5];
                return info;
            }
            return null;
        }
        /// <summary>
        /// Returns the row even when it is marked deleted, or null if the id has no row. The reader
        /// is closed before returning.
        /// </summary>
        public StatImpInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            StatImpInfo info = null;
            rs = DataBase.Reader(string.Format(getItemSQL, id));

            if (rs.Read())
            {
                info = new StatImpInfo();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.bank = (Guid)rs[4];
                info.siParams = (string)rs[5];
            }
            rs.Close();

            return info;
        }
        /// <summary>
        /// Matches only non-deleted rows. Quotes in the name are doubled, so A'B is sent as A''B.
        /// </summary>
        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblStatImp where name='"+name.Replace("'","''")+"' and deleted=0");
        }
        /// <summary>
        /// Writes every column except id, which selects the row. The name and parameter text are
        /// quote-escaped the same way as in the insert.
        /// </summary>
        public void UpdateDatabaseRecord(StatImpInfo info)
        {
            DataBase.NonQuery(string.Format(updateSQL, info.name.Replace("'","''"),
               info.id,
               info.deleted ? 1 : 0,
               info.inactive ? 1 : 0,
               info.bank,
               info.siParams.Replace("'","''")
               ));
        }

        public void Create()
        {
            DataBase.NonQuery("create table tblStatImp (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, bank uniqueidentifier NOT NULL, siParams ntext NOT NULL)");
        }
        #endregion

        /// <summary>
        /// Searches visibleList, so a record that is cached but filtered out or hidden as inactive
        /// gives -1.
        /// </summary>
        public int Find(object id)
        {
            Guid guid = (Guid)id;
            for (int i = 0; i < visibleList.Count; i++)
            {
                if (visibleList[i].id == guid)
                    return i;
            }

            return -1;
        }

        public object GetKey(int index)
        {
            return visibleList[index].id;
        }

        /// <summary>
        /// Rows arrive ordered by inactive flag, then name, so list starts with active records in
        /// alphabetical order. Deleted rows are skipped. visibleList is reset to empty here and
        /// stays empty until EnableAll or Enable runs.
        /// </summary>
        public void CacheList()
        {
            DbDataReader rs;
            StatImpInfo info;

            list = new List<StatImpInfo>();
            visibleList = new List<StatImpInfo>();
            idlookup = new Dictionary<Guid, StatImpInfo>();

            rs = DataBase.Reader(readListSQL + " order by inactive, name");

            while (rs.Read())
            {
                info = new StatImpInfo();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.bank = (Guid)rs[4];
                info.siParams = (string)rs[5];

                if (!info.deleted)
                {
                    list.Add(info);
                    idlookup[info.id] = info;
                }
            }
            rs.Close();
        }

        void AddToBuffers(StatImpInfo info)
        {
            list.Add(info);
            idlookup[info.id] = info;
        }

        /// <summary>
        /// On a cache miss it falls back to the database. A deleted row is returned but not cached,
        /// so every later lookup of that id queries the database again.
        /// </summary>
        public object gcGet(Guid id)
        {
            if (idlookup.ContainsKey(id))
                return idlookup[id];

            StatImpInfo info = GetFromDatabase(id);
            if (info != null && !info.deleted)
                AddToBuffers(info);

            return info;
        }

        /// <summary>
        /// Always rereads the row and replaces the cached copy at the same list position, or
        /// appends it. Unlike gcGet, it stores the fresh copy even when that copy is marked
        /// deleted.
        /// </summary>
        public object gcGetDeep(Guid id)
        {
            StatImpInfo info = GetFromDatabase(id);
            if (info != null)
            {
                int i = FindIndex(info.id);
                if (i == -1)
                    list.Add(info);
                else
                    list[i] = info;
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
        /// Only ids already in list are updated. An unknown id returns without any database write.
        /// </summary>
        public void gcSet(object obj)
        {
            StatImpInfo info = obj as StatImpInfo;

            int i = FindIndex(info.id);
            if(i == -1)
                return;

            idlookup[info.id] = info;
            list[i] =  info;
            UpdateDatabaseRecord(info);
        }
        /// <summary>
        /// Removes the record from idlookup and list, but not from visibleList, and then saves
        /// deleted=1 through the normal update.
        /// </summary>
        public void gcDel(object obj)
        {
            StatImpInfo info = obj as StatImpInfo;

            int i = FindIndex(info.id);
            if (i == -1)
                return;

            if (idlookup.ContainsKey(info.id))
                idlookup.Remove(info.id);
            list.RemoveAt(i);

            info.deleted = true;
            UpdateDatabaseRecord(info);
            // NE BRISEMO IZ BAZE!
        }

        /// <summary>
        /// Writes the flag at once but does not touch the caches. The cached record changes only
        /// when obj is the cached instance itself.
        /// </summary>
        public void gcActiveInactive(bool inactive, object obj)
        {
            StatImpInfo info = obj as StatImpInfo;

            info.inactive = inactive;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Overwrites any id already in obj with a new Guid. It caches the record before inserting
        /// it.
        /// </summary>
        public void gcAdd(object obj)
        {
            StatImpInfo info = obj as StatImpInfo;

            info.id = Guid.NewGuid();
            AddToBuffers(info);

            DataBase.NonQuery(string.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.bank, info.siParams.Replace("'", "''")));
        }

        /// <summary>
        /// Keeps the id the caller supplies instead of generating one, then caches and inserts like
        /// the overload above.
        /// </summary>
        public void gcAdd(object obj, Guid id)
        {
            StatImpInfo info = obj as StatImpInfo;

            info.id = id;

            AddToBuffers(info);

            DataBase.NonQuery(string.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.bank, info.siParams.Replace("'", "''")));
        }
        /// <summary>
        /// Inserts the record under its current id without touching the caches.
        /// </summary>
        public void gcAddToDB(object obj)
        {
            StatImpInfo info = obj as StatImpInfo;
            DataBase.NonQuery(string.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.bank, info.siParams.Replace("'", "''")));
        }
        
        /// <summary>
        /// indices are positions in the current visibleList. For example, {2, 0} leaves a two-row
        /// view with the old row 2 first. Calling it again narrows the view further.
        /// </summary>
        public void EnableFilteredIndices(List<int> indices)
        {
            List<StatImpInfo> filtered = new List<StatImpInfo>();
            for (int i = 0; i < indices.Count; i++)
                filtered.Add(visibleList[indices[i]]);
            visibleList = filtered;
        }

        /// <summary>
        /// Rebuilds the view from list in list order, which drops any earlier sort or filter.
        /// </summary>
        public void EnableAll(bool showInactive)
        {
            visibleList = new List<StatImpInfo>();
            if (showInactive)
            {
                visibleList.AddRange(list);
                return;
            }

            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].inactive)
                    visibleList.Add(list[i]);
            }
        }

        #region IObjList Members

        public Type objType
        {
            get { return typeof(StatImpInfo); }
        }

        public string ObjName
        {
            get { return "StatImp"; }
        }

        /// <summary>
        /// If strFind is exactly the name of a cached record (case-insensitive) and that record is
        /// visible, returns the whole visibleList and outputs its id for selection. Otherwise id is
        /// Guid.Empty and only the names that match the condition are returned. An empty condition
        /// returns the whole view.
        /// </summary>
        public IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
        {
            List<StatImpInfo> l = new List<StatImpInfo>();
            id = GetId(strFind);

            if (id != Guid.Empty)
            {
                if (Find(id) != -1)
                    return visibleList;
                id = Guid.Empty;
            }

            if (sc == null)
                sc = new ComboSearchCondition(strFind);

            if (sc.IsEmpty)
                return visibleList;

            foreach (StatImpInfo info in visibleList)
            {
                if (sc.IsMatch(info.name))
                    l.Add(info);
            }

            return l;
        }

        #endregion

        #region IObj helper functions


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
        /// Both counts cover only visibleList, so hidden records are not included.
        /// </summary>
        public void GetCounts(out int count, out int inactive)
        {
            count = visibleList.Count;
            inactive = 0;
            foreach (StatImpInfo info in visibleList)
            {
                if (info.inactive)
                    inactive++;
            }
        }

        public Guid GetId(int row)
        {
            return visibleList[row].id;
        }

        public int GetIntId(int row)
        {
            return -1;
        }

        /// <summary>
        /// Compares both names upper-cased, so the match is case-insensitive. With duplicate names,
        /// the first in list order wins.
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
        /// Returns "" for Guid.Empty and "&lt;&lt;ERROR&gt;&gt;" when no row exists. The gcGet call
        /// may query the database.
        /// </summary>
        public string GetName(Guid id)
        {
            if (id == Guid.Empty)
                return "";
            StatImpInfo info = (StatImpInfo)gcGet(id);
            if (info == null)
                return "<<ERROR>>";
            return info.name;
        }

        /// <summary>
        /// Deleted rows are never cached by gcGet, so each call for a deleted id queries the
        /// database.
        /// </summary>
        public bool IsDeleted(Guid id)
        {
            if (id == Guid.Empty)
                return false;
            StatImpInfo info = (StatImpInfo)gcGet(id);
            if (info == null)
                return false;
            if (info.deleted)
                return true;
            return false;
        }
        
        #endregion

        /// <summary>
        /// The sort settings are static on StatImpInfo and persist after the call. This overload
        /// leaves in place any search condition set by an earlier Sort call.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending)
        {
            StatImpInfo.sortCol = sortCol;
            StatImpInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            StatImpInfo.sc = sc;

            StatImpInfo.sortCol = sortCol;
            StatImpInfo.isDescending = isDescending;
            visibleList.Sort();
        }

        public int GetCellAttrib(int row, int col)
        {
            int attrib = 0;
            if (col >= cols.Count)
            {
                attrib = GetCusCellAttrib(row, col);
            }
            // Attribute bits are 8 for deleted, otherwise 2 for inactive, and deleted takes
            // precedence. Custom columns add GetCusCellAttrib, which is 0 here.
            return attrib | (visibleList[row].deleted ? 8 : visibleList[row].inactive ? 2 : 0);
        }

        #region Grid Custom Columns
        // Custom columns handler
        // return 0 if id1.column is equal to id2.column 
        // return -1 if id1.column is less than id2.column 
        // return 1 if id1.column is greater than id2.column 
        public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending)
        {
            return 0;
        }
        #endregion

        /// <summary>
        /// Saves the parameters into the first non-deleted record for this bank account. If there
        /// is none, it creates a record with an empty name and a new id.
        /// </summary>
        public void SetTemplate(Guid bankacc, OLHelper.ImpStatParams isp)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].deleted && list[i].bank == bankacc)
                {
                    list[i].siParams = isp.objtostr();
                    gcSet(list[i]);
                    return;
                }
            }

            StatImpInfo info = new StatImpInfo();
            info.SetDefaults();
            info.siParams = isp.objtostr();
            info.bank = bankacc;
            gcAdd(info);
        }

        /// <summary>
        /// Reads the first non-deleted record for the bank account. The defaults apply only when
        /// nothing is stored.
        /// </summary>
        public OLHelper.ImpStatParams GetTemplate(Guid bankacc)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].deleted && list[i].bank == bankacc)
                {
                    return OLHelper.ImpStatParams.strtoobj(list[i].siParams);
                }
            }
            // ako nemamo nista sacuvano
            return new OLHelper.ImpStatParams();
        }

        #region IGridData Members


        /// <summary>
        /// Always refuses, whatever the id and the ShowError flag.
        /// </summary>
        public bool CanDelete(Guid id, bool ShowError)
        {
            return false;
        }

        public bool CanEdit(Guid id)
        {
            return false;
        }

        /// <summary>
        /// Only scType.all is handled. Any other type leaves visibleList as it was.
        /// </summary>
        public void Enable(SelectionCriteria sc)
        {
            scType st = sc.type;

            switch (st)
            {
                case scType.all:
                    EnableAll(sc.ShowInactive);
                    break;
            }
        }
        #endregion
    }
}
