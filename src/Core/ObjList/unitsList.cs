/*
 * Stores and loads the units an item has besides its primary one, as rows of the tblunits table.
 * Each call builds SQL text from the fixed statements below and hands it to DataBase. Reads go
 * through readSQL plus a where clause, and every row is mapped by Read. Writes fill the update or
 * insert format with the fields of a unitsInfo, and the row's id comes from the info itself.
 * Create makes the table with the columns these statements expect.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using GARTEVEX.Core.Database;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Units of an item other than its primary unit, each with its ratio to the primary unit.
    /// </summary>
    public class unitsList
    {
        /// <summary>
        /// The column order here fixes the positions Read uses. The update and insert formats
        /// number their placeholders the same way, so {1} is always the id.
        /// </summary>
        public const string readSQL = "select name, id, deleted, itemId, ratio, digits, inactive from tblunits";
        private const string updateSQL = "update tblunits set name='{0}', deleted={2}, itemId='{3}', ratio={4}, digits={5}, inactive={6} where id='{1}'";
        private const string addSQL = "insert into tblunits (name, id, deleted, itemId, ratio, digits, inactive) values ('{0}', '{1}', {2}, '{3}', {4}, {5}, {6})";

        /// <summary>
        /// Maps the current row by position after SetDefaults. The casts assume the column types
        /// Create defines, so a value of another type throws InvalidCastException.
        /// </summary>
        static unitsInfo Read(DbDataReader rs)
        {
            unitsInfo info = new unitsInfo();
            info.SetDefaults();
            info.name = (string)rs[0];
            info.id = (Guid)rs[1];
            info.deleted = (bool)rs[2];
            info.itemId = (Guid)rs[3];
            info.ratio = (decimal)rs[4];
            info.digits = (int)rs[5];
            info.inactive = (bool)rs[6];
            return info;
        }

        public unitsInfo Get(Guid id)
        {
            unitsInfo info = null;
            // Only the first matching row is read. With no match, Get returns null.
            DbDataReader rs = DataBase.Reader(readSQL + " where id='" + id + "'");
            if (rs.Read())
                info = Read(rs);
            rs.Close();
            return info;
        }

        public List<unitsInfo> GetList(string condition)
        {
            List<unitsInfo> list = new List<unitsInfo>();
            // Deleted rows are always excluded. A given condition is joined with "and", so it must
            // be a bare SQL predicate. For example, "itemId='x'" becomes "where deleted=0 and
            // itemId='x'".
            string cond = string.IsNullOrEmpty(condition) ? "deleted=0" : "deleted=0 and " + condition;
            DbDataReader rs = DataBase.Reader(readSQL + " where " + cond);
            while (rs.Read())
                list.Add(Read(rs));
            rs.Close();
            return list;
        }

        public void Set(unitsInfo info)
        {
            // Booleans are written as 1 or 0, and each quote in the name is doubled. The invariant
            // culture writes the ratio with '.' as the decimal point whatever the user's locale.
            DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, updateSQL, info.name.Replace("'", "''"), info.id, ((info.deleted) ? (1) : (0)), info.itemId, info.ratio, info.digits, ((info.inactive) ? (1) : (0))));
        }

        public void AddWithExsisingId(unitsInfo info)
        {
            DataBase.NonQuery(String.Format(CultureInfo.InvariantCulture, addSQL, info.name.Replace("'", "''"), info.id, ((info.deleted) ? (1) : (0)), info.itemId, info.ratio, info.digits, ((info.inactive) ? (1) : (0))));
        }

        public void Create()
        {
            DataBase.NonQuery("create table tblunits (name nvarchar(60) NOT NULL, id uniqueidentifier NOT NULL, deleted bit NOT NULL, itemId uniqueidentifier NOT NULL, ratio numeric(28,4) NOT NULL, digits int NOT NULL, inactive bit NOT NULL)");
        }
    }
}
