/*
 * Stores tax group entries in tblTaxGroupEntry. Each entry links a group, a sale / purchase type
 * and the tax calculation used for that pair. AddNew gives an entry a new id and inserts it.
 * GetList reads the non-deleted entries, optionally narrowed by a SQL condition. Nothing is
 * cached, so each call goes to the database.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    public class TaxGroupEntryList
    {
        private const string addSQL = "insert into tblTaxGroupEntry (id, deleted, taxGroup, taxcalc, spType) values ('{0}', {1}, '{2}', '{3}', '{4}')";

        public void Create()
        {
            DataBase.NonQuery("create table tblTaxGroupEntry (id uniqueidentifier NOT NULL, deleted bit NOT NULL, taxGroup uniqueidentifier NOT NULL, taxcalc uniqueidentifier NOT NULL, spType uniqueidentifier NOT NULL)");
        }

        public void AddNew(TaxGroupEntryInfo info)
        {
            // The caller's object receives the new id, replacing any it had.
            info.id = Guid.NewGuid();
            DataBase.NonQuery(String.Format(addSQL, info.id, ((info.deleted) ? (1) : (0)), info.taxGroup, info.taxcalc, info.spType));
        }

        public List<TaxGroupEntryInfo> GetList(string condition)
        {
            List<TaxGroupEntryInfo> list = new List<TaxGroupEntryInfo>();
            // condition is raw SQL joined after the deleted filter, so "taxGroup='x'" becomes
            // "deleted=0 and taxGroup='x'". Rows returned therefore always have deleted false.
            string cond = string.IsNullOrEmpty(condition) ? "deleted=0" : "deleted=0 and " + condition;
            DbDataReader rs = DataBase.Reader("select id, deleted, taxGroup, taxcalc, spType from tblTaxGroupEntry where " + cond);
            while (rs.Read())
            {
                TaxGroupEntryInfo rec = new TaxGroupEntryInfo();
                rec.id = (Guid)rs[0];
                rec.deleted = (bool)rs[1];
                rec.taxGroup = (Guid)rs[2];
                rec.taxcalc = (Guid)rs[3];
                rec.spType = (Guid)rs[4];
                list.Add(rec);
            }
            rs.Close();
            return list;
        }
    }
}
