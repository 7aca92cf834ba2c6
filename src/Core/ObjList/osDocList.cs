/*
 * Moves osDocInfo records between objects and the tblosDoc table by formatting SQL text with
 * String.Format and passing it to DataBase.Reader or DataBase.NonQuery. Reads return either single
 * rows or lists filtered on the deleted flag. Single rows come by id, or one at a time from an
 * open reader through the GetFromReader overloads. Writes insert or overwrite every column by id,
 * and Delete only sets the flag before updating. The last two methods turn voucher ids from HCSQL
 * queries into VoucherInfo objects, reading each distinct voucher once.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    public class osDocList
    {
        #region plList database I/O

        #region sql strings

        public const string getItemSQL =
        "select id, deleted, type, party, VouId" +
        " from tblosDoc" +
        " where id='{0}'";

        /// <summary>
        /// Placeholders follow UpdateDatabaseRecord's argument order: {0} id, {1} deleted as 1 or
        /// 0, {2} type, {3} party and {4} VouId. Each column but id is overwritten.
        /// </summary>
        private const string updateSQL =
    #region update SQL
"update tblosDoc" +
" set deleted={1}, type={2}, party='{3}', VouId='{4}'" +
" where id='{0}'";
        #endregion

        private const string addSQL =
    #region add sql
"insert into tblosDoc" +
" (id, deleted, type, party, VouId)" +
" values" +
" ('{0}', {1}, {2}, '{3}', '{4}')";
        #endregion

        /// <summary>
        /// with(nolock) is a SQL Server hint to read without shared locks; readListSQLDefLockOpt is
        /// the same select using default locking.
        /// </summary>
        public const string readListSQL =
        #region read sql
        "select id, deleted, type, party, VouId" +
        " from tblosDoc with(nolock)";
        #endregion

        public const string readListSQLDefLockOpt =
        "select id, deleted, type, party, VouId" +
        " from tblosDoc";

        #endregion

        /// <summary>
        /// Advances the reader past rows whose deleted bit is set, unless includeDeleted is true,
        /// and returns the first accepted row, or null once rows run out. The reader stays just
        /// past that row, so repeated calls walk the result set, as GetList(Guid) does.
        /// </summary>
        public osDocInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
                osDocInfo r = new osDocInfo();
                r.SetDefaults();
                r.id = (System.Guid)rs[0];
                r.deleted = (bool)rs[1];
                r.type = (int)rs[2];
                r.party = (System.Guid)rs[3];
                r.VouId = (System.Guid)rs[4];
                if (includeDeleted || r.deleted == false)
                    return r;
            }
            return null;
        }

        /// <summary>
        /// Fills the caller's object instead of allocating. If only deleted rows remain and
        /// includeDeleted is false, it returns false while info still holds the last skipped row.
        /// With no rows left, info is untouched.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, osDocInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();
                info.id = (System.Guid)rs[0];
                info.deleted = (bool)rs[1];
                info.type = (int)rs[2];
                info.party = (System.Guid)rs[3];
                info.VouId = (System.Guid)rs[4];
                if (includeDeleted || info.deleted == false)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts the next row whatever its deleted bit; the loop returns on its first pass, so at
        /// most one row is read.
        /// </summary>
        public osDocInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                osDocInfo r = new osDocInfo();
                r.SetDefaults();
                r.id = (System.Guid)rs[0];
                r.deleted = (bool)rs[1];
                r.type = (int)rs[2];
                r.party = (System.Guid)rs[3];
                r.VouId = (System.Guid)rs[4];

                return r;
            }
            return null;
        }

        /// <summary>
        /// Returns null when no row has the id; rows flagged deleted are returned too.
        /// </summary>
        public osDocInfo GetFromDatabase(System.Guid id)
        {
            DbDataReader rs;
            osDocInfo r = null;

            rs = DataBase.Reader(String.Format(getItemSQL, id));
            if (rs.Read())
            {
                r = new osDocInfo();
                r.id = (System.Guid)rs[0];
                r.deleted = (bool)rs[1];
                r.type = (int)rs[2];
                r.party = (System.Guid)rs[3];
                r.VouId = (System.Guid)rs[4];
            }
            rs.Close();

            return r;
        }

        /// <summary>
        /// Doubling single quotes keeps O'Neil inside the literal as 'O''Neil'; only rows with
        /// deleted=0 are searched.
        /// </summary>
        public System.Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblosDoc where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        /// <summary>
        /// Overwrites every column of the row with info.id; when no row has that id, the update
        /// changes nothing.
        /// </summary>
        public void UpdateDatabaseRecord(osDocInfo info)
        {
            DataBase.NonQuery(String.Format(updateSQL,
                info.id, 
                info.deleted ? 1 : 0, 
                info.type, 
                info.party, 
                info.VouId));
        }

        public void Create()
        {
            DataBase.NonQuery(
            #region create sql
 "create table tblosDoc "
+"(id uniqueidentifier NOT NULL, "
+"deleted bit NOT NULL, "
+"type int NOT NULL, "
+"party uniqueidentifier NOT NULL, "
+"VouId uniqueidentifier NOT NULL)");
            #endregion

            DataBase.NonQuery("create index indOsbDoc on tblosDoc (party, type)");
        }
        
        /// <summary>
        /// Sets the flag on the caller's object and rewrites the row, so the record stays in the
        /// table but the condition-based GetList overloads stop returning it. A non-osDocInfo
        /// argument becomes null through as and fails at the first field access.
        /// </summary>
        public void Delete(object obj)
        {
            osDocInfo info = obj as osDocInfo;
            info.deleted = true;
            UpdateDatabaseRecord(info);
        }

        public void Set(object obj)
        {
            osDocInfo info = obj as osDocInfo;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Inserts with the id already set on the object, whereas AddNew generates one.
        /// </summary>
        public void AddWithExsisingId(object obj)
        {
            osDocInfo info = obj as osDocInfo;
            DataBase.NonQuery(String.Format(addSQL,
                info.id,
                info.deleted ? 1 : 0,
                info.type,
                info.party,
                info.VouId));
        }

        /// <summary>
        /// Replaces info.id with a fresh Guid before inserting, so the caller reads the new id from
        /// its own object.
        /// </summary>
        public void AddNew(object obj)
        {
            osDocInfo info = obj as osDocInfo;
            info.id = System.Guid.NewGuid();
            DataBase.NonQuery(String.Format(addSQL,
                info.id,
                info.deleted ? 1 : 0,
                info.type,
                info.party,
                info.VouId));
        }

        public osDocInfo Get(System.Guid id)
        {
            osDocInfo info = GetFromDatabase(id);
            return info;
        }

        /// <summary>
        /// condition is pasted raw after "deleted=0 and", so it must be SQL over tblosDoc columns.
        /// For example, type=3 gives "where deleted=0 and type=3", and null or empty leaves "where
        /// deleted=0". Because and binds tighter than or, a condition using or needs its own
        /// parentheses to keep the deleted filter on every branch.
        /// </summary>
        public List<osDocInfo> GetList(string condition)
        {
            DbDataReader rs;
            osDocInfo r;
            List<osDocInfo> list = new List<osDocInfo>();
            string whereClause;

            if (condition == null || condition == "")
                whereClause = "deleted=0";
            else
                whereClause = "deleted=0 and " + condition;

            rs = DataBase.Reader(
                  "select id, deleted, type, party, VouId" +
                  " from tblosDoc with(nolock) where "
                + whereClause);

            while (rs.Read())
            {
                r = new osDocInfo();
                r.id = (System.Guid)rs[0];
                r.deleted = (bool)rs[1];
                r.type = (int)rs[2];
                r.party = (System.Guid)rs[3];
                r.VouId = (System.Guid)rs[4];
                list.Add(r);
            }
            rs.Close();

            return list;
        }

        /// <summary>
        /// sortorder follows the where text raw, so condition type=3 with sortorder party gives
        /// "where deleted=0 and type=3 order by party".
        /// </summary>
        public List<osDocInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;
            osDocInfo r;
            List<osDocInfo> list = new List<osDocInfo>();
            string whereClause;

            if (String.IsNullOrEmpty(condition))
                whereClause = "deleted=0";
            else
                whereClause = "deleted=0 and " + condition;

            if (!string.IsNullOrEmpty(sortorder))
                whereClause += " order by " + sortorder;

            rs = DataBase.Reader(
                  "select id, deleted, type, party, VouId" +
                  " from tblosDoc with(nolock) where "
                + whereClause);

            while (rs.Read())
            {
                r = new osDocInfo();

                r.id = (System.Guid)rs[0];
                r.deleted = (bool)rs[1];
                r.type = (int)rs[2];
                r.party = (System.Guid)rs[3];
                r.VouId = (System.Guid)rs[4];

                list.Add(r);
            }
            rs.Close();

            return list;
        }

        /// <summary>
        /// party xero implies all party
        /// </summary>
        public List<osDocInfo> GetList(System.Guid party)
        {
            DbDataReader rs;
            List<osDocInfo> list = new List<osDocInfo>();
            osDocInfo itemInfo;
            // Unlike the condition overloads, nothing here filters on deleted, and GetFromReader
            // runs with includeDeleted true, so deleted rows are returned. A non-empty party adds
            // where party='<guid>' to readListSQL.
            string where="";

            #region filtering conditions
            if (party != System.Guid.Empty) 
            {
                if (where != "") where += " and ";
                where += "party='" + party + "'";
            }
            #endregion
            if (where != "") where = " where " + where;
            rs = DataBase.Reader(readListSQL + where);
            while ((itemInfo = GetFromReader(rs, true)) != null)
                list.Add(itemInfo);
            rs.Close();

            return list;
        }

        #endregion



        public void DropForRebuil()
        {
            DataBase.NonQuery(Core.Database.HCSQL.DeleteAllOSDoc());
        }

        /// <summary>
        /// Loads each distinct voucher id from column 0 of the HCSQL.OSDocGetTargVouList result
        /// once, in first-seen order, so ids A, B, A yield vouchers A and B. Deleted vouchers are
        /// kept here, unlike in GetTargVouListForVou.
        /// </summary>
        public List<GARTEVEX.Core.OLHelper.VoucherInfo> GetTargVouListForSplit(System.Guid guid)
        {
            List<VoucherInfo> tVouList = new List<VoucherInfo>();

            HashSet<Guid> vouSet = new HashSet<Guid>();

            using (var rs = DataBase.Reader(HCSQL.OSDocGetTargVouList(guid)))
            {
                while (rs.Read())
                {
                    Guid vou = (Guid)rs[0];

                    if (vouSet.Contains(vou))
                        continue;

                    tVouList.Add(VoucherList.Read(vou));
                    vouSet.Add(vou);
                }
            }
            return tVouList;
        }

        /// <summary>
        /// Queries only the splits of vou with a non-zero adjQty and shares one seen-set across
        /// them, so a voucher reached from two splits is read and added once.
        /// </summary>
        public List<VoucherInfo> GetTargVouListForVou(VoucherInfo vou)
        {
            List<VoucherInfo> tVouList = new List<VoucherInfo>();

            HashSet<Guid> vouSet = new HashSet<Guid>();

            foreach (CashedASplitInfo caSplit in vou.aSplit)
            {
                var aSplit = caSplit.aSplit;

                if (aSplit.adjQty == 0) continue;
                                
                using (var rs = DataBase.Reader(HCSQL.OSDocGetTargVouList(aSplit.id)))
                {
                    while (rs.Read())
                    {
                        Guid oVou = (Guid)rs[0];

                        if (vouSet.Contains(oVou))
                            continue;

                        VoucherInfo c_vou = VoucherList.Read(oVou);
                        // Deleted vouchers are left out of the result but still enter vouSet
                        // below, so later rows naming them skip another VoucherList.Read.
                        if (!c_vou.hdr.deleted)
                            tVouList.Add(c_vou);

                        vouSet.Add(oVou);
                    }
                }
            }
            return tVouList;

        }

    }
}
