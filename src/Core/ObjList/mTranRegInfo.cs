/*
 * Holds one tblmTranReg row as public fields: a date, an integer type and an amount. SetDefaults
 * sets DataBase.MinDate and zeros, and GetCopy returns a separate copy.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
public class mTranRegInfo
{
    public DateTime date;
    public int type;
    public decimal amt;
    public void SetDefaults()
    {
        date = DataBase.MinDate;
        type = 0;
        amt = 0;
    }
    public mTranRegInfo GetCopy()
    {
        mTranRegInfo copy = new mTranRegInfo();
        copy.SetDefaults();
        copy.date = date;
        copy.type = type;
        copy.amt = amt;
        return copy;
    }
}
}
