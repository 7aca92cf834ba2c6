/*
 * Keeps an in-memory cache of tblCFContext rows, which bind custom fields (cfId) to contexts, and
 * writes changes back to that table. The cache is an array of nine dictionaries indexed by
 * contextType. Each slot is keyed either by groupId or by vouType, as ieCFCotextType.IsIndexGuid
 * decides, and maps the key to the ordered list of bindings. LoadContextList fills the cache when
 * a company opens, and GetCFList, GetUsage, GetUsageList and IsUsedInContext read only from it, so
 * it must have run before them. Save and GetRefreshedCFList reread one context from the database
 * and replace that context's cache entry, while AddNew, AddWithExsisingId, Set and Delete write to
 * the table without touching the cache.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;


using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Browsers;


namespace GARTEVEX.Core.ObjList
{
	public class CFContextList 
	{
		/// <summary>
		/// Placeholder {0} is the row id; the row is returned whether or not it is deleted.
		/// </summary>
		public const string getItemSQL = "select deleted, id, cfId, contextType, vouType, groupId, cfOrder, isRequired from tblCFContext where id='{0}'";

		/// <summary>
		/// Placeholder {1} is the id used in the where clause, so callers pass values in column
		/// order while every other column is set. Callers pass the bit columns as 1 or 0.
		/// </summary>
		const string updateSQL = "update tblCFContext set deleted={0}, cfId='{2}', contextType={3}, vouType={4}, groupId='{5}', cfOrder={6}, isRequired={7} where id='{1}'";
		const string addSQL = "insert into tblCFContext (deleted, id, cfId, contextType, vouType, groupId, cfOrder, isRequired) values ({0}, '{1}', '{2}', {3}, {4}, '{5}', {6}, {7})";

		/// <summary>
		/// The with(nolock) table hint reads without taking shared locks; the DefLockOpt variant
		/// keeps the server's default locking.
		/// </summary>
		public const string readListSQL = "select deleted, id, cfId, contextType, vouType, groupId, cfOrder, isRequired from tblCFContext with(nolock)";
		public const string readListSQLDefLockOpt = "select deleted, id, cfId, contextType, vouType, groupId, cfOrder, isRequired from tblCFContext";

		/// <summary>
		/// One slot per contextType 0 to 8. Each slot holds a Dictionary&lt;Guid,
		/// List&lt;CFContextInfo&gt;&gt; or a Dictionary&lt;Int32, List&lt;CFContextInfo&gt;&gt;,
		/// and every reader casts by the same IsIndexGuid test. The field is null until
		/// LoadContextList runs.
		/// </summary>
		private object[] CashedCFLists;

		/// <summary>
		/// Constructor
		/// </summary>
		public CFContextList()
		{
			// The cache is built only when the company-open event fires, not here.
			EngineEvents.OnCompanyOpen+=new EngineStateChangeEvent(LoadContextList);
		}

		/// <summary>
		/// Rebuilds all nine slots from scratch, discarding earlier lists, then files every
		/// non-deleted row under its contextType slot and its groupId or vouType key. The query
		/// orders by cfOrder and rows are appended in reader order, so each list ends up in field
		/// order: rows with cfOrder 2, 0 and 1 in one group are stored as 0, 1, 2.
		/// </summary>
		public void LoadContextList()
		{
			CashedCFLists = new object[9];
			for(int i=0; i < 9; i++)
			{
				CashedCFLists[i] = (ieCFCotextType.IsIndexGuid(i))
					? (object)new Dictionary<Guid, List<CFContextInfo>>() 
					: (object)new Dictionary<Int32, List<CFContextInfo>>();
			}

			// The query filters deleted=0 itself, and passing false to GetFromReader skips deleted
			// rows a second time.
			DbDataReader rs = DataBase.Reader(readListSQL+" where deleted=0 order by cfOrder");
			try
			{
				CFContextInfo info;
				// GetFromReader returns null once the reader is exhausted, which ends the loop.
				while ((info = GetFromReader(rs, false)) != null)
				{
					if (ieCFCotextType.IsIndexGuid(info.contextType))
					{
						// The first row for a key creates that key's list.
						if (!((Dictionary<Guid, List<CFContextInfo>>) CashedCFLists[info.contextType]).ContainsKey(info.groupId))
						{
							((Dictionary<Guid, List<CFContextInfo>>) CashedCFLists[info.contextType])[info.groupId] = new List<CFContextInfo>();
						}
						((Dictionary<Guid, List<CFContextInfo>>) CashedCFLists[info.contextType])[info.groupId].Add(info);
					}
					else
					{
						if (!((Dictionary<Int32, List<CFContextInfo>>) CashedCFLists[info.contextType]).ContainsKey(info.vouType))
						{
							((Dictionary<Int32, List<CFContextInfo>>) CashedCFLists[info.contextType])[info.vouType] = new List<CFContextInfo>();
						}
						((Dictionary<Int32, List<CFContextInfo>>) CashedCFLists[info.contextType])[info.vouType].Add(info);
					}
				}
			}
			finally
			{
				// Disposal runs even if a cast in GetFromReader throws partway through the read.
				if (rs != null) rs.Dispose();
			}
		}

		/// <summary>
		/// Lists every context that uses the field, with no context excluded.
		/// </summary>
		public string GetUsage(Guid cfId)
		{
			return GetUsage(cfId, null);
		}

		/// <summary>
		/// Scans all nine slots and returns one CFContextId per binding of cfId, in slot order and
		/// then dictionary order. A field bound twice in one context appears twice, and an unused
		/// field gives an empty list.
		/// </summary>
		public List<CFContextId> GetUsageList(Guid cfId)
		{
			List<CFContextId> ret = new List<CFContextId>();
			for(int i=0; i < 9; i++)
			{
				if (ieCFCotextType.IsIndexGuid(i))
				{
					foreach(KeyValuePair<Guid, List<CFContextInfo>> pair in (Dictionary<Guid, List<CFContextInfo>>) CashedCFLists[i])
					{
						foreach (CFContextInfo info in pair.Value)
						{
							if (info.cfId == cfId)
							{
								ret.Add(new CFContextId(info.contextType, info.groupId, info.vouType));
							}
						}
					}
				}
				else
				{
					foreach(KeyValuePair<Int32, List<CFContextInfo>> pair in (Dictionary<Int32, List<CFContextInfo>>) CashedCFLists[i])
					{
						foreach (CFContextInfo info in pair.Value)
						{
							if (info.cfId == cfId)
							{
								ret.Add(new CFContextId(info.contextType, info.groupId, info.vouType));
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Runs the same scan as GetUsageList but returns the contexts as text joined by CSVList.
		/// It skips bindings in curContext itself: the same contextType plus the same groupId for
		/// Guid-keyed slots, or the same vouType otherwise. For example, a field bound to vouchers
		/// of type 3 and type 5, checked against a curContext of contextType 2 and vouType 3,
		/// yields only the type 5 description.
		/// </summary>
		public string GetUsage(Guid cfId, CFContextInfo curContext)
		{
			int i;
			CSVList usageList = new CSVList(false);
			for(i=0; i < 9; i++)
			{
				if (ieCFCotextType.IsIndexGuid(i))
				{
					foreach(KeyValuePair<Guid, List<CFContextInfo>> pair in (Dictionary<Guid, List<CFContextInfo>>) CashedCFLists[i])
					{
						foreach (CFContextInfo info in pair.Value)
						{
							if (info.cfId == cfId)
							{
								// curContext.contextType is compared with the slot index i, which
								// equals info.contextType because rows are filed by their own
								// contextType.
								if (curContext == null || curContext.contextType != i || curContext.groupId != info.groupId)
								{
									usageList.Add(new CFContextId(info.contextType, info.groupId, info.vouType).ToString());
								}
							}
						}
					}
				}
				else
				{
					foreach(KeyValuePair<Int32, List<CFContextInfo>> pair in (Dictionary<Int32, List<CFContextInfo>>) CashedCFLists[i])
					{
						foreach (CFContextInfo info in pair.Value)
						{
							if (info.cfId == cfId)
							{
								if (curContext == null || curContext.contextType != i || curContext.vouType != info.vouType)
								{
									usageList.Add(new CFContextId(info.contextType, info.groupId, info.vouType).ToString());
								}
							}
						}
					}
				}
			}

			return usageList.GetListString();
		}

		/// <summary>
		/// Returns the cached list itself, not a copy, so changes the caller makes show up in the
		/// cache. A missing key first gets a new empty list stored, so the result is never null.
		/// Only the argument matching the slot's key type is used; the other is ignored.
		/// </summary>
		public List<CFContextInfo> GetCFList(int type, Guid groupId, Int32 vouType)
		{
			if (ieCFCotextType.IsIndexGuid(type))
			{
				if (!((Dictionary<Guid, List<CFContextInfo>>) CashedCFLists[type]).ContainsKey(groupId))
				{
					((Dictionary<Guid, List<CFContextInfo>>) CashedCFLists[type])[groupId] = new List<CFContextInfo>();
				}
				return ((Dictionary<Guid, List<CFContextInfo>>) CashedCFLists[type])[groupId];
			}
			else
			{
				if (!((Dictionary<Int32, List<CFContextInfo>>) CashedCFLists[type]).ContainsKey(vouType))
				{
					((Dictionary<Int32, List<CFContextInfo>>) CashedCFLists[type])[vouType] = new List<CFContextInfo>();
				}
				return ((Dictionary<Int32, List<CFContextInfo>>) CashedCFLists[type])[vouType];
			}
		}

		/// <summary>
		/// Reads one context straight from the database, deleted rows included, ordered by cfOrder.
		/// That list becomes the context's cache entry before it is returned, so the entry can hold
		/// deleted bindings until Save replaces it.
		/// </summary>
		public List<CFContextInfo> GetRefreshedCFList(CFContextId curContext)
		{
			List<CFContextInfo> ret = new List<CFContextInfo>();

			CFContextInfo info;

			DbDataReader rs;
			// The where clause filters on groupId or on vouType, matching how the slot is keyed.
			if (ieCFCotextType.IsIndexGuid(curContext.type))
			{
				rs = DataBase.Reader("select deleted, id, cfId, contextType, vouType, groupId, cfOrder, isRequired from tblCFContext with(nolock) where contextType=" + curContext.type + " and groupId='" + curContext.groupId + "' order by cfOrder");
			}
			else
			{
				rs = DataBase.Reader("select deleted, id, cfId, contextType, vouType, groupId, cfOrder, isRequired from tblCFContext with(nolock) where contextType=" + curContext.type + " and vouType=" + curContext.vouType + " order by cfOrder");
			}
			while ((info = GetFromReader(rs, true)) != null) ret.Add(info);
			rs.Close();

			if (ieCFCotextType.IsIndexGuid(curContext.type))
			{
				((Dictionary<Guid, List<CFContextInfo>>)CashedCFLists[curContext.type])[curContext.groupId] = ret;
			}
			else
			{
				((Dictionary<Int32, List<CFContextInfo>>)CashedCFLists[curContext.type])[curContext.vouType] = ret;
			}
			return ret;
		}

		/// <summary>
		/// Writes newList as the complete ordering for one context. Each entry's cfOrder becomes
		/// its list index, entries whose id is already in the table for this context are updated,
		/// and the rest are inserted with their current id. Rows in the database that are missing
		/// from newList are left unchanged. Finally the cache holds newList without its deleted
		/// entries.
		/// </summary>
		public void Save(CFContextId curContext, List<CFContextInfo> newList)
		{
			// Deleted rows are read too, so a binding marked deleted earlier is updated in place
			// rather than inserted again with the same id.
			List<CFContextInfo> curList = GetRefreshedCFList(curContext);

			for(int i=0; i < newList.Count; i++)
			{
				// A three-entry list gets cfOrder 0, 1 and 2; entries flagged deleted still take
				// up an index position.
				newList[i].cfOrder = i;
				int j;
				for (j = 0; j < curList.Count; j++)
				{
					// Linear search by id; j ends equal to curList.Count when there is no match.
					if (curList[j].id == newList[i].id) break;
				}
				if (j < curList.Count)
				{
					Set(newList[i]);
				}
				else
				{
					AddWithExsisingId(newList[i]);
				}
			}
			

			// Entries flagged deleted were written to the table with the flag set but are left out
			// of the cache.
			SetCFList(curContext, RemoveDeletedEntries(newList));
		}

		/// <summary>
		/// Returns a new list holding the same objects, minus those flagged deleted, in input
		/// order.
		/// </summary>
		private List<CFContextInfo> RemoveDeletedEntries(List<CFContextInfo> newList)
		{
			List<CFContextInfo> finalList = new List<CFContextInfo>();
			foreach (CFContextInfo info in newList)
			{
				if (!info.deleted)
				{
					finalList.Add(info);
				}
			}
			return finalList;
		}

		/// <summary>
		/// Replaces the cache entry for the context's key with newList itself.
		/// </summary>
		private void SetCFList(CFContextId curContext, List<CFContextInfo> newList)
		{
			if (ieCFCotextType.IsIndexGuid(curContext.type))
			{
				((Dictionary<Guid, List<CFContextInfo>>)CashedCFLists[curContext.type])[curContext.groupId] = newList;
			}
			else
			{
				((Dictionary<Int32, List<CFContextInfo>>)CashedCFLists[curContext.type])[curContext.vouType] = newList;
			}
		}

		/// <summary>
		/// Searches the cache for any binding of cfId in the slots that belong to srctype: slot 8
		/// for batches, 1 for accounts, 5 for items, 2 for vouchers, and 3, 4 and 6 for splits. In
		/// those Int32-keyed vouchers and splits slots, a vouType of -1 searches every voucher
		/// type. Any other value looks only at that key, and a key absent from the cache counts as
		/// unused. Batches ignore vouType, and any other srctype returns false.
		/// </summary>
		public bool IsUsedInContext(Guid cfId, CFSrcType srctype, Int32 vouType)
		{
			switch(srctype)
			{
				case CFSrcType.batches:
					foreach(KeyValuePair<Int32, List<CFContextInfo>> pair in (Dictionary<Int32, List<CFContextInfo>>)CashedCFLists[8])
					{
						foreach (CFContextInfo info in pair.Value)
						{
							if (info.cfId == cfId)
							{
								return true;
							}
						}
					}
					break;

				case CFSrcType.accounts:
					foreach(KeyValuePair<Guid, List<CFContextInfo>> pair in (Dictionary<Guid, List<CFContextInfo>>)CashedCFLists[1])
					{
						foreach (CFContextInfo info in pair.Value)
						{
							if (info.cfId == cfId)
							{
								return true;
							}
						}
					}
					break;

				case CFSrcType.items:
					foreach(KeyValuePair<Guid, List<CFContextInfo>> pair in (Dictionary<Guid, List<CFContextInfo>>)CashedCFLists[5])
					{
						foreach (CFContextInfo info in pair.Value)
						{
							if (info.cfId == cfId)
							{
								return true;
							}
						}
					}
					break;

				case CFSrcType.vouchers:
					Dictionary<Int32, List<CFContextInfo>> voulst = (Dictionary<Int32, List<CFContextInfo>>) CashedCFLists[2];
					
					if (vouType == -1)
					{
						foreach(KeyValuePair<Int32, List<CFContextInfo>> pair in voulst)
						{
							foreach (CFContextInfo info in pair.Value)
							{
								if (info.cfId == cfId)
								{
									return true;
								}
							}
						}
					}
					else
					{
						if (voulst.ContainsKey(vouType))
						{
							foreach (CFContextInfo info in voulst[vouType])
							{
								if (info.cfId == cfId)
								{
									return true;
								}
							}
						}
					}
					break;

				case CFSrcType.splits:
					
					Dictionary<Int32, List<CFContextInfo>> entlst = (Dictionary<Int32, List<CFContextInfo>>) CashedCFLists[3];
					
					if (vouType == -1)
					{
						foreach(KeyValuePair<Int32, List<CFContextInfo>> pair in entlst)
						{
							foreach (CFContextInfo info in pair.Value)
							{
								if (info.cfId == cfId)
								{
									return true;
								}
							}
						}
					}
					else
					{
						if (entlst.ContainsKey(vouType))
						{
							foreach (CFContextInfo info in entlst[vouType])
							{
								if (info.cfId == cfId)
								{
									return true;
								}
							}
						}
					}

					// Splits go on to slot 4 when slot 3 finds nothing, and then to slot 6.
					entlst = (Dictionary<Int32, List<CFContextInfo>>) CashedCFLists[4];
					
					if (vouType == -1)
					{
						foreach(KeyValuePair<Int32, List<CFContextInfo>> pair in entlst)
						{
							foreach (CFContextInfo info in pair.Value)
							{
								if (info.cfId == cfId)
								{
									return true;
								}
							}
						}
					}
					else
					{
						if (entlst.ContainsKey(vouType))
						{
							foreach (CFContextInfo info in entlst[vouType])
							{
								if (info.cfId == cfId)
								{
									return true;
								}
							}
						}
					}

					entlst = (Dictionary<Int32, List<CFContextInfo>>) CashedCFLists[6];
					
					if (vouType == -1)
					{
						foreach(KeyValuePair<Int32, List<CFContextInfo>> pair in entlst)
						{
							foreach (CFContextInfo info in pair.Value)
							{
								if (info.cfId == cfId)
								{
									return true;
								}
							}
						}
					}
					else
					{
						if (entlst.ContainsKey(vouType))
						{
							foreach (CFContextInfo info in entlst[vouType])
							{
								if (info.cfId == cfId)
								{
									return true;
								}
							}
						}
					}
					
					break;
			}
			return false;
		}

		/// <summary>
		/// Advances the reader until it reaches a row to return, so deleted rows are read and
		/// skipped when includeDeleted is false. It returns null once no row remains. Columns are
		/// read by position, so the query must select them in readListSQL order.
		/// </summary>
		public CFContextInfo GetFromReader(DbDataReader rs, bool includeDeleted)
		{
			while (rs.Read())
			{
				CFContextInfo info = new CFContextInfo();
				info.SetDefaults();
				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.cfId = (Guid) rs[2];
				info.contextType = (Int32) rs[3];
				info.vouType = (Int32) rs[4];
				info.groupId = (Guid) rs[5];
				info.cfOrder = (Int32) rs[6];
				info.isRequired = (bool) rs[7];
				if (includeDeleted || !info.deleted)
				{
					return info;
				}
			}
			return null;
		}

		/// <summary>
		/// Fills the caller's object instead of creating one and returns true on success. When it
		/// returns false, info may still hold the values of the last deleted row it skipped.
		/// </summary>
		public bool GetFromReader(DbDataReader rs, CFContextInfo info, bool includeDeleted)
		{
			while (rs.Read())
			{
				info.SetDefaults();
				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.cfId = (Guid) rs[2];
				info.contextType = (Int32) rs[3];
				info.vouType = (Int32) rs[4];
				info.groupId = (Guid) rs[5];
				info.cfOrder = (Int32) rs[6];
				info.isRequired = (bool) rs[7];
				if (includeDeleted || !info.deleted)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the next row whatever its deleted flag, or null when the reader is exhausted.
		/// </summary>
		public CFContextInfo GetFromReader(DbDataReader rs)
		{
			while (rs.Read())
			{
				CFContextInfo info = new CFContextInfo();
				info.SetDefaults();
				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.cfId = (Guid) rs[2];
				info.contextType = (Int32) rs[3];
				info.vouType = (Int32) rs[4];
				info.groupId = (Guid) rs[5];
				info.cfOrder = (Int32) rs[6];
				info.isRequired = (bool) rs[7];
				return info;
			}
			return null;
		}
		
		/// <summary>
		/// Loads one row by id, deleted or not, and returns null when no row matches. Unlike
		/// GetFromReader it does not call SetDefaults first.
		/// </summary>
		public CFContextInfo GetFromDatabase(Guid id)
		{
			DbDataReader rs;
			CFContextInfo ret = null;
			rs = DataBase.Reader(string.Format(getItemSQL, id));
			if (rs.Read())
			{
				ret = new CFContextInfo();

				ret.deleted = (bool) rs[0];
				ret.id = (Guid) rs[1];
				ret.cfId = (Guid) rs[2];
				ret.contextType = (Int32) rs[3];
				ret.vouType = (Int32) rs[4];
				ret.groupId = (Guid) rs[5];
				ret.cfOrder = (Int32) rs[6];
				ret.isRequired = (bool) rs[7];
			}
			rs.Close();
			return ret;
		}

		/// <summary>
		/// Single quotes in name are doubled before name is placed inside the quoted literal.
		/// </summary>
		public Guid GetIdFromDatabase(string name)
		{
			Guid ret;
			ret = DataBase.IdQuery("select id from tblCFContext where name='" + (name.Replace("'", "''")) + "' and deleted=0");
			return ret;
		}

		/// <summary>
		/// Writes every column of info over the row with the same id; the cache is not touched.
		/// </summary>
		public void UpdateDatabaseRecord(CFContextInfo info)
		{
			DataBase.NonQuery(string.Format(updateSQL, info.deleted
				? 1
				: 0

				, info.id

				, info.cfId

				, info.contextType

				, info.vouType

				, info.groupId

				, info.cfOrder

				, info.isRequired
				? 1
				: 0

			));
		}

		public void Create()
		{
			DataBase.NonQuery("create table tblCFContext (deleted bit NOT NULL, id uniqueidentifier NOT NULL, cfId uniqueidentifier NOT NULL, contextType int NOT NULL, vouType int NOT NULL, groupId uniqueidentifier NOT NULL, cfOrder int NOT NULL, isRequired bit NOT NULL)");
		}

		/// <summary>
		/// Sets the flag on the passed object and updates its row; the row stays in the table and
		/// in the cache. obj must be a CFContextInfo, because as yields null for any other type.
		/// </summary>
		public void Delete(object obj)
		{
			CFContextInfo info = obj as CFContextInfo;
			info.deleted = true;
			UpdateDatabaseRecord(info);
		}

		public void Set(object obj)
		{
			CFContextInfo info = obj as CFContextInfo;
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Inserts info under its own id, as Save does for entries not yet in the table.
		/// </summary>
		public void AddWithExsisingId(object obj)
		{
			CFContextInfo info = obj as CFContextInfo;
			DataBase.NonQuery(string.Format(addSQL, info.deleted
				? 1
				: 0

				, info.id

				, info.cfId

				, info.contextType

				, info.vouType

				, info.groupId

				, info.cfOrder

				, info.isRequired
				? 1
				: 0

			));
		}

		/// <summary>
		/// Assigns a fresh Guid to the passed object before inserting, overwriting any id it held.
		/// </summary>
		public void AddNew(object obj)
		{
			CFContextInfo info = obj as CFContextInfo;
			info.id = Guid.NewGuid();
			DataBase.NonQuery(string.Format(addSQL, info.deleted
				? 1
				: 0

				, info.id

				, info.cfId

				, info.contextType

				, info.vouType

				, info.groupId

				, info.cfOrder

				, info.isRequired
				? 1
				: 0

			));
		}

		public CFContextInfo Get(Guid id)
		{
			CFContextInfo ret = GetFromDatabase(id);

			return ret;
		}

		/// <summary>
		/// condition is appended as raw SQL after "deleted=0 and", so it must be a valid predicate
		/// on tblCFContext columns. A null or empty condition returns every non-deleted row, in no
		/// set order.
		/// </summary>
		public List<CFContextInfo> GetList(string condition)
		{
			DbDataReader rs;
			CFContextInfo info;

			List<CFContextInfo> ret = new List<CFContextInfo>();


			string query;
			if (condition == null || condition == "")
			{
				query = "deleted=0";
			}
			else
			{
				query = "deleted=0 and " + condition;
			}
			rs = DataBase.Reader(readListSQL+" where " + query);

			while (rs.Read())
			{
				info = new CFContextInfo();

				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.cfId = (Guid) rs[2];
				info.contextType = (Int32) rs[3];
				info.vouType = (Int32) rs[4];
				info.groupId = (Guid) rs[5];
				info.cfOrder = (Int32) rs[6];
				info.isRequired = (bool) rs[7];
				ret.Add(info);
			}
			rs.Close();
			return ret;
		}


		/// <summary>
		/// Works like GetList(condition) but adds an optional order by clause copied verbatim from
		/// sortorder.
		/// </summary>
		public List<CFContextInfo> GetList(string condition, string sortorder)
		{
			DbDataReader rs;
			CFContextInfo info;

			List<CFContextInfo> ret = new List<CFContextInfo>();


			string query;
			if (string.IsNullOrEmpty(condition))
			{
				query = "deleted=0";
			}
			else
			{
				query = "deleted=0 and " + condition;
			}

			if (!string.IsNullOrEmpty(sortorder))
			{
				query += " order by " + sortorder;
			}

			rs = DataBase.Reader(readListSQL+" where " + query);

			while (rs.Read())
			{
				info = new CFContextInfo();

				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.cfId = (Guid) rs[2];
				info.contextType = (Int32) rs[3];
				info.vouType = (Int32) rs[4];
				info.groupId = (Guid) rs[5];
				info.cfOrder = (Int32) rs[6];
				info.isRequired = (bool) rs[7];
				ret.Add(info);
			}
			rs.Close();
			return ret;
		}
	}

	/// <summary>
	/// Names one context by its contextType plus the key that type uses; for a given type only one
	/// of groupId and vouType matters.
	/// </summary>
	public class CFContextId
	{
		public int type;
		public Guid groupId;
		public int vouType;

		public CFContextId(int type, Guid groupId, int vouType)
		{
			this.type = type;
			this.groupId = groupId;
			this.vouType = vouType;
		}

		/// <summary>
		/// Types 1 and 5 describe a group by its name, and types 2, 3, 4 and 6 describe a voucher
		/// type; any other type gives an empty string.
		/// </summary>
		public override string ToString()
		{
			switch (this.type)
			{
				case 1:
					return "Accounts under '" + OLManager.Groups.GetName(this.groupId) + "'";

				case 5:
					return "Items under '" + OLManager.IGroups.GetName(this.groupId) + "'";

				case 2:
					return "Vouchers of type '" + const_voutype.GetName(this.vouType) + "'";

				case 3:
					return "Debit entries of '" + const_voutype.GetName(this.vouType) + "' vouchers";
				
				case 4:
					return "Credit entries of '" + const_voutype.GetName(this.vouType) + "' vouchers";

				case 6:
					return "Item entries of '" + const_voutype.GetName(this.vouType) + "' vouchers";

				default:
					return "";
			}
		}

		/// <summary>
		/// Two contexts match when their types are equal and the key that type uses is equal; the
		/// unused key is not compared.
		/// </summary>
		public bool IsSame(CFContextId cntx)
		{
			if (type == cntx.type)
			{
				if (ieCFCotextType.IsIndexGuid(type))
				{
					return (groupId == cntx.groupId);
				}
				else
				{
					return (vouType == cntx.vouType);
				}
			}
			return false;
		}
	}
}
