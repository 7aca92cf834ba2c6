/*
 * Reads and writes rows of tblosbRef, each holding an amount osAmt for an account acc, plus two
 * further ids, drVou and crVou. Rows are linked to tblosbSplit rows through refId. The reader
 * helpers map columns by position, so every select here lists id, deleted, drVou, crVou, osAmt,
 * acc in that order. Deletion only sets the deleted flag, which the list queries filter out.
 * EditOSBDetails and NeedToEditOSBAfterVouEdit work on a split's allocations in
 * split.osbSplit.osbSplit through OLManager.Accounts, Groups and osbRefs, so OLManager.Initialize
 * must have run first.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;

using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Common;
using Gartevex.Core.UIProvider;

namespace GARTEVEX.Core.ObjList
{
    public class osbRefList
    {
        public const string getItemSQL = "select id, deleted, drVou, crVou, osAmt, acc from tblosbRef where id='{0}'";
        const string updateSQL = "update tblosbRef set deleted={1}, drVou='{2}', crVou='{3}', osAmt={4}, acc='{5}' where id='{0}'";
        const string addSQL    = "insert into tblosbRef (id, deleted, drVou, crVou, osAmt, acc) values ('{0}', {1}, '{2}', '{3}', {4}, '{5}')";
        public const string readListSQL = "select id, deleted, drVou, crVou, osAmt, acc "
		+"from tblosbRef with(nolock)";
        public const string readListSQLDefLockOpt = "select id, deleted, drVou, crVou, osAmt, acc "
		+"from tblosbRef";
        

        /// <summary>
        /// Advances the reader until it finds a row to return, skipping deleted rows unless
        /// includeDeleted is set. It returns null once the reader is exhausted, which is how the
        /// while loops in GetSplitList and ReadOSBRefList stop. Each call consumes rows, so a
        /// skipped row is not seen again.
        /// </summary>
        public osbRefInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {
		osbRefInfo refInfo = new osbRefInfo();
		refInfo.SetDefaults();
                refInfo.id = (Guid)rs[0];
                refInfo.deleted = (bool)rs[1];
                refInfo.drVou = (Guid)rs[2];
                refInfo.crVou = (Guid)rs[3];
                refInfo.osAmt = (decimal)rs[4];
                refInfo.acc = (Guid)rs[5];
                if (includeDeleted || !refInfo.deleted) return refInfo;
            }
            return null;
        }

        /// <summary>
        /// Same scan as above, but it fills the caller's object. Fields are set before the deleted
        /// test, so after a false result the object can still hold the last deleted row read.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, osbRefInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
		info.SetDefaults();
                info.id = (Guid)rs[0];
                info.deleted = (bool)rs[1];
                info.drVou = (Guid)rs[2];
                info.crVou = (Guid)rs[3];
                info.osAmt = (decimal)rs[4];
                info.acc = (Guid)rs[5];
                if (includeDeleted || !info.deleted) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the next row whether or not it is deleted, or null at the end of the reader.
        /// </summary>
        public osbRefInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
		osbRefInfo refInfo = new osbRefInfo();
		refInfo.SetDefaults();
                refInfo.id = (Guid)rs[0];
                refInfo.deleted = (bool)rs[1];
                refInfo.drVou = (Guid)rs[2];
                refInfo.crVou = (Guid)rs[3];
                refInfo.osAmt = (decimal)rs[4];
                refInfo.acc = (Guid)rs[5];
                return refInfo;
            }
            return null;
        }

        /// <summary>
        /// Looks up one row by id, deleted rows included, and returns null when nothing matches.
        /// </summary>
        public osbRefInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            osbRefInfo refInfo = null;
            rs = DataBase.Reader(string.Format(getItemSQL, id));
            if (rs.Read())
            {
                refInfo = new osbRefInfo();
                refInfo.id = (Guid)rs[0];
                refInfo.deleted = (bool)rs[1];
                refInfo.drVou = (Guid)rs[2];
                refInfo.crVou = (Guid)rs[3];
                refInfo.osAmt = (decimal)rs[4];
                refInfo.acc = (Guid)rs[5];
            }
            rs.Close();
            return refInfo;
        }

        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tblosbRef where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(osbRefInfo info)
        {
            // InvariantCulture writes osAmt with a period separator, e.g. 1250.75, whatever the
            // process culture; deleted is written as 1 or 0 for the bit column.
            DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, updateSQL,
                info.id, info.deleted ? 1 : 0, info.drVou, info.crVou, info.osAmt, info.acc));
        }

        public void Create()
        {
            DataBase.NonQuery("create table tblosbRef ("
            +"id uniqueidentifier NOT NULL, "
            +"deleted bit NOT NULL, "
            +"drVou uniqueidentifier NOT NULL, "
            +"crVou uniqueidentifier NOT NULL, "
            +"osAmt numeric(28,4) NOT NULL, "
            +"acc uniqueidentifier NOT NULL)");
            // The index on (acc, osAmt) matches the filter ReadOSBRefList uses: one account and a
            // nonzero osAmt.
            DataBase.NonQuery("create index indOsbRef on tblosbRef (acc, osAmt)");
        }

        /// <summary>
        /// Soft delete: sets deleted on the caller's object and rewrites the whole row, so any
        /// other changed fields are saved too. An argument that is not an osbRefInfo becomes null
        /// and the next line throws.
        /// </summary>
        public void Delete(object obj)
        {
            osbRefInfo refInfo = obj as osbRefInfo;
            refInfo.deleted = true;
            UpdateDatabaseRecord(refInfo);
        }

        public void Set(object obj)
        {
            osbRefInfo refInfo = obj as osbRefInfo;
            UpdateDatabaseRecord(refInfo);
        }

        /// <summary>
        /// Inserts using the id already in the object. AddNew instead overwrites id with a fresh
        /// Guid, which the caller can read back afterwards.
        /// </summary>
        public void AddWithExsisingId(object obj)
        {
            osbRefInfo refInfo = obj as osbRefInfo;
            DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL,
                refInfo.id, refInfo.deleted ? 1 : 0, refInfo.drVou, refInfo.crVou, refInfo.osAmt, refInfo.acc));
        }

        public void AddNew(object obj)
        {
            osbRefInfo refInfo = obj as osbRefInfo;
            refInfo.id = Guid.NewGuid();
            DataBase.NonQuery(string.Format(CultureInfo.InvariantCulture, addSQL,
                refInfo.id, refInfo.deleted ? 1 : 0, refInfo.drVou, refInfo.crVou, refInfo.osAmt, refInfo.acc));
        }

        public osbRefInfo Get(Guid id)
        {
            return GetFromDatabase(id);
        }

        /// <summary>
        /// Returns non-deleted rows. The condition is raw SQL joined with and, e.g. acc='X' gives
        /// where deleted=0 and acc='X'; a null or empty condition gives every non-deleted row.
        /// </summary>
        public List<osbRefInfo> GetList(string condition)
        {
            DbDataReader rs;
            osbRefInfo refInfo;
            List<osbRefInfo> list = new List<osbRefInfo>();
            string cond;
            if ((condition == null) || (condition == ""))
            {
                cond = "deleted=0";
            }
            else
            {
                cond = "deleted=0 and " + condition;
            }
            rs = DataBase.Reader("select id, deleted, drVou, crVou, osAmt, acc "
		+"from tblosbRef with(nolock) where " + cond);
                    while (rs.Read())
                    {
                        refInfo = new osbRefInfo();
                        refInfo.id = (Guid)rs[0];
                        refInfo.deleted = (bool)rs[1];
                        refInfo.drVou = (Guid)rs[2];
                        refInfo.crVou = (Guid)rs[3];
                        refInfo.osAmt = (decimal)rs[4];
                        refInfo.acc = (Guid)rs[5];

                        list.Add(refInfo);
                    }
            rs.Close();
            return list;
        }

        public List<osbRefInfo> GetList(string condition, string sortorder)
        {
            DbDataReader rs;

            osbRefInfo refInfo;
            List<osbRefInfo> list = new List<osbRefInfo>();
            string cond;

            if (string.IsNullOrEmpty(condition))
            {
                cond = "deleted=0";
            }
            else
            {
                cond = "deleted=0 and " + condition;
            }
            // The sort clause goes after the whole where text, e.g. condition osAmt>0 with
            // sortorder acc gives where deleted=0 and osAmt>0 order by acc.
            if (!string.IsNullOrEmpty(sortorder)) cond += " order by " + sortorder;
            rs = DataBase.Reader("select id, deleted, drVou, crVou, osAmt, acc "
		+"from tblosbRef with(nolock) where " + cond);
            while (rs.Read())
            {
                refInfo = new osbRefInfo();
                refInfo.id = (Guid)rs[0];
                refInfo.deleted = (bool)rs[1];
                refInfo.drVou = (Guid)rs[2];
                refInfo.crVou = (Guid)rs[3];
                refInfo.osAmt = (decimal)rs[4];
                refInfo.acc = (Guid)rs[5];

                list.Add(refInfo);
            }
            rs.Close();
            return list;
        }
        /////////////////////////////////////////////////////////////////////////
        public Guid CreateNew(Guid accId)
        {
            // Builds an empty reference for the account, with both voucher ids Guid.Empty and
            // osAmt 0, inserts it and returns its new id.
            osbRefInfo rInfo = new osbRefInfo();
            rInfo.SetDefaults();
            rInfo.id = Guid.NewGuid();
            rInfo.acc = accId;
            AddWithExsisingId(rInfo);
            return rInfo.id;
        }

        public void ResetOSBForRebuild()
        {
            DataBase.NonQuery(HCSQL.ResetOSBIds());
        }

        public List<osbSplitInfo> GetSplitList(Guid refId)
        {
            List<osbSplitInfo> list = new List<osbSplitInfo>();
            osbSplitInfo rInfo;
            DbDataReader rs;

            // Passes includeDeleted true, so the count NeedToEditOSBAfterVouEdit takes from this
            // list includes deleted split rows.
            rs = DataBase.Reader($"select id, deleted, splitId, refId, amt from tblosbSplit with(nolock) where refId='{refId}'");
            while ((rInfo = OLManager.osbSplits.GetFromReader(rs, true)) != null)
            {
                list.Add(rInfo);
            }
            rs.Close();
            return list;
        }

        List<osbRefInfo> ReadOSBRefList(CashedASplitInfo split)
        {
            DbDataReader rs;
            osbRefInfo rInfo;
            List<osbRefInfo> osbList = new List<osbRefInfo>();
            rs = DataBase.Reader($"select id, deleted, drVou, crVou, osAmt, acc from tblosbRef with(nolock) where acc='{split.aSplit.acc}' and osAmt != 0");
            while ((rInfo = OLManager.osbRefs.GetFromReader(rs, false)) != null)
            {
                osbList.Add(rInfo);
            }
            rs.Close();
            return osbList;
        }

        /// <summary>
        /// Applies the action only for accounts under GroupList.PDG_SUNDRY_CRED or PDG_SUNDRY_DEBT:
        /// add_sp_onacc returns true at once, add_sp_newref appends one allocation, and any other
        /// action returns the answer of UIProvider.ShowEditOSBDialog. Accounts not found or outside
        /// those groups, and add_sp_newref, end in the closing check, where abs of the allocation
        /// total is compared by le with abs of the split amount. Example: a split of 500 with
        /// add_sp_newref gains an allocation of 500, then 500 is compared with 500.
        /// </summary>
        public bool EditOSBDetails(VouHeaderInfo hdr, CashedASplitInfo split, bool isAmtChanged, VouEditOSBAction action)
        {
            AccountInfo gInfo = (AccountInfo)OLManager.Accounts.gcGet(split.aSplit.acc);
            if (gInfo != null)
            {
                if (OLManager.Groups.IsUnder(gInfo.parent, GroupList.PDG_SUNDRY_CRED) || OLManager.Groups.IsUnder(gInfo.parent, GroupList.PDG_SUNDRY_DEBT))
                {
                    switch (action)
                    {
                        case VouEditOSBAction.add_sp_onacc:
                            // nothing to do.
                            return true;

                        case VouEditOSBAction.add_sp_newref:
                            // The new allocation keeps refId as Guid.Empty from SetDefaults and
                            // carries the full split amount.
                            osbSplitInfo osbInfo = new osbSplitInfo();
                            osbInfo.SetDefaults();
                            osbInfo.amt = split.aSplit.Amount;
                            split.osbSplit.osbSplit.Add(osbInfo);
                            break;

                        default:
                            return UIProvider.ShowEditOSBDialog(hdr, split, isAmtChanged, action);
                    }
                }
            }
            decimal splittotal = new decimal(0);
            foreach (var x in split.osbSplit.osbSplit)
            {
                splittotal += x.amt;
            }
            return splittotal.abs().le(split.aSplit.Amount.abs());
        }

        /// <summary>
        /// Decides whether allocations must be reopened after an amount edit. It returns false when
        /// the amount is unchanged or there are no allocations, and true for several allocations or
        /// a single one whose reference has more than one split row. Otherwise, an allocation equal
        /// to the old amount moves to the new one: old 1000, new 1200, allocation 1000 becomes
        /// 1200, IsModified is set and false is returned. An allocation of 400 returns true
        /// instead. IsModified is only ever set true here, never cleared.
        /// </summary>
        internal bool NeedToEditOSBAfterVouEdit(decimal oldAmt, CashedASplitInfo split, ref bool IsModified)
        {
            if (oldAmt == split.aSplit.Amount) return false;
            if (split.osbSplit.osbSplit.Count == 0) return false;

            if (split.osbSplit.osbSplit.Count > 1) return true;
            if (OLManager.osbRefs.GetSplitList(split.osbSplit.osbSplit[0].refId).Count > 1) return true;

            // count == 1 now.
            if (split.osbSplit.osbSplit[0].amt == oldAmt)
            {
                IsModified = true;
                split.osbSplit.osbSplit[0].amt = split.aSplit.Amount;
                return false;
            }
            return true;
        }
    }


    /// <summary>
    /// Plain row object for tblosbRef; every field is a value type, so GetCopy yields a fully
    /// independent copy.
    /// </summary>
    public class osbRefInfo
    {
	public Guid id;
	public bool deleted;
	public Guid drVou;
	public Guid crVou;
	public decimal osAmt;
	public Guid acc;

	/// <summary>
	/// The reader overloads call this before filling; GetFromDatabase and GetList skip it but
	/// assign every field anyway.
	/// </summary>
	public void SetDefaults()
	{
		this.id = System.Guid.Empty;
		this.deleted = false;
		this.drVou = System.Guid.Empty;
		this.crVou = System.Guid.Empty;
		this.osAmt = new decimal(0);
		this.acc = System.Guid.Empty;
	}

	public osbRefInfo GetCopy()
	{
		var info = new osbRefInfo();
		info.SetDefaults();
		info.id = this.id;
		info.deleted = this.deleted;
		info.drVou = this.drVou;
		info.crVou = this.crVou;
		info.osAmt = this.osAmt;
		info.acc = this.acc;
		return info;
	}
    }
}
