/*
 * Holds one tblmTranItem row as public fields: a date, an item guid, dr and cr amounts and a
 * godown guid. SetDefaults sets DataBase.MinDate, empty guids and zeros, and GetCopy returns a
 * separate copy field by field.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
public class mTranItemInfo
{
    public DateTime date;
    public Guid item;
    public decimal dr;
    public decimal cr;
    public Guid godown;
    public void SetDefaults()
    {
        date = DataBase.MinDate;
        item = Guid.Empty;
        dr = 0;
        cr = 0;
        godown = Guid.Empty;
    }
    public mTranItemInfo GetCopy()
    {
        mTranItemInfo copy = new mTranItemInfo();
        copy.SetDefaults();
        copy.date = date;
        copy.item = item;
        copy.dr = dr;
        copy.cr = cr;
        copy.godown = godown;
        return copy;
    }
}
}
