/*
 * Reads and writes rows of tblosbSplit, each assigning an amount amt to the reference refId from
 * the split splitId, in the same pattern as osbRefList. Readers map columns by position in the
 * order id, deleted, splitId, refId, amt, and writes format SQL under the invariant culture.
 * Deletion only sets the deleted flag, which the list queries filter out. osbRefList.GetSplitList
 * reads these rows through OLManager.osbSplits.GetFromReader.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;

using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public class osbSplitList
    {
        public const string getItemSQL = "select id, deleted, splitId, refId, amt from tblosbSplit where id='{0}'";
        const string updateSQL = "update tblosbSplit set deleted={1}, splitId='{2}', refId='{3}', amt={4} where id='{0}'";
        const string addSQL    = "insert into tblosbSplit (id, deleted, splitId, refId, amt) values ('{0}', {1}, '{2}', '{3}', {4})";
        public const string readListSQL = "select id, deleted, splitId, refId, amt "
		+"from tblosbSplit with(nolock)";
        public const string readListSQLDefLockOpt = "select id, deleted, splitId, refId, amt "
		+"from tblosbSplit";
        

        /// <summary>
        /// Skips deleted rows unless includeDeleted is set and returns null when the reader runs
        /// out, so callers loop until null, as osbRefList.GetSplitList does with includeDeleted
        /// true.
        /// </summary>
        public osbSplitInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
		osbSplitInfo splitInfo = new osbSplitInfo();
		splitInfo.SetDefaults();
                splitInfo.id = (Guid)rs[0];
                splitInfo.deleted = (bool)rs[1];
                splitInfo.splitId = (Guid)rs[2];
                splitInfo.refId = (Guid)rs[3];
                splitInfo.amt = (decimal)rs[4];
                if (includeDeleted || !splitInfo.deleted) return splitInfo;
            }
            return null;
        }

        /// <summary>
        /// Fills the caller's object; fields are set before the deleted test, so a false result can
        /// leave the last skipped deleted row in it.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, osbSplitInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
		info.SetDefaults();
                info.id = (Guid)rs[0];
                info.deleted = (bool)rs[1];
                info.splitId = (Guid)rs[2];
                info.refId = (Guid)rs[3];
                info.amt = (decimal)rs[4];
                if (includeDeleted || !info.deleted) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the next row regardless of deleted, or null at the end of the reader.
        /// </summary>
        public osbSplitInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
		osbSplitInfo splitInfo = new osbSplitInfo();
		splitInfo.SetDefaults();
                splitInfo.id = (Guid)rs[0];
                splitInfo.deleted = (bool)rs[1];
                splitInfo.splitId = (Guid)rs[2];
                splitInfo.refId = (Guid)rs[3];
                splitInfo.amt = (decimal)rs[4];
                return splitInfo;
            }
            return null;
        }

        /// <summary>
        /// Fetches one row by id, deleted rows included, and returns null if there is none.
        /// </summary>
        public osbSplitInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            osbSplitInfo splitInfo = null;
            rs = DataBase.Reader(string.Format(getItemSQL, id));
            if (rs.Read())
            {
                splitInfo = new osbSplitInfo();
                splitInfo.id = (Guid)rs[0];
                splitInfo.deleted = (bool)rs[1];
                splitInfo.splitId = (Guid)rs[2];
                splitInfo.refId = (Guid)rs[3];
                splitInfo.amt = (decimal)rs[4];
            }
            rs.Close();
            return splitInfo;
        }

        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblosbSplit where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(osbSplitInfo info)
        {
            // InvariantCulture writes amt as e.g. 99.5 rather than 99,5 under any process culture;
            // deleted becomes 1 or 0.
            DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL,
                info.id, info.deleted ? 1 : 0, info.splitId, info.refId, info.amt));
        }

        public void Create()
        {
            DataBase.NonQuery("create table tblosbSplit ("
            +"id uniqueidentifier NOT NULL, "
            +"deleted bit NOT NULL, "
            +"splitId uniqueidentifier NOT NULL, "
            +"refId uniqueidentifier NOT NULL, "
            +"amt numeric(28,4) NOT NULL)");
            // The index serves lookups by splitId; the refId filter in osbRefList.GetSplitList is
            // not covered by it.
            DataBase.NonQuery("create index indOsbSplit on tblosbSplit (splitId)");
        }

        /// <summary>
        /// Soft delete that mutates the caller's object and rewrites the full row; an argument that
        /// is not an osbSplitInfo becomes null and throws on the next line.
        /// </summary>
        public void Delete(object obj)
        {
            osbSplitInfo splitInfo = obj as osbSplitInfo;
            splitInfo.deleted = true;
            UpdateDatabaseRecord(splitInfo);
        }

        public void Set(object obj)
        {
            osbSplitInfo splitInfo = obj as osbSplitInfo;
            UpdateDatabaseRecord(splitInfo);
        }

        public void AddWithExsisingId(object obj)
        {
            osbSplitInfo splitInfo = obj as osbSplitInfo;
            DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL,
                splitInfo.id, splitInfo.deleted ? 1 : 0, splitInfo.splitId, splitInfo.refId, splitInfo.amt));
        }

        /// <summary>
        /// Overwrites id with a new Guid before the insert, while AddWithExsisingId keeps the id it
        /// is given.
        /// </summary>
        public void AddNew(object obj)
        {
            osbSplitInfo splitInfo = obj as osbSplitInfo;
            splitInfo.id = Guid.NewGuid();
            DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL,
                splitInfo.id, splitInfo.deleted ? 1 : 0, splitInfo.splitId, splitInfo.refId, splitInfo.amt));
        }

        public osbSplitInfo Get(Guid id)
        {
            return GetFromDatabase(id);
        }

        /// <summary>
        /// Returns non-deleted rows matching the raw SQL condition; a null or empty condition
        /// returns every non-deleted row.
        /// </summary>
        public List<osbSplitInfo> GetList(string condition)
        {
            DbDataReader rs;
            osbSplitInfo splitInfo;
            List<osbSplitInfo> list = new List<osbSplitInfo>();
            string cond;
            if ((condition == null) || (condition == ""))
            {
                cond = "deleted=0";
            }
            else
            {
                cond = "deleted=0 and " + condition;
            }
            rs = DataBase.Reader("select id, deleted, splitId, refId, amt "
		+"from tblosbSplit with(nolock) where " + cond);
                    while (rs.Read())
                    {
                        splitInfo = new osbSplitInfo();
                        splitInfo.id = (Guid)rs[0];
                        splitInfo.deleted = (bool)rs[1];
                        splitInfo.splitId = (Guid)rs[2];
                        splitInfo.refId = (Guid)rs[3];
                        splitInfo.amt = (decimal)rs[4];

                        list.Add(splitInfo);
                    }
            rs.Close();
            return list;
        }

        public List<osbSplitInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;

            osbSplitInfo splitInfo;
            List<osbSplitInfo> list = new List<osbSplitInfo>();
            string cond;

            if (string.IsNullOrEmpty(condition))
            {
                cond = "deleted=0";
            }
            else
            {
                cond = "deleted=0 and " + condition;
            }
            // With a sort order, e.g. condition amt>0 and sortorder refId, the query ends where
            // deleted=0 and amt>0 order by refId.
            if (!string.IsNullOrEmpty(sortorder)) cond += " order by " + sortorder;
            rs = DataBase.Reader("select id, deleted, splitId, refId, amt "
		+"from tblosbSplit with(nolock) where " + cond);
            while (rs.Read())
            {
                splitInfo = new osbSplitInfo();
                splitInfo.id = (Guid)rs[0];
                splitInfo.deleted = (bool)rs[1];
                splitInfo.splitId = (Guid)rs[2];
                splitInfo.refId = (Guid)rs[3];
                splitInfo.amt = (decimal)rs[4];

                list.Add(splitInfo);
            }
            rs.Close();
            return list;
        }
    }

    /// <summary>
    /// Row object for tblosbSplit; SetDefaults zeroes it, and because every field is a value type,
    /// GetCopy shares nothing with the original.
    /// </summary>
    public class osbSplitInfo
    {
	public Guid id;
	public bool deleted;
	public Guid splitId;
	public Guid refId;
	public decimal amt;

	public void SetDefaults()
	{
		this.id = System.Guid.Empty;
		this.deleted = false;
		this.splitId = System.Guid.Empty;
		this.refId = System.Guid.Empty;
		this.amt = new decimal(0);
	}

	public osbSplitInfo GetCopy()
	{
		var info = new osbSplitInfo();
		info.SetDefaults();
		info.id = this.id;
		info.deleted = this.deleted;
		info.splitId = this.splitId;
		info.refId = this.refId;
		info.amt = this.amt;
		return info;
	}
    }
}
