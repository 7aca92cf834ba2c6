/*
 * Reads and writes rows of tblcsDefSplit, each tying an accgrp id to a csId with a perc and a
 * position spOrder, by formatting values straight into SQL text run through DataBase. LoadList and
 * SaveList handle one accgrp's whole set. SaveList clears the group and reinserts the list with
 * spOrder set from list position, and LoadList reads it back sorted on spOrder, so the list order
 * round-trips. The GetList overloads and GetIdFromDatabase skip soft-deleted rows, while
 * GetFromDatabase, Get and the no-flag GetFromReader return them too. The GetFromReader overloads
 * only advance a caller-owned reader and never close it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public class csDefSplitList
    {
        public const string getItemSQL = "select deleted, id, spOrder, accgrp, csId, perc from tblcsDefSplit where id='{0}'";
        /// <summary>
        /// Placeholder {1} is the id in the where clause, so the arguments can be passed in the
        /// same order as for addSQL.
        /// </summary>
        const string updateSQL = "update tblcsDefSplit set deleted={0}, spOrder={2}, accgrp='{3}', csId='{4}', perc={5} where id='{1}'";
        const string addSQL = "insert into tblcsDefSplit (deleted, id, spOrder, accgrp, csId, perc) values ({0}, '{1}', {2}, '{3}', '{4}', {5})";
        /// <summary>
        /// The with(nolock) hint reads without taking shared locks and may see uncommitted rows;
        /// readListSQLDefLockOpt is the same query under default locking.
        /// </summary>
        public const string readListSQL = "select deleted, id, spOrder, accgrp, csId, perc from tblcsDefSplit with(nolock)";
        public const string readListSQLDefLockOpt = "select deleted, id, spOrder, accgrp, csId, perc from tblcsDefSplit";

        public List<csDefSplitInfo> LoadList(Guid accgrpid)
        {
            // The HCSQL result is used as the where condition after "deleted=0 and", and the rows
            // come back sorted by spOrder.
            return GetList(HCSQL.GetCSDefSplit(accgrpid), "spOrder");
        }

        public void SaveList(Guid accgrpid, List<csDefSplitInfo> list)
        {
            // The group's existing rows are removed before the loop, so rows left from an earlier
            // save are not added to the new set.
            DataBase.NonQuery(HCSQL.DeleteCSDefSplit(accgrpid));
            for (int i = 0; i < list.Count; i++)
            {
                // Position becomes spOrder regardless of earlier values, so a three-item list is
                // stored as 0, 1, 2; this writes to the caller's objects.
                list[i].spOrder = i;
                list[i].accgrp = accgrpid;
                list[i].id = Guid.NewGuid();
                this.AddNew(list[i]);
            }
        }


        /// <summary>
        /// Consumes rows until one passes the deleted filter, so skipped deleted rows are lost to
        /// the caller. It returns null once the reader is exhausted, and repeated calls walk the
        /// result set. Columns must be in readListSQL order.
        /// </summary>
        public csDefSplitInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                csDefSplitInfo info = new csDefSplitInfo();
                info.SetDefaults();
                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.spOrder = (int)rs[2];
                info.accgrp = (Guid)rs[3];
                info.csId = (Guid)rs[4];
                info.perc = (decimal)rs[5];
                if (includeDeleted || info.deleted == false)
                {
                    return info;
                }
            }
            return null;
        }
        /// <summary>
        /// Fills the caller's instance instead of allocating. On a false result, info still holds
        /// the last row read if deleted rows were skipped, so its contents are meaningful only
        /// after true.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, csDefSplitInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();
                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.spOrder = (int)rs[2];
                info.accgrp = (Guid)rs[3];
                info.csId = (Guid)rs[4];
                info.perc = (decimal)rs[5];
                if (includeDeleted || info.deleted == false)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The while loop acts as an if: it returns the next row, deleted or not, or null at the
        /// end.
        /// </summary>
        public csDefSplitInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                csDefSplitInfo info = new csDefSplitInfo();
                info.SetDefaults();
                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.spOrder = (int)rs[2];
                info.accgrp = (Guid)rs[3];
                info.csId = (Guid)rs[4];
                info.perc = (decimal)rs[5];
                return info;
            }
            return null;
        }

        public csDefSplitInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;

            csDefSplitInfo info = null;
            // The Guid is formatted in its default hyphenated form inside the quotes of
            // getItemSQL.
            rs = DataBase.Reader(String.Format(getItemSQL, id));

            // Only the first matching row is read. Unlike the reader overloads, SetDefaults is not
            // called here, and the result is null when no row matches.
            if (rs.Read())
            {
                info = new csDefSplitInfo();
                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.spOrder = (int)rs[2];
                info.accgrp = (Guid)rs[3];
                info.csId = (Guid)rs[4];
                info.perc = (decimal)rs[5];
            }
            rs.Close();
            return info;
        }

        public Guid GetIdFromDatabase(string name)
        {
            Guid returnID = Guid.Empty;
            // Single quotes in name are doubled so the value stays inside the SQL string literal.
            returnID = DataBase.IdQuery("select id from tblcsDefSplit where name='" + name.Replace("'", "''") + "' and deleted=0");
            return returnID;
        }

        public void UpdateDatabaseRecord(csDefSplitInfo info)
        {
            // InvariantCulture makes perc print with a '.' separator, e.g. 12.5 instead of 12,5
            // under a comma-decimal culture; deleted is mapped to 1 or 0 for the bit column.
            DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, updateSQL,
                info.deleted ? 1 : 0,
                info.id,
                info.spOrder,
                info.accgrp,
                info.csId,
                info.perc));
        }

        public void Create()
        {
            // perc is stored as numeric(28,4), so values keep four decimal places; the index on
            // accgrp serves the per-group reads and deletes.
            GARTEVEX.Core.Database.DataBase.NonQuery("create table tblcsDefSplit (deleted bit NOT NULL, id uniqueidentifier NOT NULL, spOrder int NOT NULL, accgrp uniqueidentifier NOT NULL, csId uniqueidentifier NOT NULL, perc numeric(28,4) NOT NULL)");
            DataBase.NonQuery("create index indcsDefSplit on tblcsDefSplit (accgrp)");
        }
        /// <summary>
        /// Soft delete: the row stays with deleted=1 and drops out of the GetList results. An
        /// argument that is not a csDefSplitInfo becomes null through the as cast and then throws a
        /// NullReferenceException.
        /// </summary>
        public void Delete(object obj)
        {
            csDefSplitInfo info = obj as csDefSplitInfo;
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }
        public void Set(object obj)
        {
            csDefSplitInfo info = obj as csDefSplitInfo;
            UpdateDatabaseRecord(info);
        }
        /// <summary>
        /// Inserts with the id already on the object, unlike AddNew.
        /// </summary>
        public void AddWithExsisingId(object obj)
        {
            csDefSplitInfo info = obj as csDefSplitInfo;
            GARTEVEX.Core.Database.DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, addSQL,
                info.deleted ? 1 : 0,
                info.id,
                info.spOrder,
                info.accgrp,
                info.csId,
                info.perc));
        }
        public void AddNew(object obj)
        {
            csDefSplitInfo info = obj as csDefSplitInfo;
            // A fresh id replaces any id on the object, so the caller's instance carries the new
            // row's id afterwards.
            info.id = Guid.NewGuid();
            GARTEVEX.Core.Database.DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, addSQL,
                info.deleted ? 1 : 0,
                info.id,
                info.spOrder,
                info.accgrp,
                info.csId,
                info.perc));
        }
        public csDefSplitInfo Get(Guid id)
        {
            csDefSplitInfo info;
            info = GetFromDatabase(id);
            return info;
        }
        public List<csDefSplitInfo> GetList(string condition)
        {
            DbDataReader rs;
            csDefSplitInfo info;
            List<csDefSplitInfo> list = new List<csDefSplitInfo>();
            string source;

            // Null or empty condition reads all undeleted rows; otherwise the condition text is
            // appended as raw SQL, with no ordering.
            if ((condition == null) || (condition == ""))
            {
                source = "deleted=0";
            }
            else
            {
                source = "deleted=0 and " + condition;
            }

            rs = GARTEVEX.Core.Database.DataBase.Reader("select deleted, id, spOrder, accgrp, csId, perc from tblcsDefSplit with(nolock) where " + source);
            while (rs.Read())
            {
                info = new csDefSplitInfo();
                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.spOrder = (int)rs[2];
                info.accgrp = (Guid)rs[3];
                info.csId = (Guid)rs[4];
                info.perc = (decimal)rs[5];
                list.Add(info);
            }
            rs.Close();
            return list;
        }
        public List<csDefSplitInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;
            csDefSplitInfo info;
            List<csDefSplitInfo> list = new List<csDefSplitInfo>();
            string source;

            if (String.IsNullOrEmpty(condition))
            {
                source = "deleted=0";
            }
            else
            {
                source = "deleted=0 and " + condition;
            }
            // For condition "x" and sortorder "spOrder" the query ends "where deleted=0 and x
            // order by spOrder".
            if (!String.IsNullOrEmpty(sortorder))
            {
                source = source + " order by " + sortorder;
            }

            rs = GARTEVEX.Core.Database.DataBase.Reader("select deleted, id, spOrder, accgrp, csId, perc from tblcsDefSplit with(nolock) where " + source);
            while (rs.Read())
            {
                info = new csDefSplitInfo();
                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.spOrder = (int)rs[2];
                info.accgrp = (Guid)rs[3];
                info.csId = (Guid)rs[4];
                info.perc = (decimal)rs[5];
                list.Add(info);
            }
            rs.Close();
            return list;
        }
    }

}
