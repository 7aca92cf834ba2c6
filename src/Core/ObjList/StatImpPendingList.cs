/*
 * Reads and writes rows of tblStatImpPending straight against the database, with no cache. Updates
 * match a row on both account id and lineOrder, while getItemSQL and Get filter by account only.
 * GetList accepts caller-written SQL for its where and order clauses, and each row is mapped from
 * column indexes 0 to 2 in select order.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    public class StatImpPendingList
    {
        public const string getItemSQL = "select acc, line, lineOrder from tblStatImpPending where acc='{0}'";
        /// <summary>
        /// acc and lineOrder are set to the same values they are matched on, so only line can
        /// change through this statement.
        /// </summary>
        private const string updateSQL = "update tblStatImpPending set acc='{0}', line='{1}', lineOrder={2} where acc='{0}' and lineOrder={2}";
        private const string addSQL = "insert into tblStatImpPending (acc, line, lineOrder) values ('{0}', '{1}', {2})";
        public const string readListSQL = "select acc, line, lineOrder from tblStatImpPending with(nolock)";
        public const string readListSQLDefLockOpt = "select acc, line, lineOrder from tblStatImpPending";
        #region DB calls
        /// <summary>
        /// Takes the next row from a reader the caller owns and does not close it. Returns null
        /// when no row remains.
        /// </summary>
        public StatImpPendingInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                StatImpPendingInfo info = new StatImpPendingInfo();
                info.SetDefaults();
                info.acc = (Guid)rs[0];
                info.line = (string)rs[1];
                info.lineOrder = (int)rs[2];
                return info;
            }
            return null;
        }
        /// <summary>
        /// Returns the first row the reader yields for the account, with no order clause. Which
        /// line comes back when an account has several depends on the database.
        /// </summary>
        public StatImpPendingInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            StatImpPendingInfo info = null;
            rs = DataBase.Reader(string.Format(getItemSQL, id));

            if (rs.Read())
            {
                info = new StatImpPendingInfo();
                info.acc = (Guid)rs[0];
                info.line = (string)rs[1];
                info.lineOrder = (int)rs[2];
            }
            rs.Close();

            return info;
        }
        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblStatImpPending where name='" + name.Replace("'", "''") + "' and deleted=0");
        }
        public void UpdateDatabaseRecord(StatImpPendingInfo info)
        {
            DataBase.NonQuery(string.Format(updateSQL, info.acc,
                info.line.Replace("'", "''"),
                info.lineOrder
               ));
        }

        /// <summary>
        /// The line column holds at most 800 characters.
        /// </summary>
        public void Create()
        {
            DataBase.NonQuery("create table tblStatImpPending (acc uniqueidentifier NOT NULL, line nvarchar(800) NOT NULL, lineOrder int NOT NULL)");
        }
        #endregion

        public void Set(object obj)
        {
            StatImpPendingInfo info = obj as StatImpPendingInfo;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Inserts the values as given, with no check for an existing pair of acc and lineOrder.
        /// </summary>
        public void AddWithExsisingId(object obj)
        {
            StatImpPendingInfo info = obj as StatImpPendingInfo;

            DataBase.NonQuery(string.Format(addSQL, info.acc, info.line.Replace("'", "''"), info.lineOrder));
        }

        public StatImpPendingInfo Get(Guid id)
        {
            StatImpPendingInfo info = GetFromDatabase(id);
            return info;
        }

        /// <summary>
        /// condition is raw SQL placed after "1=1 and". For example, "lineOrder&gt;3" gives "where
        /// 1=1 and lineOrder&gt;3". A null or empty condition returns every row.
        /// </summary>
        public List<StatImpPendingInfo> GetList(string condition)  // only not deleted
        {
            DbDataReader rs;
            StatImpPendingInfo info;
            List<StatImpPendingInfo> list = new List<StatImpPendingInfo>();

            string whereCondition;
            if (condition == null || condition == "")
                whereCondition = "1=1";
            else
                whereCondition = "1=1 and " + condition;

            rs = DataBase.Reader(readListSQL + " where " + whereCondition);

            while (rs.Read())
            {
                info = new StatImpPendingInfo();
                info.acc = (Guid)rs[0];
                info.line = (string)rs[1];
                info.lineOrder = (int)rs[2];

                list.Add(info);
            }
            rs.Close();

            return list;
        }

        /// <summary>
        /// sortorder is appended after the where clause as an order by. For example, condition
        /// "lineOrder&gt;3" with sortorder "lineOrder" gives "where 1=1 and lineOrder&gt;3 order by
        /// lineOrder".
        /// </summary>
        public List<StatImpPendingInfo> GetList(string condition, string sortorder)  // only not deleted
        {
            DbDataReader rs;
            StatImpPendingInfo info;
            List<StatImpPendingInfo> list = new List<StatImpPendingInfo>();

            string whereCondition;
            if (string.IsNullOrEmpty(condition))
                whereCondition = "1=1";
            else
                whereCondition = "1=1 and " + condition;

            if (!string.IsNullOrEmpty(sortorder))
            {
                whereCondition = whereCondition + " order by " + sortorder;
            }

            rs = DataBase.Reader(readListSQL + " where " + whereCondition);

            while (rs.Read())
            {
                info = new StatImpPendingInfo();
                info.acc = (Guid)rs[0];
                info.line = (string)rs[1];
                info.lineOrder = (int)rs[2];

                list.Add(info);
            }
            rs.Close();

            return list;
        }
    }
}
