/*
 * Keeps an in-memory list of split rows for one split id and writes them back to tblosbSplit and
 * to the reference records they point at. Read loads the rows, AddNew or Update rewrites them, and
 * Post or UnPost apply or reverse their amounts on each reference through OLManager.osbRefs. When
 * saved, entries with an empty refId get a new reference created for the given account, and that
 * id is written back into the list entry, so Post must run after a save for such entries.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.Common;
using GARTEVEX.Core;

namespace GARTEVEX.Core.ObjList
{
    public class CachedOsbSplits
    {
        public List<osbSplitInfo> osbSplit;
        public CachedOsbSplits()
        {
            osbSplit = new List<osbSplitInfo>();
        }
        /// <summary>
        /// Clears the list before loading, so a split id with no rows leaves it empty; loading
        /// stops when GetFromReader returns null.
        /// </summary>
        public void Read(Guid splitId)
        {
            System.Data.Common.DbDataReader rs = 
                DataBase.Reader("select id, deleted, splitId, refId, amt from tblosbSplit with(nolock) where splitId='"+splitId+"'");
            osbSplit.Clear();
            osbSplitInfo info;
            while ((info=OLManager.osbSplits.GetFromReader(rs,false))!=null)
            {
                osbSplit.Add(info);
            }
            rs.Close();
        }
        public void AddNew(Guid splitId, Guid accId)
        {
            // Existing rows for the split are deleted first, then one row with a fresh id is
            // inserted for each list entry.
            DataBase.NonQuery("delete from tblosbSplit where splitId='"+splitId+"'");
            osbSplitInfo info = new osbSplitInfo();
            info.splitId = splitId;
            info.deleted = false;
            foreach (osbSplitInfo s in osbSplit)
            {
                info.id = Guid.NewGuid();
                if (s.refId == Guid.Empty)
                {
                    info.refId = OLManager.osbRefs.CreateNew(accId);
                    s.refId = info.refId;
                }
                else
                {
                    info.refId = s.refId;
                }
                info.amt = s.amt;
                OLManager.osbSplits.AddNew(info);
            }
        }
        /// <summary>
        /// Same steps as AddNew: delete every row of the split, then insert the list again.
        /// </summary>
        public void Update(Guid splitId, Guid accId)
        {
            DataBase.NonQuery("delete from tblosbSplit where splitId='" + splitId + "'");
            osbSplitInfo info = new osbSplitInfo();
            info.splitId = splitId;
            info.deleted = false;
            foreach (osbSplitInfo s in osbSplit)
            {
                info.id = Guid.NewGuid();
                if (s.refId == Guid.Empty)
                {
                    info.refId = OLManager.osbRefs.CreateNew(accId);
                    s.refId = info.refId;
                }
                else
                {
                    info.refId = s.refId;
                }
                info.amt = s.amt;
                OLManager.osbSplits.AddNew(info);
            }
        }

        /// <summary>
        /// Adds each amount to its reference's outstanding total. A positive amount records vouid
        /// as the debit voucher and a negative one as the credit voucher, each only if none is set
        /// yet. A zero amount leaves the total as it is and sets no voucher.
        /// </summary>
        public void Post(Guid vouid)
        {
            foreach (osbSplitInfo s in osbSplit)
            {
                osbRefInfo info = OLManager.osbRefs.Get(s.refId);
                info.osAmt += s.amt;
                if (s.amt > 0 && info.drVou==Guid.Empty)
                {
                    info.drVou = vouid;
                }
                if (s.amt < 0 && info.crVou == Guid.Empty)
                {
                    info.crVou = vouid;
                }
                OLManager.osbRefs.Set(info);
            }
        }
        /// <summary>
        /// Reverses Post: subtracts each amount and clears a voucher link only when it still holds
        /// vouid, so a link set by another voucher stays.
        /// </summary>
        public void UnPost(Guid vouid)
        {
            foreach (osbSplitInfo s in osbSplit)
            {
                osbRefInfo info = OLManager.osbRefs.Get(s.refId);
                info.osAmt -= s.amt;
                if (s.amt > 0 && info.drVou == vouid)
                {
                    info.drVou = Guid.Empty;
                }
                if (s.amt < 0 && info.crVou == vouid)
                {
                    info.crVou = Guid.Empty;
                }
                OLManager.osbRefs.Set(info);
            }
        }

        /// <summary>
        /// Assigns a new list instead of clearing, so a caller holding the old list keeps its
        /// entries.
        /// </summary>
        internal void ClearOnTypeChange()
        {
            osbSplit = new List<osbSplitInfo>();
        }
    }
}
