/*
 * Reads and writes custom field values per document in tblCFData, one row per field and document
 * pair. There is no in-memory cache: every method goes straight to the database through DataBase.
 * The GetFromReader overloads, GetFromDatabase and GetList all map columns by position. All writes
 * go through the updateSQL and addSQL templates, with single quotes in val doubled. Deletion only
 * sets the deleted flag.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Windows.Forms;


using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Browsers;

namespace GARTEVEX.Core.ObjList
{
	public class CFDataList 
	{
		public const string getItemSQL = "select deleted, id, cfId, docId, val from tblCFData where id='{0}'";

		const string updateSQL = "update tblCFData set deleted={0}, cfId='{2}', docId='{3}', val='{4}' where id='{1}'";
		const string addSQL = "insert into tblCFData (deleted, id, cfId, docId, val) values ({0}, '{1}', '{2}', '{3}', '{4}')";

		public const string readListSQL = "select deleted, id, cfId, docId, val from tblCFData with(nolock)";
		public const string readListSQLDefLockOpt = "select deleted, id, cfId, docId, val from tblCFData";

		/// <summary>
		/// Returns val for the row that matches both cfId and docId; the query filters on those two
		/// columns only.
		/// </summary>
		public string ReadCusFld(Guid cusFldId, Guid docId)
		{
			string ret;
			ret = DataBase.StringQuery("select val from tblCFData where cfId='" + cusFldId + "' and docId='" + docId + "'");
			return ret;
		}

		/// <summary>
		/// Advances the reader until it reaches a row to return, skipping deleted rows when
		/// includeDeleted is false, and returns null once none remain. Columns must come in
		/// readListSQL order.
		/// </summary>
		public CFDataInfo GetFromReader(DbDataReader rs, bool includeDeleted)
		{
			while (rs.Read())
			{
				CFDataInfo info = new CFDataInfo();
				info.SetDefaults();
				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.cfId = (Guid) rs[2];
				info.docId = (Guid) rs[3];
				info.val = (string) rs[4];
				if (includeDeleted || !info.deleted)
				{
					return info;
				}
			}
			return null;
		}

		/// <summary>
		/// Fills the caller's object and returns true on success. When it returns false, info may
		/// still hold the last deleted row it skipped.
		/// </summary>
		public bool GetFromReader(DbDataReader rs, CFDataInfo info, bool includeDeleted)
		{
			while (rs.Read())
			{
				info.SetDefaults();
				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.cfId = (Guid) rs[2];
				info.docId = (Guid) rs[3];
				info.val = (string) rs[4];
				if (includeDeleted || !info.deleted)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the next row whatever its deleted flag, or null at the end of the reader.
		/// </summary>
		public CFDataInfo GetFromReader(DbDataReader rs)
		{
			while (rs.Read())
			{
				CFDataInfo info = new CFDataInfo();
				info.SetDefaults();
				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.cfId = (Guid) rs[2];
				info.docId = (Guid) rs[3];
				info.val = (string) rs[4];
				return info;
			}
			return null;
		}
		
		/// <summary>
		/// Loads one row by id whether deleted or not, and returns null when no row matches.
		/// </summary>
		public CFDataInfo GetFromDatabase(Guid id)
		{
			DbDataReader rs;
			CFDataInfo ret = null;
			rs = DataBase.Reader(string.Format(getItemSQL, id));
			if (rs.Read())
			{
				ret = new CFDataInfo();

				ret.deleted = (bool) rs[0];
				ret.id = (Guid) rs[1];
				ret.cfId = (Guid) rs[2];
				ret.docId = (Guid) rs[3];
				ret.val = (string) rs[4];
			}
			rs.Close();
			return ret;
		}

		/// <summary>
		/// Looks up the id of a non-deleted row whose val equals name, with single quotes doubled.
		/// </summary>
		public Guid GetIdFromDatabase(string name)
		{
			Guid ret;
			ret = DataBase.IdQuery("select id from tblCFData where val='" + (name.Replace("'", "''")) + "' and deleted=0");
			return ret;
		}

		/// <summary>
		/// Overwrites every column of the row whose id is info.id. Replace is called on val, so val
		/// must not be null, and its quotes are doubled to fit inside the quoted literal.
		/// </summary>
		public void UpdateDatabaseRecord(CFDataInfo info)
		{
			DataBase.NonQuery(string.Format(updateSQL, info.deleted
				? 1
				: 0

				, info.id

				, info.cfId

				, info.docId

				, info.val.Replace("'", "''")

			));
		}

		/// <summary>
		/// The index on docId serves lookups by document, such as ReadCusFld; the column type
		/// limits val to 60 characters.
		/// </summary>
		public void Create()
		{
			DataBase.NonQuery("create table tblCFData (deleted bit NOT NULL, id uniqueidentifier NOT NULL, cfId uniqueidentifier NOT NULL, docId uniqueidentifier NOT NULL, val nvarchar(60) NOT NULL)");
			DataBase.NonQuery("create index indCusData on tblCFData (docId)");
		}

		/// <summary>
		/// Sets the flag on the passed object and writes it; the row stays in the table.
		/// </summary>
		public void Delete(object obj)
		{
			CFDataInfo info = obj as CFDataInfo;
			info.deleted = true;
			UpdateDatabaseRecord(info);
		}

		public void Set(object obj)
		{
			CFDataInfo info = obj as CFDataInfo;
			UpdateDatabaseRecord(info);
		}

		public void AddWithExsisingId(object obj)
		{
			CFDataInfo info = obj as CFDataInfo;
			DataBase.NonQuery(string.Format(addSQL, info.deleted
				? 1
				: 0

				, info.id

				, info.cfId

				, info.docId

				, info.val.Replace("'", "''")

			));
		}

		/// <summary>
		/// Replaces info.id with a new Guid before inserting.
		/// </summary>
		public void AddNew(object obj)
		{
			CFDataInfo info = obj as CFDataInfo;
			info.id = Guid.NewGuid();
			DataBase.NonQuery(string.Format(addSQL, info.deleted
				? 1
				: 0

				, info.id

				, info.cfId

				, info.docId

				, info.val.Replace("'", "''")

			));
		}

		public CFDataInfo Get(Guid id)
		{
			CFDataInfo ret = GetFromDatabase(id);

			return ret;
		}

		/// <summary>
		/// condition is raw SQL appended after "deleted=0 and"; a null or empty condition returns
		/// every non-deleted row.
		/// </summary>
		public List<CFDataInfo> GetList(string condition)
		{
			DbDataReader rs;
			CFDataInfo info;

			List<CFDataInfo> ret = new List<CFDataInfo>();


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
				info = new CFDataInfo();

				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.cfId = (Guid) rs[2];
				info.docId = (Guid) rs[3];
				info.val = (string) rs[4];
				ret.Add(info);
			}
			rs.Close();
			return ret;
		}


		/// <summary>
		/// Adds an optional order by clause copied verbatim from sortorder.
		/// </summary>
		public List<CFDataInfo> GetList(string condition, string sortorder)
		{
			DbDataReader rs;
			CFDataInfo info;

			List<CFDataInfo> ret = new List<CFDataInfo>();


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
				info = new CFDataInfo();

				info.deleted = (bool) rs[0];
				info.id = (Guid) rs[1];
				info.cfId = (Guid) rs[2];
				info.docId = (Guid) rs[3];
				info.val = (string) rs[4];
				ret.Add(info);
			}
			rs.Close();
			return ret;
		}
	}
}
