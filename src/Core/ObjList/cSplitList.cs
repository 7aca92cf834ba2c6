/*
 * Maps rows of tblcSplit to cSplitInfo objects and writes them back, building SQL text with
 * String.Format or concatenation and running it through DataBase. cSplitList handles single rows:
 * reading from a reader, fetching by id, inserting, updating, soft deleting by setting the deleted
 * flag, and list queries that exclude deleted rows. CachedCSplit keeps the split lines of one
 * asplitId in memory: Read loads them through OLManager.cSplits.GetFromReader, and AddNew or
 * Update replace the stored set by deleting every row of that asplitId and reinserting the cached
 * list. Every SELECT returns id, deleted, spOrder, asplitId, csId, Amount in that order, and the
 * reader casts use ordinals 0 to 5, so both must change together.
 */
using System;
using System.Data.Common;
using System.Globalization;
using System.Collections.Generic;

using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
	public class cSplitList
	{
		/// <summary>
		/// {0} takes the id, and there is no deleted filter, so Get also returns soft-deleted rows.
		/// </summary>
		public const string getItemSQL = "select id, deleted, spOrder, asplitId, csId, Amount from tblcSplit where id='{0}'";

		/// <summary>
		/// deleted is passed as 1 or 0 because the column is a bit.
		/// </summary>
		private const string updateSQL = "update tblcSplit set deleted={1}, spOrder={2}, asplitId='{3}', csId='{4}', Amount={5} where id='{0}'";
		private const string addSQL = "insert into tblcSplit (id, deleted, spOrder, asplitId, csId, Amount) values ('{0}', {1}, {2}, '{3}', '{4}', {5})";

		public const string readListSQL = "select id, deleted, spOrder, asplitId, csId, Amount from tblcSplit with(nolock)";
		public const string readListSQLDefLockOpt = "select id, deleted, spOrder, asplitId, csId, Amount from tblcSplit";

		/// <summary>
		/// Advances the reader until a row passes the deleted filter, and returns null once the
		/// reader is exhausted. Repeated calls walk the result set one kept row at a time, which
		/// CachedCSplit.Read relies on.
		/// </summary>
		public cSplitInfo GetFromReader (DbDataReader rs, bool includeDeleted)
		{
			while (rs.Read()) 
			{
				cSplitInfo info = new cSplitInfo();
				info.SetDefaults();

				info.id = (Guid) rs[0];
				info.deleted = (bool) rs[1];
				info.spOrder = (int) rs[2];
				info.asplitId = (Guid) rs[3];
				info.csId = (Guid) rs[4];
				info.Amount = (decimal) rs[5];

				if (includeDeleted || (info.deleted==false))
					return info;
			}

			return null;
		}

		/// <summary>
		/// Fills a caller-owned info instead of a new one. On false, info holds the last skipped
		/// deleted row, or is unchanged if there were no rows.
		/// </summary>
		public bool GetFromReader (DbDataReader rs, cSplitInfo info, bool includeDeleted)
		{
			while (rs.Read()) 
			{
				info.SetDefaults();

				info.id = (Guid) rs[0];
				info.deleted = (bool) rs[1];
				info.spOrder = (int) rs[2];
				info.asplitId = (Guid) rs[3];
				info.csId = (Guid) rs[4];
				info.Amount = (decimal) rs[5];

				if (includeDeleted || (info.deleted==false))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Returns the next row whatever its deleted flag.
		/// </summary>
		public cSplitInfo GetFromReader (DbDataReader rs)
		{
			while (rs.Read()) 
			{
				cSplitInfo info = new cSplitInfo();
				info.SetDefaults();

				info.id = (Guid) rs[0];
				info.deleted = (bool) rs[1];
				info.spOrder = (int) rs[2];
				info.asplitId = (Guid) rs[3];
				info.csId = (Guid) rs[4];
				info.Amount = (decimal) rs[5];
				return info;
			}

			return null;
		}

		public cSplitInfo GetFromDatabase (Guid id)
		{
			DbDataReader rs;
			cSplitInfo info = null;
			
			rs = DataBase.Reader (String.Format(getItemSQL, id));

			if (rs.Read()){
				info = new cSplitInfo();
				info.id = (Guid) rs[0];
				info.deleted = (bool) rs[1];
				info.spOrder = (int) rs[2];
				info.asplitId = (Guid) rs[3];
				info.csId = (Guid) rs[4];
				info.Amount = (decimal) rs[5];

			}

			rs.Close();
			return info;
		}

		public Guid GetIdFromDatabase (string name)
		{
			return DataBase.IdQuery("select id from tblcSplit where name='" + name.Replace("'", "''") + "' and deleted=0");
		}
		
		public void UpdateDatabaseRecord (cSplitInfo info)
		{
			// InvariantCulture keeps Amount's decimal separator a dot in the SQL text, so 12.5
			// never becomes 12,5.
			DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, updateSQL, info.id, info.deleted?1:0, info.spOrder, info.asplitId, info.csId, info.Amount));
		}
		
		public void Create ()
		{
			DataBase.NonQuery("create table tblcSplit (id uniqueidentifier NOT NULL, deleted bit NOT NULL, spOrder int NOT NULL, asplitId uniqueidentifier NOT NULL, csId uniqueidentifier NOT NULL, Amount numeric(28,4) NOT NULL)");
			DataBase.NonQuery("create index indCSplit on tblcSplit (asplitId)");
		}

		/// <summary>
		/// The row stays in the table with deleted set. If obj is not a cSplitInfo, as yields null
		/// and the next line throws NullReferenceException.
		/// </summary>
		public void Delete(object obj)
		{
			cSplitInfo info = obj as cSplitInfo;
			info.deleted = true;
			UpdateDatabaseRecord(info);
		}

		public void Set(object obj)
		{
			cSplitInfo info = obj as cSplitInfo;
			UpdateDatabaseRecord(info);
		}

		/// <summary>
		/// Inserts with the id already on info.
		/// </summary>
		public void AddWithExsisingId (object obj)
		{
			cSplitInfo info = obj as cSplitInfo;
			DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.id, info.deleted?1:0, info.spOrder, info.asplitId, info.csId, info.Amount));
		}

		public void AddNew (object obj)
		{
			cSplitInfo info = obj as cSplitInfo;
			// Any existing id is overwritten, and the caller sees the new id because info is
			// changed in place.
			info.id = Guid.NewGuid();
			DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.id, info.deleted?1:0, info.spOrder, info.asplitId, info.csId, info.Amount));
		}

		public cSplitInfo Get (Guid id)
		{
			cSplitInfo info = GetFromDatabase(id);
			return info;
		}
		
		public List<cSplitInfo> GetList (string condition)
		{
			DbDataReader rs;
			cSplitInfo info;

			List<cSplitInfo> array = new List<cSplitInfo>();

			string tmpcondition; 
			// condition is raw SQL appended after "deleted=0 and "; null or empty returns all
			// non-deleted rows.
			if ((condition == null) || (condition == ""))
				tmpcondition = "deleted=0";
			else
				tmpcondition = "deleted=0 and " + condition;
            
			rs = DataBase.Reader("select id, deleted, spOrder, asplitId, csId, Amount from tblcSplit with(nolock) where " + tmpcondition);

			while (rs.Read()) 
			{
				info = new cSplitInfo();
				info.id = (Guid) rs[0];
				info.deleted = (bool) rs[1];
				info.spOrder = (int) rs[2];
				info.asplitId = (Guid) rs[3];
				info.csId = (Guid) rs[4];
				info.Amount = (decimal) rs[5];
				
				array.Add(info);
			}

			rs.Close();
			return array;
		}

		public List<cSplitInfo> GetList (string condition, string sortorder)
		{
			DbDataReader rs;
			cSplitInfo info;

			List<cSplitInfo> array = new List<cSplitInfo>();

			string tmpcondition; 
			if (string.IsNullOrEmpty(condition))
				tmpcondition = "deleted=0";
			else
				tmpcondition = "deleted=0 and " + condition;

            // For condition "csId='x'" and sortorder "spOrder" the query ends "where deleted=0 and
            // csId='x' order by spOrder".
            if (!string.IsNullOrEmpty(sortorder))
                tmpcondition = tmpcondition + " order by " + sortorder;
                
			rs = DataBase.Reader("select id, deleted, spOrder, asplitId, csId, Amount from tblcSplit with(nolock) where " + tmpcondition);

			while (rs.Read()) 
			{
				info = new cSplitInfo();
				info.id = (Guid) rs[0];
				info.deleted = (bool) rs[1];
				info.spOrder = (int) rs[2];
				info.asplitId = (Guid) rs[3];
				info.csId = (Guid) rs[4];
				info.Amount = (decimal) rs[5];
				
				array.Add(info);
			}

			rs.Close();
			return array;
		}
	}

	public class CachedCSplit
	{
		/// <summary>
		/// Callers edit this list directly between Read and Update.
		/// </summary>
		public List<cSplitInfo> cSplit;

		public CachedCSplit ()
		{
			cSplit = new List<cSplitInfo>();
		}

		public void Read (Guid splitId)
		{
			// Cleared first so Read replaces the cache rather than appending to it.
			cSplit.Clear();
            cSplitInfo info;

			using (DbDataReader rs = DataBase.Reader ("select id, deleted, spOrder, asplitId, csId, Amount from tblcSplit with(nolock) where asplitId='" + splitId.ToString() + "'")) {
    			// includeDeleted false makes GetFromReader skip deleted rows, so only live lines
    			// are cached.
    			while ((info = OLManager.cSplits.GetFromReader(rs, false)) != null) {
    				cSplit.Add (info);
                }
            }
		}

		public void AddNew (Guid splitId)
		{
			// Removes every row of the split, soft-deleted ones included, before reinserting the
			// cached lines.
			DataBase.NonQuery ("delete from tblcSplit where asplitId='" + splitId.ToString() + "'");

			// One info object serves every insert; each AddNew call writes it out before the next
			// pass changes it.
			cSplitInfo info = new cSplitInfo();
			info.asplitId = splitId;
			info.deleted = false;

			int spOrder = 0;
			foreach (cSplitInfo tmp in cSplit)
			{
				info.id = Guid.NewGuid();
				info.csId = tmp.csId;
				info.Amount = tmp.Amount;
				// Lines are renumbered by list position, so three cached lines get 0, 1 and 2
				// whatever spOrder they were read with.
				info.spOrder = spOrder++;

				OLManager.cSplits.AddNew(info);				
			}
		}

		public void Update (Guid splitId)
		{
			// Same delete-then-reinsert replacement as AddNew.
			DataBase.NonQuery ("delete from tblcSplit where asplitId='" + splitId.ToString() + "'");

			cSplitInfo info = new cSplitInfo();
			info.asplitId = splitId;
			info.deleted = false;

			int spOrder = 0;
			foreach (cSplitInfo tmp in cSplit)
			{
				info.id = Guid.NewGuid();
				info.csId = tmp.csId;
				info.Amount = tmp.Amount;
				info.spOrder = spOrder++;

				OLManager.cSplits.AddNew(info);				
			}
		}

		/// <summary>
		/// Changes only the cached amounts, e.g. 25.00 becomes -25.00; the table changes after
		/// Update or AddNew.
		/// </summary>
		internal void ReverseSignsOnTypeChange()
		{
			foreach (cSplitInfo tmp in cSplit)
			{
				tmp.Amount = 0 - tmp.Amount;
			}
		}

		/// <summary>
		/// Empties the cache only; the table is not touched.
		/// </summary>
		internal void Clear()
		{
			cSplit.Clear();
		}
	}

}
