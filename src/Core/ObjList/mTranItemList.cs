/*
 * Reads and writes mTranItemInfo rows in tblmTranItem by formatting SQL text and passing it to
 * DataBase.Reader and DataBase.NonQuery. A row is keyed by date, item and godown: an update
 * matches those three and only dr and cr change. Reads cast columns by position in the order date,
 * item, dr, cr, godown, and the list reads use the caller's condition as is. Dates are written as
 * yyyyMMdd without their time, and decimals are formatted with the invariant culture so the
 * separator is always a dot.
 */
using System;
using System.Globalization;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;

using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
public class mTranItemList
{
    public const string getItemSQL = "select date, item, dr, cr, godown from tblmTranItem where id='{0}'";
    /// <summary>
    /// The key columns sit in both the set and the where parts, so they are written back unchanged.
    /// Every row with that date, item and godown is updated, and none if no row matches.
    /// </summary>
    const string updateSQL = "update tblmTranItem set date='{0}', item='{1}', dr={2}, cr={3}, godown='{4}' where date='{0}' and item='{1}' and godown='{4}'";
    const string addSQL = "insert into tblmTranItem (date, item, dr, cr, godown) values ('{0}', '{1}', {2}, {3}, '{4}')";
    public const string readListSQL = "select date, item, dr, cr, godown from tblmTranItem with(nolock)";
    public const string readListSQLDefLockOpt = "select date, item, dr, cr, godown from tblmTranItem";
    /// <summary>
    /// Returns the next row of the caller's reader as a new object, or null at the end; the reader
    /// is left open for the caller.
    /// </summary>
    public mTranItemInfo GetFromReader(DbDataReader rs)
    {
        for (; rs.Read(); )
        {
            mTranItemInfo info = new mTranItemInfo();
            info.SetDefaults();
            info.date = (System.DateTime)rs[0];
            info.item = (System.Guid)rs[1];
            info.dr = (System.Decimal)rs[2];
            info.cr = (System.Decimal)rs[3];
            info.godown = (System.Guid)rs[4];
            return info;
        }
        return null;
    }
    /// <summary>
    /// Takes only the first row, closes the reader, and returns null when the query yields nothing.
    /// </summary>
    public mTranItemInfo GetFromDatabase(Guid id)
    {
        DbDataReader rs = DataBase.Reader(string.Format(getItemSQL, id));
        mTranItemInfo info = null;
        if (rs.Read())
        {
            info = new mTranItemInfo();
            info.date = (System.DateTime)rs[0];
            info.item = (System.Guid)rs[1];
            info.dr = (System.Decimal)rs[2];
            info.cr = (System.Decimal)rs[3];
            info.godown = (System.Guid)rs[4];
        }
        rs.Close();
        return info;
    }
    public Guid GetIdFromDatabase(string name)
    {
        return DataBase.IdQuery("select id from tblmTranItem where name='" + name.Replace("'", "''") + "' and deleted=0");
    }
    /// <summary>
    /// date goes out as yyyyMMdd, so any time of day on the object is ignored when matching rows.
    /// </summary>
    public void UpdateDatabaseRecord(mTranItemInfo info)
    {
        DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL, info.date.ToString("yyyyMMdd"), info.item, info.dr, info.cr, info.godown));
    }
    public void Create()
    {
        // The table has no primary key, so duplicate date, item and godown rows are possible and
        // an update changes all of them. The index covers (date, item).
        DataBase.NonQuery("create table tblmTranItem (date datetime NOT NULL, item uniqueidentifier NOT NULL, dr numeric(28,4) NOT NULL, cr numeric(28,4) NOT NULL, godown uniqueidentifier NOT NULL)");
        DataBase.NonQuery("create index indmTranItem on tblmTranItem (date, item)");
    }
    public void Set(object obj)
    {
        mTranItemInfo info = obj as mTranItemInfo;
        UpdateDatabaseRecord(info);
    }
    /// <summary>
    /// Inserts as given; an existing row with the same key is not checked for.
    /// </summary>
    public void AddWithExsisingId(object obj)
    {
        mTranItemInfo info = obj as mTranItemInfo;
        DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.date.ToString("yyyyMMdd"), info.item, info.dr, info.cr, info.godown));
    }
    public mTranItemInfo Get(Guid id)
    {
        mTranItemInfo info = GetFromDatabase(id);
        return info;
    }
    public List<mTranItemInfo> GetList(string condition)
    {
        DbDataReader rs;
        mTranItemInfo info;
        List<mTranItemInfo> list = new List<mTranItemInfo>();
        string cond;
        // With a null or empty condition, 1=1 keeps the statement valid and every row is returned.
        if (condition == null || condition == "") cond = "1=1";
        else cond = condition;
        // with(nolock) reads without shared locks, so rows from uncommitted transactions can be
        // included.
        rs = DataBase.Reader("select date, item, dr, cr, godown from tblmTranItem with(nolock) where " + cond);
        while (rs.Read())
        {
            info = new mTranItemInfo();
            info.date = (System.DateTime)rs[0];
            info.item = (System.Guid)rs[1];
            info.dr = (System.Decimal)rs[2];
            info.cr = (System.Decimal)rs[3];
            info.godown = (System.Guid)rs[4];
            list.Add(info);
        }
        rs.Close();
        return list;
    }
    public List<mTranItemInfo> GetList(string condition, string sortorder)
    {
        DbDataReader rs;
        mTranItemInfo info;
        List<mTranItemInfo> list = new List<mTranItemInfo>();
        string cond;
        if (string.IsNullOrEmpty(condition)) cond = "1=1";
        else cond = condition;
        // For example, condition godown=... with sortorder date desc gives where godown=... order
        // by date desc.
        if (!string.IsNullOrEmpty(sortorder)) cond += " order by " + sortorder;
        rs = DataBase.Reader("select date, item, dr, cr, godown from tblmTranItem with(nolock) where " + cond);
        while (rs.Read())
        {
            info = new mTranItemInfo();
            info.date = (System.DateTime)rs[0];
            info.item = (System.Guid)rs[1];
            info.dr = (System.Decimal)rs[2];
            info.cr = (System.Decimal)rs[3];
            info.godown = (System.Guid)rs[4];
            list.Add(info);
        }
        rs.Close();
        return list;
    }
} // class
} //namespace GARTEVEX.Core.ObjList
