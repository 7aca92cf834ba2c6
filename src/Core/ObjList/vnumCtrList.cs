/*
 * Maps rows of the tblvnumCtr table, one counter per series id and date, to vnumCtrInfo objects
 * and back. Reads go through DataBase.Reader and copy the five columns by position, in the order
 * id, deleted, serId, date, ctr. Writes build SQL text with String.Format and pass it to
 * DataBase.NonQuery. PeekNext, SetNext and UseNext hand out counter values: PeekNext only reads,
 * SetNext overwrites or inserts, and UseNext reads and then advances the stored value with a
 * conditional update, looping until its insert or update succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlServerCe;

using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public class vnumCtrList
    {

        /// <summary>
        /// The column order here is the order every reader below indexes with rs[0] to rs[4], so
        /// adding or moving a column means changing those casts too.
        /// </summary>
        public const string getItemSQL = "select id, deleted, serId, date, ctr from tblvnumCtr where id='{0}'";
        /// <summary>
        /// Placeholders are {0} id, {1} deleted as 1 or 0, {2} serId, {3} date as yyyyMMdd and {4}
        /// ctr, and UpdateDatabaseRecord fills them in that order.
        /// </summary>
        const string updateSQL = "update tblvnumCtr set deleted={1}, serId='{2}', date='{3}', ctr={4} where id='{0}'";
        const string addSQL = "insert into tblvnumCtr (id, deleted, serId, date, ctr) values ('{0}', {1}, '{2}', '{3}', {4})";

        /// <summary>
        /// Same column list as getItemSQL with a with(nolock) hint; readListSQLDefLockOpt below is
        /// the same query without the hint.
        /// </summary>
        public const string readListSQL = "select id, deleted, serId, date, ctr from tblvnumCtr with(nolock)";
        public const string readListSQLDefLockOpt = "select id, deleted, serId, date, ctr from tblvnumCtr";

        #region obj funcs

        /// <summary>
        /// Reads rows until it finds one to return, skipping deleted rows unless includeDeleted is
        /// set, and returns null if the reader runs out first. Skipped rows are consumed, so a
        /// later call continues after the returned row.
        /// </summary>
        public vnumCtrInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {

            
                while (rs.Read())
                {
                    vnumCtrInfo info = new vnumCtrInfo();

                    info.SetDefaults();
                    info.id = (System.Guid)rs[0];
                    info.deleted = (System.Boolean)rs[1];
                    info.serId = (System.Guid)rs[2];
                    info.date = (System.DateTime)rs[3];
                    info.ctr = (System.Int32)rs[4];


                    if (includeDeleted || !info.deleted)
                    {
                        return info;
                    }
                }
            

            
            return null;
        }

        /// <summary>
        /// Uses the same scan as the overload above but fills the caller's object. When it returns
        /// false, the object may still hold the last deleted row read, or its old contents if no
        /// row was read.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, vnumCtrInfo info, bool includeDeleted)
        {

           
              while (rs.Read())
                {


                    info.SetDefaults();
                    info.id = (System.Guid)rs[0];
                    info.deleted = (System.Boolean)rs[1];
                    info.serId = (System.Guid)rs[2];
                    info.date = (System.DateTime)rs[3];
                    info.ctr = (System.Int32)rs[4];


                    if (includeDeleted || !info.deleted)
                    {
                        return true;
                    }
                }
            
            

            return false;
        }

        /// <summary>
        /// Returns the next row whether deleted or not, or null when no rows remain; the loop body
        /// runs at most once.
        /// </summary>
        public vnumCtrInfo GetFromReader(DbDataReader rs)
        {
           
                while (rs.Read())
                {
                    vnumCtrInfo info = new vnumCtrInfo();

                    info.SetDefaults();
                    info.id = (System.Guid)rs[0];
                    info.deleted = (System.Boolean)rs[1];
                    info.serId = (System.Guid)rs[2];
                    info.date = (System.DateTime)rs[3];
                    info.ctr = (System.Int32)rs[4];


                    return info;
                }
            
            

            
            return null;
        }

        /// <summary>
        /// Finds one row by id, deleted or not, and returns null when there is no match.
        /// SetDefaults is not called here, but all five fields are assigned.
        /// </summary>
        public vnumCtrInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs = DataBase.Reader(String.Format(getItemSQL, id));
            vnumCtrInfo info = null;

            if (rs.Read())
            {
                info = new vnumCtrInfo();

                info.id = (System.Guid)rs[0];
                info.deleted = (System.Boolean)rs[1];
                info.serId = (System.Guid)rs[2];
                info.date = (System.DateTime)rs[3];
                info.ctr = (System.Int32)rs[4];

            }
            rs.Close();
            return info;
        }


        /// <summary>
        /// Single quotes in name are doubled so the value stays inside the string literal; only
        /// non-deleted rows match.
        /// </summary>
        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblvnumCtr where name='" + name.Replace("'", "''")  + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(vnumCtrInfo info)
        {
            // The date is written as yyyyMMdd, so any time of day is dropped, and deleted becomes
            // 1 or 0 for the bit column.
            DataBase.NonQuery(String.Format(updateSQL, new object[] {info.id, info.deleted?1:0, info.serId, info.date.ToString("yyyyMMdd"), info.ctr }));
        }


        public void Create()
        {
            DataBase.NonQuery("create table tblvnumCtr (id uniqueidentifier NOT NULL, deleted bit NOT NULL, serId uniqueidentifier NOT NULL, date datetime NOT NULL, ctr int NOT NULL)");
            // The index columns match the where clause of the conditional update in UseNext, which
            // also filters on serId and date.
            DataBase.NonQuery("create index indVnumCtr on tblvnumCtr (date, serId)");
        }

        /// <summary>
        /// This is a soft delete: the row stays and only its flag changes, which the GetList
        /// methods then filter out.
        /// </summary>
        public void Delete(object obj)
        {
            vnumCtrInfo info = obj as vnumCtrInfo;
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }


        /// <summary>
        /// Writes every field over the row with the same id; when no row has that id, nothing
        /// changes.
        /// </summary>
        public void Set(object obj)
        {
            vnumCtrInfo info = obj as vnumCtrInfo;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Inserts using info.id unchanged; nothing here checks whether that id is already in use.
        /// </summary>
        public void AddWithExsisingId(object obj)
        {
            vnumCtrInfo info = obj as vnumCtrInfo;
            DataBase.NonQuery(String.Format(addSQL, new object[] {info.id, info.deleted?1:0, info.serId, info.date.ToString("yyyyMMdd"), info.ctr }));
        }

        public void AddNew(object obj)
        {
            vnumCtrInfo info = obj as vnumCtrInfo;
            // The new Guid is set on the caller's object before the insert, so the caller can read
            // the new id afterwards.
            info.id = Guid.NewGuid();
            DataBase.NonQuery(String.Format(addSQL, new object[] {info.id, info.deleted?1:0, info.serId, info.date.ToString("yyyyMMdd"), info.ctr }));
        }


        public vnumCtrInfo Get(Guid id)
        {
            vnumCtrInfo info = GetFromDatabase(id);
            return info;
        }

        /// <summary>
        /// The condition is appended as given after "deleted=0 and", so it must be a valid SQL
        /// predicate over these columns. A null or empty condition returns every non-deleted row.
        /// </summary>
        public List<vnumCtrInfo> GetList(string condition)
        {
            DbDataReader rs;
            
            List<vnumCtrInfo> list = new List<vnumCtrInfo>();
            vnumCtrInfo info;
            string filter;

            if (condition == null || condition == "")
            {
                filter = "deleted=0";
            }
            else
            {
                filter = "deleted=0 and " + condition;
            }

            rs = DataBase.Reader("select id, deleted, serId, date, ctr from tblvnumCtr with(nolock) where " + filter);

            while(rs.Read())
            {
                info = new vnumCtrInfo();

                info.id = (System.Guid)rs[0];
                info.deleted = (System.Boolean)rs[1];
                info.serId = (System.Guid)rs[2];
                info.date = (System.DateTime)rs[3];
                info.ctr = (System.Int32)rs[4];
                list.Add(info);
            }
            rs.Close();

            return list; 
        }

        /// <summary>
        /// Works like GetList(condition), but appends sortorder as an order by clause when it is
        /// not empty, for example "date desc".
        /// </summary>
        public List<vnumCtrInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;
            
            List<vnumCtrInfo> list = new List<vnumCtrInfo>();
            vnumCtrInfo info;
            string filter;

            if (String.IsNullOrEmpty(condition))
            {
                filter = "deleted=0";
            }
            else
            {
                filter = "deleted=0 and " + condition;
            }

            if (!String.IsNullOrEmpty(sortorder)) {
                filter = filter + " order by " + sortorder;
            }


            rs = DataBase.Reader("select id, deleted, serId, date, ctr from tblvnumCtr with(nolock) where " + filter);

            while(rs.Read())
            {
                info = new vnumCtrInfo();

                info.id = (System.Guid)rs[0];
                info.deleted = (System.Boolean)rs[1];
                info.serId = (System.Guid)rs[2];
                info.date = (System.DateTime)rs[3];
                info.ctr = (System.Int32)rs[4];
                list.Add(info);
            }
            rs.Close();

            return list; 
        }

        #endregion

        /// <summary>
        /// A result of -1 is treated as no counter row for this date and series, so 1 is reported;
        /// nothing is written.
        /// </summary>
        public int PeekNext(DateTime ctrDate, Guid serId)
        {
            int num = DataBase.IntQuery(HCSQL.GetVnumCtr(ctrDate, serId));
            if (num == -1)
            {
                num = 1;
            }
            return num;
        }

        /// <summary>
        /// Tries an update first; when zero rows are affected, it inserts a new row holding nextNum
        /// for that date and series.
        /// </summary>
        public void SetNext(DateTime ctrDate, Guid serId, int nextNum)
        {
            int res = DataBase.NonQuery(HCSQL.UpdateVnumCtr(ctrDate, serId, nextNum));
            if (res == 0)
            {
                vnumCtrInfo info = new vnumCtrInfo();
                info.SetDefaults();
                info.ctr = nextNum;
                info.date = ctrDate;
                info.serId = serId;
                this.AddNew(info);
            }
        }

        /// <summary>
        /// Each pass either inserts the first row for this date and series and returns 1, or tries
        /// the conditional update below. A failed insert or a lost update starts the loop again.
        /// </summary>
        public int UseNext(DateTime ctrDate, Guid serId)
        {

            int num = -1;
            bool ok = false;

            while (!ok)
            {
                num = DataBase.IntQuery(HCSQL.GetVnumCtr(ctrDate, serId));
                if (num == -1)
                {
                    // NeedExceptions is set only around the insert and reset on both the success
                    // path and the catch path. If the insert throws, the loop reads the counter
                    // again instead of returning 1.
                    DataBase.NeedExceptions = true;
                    try
                    {
                        vnumCtrInfo addInfo = new vnumCtrInfo();
                        addInfo.SetDefaults();
                        // The new row stores 2 because this call takes number 1, so the next
                        // caller reads 2.
                        addInfo.ctr = 2;
                        addInfo.date = ctrDate;
                        addInfo.serId = serId;
                        this.AddNew(addInfo);
                        num = 1;
                        DataBase.NeedExceptions = false;
                        return num;

                    } catch {
                        DataBase.NeedExceptions = false;
                        continue;
                    }
                    
                }
                else
                {
                    // The counter only advances if it still holds the value read above; otherwise
                    // another user took that number first and the loop reads again.
                    ok = DataBase.NonQuery("update tblvnumCtr set ctr=@p0 where serId=@p1 and date=@p2 and ctr=@p3", num + 1, serId, ctrDate.Date, num) > 0;
                }
            }

            // The number returned is the value read before the increment.
            return num;
        }


        public void ResetForRenumber(vnumSerInfo series, List<DateTime> ctrDates)
        {
            // The delete statement comes from HCSQL.DeleteVnumCtr, built from the series and the
            // listed dates.
            DataBase.NonQuery(HCSQL.DeleteVnumCtr(series, ctrDates));
        }


    }



    /// <summary>
    /// Holds one counter row: ctr is the number UseNext hands out next for series serId on date,
    /// and deleted is the soft-delete flag.
    /// </summary>
    public class vnumCtrInfo
    {
        #region P
        public Guid id;
        public bool deleted;
        public Guid serId;
        public DateTime date;
        public int ctr;
        #endregion
        #region M

        /// <summary>
        /// Sets empty Guids, DataBase.MinDate and zero; the reader overloads call this before
        /// assigning every field.
        /// </summary>
        public void SetDefaults()
        {
            this.id = Guid.Empty;
            this.deleted = false;
            this.serId = Guid.Empty;
            this.date = DataBase.MinDate;
            this.ctr = 0;
        }

        /// <summary>
        /// Copies the object field by field; because every field is a value type, changing the copy
        /// leaves this object unchanged.
        /// </summary>
        public vnumCtrInfo GetCopy()
        {
            vnumCtrInfo info = new vnumCtrInfo();

            info.SetDefaults();
            info.id = this.id;
            info.deleted = this.deleted;
            info.serId = this.serId;
            info.date = this.date;
            info.ctr = this.ctr;
            return info;

        }

        #endregion
    }
}
