/*
 * Gathers the history of one outstanding reference. OSBDetails reads every split tied to the
 * reference and turns each one whose voucher is not deleted into an OSBDetailsEntry. It sorts the
 * entries by date and then creation time, and picks an entry voucher that supplies the date,
 * numbers and remarks shown for the reference. OSBLoop and OSBLoopFast stream a party's reference
 * rows from database readers, which must be advanced with Read before use and closed afterwards.
 */
using System;
using System.Data.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using System.Collections.Generic;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Browsers.Logic;

namespace GARTEVEX.Core.ObjList
{
    public class OSBDetails : IComparable
    {
        private Guid refId;
        public List<OSBDetailsEntry> list;
        private VoucherInfo entryVou;
        public osbRefInfo refInfo;
        public int selectedIndex;
        /// <summary>
        /// Sum of the amounts on the split being edited; GetOutstaningAmount subtracts it from the
        /// reference's outstanding amount.
        /// </summary>
        private decimal curAdjustment = 0;
        public OSBDetails(Guid refId, bool isCredit)
            : this(refId, isCredit, Guid.Empty) { }
        /// <summary>
        /// Recomputes curAdjustment from zero as the total of every entry carrying the given split
        /// id. For example, entries of 100 and 50 on that split give 150, and an id that matches no
        /// entry resets it to 0.
        /// </summary>
        public Guid EditSplitId
        {
            set
            {
                curAdjustment = 0;
                foreach (OSBDetailsEntry entry in list)
                    if (entry.splitId == value)
                        curAdjustment += entry.amt;
            }
        }
        // e.g. raised- settled by payment by mistake, return to edit wasn't working without this
        public OSBDetails(Guid refId, bool isCredit, Guid vouid)
        {
            // -1 means no entry is selected; it changes only when vouid matches an entry's
            // voucher.
            selectedIndex = -1;
            refInfo = OLManager.osbRefs.Get(refId);

            list = new List<OSBDetailsEntry>();
            this.refId = refId;
            DbDataReader rs = DataBase.Reader(HCSQL.OSBRefDetails(refId));
            aSplitInfo aSplit;
            VoucherInfo vou;
            int i;

            while (rs.Read())
            {
                OSBDetailsEntry entry = new OSBDetailsEntry();
                // Column 0 holds the split id and column 1 its amount. Each split's voucher is
                // loaded to fill the entry, and splits on deleted vouchers are skipped, so they
                // never reach the list.
                aSplit = OLManager.aSplits.Get((Guid)rs[0]);
                vou = VoucherList.Read(aSplit.VouId);
                if (vou.hdr.deleted)
                    continue;
                entry.amt = (decimal)rs[1];
                entry.vou = vou;
                entry.date = vou.hdr.date;
                entry.vounum = vou.hdr.vounum;
                entry.partyVounum = vou.hdr.partyVounum;
                entry.voutype = vou.hdr.type;
                entry.remark = vou.hdr.remark;
                entry.Reference = vou.hdr.refer;
                entry.created = vou.hdr.createdon;
                entry.splitId = aSplit.id;
                // The account starts as the split's own and is replaced by the first split in the
                // same voucher that has a different account and an amount of opposite sign. For
                // example, a split of -500 picks the first other-account split above 0. A
                // zero-amount split matches nothing and keeps its own account.
                entry.acc = aSplit.acc;
                for (i = 0; i < vou.aSplit.Count; i++)
                    if (vou.aSplit[i].aSplit.acc != aSplit.acc
                        && ((aSplit.Amount < 0 && vou.aSplit[i].aSplit.Amount > 0)
                        || (aSplit.Amount > 0 && vou.aSplit[i].aSplit.Amount < 0)))
                    {
                        entry.acc = vou.aSplit[i].aSplit.acc;
                        break;
                    }
                list.Add(entry);
            }
            rs.Close();
            // Sorting comes before the entry-voucher search, so the earliest matching entry wins.
            list.Sort();

            entryVou = null;
            // When the outstanding amount is zero by eq, the first entry whose sign fits isCredit
            // (positive for credit, negative otherwise) is chosen. Otherwise the first entry with
            // the same sign as the outstanding amount is chosen.
            foreach (OSBDetailsEntry entry in list)
            {
                if (refInfo.osAmt.eq(0))
                {
                    if (isCredit && entry.amt > 0 || !isCredit && entry.amt < 0)
                    {
                        entryVou = entry.vou;
                        break;
                    }
                }
                else if (refInfo.osAmt < 0 && entry.amt < 0
                    || refInfo.osAmt > 0 && entry.amt > 0)
                {
                    entryVou = entry.vou;
                    break;
                }
            }

            // If no sign matched, the earliest entry is used; with no entries, entryVou stays null
            // and the getters return their fallbacks.
            if (entryVou == null && list.Count > 0)
                entryVou = list[0].vou;
            // Selects the first entry that belongs to the given voucher.
            if (vouid != Guid.Empty)
                for (i = 0; i < list.Count; i++)
                {
                    if (list[i].vou.hdr.id == vouid)
                    {
                        selectedIndex = i;
                        break;
                    }
                }
        }

        /// <summary>
        /// References without an entry voucher sort before those with one; the rest are ordered by
        /// the entry voucher's date, then its creation time.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (((OSBDetails)obj).entryVou == null)
                return entryVou == null ? 0 : 1;
            if (entryVou == null)
                return -1;
            int i = entryVou.hdr.date.CompareTo(((OSBDetails)obj).entryVou.hdr.date);
            if (i == 0)
                return entryVou.hdr.createdon.CompareTo(((OSBDetails)obj).entryVou.hdr.createdon);
            return i;
        }

        public DateTime GetDate()
        {
            if (entryVou == null)
                return DataBase.MinDate;
            return entryVou.hdr.date;
        }

        /// <summary>
        /// For example, 1000 outstanding with 400 on the split set through EditSplitId gives 600.
        /// </summary>
        public decimal GetOutstaningAmount()
        {
            return refInfo.osAmt - curAdjustment;
        }

        public string GetVouNum()
        {
            if (entryVou == null)
                return "N/A";
            return entryVou.hdr.vounum;
        }

        public Guid GetRefId()
        {
            return refInfo.id;
        }

        /// <summary>
        /// Entries from curVou are counted and left out. The rest go to one list when negative and
        /// to another when zero or positive, and isCredit decides which list comes first, with a
        /// blank line between them.
        /// </summary>
        public string GetDetails(Guid curVou, bool isCredit)
        {
            int myVouInList = 0;
            CSVList only = new CSVList(), dis = new CSVList();
            foreach (OSBDetailsEntry entry in list)
            {
                if (entry.vou.hdr.id == curVou)
                {
                    ++myVouInList;
                    continue;
                }
                if (entry.amt < 0)
                    dis.Add(entry.vou.GetDispName());
                else
                    only.Add(entry.vou.GetDispName());
            }
            // A single entry gets a fixed sentence instead, worded differently when it comes from
            // the voucher being edited.
            if (list.Count == 1 && myVouInList == 1)
                return "Created by the voucher you are editing and not adjusted by any other voucher";
            if (list.Count == 1)
                return "Created by " + list[0].vou.GetDispName() + " and not adjusted by any other voucher";
            if (isCredit)
                return only.GetListString() + "\n\n" + dis.GetListString();
            return dis.GetListString() + "\n\n" + only.GetListString();            
        }

        internal object GetPartyVouNum()
        {
            if (entryVou == null)
                return "N/A";
            return entryVou.hdr.partyVounum;
        }

        internal object GetReference()
        {
            if (entryVou == null)
                return "N/A";
            return entryVou.hdr.refer;
        }

        internal object GetRemark()
        {
            if (entryVou == null)
                return "N/A";
            return entryVou.hdr.remark;
        }
    }

    public class OSBDetailsEntry : IComparable
    {
        public decimal amt;
        public DateTime date;
        public DateTime created;
        public VoucherInfo vou;
        public string vounum;
        public string partyVounum;
        public int voutype;
        public string remark;
        public string Reference;
        public Guid acc;
        public Guid splitId;
        public decimal adjAmt;

        /// <summary>
        /// Orders entries by date, using the creation time only to break ties on equal dates.
        /// </summary>
        public int CompareTo(object obj)
        {
            int i = date.CompareTo(((OSBDetailsEntry)obj).date);
            if (i == 0)
                return created.CompareTo(((OSBDetailsEntry)obj).created);
            return i;
        }
    }

    /// <summary>
    /// Streams a party's outstanding references, filtered by isCredit and showClosed in the query;
    /// Id, OsAmt and acc read columns 0 to 2 of the current row.
    /// </summary>
    public class OSBLoop : IDisposable
    {
        private DbDataReader rs;

        public Guid Id { get { return (Guid)rs[0]; } }
        public decimal OsAmt { get { return (decimal)rs[1]; } }
        public Guid acc { get { return (Guid)rs[2]; } }

        public OSBLoop(Guid party, bool? isCredit, bool showClosed)
        {
            rs = DataBase.Reader(HCSQL.OSBLoop(party, isCredit, showClosed));
        }

        public bool Read()
        {
            return rs.Read();
        }

        public void Close()
        {
            if (rs != null)
            {
                rs.Close();
                rs = null;
            }
        }

        ~OSBLoop()
        {
            Close();
        }

        private bool disposed = false;
        /// <summary>
        /// Closes the reader at most once and suppresses the finalizer, since no cleanup is left
        /// for it.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
                Close();
            disposed = true;
            GC.SuppressFinalize(this);
        }
    }



     public class OSBLoopFast : IDisposable
    {
        private DbDataReader rs;

        public Guid RefId { get { return (Guid)rs[0]; } }
        public decimal OSAmt { get { return (decimal)rs[1]; } }
        public Guid Party { get { return (Guid)rs[2]; } }
        public decimal Amount { get { return (decimal)rs[4]; } }
        public Guid VouId { get { return (Guid)rs[6]; } }
        public DateTime Date { get { return (DateTime)rs[10]; } }
        public int VouType { get { return (int)rs[11]; } }
        public string Remark { get { return (string)rs[12]; } }
        public string Reference { get { return (string)rs[13]; } }
        public string VounNum { get { return (string)rs[14]; } }
        public string PartyVounNum { get { return (string)rs[15]; } }

        /// <summary>
        /// Copies the current row using the same column positions as the properties, and starts
        /// pending at the full amount.
        /// </summary>
        public FastOSBLoopEntry GetEntry()
        {
            FastOSBLoopEntry ret = new FastOSBLoopEntry();
            ret.RefId = (Guid)rs[0];
            ret.OSAmt = (decimal)rs[1];
            ret.Party= (Guid)rs[2];
            ret.Amount = (decimal)rs[4];
            ret.VouId = (Guid)rs[6];
            ret.Date = (DateTime)rs[10];
            ret.VouType = (int)rs[11];
            ret.Remark = (string)rs[12];
            ret.Reference= (string)rs[13];
            ret.VounNum = (string)rs[14];
            ret.PartyVounNum = (string)rs[15];
            ret.pending = ret.Amount;
            return ret;
        }
        public OSBLoopFast(Guid party, bool? isCredit, bool showClosed)
        {
            rs = DataBase.Reader(HCSQL.OSBLoopFast(party, isCredit, showClosed));
        }

        public bool Read()
        {
            return rs.Read();
        }

        public void Close()
        {
            if (rs != null)
            {
                rs.Close();
                rs = null;
            }
        }

        ~OSBLoopFast()
        {
            Close();
        }

        private bool disposed = false;
        public void Dispose()
        {
            if (!disposed)
                Close();
            disposed = true;
            GC.SuppressFinalize(this);
        }
    }
}
