/*
 * Creates tblopTran and reads its rows that are not deleted into opTransInfo records, optionally
 * narrowed by a SQL condition from the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public class opTranList
    {
        public void Create()
        {
            DataBase.NonQuery("create table tblopTran (id uniqueidentifier NOT NULL, deleted bit NOT NULL, startTime datetime NOT NULL, usr uniqueidentifier NOT NULL, compname nvarchar(120) NOT NULL, tranType nvarchar(30) NOT NULL)");
        }

        public List<opTransInfo> GetList(string condition)
        {
            List<opTransInfo> list = new List<opTransInfo>();
            // A null or empty condition gives just deleted=0; any other is appended as raw SQL
            // after "and", so it must be a valid expression over tblopTran's columns.
            string cond = string.IsNullOrEmpty(condition) ? "deleted=0" : "deleted=0 and " + condition;
            DbDataReader rs = DataBase.Reader("select id, deleted, startTime, usr, compname, tranType from tblopTran where " + cond);
            while (rs.Read())
            {
                opTransInfo rec = new opTransInfo();
                // Columns are read by position, so the order must match the select above.
                rec.id = (Guid)rs[0];
                rec.deleted = (bool)rs[1];
                rec.startTime = (DateTime)rs[2];
                rec.usr = (Guid)rs[3];
                rec.compname = (string)rs[4];
                rec.tranType = (string)rs[5];
                list.Add(rec);
            }
            rs.Close();
            return list;
        }
    }
}
