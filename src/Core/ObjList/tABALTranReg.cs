/*
 * Maps rows of tbldTranReg to dTranRegInfo objects and writes them back as formatted SQL through
 * Core.Database.DataBase. Each row holds a date, an integer type and an amount. Rows have no id.
 * UpdateDatabaseRecord matches on date and type, so that pair acts as the key and only amt changes
 * on update. GetList starts from 1=1 and appends the caller's condition, with no deleted filter.
 * Create builds the table and a (date, type) index.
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
    public class dTranRegList
    {
        public const string getItemSQL = "select date, type, amt from tbldTranReg where id='{0}'";

        /// <summary>
        /// Placeholders {0} and {1} fill both SET and WHERE, so only amt really changes. The type
        /// goes in unquoted as an integer. Every row with that date and type is updated.
        /// </summary>
        private const string updateSQL = "update tbldTranReg set date='{0}', type={1}, amt={2} where date='{0}' and type={1}";

        private const string addSQL = "insert into tbldTranReg (date, type, amt) values ('{0}', {1}, {2})";

        public const string readListSQL = "select date, type, amt from tbldTranReg with(nolock)";
        public const string readListSQLDefLockOpt = "select date, type, amt from tbldTranReg";

        /// <summary>
        /// Returns inside the first loop pass, so it reads at most one row and returns null when
        /// none is left. The (int) cast needs column 1 to be an int column.
        /// </summary>
        public dTranRegInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                dTranRegInfo info = new dTranRegInfo();
                info.SetDefaults();
                info.date = (DateTime)rs[0];
                info.type = (int)rs[1];
                info.amt = (decimal)rs[2];
                return info;
            }
            return null;
        }

        /// <summary>
        /// Reads only the first result row and closes the reader. It returns null when nothing
        /// matched.
        /// </summary>
        public dTranRegInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            dTranRegInfo info = null;
            rs = Core.Database.DataBase.Reader(string.Format(getItemSQL, id));
            if (rs.Read())
            {
                info = new dTranRegInfo();
                info.date = (DateTime)rs[0];
                info.type = (int)rs[1];
                info.amt = (decimal)rs[2];
            }
            rs.Close();
            return info;
        }

        public Guid GetIdFromDatabase(string name)
        {
            return GARTEVEX.Core.Database.DataBase.IdQuery("select id from tbldTranReg where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(dTranRegInfo info)
        {
            // The date is written as yyyyMMdd, so only rows stored at midnight of that day match.
            // InvariantCulture writes amt with a period as the decimal separator.
            GARTEVEX.Core.Database.DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL, info.date.ToString("yyyyMMdd"), info.type, info.amt));
        }

        public void Create()
        {
            // The amt column is numeric(28,4), so amounts are kept to four decimal places. The
            // table has no key constraint on date and type.
            GARTEVEX.Core.Database.DataBase.NonQuery("create table tbldTranReg (date datetime NOT NULL, type int NOT NULL, amt numeric(28,4) NOT NULL)");
            // The (date, type) index covers exactly the two columns the update's WHERE clause
            // matches on.
            GARTEVEX.Core.Database.DataBase.NonQuery("create index inddTranReg on tbldTranReg (date, type)");
        }

        public void Set(object obj)
        {
            // If obj is not a dTranRegInfo, the as cast yields null and the update throws
            // NullReferenceException.
            dTranRegInfo info = obj as dTranRegInfo;
            UpdateDatabaseRecord(info);
        }

        public void AddWithExsisingId(object obj)
        {
            dTranRegInfo info = obj as dTranRegInfo;
            // Inserting the same date and type twice makes two rows, and a later update then
            // overwrites amt on both.
            GARTEVEX.Core.Database.DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.date.ToString("yyyyMMdd"), info.type, info.amt));
        }

        public dTranRegInfo Get(Guid id)
        {
            dTranRegInfo info = GetFromDatabase(id);
            return info;
        }

        public List<dTranRegInfo> GetList(string condition)
        {
            DbDataReader rs;
            dTranRegInfo info;
            List<dTranRegInfo> list = new List<dTranRegInfo>();
            string cond;
            // The 1=1 keeps the WHERE valid with no condition and lets a condition be joined with
            // "and" the same way every time.
            if (condition == null || condition == "")
            {
                cond = "1=1";
            }
            else
            {
                cond = "1=1 and " + condition;
            }
            rs = Core.Database.DataBase.Reader("select date, type, amt from tbldTranReg with(nolock) where " + cond);
            while (rs.Read())
            {
                info = new dTranRegInfo();
                info.date = (DateTime)rs[0];
                info.type = (int)rs[1];
                info.amt = (decimal)rs[2];
                list.Add(info);
            }
            rs.Close();
            return list;
        }

        /// <summary>
        /// The sortorder is appended as an ORDER BY after the filter. If it is empty, row order is
        /// left to the server.
        /// </summary>
        public List<dTranRegInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;
            dTranRegInfo info;
            List<dTranRegInfo> list = new List<dTranRegInfo>();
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
            rs = Core.Database.DataBase.Reader("select date, type, amt from tbldTranReg with(nolock) where " + cond);
            while (rs.Read())
            {
                info = new dTranRegInfo();
                info.date = (DateTime)rs[0];
                info.type = (int)rs[1];
                info.amt = (decimal)rs[2];
                list.Add(info);
            }
            rs.Close();
            return list;
        }

    }

    /// <summary>
    /// Holds one tbldTranReg row as public fields. The date and type together identify the row for
    /// updates.
    /// </summary>
    public class dTranRegInfo
    {
        public DateTime date;
        public int type;
        public decimal amt;

        public void SetDefaults()
        {
            this.date = Core.Database.DataBase.MinDate;
            this.type = 0;
            this.amt = 0;
        }

        /// <summary>
        /// Every field is a value type, so the copy is independent of the original.
        /// </summary>
        public dTranRegInfo GetCopy()
        {
            dTranRegInfo copy = new dTranRegInfo();
            copy.SetDefaults();
            copy.date = this.date;
            copy.type = this.type;
            copy.amt = this.amt;
            return copy;
        }
    }
}
