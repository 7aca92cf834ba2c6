/*
 * Caches the account groups stored in tblGroup and serves them to grids, combo searches and
 * group-tree queries. The list field holds the non-deleted groups, idlookup maps each id to the
 * same object, and visibleList is the filtered view that grid row numbers refer to. CacheList
 * fills the first two and leaves visibleList empty until EnableAll, Enable or a filter rebuilds
 * it. The gcAdd, gcSet, gcDel and gcActiveInactive methods update the cache and write SQL built
 * with String.Format. Parent ids form a tree, with a fixed set of built-in groups at the top,
 * which IsUnder, GetFirstBuiltinPatent, GetAccountsUnder and BuildAttribs walk.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

    using Gartevex.Core.UIProvider;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
	/// <summary>
	/// Serves the group table both as an object list (IObjList) and as a read-only grid source
	/// (IGridData).
	/// </summary>
	public class GroupList : IObjList, IGridData
	{
		/// <summary>
		/// The {0} placeholder takes the group id; the select column order is the order every
		/// reader below casts by index.
		/// </summary>
		public const string getItemSQL = "select name, id, deleted, inactive, descr, parent, isBuiltin, noInheritCsSplit from tblGroup where id='{0}'";
		/// <summary>
		/// Placeholders follow addSQL's order, with the id as {1} in the where clause, so both
		/// statements take the same argument list.
		/// </summary>
		private const string updateSQL = "update tblGroup set name='{0}', deleted={2}, inactive={3}, descr='{4}', parent='{5}', isBuiltin={6}, noInheritCsSplit={7} where id='{1}'";
		private const string addSQL = "insert into tblGroup (name, id, deleted, inactive, descr, parent, isBuiltin, noInheritCsSplit) values ('{0}', '{1}', {2}, {3}, '{4}', '{5}', {6}, {7})";
		/// <summary>
		/// Same select as readListSQLDefLockOpt plus the with(nolock) table hint; the other
		/// constant leaves the server's default locking.
		/// </summary>
		public const string readListSQL = "select name, id, deleted, inactive, descr, parent, isBuiltin, noInheritCsSplit from tblGroup with(nolock)";
		public const string readListSQLDefLockOpt = "select name, id, deleted, inactive, descr, parent, isBuiltin, noInheritCsSplit from tblGroup";
		/// <summary>
		/// Non-deleted groups in cache order: CacheList's order first, then groups appended later.
		/// </summary>
		private List<GroupInfo> list;
		/// <summary>
		/// Current filtered view; the indexer, Find, GetKey, Sort and every grid method index this
		/// list, not the full one.
		/// </summary>
		private List<GroupInfo> visibleList;
		/// <summary>
		/// Maps each cached id to the same GroupInfo object held in list, so an object changed
		/// through one is changed in the other.
		/// </summary>
		private Dictionary<Guid, GroupInfo> idlookup;
		private List<LccDef> lcc;
		
		/// <summary>
		/// Hands out the live cache list, so changes a caller makes to it change the cache.
		/// </summary>
		public List<GroupInfo> gcGetList()
		{
			return list;
		}
		
		public int GetListCount()
		{
			return list.Count;
		}
		
		/// <summary>
		/// Indexes the full list, unlike the indexer below, which indexes visibleList.
		/// </summary>
		public object GetFromListAt(int index)
		{
			return list[index];
		}
		
		public GroupInfo this[int index]
		{
			get
			{
				return visibleList[index];
			}
		}
		
		public void SetLlc(List<LccDef> lcc)
		{
			this.lcc = lcc;
			// AllCols is static, so once any instance sets it, GetColumns on every instance
			// returns the combined columns.
			AllCols = GridColumn.GetAllCols(cols, lcc);
		}

		public List<GridColumn> GetColumns()
		{
			if(AllCols != null)
				return AllCols;
			return cols;
		}

		/// <summary>
		/// Groups carry no per-row errors, warnings or footer values; these members give the grid
		/// null.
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
		/// Columns 0 to 2 match the three entries of cols; column 2 turns the parent id into a name
		/// through the "group" list, and GetName gives "" for a root with parent Guid.Empty.
		/// </summary>
		public object GetDefCellData(int row, int col)
		{
			switch(col)
			{
			case 0:
				return visibleList[row].name;
			case 1:
				return visibleList[row].descr;
			case 2:
				return OLManager.GetObjList("group").GetName(visibleList[row].parent);
			default:
				return "";
			}
		}
		
		/// <summary>
		/// Columns past the fixed three come only from GetCusCellData; for fixed columns a non-null
		/// custom value takes precedence over the default text.
		/// </summary>
		public object GetCellData(int row, int col)
		{
			if(col >= cols.Count)
				return GetCusCellData(row, col);
			object ret = GetCusCellData(row, col);
			if(ret == null)
				ret = GetDefCellData(row, col);
			return ret;
		}
		
		/// <summary>
		/// StringLength 60 and 120 match the nvarchar(60) and nvarchar(120) columns in Create.
		/// </summary>
		public static List<GridColumn> cols = new List<GridColumn>
		{
			new GridColumn {Title = "ct_name", type = ColumnType.CT_STRING, Width = 140, StringLength = 60},
			new GridColumn {Title = "ct_descr", type = ColumnType.CT_STRING, Width = 140, StringLength = 120},
			new GridColumn {Title = "ct_pgrp", type = ColumnType.CT_STRING, Width = 140},
		};

		private static List<GridColumn> AllCols;
		
		/// <summary>
		/// Entries follow the select column order; the parent field is an object id resolved
		/// against the "group" list.
		/// </summary>
		public static List<ObjFldInfo> fldInfo = new List<ObjFldInfo>
		{
			new ObjFldInfo("name", "ct_name", 60, ObjFldType.str, "", false),
			new ObjFldInfo("id", "", 0, ObjFldType.id, "", false),
			new ObjFldInfo("deleted", "", 0, ObjFldType.flag, "", false),
			new ObjFldInfo("inactive", "", 0, ObjFldType.flag, "", false),
			new ObjFldInfo("descr", "ct_descr", 120, ObjFldType.str, "", false),
			new ObjFldInfo("parent", "ct_pgrp", 0, ObjFldType.objid, "group", false),
			new ObjFldInfo("isBuiltin", "", 0, ObjFldType.flag, "", false),
			new ObjFldInfo("noInheritCsSplit", "", 0, ObjFldType.flag, "", false),
		};
		
		/// <summary>
		/// Fixed ids of the built-in groups; CreateBuiltinGroups inserts rows with exactly these
		/// ids, so other code can name the groups by constant.
		/// </summary>
		public static Guid PDG_LEDGERS = new Guid("C0E74559-2DDE-4b8d-A5CF-3140BF552CD9");
		public static Guid PDG_REVENUE = new Guid("29E0FC6F-B188-4da0-95B3-2BE39FF1A2A1");
		public static Guid PDG_BRANCH = new Guid("D4FB1413-0122-4d07-8695-2E22976A8CDA");
		public static Guid PDG_PANDL = new Guid("03FB9CE3-E9A1-4968-B886-EBCC55F4AEA2");
		public static Guid PDG_CAP = new Guid("1db823a8-861e-4338-b0a2-c7f335cdcc95");
		public static Guid PDG_FASS = new Guid("8740e70c-dbb8-49e8-80c4-914743b5f02d");
		public static Guid PDG_INVEST = new Guid("dc4c76b3-01ec-41c0-84ec-2d6bb5271a46");
		public static Guid PDG_LONES = new Guid("b73e70b3-193a-40c2-8c6f-afe1a82e154c");
		public static Guid PDG_CASS = new Guid("3b0bf4c8-d650-4749-8a60-53b22729df36");
		public static Guid PDG_CLIB = new Guid("a004dc3d-348f-4d37-8ae4-9d37ed2c03ce");
		public static Guid PDG_SUSPENCE = new Guid("60405e87-beab-45ea-b04f-3172b9435066");
		public static Guid PDG_MISC_EXP = new Guid("f555b256-8fa2-4f3a-a4f3-a331eacc790c");
		public static Guid PDG_PURCHASE = new Guid("adeda8fe-8bc5-406b-9618-153550db440c");
		public static Guid PDG_SALE = new Guid("08ef53cf-07fc-496a-8387-e19c36d880c8");
		public static Guid PDG_DIRECT_EXP = new Guid("d7188f2f-6484-4eee-8219-74267bd7b7f7");
		public static Guid PDG_DIRECT_INC = new Guid("77ecd069-a5bb-4b91-9bc5-f780de14186a");
        public static Guid PDG_INDIRECT_EXP = new Guid("e2fe2a6a-153d-404d-bb3a-07a3019f3ce3");
		public static Guid PDG_INDIRECT_INCOME = new Guid("ecd1b40d-e712-449a-8dfe-cb2a08723331");
        public static Guid PDG_OTHRREV = new Guid("c0c30f2f-4c34-404c-8029-9b7f0d1e907c");
        public static Guid PDG_STOCK = new Guid("63B12BDA-38F5-43ee-B1D1-C52EB671CB66");
        public static Guid PDG_CASH = new Guid("CE8CD4A0-ABB4-4211-9D56-86BD1508E43B");
		public static Guid PDG_BANK = new Guid("D08FDB8D-1E3C-452e-8E67-D50BF2DA519A");
		public static Guid PDG_RESERV_SURPLUS = new Guid("8A5CC086-2B8D-49bf-B953-3254CF085A96");
        public static Guid PDG_DEPOSITS = new Guid("56470F1E-00C0-4860-A836-A813F8FCE8F6");
        public static Guid PDG_LOAN_ADVANCE = new Guid("2ACF3B81-2B2B-4313-A390-0305C6254659");
        public static Guid PDG_SUNDRY_DEBT = new Guid("65A7A854-4D7E-4309-9F02-6E4436863340");
        public static Guid PDG_DUTIES_TAXES = new Guid("B6BC75A3-5192-493b-8EF7-083FA5432FB7");
        public static Guid PDG_PROVISIONS = new Guid("C4EB22AA-76FC-4013-B4A3-A41925573BE5");
        public static Guid PDG_SUNDRY_CRED = new Guid("B643B4A6-4DD5-42ac-BA13-645EE2EDE33F");
        public static Guid PDG_BANKODACC = new Guid("9E59AC1D-4B5C-4b84-952E-13F56DB53236");
        public static Guid PDG_SECU_LOAN = new Guid("3D47F962-9B03-4bb5-986D-FB21C8C70DDC");
        public static Guid PDG_UNSECU_LOAN = new Guid("0B9BFA57-2D2F-4a4e-B1C2-4E3C475E60A9");
        public static Guid PDG_CREDIT_CARD = new Guid("D18D5CD1-DA9D-4e75-BB2C-2E7824BC762E");

		/// <summary>
		/// The built-in tree, with PDG_LEDGERS as its only root (parent Guid.Empty); each parent
		/// appears earlier in the array than its children, so inserting in array order creates
		/// parents first.
		/// </summary>
		static BuiltInGroupDef[] builtInGroups = new BuiltInGroupDef[]
		{
			new BuiltInGroupDef(PDG_LEDGERS, "Ledger Groups", Guid.Empty),
			new BuiltInGroupDef(PDG_REVENUE, "Revenue Accounts", PDG_LEDGERS),
			new BuiltInGroupDef(PDG_BRANCH, "Branch / Divisions", PDG_LEDGERS),
			new BuiltInGroupDef(PDG_CAP, "Capital Account", PDG_LEDGERS),
			new BuiltInGroupDef(PDG_CASS, "Current Assets", PDG_LEDGERS),
			new BuiltInGroupDef(PDG_CLIB, "Current Liabilities", PDG_LEDGERS),
			new BuiltInGroupDef(PDG_FASS, "Fixed Assets", PDG_LEDGERS),
			new BuiltInGroupDef(PDG_INVEST, "Investments", PDG_LEDGERS),
			new BuiltInGroupDef(PDG_LONES, "Loans", PDG_LEDGERS),
			new BuiltInGroupDef(PDG_MISC_EXP, "Misc. Expenses", PDG_LEDGERS),
			new BuiltInGroupDef(PDG_PANDL, "Profit & Loss A/c", PDG_LEDGERS),
			new BuiltInGroupDef(PDG_SUSPENCE, "Suspense Account", PDG_LEDGERS),
			new BuiltInGroupDef(PDG_RESERV_SURPLUS, "Reserves & Surplus", PDG_CAP),
			new BuiltInGroupDef(PDG_BANK, "Bank Accounts", PDG_CASS),
			new BuiltInGroupDef(PDG_CASH, "Cash-in-hand", PDG_CASS),
			new BuiltInGroupDef(PDG_DEPOSITS, "Deposits", PDG_CASS),
			new BuiltInGroupDef(PDG_LOAN_ADVANCE, "Loans & Advances", PDG_CASS),
			new BuiltInGroupDef(PDG_STOCK, "Stock-in-hand", PDG_CASS),
			new BuiltInGroupDef(PDG_SUNDRY_DEBT, "Sundry Debtors", PDG_CASS),
			new BuiltInGroupDef(PDG_DUTIES_TAXES, "Duties & Taxes", PDG_CLIB),
			new BuiltInGroupDef(PDG_PROVISIONS, "Provisions", PDG_CLIB),
			new BuiltInGroupDef(PDG_SUNDRY_CRED, "Sundry Creditors", PDG_CLIB),
			new BuiltInGroupDef(PDG_BANKODACC, "Bank OD a/c", PDG_LONES),
			new BuiltInGroupDef(PDG_SECU_LOAN, "Secured Loans", PDG_LONES),
			new BuiltInGroupDef(PDG_UNSECU_LOAN, "Unsecured Loans", PDG_LONES),
			new BuiltInGroupDef(PDG_DIRECT_EXP, "Expenses (Direct)", PDG_REVENUE),
			new BuiltInGroupDef(PDG_INDIRECT_EXP, "Expenses (Indirect)", PDG_REVENUE),
			new BuiltInGroupDef(PDG_INDIRECT_INCOME, "Income (Indirect)", PDG_REVENUE),
			new BuiltInGroupDef(PDG_PURCHASE, "Purchase Account", PDG_REVENUE),
			new BuiltInGroupDef(PDG_SALE, "Sales Account", PDG_REVENUE),
			new BuiltInGroupDef(PDG_OTHRREV, "Other Revenues", PDG_REVENUE),
			new BuiltInGroupDef(PDG_DIRECT_INC, "Income (Direct)", PDG_REVENUE),
            new BuiltInGroupDef(PDG_CREDIT_CARD, "Credit Card Accounts", PDG_CASS),
		};
		
		/// <summary>
		/// Filled by BuildAttribs; Enable reads this instance's dictionary for grp_similar and
		/// grp_grpparent and OLManager.Groups.attribs for the other visibility filters.
		/// </summary>
		public Dictionary<Guid, GroupAttribs> attribs;
		
		/// <summary>
		/// Reads rows until one passes the deleted filter; skipped rows are consumed, null means
		/// the reader ran out, and the reader is left open.
		/// </summary>
		public GroupInfo GetFromReader(System.Data.Common.DbDataReader rs, bool includeDeleted)
		{
			while(rs.Read())
			{
				GroupInfo rsObj = new GroupInfo();
				rsObj.SetDefaults();
				rsObj.name = (string)rs[0];
				rsObj.id = (Guid)rs[1];
				rsObj.deleted = (bool)rs[2];
				rsObj.inactive = (bool)rs[3];
				rsObj.descr = (string)rs[4];
				rsObj.parent = (Guid)rs[5];
				rsObj.isBuiltin = (bool)rs[6];
				rsObj.noInheritCsSplit = (bool)rs[7];
				if(!includeDeleted && rsObj.deleted)
					continue;
				return rsObj;
			}
			return null;
		}

		///<summary>
		///rules:
		///i) if record found with deleted flag included, info is updated
		///ii) if record found with deleted flag included, and if flag is true with includeDeleted false, then it returns false, but info is updated
		///iii) if record not found, it returns false, and info is not updated
		///</summary>
		public bool GetFromReader(System.Data.Common.DbDataReader rs, GroupInfo info, bool includeDeleted)
		{
			while(rs.Read())
			{
				// SetDefaults runs first so any member not read from the row holds its default
				// instead of the previous row's value.
				info.SetDefaults();
				info.name = (string)rs[0];
				info.id = (Guid)rs[1];
				info.deleted = (bool)rs[2];
				info.inactive = (bool)rs[3];
				info.descr = (string)rs[4];
				info.parent = (Guid)rs[5];
				info.isBuiltin = (bool)rs[6];
				info.noInheritCsSplit = (bool)rs[7];
				if(!includeDeleted && info.deleted)
					continue;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Takes the next row whatever its deleted flag; null when no row is left.
		/// </summary>
		public GroupInfo GetFromReader(System.Data.Common.DbDataReader rs)
		{
			while(rs.Read())
			{
				GroupInfo rsObj = new GroupInfo();
				rsObj.SetDefaults();
				rsObj.name = (string)rs[0];
				rsObj.id = (Guid)rs[1];
				rsObj.deleted = (bool)rs[2];
				rsObj.inactive = (bool)rs[3];
				rsObj.descr = (string)rs[4];
				rsObj.parent = (Guid)rs[5];
				rsObj.isBuiltin = (bool)rs[6];
				rsObj.noInheritCsSplit = (bool)rs[7];
				return rsObj;
			}
			return null;
		}

		/// <summary>
		/// Returns the row even when it is flagged deleted, and null when no row has the id; gcGet
		/// and IsDeleted decide what to do with a deleted row.
		/// </summary>
		public GroupInfo GetFromDatabase(Guid id)
		{
			System.Data.Common.DbDataReader sdr = DataBase.Reader(String.Format(getItemSQL, id));
			GroupInfo info = null;
			if(sdr.Read())
			{
				info = new GroupInfo();
				info.name = (string)sdr[0];
				info.id = (Guid)sdr[1];
				info.deleted = (bool)sdr[2];
				info.inactive = (bool)sdr[3];
				info.descr = (string)sdr[4];
				info.parent = (Guid)sdr[5];
				info.isBuiltin = (bool)sdr[6];
				info.noInheritCsSplit = (bool)sdr[7];
			}
			sdr.Close();
			return info;
		}

		public Guid GetIdFromDatabase(string name)
		{
			// Doubles single quotes so the name can sit inside the SQL literal; only rows with
			// deleted=0 can match.
			return DataBase.IdQuery("select id from tblGroup where name='" + name.Replace("'", "''") + "' and deleted=0");
		}

		public void UpdateDatabaseRecord(GroupInfo info)
		{
            DataBase.NonQuery(String.Format(updateSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.parent, info.isBuiltin ? 1 : 0, info.noInheritCsSplit ? 1 : 0));
		}

		public void Create()
		{
			DataBase.NonQuery("create table tblGroup (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, inactive bit NOT NULL, descr nvarchar(120) NOT NULL, parent uniqueidentifier NOT NULL, isBuiltin bit NOT NULL, noInheritCsSplit bit NOT NULL)");
		}

		/// <summary>
		/// Position in visibleList, or -1; id must be a boxed Guid, because the cast throws for
		/// anything else.
		/// </summary>
		public int Find(object id)
		{
			Guid guid = (Guid)id;
			for(int i=0; i<visibleList.Count; i++)
			{
				if(guid == visibleList[i].id)
					return i;
			}
			return -1;
		}

		public object GetKey(int index)
		{
			return visibleList[index].id;
		}

		/// <summary>
		/// Rebuilds all three collections from scratch; visibleList stays empty until a later
		/// EnableAll or Enable call.
		/// </summary>
		public void CacheList()
		{
			list = new List<GroupInfo>();
			visibleList = new List<GroupInfo>();
			idlookup = new Dictionary<Guid, GroupInfo>();
			// "order by inactive, name" puts active groups (bit 0) before inactive ones, each part
			// by name; for example, inactive "Alpha" and active "Zeta" load as Zeta, Alpha.
			System.Data.Common.DbDataReader sdr = DataBase.Reader("select name, id, deleted, inactive, descr, parent, isBuiltin, noInheritCsSplit from tblGroup with(nolock) order by inactive, name");
			while(sdr.Read())
			{
				GroupInfo info = new GroupInfo();
				info.name = (string)sdr[0];
				info.id = (Guid)sdr[1];
				info.deleted = (bool)sdr[2];
				info.inactive = (bool)sdr[3];
				info.descr = (string)sdr[4];
				info.parent = (Guid)sdr[5];
				info.isBuiltin = (bool)sdr[6];
				info.noInheritCsSplit = (bool)sdr[7];
				// Deleted rows stay in the table but never enter the cache.
				if(!info.deleted)
				{
					list.Add(info);
					idlookup[info.id] = info;
				}
			}
			sdr.Close();
		}

		/// <summary>
		/// Appends to the end without keeping the name order, and leaves visibleList alone until
		/// the view is rebuilt.
		/// </summary>
		private void AddToBuffers(GroupInfo info)
		{
			list.Add(info);
			idlookup[info.id] = info;
		}

		/// <summary>
		/// Cache first, then the database; a deleted row is returned but not cached, so each call
		/// for it queries the database again.
		/// </summary>
		public object gcGet(Guid id)
		{
			if(idlookup.ContainsKey(id))
				return idlookup[id];

			GroupInfo info = GetFromDatabase(id);
			if(info != null && !info.deleted)
				AddToBuffers(info);
			return info;
		}

		/// <summary>
		/// Always rereads the row and replaces the cached object at its old position, so list order
		/// stays stable; visibleList keeps the old object until it is rebuilt.
		/// </summary>
		public object gcGetDeep(Guid id)
		{
			GroupInfo info = GetFromDatabase(id);
			if(info != null)
			{
				int index = FindIndex(info.id);
				if(index == -1)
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
		/// Position in the full list, unlike Find, which searches visibleList.
		/// </summary>
		private int FindIndex(Guid id)
		{
			for(int i=0; i<list.Count; i++)
			{
				if(list[i].id == id) return i;
			}
			return -1;
		}

		/// <summary>
		/// Only a group already in the cache is saved; an unknown id returns without any database
		/// write.
		/// </summary>
		public void gcSet(object obj)
		{
			GroupInfo info = obj as GroupInfo;
			int index = FindIndex(info.id);
			if(index == -1)
				return;
			idlookup[info.id] = info;
			list[index] = info;
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Soft delete: the group leaves list and idlookup and its row is rewritten with deleted=1
		/// instead of being removed; visibleList is not touched.
		/// </summary>
		public void gcDel(object obj)
		{
			GroupInfo info = obj as GroupInfo;
			int index = FindIndex(info.id);
			if(index == -1)
				return;
			if(idlookup.ContainsKey(info.id))
				idlookup.Remove(info.id);
			list.RemoveAt(index);
			info.deleted = true;
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Changes the flag on the given object and writes it; when that object came from the
		/// cache, the cached copy changes too.
		/// </summary>
		public void gcActiveInactive(bool inactive, object obj)
		{
			GroupInfo info = obj as GroupInfo;
			info.inactive = inactive;
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Always assigns a fresh Guid, replacing any id the object already had, and caches it
		/// before inserting the row.
		/// </summary>
		public void gcAdd(object obj)
		{
			GroupInfo info = obj as GroupInfo;
			info.id = Guid.NewGuid();
			AddToBuffers(info);
		    DataBase.NonQuery(String.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.parent, info.isBuiltin ? 1 : 0, info.noInheritCsSplit ? 1 : 0));
		}
		
		/// <summary>
		/// Keeps a caller-chosen id; CreateBuiltinGroups uses this to insert groups with their
		/// fixed ids.
		/// </summary>
		public void gcAdd(object obj, Guid id)
		{
			GroupInfo info = obj as GroupInfo;
			info.id = id;
			AddToBuffers(info);
		    DataBase.NonQuery(String.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.parent, info.isBuiltin ? 1 : 0, info.noInheritCsSplit ? 1 : 0));
		}

		/// <summary>
		/// Inserts the row with the object's current id and leaves the cache unchanged.
		/// </summary>
		public void gcAddToDB(object obj)
		{
			GroupInfo info = obj as GroupInfo;
		    DataBase.NonQuery(String.Format(addSQL, info.name.Replace("'", "''"), info.id, info.deleted ? 1 : 0, info.inactive ? 1 : 0, info.descr.Replace("'", "''"), info.parent, info.isBuiltin ? 1 : 0, info.noInheritCsSplit ? 1 : 0));
		}
		
		/// <summary>
		/// Indices refer to positions in the current view; for example, a view [A, B, C] with
		/// indices [2, 0] becomes [C, A]. The local list hides the field of the same name.
		/// </summary>
		public void EnableFilteredIndices(List<int> indices)
		{
			int i;
			List<GroupInfo> list = new List<GroupInfo>();
			for(i=0; i<indices.Count; i++)
			{
				list.Add(visibleList[indices[i]]);
			}
			visibleList = list;
		}
		
		/// <summary>
		/// With showInactive the view copies the whole list; otherwise it keeps only active groups,
		/// in list order.
		/// </summary>
		public void EnableAll(bool showInactive)
		{
			int i;
			
			visibleList = new List<GroupInfo>();
            if(showInactive)
            {
                visibleList.AddRange(list);
                return;
            }
            for(i=0; i<list.Count; i++)
            {
                if(!list[i].inactive)
                {
                    visibleList.Add(list[i]);
                    continue;
                }
            }
		}
		
		public Type objType
		{
			get
			{
				return typeof(GroupInfo);
			}
		}
		
		public string ObjName
		{
			get
			{
				return "Group";
			}
		}

		/// <summary>
		/// First tries an exact case-insensitive name match; if that group is visible, the whole
		/// view is returned with id set to it. A match outside the view resets id to Guid.Empty and
		/// falls through to the pattern search. An empty condition returns the whole view.
		/// </summary>
		public IList FindMatchingList(ComboSearchCondition sc, string strFind, out Guid id)
		{
			List<GroupInfo> result = new List<GroupInfo>();

			id = GetId(strFind);
			if(id != Guid.Empty)
			{
				if(Find(id) != -1)
					return visibleList;
				id = Guid.Empty;
			}

			if(sc == null)
				sc = new ComboSearchCondition(strFind);
			if(sc.IsEmpty)
				return visibleList;
			foreach(GroupInfo g in visibleList)
			{
				if(sc.IsMatch(g.name))
					result.Add(g);
			}
			return result;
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
		/// Both counts cover only visibleList; inactive is the part of count whose inactive flag is
		/// set.
		/// </summary>
		public void GetCounts(out int count, out int inactive)
		{
			count = visibleList.Count;
			inactive = 0;
			foreach(GroupInfo info in visibleList)
				if(info.inactive)
					++inactive;
		}
		
		public Guid GetId(int row)
		{
			return visibleList[row].id;
		}
		
		/// <summary>
		/// Groups are keyed by Guid only, so every row gives -1.
		/// </summary>
		public int GetIntId(int row)
		{
			return -1;
		}
		
		/// <summary>
		/// Case-insensitive through ToUpper; the first match in list order wins, and Guid.Empty
		/// means no cached group has the name.
		/// </summary>
		public Guid GetId(string name)
		{
			int i;

			for(i=0; i<list.Count; i++)
				if(list[i].name.ToUpper() == name.ToUpper())
					return list[i].id;
			return Guid.Empty;
		}

		/// <summary>
		/// Guid.Empty gives "" and an id found nowhere gives "&lt;&lt;ERROR&gt;&gt;"; a deleted
		/// group still gives its name, since gcGet returns deleted rows.
		/// </summary>
		public string GetName(Guid id)
		{
			if(id == Guid.Empty)
				return "";
			GroupInfo info = (gcGet(id) as GroupInfo);
			if(info == null)
				return "<<ERROR>>";
			return info.name;
		}

		/// <summary>
		/// True only for a row that exists with its deleted flag set; an empty or unknown id gives
		/// false.
		/// </summary>
		public bool IsDeleted(Guid id)
		{
			if(id == Guid.Empty)
				return false;
			GroupInfo info = (gcGet(id) as GroupInfo);
			if(info == null)
				return false;
			if(info.deleted)
				return true;
			return false;
		}
		
		/// <summary>
		/// Sort settings go through static fields on GroupInfo, so they stay set after the call and
		/// apply to any later sort of GroupInfo lists; this overload keeps whatever GroupInfo.sc
		/// was set before.
		/// </summary>
		public void Sort(int[] sortCol, bool[] isDescending)
		{
			GroupInfo.sortCol = sortCol;
			GroupInfo.isDescending = isDescending;
			visibleList.Sort();
		}
		
		public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
		{
			GroupInfo.sc = sc;
			GroupInfo.sortCol = sortCol;
			GroupInfo.isDescending = isDescending;
			visibleList.Sort();
		}
		
		/// <summary>
		/// Flag 8 for deleted takes precedence over 2 for inactive, and either is ORed with the
		/// custom attribute of columns past the fixed three; for example, an inactive group gives 2
		/// in column 0.
		/// </summary>
		public int GetCellAttrib(int row, int col)
		{
			int ret = 0;
			if(col >= cols.Count)
				ret = GetCusCellAttrib(row, col);
			return ret | (visibleList[row].deleted ? 8 : (visibleList[row].inactive ? 2 : 0));
		}
		
		/// <summary>
		/// Custom columns compare as equal, so they never change the sort order.
		/// </summary>
		public int CompareCustomColumns(Guid id1, Guid id2, int nCusCol, bool isDescending)
		{
			return 0;
		}
		
		/// <summary>
		/// Collections stay null until CacheList runs.
		/// </summary>
		public GroupList()
		{
		}

		/// <summary>
		/// Gives every entry of builtInGroups attributes from its own id, then each cached
		/// non-built-in group attributes from its nearest built-in ancestor. Enable indexes attribs
		/// by every id in list, so this must run after CacheList and again after groups are added.
		/// </summary>
		public void BuildAttribs()
		{
			int i;

			attribs = new Dictionary<Guid, GroupAttribs>();
			for(i=0; i<builtInGroups.Length; ++i)
			{
				attribs[builtInGroups[i].id] = new GroupAttribs(builtInGroups[i].id);
			}
			for(i=0; i<list.Count; ++i)
			{
				if(list[i].isBuiltin)
					continue;
				attribs[list[i].id] = new GroupAttribs(GetFirstBuiltinPatent(list[i].id), attribs);
			}
		}

		/// <summary>
		/// Climbs the parent chain through the cache and stops at the first built-in group or the
		/// first id not in the cache. For example, custom X under custom Y under PDG_BANK gives
		/// PDG_BANK; a built-in id gives itself, and a chain ending at the root gives Guid.Empty.
		/// </summary>
		public Guid GetFirstBuiltinPatent(Guid id)
		{
			while(id != Guid.Empty)
			{
				int index = FindIndex(id);
				if(index == -1)
					return id;
				if(list[index].isBuiltin)
					return id;
				id = list[index].parent;
			}
			return id;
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
		/// Checks run in order: built-in or internal group, used by accounts, then has child
		/// groups; the first failure shows its message when ShowError is set and returns false.
		/// </summary>
		public bool CanDelete(Guid id, bool ShowError)
		{
			GroupInfo info = gcGet(id) as GroupInfo;
			if(info.isBuiltin || Gartevex.Core.Common.GSTData.IsInternalGroup(info))
			{
				if(ShowError)
                    UIProvider.ShowMessage.Invoke("e_no_del_internal",
					    new object[] {"group", info.name});
				return false;
			}
			string used;
			used = OLManager.Accounts.GetGroupUsedList(id);
			if(used != "")
			{
				if(ShowError)
                    UIProvider.ShowMessage.Invoke("e_no_del_used",
					    new object[] {"group", info.name, "account(s)", used});
				return false;
			}
			used = OLManager.Groups.GetGroupUsedList(id);
			if(used != "")
			{
				if(ShowError)
                    UIProvider.ShowMessage.Invoke("e_no_del_used",
					    new object[] {"group", info.name, "group(s)", used});
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// IsUnder also matches the group itself, so both the seven built-in groups and any group
		/// beneath them qualify.
		/// </summary>
		internal bool CanApplyGSTTaxes(Guid parent)
		{
			return IsUnder(parent, PDG_DIRECT_EXP)
				|| IsUnder(parent, PDG_INDIRECT_EXP)
				|| IsUnder(parent, PDG_INDIRECT_INCOME)
				|| IsUnder(parent, PDG_DIRECT_INC)
				|| IsUnder(parent, PDG_FASS)
				|| IsUnder(parent, PDG_SALE)
				|| IsUnder(parent, PDG_PURCHASE);
		}

		/// <summary>
		/// Depth-first over the cached children: true as soon as any descendant group, or the group
		/// itself, has accounts by Accounts.GetGroupUsedList.
		/// </summary>
		internal bool HasAccounts(Guid id)
		{
			int i;
			for(i=0; i<list.Count; ++i)
			{
				if(list[i].parent == id && HasAccounts(list[i].id))
					return true;
			}
			string used = OLManager.Accounts.GetGroupUsedList(id);
			if(used != "")
				return true;
			return false;
		}
		
		/// <summary>
		/// Names of direct child groups only, joined by CSVList; CanDelete treats "" as having no
		/// children.
		/// </summary>
		private string GetGroupUsedList(Guid id)
		{
			int i;
			CSVList sKeys = new CSVList();
			for(i=0; i<list.Count; i++)
			{
				if(list[i].parent == id)
					sKeys.Add(list[i].name);
			}
			return sKeys.GetListString();
		}

		/// <summary>
		/// Unlike CanDelete, this shows the message every time it refuses.
		/// </summary>
		public bool CanEdit(Guid id)
		{
			GroupInfo info = gcGet(id) as GroupInfo;
			if(info.isBuiltin || Gartevex.Core.Common.GSTData.IsInternalGroup(info))
			{
                UIProvider.ShowMessage.Invoke("e_no_edit_internal",
					new object[] {"group", info.name});
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Each case rebuilds visibleList from the full list; an sc.type with no case leaves the
		/// view unchanged. Only grp_similar, grp_grpparent and all filter on ShowInactive, so the
		/// other cases keep inactive groups.
		/// </summary>
		public void Enable(SelectionCriteria sc)
		{
			int i;
			HashSet<Guid> ids;
            switch(sc.type)
            {
            // Groups at or under Cash-in-hand, Bank Accounts or Bank OD a/c.
            case scType.cash_bank:
                GroupSet grpList = new GroupSet();
                grpList.Add(PDG_CASH);
                grpList.Add(PDG_BANK);
                grpList.Add(PDG_BANKODACC);
                ids = OLManager.Groups.GetParentList(grpList);
                visibleList = new List<GroupInfo>();
                for(i=0; i<list.Count; ++i)
                {
                    if(ids.Contains(list[i].id))
                        visibleList.Add(list[i]);
                }
                break;
            case scType.grplist:
                ids = OLManager.Groups.GetParentList(sc.grplist);
                visibleList = new List<GroupInfo>();
                for(i=0; i<list.Count; ++i)
                {
                    if(ids.Contains(list[i].id))
                        visibleList.Add(list[i]);
                }
                break;
            case scType.party_entry:
                visibleList = new List<GroupInfo>();
                for(i=0; i<list.Count; ++i)
                {
                    // The visibility arrays in the attributes are indexed by sc.vouType;
                    // sp_sundry_entry below takes the union of the sundry and salePurc arrays.
                    if(OLManager.Groups.attribs[list[i].id].vouVisibility.party[sc.vouType])
                        visibleList.Add(list[i]);
                }
                break;
            case scType.sp_sundry_entry:
                visibleList = new List<GroupInfo>();
                for(i=0; i<list.Count; ++i)
                {
                    if(OLManager.Groups.attribs[list[i].id].vouVisibility.sundry[sc.vouType]
                        || OLManager.Groups.attribs[list[i].id].vouVisibility.salePurc[sc.vouType])
                        visibleList.Add(list[i]);
                }
                break;
            case scType.sundry_entry:
                visibleList = new List<GroupInfo>();
                for(i=0; i<list.Count; ++i)
                {
                    if(OLManager.Groups.attribs[list[i].id].vouVisibility.sundry[sc.vouType])
                        visibleList.Add(list[i]);
                }
                break;
            case scType.sp_entry:
                visibleList = new List<GroupInfo>();
                for(i=0; i<list.Count; ++i)
                {
                    if(OLManager.Groups.attribs[list[i].id].vouVisibility.salePurc[sc.vouType])
                        visibleList.Add(list[i]);
                }
                break;
            // isCr and isFirst choose one of four visibility arrays: credit or debit, first line
            // or later lines.
            case scType.asplit:
                visibleList = new List<GroupInfo>();
                if(sc.isCr)
                {
                    if(sc.isFirst)
                    {
                        for(i=0; i<list.Count; ++i)
                        {
                            if(OLManager.Groups.attribs[list[i].id].vouVisibility.crFirst[sc.vouType])
                                visibleList.Add(list[i]);
                        }
                    }
                    else
                    {
                        for(i=0; i<list.Count; ++i)
                        {
                            if(OLManager.Groups.attribs[list[i].id].vouVisibility.crRest[sc.vouType])
                                visibleList.Add(list[i]);
                        }
                    }
                }
                else
                {
                    if(sc.isFirst)
                    {
                        for(i=0; i<list.Count; ++i)
                        {
                            if(OLManager.Groups.attribs[list[i].id].vouVisibility.drFirst[sc.vouType])
                                visibleList.Add(list[i]);
                        }
                    }
                    else
                    {
                        for(i=0; i<list.Count; ++i)
                        {
                            if(OLManager.Groups.attribs[list[i].id].vouVisibility.drRest[sc.vouType])
                                visibleList.Add(list[i]);
                        }
                    }
                }
                break;
            // Groups whose visibility equals that of sc.grpid; the group itself always passes that
            // comparison.
            case scType.grp_similar:
                visibleList = new List<GroupInfo>();
                foreach(GroupInfo info in list)
                {
                    if(attribs[sc.grpid].vouVisibility.AreSame(attribs[info.id].vouVisibility))
                    {
                        if(sc.ShowInactive || !info.inactive)
                            visibleList.Add(info);
                    }
                }
                break;
            // Candidate parents for sc.grpid: the group and its descendants are left out, so
            // moving it under a candidate cannot make a loop in the parent chain. When it has
            // accounts, only groups with the same visibility remain.
            case scType.grp_grpparent:
                visibleList = new List<GroupInfo>();
                bool hasAccounts = HasAccounts(sc.grpid);
                foreach(GroupInfo info in list)
                {
                    if(!IsUnder(info.id, sc.grpid))
                    {
                        if(!hasAccounts || attribs[sc.grpid].vouVisibility.AreSame(attribs[info.id].vouVisibility))
                        {
                            if(sc.ShowInactive || !info.inactive)
                                visibleList.Add(info);
                        }
                    }
                }
                break;
            case scType.all:
                visibleList = new List<GroupInfo>();
                foreach(GroupInfo info in list)
                {
                    // The root PDG_LEDGERS is never offered.
                    if(info.id == PDG_LEDGERS)
                        continue;
                    if(sc.ShowInactive || !info.inactive)
                        visibleList.Add(info);
                }
                break;
            }
		}
		
		public GroupSet GetEnabledIDList()
		{
			int i;
			GroupSet set = new GroupSet();
			for(i=0; i<visibleList.Count; i++)
			{
				set.Add(visibleList[i].id);
			}
			return set;
		}
		
		public List<GroupInfo> List
		{
			get
			{
				return list;
			}
		}
		
		/// <summary>
		/// True when id equals grp or grp is an ancestor; for example, PDG_BANK goes to PDG_CASS,
		/// then PDG_LEDGERS. Steps go through gcGet, so uncached groups are read from the database,
		/// and an unknown id gives false.
		/// </summary>
		public bool IsUnder(Guid id, Guid grp)
		{
			while(id != Guid.Empty)
			{
				if(id == grp)
					return true;
				GroupInfo info = gcGet(id) as GroupInfo;
				if(info == null)
					return false;
				id = info.parent;
			}
			return false;
		}
		
		/// <summary>
		/// Same walk, but every step reads the database directly, bypassing the cache and including
		/// deleted rows.
		/// </summary>
		public bool IsUnderFromDataBase(Guid id, Guid grp)
		{
			while(id != Guid.Empty)
			{
				if(id == grp)
					return true;
				GroupInfo info = GetFromDatabase(id);
				if(info == null)
					return false;
				id = info.parent;
			}
			return false;
		}
		
		/// <summary>
		/// Each cached group at or under any id of gl.grpList, including those ids themselves when
		/// they are cached.
		/// </summary>
		public HashSet<Guid> GetParentList(GroupSet gl)
		{
			HashSet<Guid> parents = new HashSet<Guid>(); int i;
			for(i=0; i<list.Count; i++)
			{
				foreach(Guid id in gl.grpList)
				{
					if(IsUnder(list[i].id, id))
					{
						parents.Add(list[i].id);
					}
				}
			}
			return parents;
		}
		
		/// <summary>
		/// Guid.Empty both for a root group and for an unknown id.
		/// </summary>
		public Guid GetParent(Guid id)
		{
			GroupInfo info = (GroupInfo)gcGet(id);
			if(info != null)
				return info.parent;
			return Guid.Empty;
		}
		
		/// <summary>
		/// Repeats passes over the cache until no new descendant appears, so list order does not
		/// matter. With parent P and list [C under B, B under P], pass one adds B, pass two adds C,
		/// and pass three changes nothing.
		/// </summary>
		public HashSet<Guid> GetAccountsUnder(Guid parent)
		{
			bool changed;
			HashSet<Guid> grpList = new HashSet<Guid>();
			HashSet<Guid> ret = new HashSet<Guid>();
			
			grpList.Add(parent);
			do
			{
				changed = false;
				foreach(GroupInfo info in this.list)
				{
					if(grpList.Contains(info.id))
						continue;
					if(grpList.Contains(info.parent))
					{
						grpList.Add(info.id);
						changed = true;
					}
				}
			}
			while(changed);
			// Scans every account and keeps those whose direct parent is in the collected set,
			// which includes parent itself.
			using(AccountsLoop ale = new AccountsLoop())
			{
				while(ale.Read())
				{
					AccountInfo info = (AccountInfo)OLManager.Accounts.gcGet(ale.Id);
					if(grpList.Contains(info.parent))
						ret.Add(info.id);
				}
				return ret;
			}
		}

		/// <summary>
		/// Array order puts each parent before its children; every built-in group gets an empty
		/// description.
		/// </summary>
		public void CreateBuiltinGroups()
		{
			for(int i=0; i<builtInGroups.Length; ++i)
				gcAdd(new GroupInfo(builtInGroups[i].name, builtInGroups[i].parent, ""), builtInGroups[i].id);
		}

		/// <summary>
		/// EnableAll(true) replaces visibleList as a side effect; the grid lists, in one name
		/// column, Duties &amp; Taxes and every group under it.
		/// </summary>
		public IGridData GetLccGridData(int ContextType, List<LccDef> lcc)
		{
			EditGridData ret = new EditGridData();

			EnableAll(true);
			ret.Init(new List<GridColumn>
				{
					new GridColumn {Title = "t_name", Width = 200, type = ColumnType.CT_STRING},
				});
			for(int i=0; i<visibleList.Count; ++i)
			{
				if(!OLManager.Groups.IsUnder(visibleList[i].id, PDG_DUTIES_TAXES))
					continue;
				ret.BegingRow(visibleList[i].id);
				ret.AddCell(visibleList[i].name);
				ret.EndRow();
			}
			return ret;
		}

		/// <summary>
		/// Adds the value OLManager.Accounts.GetClosingBalanceAbs gives for each account under the
		/// group as of ason; 0 when the group has no accounts.
		/// </summary>
		public decimal GetClosingBalanceAbs(Guid grpId, DateTime ason)
        {
            HashSet<Guid> set = OLManager.Groups.GetAccountsUnder(grpId);
            decimal clbal = 0;
            foreach(Guid id in set)
            {
                clbal += OLManager.Accounts.GetClosingBalanceAbs(id, ason);
            }
            return clbal;
        }
	}
}
