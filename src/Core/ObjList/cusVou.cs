using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using GARTEVEX.Core;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
	#region Object class cusVouList
	public class cusVouList : IObjList, IGridData
	{
		#region SQL strings
		/// <summary>
		/// Positional placeholders are shared with updateSQL and addSQL. {1} is always the id, so
		/// the same argument list can be passed to string.Format for all three.
		/// </summary>
		public const string getItemSQL = "select name, id, deleted, inactive, descr, vouType, serId, def from tblcusVou where id='{0}'";
        /// <summary>
        /// Arguments go in the same order as addSQL: name, id, deleted, inactive, descr, vouType,
        /// serId, def. Gaps such as {1} appearing last only change where a value lands in the text.
        /// </summary>
        private const string updateSQL = "update tblcusVou set name='{0}', deleted={2}, inactive={3}, descr='{4}', vouType={5}, serId='{6}', def='{7}' where id='{1}'";
        private const string addSQL = "insert into tblcusVou (name, id, deleted, inactive, descr, vouType, serId, def) values ('{0}', '{1}', {2}, {3}, "
					+"'{4}', {5}, '{6}', '{7}')";
		/// <summary>
		/// Column order must match the reader indexes 0..7 used by every GetFromReader overload and
		/// by CacheList. This variant reads without taking shared locks.
		/// </summary>
		public const string readListSQL = "select name, id, deleted, inactive, descr, vouType, serId, def from tblcusVou with(nolock)";
		/// <summary>
		/// Same columns as readListSQL, but uses the default locking behaviour.
		/// </summary>
		public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, vouType, serId, def from tblcusVou";
		#endregion
		#region List Members
		// List of objects. It is the replica of the database contents.
		// The replication is initiated (CacheList) and commited (UpdateObject and AddObject) in this class
		List<cusVouInfo>						list;
		// Replica of items in list, after filtering using EnableFilteredIndices.
		// If visibilityControlMode == 1, then this must be != list, Refreh() must be called
		List<cusVouInfo>						visibleList;
		// hash lookup for speed, stores all elements of list in a map from id to the objecet
		Dictionary<Guid, cusVouInfo>			idlookup;
		#endregion

		// List of local contents collators
		List<LccDef> lcc;

		#region Grid support overrides
		// A list of columns and corrosponing property for the grid control support
		// Sort column ids: the grid's columns in order, and the hidden ones OLManager names.
		public enum enumCols
		{
			SearchRank = OLManager.search_rank,
			IsInUse = OLManager.hidden_col_inactive,
			Name = 0,
			Descr = 1,
			VouType = 2
		}

		public static List<GridColumn> cols = new List<GridColumn>
		{
			new GridColumn { Title = "ct_name",	type = ColumnType.CT_STRING,		Width = 140, StringLength = 60 },
			new GridColumn { Title = "ct_descr",		type = ColumnType.CT_STRING,		Width = 140, StringLength = 120 },
			new GridColumn { Title = "ct_vou_type",	type = ColumnType.CT_STRING,		Width = 140 },
		};
		// All columns including those of the local contents collators
		private static List<GridColumn> AllCols;
		#region ObjFldinfo
		/// <summary>
		/// Entries follow the table's column order, and string lengths match the nvarchar sizes in
		/// Create (60 and 120).
		/// </summary>
		public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>
		{
			new ObjFldInfo("name",	"ct_name", 60, ObjFldType.str),
			new ObjFldInfo("id", "", 0, ObjFldType.id),
			new ObjFldInfo("deleted", "", 0, ObjFldType.flag),
			new ObjFldInfo("inactive", "", 0, ObjFldType.flag),
			new ObjFldInfo("descr",	"ct_descr", 120, ObjFldType.str),
			new ObjFldInfo("vouType", "ct_vou_type", fldType:ObjFldType.eint),
			new ObjFldInfo("serId", "", 0, ObjFldType.objid, "vnumSer"),
			new ObjFldInfo("def", "", 0, ObjFldType.para)
		};
		#endregion
		/// <summary>
		/// Always reports equal, so custom columns never change sort order.
		/// </summary>
		public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending)
		{
			return 0;
		}

		/// <summary>
		/// Counts the whole cached list, not only the visible rows.
		/// </summary>
		public int GetCount()
		{
			return list.Count;
		}

		// Called by library routine to get an entry's cell attribute, derived class should return it
		private int GetCusCellAttrib(int row, int col)
		{
			return 0;	// indicates textual cell data
		}

		// Called by lib routine to get an entry's cell contents, should be overridden by derived class
		private object GetCusCellData(int row, int col)
		{
			return null;
		}
		#endregion

		#region Commands

		// This is called from prior to deleting the instance by the user
		// Returns true if the instance v can be deleted
		public bool CanDelete(Guid id, bool ShowError)
		{
			// Always false, so this check never allows a delete.
			return false;
		}

		// whether an instance can be edited
		public bool CanEdit(Guid id)
		{
			return true;
		}

		// Enable disable/show/hide instances from the list based on search criteria
		// Typically inactive entries are hidden by calling this method
		// The derived object may decide to implement this in its own way
		public void Enable(SelectionCriteria sc)
		{
			switch(sc.type)
			{
				case scType.all: EnableAll(sc.ShowInactive); break;
			}
		}

		public void FillAddVouList(EditGridData list, bool showInactive)
		{
			// Rebuilds visibleList first, which discards any filter installed by
			// EnableFilteredIndices.
			EnableAll(showInactive);
			for(int i=0; i<visibleList.Count; i++)
			{
				list.BegingRow(visibleList[i].id);
				list.AddCell(visibleList[i].name);
				list.AddCell(const_voutype.GetName(visibleList[i].vouType));
				list.EndRow();
			}
		}

		public VoucherType GetVoucherTypeFromGuid(Guid id)
		{
			// Linear scan of the cache; returns null when the id is not cached or was deleted.
			for(int i=0; i< list.Count; i++)
				if(list[i].id == id)
					return(new VoucherType(list[i].vouType, id));

			return null;
		}
		
		public void GetVnumSerUsage(Guid id, CSVList lst)
		{
			for(int i=0; i<list.Count; i++)
				if(list[i].serId == id)
					lst.Add(list[i].name);
		}

		public void GetVnumSerUsage(Guid id, List<VoucherType> lst)
		{
			for(int i=0; i<list.Count; i++)
				if(list[i].serId == id)
					lst.Add(new VoucherType(list[i].vouType, list[i].id));
		}

		public Guid GetVNumSerId(Guid id)
		{
			// gcGet returns null for an id found neither in the cache nor in the database, and
			// this line then throws.
			cusVouInfo info = (cusVouInfo) gcGet(id);
			return info.serId;
		}

		public string GetCommandName(string strid)
		{
			// Throws FormatException if strid is not a valid Guid string.
			Guid id = new Guid(strid);
			// Side effect: resets visibleList to every cached type, inactive ones included.
			EnableAll(true);
			for(int i=0; i<visibleList.Count; i++)
				if(visibleList[i].id == id)
					return "Add " + visibleList[i].name + " voucher";
			return "Add voucher";
		}

		#endregion

		// Call this to get reference to the entire list and do whatever you need
		// to do with it.
		// IMPORTANT: You should NOT MODIFY list.
		public List<cusVouInfo> gcGetList()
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

		public cusVouInfo this[int index]
		{
			get {return visibleList[index];}
		}

		#region DM supports

		public void SetLlc (List<LccDef> lcc)
		{
			this.lcc = lcc;
			AllCols = GridColumn.GetAllCols(cols, lcc);
		}

		#region Grid support overrides

		// Called by LgGridControl to get the grid meta data
		public List<GridColumn> GetColumns()
		{
			return AllCols == null ? cols : AllCols;
		}

		#region Error and Warning
		// Called by LgGridControl to get entry specific error and warning
		public string GetRowError(int row) { return null; }
		public string GetRowWarning(int row) { return null; }

		// Called by LgGridControl to get entry specific error and warning message args
		// Returns null if the message has no parameters
		public object[] GetRowErrorArgs(int row) { return null; }
		public object[] GetRowWarningArgs(int row) { return null; }
		#endregion

		// figures out footer data, but clients also have option to query LgGridControl directly for it
		public object GetFooterData(int row, int col)
		{
			return null;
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
					return const_voutype.GetName(visibleList[row].vouType);
			}
			return string.Empty;
		}
		public object GetCellData(int row, int col)
		{
			if (col >= cols.Count)
				return GetCusCellData(row, col);
			object obj = GetCusCellData(row, col);
			if (obj == null)
				obj = GetDefCellData(row, col);
			return obj;
		}

		#endregion
		#endregion

		#region Database-centric methods
		// IMPORTANT: if you add non-null-able column you must fill in the default implementation of
		// GetFromReader(SqlCeDataReader rs) -OR- Create(SqlCeConnection cn) -OR- UpdateObject(SqlCeConnection cn)
		// IMPORTANT: make sure the number columns are consistent in all the reading methods (IncludeDeleted 
		// and the rest)

		public cusVouInfo GetFromReader(DbDataReader rs, bool includeDeleted)
		{
			// Skips deleted rows unless includeDeleted is set and returns the first accepted row.
			// The reader stays positioned after it, so repeated calls walk the result set; null is
			// returned once it is exhausted.
			while(rs.Read())
			{
				cusVouInfo obj = new cusVouInfo();
				obj.SetDefaults();
				obj.name	= (string)rs[0];
				obj.id	= (Guid)rs[1];
				obj.deleted	= (bool)rs[2];
				obj.inactive	= (bool)rs[3];
				obj.descr	= (string)rs[4];
				obj.vouType	= (int)rs[5];
				obj.serId	= (Guid) rs[6];
				obj.def		= (string) rs[7];
				if(includeDeleted || !obj.deleted)
					return obj;
			}
			return null;
		}
		
		/// <summary>
		/// Same as above but fills the caller's instance. A false result can leave info holding a
		/// skipped deleted row's values.
		/// </summary>
		public bool GetFromReader(DbDataReader rs, cusVouInfo info, bool includeDeleted)
		{
			while(rs.Read())
			{
				info.SetDefaults();
				info.name	= (string)rs[0];
				info.id	= (Guid)rs[1];
				info.deleted	= (bool)rs[2];
				info.inactive	= (bool)rs[3];
				info.descr	= (string)rs[4];
				info.vouType	= (int)rs[5];
				info.serId	= (Guid) rs[6];
				info.def	= (string) rs[7];
				if(includeDeleted || !info.deleted)
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// No deleted filtering: returns the next row as is, or null at the end.
		/// </summary>
		public cusVouInfo GetFromReader(DbDataReader rs)
		{
			while(rs.Read())
			{
				cusVouInfo obj = new cusVouInfo();
				obj.SetDefaults();
				obj.name	= (string)rs[0];
				obj.id	= (Guid)rs[1];
				obj.deleted	= (bool)rs[2];
				obj.inactive	= (bool)rs[3];
				obj.descr	= (string)rs[4];
				obj.vouType	= (int)rs[5];
				obj.serId	= (Guid) rs[6];			
				obj.def		= (string) rs[7];
				return obj;
			}
			return null;
		}

		// de-serializer from database at specific id
		public cusVouInfo GetFromDatabase(Guid id)
		{
			// The id is formatted into the SQL text. The caller closes nothing, because rs is
			// closed here.
			DbDataReader rs = DataBase.Reader(string.Format(getItemSQL, id));
			cusVouInfo obj=null;
			if(rs.Read())
			{
				// SetDefaults is not called; every column is NOT NULL, so all fields are assigned.
				// Deleted rows are returned too.
				obj = new cusVouInfo();
				obj.name	= (string)rs[0];
				obj.id	= (Guid)rs[1];
				obj.deleted	= (bool)rs[2];
				obj.inactive	= (bool)rs[3];
				obj.descr	= (string)rs[4];
				obj.vouType	= (int)rs[5];
				obj.serId	= (Guid) rs[6];
				obj.def		= (string) rs[7];
			}
			rs.Close();
			return obj;
		}

		public Guid GetIdFromDatabase(string name)
		{
			// Quotes are doubled so a name containing ' stays inside the literal. Deleted rows are
			// excluded, so only a live type's id is found; Guid.Empty comes back per IdQuery when
			// nothing matches.
			return DataBase.IdQuery("select id from tblcusVou where name='" + name.Replace("'", "''") + "' and deleted=0");
		}

		// serializer to database at specified id
		public void UpdateDatabaseRecord(cusVouInfo info)
		{
			// Rewrites every column, not just the changed one. Quotes in name, descr and def are
			// doubled for the SQL literal.
			DataBase.NonQuery(string.Format(updateSQL, 
				info.name.Replace("'", "''"), 
				info.id, 
				info.deleted ? 1 : 0, 
				info.inactive ? 1 : 0, 
				info.descr.Replace("'", "''"), 
				info.vouType, 
				info.serId,
				info.def.Replace("'", "''")));
		}

		// Create the underlying database table (this is called only when the database is created)
		public void Create()
		{
			// def is ntext because it holds the serialized CusVouDet, which can exceed nvarchar
			// limits.
			DataBase.NonQuery("create table tblcusVou (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, vouType int NOT NULL, serId uniqueidentifier NOT NULL, def ntext NOT NULL)");
			// NOTE: if you add non-null-able column you must fill in the default implementation of
			// GetFromReader(SqlCeDataReader rs) -OR- Create(SqlCeConnection cn) -OR- UpdateObject(SqlCeConnection cn)
		}

		#endregion
		#region AOSupports
		public int Find(object id)
		{
			Guid key = (Guid)id;
			for (int i = 0; i < visibleList.Count; i++)
				if(visibleList[i].id == key)
					return i;
			return -1;
		}

		public object GetKey(int index)
		{
			return visibleList[index].id;
		}
		#endregion

		#region Cache operations

		// Cache list
		public void CacheList()
		{
			// All three buffers are replaced, so references obtained earlier from gcGetList or the
			// indexer no longer track the cache.
			list = new List<cusVouInfo>();
			visibleList = new List<cusVouInfo>();
			idlookup = new Dictionary<Guid, cusVouInfo>();
			// Sort order puts active types first, each group sorted by name. visibleList stays
			// empty until EnableAll or Enable is called.
			DbDataReader rs = DataBase.Reader("select name, id, deleted, inactive, descr, vouType, serId, def from tblcusVou with(nolock) order by inactive, name");
			while(rs.Read())
			{
				cusVouInfo obj = new cusVouInfo();
				obj.name = (string)rs[0];
				obj.id = (Guid)rs[1];
				obj.deleted = (bool)rs[2];
				obj.inactive = (bool)rs[3];
				obj.descr = (string)rs[4];
				obj.vouType = (int)rs[5];
				obj.serId = (Guid)rs[6];
				obj.def = (string)rs[7];
				// Keeps soft-deleted rows out of list and idlookup, which every lookup here relies
				// on.
				if (!obj.deleted) // check this deleted, let it always remain, NEVER remove this line
				{
					list.Add(obj);							// goes into the master list
					idlookup[obj.id] = obj;					// inserted into map, key is id
				}
			}
			rs.Close();
		}

		private void AddToBuffers(cusVouInfo info)
		{
			list.Add(info);
			idlookup[info.id] = info;
		}

		// Get pointer to the instance of Id
		public object gcGet(Guid id)
		{
			// On a cache miss it falls back to the database. A deleted record is returned but not
			// cached, which lets IsDeleted and GetName still resolve it.
			if (idlookup.ContainsKey(id))
				return idlookup[id];
			// if not in the buffer read from disk
			{
				cusVouInfo info = GetFromDatabase(id);			
				if(info != null && !info.deleted)
					AddToBuffers(info);
				return info;
			}
		}

		// Gets the deep copy of the object with this id, note that changes made to this object would not
		// be tracked
		public object gcGetDeep(Guid id)
		{
			// Always rereads from the database and replaces any cached entry at the same position,
			// so list order is kept.
			cusVouInfo info = GetFromDatabase(id);			
			if(info != null)
			{
				// for some reason the buffer seems to contain null values, so quick fix
				Int32 tpos = FindIndex(info.id);
				if(tpos == -1)
					list.Add(info);
				else
					list[tpos] = info;
				idlookup[info.id] = info;
			}
			return info;
		}

		private int FindIndex(Guid id)
		{
			for (int i = 0; i < list.Count; i++)
				if(list[i].id == id)
					return i;
			return -1;
		}

		// Set data
		public void gcSet(Object obj)
		{
			{
				cusVouInfo info = obj as cusVouInfo;
				// see comment in gcGetDeep function
				Int32 tpos = FindIndex(info.id);
				if(tpos == -1)
					return;
				// The map and the list must point to the same instance, so both are replaced
				// together.
				idlookup[info.id] = info;		// reinserted based on id
				list[tpos] = info;					// reinserted with same index
				UpdateDatabaseRecord(info);	// need to update database we are in database centric mode
			}
		}

		// Deletes the data
		public void gcDel (object obj)
		{
			{
				cusVouInfo info = obj as cusVouInfo;
				// see comment in gcGetDeep function
				Int32 tpos = FindIndex(info.id);
				if(tpos == -1)
					return;
				if (idlookup.ContainsKey(info.id))
					idlookup.Remove(info.id);	// remove from map
				// visibleList is not touched, so it still shows the row until it is rebuilt.
				list.RemoveAt(tpos);			// remove from master list
				// Soft delete: the row stays in the table with deleted=1, which CacheList and
				// GetIdFromDatabase skip.
				info.deleted = true;
				UpdateDatabaseRecord(info);	// need to update database we are in database centric mode
			}
		}

		// active/inactive

		public void gcActiveInactive (bool inactive, object obj)
		{
			// Only the flag and the database change. List position and visibility stay as they are
			// until EnableAll runs again.
			cusVouInfo info = obj as cusVouInfo;
			info.inactive = inactive;
			UpdateDatabaseRecord(info);
		}

		// insert new, does not need to check if it was already there
		public void gcAdd(object obj)
		{
			cusVouInfo info = obj as cusVouInfo;
			// Any id already on the object is overwritten.
			info.id = Guid.NewGuid();	// from now on this data HAS to be identified by this id
			// The cache is updated before the insert, so an insert that throws leaves the entry
			// cached but not stored.
			AddToBuffers(info);
			DataBase.NonQuery(string.Format(addSQL, 
				info.name.Replace("'", "''"), 
				info.id, 
				info.deleted ? 1 : 0, 
				info.inactive ? 1 : 0, 
				info.descr.Replace("'", "''"), 
				info.vouType, 
				info.serId,
				info.def.Replace("'", "''")));
        }

        // insert new, does not need to check if it was already there, id shoud have been set 
        // by the caller already; IT SHOULD BE PREDEFINED
		public void gcAdd(object obj, Guid id)
		{
			cusVouInfo info = obj as cusVouInfo;
			// The caller's id is used as is. A duplicate id produces a second row and replaces the
			// cached entry in idlookup.
			info.id = id;	// the provided id has to be identified by this id, id should has been set
			AddToBuffers(info);
			DataBase.NonQuery(string.Format(addSQL, 
				info.name.Replace("'", "''"), 
				info.id, 
				info.deleted ? 1 : 0, 
				info.inactive ? 1 : 0, 
				info.descr.Replace("'", "''"), 
				info.vouType,
				info.serId,
				info.def.Replace("'", "''")));
		}

		/// <summary>
		/// Writes the row with its existing id and leaves the cache untouched.
		/// </summary>
		public void gcAddToDB(object obj)
		{
			cusVouInfo info = obj as cusVouInfo;
			DataBase.NonQuery(string.Format(addSQL, 
				info.name.Replace("'", "''"), 
				info.id, 
				info.deleted ? 1 : 0, 
				info.inactive ? 1 : 0, 
				info.descr.Replace("'", "''"), 
				info.vouType,
				info.serId,
				info.def.Replace("'", "''")));
		}
		#endregion

		// Enables a subset of the total set of objects. ile. install a filter.
		// IMPORTANT: make sure unfiltered list is saved at all times
		public void EnableFilteredIndices(List<int> indices)
		{
			// Indices refer to the current visibleList, so successive filters narrow each other.
			// list is never changed here. For example, with visibleList [A,B,C] and indices [2,0],
			// the result is [C,A].
			List<cusVouInfo> al = new List<cusVouInfo>();
			for (int i = 0; i < indices.Count; i++)
				al.Add(visibleList[indices[i]]);
			visibleList = al;
		}

		public void EnableAll(bool showInactive)
		{
			visibleList = new List<cusVouInfo>();
			// showInactive=false keeps only entries whose inactive flag is false, in cache order.
			if (showInactive)
				visibleList.AddRange(list);
			else
				for (int i = 0; i < list.Count; i++)
					if (!list[i].inactive)
						visibleList.Add(list[i]);
		}

		// Gets the type of the instances contained int her
		public System.Type objType {
			get {return typeof(cusVouInfo);}
		}

		// Gets the name of the instance
		public string ObjName {
			get {return "cusVou";}
		}

		public IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
		{
			List<cusVouInfo> matchingList = new List<cusVouInfo>();
			// An exact name match that is currently visible returns the whole visible list with id
			// set. A match that is hidden resets id to Guid.Empty and falls through to the search.
			id = GetId(strFind);
			if (id != Guid.Empty)
			{
				if (Find(id) != -1)
					return visibleList;
				else
					id = Guid.Empty;
			}
			if(sc == null)
				sc = new ComboSearchCondition(strFind);
			// An empty condition returns every visible row.
			if (sc.IsEmpty)
				return visibleList;
			foreach (cusVouInfo info in visibleList)
			{
				if (sc.IsMatch(info.name))
					matchingList.Add(info);
			}
			return matchingList;
		}

		public List<ObjFldInfo> FieldsInfo { get { return fldInfo; } }

		public int GetVisibleCount()
		{
			return visibleList.Count;
		}

		// Return the tag associated with the row.
		public string GetTag(int row)
		{
			return "";
		}

		// Used by the statistics button
		public void GetCounts(out int count, out int inactive)
		{
			// Counts only visible rows, so inactive is 0 whenever inactive rows are hidden.
			count = visibleList.Count;
			inactive = 0;
			foreach (cusVouInfo info in visibleList)
				if (info.inactive)
					++ inactive;
		}

		// get id of the row
		public Guid GetId(int row)
		{
			return visibleList[row].id;
		}

		public int GetIntId(int row)
		{
			// Types have no integer ids; -1 always.
			return -1;
		}

		// get Row id when specific attribute is not known
		public Guid GetId(string name)
		{
			// Case-insensitive comparison over all cached types, visible or not. The first match
			// in cache order wins.
			for (int i = 0; i < list.Count; i++)
				if (list[i].name.ToUpper() == name.ToUpper())
					return list[i].id;
			return Guid.Empty;
		}

		// get Row name when id is known
		public string GetName(Guid id)
		{
			if (id == Guid.Empty)
				return "";
			cusVouInfo obj = (cusVouInfo)gcGet(id);

			// An id unknown to both cache and database shows as "<<ERROR>>".
			if (obj == null) return "<<ERROR>>";
			return obj.name;
		}

		public bool IsDeleted(Guid id)
		{
			if (id == Guid.Empty)
				return false;
			cusVouInfo obj = (cusVouInfo)gcGet(id);
			if (obj == null) return false;
			if (obj.deleted) return true;
			return false;
		}

		public void Sort(int[] sortCol, bool[] isDescending)
		{
			// Sort settings are static on cusVouInfo, so they are shared by every list instance
			// and must be set just before Sort.
			cusVouInfo.sortCol = sortCol;
			cusVouInfo.isDescending = isDescending;
			visibleList.Sort();
		}
		public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
		{
			cusVouInfo.sc = sc;
			cusVouInfo.sortCol = sortCol;
			cusVouInfo.isDescending = isDescending;
			visibleList.Sort();
		}

		#region Data management support
		public int GetCellAttrib(int row, int col)
		{
			int retVal = 0;
			if (col >= cols.Count)
				retVal = GetCusCellAttrib(row, col);

			// Attribute bits: 8 for deleted takes precedence over 2 for inactive. A deleted and
			// inactive row yields 8; an inactive one yields 2.
			return retVal | (visibleList[row].deleted ? 8 : 
				(visibleList[row].inactive ? 2 : 0));
		}

		#endregion
	}

	public class CusVouDet
	{
		public CusVouDetAcc cvdAcc;
		public CusVouDetInv cvdInv;
		
		/// <summary>
		/// Used only by deserialization, where absent tags leave both parts null.
		/// </summary>
		private CusVouDet()
		{
			cvdAcc = null;
			cvdInv = null;
		}
		/// <summary>
		/// Only one part is created, depending on the kind. Kinds other than norm, sale and purc
		/// leave both null.
		/// </summary>
		public CusVouDet(int vouType)
		{
			if(VouDef.def[vouType].kind == VouKind.acc)
			{
				cvdAcc = new CusVouDetAcc();
				cvdInv = null;
			}
			if(VouDef.def[vouType].kind == VouKind.sale || VouDef.def[vouType].kind == VouKind.purc)
			{
				cvdAcc = null;
				cvdInv = new CusVouDetInv();
			}
		}

		/// <summary>
		/// Unknown tags are ignored, and reading stops at the end marker.
		/// </summary>
		public static CusVouDet strtoobj(string str)
		{
			DeSerializer d = new DeSerializer(str);
			CusVouDet cvd = new CusVouDet();
			while(d.GetNext())
			{
				if(d.IsEnd) break;
				switch(d.Tag)
				{
				case "cvdAcc":
					cvd.cvdAcc = CusVouDetAcc.strtoobj(d.StrVal);
					break;
				case "cvdInv":
					cvd.cvdInv = CusVouDetInv.strtoobj(d.StrVal);
					break;
				}
			}
			return cvd;
		}

		public string objtostr()
		{
			Serializer s = new Serializer();
			// Null parts are omitted, so strtoobj rebuilds them as null.
			if(cvdAcc != null)
				s.Add("cvdAcc", cvdAcc.objtostr());
			if(cvdInv != null)
				s.Add("cvdInv", cvdInv.objtostr());
			return s.GetString();
		}

		/// <summary>
		/// The account part takes precedence. If both parts are null, the access to cvdInv throws.
		/// </summary>
		internal List<Guid> GetVouCFHidden()
		{
			if(cvdAcc != null)
				return cvdAcc.hiddenCFVou;
			return cvdInv.hiddenCFVou;
		}

		internal List<Guid> GetCrCFHidden()
		{
			if(cvdAcc != null)
				return cvdAcc.hiddenCFCr;
			return cvdInv.hiddenCFCr;
		}

		internal List<Guid> GetDrCFHidden()
		{
			if(cvdAcc != null)
				return cvdAcc.hiddenCFDr;
			return cvdInv.hiddenCFDr;
		}
	}

	public class CusVouDetAcc
	{
		public bool isRestrictAcc;
		public GroupSet drRistrictFirst, crRistrictFirst, drRistrictRest, crRistrictRest;
		public List<Guid> hiddenCFVou;
		public List<Guid> hiddenCFDr;
		public List<Guid> hiddenCFCr;
		
		public CusVouDetAcc()
		{
			drRistrictFirst = new GroupSet();
			crRistrictFirst = new GroupSet();
			drRistrictRest = new GroupSet();
			crRistrictRest = new GroupSet();
			hiddenCFVou = new List<Guid>();
			hiddenCFDr = new List<Guid>();
			hiddenCFCr = new List<Guid>();
		}
		/// <summary>
		/// Each hidden tag adds one Guid, so repeated tags rebuild the list in order.
		/// </summary>
		public static CusVouDetAcc strtoobj(string str)
		{
			DeSerializer d = new DeSerializer(str);
			CusVouDetAcc cvd = new CusVouDetAcc();
			while(d.GetNext())
			{
				if(d.IsEnd) break;
				switch(d.Tag)
				{
				case "isRestrictAcc":
					cvd.isRestrictAcc = d.BoolVal;
					break;
				case "drRistrictFirst":
					cvd.drRistrictFirst = GroupSet.strtoobj(d.StrVal);
					break;
				case "crRistrictFirst":
					cvd.crRistrictFirst = GroupSet.strtoobj(d.StrVal);
					break;
				case "drRistrictRest":
					cvd.drRistrictRest = GroupSet.strtoobj(d.StrVal);
					break;
				case "crRistrictRest":
					cvd.crRistrictRest = GroupSet.strtoobj(d.StrVal);
					break;
				case "hiddenCFVou":
					cvd.hiddenCFVou.Add(d.GuidVal);
					break;
				case "hiddenCFDr":
					cvd.hiddenCFDr.Add(d.GuidVal);
					break;
				case "hiddenCFCr":
					cvd.hiddenCFCr.Add(d.GuidVal);
					break;
				}
			}
			return cvd;
		}

		public string objtostr()
		{
			Serializer s = new Serializer();
			s.Add("isRestrictAcc", isRestrictAcc);
			s.Add("drRistrictFirst", drRistrictFirst.objtostr());
			s.Add("crRistrictFirst", crRistrictFirst.objtostr());
			s.Add("drRistrictRest", drRistrictRest.objtostr());
			s.Add("crRistrictRest", crRistrictRest.objtostr());
			// One entry per Guid under the same tag, which strtoobj reads back one at a time.
			foreach(Guid guid in hiddenCFVou)
				s.Add("hiddenCFVou", guid);
			foreach(Guid guid in hiddenCFDr)
				s.Add("hiddenCFDr", guid);
			foreach(Guid guid in hiddenCFCr)
				s.Add("hiddenCFCr", guid);
			return s.GetString();
		}
	}

	public class CusVouDetInv
	{
		public bool isRestrictParty;
		public GroupSet partyRistrict;
		public bool isRestrictItem;
		public IGroupSet itemRistrict;
		public List<Guid> hiddenCFVou;
		public List<Guid> hiddenCFDr;
		public List<Guid> hiddenCFCr;
		public List<Guid> hiddenCFItem;
		/// <summary>
		/// All members start non-null, so objtostr can serialize them without checks.
		/// </summary>
		public CusVouDetInv()
		{
			partyRistrict = new GroupSet();
			itemRistrict = new IGroupSet();
			hiddenCFVou = new List<Guid>();
			hiddenCFDr = new List<Guid>();
			hiddenCFCr = new List<Guid>();
			hiddenCFItem = new List<Guid>();
		}
		public static CusVouDetInv strtoobj(string str)
		{
			DeSerializer d = new DeSerializer(str);
			CusVouDetInv cvd = new CusVouDetInv();
			while(d.GetNext())
			{
				if(d.IsEnd) break;
				switch(d.Tag)
				{
				case "isRestrictParty":
					cvd.isRestrictParty = d.BoolVal;
					break;
				case "partyRistrict":
					cvd.partyRistrict = GroupSet.strtoobj(d.StrVal);
					break;
				case "isRestrictItem":
					cvd.isRestrictItem = d.BoolVal;
					break;
				case "itemRistrict":
					cvd.itemRistrict = IGroupSet.strtoobj(d.StrVal);
					break;
				case "hiddenCFVou":
					cvd.hiddenCFVou.Add(d.GuidVal);
					break;
				case "hiddenCFDr":
					cvd.hiddenCFDr.Add(d.GuidVal);
					break;
				case "hiddenCFCr":
					cvd.hiddenCFCr.Add(d.GuidVal);
					break;
				case "hiddenCFItem":
					cvd.hiddenCFItem.Add(d.GuidVal);
					break;
				}
			}
			return cvd;
		}

		public string objtostr()
		{
			Serializer s = new Serializer();
			s.Add("isRestrictParty", isRestrictParty);
			s.Add("partyRistrict", partyRistrict.objtostr());
			s.Add("isRestrictItem", isRestrictItem);
			s.Add("itemRistrict", itemRistrict.objtostr());
			foreach(Guid guid in hiddenCFVou)
				s.Add("hiddenCFVou", guid);
			foreach(Guid guid in hiddenCFDr)
				s.Add("hiddenCFDr", guid);
			foreach(Guid guid in hiddenCFCr)
				s.Add("hiddenCFCr", guid);
			foreach(Guid guid in hiddenCFItem)
				s.Add("hiddenCFItem", guid);
			return s.GetString();
		}
	}
}
#endregion
