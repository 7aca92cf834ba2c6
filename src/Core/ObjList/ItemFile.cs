/*
 * Keeps item master records (ItemInfo) and a store of opening quantity and value per item and
 * godown (ItemOpQtyList with ItemOpQtyInfo rows in tblItemOpQty). ItemOpQtyList reads rows through
 * DataBase readers into a cached list and an id dictionary. Grid calls index into a separate
 * visibleList, which EnableAll or EnableFilteredIndices rebuilds. Sorting passes its settings
 * through static fields on the info classes before List.Sort calls CompareTo. CacheList must run
 * before any list-based call, because list, visibleList and idlookup start out null. Writes go out
 * as formatted SQL strings, and each write also updates the cache where it applies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Data.SqlServerCe;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
	#region ItemInfo Class...
	/// <summary>
	/// One item record that the item grid can sort. CompareTo reads the static sortCol,
	/// isDescending and sc fields, so these must be assigned before ItemInfo objects are sorted.
	/// </summary>
	public class ItemInfo : System.IComparable
	{
		public ItemInfo()
		{
		}

		public string name;   
		public Guid id;	
		public bool deleted;					
		public bool inactive; 
		public DateTime createdon; 
		public Guid createdby; 
		public DateTime editon;  
		public Guid editdby;   
		public string descr;   
		public int voucount;   
		public Guid parent;
		public string note;	
		public string prUnit;
		public Guid defSaleUnit;
		public Guid defPurcUnit;
		public Int32 puDigits;
		public string code;
		public decimal minQty;
		public decimal maxQty;
		public Int32 itemType;
		// GST...
		public Guid taxCat;
		public string hsnSac;
		public string prName; // 12-Jan-16 PrintName for item
		public bool isServiceItem;
		public bool gstApplicable;
		public string uqc;
		public decimal uqcratio;
		// GST over...
		public bool useBatches;
		public bool noAffectInv;
		public decimal cmpt_op;
		public decimal cmpt_cr;
		public decimal cmpt_dr;
		public decimal cmpt_cl;
		public decimal cmpt_amt;
		public decimal cmpt_clVal;

		/// <summary>
		/// Sort settings shared by every ItemInfo. sortCol lists column ids in priority order and
		/// ends at a -1 entry or after GridColumn.nMaxCols entries. isDescending runs parallel to
		/// it, and sc ranks names for column -4.
		/// </summary>
		public static int[] sortCol;
		public static bool[] isDescending;
		public static ComboSearchCondition sc;

		/// <summary>
		/// Tries each sort key in turn until one of them tells the two objects apart. With sortCol
		/// {0, 4, -1}, names are compared first, codes only when the names are equal, and the -1
		/// ends the loop.
		/// </summary>
		public int CompareTo(object obj)
		{
			ItemInfo info = obj as ItemInfo;

			int ret = 0;

			for (int i = 0; ret == 0 && i < GridColumn.nMaxCols; i++)
			{
				if (sortCol[i] == -1) break;
				ret = CompareColumns(info, sortCol[i], isDescending[i]);
			}
			return ret;
		}

		/// <summary>
		/// Ids at or past ItemList.cols.Count are custom columns. They go to CompareCustomColumns,
		/// shifted so that the first custom column becomes 0. Descending order is produced by
		/// swapping the operands rather than negating the result, and ids not listed here compare
		/// as equal.
		/// </summary>
		private int CompareColumns(ItemInfo info, int colId, bool isDescending)
			{
				if (colId >= ItemList.cols.Count)
					return OLManager.Items.CompareCustomColumns(id, info.id, colId - ItemList.cols.Count, isDescending);

				if (isDescending)
					switch(colId)
					{
						// Orders by search-rank of the names. With no condition, or an empty one,
						// every pair counts as equal, so earlier or later keys decide the order.
						case -4:
							if (sc == null || sc.IsEmpty) return 0;
							int infoItemRank = sc.GetRank(info.name);
							return infoItemRank.CompareTo(sc.GetRank(name));
						case -2: 
							return info.inactive.CompareTo(inactive);
						case 0: 
							return info.name.CompareTo(name);
						case 1: 
							return info.descr.CompareTo(descr);
						// Compares group display names looked up through the "igroup" list, so
						// groups sort by name and not by Guid.
						case 2:
							return OLManager.GetObjList("igroup").GetName(info.parent).CompareTo(
								OLManager.GetObjList("igroup").GetName(parent));
						case 3:
							return info.prUnit.CompareTo(prUnit);
						case 4:
							return info.code.CompareTo(code);
						case 5:
							return info.itemType.CompareTo(itemType);
						case 6:
							return info.hsnSac.CompareTo(hsnSac);
						case 7:
							return info.prName.CompareTo(prName);
						case 8:
							return info.isServiceItem.CompareTo(isServiceItem);
						case 9:
							return info.uqc.CompareTo(uqc);
						case 10:
							return info.uqcratio.CompareTo(uqcratio);
					}

				// Ascending comparisons, also reached by descending ids that the switch above does
				// not handle; those find no case here either and return 0.
				switch(colId)
				{
					case -4:
						if (sc == null || sc.IsEmpty) return 0;
						int itemRank = sc.GetRank(name);
						return itemRank.CompareTo(sc.GetRank(info.name));
					case -2: 
						return inactive.CompareTo(info.inactive);
					case 0: 
						return name.CompareTo(info.name);
					case 1: 
						return descr.CompareTo(info.descr);
					case 2:
						return OLManager.GetObjList("igroup").GetName(parent).CompareTo(
							OLManager.GetObjList("igroup").GetName(info.parent));
					case 3:
						return prUnit.CompareTo(info.prUnit);
					case 4:
						return code.CompareTo(info.code);
					case 5:
						return itemType.CompareTo(info.itemType);
					case 6:
						return hsnSac.CompareTo(info.hsnSac);
					case 7:
						return prName.CompareTo(info.prName);
					case 8:
						return isServiceItem.CompareTo(info.isServiceItem);
					case 9:
						return uqc.CompareTo(info.uqc);
					case 10:
						return uqcratio.CompareTo(info.uqcratio);
				}
				
				return 0;
			}

		public override string ToString()
		{
			return name;
		}

		/// <summary>
		/// Resets the record to a blank state. uqcratio starts at 1 while the other numbers start
		/// at 0.
		/// </summary>
		public void SetDefaults()
		{
			name = "";   
			id = Guid.Empty; 	
			deleted = false;					
			inactive = false; 
			// Both time stamps take the local clock at the moment of the reset.
			createdon = DateTime.Now; 
			createdby = Guid.Empty; 
			editon = DateTime.Now;  
			editdby = Guid.Empty;   
			descr = "";   
			voucount = 0;   
			parent = Guid.Empty;
			note = "";	
			prUnit = "";
			defSaleUnit = Guid.Empty;
			defPurcUnit = Guid.Empty;
			puDigits = 0;
			code = "";
			minQty = 0;
			maxQty = 0;
			itemType = 0;
			// GST...
			taxCat = Guid.Empty;
			hsnSac = "";
			prName = ""; // 12-Jan-16 PrintName for item
			isServiceItem = false;
			gstApplicable = false;
			uqc = "";
			uqcratio = 1;
			// GST over...
			useBatches = false;
			noAffectInv = false;
		}

		/// <summary>
		/// Copies field by field into a fresh object, so later assignments to the copy leave this
		/// one unchanged.
		/// </summary>
		public ItemInfo GetCopy()
		{
			ItemInfo info = new ItemInfo();
			info.SetDefaults();

			info.name = name;   
			info.id = id; 	
			info.deleted = deleted;					
			info.inactive = inactive; 
			info.createdon = createdon; 
			info.createdby = createdby;
			info.editon = editon;  
			info.editdby = editdby;   
			info.descr = descr;   
			info.voucount = voucount;   
			info.parent = parent;
			info.note = note;	
			info.prUnit = prUnit;
			info.defSaleUnit = defSaleUnit;
			info.defPurcUnit = defPurcUnit;
			info.puDigits = puDigits;
			info.code = code;
			info.minQty = minQty;
			info.maxQty = maxQty;
			info.itemType = itemType;
			// GST...
			info.taxCat = taxCat;
			info.hsnSac = hsnSac;
			info.prName = prName;
			info.isServiceItem = isServiceItem;
			info.gstApplicable = gstApplicable;
			info.uqc = uqc;
			info.uqcratio = uqcratio;
			// GST over...
			info.useBatches = useBatches;
			info.noAffectInv = noAffectInv;

			return info;
		}

		/// <summary>
		/// Caps name, descr and prUnit at 60, 120 and 30 characters through the Truncate string
		/// extension.
		/// </summary>
		public void Truncate()
		{
			name = name.Truncate(60);
			descr = descr.Truncate(120);
			prUnit = prUnit.Truncate(30);
		}
	};
	#endregion

	#region ItemOpQtyList Class...
	/// <summary>
	/// Grid source and database access for opening-balance rows, one row per item and godown pair.
	/// </summary>
	public class ItemOpQtyList : IObjList, GARTEVEX.Core.Common.IGridData
	{
		#region Database SQL...
		/// <summary>
		/// The column order, name through godown, matches the rs[0]..rs[7] reads in every reader
		/// method, so a change here needs the same change there.
		/// </summary>
		public const string getItemSQL		  = "select name, id, deleted, inactive, item, opbal, opval, godown from tblItemOpQty where id='{0}'";

		/// <summary>
		/// {1} is the id in the where clause. Flags are written as 1 or 0 by the callers.
		/// </summary>
		const string updateSQL = "update tblItemOpQty set name='{0}', deleted={2}, inactive={3}, item='{4}', opbal={5}, opval={6}, godown='{7}' " +
			"where id='{1}'";
		const string addSQL    = "insert into tblItemOpQty (name, id, deleted, inactive, item, opbal, opval, godown) " +
			"values ('{0}', '{1}', {2}, {3}, '{4}', {5}, {6}, '{7}')";

		/// <summary>
		/// Same columns as readListSQL, without the nolock hint.
		/// </summary>
		public const string readListSQL    = "select name, id, deleted, inactive, item, opbal, opval, godown from tblItemOpQty with(nolock)";
		public const string readListSQLDefLockOpt    = "select name, id, deleted, inactive, item, opbal, opval, godown from tblItemOpQty";
		#endregion
		#region List Basics...
		/// <summary>
		/// list holds every cached row that is not deleted. visibleList is the subset and order the
		/// grid indexes. idlookup maps each id to the same object that list holds.
		/// </summary>
		private List<ItemOpQtyInfo> list;
		private List<ItemOpQtyInfo> visibleList;
		private Dictionary<Guid, ItemOpQtyInfo> idlookup;
		#endregion

		#region Implimentation of IGridData...
		// LLC, columns definition, visible content and other interface implimentation...		
		private List<LccDef> lcc;

		/// <summary>
		/// Returns the full cached list, not the visible subset.
		/// </summary>
		public List<ItemOpQtyInfo> gcGetList()
		{ return list; }

		public int GetListCount()
		{ return list.Count; }

		/// <summary>
		/// Indexes the full list, while the indexer below indexes visibleList.
		/// </summary>
		public object GetFromListAt(int index)
		{ return list[index]; }

		public ItemOpQtyInfo this[int index]
		{ get { return visibleList[index]; } }

		/// <summary>
		/// AllCols is static, so the merged column set is shared by every instance.
		/// </summary>
		public void SetLlc(List<LccDef> lcc)
		{
			this.lcc = lcc;
			AllCols = GridColumn.GetAllCols(cols, lcc);
		}

		public static List<GridColumn> cols = new List<GridColumn>(){
new GridColumn{Title = "ct_name"	,type = ColumnType.CT_STRING ,Width = 140,StringLength = 60}
};
		private static List<GridColumn> AllCols;

		/// <summary>
		/// Falls back to the fixed columns until SetLlc has merged in the extra definitions.
		/// </summary>
		public List<GridColumn> GetColumns()
		{
			if (AllCols == null) return cols;
			return AllCols;
		}

		public string GetRowError(int row)
		{
			return null;	// No row error data...
		}

		public string GetRowWarning(int row)
		{
			return null;	// No row warning data...
		}

		public object[] GetRowErrorArgs(int row)
		{
			return null;	// Default..
		}

		public object[] GetRowWarningArgs(int row)
		{
			return null;	// Default..
		}

		public object GetFooterData(int row, int col)
		{
			return null;	// Default..
		}

		/// <summary>
		/// Only column 0, the name, has default data. Other columns show an empty string.
		/// </summary>
		public object GetDefCellData(int row, int col)
		{
			switch(col)
			{
				case 0:
					return visibleList[row].name;
			}

			return "";
		}

		/// <summary>
		/// Custom data wins when present. GetCusCellData returns null here, so fixed columns always
		/// show their defaults.
		/// </summary>
		public object GetCellData(int row, int col)
		{
			if (col >= cols.Count)
				return GetCusCellData(row, col);

			object dta = GetCusCellData(row, col);
			if (dta == null)
				dta = GetDefCellData(row, col);
			return dta;
		}
		#endregion

		#region Import/Export Support...
		/// <summary>
		/// Field map for import and export. The objid entries refer to the "item" and "godown"
		/// lists.
		/// </summary>
		public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>(){
				new ObjFldInfo("name"         ,"ct_name"			,60			,ObjFldType.str		,""			,false    ),
				new ObjFldInfo("id"           ,""				,0			,ObjFldType.id		,""			,false    ) ,
				new ObjFldInfo("deleted"      ,""				,0			,ObjFldType.flag	,""			,false    ) ,
				new ObjFldInfo("inactive"     ,""				,0			,ObjFldType.flag	,""			,false    ) ,
				new ObjFldInfo("item"      ,""				,0			,ObjFldType.objid	,"item"		,false    ) ,
				new ObjFldInfo("opbal"        ,""				,0			,ObjFldType.sdec	,""			,false    ) ,
				new ObjFldInfo("opval"        ,""				,0			,ObjFldType.sdec	,""			,false    ) ,
				new ObjFldInfo("godown"      ,""				,0			,ObjFldType.objid	,"godown"	,false    ) 
				};
		#endregion

		/// <summary>
		/// Advances the reader until it finds a row to return, skipping deleted rows unless
		/// includeDeleted is set. At the end it returns null, so callers loop until null to walk
		/// every row.
		/// </summary>
		public ItemOpQtyInfo GetFromReader(System.Data.Common.DbDataReader rs, bool includeDeleted)
		{
			while (rs.Read())
			{
				ItemOpQtyInfo info = new ItemOpQtyInfo();
				info.SetDefaults();

				info.name = (string)rs[0];
				info.id =   (Guid)rs[1];
				info.deleted =   (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.item =   (Guid)rs[4];
				info.opbal =   (decimal)rs[5];
				info.opval =   (decimal)rs[6];
				info.godown =   (Guid)rs[7];

				if (includeDeleted || !info.deleted)
					return info;
			}
			return null;
		}

		/// <summary>
		/// Fills the caller's object instead of allocating one, resetting it before each row. It
		/// returns false once the rows run out.
		/// </summary>
		public bool GetFromReader(DbDataReader rs, ItemOpQtyInfo info, bool includeDeleted)
		{
			while (rs.Read())
			{
				info.SetDefaults();

				info.name = (string)rs[0];
				info.id =   (Guid)rs[1];
				info.deleted =   (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.item =   (Guid)rs[4];
				info.opbal =   (decimal)rs[5];
				info.opval =   (decimal)rs[6];
				info.godown =   (Guid)rs[7];

				if (includeDeleted || !info.deleted)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the next row whether or not it is deleted, or null at the end.
		/// </summary>
		public ItemOpQtyInfo GetFromReader(DbDataReader rs)
		{
			while (rs.Read())
			{
				ItemOpQtyInfo info = new ItemOpQtyInfo();
				info.SetDefaults();

				info.name = (string)rs[0];
				info.id =   (Guid)rs[1];
				info.deleted =   (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.item =   (Guid)rs[4];
				info.opbal =   (decimal)rs[5];
				info.opval =   (decimal)rs[6];
				info.godown =   (Guid)rs[7];

				return info;
			}
			return null;			
		}
		#region IObjList interface Implimentation...
		/// <summary>
		/// Reads one row by id with no deleted filter and closes the reader. Returns null when no
		/// row matches.
		/// </summary>
		public ItemOpQtyInfo GetFromDatabase(Guid id)
		{
			DbDataReader rs;
			ItemOpQtyInfo info = null;

			rs = DataBase.Reader(string.Format(getItemSQL, id));

			if (rs.Read())
			{
				info = new ItemOpQtyInfo();

				info.name = (string)rs[0];
				info.id =   (Guid)rs[1];
				info.deleted =   (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.item =   (Guid)rs[4];
				info.opbal =   (decimal)rs[5];
				info.opval =   (decimal)rs[6];
				info.godown =   (Guid)rs[7];
			}
			rs.Close();

			return info;
		}

		public Guid GetIdFromDatabase(string name)
		{
			// Doubles single quotes so the name stays inside the SQL literal. Deleted rows are
			// excluded.
			return DataBase.IdQuery("select id from tblItemOpQty where name='"+ name.Replace("'", "''") +"' and deleted=0");
		}

		public void UpdateDatabaseRecord(ItemOpQtyInfo info)
		{
			// Invariant culture keeps the decimal point as '.', so 12.5 is written 12.5 and never
			// 12,5.
			DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL,
				info.name.Replace("'", "''"),
				info.id,
				info.deleted ? 1 : 0,
				info.inactive ? 1 : 0,
				info.item,
				info.opbal,
				info.opval,
				info.godown));
		}

		public void Create()
		{
			// Quantity and value are stored as numeric(28,4).
			DataBase.NonQuery("create table tblItemOpQty (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, item uniqueidentifier NOT NULL, opbal numeric(28,4) NOT NULL, opval numeric(28,4) NOT NULL, godown uniqueidentifier NOT NULL)");
		}

		/// <summary>
		/// Linear scan of visibleList. Returns the row index, or -1 when the id is absent.
		/// </summary>
		public int Find(object id)
		{
			Guid guid = (Guid) id;

			for(int i = 0; i < visibleList.Count; i++)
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
		/// Rebuilds the caches, active rows first, then by name. Deleted rows are dropped.
		/// visibleList stays empty until EnableAll or another filter call fills it.
		/// </summary>
		public void CacheList()
		{
			list = new List<ItemOpQtyInfo>();
			visibleList = new List<ItemOpQtyInfo>();
			idlookup = new Dictionary<Guid, ItemOpQtyInfo>();

			DbDataReader rdr = DataBase.Reader(readListSQL + " order by inactive, name");
			while (rdr.Read())
			{
				ItemOpQtyInfo info = new ItemOpQtyInfo();

				info.name = (string)rdr[0];
				info.id =   (Guid)rdr[1];
				info.deleted =   (bool)rdr[2];
				info.inactive = (bool)rdr[3];
				info.item =   (Guid)rdr[4];
				info.opbal =   (decimal)rdr[5];
				info.opval =   (decimal)rdr[6];
				info.godown = (Guid)rdr[7];

				if (info.deleted) continue;

				list.Add(info);
				idlookup[info.id] = info;
			}
			rdr.Close();
		}

		private void AddToBuffers(ItemOpQtyInfo info)
		{
			list.Add(info);
			idlookup[info.id] = info;
		}

		/// <summary>
		/// Serves from the cache when it can, otherwise reads the database. A deleted row is
		/// returned but not cached.
		/// </summary>
		public object gcGet(Guid id)
		{
			if (idlookup.ContainsKey(id))
				return idlookup[id];

			ItemOpQtyInfo info = GetFromDatabase(id);
			if (info != null && !info.deleted)
				AddToBuffers(info);
			return info;
		}

		/// <summary>
		/// Always rereads the database and replaces the cached copy, or appends it. Deleted rows
		/// are cached here as well.
		/// </summary>
		public object gcGetDeep(Guid id)
		{
			ItemOpQtyInfo info = GetFromDatabase(id);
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
			for (int i = 0; i < list.Count; i++)
				if (list[i].id == id)
					return i;
			return -1;
		}

		/// <summary>
		/// Only an id already in list is updated; any other id returns without writing to the
		/// database. visibleList is not touched here.
		/// </summary>
		public void gcSet(object obj)
		{
			ItemOpQtyInfo info = obj as ItemOpQtyInfo;
			int index = FindIndex(info.id);

			if (index == -1) return;

			idlookup[info.id] = info;
			list[index] = info;
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Soft delete: the row stays in the table with deleted set, and it leaves list and
		/// idlookup. An uncached id does nothing.
		/// </summary>
		public void gcDel(object obj)
		{
			ItemOpQtyInfo info = obj as ItemOpQtyInfo;
			int index = FindIndex(info.id);

			if (index == -1) return;

			if (idlookup.ContainsKey(info.id))
				idlookup.Remove(info.id);
			list.RemoveAt(index);

			info.deleted = true;
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Writes the flag straight to the database whether or not the object is cached.
		/// </summary>
		public void gcActiveInactive(bool inactive, object obj)
		{
			ItemOpQtyInfo info = obj as ItemOpQtyInfo;

			info.inactive = inactive;
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Any id already on the object is replaced with a new Guid. The row is cached before the
		/// insert runs.
		/// </summary>
		public void gcAdd(object obj)
		{
			ItemOpQtyInfo info = obj as ItemOpQtyInfo;
			info.id  = Guid.NewGuid();

			AddToBuffers(info);
			DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL,
				info.name.Replace("'", "''"),
				info.id,
				info.deleted ? 1 : 0,
				info.inactive ? 1 : 0,
				info.item,
				info.opbal,
				info.opval,
				info.godown));
		}

		/// <summary>
		/// Same as gcAdd, but keeps the id the caller supplies.
		/// </summary>
		public void gcAdd(object obj, Guid id)
		{
			ItemOpQtyInfo info = obj as ItemOpQtyInfo;
			info.id  = id;

			AddToBuffers(info);
			DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL,
				info.name.Replace("'", "''"),
				info.id,
				info.deleted ? 1 : 0,
				info.inactive ? 1 : 0,
				info.item,
				info.opbal,
				info.opval,
				info.godown));
		}

		/// <summary>
		/// Inserts with the object's existing id and leaves the caches alone.
		/// </summary>
		public void gcAddToDB(object obj)
		{
			ItemOpQtyInfo info = obj as ItemOpQtyInfo;

			DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL,
				info.name.Replace("'", "''"),
				info.id,
				info.deleted ? 1 : 0,
				info.inactive ? 1 : 0,
				info.item,
				info.opbal,
				info.opval,
				info.godown));
		}

		#region Bring in sync with data collectively or selectively, including id lookup and sorted list...
		/// <summary>
		/// The indices point into the current visibleList, so each call narrows it further. Indices
		/// {2, 0} keep old rows 2 and 0, in that order.
		/// </summary>
		public void EnableFilteredIndices(List<int> indices)
		{
			List<ItemOpQtyInfo> vList = new List<ItemOpQtyInfo>();
			for (int i = 0; i < indices.Count; i++)
				vList.Add(visibleList[indices[i]]);
			visibleList = vList;
		}

		/// <summary>
		/// Rebuilds visibleList from list, leaving out inactive rows unless showInactive is set.
		/// </summary>
		public void EnableAll(bool showInactive)
		{
			visibleList = new List<ItemOpQtyInfo>();
			if (showInactive)
			{
				visibleList.AddRange(list);
				return;
			}
			for (int i = 0; i < list.Count; i++)
				if (!list[i].inactive)
					visibleList.Add(list[i]);
		}
		#endregion

		public Type objType
		{
			get
			{ return typeof(ItemOpQtyInfo); }
		}

		public string ObjName
		{
			get
			{ return "ItemOpQty"; }
		}

		/// <summary>
		/// When strFind matches a cached name exactly, ignoring case, and that row is visible, the
		/// whole visible list comes back with id set. Otherwise id is Guid.Empty and the visible
		/// rows are filtered by the search condition, which is built from strFind when none is
		/// given.
		/// </summary>
		public IList FindMatchingList(GARTEVEX.Core.Common.ComboSearchCondition sc, string strFind, out Guid id)
		{
			List<ItemOpQtyInfo> ll = new List<ItemOpQtyInfo>();

			// Find id...
			id = GetId(strFind);
			if (id != Guid.Empty)
			{
				if (Find(id) != -1)
					return visibleList;
				
				id = Guid.Empty; // No more running with it...
			}

			if (sc == null)
				sc = new ComboSearchCondition(strFind);

			if (sc.IsEmpty)
				return visibleList;

			foreach(ItemOpQtyInfo l in visibleList)
				if (sc.IsMatch(l.name))
					ll.Add(l);

			return ll;
		}
		#endregion

		#region IImpExpSupport...
		public List<ObjFldInfo> FieldsInfo
		{
			get
			{ return fldInfo; }
		}
		#endregion

		#region Tables and filter counts...
		public int GetVisibleCount()
		{
			return visibleList.Count;
		}

		public string  GetTag(int row)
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

			foreach(ItemOpQtyInfo info in visibleList)
			{
				if (info.inactive) inactive++;
			}
		}
		/*
		 * GetId(int row), GetId(string name), IsDeleted(Guid id) and GetName(Guid id) interface...
		 * */

		public Guid GetId(int row)
		{
			return (Guid)visibleList[row].id;
		}

		public Int32 GetIntId(int row)
		{
			return -1;
		}

		/// <summary>
		/// Compares upper-cased names across the full cached list and returns the first match, or
		/// Guid.Empty.
		/// </summary>
		public Guid GetId(string name)
		{
			for (int i = 0; i < list.Count; i++)
				if (list[i].name.ToUpper() == name.ToUpper())
					return (Guid)list[i].id;

			return Guid.Empty;
		}

		/// <summary>
		/// Guid.Empty gives "", and an id with no row gives "&lt;&lt;ERROR&gt;&gt;". The lookup may
		/// add the row to the cache.
		/// </summary>
		public string GetName(Guid id)
		{
			if (id == Guid.Empty)
				return "";

			ItemOpQtyInfo info = (ItemOpQtyInfo) gcGet(id);
			if (info == null) return "<<ERROR>>";
			
			return info.name;
		}

		/// <summary>
		/// True only when a row exists and is flagged deleted. gcGet finds such rows through the
		/// database, since the cache holds none.
		/// </summary>
		public bool IsDeleted(Guid id)
		{
			if (id == Guid.Empty)
				return false;

			ItemOpQtyInfo info = (ItemOpQtyInfo)gcGet(id);
			if (info == null) return false;
			
			if (info.deleted) return true;
			
			return false;
		}
		#endregion

		/// <summary>
		/// Sets the static settings, then List.Sort runs CompareTo. This overload keeps whatever sc
		/// the previous call left.
		/// </summary>
		public void Sort(int[] sortCol, bool[] isDescending)
		{
			ItemOpQtyInfo.sortCol = sortCol;
			ItemOpQtyInfo.isDescending = isDescending;
			visibleList.Sort();
		}

		public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
		{
			ItemOpQtyInfo.sc = sc;
			ItemOpQtyInfo.sortCol = sortCol;
			ItemOpQtyInfo.isDescending = isDescending;
			visibleList.Sort();
		}

		/// <summary>
		/// Adds 8 for deleted rows or 2 for inactive ones, deleted taking precedence, to any custom
		/// bits. An inactive, undeleted row with no custom bits gives 2.
		/// </summary>
		public int GetCellAttrib(int row, int col)
		{
			int cellAttrib = 0;

			if (col >= cols.Count)
				cellAttrib = GetCusCellAttrib( row, col);

			return cellAttrib |
				(visibleList[row].deleted ? 8 :
				(visibleList[row].inactive ? 2 : 0));
		}

		public bool CanEdit(Guid id)
		{
			return true;
		}

		public bool CanDelete(Guid id, bool ShowError)
		{
			return true;
		}

		public void Enable(SelectionCriteria sc)
		{
		}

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

		/// <summary>
		/// One entry per row for the item that is not deleted, carrying godown, quantity and value.
		/// </summary>
		public List<ItemOpAmtQtyInfo> GetOpBalValInfo(Guid item)
		{
			List<ItemOpAmtQtyInfo> lst = new List<ItemOpAmtQtyInfo>();

			using (DbDataReader rs = DataBase.Reader("select name, id, deleted, inactive, item, opbal, opval, godown from tblItemOpQty with(nolock) where item='" + item + "'"))
			{
				ItemOpQtyInfo info;
				while ((info = GetFromReader(rs, false)) != null)
				{
					lst.Add(new ItemOpAmtQtyInfo { godown = info.godown, opbal = info.opbal, opval = info.opval });
				}
			}
			return lst;
		}
		/// <summary>
		/// Runs the delete statement HCSQL builds for the item, then inserts each entry as a new
		/// row with a fresh id and an empty name. The new rows are also cached.
		/// </summary>
		public void SetOpBalValInfo(Guid item, List<ItemOpAmtQtyInfo> list)
		{
			//delete all lines of this item...
			DataBase.NonQuery(HCSQL.DeleteItemOpBalVal(item));

			foreach (ItemOpAmtQtyInfo l in list)
			{
				ItemOpQtyInfo info = new ItemOpQtyInfo();
				info.SetDefaults();
				info.item = item;
				info.opbal = l.opbal;
				info.opval = l.opval;
				info.godown = l.godown;

				gcAdd(info);
			}
		}
		/// <summary>
		/// Lists item names only for rows in the godown with a non-zero quantity or value.
		/// </summary>
		public CSVList GetItemsWithOpBalInGodown(Guid godown)
		{
			CSVList lst = new CSVList();

			using (DbDataReader rs = DataBase.Reader("select name, id, deleted, inactive, item, opbal, opval, godown from tblItemOpQty with(nolock) where godown='" + godown + "'"))
			{
				ItemOpQtyInfo info;
				while ((info = GetFromReader(rs, false)) != null)
				{
					if (info.opbal != 0 || info.opval != 0)
						lst.Add(OLManager.Items.GetName(info.item));
				}
			}
			return lst;
		}
		/// <summary>
		/// Sums quantity over the item's rows that are not deleted. Guid.Empty as godown covers
		/// every godown, so rows of 5 and 3 in two godowns give 8.
		/// </summary>
		public decimal GetOpeningBalance(Guid item, Guid godown)
		{
			string sql = "select name, id, deleted, inactive, item, opbal, opval, godown from tblItemOpQty with(nolock) where item='" + item + "'";
			if (godown != Guid.Empty)
				sql += " and godown='" + godown + "'";
			decimal opBal = 0;
			using (DbDataReader rs = DataBase.Reader(sql))
			{
				ItemOpQtyInfo info;
				while ((info = GetFromReader(rs, false)) != null)
				{
					opBal += info.opbal;
				}
			}	// using
			return opBal;
		}
		/// <summary>
		/// Same as GetOpeningBalance, but sums the value column.
		/// </summary>
		public decimal GetOpeningValue(Guid item, Guid godown)
		{
			string sql = "select name, id, deleted, inactive, item, opbal, opval, godown from tblItemOpQty with(nolock) where item='" + item + "'";
			if (godown != Guid.Empty)
				sql += " and  godown='" + godown + "'";
			decimal opVal = 0;
			using (DbDataReader rs = DataBase.Reader(sql))
			{
				ItemOpQtyInfo info;
				while ((info = GetFromReader(rs, false)) != null)
				{
					opVal += info.opval;
				}
			}	// using
			return opVal;
		}
		/// <summary>
		/// First row for the pair that is not deleted, or null.
		/// </summary>
		public ItemOpQtyInfo GetBalVal(Guid item, Guid godown)
		{
			string sql = "select name, id, deleted, inactive, item, opbal, opval, godown from tblItemOpQty with(nolock) where item='" + item + "' and godown='" + godown + "'";
			using (DbDataReader rs = DataBase.Reader(sql))
			{
				ItemOpQtyInfo info;
				if ((info = GetFromReader(rs, false)) != null)
					return info;
			}
			return null;
		}
		/// <summary>
		/// Replaces the stored row through HCSQL's delete statement and gcAdd, so the row comes
		/// back with a new id.
		/// </summary>
		public void SetBalVal(ItemOpQtyInfo info)
		{
			DataBase.NonQuery(HCSQL.DeleteItemOpBalVal(info));
			gcAdd(info);
		}
	};
	#endregion

	#region ItemOpQtyInfo Class...
	/// <summary>
	/// One opening-balance row. Sorting uses the static fields below, which ItemOpQtyList.Sort
	/// sets.
	/// </summary>
	public class ItemOpQtyInfo : System.IComparable
	{
		public ItemOpQtyInfo()
		{
		}

		public string name;
		public Guid id;
		public bool deleted;
		public bool inactive;
		public Guid item;
		public decimal opbal;
		public decimal opval;
		public Guid godown;

		public static int[] sortCol;
		public static bool[] isDescending;
		public static ComboSearchCondition sc;

		/// <summary>
		/// Same key-by-key scheme as ItemInfo.CompareTo.
		/// </summary>
		public int CompareTo(object obj)
		{
			ItemOpQtyInfo info = obj as ItemOpQtyInfo;

			int ret = 0;

			for (int i = 0; ret == 0 && i < GridColumn.nMaxCols; i++)
			{
				if (sortCol[i] == -1) break;
				ret = CompareColumns(info, sortCol[i], isDescending[i]);
			}
			return ret;
		}

		/// <summary>
		/// Only rank (-4), inactive (-2) and name (0) sort. Other fixed ids compare equal, and ids
		/// at or past the column count go to custom comparison.
		/// </summary>
		private int CompareColumns(ItemOpQtyInfo info, int colId, bool isDescending)
		{
			if (colId >= ItemOpQtyList.cols.Count)
				return OLManager.ItemOpQtys.CompareCustomColumns(id, info.id, colId - ItemOpQtyList.cols.Count, isDescending);

			if (isDescending)
				switch (colId)
				{
					case -4:
						if (sc == null || sc.IsEmpty) return 0;
						int infoItemRank = sc.GetRank(info.name);
						return infoItemRank.CompareTo(sc.GetRank(name));
					case -2:
						return info.inactive.CompareTo(inactive);
					case 0:
						return info.name.CompareTo(name);
				}

			switch (colId)
			{
				case -4:
					if (sc == null || sc.IsEmpty) return 0;
					int itemRank = sc.GetRank(name);
					return itemRank.CompareTo(sc.GetRank(info.name));
				case -2:
					return inactive.CompareTo(info.inactive);
				case 0:
					return name.CompareTo(info.name);
			}

			return 0;
		}

		public override string ToString()
		{
			return name;
		}

		/// <summary>
		/// Blank row: empty name and Guid.Empty for id, item and godown.
		/// </summary>
		public void SetDefaults()
		{
			name = "";
			id = Guid.Empty;
			deleted = false;
			inactive = false;
			item = Guid.Empty;
			opbal = 0;
			opval = 0;
			godown = Guid.Empty;
		}

		/// <summary>
		/// Field-by-field copy into a new object.
		/// </summary>
		public ItemOpQtyInfo GetCopy()
		{
			ItemOpQtyInfo info = new ItemOpQtyInfo();
			info.SetDefaults();

			info.name = name;
			info.id = id;
			info.deleted = deleted;
			info.inactive = inactive;
			info.item = item;
			info.opbal = opbal;
			info.opval = opval;
			info.godown = godown;

			return info;
		}
	}
	#endregion
}
