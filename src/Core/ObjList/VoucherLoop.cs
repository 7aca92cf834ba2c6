/*
 * Walks the voucher headers of a date range, optionally narrowed by voucher type, a list of types,
 * a type plus a further id, or an account, with the query built by the matching HCSQL.VoucherLoop
 * overload. Each constructor reads one record ahead into nextInfo. Read hands that record to info
 * and fetches the next, which lets IsLastVouhcerForDay compare the current voucher with the one
 * after it.
 */
using System;
using System.Data.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    public class VoucherLoop : IDisposable
    {
        Guid accId = Guid.Empty;
        private DbDataReader rs;
        private bool disposed=false;
        public VouHeaderInfo info;
        private VouHeaderInfo nextInfo;

        private bool hasNextRecord;
        public VoucherLoop(dateRange dr)
        {
            info = new VouHeaderInfo();
            nextInfo = new VouHeaderInfo();
            rs = DataBase.Reader(HCSQL.VoucherLoop(dr.From, dr.To));
            hasNextRecord=OLManager.VouHeaders.GetFromReader(rs, nextInfo, false);
        }
        public VoucherLoop(dateRange dr, int voutype)
        {
            info = new VouHeaderInfo();
            nextInfo = new VouHeaderInfo();
            rs = DataBase.Reader(HCSQL.VoucherLoop(dr.From, dr.To,voutype));
            hasNextRecord = OLManager.VouHeaders.GetFromReader(rs, nextInfo, false);
        }
        public VoucherLoop(dateRange dr, int[] voutypes)
        {
            info = new VouHeaderInfo();
            nextInfo = new VouHeaderInfo();
            rs = DataBase.Reader(HCSQL.VoucherLoop(dr.From, dr.To, voutypes));
            hasNextRecord = OLManager.VouHeaders.GetFromReader(rs, nextInfo, false);
        }
        public VoucherLoop(dateRange dr, int voutype, Guid cvId)
        {
            info = new VouHeaderInfo();
            nextInfo = new VouHeaderInfo();
            rs = DataBase.Reader(HCSQL.VoucherLoop(dr.From, dr.To, voutype, cvId));
            hasNextRecord = OLManager.VouHeaders.GetFromReader(rs, nextInfo, false);
        }

        public VoucherLoop(dateRange dr, Guid accId)
        {
            this.accId = accId;
            info = new VouHeaderInfo();
            nextInfo = new VouHeaderInfo();
            rs = DataBase.Reader(HCSQL.VoucherLoop(dr.From, dr.To, accId));
            hasNextRecord = OLManager.VouHeaders.GetFromReader(rs, nextInfo, false);
        }

        /// <summary>
        /// True when no record follows or the next voucher falls on another calendar day; times of
        /// day are ignored. Valid only after a successful Read, since before that info is an empty
        /// header.
        /// </summary>
        public bool IsLastVouhcerForDay()
        {
            if (!hasNextRecord)
            {
                return true;
            }
            return info.date.Date != nextInfo.date.Date;
        }

        public bool Read()
        {
            if (!hasNextRecord)
            {
                return false;
            }
            // A new header is made for the look-ahead because info now refers to the old nextInfo
            // object; reading into that object again would overwrite the voucher just returned.
            info = nextInfo;
            nextInfo = new VouHeaderInfo();
            hasNextRecord=OLManager.VouHeaders.GetFromReader(rs, nextInfo, false);
            return true;
        }

        #region IDisposable Members

        public void Close()
        {
            if (rs != null) { rs.Close(); rs = null; }
        }
        ~VoucherLoop()
        {
            Close();
        }
        /// <summary>
        /// Closes the reader once and suppresses the finalizer, which otherwise closes it too.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                Close();
            }
            disposed = true;
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
