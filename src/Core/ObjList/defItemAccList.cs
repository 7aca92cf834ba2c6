/*
 * Persists default accounts per item, kept apart for sales and for purchases, with no in-memory
 * cache: every read and write goes directly to tbldefItemAcc. After a voucher is saved,
 * UpdateAfterAddVoucher gathers the item-to-account pairs that differ from those already saved,
 * updates each stored default and inserts a new row when no row was updated. The reader, list and
 * record methods share one column order (deleted, id, item, acc, isSale), and deletion only sets
 * the deleted flag. BatchInfo is a plain record with copy and default helpers.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Database;
using System.Data.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    public class defItemAccList
    {
        #region DataBase

        #region SQL

        public const string getItemSQL = "select deleted, id, item, acc, isSale from tbldefItemAcc where id='{0}'";
        /// <summary>
        /// As in the other update, id is {1} and sits in the where clause.
        /// </summary>
        const string updateSQL = "update tbldefItemAcc set deleted={0}, item='{2}', acc='{3}', isSale={4} where id='{1}'";
        const string addSQL = "insert into tbldefItemAcc (deleted, id, item, acc, isSale) values ({0}, '{1}', '{2}', '{3}', {4})";

        public const string readListSQL = "select deleted, id, item, acc, isSale from tbldefItemAcc with(nolock)";
        public const string readListSQLDefLockOpt = "select deleted, id, item, acc, isSale from tbldefItemAcc";

        #endregion

        /// <summary>
        /// Acts only for sale or purchase voucher kinds. For each non-deleted split with an item,
        /// the item-account pair is queued unless the saved defaults already map that item to the
        /// same account; a later split for the same item overwrites an earlier queued pair.
        /// Example: splits A to X, then A to Y, with saved A to Y, queue A to X, because the second
        /// split matches the saved default and is skipped.
        /// </summary>
        internal void UpdateAfterAddVoucher(VoucherInfo vou, VouEditInfo edInfo)
        {
            //if VOU_PUR or VOU_SAL,
            //keep a map of item ID against Acc
            Dictionary<Guid, Guid> accsForItem = new Dictionary<Guid, Guid>();
            if (VouDef.def[vou.hdr.type].kind == VouKind.sale || VouDef.def[vou.hdr.type].kind == VouKind.purc)
            {
                bool isSale = VouDef.def[vou.hdr.type].kind == VouKind.sale;
                foreach (CashedASplitInfo cas in vou.aSplit)
                {
                    if (!cas.aSplit.deleted && cas.aSplit.item != Guid.Empty)
                    {
                        if (!edInfo.savedDefAccForItem.ContainsKey(cas.aSplit.item)
                            || edInfo.savedDefAccForItem[cas.aSplit.item] != cas.aSplit.acc)
                        {
                            accsForItem[cas.aSplit.item] = cas.aSplit.acc;
                        }
                    }
                }

                //Update the user's fav list of account instead of the one we read from voucher
                foreach (KeyValuePair<Guid, Guid> kvp in accsForItem)
                {
                    // A zero row count means the update matched no stored default, so a new record
                    // with a fresh id is inserted instead.
                    if (DataBase.NonQuery(HCSQL.UpdateDefAccForItem(isSale, kvp.Key, kvp.Value)) == 0)
                    {
                        defItemAccInfo itemAccInfo = new defItemAccInfo();
                        itemAccInfo.SetDefaults();
                        itemAccInfo.isSale = isSale;
                        itemAccInfo.item = kvp.Key;
                        itemAccInfo.acc = kvp.Value;
                        AddNew(itemAccInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Skips rows flagged deleted unless includeDeleted is set and returns the first remaining
        /// row, or null when the reader runs out. The reader must yield columns in readListSQL
        /// order.
        /// </summary>
        public defItemAccInfo GetFromReader(DbDataReader rs, bool includeDeleted)
        {
            while (rs.Read())
            {

                defItemAccInfo info = new defItemAccInfo();
                info.SetDefaults();

                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.item = (Guid)rs[2];
                info.acc = (Guid)rs[3];
                info.isSale = (bool)rs[4];

                /////////////////////////////////////////////
                //Skip deleted records if includeDeleted==false
                if (!includeDeleted && info.deleted)
                    continue;

                return info;
            }

            return null;
        }

        /// <summary>
        /// Fills the caller's object instead; false means no qualifying row was left.
        /// </summary>
        public bool GetFromReader(DbDataReader rs, defItemAccInfo info, bool includeDeleted)
        {
            while (rs.Read())
            {
                info.SetDefaults();

                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.item = (Guid)rs[2];
                info.acc = (Guid)rs[3];
                info.isSale = (bool)rs[4];

                /////////////////////////////////////////////
                //Skip deleted records if includeDeleted==false
                if (!includeDeleted && info.deleted)
                    continue;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the next row with no deleted filter, or null at the end of the reader.
        /// </summary>
        public defItemAccInfo GetFromReader(DbDataReader rs)
        {
            while (rs.Read())
            {
                defItemAccInfo info = new defItemAccInfo();
                info.SetDefaults();

                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.item = (Guid)rs[2];
                info.acc = (Guid)rs[3];
                info.isSale = (bool)rs[4];

                return info;
            }

            return null;
        }

        /// <summary>
        /// Single-row lookup by id that includes deleted rows; returns null when the row is absent,
        /// and the reader is closed either way.
        /// </summary>
        public defItemAccInfo GetFromDatabase(Guid id)
        {
            DbDataReader rs;
            defItemAccInfo info = null;

            rs = DataBase.Reader(string.Format(getItemSQL, id));

            if (rs.Read())
            {
                info = new defItemAccInfo();

                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.item = (Guid)rs[2];
                info.acc = (Guid)rs[3];
                info.isSale = (bool)rs[4];
                
            }
            rs.Close();

            return info;
        }

        public Guid GetIdFromDatabase(string name)
        {
            return DataBase.IdQuery("select id from tbldefItemAcc where name='" + name.Replace("'", "''") + "' and deleted=0");
        }

        public void UpdateDatabaseRecord(defItemAccInfo info)
        {
            // Flags are written as 1 or 0 for the bit columns; the Guids are formatted into quoted
            // literals.
            DataBase.NonQuery(String.Format(updateSQL, 
				info.deleted ? 1 : 0, info.id, info.item, info.acc, info.isSale ? 1 : 0));
        }

        public void Create()
        {
            DataBase.NonQuery("create table tbldefItemAcc (deleted bit NOT NULL, id uniqueidentifier NOT NULL, item uniqueidentifier NOT NULL, acc uniqueidentifier NOT NULL, isSale bit NOT NULL)");
            // The index covers lookups that filter on item and direction together.
            DataBase.NonQuery("create index indDefItemAccpl on tbldefItemAcc (item, isSale)");
        }

        /// <summary>
        /// Soft delete through a full-record update, so the object's other fields are written as
        /// well.
        /// </summary>
        public void Delete(object obj)
        {
            defItemAccInfo info = obj as defItemAccInfo;

            //Flag deleted in database                
            info.deleted = true;

            UpdateDatabaseRecord(info);
        }

        public void Set(object obj)
        {
            defItemAccInfo info = obj as defItemAccInfo;
            UpdateDatabaseRecord(info);
        }

        /// <summary>
        /// Inserts with the id already on the object, whereas AddNew replaces it.
        /// </summary>
        public void AddWithExsisingId(object obj)
        {
            defItemAccInfo info = obj as defItemAccInfo;

            {
                DataBase.NonQuery(String.Format(addSQL, 
				info.deleted ? 1 : 0, info.id, info.item, info.acc, info.isSale ? 1 : 0));
            }
        }

        public void AddNew(object obj)
        {
            defItemAccInfo info = obj as defItemAccInfo;
            //store new data in database
            //set the new id
            info.id = Guid.NewGuid();

            {
                DataBase.NonQuery(String.Format(addSQL, 
				info.deleted ? 1 : 0, info.id, info.item, info.acc, info.isSale ? 1 : 0));
            }
        }
        #endregion

        /// <summary>
        /// Always a fresh database read; nothing is cached here.
        /// </summary>
        public defItemAccInfo Get(Guid id)
        {
            defItemAccInfo info = GetFromDatabase(id);
            return info;
        }

        /// <summary>
        /// The caller's condition is joined to deleted=0 with and, so deleted rows never appear;
        /// null or empty returns every non-deleted row.
        /// </summary>
        public List<defItemAccInfo> GetList(string condition)
        {
            //condition shouldn't contain 'where'
            DbDataReader rs;
            defItemAccInfo info;
            List<defItemAccInfo> list = new List<defItemAccInfo>();

            string actCond;
            if (condition == null || condition == "")
                actCond = "deleted=0";
            else
                actCond = "deleted=0 and " + condition;

            rs = DataBase.Reader("select deleted, id, item, acc, isSale" +
                " from tbldefItemAcc with(nolock) where " +
                actCond);

            while (rs.Read())
            {
                info = new defItemAccInfo();

                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.item = (Guid)rs[2];
                info.acc = (Guid)rs[3];
                info.isSale = (bool)rs[4];
                list.Add(info);
            }
            rs.Close();

            return list;
        }

        public List<defItemAccInfo> GetList(string condition, string sortorder)
        {
            //condition shouldn't contain 'where'
            DbDataReader rs;
            defItemAccInfo info;
            List<defItemAccInfo> list = new List<defItemAccInfo>();

            string actCond;
            if (condition == null || condition == "")
                actCond = "deleted=0";
            else
                actCond = "deleted=0 and " + condition;

            // Example: condition isSale=1 and sortorder item give where deleted=0 and isSale=1
            // order by item.
            if (!string.IsNullOrEmpty(sortorder))
            {
                actCond = actCond + " order by " + sortorder;
            }

            rs = DataBase.Reader("select deleted, id, item, acc, isSale" +
                " from tbldefItemAcc with(nolock) where " +
                actCond);

            while (rs.Read())
            {
                info = new defItemAccInfo();

                info.deleted = (bool)rs[0];
                info.id = (Guid)rs[1];
                info.item = (Guid)rs[2];
                info.acc = (Guid)rs[3];
                info.isSale = (bool)rs[4];
                list.Add(info);
            }
            rs.Close();

            return list;
        }
    }

    public class BatchInfo
    {
        #region Members

        public string name;
        public bool deleted;
        public Guid id;
        public DateTime mfgDate;
        public DateTime expDate;
        public decimal qty;
        public Guid item;

        #endregion //Members

        #region Methods

        /// <summary>
        /// Both dates start at DataBase.MinDate and the quantity at zero.
        /// </summary>
        public void SetDefaults()
        {
            name = "";
            deleted = false;
            id = Guid.Empty;
            mfgDate = DataBase.MinDate;
            expDate = DataBase.MinDate;
            qty = 0;
            item = Guid.Empty;
        }

        /// <summary>
        /// Every field is a value type or a string, so the copy is independent of the original.
        /// </summary>
        public BatchInfo GetCopy()
        {
            BatchInfo info = new BatchInfo();
            info.SetDefaults();

            info.name = this.name;
            info.deleted = this.deleted;
            info.id = this.id;
            info.mfgDate = this.mfgDate;
            info.expDate = this.expDate;
            info.qty = this.qty;
            info.item = this.item;

            return info;
        }

        #endregion //Methods    
    }
}
