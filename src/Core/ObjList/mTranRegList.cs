/*
 * Reads and writes mTranRegInfo rows in tblmTranReg through SQL text sent to DataBase.Reader and
 * DataBase.NonQuery. A row is keyed by date and type, so an update matches on both and changes
 * only amt. Reads cast columns by position in the order date, type, amt, and the list reads pass
 * the caller's condition through unchanged. Dates are written as yyyyMMdd with the time dropped,
 * and the invariant culture formats type and amt.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Globalization;

using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
public class mTranRegList
{
    public const string getItemSQL = "select date, type, amt from tblmTranReg where id='{0}'";
    /// <summary>
    /// {0} and {1} are used in both set and where, so only amt really changes, and every row with
    /// that date and type is updated.
    /// </summary>
    const string updateSQL = "update tblmTranReg set date='{0}', type={1}, amt={2} where date='{0}' and type={1}";
    const string addSQL = "insert into tblmTranReg (date, type, amt) values ('{0}', {1}, {2})";
    public const string readListSQL = "select date, type, amt from tblmTranReg with(nolock)";
    public const string readListSQLDefLockOpt = "select date, type, amt from tblmTranReg";
    /// <summary>
    /// Returns the next row of the caller's reader as a new object, or null when the reader has no
    /// more rows; the reader stays open.
    /// </summary>
    public mTranRegInfo GetFromReader(DbDataReader rs)
    {
        for (; rs.Read(); )
        {
            mTranRegInfo info = new mTranRegInfo();
            info.SetDefaults();
            info.date = (System.DateTime)rs[0];
            // The int cast unboxes, so the column must be SQL int; a smallint or bigint value
            // would throw InvalidCastException.
            info.type = (int)rs[1];
            info.amt = (System.Decimal)rs[2];
            return info;
        }
        return null;
    }
    /// <summary>
    /// Reads the first row only, closes the reader, and returns null when there is none.
    /// </summary>
    public mTranRegInfo GetFromDatabase(Guid id)
    {
        DbDataReader rs = DataBase.Reader(string.Format(getItemSQL, id));
        mTranRegInfo info = null;
        if (rs.Read())
        {
            info = new mTranRegInfo();
            info.date = (System.DateTime)rs[0];
            info.type = (int)rs[1];
            info.amt = (System.Decimal)rs[2];
        }
        rs.Close();
        return info;
    }
    public Guid GetIdFromDatabase(string name)
    {
        return DataBase.IdQuery("select id from tblmTranReg where name='" + name.Replace("'", "''") + "' and deleted=0");
    }
    /// <summary>
    /// date is written as yyyyMMdd, so an object dated 14:30 matches the rows stored at midnight of
    /// that day.
    /// </summary>
    public void UpdateDatabaseRecord(mTranRegInfo info)
    {
        DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL, info.date.ToString("yyyyMMdd"), info.type, info.amt));
    }
    public void Create()
    {
        // There is no primary key, so repeated inserts of one date and type store several rows
        // that a later update changes together. The index covers (date, type).
        DataBase.NonQuery("create table tblmTranReg (date datetime NOT NULL, type int NOT NULL, amt numeric(28,4) NOT NULL)");
        DataBase.NonQuery("create index indmTranReg on tblmTranReg (date, type)");
    }
    public void Set(object obj)
    {
        mTranRegInfo info = obj as mTranRegInfo;
        UpdateDatabaseRecord(info);
    }
    /// <summary>
    /// Inserts without checking for an existing row with the same date and type. Here the date is
    /// also formatted with the invariant culture.
    /// </summary>
    public void AddWithExsisingId(object obj)
    {
        mTranRegInfo info = obj as mTranRegInfo;
        DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.date.ToString("yyyyMMdd", CultureInfo.InvariantCulture), info.type, info.amt));
    }
    public mTranRegInfo Get(Guid id)
    {
        mTranRegInfo info = GetFromDatabase(id);
        return info;
    }
    public List<mTranRegInfo> GetList(string condition)
    {
        DbDataReader rs;
        mTranRegInfo info;
        List<mTranRegInfo> list = new List<mTranRegInfo>();
        string cond;
        // 1=1 stands in for an empty or null condition so the where clause stays valid and all
        // rows come back.
        if (condition == null || condition == "") cond = "1=1";
        else cond = condition;
        // with(nolock) reads without shared locks, so uncommitted rows can appear.
        rs = DataBase.Reader("select date, type, amt from tblmTranReg with(nolock) where " + cond);
        while (rs.Read())
        {
            info = new mTranRegInfo();
            info.date = (System.DateTime)rs[0];
            info.type = (int)rs[1];
            info.amt = (System.Decimal)rs[2];
            list.Add(info);
        }
        rs.Close();
        return list;
    }
    public List<mTranRegInfo> GetList(string condition, string sortorder)
    {
        DbDataReader rs;
        mTranRegInfo info;
        List<mTranRegInfo> list = new List<mTranRegInfo>();
        string cond;
        if (string.IsNullOrEmpty(condition)) cond = "1=1";
        else cond = condition;
        // The sort text follows the condition: no condition with sortorder date gives where 1=1
        // order by date.
        if (!string.IsNullOrEmpty(sortorder)) cond += " order by " + sortorder;
        rs = DataBase.Reader("select date, type, amt from tblmTranReg with(nolock) where " + cond);
        while (rs.Read())
        {
            info = new mTranRegInfo();
            info.date = (System.DateTime)rs[0];
            info.type = (int)rs[1];
            info.amt = (System.Decimal)rs[2];
            list.Add(info);
        }
        rs.Close();
        return list;
    }
} // class
} //namespace GARTEVEX.Core.ObjList
