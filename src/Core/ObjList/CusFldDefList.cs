/*
 * Defines custom-field definitions and the list object that loads them from tblCusFldDef, caches
 * them and serves them to grids and combo searches. CacheList fills list and an id lookup with the
 * non-deleted rows. EnableAll, EnableFilteredIndices and EnableForContextType then build
 * visibleList, which the row-based grid calls, Find, Sort and search work on, while the gc methods
 * keep list, idlookup and the table in step. Sorting passes its column choices through static
 * fields of CusFldDefInfo that CompareTo reads. On company open, type 1 definitions with
 * keepHistory get a CFHistory parsed from vals and type 5 get a CFListItems; on company closing
 * the histories are merged with the stored vals and written back.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using System.Collections;
using GARTEVEX.Core.OLHelper;
using System.Windows.Forms;
using System.Data.Common;
using GARTEVEX.Core.Browsers;

namespace GARTEVEX.Core.ObjList
{
    public class CusFldDefInfo : IComparable
	{
		/// <summary>
		/// The numbers beside name and descr match the nvarchar sizes that Create uses.
		/// </summary>
		public string name;					// 60
		public Guid id;						// 16
		public bool deleted;			// 1
		public bool inactive;			// 1
		public string descr;					// 120
		public int type;
        public bool keepHistory;
        public bool allowNonlist;
        public DateTime histClearedOn;
        /// <summary>
        /// vals holds the stored text behind history (value:ticks pairs) or lstitems
        /// (pipe-separated items), depending on type; see BuildHistoryStructure.
        /// </summary>
        public string vals;
        /// <summary>
        /// history and lstitems exist only at run time: no SQL here reads or writes them, and
        /// GetCopy does not copy them.
        /// </summary>
        public CFHistory history;
        public CFListItems lstitems;

        /// <summary>
        /// Static sort settings shared by all instances and set by CusFldDefList.Sort before each
        /// sort. sortCol lists column ids by priority and can end early with -1; isDescending is
        /// indexed in parallel with it.
        /// </summary>
        public static int[] sortCol;
        public static bool[] isDescending;
        /// <summary>
        /// Supplies the ranking for sort column -4. Only the Sort overload that takes a search
        /// condition sets it, so otherwise the earlier value stays in place.
        /// </summary>
        public static ComboSearchCondition sc;

        public int CompareTo(object obj)
        {
            CusFldDefInfo info = obj as CusFldDefInfo;
            int nRetVal = 0;
            // Up to eight keys are tried in order, stopping at the first that tells the two apart
            // or at a -1 entry. For example, sortCol {0,1,-1} sorts by name and then by descr for
            // equal names. The arrays need entries up to the -1 or the eighth, whichever comes
            // first.
            for (int i = 0; nRetVal == 0 && i < 8; i++)
            {
                if (sortCol[i] == -1)
                    break;
                nRetVal = CompareColumns(info, sortCol[i], isDescending[i]);
            }
            return nRetVal;
        }

        private int CompareColumns(CusFldDefInfo info, int colId, bool isDescending)
        {
            // Column ids at or past the number of fixed columns are custom columns, renumbered
            // from zero for CompareCustomColumns; with three fixed columns, id 4 becomes custom
            // column 1.
            if (colId >= CusFldDefList.cols.Count)
            {
                return OLManager.CusFldDefs.CompareCustomColumns(this.id, info.id, colId - CusFldDefList.cols.Count, isDescending);
            }
            // The descending branch swaps the operands instead of negating the result, so each
            // case mirrors its ascending twin.
            if (isDescending)
            {
                switch (colId)
                {
                    case -4:
                        {
                            // Column -4 orders by search rank from sc; with no condition or an
                            // empty one, all rows compare equal here and the next sort key
                            // decides.
                            if (sc == null || sc.IsEmpty)
                                return 0;
                            int rank = sc.GetRank(info.name);
                            return rank.CompareTo(sc.GetRank(name));
                        }
                    case -2:
                        return info.inactive.CompareTo(this.inactive);
                    case 0:
                        return info.name.CompareTo(this.name);
                    case 1:
                        return info.descr.CompareTo(this.descr);
                    case 2:
                        return info.type.CompareTo(this.type);
                }
            }
            else
            {
                switch (colId)
                {
                    case -4:
                        {
                            if (sc == null || sc.IsEmpty)
                                return 0;
                            int rank = sc.GetRank(name);
                            return rank.CompareTo(sc.GetRank(info.name));
                        }
                    case -2:
                        return this.inactive.CompareTo(info.inactive);
                    case 0:
                        return this.name.CompareTo(info.name);
                    case 1:
                        return this.descr.CompareTo(info.descr);
                    case 2:
                        return this.type.CompareTo(info.type);
                }
            }
            // Any column id without a case, such as -3, compares as equal.
            return 0;
        }

        public override string ToString()
        {
            return name;
        }

        public void  SetDefaults()
		{
			name = "";
			id = Guid.Empty;
			deleted = false;
			inactive = false;
			descr = "";
			type = 0;
            keepHistory = false;
            allowNonlist = false;
            // histClearedOn defaults to the current time, and SaveHistory later compares this
            // value against the stored one.
            histClearedOn = DateTime.Now;
            vals = "";
		}
        /// <summary>
        /// Copies only the stored columns; history and lstitems stay null in the copy.
        /// </summary>
        public CusFldDefInfo GetCopy()
        {
            CusFldDefInfo info = new CusFldDefInfo();
            info.SetDefaults();
            info.name = name;
            info.id = id;
            info.deleted = deleted;
            info.inactive = inactive;
            info.descr = descr;
            info.type = type;
            info.keepHistory = keepHistory;
            info.allowNonlist = allowNonlist;
            info.histClearedOn = histClearedOn;
            info.vals = vals;
            return info;
        }
	}
	public class CusFldDefList : IObjList, IGridData
    {
        /// <summary>
        /// list holds the non-deleted definitions that were loaded or added, idlookup indexes the
        /// same objects by id, and visibleList is the filtered, sorted view that row indices refer
        /// to.
        /// </summary>
        private List<CusFldDefInfo> list;
        private List<CusFldDefInfo> visibleList;
        private Dictionary<Guid, CusFldDefInfo> idlookup;
        private List<LccDef> lcc;
        
        #region SQL strings
 

        public const string getItemSQL = "select name, id, deleted, inactive, descr, type, keepHistory, allowNonlist, histClearedOn, vals from tblCusFldDef where id='{0}'";
        /// <summary>
        /// The placeholders follow the column order of getItemSQL, so id is {1} even though it
        /// appears last, in the where clause.
        /// </summary>
        const string updateSQL = "update tblCusFldDef set name='{0}', deleted={2}, inactive={3}, descr='{4}', type={5}, keepHistory={6}, allowNonlist={7}, histClearedOn='{8}', vals='{9}' where id='{1}'";
        const string addSQL = "insert into tblCusFldDef (name, id, deleted, inactive, descr, type, keepHistory, allowNonlist, histClearedOn, vals) values ('{0}', '{1}', {2}, {3}, '{4}', {5}, {6}, {7}, '{8}', '{9}')";

        /// <summary>
        /// The nolock form reads without waiting on locks; readListSQLDefLockOpt is the same query
        /// with default locking.
        /// </summary>
        public const string readListSQL = "select name, id, deleted, inactive, descr, type, keepHistory, allowNonlist, histClearedOn, vals from tblCusFldDef with(nolock)";
        public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, type, keepHistory, allowNonlist, histClearedOn, vals from tblCusFldDef";

      
        #endregion

        /// <summary>
        /// The three fixed grid columns. Their positions 0, 1 and 2 are the column ids that
        /// CompareColumns and GetDefCellData use, and any index from cols.Count up is treated as a
        /// custom column.
        /// </summary>
        public static List<GridColumn> cols = new List<GridColumn> {	new GridColumn(){Title = "ct_name", type = ColumnType.CT_STRING, Width = 140, StringLength = 60},
																		new GridColumn(){Title = "ct_descr", type = ColumnType.CT_STRING, Width = 140, StringLength = 120},
																		new GridColumn(){Title = "ct_type", type = ColumnType.CT_STRING, Width = 140}
																	};
        /// <summary>
        /// Set by SetLlc to the fixed columns combined with the lcc columns; while it is null,
        /// GetColumns returns cols.
        /// </summary>
        private static List<GridColumn> AllCols;

		public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>()
		{
			new ObjFldInfo("name", "ct_name", 60, ObjFldType.str),
			new ObjFldInfo("id", "", 0, ObjFldType.id),	
			new ObjFldInfo("deleted", "", 0, ObjFldType.flag),
			new ObjFldInfo("inactive", "", 0, ObjFldType.flag),
			new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str),
			new ObjFldInfo("type", "ct_type", 0, ObjFldType.eint),
            new ObjFldInfo("keepHistory", "", 0, ObjFldType.flag),
            new ObjFldInfo("allowNonlist", "", 0, ObjFldType.flag),
            new ObjFldInfo("histClearedOn", "", 0, ObjFldType.datetime),
            new ObjFldInfo("vals", "", 0, ObjFldType.para)
		};

		public CusFldDefList()
		{
            // Builds histories after a company opens and saves them before it closes. Both
            // handlers read list, so CacheList must have filled it before these events fire.
            EngineEvents.OnCompanyOpen += new EngineStateChangeEvent(BuildHistoryStructure);
            EngineEvents.OnCompanyClosing += new EngineStateChangeEvent(SaveHistory);
		}

        public int GetCount()
        {
            return list.Count;
        }

        /// <summary>
        /// Always returns 0, so custom columns never change the sort order.
        /// </summary>
        public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending)
        {
            return 0;
        }

        /// <summary>
        /// Reads rows until it finds one it may return, skipping deleted rows unless includeDeleted
        /// is set, and returns null once the reader runs out. The columns must come in readListSQL
        /// order.
        /// </summary>
        public CusFldDefInfo GetFromReader(DbDataReader rs, bool includeDeleted)
		{
			while(rs.Read())
			{
				CusFldDefInfo info = new CusFldDefInfo();

				info.SetDefaults();
				info.name = (string)rs[0];
				info.id = (Guid)rs[1];
				info.deleted = (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.descr = (string)rs[4];
				info.type = (int)rs[5];
                info.keepHistory = (bool)rs[6];
                info.allowNonlist = (bool)rs[7];
                info.histClearedOn = (DateTime)rs[8];
                info.vals = (string)rs[9];
				if (includeDeleted || !info.deleted)
					return info;
			}
			return null;
		}

        /// <summary>
        /// Fills the given object instead of making a new one. On false, info still holds whatever
        /// the last row read left in it.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, CusFldDefInfo info, bool includeDeleted)
		{
			while(rs.Read())
			{
				info.SetDefaults();
				info.name = (string)rs[0];
				info.id = (Guid)rs[1];
				info.deleted = (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.descr = (string)rs[4];
				info.type = (int)rs[5];
                info.keepHistory = (bool)rs[6];
                info.allowNonlist = (bool)rs[7];
                info.histClearedOn = (DateTime)rs[8];
                info.vals = (string)rs[9];
				if (includeDeleted || !info.deleted)
					return true;
			}
			return false;
		}
        /// <summary>
        /// Returns the next row, deleted or not, or null at the end of the reader.
        /// </summary>
        public CusFldDefInfo GetFromReader(DbDataReader rs)
		{
            while (rs.Read())
			{
				CusFldDefInfo info = new CusFldDefInfo();

				info.SetDefaults();
				info.name = (string)rs[0];
				info.id = (Guid)rs[1];
				info.deleted = (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.descr = (string)rs[4];
				info.type = (int)rs[5];
	
                info.keepHistory = (bool)rs[6];
                info.allowNonlist = (bool)rs[7];
                info.histClearedOn = (DateTime)rs[8];
                info.vals = (string)rs[9];
				return info;
			}
			return null;
		}

        /// <summary>
        /// Reads one row straight from the table without consulting the cache; deleted rows are
        /// returned too, and an id with no row gives null.
        /// </summary>
        public CusFldDefInfo GetFromDatabase(Guid id)
		{
			CusFldDefInfo info = null;
            DbDataReader rs = DataBase.Reader(string.Format(getItemSQL, id));

			if (rs.Read())
			{
				info = new CusFldDefInfo();

				info.name = (string)rs[0];
				info.id = (Guid)rs[1];
				info.deleted = (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.descr = (string)rs[4];
				info.type = (int)rs[5];
                info.keepHistory = (bool)rs[6];
                info.allowNonlist = (bool)rs[7];
                info.histClearedOn = (DateTime)rs[8];
                info.vals = (string)rs[9];
			}			
            rs.Close();
			return info;
		}

        public Guid GetIdFromDatabase(string name)
        {
            // Quotes in the name are doubled for the SQL literal, and only non-deleted rows match.
            return DataBase.IdQuery("select id from tblCusFldDef where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(CusFldDefInfo info)
		{
			// Text values double their single quotes, flags become 1 or 0, and histClearedOn is
			// written in the yyyyMMdd HH:mm:ss.fff form, which keeps milliseconds.
			DataBase.NonQuery(string.Format(updateSQL, 
				info.name.Replace("'", "''"),
				info.id,
				info.deleted ? 1 : 0,
				info.inactive ? 1 : 0,
				info.descr.Replace("'", "''"),
				info.type,
                info.keepHistory ? 1 : 0,
                info.allowNonlist ? 1 : 0,
                info.histClearedOn.ToString("yyyyMMdd HH:mm:ss.fff"),
                info.vals.Replace("'", "''")
                ));
		}

		public void Create()
		{			
			// vals is ntext, so history and list-item text have no length limit like name and
			// descr do.
			DataBase.NonQuery("create table tblCusFldDef (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, type int NOT NULL" +
                ", keepHistory bit NOT NULL, allowNonlist bit NOT NULL, histClearedOn datetime NOT NULL, vals ntext NOT NULL)");
		}

		/// <summary>
		/// Searches visibleList rather than list, so the result is a row of the current view; -1
		/// means the id is not visible.
		/// </summary>
		public int Find(object id)
		{			
			Guid Id = (Guid)id;		

			for (int i = 0; i < visibleList.Count; i++)
			{
				if (visibleList[i].id == Id)
					return i;
			}
			return -1;
		}

		public object GetKey(int index)
		{
			return visibleList[index].id;
		}

		/// <summary>
		/// Rebuilds the caches from the table, ordered by inactive and then name, keeping only
		/// non-deleted rows. visibleList starts empty until an Enable method fills it, and history
		/// and lstitems stay null on the new objects until BuildHistoryStructure runs again.
		/// </summary>
		public void CacheList()
		{
			list = new List<CusFldDefInfo>();
			visibleList = new List<CusFldDefInfo>();
            idlookup = new Dictionary<Guid, CusFldDefInfo>();

            DbDataReader rs = DataBase.Reader(readListSQL + " order by inactive, name");

			while (rs.Read())
			{
				CusFldDefInfo info = new CusFldDefInfo();

				info.name = (string)rs[0];
				info.id = (Guid)rs[1];
				info.deleted = (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.descr = (string)rs[4];
				info.type = (int)rs[5];

                info.keepHistory = (bool)rs[6];
                info.allowNonlist = (bool)rs[7];
                info.histClearedOn = (DateTime)rs[8];
                info.vals = (string)rs[9];

                if (!info.deleted)
                {
                    list.Add(info);
                    idlookup[info.id] = info;
                }
			}
			rs.Close();
		}

		private void AddToBuffers(CusFldDefInfo info)
		{
			list.Add(info);
            idlookup[info.id] = info;
		}

		/// <summary>
		/// Checks the cache first. On a miss the row is read from the table and cached only if it
		/// is not deleted, but a deleted row is still returned to the caller.
		/// </summary>
		public object gcGet(Guid id)
		{
            if (idlookup.ContainsKey(id))
                return idlookup[id];
            CusFldDefInfo info = GetFromDatabase(id);
            if (info != null && !info.deleted)
                AddToBuffers(info);
			return info;
		}

		/// <summary>
		/// Always rereads the row and replaces the cached object or appends it, whether or not the
		/// row is deleted.
		/// </summary>
		public object gcGetDeep(Guid id)
		{
            CusFldDefInfo info = GetFromDatabase(id);
            if (info != null)
            {
                int index = FindIndex(info.id);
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
			for (int index = 0; index < list.Count; index++ )
			{
				if (list[index].id == id)
					return index;
			}
			return -1;
		}

		/// <summary>
		/// Only definitions already in list are saved; an id not found there is ignored and the
		/// table is left untouched.
		/// </summary>
		public void gcSet(object obj)
		{
			CusFldDefInfo info = obj as CusFldDefInfo;

			int index = FindIndex(info.id);
			if (index == -1) return;
            idlookup[info.id] = info;

			list[index] = info;
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Removes the definition from both caches and soft-deletes it by setting deleted and
		/// updating the row, so the row stays in the table. visibleList is not changed here.
		/// </summary>
		public void gcDel(object obj)
		{
			CusFldDefInfo info = obj as CusFldDefInfo;

			int index = FindIndex(info.id);
			if (index == -1) return;
            if (idlookup.ContainsKey(info.id))
                idlookup.Remove(info.id);

			list.RemoveAt(index);

			info.deleted = true;
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Changes the flag on the given object and on its row without any cache lookup; the view
		/// changes only when an Enable method rebuilds it.
		/// </summary>
		public void gcActiveInactive(bool inactive, object obj)
		{
			CusFldDefInfo info = obj as CusFldDefInfo;

			info.inactive = inactive;
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Assigns a new id, caches the definition and then inserts it. name, descr and vals must
		/// be non-null, because Replace is called on them.
		/// </summary>
		public void gcAdd(object obj)
		{
			CusFldDefInfo info = obj as CusFldDefInfo;

			info.id = Guid.NewGuid();
		
			AddToBuffers(info);

            DataBase.NonQuery(string.Format(addSQL, 
				info.name.Replace("'", "''"),
				info.id,
				info.deleted ? 1 : 0,
				info.inactive ? 1 : 0,
				info.descr.Replace("'", "''"),
				info.type,
                info.keepHistory ? 1 : 0,
                info.allowNonlist ? 1 : 0,
                info.histClearedOn.ToString("yyyyMMdd HH:mm:ss.fff"),
                info.vals.Replace("'", "''")
                ));
		}

        /// <summary>
        /// Same as the insert above, but with an id the caller chooses.
        /// </summary>
        public void gcAdd(object obj, Guid id)
		{
			CusFldDefInfo info = obj as CusFldDefInfo;

			info.id = id;
		
			AddToBuffers(info);

            DataBase.NonQuery(string.Format(addSQL, 
				info.name.Replace("'", "''"),
				info.id,
				info.deleted ? 1 : 0,
				info.inactive ? 1 : 0,
				info.descr.Replace("'", "''"),
				info.type,
                info.keepHistory ? 1 : 0,
                info.allowNonlist ? 1 : 0,
                info.histClearedOn.ToString("yyyyMMdd HH:mm:ss.fff"),
                info.vals.Replace("'", "''")
                ));
		}

        /// <summary>
        /// Inserts the row with the id it already has and leaves the caches untouched.
        /// </summary>
        public void gcAddToDB(object obj)
        {
            CusFldDefInfo info = obj as CusFldDefInfo;

            DataBase.NonQuery(string.Format(addSQL,
                 info.name.Replace("'", "''"),
                 info.id,
                 info.deleted ? 1 : 0,
                 info.inactive ? 1 : 0,
                 info.descr.Replace("'", "''"),
                 info.type,
                 info.keepHistory ? 1 : 0,
                 info.allowNonlist ? 1 : 0,
                 info.histClearedOn.ToString("yyyyMMdd HH:mm:ss.fff"),
                  info.vals.Replace("'", "''")
                 ));
        }

		/// <summary>
		/// The indices refer to positions in the current visibleList, so each call narrows the view
		/// further; indices {2,0} give a view of the old rows 2 and 0, in that order.
		/// </summary>
		public void EnableFilteredIndices(List<int> indices)
		{
			List<CusFldDefInfo> _visibleList = new List<CusFldDefInfo>();
			for (int i = 0; i < indices.Count; i++)
			{
				_visibleList.Add(visibleList[indices[i]]);
			}
			visibleList = _visibleList;
		}

		/// <summary>
		/// Rebuilds the view from list in its current order, leaving out inactive definitions
		/// unless showInactive is set. Several methods here call it with true, which throws away
		/// any filter or sort on the view.
		/// </summary>
		public void EnableAll(bool showInactive)
		{
			visibleList = new List<CusFldDefInfo>();

			// process the name list
			if (showInactive)
			{
				visibleList.AddRange(list);

			}
			else
			{
				for(int i = 0; i< list.Count; i++)
				{
					if (!list[i].inactive)
						visibleList.Add(list[i]);
				}
			}
		}

		public Type objType
		{
			get{ return typeof(CusFldDefInfo);}
		}
		public string ObjName
		{
			get { return "CusFldDef"; }
		}

        /// <summary>
        /// GetId(string) looks a definition up by name, ignoring case. So when strFind is the name
        /// of a visible definition, id is set and the whole view comes back. Otherwise id is
        /// Guid.Empty and the result is the rows whose name matches, or the whole view when the
        /// condition is empty.
        /// </summary>
        public IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
		{
			List<CusFldDefInfo> list = new List<CusFldDefInfo>();

			// step 1, can the string be a valid id
			id = GetId(strFind);
			if (id != Guid.Empty)
			{
				// then we have found it
				if (Find(id) != -1)
					return visibleList;
				id = Guid.Empty;
			}

			if (sc == null)
				sc = new ComboSearchCondition(strFind);

			if (sc.IsEmpty)
				return visibleList; // looking for all records

			foreach(CusFldDefInfo info in visibleList)
			{
				if (sc.IsMatch(info.name))
					list.Add(info);
			}
			return list;
		}

        public List<ObjFldInfo> FieldsInfo
        {
            get { return fldInfo; }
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
		/// inactive counts only the inactive rows within the view, so it is 0 after
		/// EnableAll(false).
		/// </summary>
		public void GetCounts(out int count, out int inactive)
		{
			count = visibleList.Count;
			inactive = 0;
			foreach(CusFldDefInfo info in visibleList)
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
		/// Searches all cached definitions, not just the view, comparing names after ToUpper;
		/// returns Guid.Empty when none match.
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
		/// An empty id gives an empty string and an id with no row gives &lt;&lt;ERROR&gt;&gt;. A
		/// deleted row still yields its name, because gcGet returns it without caching it.
		/// </summary>
		public string GetName(Guid id)
		{
			if (id == Guid.Empty)
				return "";
			CusFldDefInfo info = (CusFldDefInfo) gcGet(id);
			if (info == null)
				return "<<ERROR>>";
			return info.name;
		}
		public bool IsDeleted(Guid id)
		{
			if (id == Guid.Empty)
				return false;
			// Because this goes through gcGet, a deleted definition is found from the table rather
			// than the cache.
			CusFldDefInfo info = (CusFldDefInfo) gcGet(id);
			if (info == null)
				return false;
			if (info.deleted)
				return true;
			return false;
		}
		/// <summary>
		/// Both overloads set the static sort fields on CusFldDefInfo and sort visibleList in
		/// place. List.Sort is not stable, so rows that are equal on every key may change places.
		/// </summary>
		public void Sort(int[] sortCol, bool[] isDescending)
		{
			CusFldDefInfo.sortCol = sortCol;
			CusFldDefInfo.isDescending = isDescending;
			visibleList.Sort();
		}
		public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
		{
			CusFldDefInfo.sc = sc;
			CusFldDefInfo.sortCol = sortCol;
			CusFldDefInfo.isDescending = isDescending;
			visibleList.Sort();
		}
		public int GetCellAttrib(int row, int col)
		{
            int AttribRetVal = 0;
            if (col >= cols.Count)
            {
                AttribRetVal = GetCusCellAttrib(row, col);
            }
			// Attributes are bit flags: 8 for deleted, otherwise 2 for inactive, combined with any
			// custom-column attribute; an inactive row gives 2.
			return AttribRetVal | (visibleList[row].deleted ? 8 : visibleList[row].inactive ? 2 : 0);
		}
		/// <summary>
		/// Fixed columns let the custom hook answer first and fall back to the default text when it
		/// returns null. Since GetCusCellData returns null here, fixed columns show default text
		/// and custom columns show null.
		/// </summary>
		public object GetCellData(int row, int col)
		{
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

        public object GetDefCellData(int row, int col)
        {
            switch (col)
            {
                case 0:
                    return visibleList[row].name;
                case 1:
                    return visibleList[row].descr;
                case 2:
                    // The type is shown as its display name from ieCusFldType rather than as the
                    // number.
                    return ieCusFldType.GetName(visibleList[row].type);
                default:
                    return "";
            }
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
            return false;
        }

        public bool CanEdit(Guid id)
        {
            return true;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes made by callers change the cache.
        /// </summary>
        public List<CusFldDefInfo> gcGetList()
        {
            return list;
        }

        public List<CusFldDefInfo> List
        {
            get { return list; }
        }

        /// <summary>
        /// Only the all selection type rebuilds the view; any other type leaves visibleList as it
        /// was.
        /// </summary>
        public void Enable(SelectionCriteria sc)
        {
            if (sc.type == scType.all)
            {
                EnableAll(sc.ShowInactive);
                return;
            }
        }

        #region IDecGridData Members


        public int GetListCount()
        {
            return list.Count;
        }

        public object GetFromListAt(int index)
        {
            return list[index];
        }

        /// <summary>
        /// The indexer reads the view, while GetFromListAt reads the full list.
        /// </summary>
        public CusFldDefInfo this[int index]
        {
            get { return visibleList[index]; }
        }

        /// <summary>
        /// AllCols is static, so the combined columns built here are shared by all instances.
        /// </summary>
        public void SetLlc(List<LccDef> lcc)
        {
            this.lcc = lcc;
            AllCols = GridColumn.GetAllCols(cols, lcc);
        }

        public List<GridColumn> GetColumns()
        {
            return AllCols == null ? cols : AllCols;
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
        #endregion



        /// <summary>
        /// Builds one row per cached definition with edit and view checkboxes. Protected fields get
        /// neither, read-only fields get view only, and all others get both.
        /// </summary>
        public EditGridData GetDataForUserAccess(UserAccess ua)
        {
            EditGridData ret = new EditGridData();
            ret.Init(new List<GridColumn>(){ new GridColumn(){Title = "t_name", Width = 200, type = ColumnType.CT_STRING}, 
                               new GridColumn(){Title = "f_ua_edit", Width = 100, type = ColumnType.CT_CHECKBOX, IsEditable = true},
                               new GridColumn(){Title = "f_ua_view", Width = 100, type = ColumnType.CT_CHECKBOX, IsEditable = true}});

            for (int i = 0; i < list.Count; i++)
            {
                ret.BegingRow(list[i].id);
                ret.AddCell(list[i].name);

                // ProtectedCF is checked first, so a field that is in both sets counts as
                // protected.
                if (ua.ProtectedCF.Contains(list[i].id))
                {
                    ret.AddCell(false);
                    ret.AddCell(false);
                }
                else if (ua.ReadOnlyCF.Contains(list[i].id))
                {
                    ret.AddCell(false);
                    ret.AddCell(true);
                }
                else
                {
                    ret.AddCell(true);
                    ret.AddCell(true);
                }

                ret.EndRow();
            }
            return ret;
        }


        /// <summary>
        /// Only type 1 fields with keepHistory and a built history record the value, stamped with
        /// the current time. A definition that gcGet has to load from the table has no history, so
        /// nothing is recorded for it.
        /// </summary>
        public void AddHistory(Guid id, string val)
        {
            CusFldDefInfo info = (CusFldDefInfo)gcGet(id);
            if (info != null && info.type == 1 && info.keepHistory && info.history != null)
            {
                info.history.Add(val);
            }
        }

        /// <summary>
        /// Skipped in read-only mode. Each history field is merged only if the stored histClearedOn
        /// is within a second of the cached one, so a row whose histClearedOn has changed since
        /// loading keeps its stored vals.
        /// </summary>
        private void SaveHistory()
        {
            if (Company.ReadOnlyMode)
                return;
            EnableAll(true);
            for (int i = 0; i < visibleList.Count; i++)
            {
                if (visibleList[i].type == 1 && visibleList[i].keepHistory && visibleList[i].history != null)
                {
                    CFHistory h = visibleList[i].history;
                    DateTime dt = visibleList[i].histClearedOn;
                    if (Math.Abs((GetFromDatabase(visibleList[i].id).histClearedOn - dt).TotalSeconds) < 1)
                    {
                        // The row is reloaded and its stored vals parsed, then each cached entry
                        // is added on top, where Add overwrites the tics of a matching value.
                        // Stored a:10,b:20 plus cached a:30,c:5 gives "a:30|b:20|c:5", which gcSet
                        // writes back.
                        visibleList[i] = (CusFldDefInfo)gcGetDeep(visibleList[i].id);
                        visibleList[i].history = new CFHistory(visibleList[i].vals);
                        foreach (CFHistoryItem item in h.items)
                            visibleList[i].history.Add(item.val, item.tics);
                        visibleList[i].vals = visibleList[i].history.objtostr();
                        gcSet(visibleList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on company open over all cached definitions. Type 1 with keepHistory gets a history
        /// parsed from vals, type 5 gets a list of items parsed from vals, and every other
        /// definition has both cleared.
        /// </summary>
        private void BuildHistoryStructure()
        {
            EnableAll(true);
            for (int i = 0; i < visibleList.Count; i++)
            {
                if (visibleList[i].type == 1 && visibleList[i].keepHistory)
                {
                    visibleList[i].history = new CFHistory(visibleList[i].vals);
                    visibleList[i].lstitems = null;
                }
                else
                {
                    visibleList[i].history = null;
                    if (visibleList[i].type == 5)
                        visibleList[i].lstitems = new CFListItems(visibleList[i].vals);
                    else
                        visibleList[i].lstitems = null;
                }
            }
        }

        /// <summary>
        /// Shows, in list order and with inactive definitions included, only the definitions the
        /// current user may view that are used for the given source and voucher type.
        /// </summary>
        public void EnableForContextType(CFSrcType srctype, int vouType)
        {
            visibleList = new List<CusFldDefInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                if (OLManager.Users.access.CanViewCF(list[i].id) && OLManager.CFContexts.IsUsedInContext(list[i].id, srctype, vouType))
                    visibleList.Add(list[i]);
            }
        }

        /// <summary>
        /// Lists the definitions not already among the lcc entries of ContextType, filtered by view
        /// rights and context use. It calls EnableAll(true), so it resets the view as a side
        /// effect.
        /// </summary>
        public EditGridData GetLccGridData(int ContextType, List<LccDef> lcc, CFSrcType srctype, int vouType)
        { 
            EditGridData ed = new EditGridData();
            ed.Init(new List<GridColumn>(){ new GridColumn(){Title = "t_name", Width = 200, type = ColumnType.CT_STRING}, 
                                            new GridColumn(){Title = "ct_type", type = ColumnType.CT_STRING, Width = 140}});

            // Ids already placed for this context type; these definitions are left out of the
            // grid.
            HashSet<Guid> ctypes = new HashSet<Guid>();
            foreach (LccDef def in lcc)
            {
                if (def.type == ContextType)
                    ctypes.Add(def.id);
            }

            EnableAll(true);
            for (int i = 0; i < visibleList.Count; i++)
            {
                if (!ctypes.Contains(visibleList[i].id) && OLManager.Users.access.CanViewCF(visibleList[i].id) && OLManager.CFContexts.IsUsedInContext(OLManager.CusFldDefs.List[i].id, srctype, vouType))
                {
                    ed.BegingRow(visibleList[i].id);
                    ed.AddCell(visibleList[i].name);
                    ed.AddCell(ieCusFldType.GetName(visibleList[i].type));
                    ed.EndRow();
                }
            }
            return ed;
        }
    }
}
