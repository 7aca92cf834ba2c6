/*
 * Holds one tbllastPrice row as public fields: a deleted flag, an id, item, party and unit guids,
 * and sale and purc amounts with their dates. SetDefaults resets every field to false, empty
 * guids, zero or DataBase.MinDate, and GetCopy builds a separate duplicate field by field.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
public class lastPriceInfo
{
    /// <summary>
    /// lastPriceList writes this as 1 or 0, and its GetList overloads leave out rows where it is
    /// set.
    /// </summary>
    public bool deleted;
    public Guid id;
    public Guid item;
    public Guid party;
    public DateTime saledate;
    public DateTime purcdate;
    public decimal sale;
    public decimal purc;
    public Guid unit;
    public void SetDefaults()
    {
        deleted = false;
        id = Guid.Empty;
        item = Guid.Empty;
        party = Guid.Empty;
        saledate = DataBase.MinDate;
        purcdate = DataBase.MinDate;
        sale = 0;
        purc = 0;
        unit = Guid.Empty;
    }
    public lastPriceInfo GetCopy()
    {
        lastPriceInfo copy = new lastPriceInfo();
        copy.SetDefaults();
        copy.deleted = deleted;
        copy.id = id;
        copy.item = item;
        copy.party = party;
        copy.saledate = saledate;
        copy.purcdate = purcdate;
        copy.sale = sale;
        copy.purc = purc;
        copy.unit = unit;
        return copy;
    }
}
}
