/*
 * Keeps an in-memory cache of the tblcpVou records, exposes it to a grid and to combo searches,
 * and writes every change straight through to the database. CacheList must run first: it fills
 * list and idlookup with the non-deleted rows, and the gc methods then keep both in step while
 * issuing the matching SQL. A separate visibleList holds the rows the grid shows. EnableAll
 * rebuilds it from list, EnableFilteredIndices narrows it, Sort orders it through the static keys
 * on cpVouInfo, and all row-based grid calls index into it.
 */
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace GARTEVEX.Core.ObjList
{
    public class cpVouList : IObjList, IGridData
    {
        #region SQL

        public const string getItemSQL = "select name, id, deleted, inactive, voutype, vouId from tblcpVou where id='{0}'";
        /// <summary>
        /// Placeholders follow the column order rather than the statement order, so id is {1} in
        /// the where clause; UpdateDatabaseRecord and the insert paths pass their arguments in that
        /// order.
        /// </summary>
        const string updateSQL = "update tblcpVou set name='{0}', deleted={2}, inactive={3}, voutype={4}, vouId='{5}' where id='{1}'";
        const string addSQL = "insert into tblcpVou (name, id, deleted, inactive, voutype, vouId) values ('{0}', '{1}', {2}, {3}, {4}, '{5}')";

        /// <summary>
        /// Both list queries return columns in the order every reader method indexes them, name at
        /// 0 through vouId at 5; this one reads with nolock.
        /// </summary>
        public const string readListSQL = "select name, id, deleted, inactive, voutype, vouId from tblcpVou with(nolock)";
        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, voutype, vouId from tblcpVou";

        #endregion

        #region Members

        /// <summary>
        /// Cached records; CacheList and gcGet add only non-deleted ones.
        /// </summary>
        List<cpVouInfo> list;
        /// <summary>
        /// Rows the grid currently shows; grid row indices refer to this list, not to list.
        /// </summary>
        List<cpVouInfo> visibleList;

        /// <summary>
        /// Id index over the same objects held in list, so an edit made through either is seen by
        /// both.
        /// </summary>
        Dictionary<Guid, cpVouInfo> idlookup;

        List<LccDef> lcc;

        #endregion //Members

        #region Grid

        #region Columns

        /// <summary>
        /// Standard columns; their count is the boundary at which grid column ids switch to custom
        /// columns.
        /// </summary>
        public static List<GridColumn> cols = new List<GridColumn>()
        {
            new GridColumn() { Title="ct_name", type=ColumnType.CT_STRING, Width=140, StringLength=60 },
            new GridColumn() { Title="ct_vou_type", type=ColumnType.CT_STRING, Width=140 },
        };

        /// <summary>
        /// Standard plus extra columns, built by SetLlc and shared by all instances because it is
        /// static; it stays null until then, and GetColumns falls back to cols.
        /// </summary>
        static List<GridColumn> AllCols;

        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>()
        {
            new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
            new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
            new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
            new ObjFldInfo("voutype", "ct_vou_type", 0, ObjFldType.eint, "", false),
            new ObjFldInfo("vouId", "", 0, ObjFldType.objid, "vouheader", false),
        };

        #endregion Columns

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

        public bool CanDelete(Guid id, bool ShowError)
        {
            return true;
        }

        public bool CanEdit(Guid id)
        {
            return true;
        }

        /// <summary>
        /// Only the all-records criterion is handled; any other type leaves visibleList as it was.
        /// </summary>
        public void Enable(SelectionCriteria sc)
        {
            if (sc.type == scType.all)
            {
                EnableAll(sc.ShowInactive);
            }
        }

        /// <summary>
        /// Case-insensitive match against cached, non-deleted names; returns the first hit or
        /// Guid.Empty.
        /// </summary>
        internal Guid FindByName(string name)
        {
            foreach (cpVouInfo info in list)
            {
                if (!info.deleted && info.name.ToUpper() == name.ToUpper())
                {
                    return info.id;
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Upserts by name. It does nothing unless id names an existing voucher header; otherwise
        /// it reuses a same-named record, updating its voucher link and type, or creates a new
        /// record with a fresh id. Example: two calls with the same name and different header ids
        /// leave one record pointing at the second header.
        /// </summary>
        internal void AddNew(string name, Guid id)
        {
            Guid ID = FindByName(name);
            cpVouInfo info; 
            VouHeaderInfo VouHeader = OLManager.VouHeaders.Get(id);
            if (VouHeader == null)
            {
                return;
            }
            if (ID != Guid.Empty)
            {
                // ID came from list, so gcGet finds it in idlookup without a database read.
                info = (cpVouInfo)gcGet(ID);
                info.name = name;
                info.vouId = id;
                info.voutype = VouHeader.type;
                gcSet(info);
            }

            else
            {
                info = new cpVouInfo();
                info.SetDefaults();
                info.name = name;
                info.vouId = id;
                info.voutype = VouHeader.type;
                gcAdd(info);
            }
        }

        public List<cpVouInfo> gcGetList()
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

        public cpVouInfo this[int index]
        {
            // Indexes visibleList, so index is a grid row, unlike in GetFromListAt.
            get { return visibleList[index]; }
        }

        #endregion Grid

        #region // IGridData Members

        /// <summary>
        /// Merges cols with the given definitions into the static AllCols, so the result applies to
        /// every instance.
        /// </summary>
        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            AllCols = GridColumn.GetAllCols(cpVouList.cols, lcc);
        }

        public List<GridColumn> GetColumns()
        {
            return AllCols != null ? AllCols : cols;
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

        public object GetDefCellData(int row, int col)
        {
            switch (col)
            {
                case 0: return visibleList[row].name;
                // voutype is stored as a number and shown through its display name.
                case 1: return const_voutype.GetName(visibleList[row].voutype);
                default: return "";
            }
        }

        public object GetCellData(int row, int col)
        {
            // Custom cells come only from GetCusCellData; for standard columns that method is
            // tried first, and the default value is used when it yields null.
            if (col >= cols.Count)
            {
                return GetCusCellData(row, col);
            }
            object retVal = GetCusCellData(row, col);
            if (retVal == null)
            {
                retVal = GetDefCellData(row, col);
            }
            return retVal;
        }

        #endregion
            
        #region // DataBase Read/Write

        #region Static Methods

        #endregion

        #region // Non - Static Methods

        /// <summary>
        /// Advances the reader to the first row that passes the deleted filter and returns it as a
        /// new object, or null once the reader is exhausted. The reader's columns must be in
        /// readListSQL order.
        /// </summary>
        public cpVouInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {

                cpVouInfo info = new cpVouInfo();
                info.SetDefaults();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.voutype = (int)rs[4];
                info.vouId = (Guid)rs[5];

                /////////////////////////////////////////////
                //Skip deleted records if includeDeleted==false
                if (!includeDeleted && info.deleted)
                    continue;

                return info;
            }

            return null;
        }

        /// <summary>
        /// Same as the overload above, but fills the caller's object and returns false when no
        /// qualifying row is left.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, cpVouInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.voutype = (int)rs[4];
                info.vouId = (Guid)rs[5];

                /////////////////////////////////////////////
                //Skip deleted records if includeDeleted==false
                if (!includeDeleted && info.deleted)
                    continue;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the next row with no deleted filter, or null at the end of the reader.
        /// </summary>
        public cpVouInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                cpVouInfo info = new cpVouInfo();
                info.SetDefaults();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.voutype = (int)rs[4];
                info.vouId = (Guid)rs[5];

                return info;
            }

            return null;
        }

        public cpVouInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            cpVouInfo info = null;

            // Reads only the first matching row, deleted or not; null means no row has this id,
            // and the reader is closed before returning.
            rs = DataBase.Reader(string.Format(getItemSQL, id));

            if (rs.Read())
            {
                info = new cpVouInfo();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.voutype = (int)rs[4];
                info.vouId = (Guid)rs[5];
                
            }
            rs.Close();

            return info;
        }

        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblcpVou where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(cpVouInfo info)
        {
            // Quotes in the name are doubled so the value stays inside its SQL string literal (a'b
            // is written as a''b); flags become 1 or 0 for the bit columns.
            DataBase.NonQuery(String.Format(updateSQL, 
				info.name.Replace("'", "''"), info.id,
				info.deleted ? 1 : 0,
				info.inactive ? 1 : 0,
				info.voutype,
				info.vouId)
				);
        }

        public void Create()
        {
            // The 60-character name column matches the StringLength of the name grid column and
            // the length in fldInfo.
            DataBase.NonQuery("create table tblcpVou (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, voutype int NOT NULL, vouId uniqueidentifier NOT NULL)");
        }

        #endregion  //Non - Static Methods

        #endregion //DataBase Read/Write

        /// <summary>
        /// Linear search of the visible rows; returns the row index, or -1 when the record is
        /// hidden or absent. id must be a boxed Guid, or the cast throws.
        /// </summary>
        public int Find(object id)
        {
            Guid gid = (Guid)id;
            for (int i = 0; i < visibleList.Count; i++)
            {
                if (visibleList[i].id == gid)
                    return i;
            }

            return -1;
        }

        public object GetKey(int index)
        {
            return visibleList[index].id;
        }

        #region // Cacheing


        /// <summary>
        /// Rebuilds the cache from scratch and discards earlier contents; visibleList stays empty
        /// until EnableAll or Enable runs. Ordering by inactive and then name puts active records
        /// first, alphabetically.
        /// </summary>
        public void CacheList()
        {
            list = new List<cpVouInfo>();
            visibleList = new List<cpVouInfo>();
            idlookup = new Dictionary<System.Guid, cpVouInfo>();

            DbDataReader rs = DataBase.Reader("select name, id, deleted, inactive, voutype, vouId from tblcpVou with(nolock) order by inactive, name");

            while (rs.Read())
            {
                cpVouInfo info = new cpVouInfo();

                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.voutype = (int)rs[4];
                info.vouId = (Guid)rs[5];

                // Deleted rows are read but never cached.
                if (!info.deleted)
                {
                    list.Add(info);
                    idlookup[info.id] = info;
                }
            }

            rs.Close();
        }

        void AddToBuffers(cpVouInfo info)
        {
            list.Add(info);
            idlookup[info.id] = info;
        }

        /// <summary>
        /// Checks the cache first, then the database. A record found in the database is cached only
        /// if it is not deleted, but it is still returned, so callers can see deleted records that
        /// the cache does not keep.
        /// </summary>
        public object gcGet(System.Guid id)
        {
            if (idlookup.ContainsKey(id))
                return idlookup[id];
            
            cpVouInfo info = GetFromDatabase(id);

            if (info != null && !info.deleted)
            {
                AddToBuffers(info);

            }

            return info;
        }

        /// <summary>
        /// Always rereads the database and replaces or appends the cached copy, even for deleted
        /// records, so the object held in list is swapped for a new one.
        /// </summary>
        public object gcGetDeep(System.Guid id)
        {
            cpVouInfo info = GetFromDatabase(id);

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

        int FindIndex(Guid id)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].id == id)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Only records already in list are replaced and written; an unknown id changes nothing, in
        /// memory or in the database.
        /// </summary>
        public void gcSet(object obj)
        {
            cpVouInfo info = obj as cpVouInfo;

            int index = FindIndex(info.id);

            if (index != -1)
            {
                idlookup[info.id] = info;

                list[index] = info;

                UpdateDatabaseRecord(info);
            }
        }

        /// <summary>
        /// Soft delete: the record leaves list and idlookup, and its row stays in the table with
        /// the deleted flag set.
        /// </summary>
        public void gcDel(object obj)
        {
            cpVouInfo info = obj as cpVouInfo;

            int index = FindIndex(info.id);

            if (index != -1)
            {
                if (idlookup.ContainsKey(info.id))
                    idlookup.Remove(info.id);

                list.RemoveAt(index);

                //Flag deleted in database
                info.deleted = true;

                UpdateDatabaseRecord(info);
            }
        }

        /// <summary>
        /// Changes the flag and writes it at once; neither list nor visibleList is rebuilt.
        /// </summary>
        public void gcActiveInactive(bool inactive, object obj)
        {
            cpVouInfo info = obj as cpVouInfo;
            info.inactive = inactive;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Any id already on the object is replaced by a fresh one, and the record is cached before
        /// the insert is issued.
        /// </summary>
        public void gcAdd(object obj)
        {
            cpVouInfo info = obj as cpVouInfo;
            //store new data in database
            //set the new id
            info.id = Guid.NewGuid();
            AddToBuffers(info);

            {
                DataBase.NonQuery(String.Format(addSQL, 
					info.name.Replace("'", "''"), info.id,
					info.deleted ? 1 : 0,
					info.inactive ? 1 : 0,
					info.voutype,
					info.vouId)
					);
            }
        }

        /// <summary>
        /// Same as gcAdd, but assigns the supplied id instead of a new one.
        /// </summary>
        public void gcAdd(object obj, System.Guid id)
        {
            cpVouInfo info = obj as cpVouInfo;
            //store new data in database
            //set the new id
            info.id = id;
            AddToBuffers(info);

            {
                DataBase.NonQuery(String.Format(addSQL, 
					info.name.Replace("'", "''"), info.id,
					info.deleted ? 1 : 0,
					info.inactive ? 1 : 0,
					info.voutype,
					info.vouId)
					);
            }
        }

        public void gcAddToDB(object obj)
        {
            cpVouInfo info = obj as cpVouInfo;
            //store new data in database
            //DO NOT ADD IT TO BUFFERS
            //EMPLOYED DURING SYNC UP...

            {
                // Inserts with the object's own id unchanged.
                DataBase.NonQuery(String.Format(addSQL, 
					info.name.Replace("'", "''"), info.id,
					info.deleted ? 1 : 0,
					info.inactive ? 1 : 0,
					info.voutype,
					info.vouId)
					);
            }
        }

        /// <summary>
        /// Indices are positions in the current visibleList, and the new list follows their order.
        /// Example: indices {2, 0} leave two rows, old row 2 and then old row 0. A second call
        /// filters this smaller list, until EnableAll rebuilds from list.
        /// </summary>
        public void EnableFilteredIndices(List<int> indices)
        {
            List<cpVouInfo> list = new List<cpVouInfo>();

            for (int i = 0; i < indices.Count; i++)
                list.Add(visibleList[indices[i]]);

            visibleList = list;
        }

        /// <summary>
        /// Rebuilds the visible rows from list in its current order and leaves out inactive records
        /// unless showInactive is set.
        /// </summary>
        public void EnableAll(bool showInactive)
        {
            visibleList = new List<cpVouInfo>();
            if (showInactive)
            {
                visibleList.AddRange(list);
            }
            else
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (!list[i].inactive)
                        visibleList.Add(list[i]);
                }
            }
        }
        
        #endregion

        #region IObjList Members

        public Type objType
        {
            get { return typeof(cpVouInfo); }
        }

        public string ObjName
        {
            get { return "cpVou"; }
        }

        /// <summary>
        /// If strFind exactly names a visible record (case-insensitively), all visible rows are
        /// returned with that record's id in id. Otherwise id is Guid.Empty and rows are filtered
        /// by the search condition, which is built from strFind when none is given. An empty
        /// condition returns every visible row; in both of those whole-list cases the list returned
        /// is visibleList itself.
        /// </summary>
        public IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
        {
            List<cpVouInfo> found = new List<cpVouInfo>();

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
                sc = new ComboSearchCondition(strFind);

            if (sc.IsEmpty)
                return visibleList;

            foreach (cpVouInfo info in visibleList)
            {
                if (sc.IsMatch(info.name))
                {
                    found.Add(info);
                }
            }

            return found;
        }

        public List<ObjFldInfo> FieldsInfo
        {
            get { return fldInfo; }
        }

        #endregion

        #region IGridData Members

        public int GetVisibleCount()
        {
            return visibleList.Count;
        }

        public string GetTag(int row)
        {
            return "";
        }

        /// <summary>
        /// Both counts cover only the visible rows.
        /// </summary>
        public void GetCounts(out int count, out int inactive)
        {
            count = visibleList.Count;
            inactive = 0;

            foreach (cpVouInfo cpvinfo in visibleList)
            {
                if (cpvinfo.inactive)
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

        #endregion

        #region Public Methods

        /// <summary>
        /// Searches all cached records case-insensitively by upper-casing both sides; unlike
        /// FindByName, it does not skip records flagged deleted.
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
        /// An empty id gives an empty string, and an id found neither in the cache nor in the
        /// database gives the marker text. The call goes through gcGet, so an uncached id costs a
        /// database read.
        /// </summary>
        public string GetName(Guid id)
        {
            if (id == Guid.Empty)
                return "";

            cpVouInfo info = (cpVouInfo)gcGet(id);

            if (info == null)
                return "<<ERROR>>";

            return info.name;
        }

        public bool IsDeleted(Guid id)
        {
            if (id == Guid.Empty)
                return false;

            // A deleted record reaches here only from the database, because gcGet does not cache
            // it.
            cpVouInfo info = (cpVouInfo)gcGet(id);
            if (info == null)
                return false;

            if (info.deleted)
                return true;

            return false;
        }

        /// <summary>
        /// Sets the static keys read by cpVouInfo.CompareTo before sorting visibleList;
        /// cpVouInfo.sc keeps whatever an earlier call set, and that value still governs column -4.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending)
        {
            cpVouInfo.sortCol = sortCol;
            cpVouInfo.isDescending = isDescending;

            visibleList.Sort();
        }

        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            cpVouInfo.sc = sc;
            cpVouInfo.sortCol = sortCol;
            cpVouInfo.isDescending = isDescending;

            visibleList.Sort();
        }

        /// <summary>
        /// Custom attributes apply only past the standard columns. The deleted flag takes
        /// precedence over inactive grey text, and the chosen flag is OR-ed in.
        /// </summary>
        public int GetCellAttrib(int row, int col)
        {
            int attrib = 0;

            if (col >= cols.Count)
            {
                attrib = GetCusCellAttrib(row, col);
            }

            return attrib
                | ((visibleList[row].deleted ? CellAttrib.ATR_DELETED 
                    : visibleList[row].inactive ? CellAttrib.ATR_GRYTXT: 0));
        }

        #endregion Public Methods
    }
}
