/*
 * Keeps an in-memory cache of tblRegNo rows as RegNoInfo objects, serves them to a grid and a
 * combo box, and writes changes back through DataBase calls. CacheList must run first: it fills
 * list and idlookup with the non-deleted rows. visibleList stays empty until EnableAll or Enable
 * copies from list, and EnableFilteredIndices can narrow it further. Row-indexed members such as
 * cell data, GetId(row), the indexer, Find and Sort read visibleList, while the gc* methods keep
 * list and idlookup in step and issue the SQL. Sorting sets RegNoInfo's static sort columns and
 * search condition, then calls List.Sort, which orders items through RegNoInfo.CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using Microsoft.Win32;

namespace GARTEVEX.Core.ObjList {
    public class RegNoList : IObjList, IGridData {
        public const string getItemSQL = "select name, id, deleted, inactive, descr, val from tblRegNo where id='{0}'";
        /// <summary>
        /// Placeholder {1} is the id in the where clause, and {2} and {3} take 1 or 0 for the bit
        /// columns. Callers double single quotes in the string values before formatting.
        /// </summary>
        private const string updateSQL = "update tblRegNo set name='{0}', deleted={2}, inactive={3}, descr='{4}', val='{5}' where id='{1}'";
        private const string addSQL = "insert into tblRegNo (name, id, deleted, inactive, descr, val) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}')";
        /// <summary>
        /// CacheList appends " order by inactive, name" to this query, so active rows load first,
        /// each group ordered by name.
        /// </summary>
        public const string readListSQL = "select name, id, deleted, inactive, descr, val from tblRegNo with(nolock)";
        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, val from tblRegNo";

        List<RegNoInfo> list;                       // This is superset which includes "deleted" and "inactive" objects
        /// <summary>
        /// The rows currently shown, in display order. Every row number passed to this class
        /// indexes this list, not list.
        /// </summary>
        List<RegNoInfo> visibleList;
        /// <summary>
        /// Maps each id to the same instance held in list. gcSet, gcDel and gcGetDeep update both
        /// together so that lookups and list agree.
        /// </summary>
        Dictionary<Guid, RegNoInfo> idlookup;
        List<LccDef> lcc;


        public List<RegNoInfo> gcGetList() {
            return list;
        }
        #region IObjList Members

        public int GetListCount() {
            return list.Count;

        }

        public object GetFromListAt(int index) {
            return list[index];
        }

        #endregion
        // This was added, to get faster access to a sub-array of the list, without creating a sub-array class.
        // Not clear if the benefits outweigh the litter, and headaches. We'll see how it works out.
        public RegNoInfo this[int index] {
            get {
                return visibleList[index];
            }
        }
        /// <summary>
        /// AllCols is static, so the rebuilt column set applies to every RegNoList instance, not
        /// just this one.
        /// </summary>
        public void SetLlc(List<LccDef> lcc) {
            this.lcc = lcc;
            AllCols = GridColumn.GetAllCols(cols, lcc);
        }
        /// <summary>
        /// Returns only the base cols until SetLlc has run.
        /// </summary>
        public List<GridColumn> GetColumns() {
            if (AllCols == null)
                return cols;
            else
                return AllCols;
        }
        #region IGridData Members

        public string GetRowError(int row) {
            // This really isn't needed here, at least not yet. "Is this safe" is sated by the individual rows.
            return null;
        }

        public string GetRowWarning(int row) {
            return null;
        }

        public object[] GetRowErrorArgs(int row) {
            return null;
        }

        public object[] GetRowWarningArgs(int row) {
            return null;
        }

        // The original implementation of GetFooterData(row, col) used a Dictionary and passes the parameters
        // as a string key. Way to heavy.
        public object GetFooterData(int row, int col) {
            return null;
        }

        // The original implementation of GetCellData(row, col) used a Dictionary and passes the parameters
        // as a string key. Way to heavy.
        public object GetDefCellData(int row, int col) {
            // Column numbers 0 to 2 follow the order of cols. Any other column yields an empty
            // string.
            switch (col) {
                case 0:
                    return visibleList[row].name;
                case 1:
                    return visibleList[row].descr;
                case 2:
                    return visibleList[row].val;
			}
            return "";
        }

        /// <summary>
        /// Columns past cols.Count are custom and go only to GetCusCellData. For base columns, a
        /// non-null custom value overrides the default. Because GetCusCellData returns null, column
        /// 1 of row 0 yields visibleList[0].descr.
        /// </summary>
        public object GetCellData(int row, int col) {
            if (col >= cols.Count) {
                return GetCusCellData(row, col);
            }
            object str = GetCusCellData(row, col);
            if (str == null)
                str = GetDefCellData(row, col);
            return str;
        }
        #endregion
        /// <summary>
        /// The order here must match cases 0, 1 and 2 in GetDefCellData and in
        /// RegNoInfo.CompareColumns.
        /// </summary>
        public static List<GridColumn> cols = new List<GridColumn> {
            new GridColumn {Title="ct_name", 		type=ColumnType.CT_STRING, Width=140,	StringLength=60},
            new GridColumn {Title="ct_descr", 		type=ColumnType.CT_STRING, Width=140,	StringLength=120},
            new GridColumn {Title="ct_val", 		type=ColumnType.CT_STRING, Width=140,	StringLength=120},
        };

        static List<GridColumn> AllCols;

        public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo> {
            new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, ""),
            new ObjFldInfo("id", "", 0, ObjFldType.id, ""),
            new ObjFldInfo("deleted", "", 0, ObjFldType.flag, ""),
            new ObjFldInfo("inactive", "", 0, ObjFldType.flag, ""),
            new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, ""),
            new ObjFldInfo("val", "ct_val", 120, ObjFldType.str, ""),
        };

        /// <summary>
        /// Reads forward until a row passes the deleted filter, so skipped rows are consumed from
        /// the reader. Example: if the next two rows are deleted and includeDeleted is false, three
        /// reads happen and the third row is returned. Returns null once the reader is exhausted.
        /// </summary>
        public RegNoInfo GetFromReader(DbDataReader rs, bool includeDeleted) {
            while (rs.Read()) {
                RegNoInfo info = new RegNoInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.val = (string)rs[5];
                if (!includeDeleted && info.deleted)
                    continue;
				return info;
            }
            return null;
        }

        /// <summary>
        /// Fills the caller's object instead of allocating one. When it returns false after
        /// skipping deleted rows, info still holds the last skipped row's values.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, RegNoInfo info, bool includeDeleted) {
            while (rs.Read()) {
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.val = (string)rs[5];
                if (!includeDeleted && info.deleted)
                    continue;
				return true;
            }
            return false;
        }

        /// <summary>
        /// Applies no deleted filter and returns the next row, or null at the end of the reader.
        /// </summary>
        public RegNoInfo GetFromReader(DbDataReader rs) {
            while (rs.Read()) {
                RegNoInfo info = new RegNoInfo();
                info.SetDefaults();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.val = (string)rs[5];
				return info;
            }
            return null;
        }
		
		// Used to read an item from the database when a key to the cache (the buffer of info objects) for a particular item 
		// doesn't exist.
        public RegNoInfo GetFromDatabase(Guid id) {
            DbDataReader rs;
            RegNoInfo info = null;
            rs = DataBase.Reader(String.Format(RegNoList.getItemSQL, id));
            if (rs.Read()) {
                info = new RegNoInfo();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.val = (string)rs[5];
            }
            rs.Close();
            return info;
        }
		
		// Used to convert the an object's display name to ID.
        public Guid GetIdFromDatabase(string name) {
			// Single quotes in the name are doubled, and deleted rows are excluded from the match.
			return DataBase.IdQuery("select id from tblRegNo where name='"+name.Replace("'", "''")+"' and deleted=0");
        }

        public void UpdateDatabaseRecord(RegNoInfo info) {
            DataBase.NonQuery(String.Format(RegNoList.updateSQL, info.name.Replace("'","''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'","''"), info.val.Replace("'","''")));
        }

        public void Create() {
            // The column lengths match fldInfo: 60 for name and 120 for descr and val.
            DataBase.NonQuery("create table tblRegNo (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, val nvarchar(120) NOT NULL)");
        }
    #region IObjList Members

		#region ObjList Member for IObjList Interface
        public int Find(object id) {
            // Searches visibleList only, so the result is a display index. An id that is cached
            // but hidden returns -1.
            Guid target = (Guid)id;
			for (int i=0; i<visibleList.Count; i++)
				if (visibleList[i].id == target)
					return i;
            return -1;
        }
		
		public object GetKey(int index) {
			return visibleList[index].id;
		}
		#endregion

		#region ObjList Member for IObjList interface - Cache in memory as a List<>
		public void CacheList() {
			// All three collections are rebuilt, which leaves visibleList empty until EnableAll or
			// Enable runs.
			list = new List<RegNoInfo>();  
            visibleList = new List<RegNoInfo>();
			idlookup = new Dictionary<Guid, RegNoInfo>();

            DbDataReader rs = DataBase.Reader (RegNoList.readListSQL + " order by inactive, name");

            while (rs.Read()) {
                RegNoInfo info = new RegNoInfo();
                info.name = (string)rs[0];
                info.id = (Guid)rs[1];
                info.deleted = (bool)rs[2];
                info.inactive = (bool)rs[3];
                info.descr = (string)rs[4];
                info.val = (string)rs[5];
                // Deleted rows are dropped here, so after a cache load neither list nor idlookup
                // holds a deleted record.
                if (!info.deleted) {
                    list.Add (info);
                    idlookup[info.id] = info;
                }
            }
            rs.Close();
        }
        /// <summary>
        /// visibleList is not touched, so an added item appears in the grid only after the next
        /// EnableAll.
        /// </summary>
        void AddToBuffers(RegNoInfo info) {
		    list.Add(info);
		    idlookup[info.id] = info;
        }
		public System.Collections.IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id) {
            List<RegNoInfo> combolist = new List<RegNoInfo>();

            // If strFind names an item case-insensitively and that item is visible, the whole
            // visibleList is returned and id is set. Example: "abc" matching a visible "ABC"
            // returns all visible rows. If the named item is hidden, id is reset to Guid.Empty and
            // the text search continues.
            id = GetId(strFind);
            if (id != Guid.Empty) {
                if (Find(id) != -1) return visibleList;
                id = Guid.Empty;
            }

            // A null condition is built from strFind. An empty condition returns every visible row
            // unfiltered.
            if (sc == null) sc = new ComboSearchCondition(strFind);
		    if (sc.IsEmpty)
			    return visibleList;

            foreach (RegNoInfo info in visibleList) {
				if (sc.IsMatch(info.name))
                    combolist.Add(info);
            }

		    return combolist;
		}
		#endregion

		#region ObjList Member for IObjList interface - Misc

		// This is the cached object getter. Used by the Grid view and the editor.
        public object gcGet(Guid id) {
            // On a cache miss the record is read from the database but cached only when not
            // deleted. A deleted record is still returned, so repeated calls for it keep querying
            // the database.
            if (idlookup.ContainsKey(id))
				return idlookup[id];
				

			RegNoInfo info = GetFromDatabase(id);
			if (info != null && !info.deleted) {
				AddToBuffers(info);
			}
			return info;
		}
		
		// This does exactly the same thing as the gcGet(Guid id) object, but it's conceptually different.
		// This method should always do Database access.
        public object gcGetDeep(Guid id) {
			// Unlike gcGet, the record is put into list and idlookup even when it is deleted. An
			// existing entry is replaced in place, keeping its position.
			RegNoInfo info = GetFromDatabase(id);
			if (info != null) {
				int index = FindIndex(info.id);
				if (index == -1)
					list.Add(info);
				else
					list[index] = info;

                idlookup[info.id] = info;
			}
			return info;

        }
		
		/// <summary>
		/// Searches list, which holds all cached items, whereas Find searches only the visible
		/// rows.
		/// </summary>
		int FindIndex(Guid id) {
			for (int i=0; i<list.Count; i++)
				if (list[i].id == id)
					return i;
			return -1;
		
		}
		// This is the cached object saver.
        public void gcSet(object obj) {
            // An object whose id is not in list is ignored, with no database update. visibleList
            // is not updated, so it keeps showing the old instance if obj is a different object,
            // such as one made by GetCopy.
            RegNoInfo info = obj as RegNoInfo;
			int index = FindIndex(info.id);
			if (index == -1)
				return;
			idlookup[info.id] = info;
			list[index] = info;
            UpdateDatabaseRecord(info);
        }

		public void gcDel(object obj) {
			// The row is only flagged deleted in the database, not removed. visibleList still
			// holds the object until rebuilt, and GetCellAttrib then reports it with flag 8.
			RegNoInfo info = obj as RegNoInfo;
			int index = FindIndex(info.id);
			if (index == -1)
				return;
			if (idlookup.ContainsKey(info.id))
				idlookup.Remove(info.id);
			
			list.RemoveAt(index);
			info.deleted = true;
			UpdateDatabaseRecord(info);
		}
        public void gcActiveInactive(bool inactive, object obj) {
            // Changes the passed object and the database row only, without checking that the
            // object is cached.
            RegNoInfo info = obj as RegNoInfo;
            info.inactive = inactive;
            UpdateDatabaseRecord(info);
        }

		public void gcAdd(object obj) {
            RegNoInfo info = obj as RegNoInfo;
			// Any id already on the object is overwritten. The item is buffered before the insert
			// runs.
			info.id = Guid.NewGuid();
            AddToBuffers(info);
            DataBase.NonQuery(String.Format(RegNoList.addSQL, info.name.Replace("'","''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'","''"), info.val.Replace("'","''")));
        }

		public void gcAdd(object obj, Guid id) {
            RegNoInfo info = obj as RegNoInfo;
			info.id = id;
            AddToBuffers(info);
            DataBase.NonQuery(String.Format(RegNoList.addSQL, info.name.Replace("'","''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'","''"), info.val.Replace("'","''")));
        }

		/// <summary>
		/// Inserts using the id already on the object and leaves the caches unchanged.
		/// </summary>
		public void gcAddToDB(object obj) {
            RegNoInfo info = obj as RegNoInfo;
            DataBase.NonQuery(String.Format(RegNoList.addSQL, info.name.Replace("'","''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'","''"), info.val.Replace("'","''")));
        }
		#endregion

		#region Missing and Redundant Object interface
		
        /// <summary>
        /// Indices refer to positions in the current visibleList, so a second call narrows the
        /// already filtered list. Example: [2, 0] gives the old rows 2 and 0, in that order.
        /// </summary>
        public void EnableFilteredIndices(List<int> indices) {
			List<RegNoInfo> filtered = new List<RegNoInfo>();
			for (int i=0; i<indices.Count; i++)
				filtered.Add(visibleList[indices[i]]);
			visibleList = filtered;
		}
		public void EnableAll(bool showInactive) {
			visibleList = new List<RegNoInfo>();
			// With showInactive false, inactive items are skipped, and the order of list is kept
			// either way.
			if (showInactive)
				visibleList.AddRange(list);
			else
				foreach (RegNoInfo info in list)
					if (!info.inactive)
						visibleList.Add(info);
		}
        #endregion

        public Type objType { get { return typeof (RegNoInfo); } }
		public string ObjName {get { return "RegNo"; } }

		public List<ObjFldInfo> FieldsInfo { get {return fldInfo; } }
		// This was implemented after-the-fact. Older implementation used Convert.ToString(GetCellData (x, y)) to create the default
		// tag for objects.
		public string GetTag(int row) {
			return "";
		}

        /// <summary>
        /// Both counts cover visible rows only.
        /// </summary>
        public void GetCounts(out int count, out int inactive) {
            count = visibleList.Count;
            inactive = 0;
            foreach (RegNoInfo info in visibleList)
                if (info.inactive)
                    inactive++;
        }
        #endregion

        #region IObjList Members


        public Guid GetId(int row) {
            return visibleList[row].id;
        }

        public int GetIntId(int row) {
            return -1;
        }

        #endregion
		/// <summary>
		/// The comparison is case-insensitive through ToUpper, and the first match in list order
		/// wins, including hidden and inactive items.
		/// </summary>
		public Guid GetId(string name) {
			for (int i=0; i<list.Count; i++) {
				if (list[i].name.ToUpper() == name.ToUpper())
                    return list[i].id;
			}
			return Guid.Empty;
		}

		/// <summary>
		/// Returns "" for an empty id and "&lt;&lt;ERROR&gt;&gt;" when the database has no such
		/// row. Deleted records still yield their name through gcGet's database fallback.
		/// </summary>
		public string GetName(Guid id) {
			if (id == Guid.Empty) return "";
			RegNoInfo info = (RegNoInfo) gcGet(id);
			if (info == null) return "<<ERROR>>";
			return info.name;
		}

        /// <summary>
        /// A deleted record is caught by gcGet's database fallback, because CacheList never caches
        /// deleted rows.
        /// </summary>
        public bool IsDeleted(Guid id) {
            if (id == Guid.Empty)
                return false;

            RegNoInfo info = (RegNoInfo)gcGet(id);
            if (info == null)
                return false;
            if (info.deleted)
                return true;
            return false;

        }

		public void Sort(int[] sortCol, bool[] isDescending) {
			// These statics drive every RegNoInfo comparison. sortCol ends at a -1 entry or at its
			// length, and isDescending must have an entry for each column used. RegNoInfo.sc is
			// not reset here, so a condition set by the other overload still applies to a ranking
			// column (-4).
			RegNoInfo.sortCol = sortCol;
			RegNoInfo.isDescending = isDescending;
			visibleList.Sort();
		}

		public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending) {
			RegNoInfo.sc = sc;
			RegNoInfo.sortCol = sortCol;
			RegNoInfo.isDescending = isDescending;
			visibleList.Sort();
		}

		public int GetCellAttrib(int row, int col) {
			int attrib = 0;
			if (col >= cols.Count) {
				attrib = GetCusCellAttrib(row, col);
			}
			// Deleted takes precedence over inactive. Example: a row that is both deleted and
			// inactive, in a base column, yields 0 | 8 = 8.
			return attrib | (visibleList[row].deleted ? 8 : visibleList[row].inactive ? 2 : 0);
		}

		public int GetVisibleCount() {
			return visibleList.Count;
		}
		#region NOT YET IMPLEMENTED
		/// <summary>
		/// Returning 0 makes custom columns compare equal, so CompareTo moves on to the next sort
		/// column.
		/// </summary>
		public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending) {
			return 0;
		}

		int GetCusCellAttrib(int row, int col) {
			return 0;
		}

		object GetCusCellData(int row, int col) {
			return null;
		}

		public bool CanDelete(Guid id, bool ShowError) {
			return true;
		}

		public bool CanEdit(Guid id) {
			return true;
		}

		public void Enable(SelectionCriteria sc) {
            // Only scType.all is handled. Any other type leaves visibleList as it was.
            switch (sc.type) {
				case scType.all:
                    EnableAll(sc.ShowInactive);
					break;
			}
		}
		#endregion
	}
}
