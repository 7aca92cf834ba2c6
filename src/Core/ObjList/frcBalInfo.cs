/*
 * Maps rows of the tblfrcBal table to frcBalInfo objects and writes them back as SQL text. The SQL
 * is built with string.Format and run through Core.Database.DataBase. Every read fills the seven
 * fields in one fixed column order: id, deleted, date, item, ftran, fbal, godown. Any reader
 * passed to GetFromReader must return its columns in that order too. Deletion only flags a row:
 * Delete sets deleted and rewrites the row through UpdateDatabaseRecord, and both GetList
 * overloads add deleted=0 so flagged rows drop out. Create builds the table and its (item, date)
 * index, which every other call reads or writes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace GARTEVEX.Core.ObjList
{
    public class frcBalList
    {
        /// <summary>
        /// Placeholder {0} takes the id Guid in its default string form, so the lookup matches that
        /// one id.
        /// </summary>
        public const string getItemSQL = "select id, deleted, date, item, ftran, fbal, godown from tblfrcBal where id='{0}'";

        /// <summary>
        /// Placeholder {0} is the id and appears only in the WHERE clause, so every other column of
        /// the matching row is overwritten. Numeric and bit values go in unquoted, while Guids and
        /// the date go in quoted.
        /// </summary>
        private const string updateSQL = "update tblfrcBal set deleted={1}, date='{2}', item='{3}', ftran={4}, fbal={5}, godown='{6}' where id='{0}'";

        private const string addSQL = "insert into tblfrcBal (id, deleted, date, item, ftran, fbal, godown) values ('{0}', {1}, '{2}', '{3}', {4}, {5}, '{6}')";

        /// <summary>
        /// The with(nolock) hint reads without taking shared locks, so results can include rows
        /// from transactions that have not committed.
        /// </summary>
        public const string readListSQL = "select id, deleted, date, item, ftran, fbal, godown from tblfrcBal with(nolock)";
        /// <summary>
        /// Same column list without the hint, so the server's default locking applies.
        /// </summary>
        public const string readListSQLDefLockOpt = "select id, deleted, date, item, ftran, fbal, godown from tblfrcBal";

        /// <summary>
        /// Advances the reader until a row passes the deleted filter and returns it as a new
        /// object, or returns null once the reader is exhausted. Rows that are skipped are
        /// consumed, so the next call resumes after the returned row. For example, with rows
        /// (deleted, live) and includeDeleted false, the method calls Read twice and returns the
        /// live row.
        /// </summary>
        public frcBalInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                frcBalInfo info = new frcBalInfo();
                info.SetDefaults();
                // These casts throw InvalidCastException if a column is DBNull or of another type,
                // so the reader must follow the getItemSQL column order.
                info.id = (Guid)rs[0];
                info.deleted = (bool)rs[1];
                info.date = (DateTime)rs[2];
                info.item = (Guid)rs[3];
                info.ftran = (decimal)rs[4];
                info.fbal = (decimal)rs[5];
                info.godown = (Guid)rs[6];
                if (includeDeleted || !info.deleted)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Fills the caller's object instead of creating one. The result is true when a row passed
        /// the filter and false when the reader ran out. The fields are overwritten before the
        /// filter test, so after a false result info can still hold the last deleted row that was
        /// read.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, frcBalInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();
                info.id = (Guid)rs[0];
                info.deleted = (bool)rs[1];
                info.date = (DateTime)rs[2];
                info.item = (Guid)rs[3];
                info.ftran = (decimal)rs[4];
                info.fbal = (decimal)rs[5];
                info.godown = (Guid)rs[6];
                if (includeDeleted || !info.deleted)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Has no deleted filter and returns inside the first loop pass, so it consumes at most one
        /// row. It returns null only when no row is left.
        /// </summary>
        public frcBalInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                frcBalInfo info = new frcBalInfo();
                info.SetDefaults();
                info.id = (Guid)rs[0];
                info.deleted = (bool)rs[1];
                info.date = (DateTime)rs[2];
                info.item = (Guid)rs[3];
                info.ftran = (decimal)rs[4];
                info.fbal = (decimal)rs[5];
                info.godown = (Guid)rs[6];
                return info;
            }
            return null;
        }

        /// <summary>
        /// Reads only the first matching row, with no deleted filter. SetDefaults is not needed
        /// because every field is assigned. The result is null when the id is not found, and the
        /// reader is closed before returning.
        /// </summary>
        public frcBalInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            frcBalInfo info = null;
            rs = Core.Database.DataBase.Reader(string.Format(getItemSQL, id));
            if (rs.Read())
            {
                info = new frcBalInfo();
                info.id = (Guid)rs[0];
                info.deleted = (bool)rs[1];
                info.date = (DateTime)rs[2];
                info.item = (Guid)rs[3];
                info.ftran = (decimal)rs[4];
                info.fbal = (decimal)rs[5];
                info.godown = (Guid)rs[6];
            }
            rs.Close();
            return info;
        }

        public Guid GetIdFromDatabase(string name)
        {
            // Doubling single quotes keeps a name with an apostrophe inside the SQL string
            // literal: O'Neil becomes 'O''Neil'.
            return GARTEVEX.Core.Database.DataBase.IdQuery("select id from tblfrcBal where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(frcBalInfo info)
        {
            // The date is written as yyyyMMdd, so only the day is stored and the time of day is
            // dropped. InvariantCulture makes decimals use a period, so 12.5 stays 12.5 and is
            // never written as 12,5, which SQL would read as two values. The flag is written as 1
            // or 0 for the bit column.
            GARTEVEX.Core.Database.DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL, info.id, info.deleted ? 1 : 0, info.date.ToString("yyyyMMdd"), info.item, info.ftran, info.fbal , info.godown));
        }

        public void Create()
        {
            // The numeric(28,4) columns keep four decimal places, so ftran and fbal are stored at
            // that precision. The table has no key constraint.
            GARTEVEX.Core.Database.DataBase.NonQuery("create table tblfrcBal (id uniqueidentifier NOT NULL, deleted bit NOT NULL, date datetime NOT NULL, item uniqueidentifier NOT NULL, ftran numeric(28,4) NOT NULL, fbal numeric(28,4) NOT NULL, godown uniqueidentifier NOT NULL)");
            GARTEVEX.Core.Database.DataBase.NonQuery("create index indFrcBal on tblfrcBal (item, date)");
        }

        public void Delete(object obj)
        {
            // If obj is not a frcBalInfo, the as cast yields null and the next line throws
            // NullReferenceException.
            frcBalInfo info = obj as frcBalInfo;
            // The row stays in the table, flagged; GetList hides it, but Get still returns it.
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }

        public void Set(object obj)
        {
            frcBalInfo info = obj as frcBalInfo;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Inserts with the caller's id unchanged. The table has no key constraint, so reusing an
        /// existing id adds a second row with that id.
        /// </summary>
        public void AddWithExsisingId(object obj)
        {
            frcBalInfo info = obj as frcBalInfo;
            GARTEVEX.Core.Database.DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.id, info.deleted ? 1 : 0, info.date.ToString("yyyyMMdd"), info.item, info.ftran, info.fbal, info.godown));
        }

        public void AddNew(object obj)
        {
            frcBalInfo info = obj as frcBalInfo;
            // A fresh Guid replaces any id already on the object, and the caller's object keeps
            // it, so that object can later go to Set or Delete.
            info.id = Guid.NewGuid();
            GARTEVEX.Core.Database.DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.id, info.deleted ? 1 : 0, info.date.ToString("yyyyMMdd"), info.item, info.ftran, info.fbal, info.godown));
        }

        public frcBalInfo Get(Guid id)
        {
            frcBalInfo info = GetFromDatabase(id);
            return info;
        }

        public List<frcBalInfo> GetList(string condition)
        {
            DbDataReader rs;
            frcBalInfo info;
            List<frcBalInfo> list = new List<frcBalInfo>();
            string cond;
            // The condition is raw SQL ANDed after deleted=0. For example, "item='...'" gives
            // "where deleted=0 and item='...'".
            if (condition == null || condition == "")
            {
                cond = "deleted=0";
            }
            else
            {
                cond = "deleted=0 and " + condition;
            }
            rs = Core.Database.DataBase.Reader("select id, deleted, date, item, ftran, fbal, godown from tblfrcBal with(nolock) where " + cond);
            while (rs.Read())
            {
                info = new frcBalInfo();
                info.id = (Guid)rs[0];
                info.deleted = (bool)rs[1];
                info.date = (DateTime)rs[2];
                info.item = (Guid)rs[3];
                info.ftran = (decimal)rs[4];
                info.fbal = (decimal)rs[5];
                info.godown = (Guid)rs[6];

                list.Add(info);
            }
            rs.Close();
            return list;
        }

        /// <summary>
        /// The sortorder is appended as an ORDER BY after the WHERE. Without one, rows come back in
        /// whatever order the server returns.
        /// </summary>
        public List<frcBalInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;
            frcBalInfo info;
            List<frcBalInfo> list = new List<frcBalInfo>();
            string cond;
            if (string.IsNullOrEmpty(condition))
            {
                cond = "deleted=0";
            }
            else
            {
                cond = "deleted=0 and " + condition;
            }
            if (!string.IsNullOrEmpty(sortorder))
            {
                cond = cond + " order by " + sortorder;
            }
            rs = Core.Database.DataBase.Reader("select id, deleted, date, item, ftran, fbal, godown from tblfrcBal with(nolock) where " + cond);
            while (rs.Read())
            {
                info = new frcBalInfo();
                info.id = (Guid)rs[0];
                info.deleted = (bool)rs[1];
                info.date = (DateTime)rs[2];
                info.item = (Guid)rs[3];
                info.ftran = (decimal)rs[4];
                info.fbal = (decimal)rs[5];
                info.godown = (Guid)rs[6];

                list.Add(info);
            }
            rs.Close();
            return list;
        }

    }

    /// <summary>
    /// Holds one tblfrcBal row as public fields with no validation. The id starts as Guid.Empty
    /// until AddNew assigns one or a read fills it.
    /// </summary>
    public class frcBalInfo
    {
        public Guid id;
        public bool deleted;
        public DateTime date;
        public Guid item;
        public decimal ftran;
        public decimal fbal;
        public Guid godown;

        /// <summary>
        /// Resets every field to its empty value. The date uses DataBase.MinDate rather than
        /// DateTime.MinValue.
        /// </summary>
        public void SetDefaults()
        {
            this.id = Guid.Empty;
            this.deleted = false;
            this.date = Core.Database.DataBase.MinDate;
            this.item = Guid.Empty;
            this.ftran = 0;
            this.fbal = 0;
            this.godown = Guid.Empty;
        }

        /// <summary>
        /// Every field is a value type (Guid, bool, DateTime, decimal), so the copy shares nothing
        /// with the original, and changing one leaves the other as it was.
        /// </summary>
        public frcBalInfo GetCopy()
        {
            frcBalInfo copy = new frcBalInfo();
            copy.SetDefaults();
            copy.id = this.id;
            copy.deleted = this.deleted;
            copy.date = this.date;
            copy.item = this.item;
            copy.ftran = this.ftran;
            copy.fbal = this.fbal;
            copy.godown = this.godown;
            return copy;
        }

    } //end of class information structure

} //end of namespace
