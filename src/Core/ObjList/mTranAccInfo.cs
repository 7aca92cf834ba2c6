/*
 * Holds one tblmTranAcc row as public fields: a date, an acc guid, dr and cr amounts and a csdef
 * guid. SetDefaults sets DataBase.MinDate, empty guids and zeros, and GetCopy returns a separate
 * copy field by field.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
public class mTranAccInfo
{
    public DateTime date;
    public Guid acc;
    public decimal dr;
    public decimal cr;
    public Guid csdef;
    public void SetDefaults()
    {
        date = DataBase.MinDate;
        acc = Guid.Empty;
        dr = 0;
        cr = 0;
        csdef = Guid.Empty;
    }
    public mTranAccInfo GetCopy()
    {
        mTranAccInfo copy = new mTranAccInfo();
        copy.SetDefaults();
        copy.date = date;
        copy.acc = acc;
        copy.dr = dr;
        copy.cr = cr;
        copy.csdef = csdef;
        return copy;
    }
}
}
