/*
 * Maps lastPriceInfo objects to and from the tbllastPrice table by building SQL text with
 * string.Format and handing it to DataBase.Reader, DataBase.NonQuery and DataBase.IdQuery. Every
 * read casts columns by position, so each select list must keep the order deleted, id, item,
 * party, saledate, purcdate, sale, purc, unit. Writes format with the invariant culture so
 * decimals carry a dot separator, and dates go out as yyyyMMdd, which drops the time of day.
 * Deletion is soft: the row stays with deleted set, and the GetList overloads filter such rows
 * out.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Globalization;
using System.Collections.Generic;

using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
public class lastPriceList
{
    public const string getItemSQL = "select deleted, id, item, party, saledate, purcdate, sale, purc, unit from tbllastPrice where id='{0}'";
    /// <summary>
    /// Placeholder {1} is the id and appears only in the where clause, so an update rewrites every
    /// other column of the rows with that id and never changes the id itself.
    /// </summary>
    const string updateSQL = "update tbllastPrice set deleted={0}, item='{2}', party='{3}', saledate='{4}', purcdate='{5}', sale={6}, purc={7}, unit='{8}' where id='{1}'";
    const string addSQL = "insert into tbllastPrice (deleted, id, item, party, saledate, purcdate, sale, purc, unit) values ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', {6}, {7}, '{8}')";
    /// <summary>
    /// with(nolock) makes SQL Server read without shared locks, so results can include rows from
    /// uncommitted transactions; readListSQLDefLockOpt is the same query with default locking.
    /// </summary>
    public const string readListSQL = "select deleted, id, item, party, saledate, purcdate, sale, purc, unit from tbllastPrice with(nolock)";
    public const string readListSQLDefLockOpt = "select deleted, id, item, party, saledate, purcdate, sale, purc, unit from tbllastPrice";
    /// <summary>
    /// Advances the caller's reader until it reaches a row that passes the deleted filter and
    /// returns that row as a new object, or null once the reader is exhausted. Skipped deleted rows
    /// are consumed, and the reader stays open, so repeated calls walk the result set one kept row
    /// at a time.
    /// </summary>
    public lastPriceInfo GetFromReader(DbDataReader rs, bool includeDeleted)
    {
        for (; rs.Read(); )
        {
            lastPriceInfo info = new lastPriceInfo();
            info.SetDefaults();
            info.deleted = (System.Boolean)rs[0];
            info.id = (System.Guid)rs[1];
            info.item = (System.Guid)rs[2];
            info.party = (System.Guid)rs[3];
            info.saledate = (System.DateTime)rs[4];
            info.purcdate = (System.DateTime)rs[5];
            info.sale = (System.Decimal)rs[6];
            info.purc = (System.Decimal)rs[7];
            info.unit = (System.Guid)rs[8];
            if (includeDeleted || !info.deleted) return info;
        }
        return null;
    }
    /// <summary>
    /// Same scan as the overload above, but it overwrites the caller's object instead of allocating
    /// one. On false the object is untouched if no row was read, but if only deleted rows were read
    /// it holds the last of them, so callers must check the return value before using it.
    /// </summary>
    public bool GetFromReader(DbDataReader rs, lastPriceInfo info, bool includeDeleted)
    {
        for (; rs.Read(); )
        {
            info.SetDefaults();
            info.deleted = (System.Boolean)rs[0];
            info.id = (System.Guid)rs[1];
            info.item = (System.Guid)rs[2];
            info.party = (System.Guid)rs[3];
            info.saledate = (System.DateTime)rs[4];
            info.purcdate = (System.DateTime)rs[5];
            info.sale = (System.Decimal)rs[6];
            info.purc = (System.Decimal)rs[7];
            info.unit = (System.Guid)rs[8];
            if (includeDeleted || !info.deleted) return true;
        }
        return false;
    }
    /// <summary>
    /// Takes the next row with no deleted filter, or returns null when the reader has no more rows;
    /// the loop body always returns on its first pass.
    /// </summary>
    public lastPriceInfo GetFromReader(DbDataReader rs)
    {
        for (; rs.Read(); )
        {
            lastPriceInfo info = new lastPriceInfo();
            info.SetDefaults();
            info.deleted = (System.Boolean)rs[0];
            info.id = (System.Guid)rs[1];
            info.item = (System.Guid)rs[2];
            info.party = (System.Guid)rs[3];
            info.saledate = (System.DateTime)rs[4];
            info.purcdate = (System.DateTime)rs[5];
            info.sale = (System.Decimal)rs[6];
            info.purc = (System.Decimal)rs[7];
            info.unit = (System.Guid)rs[8];
            return info;
        }
        return null;
    }
    /// <summary>
    /// Reads only the first row the query returns, closes the reader, and returns null when there
    /// is no row. All nine fields are assigned from the row, so SetDefaults is not needed here.
    /// </summary>
    public lastPriceInfo GetFromDatabase(Guid id)
    {
        DbDataReader rs = DataBase.Reader(string.Format(getItemSQL, id));
        lastPriceInfo info = null;
        if (rs.Read())
        {
            info = new lastPriceInfo();
            info.deleted = (System.Boolean)rs[0];
            info.id = (System.Guid)rs[1];
            info.item = (System.Guid)rs[2];
            info.party = (System.Guid)rs[3];
            info.saledate = (System.DateTime)rs[4];
            info.purcdate = (System.DateTime)rs[5];
            info.sale = (System.Decimal)rs[6];
            info.purc = (System.Decimal)rs[7];
            info.unit = (System.Guid)rs[8];
        }
        rs.Close();
        return info;
    }
    public Guid GetIdFromDatabase(string name)
    {
        // Each single quote in name is doubled so it stays inside the SQL string literal: a'b is
        // sent as a''b.
        return DataBase.IdQuery("select id from tbllastPrice where name='" + name.Replace("'", "''") + "' and deleted=0");
    }
    public void UpdateDatabaseRecord(lastPriceInfo info)
    {
        // deleted goes to the bit column as 1 or 0. Because of InvariantCulture, a sale of 12.5 is
        // written as 12.5, not 12,5, under a comma-decimal culture.
        DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL, info.deleted ? 1 : 0, info.id, info.item, info.party, info.saledate.ToString("yyyyMMdd"), info.purcdate.ToString("yyyyMMdd"), info.sale, info.purc, info.unit));
    }
    public void Create()
    {
        // The table has no primary key or unique constraint, so callers must keep id unique. The
        // index on (party, item) serves lookups by those two columns.
        DataBase.NonQuery("create table tbllastPrice (deleted bit NOT NULL, id uniqueidentifier NOT NULL, item uniqueidentifier NOT NULL, party uniqueidentifier NOT NULL, saledate datetime NOT NULL, purcdate datetime NOT NULL, sale numeric(28,4) NOT NULL, purc numeric(28,4) NOT NULL, unit uniqueidentifier NOT NULL)");
        DataBase.NonQuery("create index indsepPlData on tbllastPrice (party, item)");
    }
    /// <summary>
    /// Marks the passed object itself as deleted, so the caller's instance changes too, then
    /// rewrites the whole row by id. The as cast yields null for any other type, and the field
    /// access then throws NullReferenceException.
    /// </summary>
    public void Delete(object obj)
    {
        lastPriceInfo info = obj as lastPriceInfo;
        info.deleted = true;
        UpdateDatabaseRecord(info);
    }
    public void Set(object obj)
    {
        lastPriceInfo info = obj as lastPriceInfo;
        UpdateDatabaseRecord(info);
    }
    /// <summary>
    /// Inserts with the id already on the object. With no unique constraint, calling this twice
    /// with one id stores two rows.
    /// </summary>
    public void AddWithExsisingId(object obj)
    {
        lastPriceInfo info = obj as lastPriceInfo;
        DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.deleted ? 1 : 0, info.id, info.item, info.party, info.saledate.ToString("yyyyMMdd"), info.purcdate.ToString("yyyyMMdd"), info.sale, info.purc, info.unit));
    }
    /// <summary>
    /// Assigns a fresh Guid to the caller's object before inserting, so the caller can read the new
    /// id afterwards.
    /// </summary>
    public void AddNew(object obj)
    {
        lastPriceInfo info = obj as lastPriceInfo;
        info.id = Guid.NewGuid();
        DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL, info.deleted ? 1 : 0, info.id, info.item, info.party, info.saledate.ToString("yyyyMMdd"), info.purcdate.ToString("yyyyMMdd"), info.sale, info.purc, info.unit));
    }
    public lastPriceInfo Get(Guid id)
    {
        lastPriceInfo info = GetFromDatabase(id);
        return info;
    }
    public List<lastPriceInfo> GetList(string condition)
    {
        DbDataReader rs;
        lastPriceInfo info;
        List<lastPriceInfo> list = new List<lastPriceInfo>();
        string cond;
        // The condition is raw SQL appended after deleted=0 and, without parentheses. Since AND
        // binds before OR, a condition a or b also returns deleted rows that match b unless it is
        // passed as (a or b).
        if (condition == null || condition == "") cond = "deleted=0";
        else cond = "deleted=0 and " + condition;
        rs = DataBase.Reader("select deleted, id, item, party, saledate, purcdate, sale, purc, unit from tbllastPrice with(nolock) where " + cond);
        while (rs.Read())
        {
            info = new lastPriceInfo();
            info.deleted = (System.Boolean)rs[0];
            info.id = (System.Guid)rs[1];
            info.item = (System.Guid)rs[2];
            info.party = (System.Guid)rs[3];
            info.saledate = (System.DateTime)rs[4];
            info.purcdate = (System.DateTime)rs[5];
            info.sale = (System.Decimal)rs[6];
            info.purc = (System.Decimal)rs[7];
            info.unit = (System.Guid)rs[8];
            list.Add(info);
        }
        rs.Close();
        return list;
    }
    /// <summary>
    /// Builds the same query as the one-argument overload and can append a sort clause; both return
    /// an empty list when nothing matches.
    /// </summary>
    public List<lastPriceInfo> GetList(string condition, string sortorder)
    {
        DbDataReader rs;
        lastPriceInfo info;
        List<lastPriceInfo> list = new List<lastPriceInfo>();
        string cond;
        if (string.IsNullOrEmpty(condition)) cond = "deleted=0";
        else cond = "deleted=0 and " + condition;
        // The sort text follows the where clause: condition party=... with sortorder saledate desc
        // gives where deleted=0 and party=... order by saledate desc.
        if (!string.IsNullOrEmpty(sortorder)) cond += " order by " + sortorder;
        rs = DataBase.Reader("select deleted, id, item, party, saledate, purcdate, sale, purc, unit from tbllastPrice with(nolock) where " + cond);
        while (rs.Read())
        {
            info = new lastPriceInfo();
            info.deleted = (System.Boolean)rs[0];
            info.id = (System.Guid)rs[1];
            info.item = (System.Guid)rs[2];
            info.party = (System.Guid)rs[3];
            info.saledate = (System.DateTime)rs[4];
            info.purcdate = (System.DateTime)rs[5];
            info.sale = (System.Decimal)rs[6];
            info.purc = (System.Decimal)rs[7];
            info.unit = (System.Guid)rs[8];
            list.Add(info);
        }
        rs.Close();
        return list;
    }
} // class
} //namespace GARTEVEX.Core.ObjList
