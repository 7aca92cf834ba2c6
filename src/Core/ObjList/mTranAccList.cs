/*
 * Reads and writes mTranAccInfo rows in tblmTranAcc through SQL text passed to DataBase.Reader and
 * DataBase.NonQuery. Rows are keyed by their date, acc and csdef values: updates match on those
 * three and change only dr and cr. The list reads add no filter of their own to the caller's
 * condition, and every read casts columns by position in the order date, acc, dr, cr, csdef. Dates
 * are written as yyyyMMdd with the time of day dropped, and decimals are formatted with the
 * invariant culture.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using System.Globalization;

using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
public class mTranAccList
{
    public const string getItemSQL = "select date, acc, dr, cr, csdef from tblmTranAcc where id='{0}'";
    /// <summary>
    /// {0}, {1} and {4} appear in both set and where, so those columns are rewritten with the
    /// values they matched and only dr and cr actually change. Every row sharing the key is
    /// updated, and none if the key matches nothing.
    /// </summary>
    const string updateSQL = "update tblmTranAcc set date='{0}', acc='{1}', dr={2}, cr={3}, csdef='{4}' where date='{0}' and acc='{1}' and csdef='{4}'";
    const string addSQL = "insert into tblmTranAcc (date, acc, dr, cr, csdef) values ('{0}', '{1}', {2}, {3}, '{4}')";
    public const string readListSQL = "select date, acc, dr, cr, csdef from tblmTranAcc with(nolock)";
    public const string readListSQLDefLockOpt = "select date, acc, dr, cr, csdef from tblmTranAcc";
    /// <summary>
    /// Returns the next row of the caller's reader as a new object, or null when the reader is
    /// exhausted; the reader stays open and positioned after that row.
    /// </summary>
    public mTranAccInfo GetFromReader(DbDataReader rs)
    {
        for (; rs.Read(); )
        {
            mTranAccInfo info = new mTranAccInfo();
            info.SetDefaults();
            info.date = (System.DateTime)rs[0];
            info.acc = (System.Guid)rs[1];
            info.dr = (System.Decimal)rs[2];
            info.cr = (System.Decimal)rs[3];
            info.csdef = (System.Guid)rs[4];
            return info;
        }
        return null;
    }
    /// <summary>
    /// Returns the first row of the result or null, and closes the reader in both cases.
    /// </summary>
    public mTranAccInfo GetFromDatabase(Guid id)
    {
        DbDataReader rs = DataBase.Reader(string.Format(getItemSQL, id));
        mTranAccInfo info = null;
        if (rs.Read())
        {
            info = new mTranAccInfo();
            info.date = (System.DateTime)rs[0];
            info.acc = (System.Guid)rs[1];
            info.dr = (System.Decimal)rs[2];
            info.cr = (System.Decimal)rs[3];
            info.csdef = (System.Guid)rs[4];
        }
        rs.Close();
        return info;
    }
    public Guid GetIdFromDatabase(string name)
    {
        return DataBase.IdQuery("select id from tblmTranAcc where name='" + name.Replace("'", "''") + "' and deleted=0");
    }
    /// <summary>
    /// Because date is cut to yyyyMMdd, a value with a 14:30 time matches the same rows as midnight
    /// of that day.
    /// </summary>
    public void UpdateDatabaseRecord(mTranAccInfo info)
    {
        DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL, info.date.ToString("yyyyMMdd"), info.acc, info.dr, info.cr, info.csdef));
    }
    public void Create()
    {
        // With no primary key, several rows can share date, acc and csdef, and one update then
        // changes all of them. The index covers (date, acc).
        DataBase.NonQuery("create table tblmTranAcc (date datetime NOT NULL, acc uniqueidentifier NOT NULL, dr numeric(28,4) NOT NULL, cr numeric(28,4) NOT NULL, csdef uniqueidentifier NOT NULL)");
        DataBase.NonQuery("create index indmTranAcc on tblmTranAcc (date, acc)");
    }
    public void Set(object obj)
    {
        mTranAccInfo info = obj as mTranAccInfo;
        UpdateDatabaseRecord(info);
    }
    /// <summary>
    /// Inserts the object as given; nothing checks for an existing row with the same key.
    /// </summary>
    public void AddWithExsisingId(object obj)
    {
        mTranAccInfo info = obj as mTranAccInfo;
        DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.date.ToString("yyyyMMdd"), info.acc, info.dr, info.cr, info.csdef));
    }
    public mTranAccInfo Get(Guid id)
    {
        mTranAccInfo info = GetFromDatabase(id);
        return info;
    }
    public List<mTranAccInfo> GetList(string condition)
    {
        DbDataReader rs;
        mTranAccInfo info;
        List<mTranAccInfo> list = new List<mTranAccInfo>();
        string cond;
        // 1=1 keeps the where clause valid when no condition is given, so a null or empty
        // condition returns every row.
        if (condition == null || condition == "") cond = "1=1";
        else cond = condition;
        // Reads without shared locks, as readListSQL does, so uncommitted rows can appear.
        rs = DataBase.Reader("select date, acc, dr, cr, csdef from tblmTranAcc with(nolock) where " + cond);
        while (rs.Read())
        {
            info = new mTranAccInfo();
            info.date = (System.DateTime)rs[0];
            info.acc = (System.Guid)rs[1];
            info.dr = (System.Decimal)rs[2];
            info.cr = (System.Decimal)rs[3];
            info.csdef = (System.Guid)rs[4];
            list.Add(info);
        }
        rs.Close();
        return list;
    }
    public List<mTranAccInfo> GetList(string condition, string sortorder)
    {
        DbDataReader rs;
        mTranAccInfo info;
        List<mTranAccInfo> list = new List<mTranAccInfo>();
        string cond;
        if (string.IsNullOrEmpty(condition)) cond = "1=1";
        else cond = condition;
        // The sort text follows the condition: condition acc=... with sortorder date gives where
        // acc=... order by date, and with no condition the clause becomes where 1=1 order by date.
        if (!string.IsNullOrEmpty(sortorder)) cond += " order by " + sortorder;
        rs = DataBase.Reader("select date, acc, dr, cr, csdef from tblmTranAcc with(nolock) where " + cond);
        while (rs.Read())
        {
            info = new mTranAccInfo();
            info.date = (System.DateTime)rs[0];
            info.acc = (System.Guid)rs[1];
            info.dr = (System.Decimal)rs[2];
            info.cr = (System.Decimal)rs[3];
            info.csdef = (System.Guid)rs[4];
            list.Add(info);
        }
        rs.Close();
        return list;
    }
} // class
} //namespace GARTEVEX.Core.ObjList
