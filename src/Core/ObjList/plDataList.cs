/*
 * Moves plDataInfo records between objects and the tblplData table. deleted comes first in every
 * select, insert and update, so column positions match reader indexes 0 to 6. SQL text is
 * formatted with String.Format under InvariantCulture and sent to DataBase.Reader or
 * DataBase.NonQuery. Reads come by id, one row at a time from an open reader, or as lists filtered
 * on deleted=0. Writes insert or overwrite all columns by id, and Delete sets the flag and then
 * updates.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARTEVEX.Core.Database;
using System.Globalization;

namespace GARTEVEX.Core.ObjList
{
    public class plDataList
    {
        #region plList database I/O

        #region sql strings

        public const string getItemSQL =
        "select deleted, id, item, plid, sale, purc, unit"+
        " from tblplData"+
        " where id='{0}'";

        /// <summary>
        /// Placeholders are numbered by argument position, not by where they appear: {0} is deleted
        /// and {1} is id, which sits in the where clause. Reordering the arguments in
        /// UpdateDatabaseRecord would therefore put values in the wrong columns.
        /// </summary>
        private const string updateSQL =
    #region update SQL
"update tblplData" +
" set deleted={0}, item='{2}', plid='{3}', sale={4}, purc={5}, unit='{6}'" +
" where id='{1}'";
        #endregion

        /// <summary>
        /// Placeholder order matches the column list, which is the same argument order both add
        /// methods pass.
        /// </summary>
        private const string addSQL =
    #region add sql
"insert into tblplData" +
" (deleted, id, item, plid, sale, purc, unit)" +
" values" +
" ({0}, '{1}', '{2}', '{3}', {4}, {5}, '{6}')";
        #endregion

        public const string readListSQL =
        #region read sql
        "select deleted, id, item, plid, sale, purc, unit"+
        " from tblplData with(nolock)";
        #endregion

        public const string readListSQLDefLockOpt =
        "select deleted, id, item, plid, sale, purc, unit" +
        " from tblplData";

        #endregion

        /// <summary>
        /// Skips rows with the deleted bit set unless includeDeleted is true, and returns the first
        /// accepted row, or null at the end. The reader stays past that row, so a loop of calls
        /// walks the result set.
        /// </summary>
        public plDataInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                plDataInfo r = new plDataInfo();
                r.SetDefaults();
                r.deleted = (bool)rs[0];
                r.id = (System.Guid)rs[1];
                r.item = (System.Guid)rs[2];
                r.plid = (System.Guid)rs[3];
                // sale and purc come from numeric(28,4) columns, which the provider returns as
                // decimal, so the direct cast matches.
                r.sale = (decimal)rs[4];
                r.purc = (decimal)rs[5];
                r.unit = (System.Guid)rs[6];
                if (includeDeleted || r.deleted == false)
                    return r;
            }
            return null;
        }

        /// <summary>
        /// Fills the caller's object. On false after skipping deleted rows, info still holds the
        /// last skipped row; with no rows left, it is untouched.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, plDataInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();
                info.deleted = (bool)rs[0];
                info.id = (System.Guid)rs[1];
                info.item = (System.Guid)rs[2];
                info.plid = (System.Guid)rs[3];
                info.sale = (decimal)rs[4];
                info.purc = (decimal)rs[5];
                info.unit = (System.Guid)rs[6];
                if (includeDeleted || info.deleted == false)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the next row regardless of deleted, reading at most one row.
        /// </summary>
        public plDataInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                plDataInfo r = new plDataInfo();
                r.SetDefaults();
                r.deleted = (bool)rs[0];
                r.id = (System.Guid)rs[1];
                r.item = (System.Guid)rs[2];
                r.plid = (System.Guid)rs[3];
                r.sale = (decimal)rs[4];
                r.purc = (decimal)rs[5];
                r.unit = (System.Guid)rs[6];

                return r;
            }
            return null;
        }

        /// <summary>
        /// Returns null when no row has the id; deleted rows are returned too.
        /// </summary>
        public plDataInfo GetFromDatabase(System.Guid id)
        {
            DbDataReader rs;
            plDataInfo r=null;

            rs = DataBase.Reader(String.Format(getItemSQL, id));
            if (rs.Read())
            {
                r = new plDataInfo();
                r.deleted = (bool)rs[0];
                r.id = (System.Guid)rs[1];
                r.item = (System.Guid)rs[2];
                r.plid = (System.Guid)rs[3];
                r.sale = (decimal)rs[4];
                r.purc = (decimal)rs[5];
                r.unit = (System.Guid)rs[6];
            }
            rs.Close();

            return r;
        }

        /// <summary>
        /// Single quotes are doubled, so O'Neil becomes 'O''Neil' in the literal, and only rows
        /// with deleted=0 are searched.
        /// </summary>
        public System.Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblplData where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        /// <summary>
        /// InvariantCulture fixes the decimal separator. A sale of 12.5 formats as 12.5 even where
        /// the current culture would write 12,5, which SQL would read as two separate values.
        /// </summary>
        public void UpdateDatabaseRecord(plDataInfo info)
        {
            DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, updateSQL,
                info.deleted?1:0, 
                info.id, 
                info.item, 
                info.plid, 
                info.sale, 
                info.purc, 
                info.unit));
        }

        public void Create()
        {
            DataBase.NonQuery(
            #region create sql
 "create table tblplData "
+"(deleted bit NOT NULL, "
+"id uniqueidentifier NOT NULL, "
+"item uniqueidentifier NOT NULL, "
+"plid uniqueidentifier NOT NULL, "
+"sale numeric(28,4) NOT NULL, "
+"purc numeric(28,4) NOT NULL, "
+"unit uniqueidentifier NOT NULL)");
            #endregion

            // The index leads with plid, then item, which helps queries that filter on plid.
            DataBase.NonQuery("create index indplData on tblplData (plid, item)");
        }
        
        /// <summary>
        /// Sets deleted on the caller's object, then rewrites the whole row. The record stays in
        /// the table, but the condition-based GetList overloads no longer return it.
        /// </summary>
        public void Delete(object obj)
        {
            plDataInfo info = obj as plDataInfo;
            info.deleted=true;
            UpdateDatabaseRecord(info);
        }

        public void Set(object obj)
        {
            plDataInfo info = obj as plDataInfo;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Inserts with the id already on the object; AddNew instead generates one.
        /// </summary>
        public void AddWithExsisingId(object obj)
        {
            plDataInfo info = obj as plDataInfo;
            DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, addSQL,
                info.deleted?1:0, 
                info.id, 
                info.item, 
                info.plid, 
                info.sale, 
                info.purc, 
                info.unit));
        }

        /// <summary>
        /// Assigns a fresh Guid to info.id before the insert, so the caller sees the new id
        /// afterwards.
        /// </summary>
        public void AddNew(object obj)
        {
            plDataInfo info = obj as plDataInfo;
            info.id = System.Guid.NewGuid();
            DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, addSQL,
                info.deleted?1:0, 
                info.id, 
                info.item, 
                info.plid, 
                info.sale, 
                info.purc, 
                info.unit));
        }

        public plDataInfo Get(System.Guid id)
        {
            plDataInfo info = GetFromDatabase(id);
            return info;
        }

        /// <summary>
        /// condition is appended raw after "deleted=0 and". For example, item='&lt;guid&gt;' gives
        /// "where deleted=0 and item='&lt;guid&gt;'", and null or empty leaves "where deleted=0". A
        /// condition using or needs its own parentheses, since and binds tighter.
        /// </summary>
        public List<plDataInfo> GetList(string condition)
        {
            DbDataReader rs;
            plDataInfo r;
            List<plDataInfo> list = new List<plDataInfo>();
            string whereClause;

            if (condition == null || condition == "")
                whereClause = "deleted=0";
            else
                whereClause = "deleted=0 and " + condition;

            rs = DataBase.Reader(
                  "select deleted, id, item, plid, sale, purc, unit" +
                  " from tblplData with(nolock) where " 
                + whereClause);

            while (rs.Read())
            {
                r = new plDataInfo();
                r.deleted = (bool)rs[0];
                r.id = (System.Guid)rs[1];
                r.item = (System.Guid)rs[2];
                r.plid = (System.Guid)rs[3];
                r.sale = (decimal)rs[4];
                r.purc = (decimal)rs[5];
                r.unit = (System.Guid)rs[6];
                list.Add(r);
            }
            rs.Close();

            return list;
        }

        /// <summary>
        /// sortorder is appended raw as an order by after the where text, for example sale desc; an
        /// empty value adds nothing.
        /// </summary>
        public List<plDataInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;
            plDataInfo r;
            List<plDataInfo> list = new List<plDataInfo>();
            string whereClause;

            if (String.IsNullOrEmpty(condition))
                whereClause = "deleted=0";
            else
                whereClause = "deleted=0 and " + condition;

            if (!string.IsNullOrEmpty(sortorder))
                whereClause += " order by " + sortorder;

            rs = DataBase.Reader(
                  "select deleted, id, item, plid, sale, purc, unit" +
                  " from tblplData with(nolock) where "
                + whereClause);

            while (rs.Read())
            {
                r = new plDataInfo();
                r.deleted = (bool)rs[0];
                r.id = (System.Guid)rs[1];
                r.item = (System.Guid)rs[2];
                r.plid = (System.Guid)rs[3];
                r.sale = (decimal)rs[4];
                r.purc = (decimal)rs[5];
                r.unit = (System.Guid)rs[6];

                list.Add(r);
            }
            rs.Close();

            return list;
        }

        #endregion
    }
}
