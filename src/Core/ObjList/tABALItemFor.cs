/*
 * Maps rows of tbldTranItem to dTranItemInfo objects and writes them back as formatted SQL through
 * Core.Database.DataBase. Each row holds a date, an item Guid, dr and cr amounts and a godown
 * Guid. Rows have no id. UpdateDatabaseRecord matches on date, item and godown, so those three act
 * as the key and only dr and cr change. Unlike the other list classes, GetList uses the caller's
 * condition as the whole WHERE predicate instead of appending it to 1=1. Create builds the table
 * and a (date, item) index.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;

namespace GARTEVEX.Core.ObjList
{
    public class dTranItemList
    {
        public const string getItemSQL = "select date, item, dr, cr, godown from tbldTranItem where id='{0}'";

        /// <summary>
        /// Placeholders {0}, {1} and {4} fill both SET and WHERE, so only dr and cr really change.
        /// All rows sharing that date, item and godown are updated. The yyyyMMdd date only matches
        /// rows stored at midnight of that day.
        /// </summary>
        private const string updateSQL = "update tbldTranItem set date='{0}', item='{1}', dr={2}, cr={3}, godown='{4}' where date='{0}' and item='{1}' and godown='{4}'";

        private const string addSQL = "insert into tbldTranItem (date, item, dr, cr, godown) values ('{0}', '{1}', {2}, {3}, '{4}')";

        public const string readListSQL = "select date, item, dr, cr, godown from tbldTranItem with(nolock)";
        public const string readListSQLDefLockOpt = "select date, item, dr, cr, godown from tbldTranItem";

        /// <summary>
        /// Returns inside the first loop pass, so it reads at most one row and returns null when
        /// none is left. Columns must arrive as date, item, dr, cr, godown.
        /// </summary>
        public dTranItemInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                dTranItemInfo info = new dTranItemInfo();
                info.SetDefaults();
                info.date = (DateTime)rs[0];
                info.item = (Guid)rs[1];
                info.dr = (decimal)rs[2];
                info.cr = (decimal)rs[3];
                info.godown = (Guid)rs[4];
                return info;
            }
            return null;
        }

        /// <summary>
        /// Reads only the first result row and closes the reader. It returns null when nothing
        /// matched.
        /// </summary>
        public dTranItemInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            dTranItemInfo info = null;
            rs = Core.Database.DataBase.Reader(string.Format(getItemSQL, id));
            if (rs.Read())
            {
                info = new dTranItemInfo();
                info.date = (DateTime)rs[0];
                info.item = (Guid)rs[1];
                info.dr = (decimal)rs[2];
                info.cr = (decimal)rs[3];
                info.godown = (Guid)rs[4];
            }
            rs.Close();
            return info;
        }

        public Guid GetIdFromDatabase(string name)
        {
            return GARTEVEX.Core.Database.DataBase.IdQuery("select id from tbldTranItem where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(dTranItemInfo info)
        {
            // The yyyyMMdd date and invariant-culture decimals match the format used on insert, so
            // the WHERE clause finds rows written by AddWithExsisingId.
            GARTEVEX.Core.Database.DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL, info.date.ToString("yyyyMMdd"), info.item, info.dr, info.cr, info.godown));
        }

        public void Create()
        {
            // The dr and cr columns are numeric(28,4), so amounts are kept to four decimal places.
            // The table has no key constraint.
            GARTEVEX.Core.Database.DataBase.NonQuery("create table tbldTranItem (date datetime NOT NULL, item uniqueidentifier NOT NULL, dr numeric(28,4) NOT NULL, cr numeric(28,4) NOT NULL, godown uniqueidentifier NOT NULL)");
            // The (date, item) index covers the first two columns of the update's WHERE clause.
            GARTEVEX.Core.Database.DataBase.NonQuery("create index inddTranItem on tbldTranItem (date, item)");
        }

        public void Set(object obj)
        {
            // If obj is not a dTranItemInfo, the as cast yields null and the update throws
            // NullReferenceException.
            dTranItemInfo info = obj as dTranItemInfo;
            UpdateDatabaseRecord(info);
        }

        public void AddWithExsisingId(object obj)
        {
            dTranItemInfo info = obj as dTranItemInfo;
            // Inserting the same date, item and godown twice makes two rows, and later updates
            // then change both.
            GARTEVEX.Core.Database.DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.date.ToString("yyyyMMdd"), info.item, info.dr, info.cr, info.godown));
        }

        public dTranItemInfo Get(Guid id)
        {
            dTranItemInfo info = GetFromDatabase(id);
            return info;
        }

        public List<dTranItemInfo> GetList(string condition)
        {
            DbDataReader rs;
            dTranItemInfo info;
            List<dTranItemInfo> list = new List<dTranItemInfo>();
            string cond;
            // With no condition, 1=1 keeps the WHERE valid and every row is returned.
            if (condition == null || condition == "")
            {
                cond = "1=1";
            }
            else
            {
                // The condition becomes the entire predicate, so it must be a complete SQL
                // expression such as "item='...'", with no leading "and".
                cond = condition;
            }
            rs = Core.Database.DataBase.Reader("select date, item, dr, cr, godown from tbldTranItem with(nolock) where " + cond);
            while (rs.Read())
            {
                info = new dTranItemInfo();
                info.date = (DateTime)rs[0];
                info.item = (Guid)rs[1];
                info.dr = (decimal)rs[2];
                info.cr = (decimal)rs[3];
                info.godown = (Guid)rs[4];
                list.Add(info);
            }
            rs.Close();
            return list;
        }

        public List<dTranItemInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;
            dTranItemInfo info;
            List<dTranItemInfo> list = new List<dTranItemInfo>();
            string cond;
            if (string.IsNullOrEmpty(condition))
            {
                cond = "1=1";
            }
            else
            {
                cond = condition;
            }
            // The sortorder is appended as an ORDER BY after the predicate. If it is empty, row
            // order is left to the server.
            if (!string.IsNullOrEmpty(sortorder))
            {
                cond = cond + " order by " + sortorder;
            }
            rs = Core.Database.DataBase.Reader("select date, item, dr, cr, godown from tbldTranItem with(nolock) where " + cond);
            while (rs.Read())
            {
                info = new dTranItemInfo();
                info.date = (DateTime)rs[0];
                info.item = (Guid)rs[1];
                info.dr = (decimal)rs[2];
                info.cr = (decimal)rs[3];
                info.godown = (Guid)rs[4];
                list.Add(info);
            }
            rs.Close();
            return list;
        }

    }

    /// <summary>
    /// Holds one tbldTranItem row as public fields. The date, item and godown values together
    /// identify the row for updates.
    /// </summary>
    public class dTranItemInfo
    {
        public DateTime date;
        public Guid item;
        public decimal dr;
        public decimal cr;
        public Guid godown;

        public void SetDefaults()
        {
            this.date = Core.Database.DataBase.MinDate;
            this.item = Guid.Empty;
            this.dr = 0;
            this.cr = 0;
            this.godown = Guid.Empty;
        }

        /// <summary>
        /// Every field is a value type, so the copy shares no state with the original.
        /// </summary>
        public dTranItemInfo GetCopy()
        {
            dTranItemInfo copy = new dTranItemInfo();
            copy.SetDefaults();
            copy.date = this.date;
            copy.item = this.item;
            copy.dr = this.dr;
            copy.cr = this.cr;
            copy.godown = this.godown;
            return copy;
        }
    }
}
