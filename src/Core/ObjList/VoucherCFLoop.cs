using System;
using System.Collections.Generic;
using System.Data.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// Walks vouchers together with their custom fields. The query gives one row per voucher and
    /// field, and one voucher's rows must come together, because a voucher ends when the id in
    /// column 1 changes.
    /// </summary>
    public class VoucherCFLoop : IDisposable
    {
        private DbDataReader rs;
        private bool disposed = false;
        public VoucherInfo info;
        bool isCached;
        Guid curVouId;

        public VoucherCFLoop(dateRange dr)
        {
            info = new VoucherInfo();
            rs = DataBase.Reader(HCSQL.VoucherCFLoop(dr.From, dr.To));
            isCached = false;
            curVouId = Guid.Empty;
        }

        /// <summary>
        /// The row that starts the next voucher has already been read when the current voucher is
        /// returned. isCached makes the next call start from that row without advancing the reader.
        /// </summary>
        public bool Read()
        {
            info.SetDefaults();
            while (isCached || rs.Read())
            {
                if (isCached || curVouId == Guid.Empty)
                {
                    // Columns 0 to 7 are header fields, and the casts require them to be non-null.
                    info.hdr.deleted = (bool)rs[0];
                    info.hdr.id = (Guid)rs[1];
                    info.hdr.date = (DateTime)rs[2];
                    info.hdr.vounum = (string)rs[3];
                    info.hdr.type = (int)rs[4];
                    info.hdr.remark = (string)rs[5];
                    info.hdr.refer = (string)rs[6];
                    info.hdr.note = (string)rs[7];
                    info.cusData = new CachedCustomFields();

                    ReadCusField(info.cusData.data, rs);

                    curVouId = info.hdr.id;
                    isCached = false;
                }
                else
                {
                    if ((Guid)rs[1] == curVouId)
                    {
                        ReadCusField(info.cusData.data, rs);
                    }
                    else
                    {
                        isCached = true;
                        // A deleted voucher is dropped here. The loop goes on and starts the next
                        // voucher from the cached row.
                        if (!info.hdr.deleted)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Stores column 13 under the field id from column 11, but only when column 9 is present
        /// and false. A later row with the same field id overwrites the earlier value.
        /// </summary>
        private void ReadCusField(Dictionary<Guid, string> data, DbDataReader rs)
        {
            if (rs[9] != DBNull.Value && (bool)rs[9] != true)
            {
                data[(Guid)rs[11]] = (string)rs[13];
            }
        }

        #region IDisposable Members

        public void Close()
        {
            if (rs != null) { rs.Close(); rs = null; }
        }
        ~VoucherCFLoop()
        {
            Close();
        }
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
