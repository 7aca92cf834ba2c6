/*
 * Reads and writes reminder entries, the rows of tblRemindrEntry, with SQL text built by
 * String.Format; it keeps no in-memory cache, so reads go to DataBase.Reader and writes to
 * DataBase.NonQuery. The three GetFromReader overloads turn rows of a reader the caller already
 * opened into RemindrEntryInfo objects. GetFromDatabase and Get load one entry by id, and GetList
 * returns the non-deleted entries that match a caller's WHERE fragment. Deletion is soft: Delete
 * sets the deleted flag and rewrites the row. GetEntry and GetNewComment build unsaved entries
 * stamped with the selected user and the current time, and AddNew stores them under a fresh id.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Database;
using System.Windows.Forms;
using System.Data.Common;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// The class holds no fields of its own, so two calls for the same row return separate objects.
    /// </summary>
    public class RemindrEntryList
    {
        // database table name = tblRemindrEntry
        // columns: deleted(flag), id(id), author(id), comments(descr), 
        //          date(date), remid(id), assignedto(id), type(int)

        // all the list operations assume the deleted items have been filtered out

        public const string getItemSQL = "select deleted, id, author, comments, date, remid, assignedto, type from tblRemindrEntry where id='{0}'";
        /// <summary>
        /// Placeholder {1} is the id and appears only in the WHERE clause. This lets the update and
        /// addSQL take their arguments in the same order: deleted, id, author, comments, date,
        /// remid, assignedto, type.
        /// </summary>
        private const string updateSQL = "update tblRemindrEntry set deleted={0}, author='{2}', comments='{3}', date='{4}', remid='{5}', assignedto='{6}', type={7} where id='{1}'";
        private const string addSQL = "insert into tblRemindrEntry (deleted, id, author, comments, date, remid, assignedto, type) values ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', {7})";

        // access whole list
        public const string readListSQL = "select deleted, id, author, comments, date, remid, assignedto, type from tblRemindrEntry with(nolock)";
        /// <summary>
        /// Same columns as readListSQL but without with(nolock), the SQL Server hint that reads
        /// without shared locks and can return uncommitted rows; here the database's default
        /// locking applies.
        /// </summary>
        public const string readListSQLDefLockOpt = "select deleted, id, author, comments, date, remid, assignedto, type from tblRemindrEntry";

        //*****************************************************************
        //              MISC METHODS
        //*****************************************************************

        //***                       GetFromReader             ***
        public RemindrEntryInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            // Each Read advances the caller's reader, and deleted rows are skipped unless
            // includeDeleted is set. Example: with rows deleted, live, live and includeDeleted
            // false, the first call returns the second row and the next call the third. The method
            // returns null once no rows remain.
            while (rs.Read())
            {
                RemindrEntryInfo info = new RemindrEntryInfo();
                info.SetDefaults();
                // Column indices follow the SELECT order of getItemSQL and readListSQL. The direct
                // casts need non-null values, which match the NOT NULL columns that Create
                // defines.
                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.author = (Guid)rs[2];
                info.comments = (string)rs[3];
                info.date = (DateTime)rs[4];
                info.remid = (Guid)rs[5];
                info.assignedto = (Guid)rs[6];
                info.type = (int)rs[7];
                if (includeDeleted || !info.deleted)
                    return info;
            }
            return null;
        }

        /// <summary>
        /// Fills the caller's object instead of allocating a new one, and returns true once it
        /// holds an acceptable row. If every remaining row is skipped, it returns false while info
        /// still holds the last deleted row read, so callers must check the result before using
        /// info.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, RemindrEntryInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();
                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.author = (Guid)rs[2];
                info.comments = (string)rs[3];
                info.date = (DateTime)rs[4];
                info.remid = (Guid)rs[5];
                info.assignedto = (Guid)rs[6];
                info.type = (int)rs[7];
                if (includeDeleted || !info.deleted)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Takes the first row left in the reader whatever its deleted flag, and returns null if
        /// none remain.
        /// </summary>
        public RemindrEntryInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                RemindrEntryInfo info = new RemindrEntryInfo();
                info.SetDefaults();
                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.author = (Guid)rs[2];
                info.comments = (string)rs[3];
                info.date = (DateTime)rs[4];
                info.remid = (Guid)rs[5];
                info.assignedto = (Guid)rs[6];
                info.type = (int)rs[7];
                return info;
            }
            return null;
        }

        //***                     GET FROM DATABASE         ***
        public RemindrEntryInfo GetFromDatabase(Guid id)
        {
            // Reads at most one row for the id and returns null when none exists. A soft-deleted
            // row is still returned, with deleted set to true. SetDefaults is not called here
            // because every field is assigned from the row.
            DbDataReader rs;
            RemindrEntryInfo info = null;
            rs = DataBase.Reader(String.Format(getItemSQL, id));
            if (rs.Read())
            {
                info = new RemindrEntryInfo();
                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.author = (Guid)rs[2];
                info.comments = (string)rs[3];
                info.date = (DateTime)rs[4];
                info.remid = (Guid)rs[5];
                info.assignedto = (Guid)rs[6];
                info.type = (int)rs[7];
            }
            // The reader is closed before returning in both the found and the not-found case.
            rs.Close();
            return info;
        }

        //***                      SEARCH FUNCTIONS             ***
        public Guid GetIdFromDatabase(string name)
        {
            // Single quotes in name are doubled so the value stays inside one SQL string literal,
            // and only rows with deleted=0 are searched.
            return DataBase.IdQuery("select id from tblRemindrEntry where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        //***                         INSERT/UPDATE ROUTINES    ***
        public void UpdateDatabaseRecord(RemindrEntryInfo info)
        {
            // convert bool to bit 
            DataBase.NonQuery(String.Format(updateSQL,
                info.deleted ? 1 : 0,
                info.id,
                info.author,
                info.comments.Replace("'", "''"),
                info.date.ToString("yyyyMMdd"),
                info.remid,
                info.assignedto,
                info.type));
        }

        /// <summary>
        /// Every column is NOT NULL, which the direct casts in the readers rely on; comments holds
        /// up to 300 characters.
        /// </summary>
        public void Create()
        {
            DataBase.NonQuery(
                "create table tblRemindrEntry (deleted bit NOT NULL, id uniqueidentifier NOT NULL, author uniqueidentifier NOT NULL, comments nvarchar(300) NOT NULL, date datetime NOT NULL, remid uniqueidentifier NOT NULL, assignedto uniqueidentifier NOT NULL, type int NOT NULL)");
        }

        //*****************************************************************
        //              NON-INFRASTRUCTURE METHODS
        //*****************************************************************

        // delete items
        public void Delete(object obj)
        {
            // Soft delete: the row keeps existing with deleted=1, so GetList no longer returns it,
            // but GetFromDatabase and Get still do.
            RemindrEntryInfo info = obj as RemindrEntryInfo;
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }

        // set a modified item back into the list and database
        public void Set(object obj)
        {   
            // Rewrites every column of the row with info.id. If no such row exists, the UPDATE
            // matches nothing and no row is added.
            RemindrEntryInfo info = obj as RemindrEntryInfo;
            UpdateDatabaseRecord(info);
        }

        // external add as an exsiting object
        public void AddWithExsisingId(object obj)
        {
            // Inserts under the id already in info, so a copied or imported entry keeps its
            // identity.
            RemindrEntryInfo info = obj as RemindrEntryInfo;
            // The date is written as yyyyMMdd, which keeps only the calendar day: an entry made at
            // 14:30 reloads with a time of midnight on the same day.
            DataBase.NonQuery(String.Format(addSQL,
                info.deleted ? 1 : 0,
                info.id,
                info.author,
                info.comments.Replace("'", "''"),
                info.date.ToString("yyyyMMdd"),
                info.remid,
                info.assignedto,
                info.type));
        }

        // external add as new item
        public void AddNew(object obj)
        {
            RemindrEntryInfo info = obj as RemindrEntryInfo;
            // The caller's object is changed: its old id is replaced by the new Guid, which the
            // caller can read after the call.
            info.id = Guid.NewGuid();
            DataBase.NonQuery(String.Format(addSQL,
                info.deleted ? 1 : 0,
                info.id,
                info.author,
                info.comments.Replace("'", "''"),
                info.date.ToString("yyyyMMdd"),
                info.remid,
                info.assignedto,
                info.type));
        }

        // retrieve 
        public RemindrEntryInfo Get(Guid id)
        {
            // Delegates to GetFromDatabase, so it hits the database on every call and can return a
            // soft-deleted entry.
            RemindrEntryInfo info = GetFromDatabase(id);
            return info;
        }

        public List<RemindrEntryInfo> GetList(string condition)
        {
            DbDataReader rs;
            RemindrEntryInfo info;
            List<RemindrEntryInfo> list = new List<RemindrEntryInfo>();

            string conditionALL;
            // deleted=0 is always applied. Example: the condition "type=3" gives the clause
            // "deleted=0 and type=3", and a null or empty condition gives just "deleted=0".
            if (condition == null || condition == "")
                conditionALL = "deleted=0";
            else
                conditionALL = "deleted=0 and " + condition;

            // The condition is inserted into the SQL verbatim, so callers must pass a valid WHERE
            // fragment with any quoting already done.
            rs = DataBase.Reader("select deleted, id, author, comments, date, remid, assignedto, type from tblRemindrEntry with(nolock) where " + conditionALL);

            while (rs.Read())
            {
                info = new RemindrEntryInfo();
                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.author = (Guid)rs[2];
                info.comments = (string)rs[3];
                info.date = (DateTime)rs[4];
                info.remid = (Guid)rs[5];
                info.assignedto = (Guid)rs[6];
                info.type = (int)rs[7];
                list.Add(info);
            }
            // The whole result is read into the list before the reader is closed, so the returned
            // list does not depend on the connection.
            rs.Close();
            return list;
        }

        public List<RemindrEntryInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;
            RemindrEntryInfo info;
            List<RemindrEntryInfo> list = new List<RemindrEntryInfo>();

            string conditionALL;
            if (string.IsNullOrEmpty(condition))
                conditionALL = "deleted=0";
            else
                conditionALL = "deleted=0 and " + condition;

            // The sort text is appended after the WHERE clause. Example: condition "type=3" with
            // sortorder "date" gives "where deleted=0 and type=3 order by date".
            if (!string.IsNullOrEmpty(sortorder))
                conditionALL += " order by " + sortorder;

            rs = DataBase.Reader("select deleted, id, author, comments, date, remid, assignedto, type from tblRemindrEntry with(nolock) where " + conditionALL);

            while (rs.Read())
            {
                info = new RemindrEntryInfo();
                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.author = (Guid)rs[2];
                info.comments = (string)rs[3];
                info.date = (DateTime)rs[4];
                info.remid = (Guid)rs[5];
                info.assignedto = (Guid)rs[6];
                info.type = (int)rs[7];
                list.Add(info);
            }
            rs.Close();
            return list;
        }

        //*****************************************************************
        //              NON-INFRASTRUCTURE METHODS
        //*****************************************************************
        public RemindrEntryInfo GetEntry(Guid remid, int type, Guid assignedto, string comments)
        {
            // Builds an unsaved entry authored by OLManager.Users.SelectedUserId and dated now.
            // Its id stays Guid.Empty until AddNew assigns one.
            RemindrEntryInfo info = new RemindrEntryInfo();
            info.SetDefaults();
            info.author = OLManager.Users.SelectedUserId;
            info.date = DateTime.Now;
            info.comments = comments;
            info.type = type;
            info.assignedto = assignedto;
            info.remid = remid;
            return info;
        }

        public RemindrEntryInfo GetNewComment(string comments)
        {
            // Only the author, date and text are filled. The type stays 0 and remid and assignedto
            // stay Guid.Empty, so the caller must set them before storing the entry.
            RemindrEntryInfo info = new RemindrEntryInfo();
            info.SetDefaults();
            info.author = OLManager.Users.SelectedUserId;
            info.date = DateTime.Now;
            info.comments = comments;
            return info;
        }
    }
}
