/*
 * Maps rows of tbldTranAcc to dTranAccInfo objects and writes them back as formatted SQL through
 * Core.Database.DataBase. Each row holds a date, an account Guid, dr and cr amounts and a csdef
 * Guid. The table has no id column. UpdateDatabaseRecord finds rows by date, acc and csdef
 * together, so those three act as the key and only dr and cr change on update. The table has no
 * deleted flag, and GetList starts its filter from 1=1, so it returns every row the caller's
 * condition allows. Create builds the table and a (date, acc) index.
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
    public class dTranAccList
    {
        public const string getItemSQL = "select date, acc, dr, cr, csdef from tbldTranAcc where id='{0}'";

        /// <summary>
        /// Placeholders {0}, {1} and {4} fill both SET and WHERE, so those columns are rewritten
        /// with the values they already hold. Every row sharing that date, acc and csdef is
        /// updated. The date is compared as a yyyyMMdd string, so only rows stored at midnight of
        /// that day match.
        /// </summary>
        private const string updateSQL = "update tbldTranAcc set date='{0}', acc='{1}', dr={2}, cr={3}, csdef='{4}' where date='{0}' and acc='{1}' and csdef='{4}'";

        private const string addSQL = "insert into tbldTranAcc (date, acc, dr, cr, csdef) values ('{0}', '{1}', {2}, {3}, '{4}')";

        public const string readListSQL = "select date, acc, dr, cr, csdef from tbldTranAcc with(nolock)";
        public const string readListSQLDefLockOpt = "select date, acc, dr, cr, csdef from tbldTranAcc";

        /// <summary>
        /// Returns inside the first loop pass, so it consumes at most one row and returns null only
        /// when the reader is exhausted. Columns must arrive as date, acc, dr, cr, csdef.
        /// </summary>
        public dTranAccInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                dTranAccInfo info = new dTranAccInfo();
                info.SetDefaults();
                info.date = (DateTime)rs[0];
                info.acc = (Guid)rs[1];
                info.dr = (decimal)rs[2];
                info.cr = (decimal)rs[3];
                info.csdef = (Guid)rs[4];
                return info;
            }
            return null;
        }

        /// <summary>
        /// Reads only the first row of the result and closes the reader. It returns null when
        /// nothing matched.
        /// </summary>
        public dTranAccInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            dTranAccInfo info = null;
            rs = Core.Database.DataBase.Reader(string.Format(getItemSQL, id));
            if (rs.Read())
            {
                info = new dTranAccInfo();
                info.date = (DateTime)rs[0];
                info.acc = (Guid)rs[1];
                info.dr = (decimal)rs[2];
                info.cr = (decimal)rs[3];
                info.csdef = (Guid)rs[4];
            }
            rs.Close();
            return info;
        }

        public Guid GetIdFromDatabase(string name)
        {
            return GARTEVEX.Core.Database.DataBase.IdQuery("select id from tbldTranAcc where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(dTranAccInfo info)
        {
            // The date is written as yyyyMMdd and decimals use InvariantCulture, matching the
            // format AddWithExsisingId inserts. That keeps the WHERE comparison in step with
            // stored rows.
            GARTEVEX.Core.Database.DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL, info.date.ToString("yyyyMMdd"), info.acc, info.dr, info.cr, info.csdef));
        }

        public void Create()
        {
            // The dr and cr columns are numeric(28,4), so amounts are kept to four decimal places.
            // The table has no key constraint.
            Core.Database.DataBase.NonQuery("create table tbldTranAcc (date datetime NOT NULL, acc uniqueidentifier NOT NULL, dr numeric(28,4) NOT NULL, cr numeric(28,4) NOT NULL, csdef uniqueidentifier NOT NULL)");
            // The (date, acc) index covers the first two columns of the update's WHERE clause.
            Core.Database.DataBase.NonQuery("create index inddTranAcc on tbldTranAcc (date, acc)");
        }

        public void Set(object obj)
        {
            // If obj is not a dTranAccInfo, the as cast yields null and UpdateDatabaseRecord
            // throws NullReferenceException.
            dTranAccInfo info = obj as dTranAccInfo;
            UpdateDatabaseRecord(info);
        }

        public void AddWithExsisingId(object obj)
        {
            dTranAccInfo info = obj as dTranAccInfo;
            // Inserting the same date, acc and csdef twice makes two rows, and a later update then
            // changes both.
            Core.Database.DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.date.ToString("yyyyMMdd"), info.acc, info.dr, info.cr, info.csdef));
        }

        public dTranAccInfo Get(Guid id)
        {
            dTranAccInfo info = GetFromDatabase(id);
            return info;
        }

        public List<dTranAccInfo> GetList(string condition)
        {
            DbDataReader rs;
            dTranAccInfo info;
            List<dTranAccInfo> list = new List<dTranAccInfo>();
            string cond;
            // The 1=1 keeps the WHERE valid when no condition is given and lets a condition be
            // joined with "and" the same way every time.
            if (condition == null || condition == "")
            {
                cond = "1=1";
            }
            else
            {
                cond = "1=1 and " + condition;
            }
            rs = Core.Database.DataBase.Reader("select date, acc, dr, cr, csdef from tbldTranAcc with(nolock) where " + cond);
            while (rs.Read())
            {
                info = new dTranAccInfo();
                info.date = (DateTime)rs[0];
                info.acc = (Guid)rs[1];
                info.dr = (decimal)rs[2];
                info.cr = (decimal)rs[3];
                info.csdef = (Guid)rs[4];
                list.Add(info);
            }
            rs.Close();
            return list;
        }

        /// <summary>
        /// The sortorder is appended as an ORDER BY after the filter. If it is empty, row order is
        /// left to the server.
        /// </summary>
        public List<dTranAccInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;
            dTranAccInfo info;
            List<dTranAccInfo> list = new List<dTranAccInfo>();
            string cond;
            if (string.IsNullOrEmpty(condition))
            {
                cond = "1=1";
            }
            else
            {
                cond = "1=1 and " + condition;
            }
            if (!string.IsNullOrEmpty(sortorder))
            {
                cond = cond + " order by " + sortorder;
            }
            rs = Core.Database.DataBase.Reader("select date, acc, dr, cr, csdef from tbldTranAcc with(nolock) where " + cond);
            while (rs.Read())
            {
                info = new dTranAccInfo();
                info.date = (DateTime)rs[0];
                info.acc = (Guid)rs[1];
                info.dr = (decimal)rs[2];
                info.cr = (decimal)rs[3];
                info.csdef = (Guid)rs[4];
                list.Add(info);
            }
            rs.Close();
            return list;
        }

    }

    /// <summary>
    /// Holds one tbldTranAcc row as public fields. The date, acc and csdef values together identify
    /// the row for updates.
    /// </summary>
    public class dTranAccInfo
    {
        public DateTime date;
        public Guid acc;
        public decimal dr;
        public decimal cr;
        public Guid csdef;

        public void SetDefaults()
        {
            this.date = Core.Database.DataBase.MinDate;
            this.acc = Guid.Empty;
            this.dr = 0;
            this.cr = 0;
            this.csdef = Guid.Empty;
        }

        /// <summary>
        /// Every field is a value type, so the copy is independent of the original.
        /// </summary>
        public dTranAccInfo GetCopy()
        {
            dTranAccInfo copy = new dTranAccInfo();
            copy.SetDefaults();
            copy.date = this.date;
            copy.acc = this.acc;
            copy.dr = this.dr;
            copy.cr = this.cr;
            copy.csdef = this.csdef;
            return copy;
        }
    }
}
