/*
 * Walks every outstanding-document row and yields, one per Read call, the voucher of each row that
 * passes the party, voucher-type and date filters. All filtering is done in memory while reading,
 * and the reader stays open until Close or Dispose.
 */
using System;
using System.Data.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.ObjList
{
    public class OSDocLoop : IDisposable
    {
        private DbDataReader rs;
        private bool disposed=false;
        private osDocInfo osdInfo;
        public VoucherInfo info;
        private dateRange dr;
        private VouKind vouKind;
        private int vouType;
        private Guid party;

        /// <summary>
        /// An empty party matches any party; a vouType of -1 matches any type whose VouDef kind
        /// equals vouKind.
        /// </summary>
        public OSDocLoop(dateRange dr, VouKind vouKind, int vouType, Guid party)
        {
            osdInfo = new osDocInfo();
            rs = DataBase.Reader("select id, deleted, type, party, VouId from tblosDoc with(nolock)");
            this.dr = dr;
            this.vouKind = vouKind;
            this.vouType = vouType;
            this.party = party;
       }

        public bool Read()
        {
            // Reads on past rejected rows and returns true at the first match, leaving that
            // voucher in info; the date test includes both ends of the range.
            while (OLManager.osDocs.GetFromReader(rs, osdInfo, false))
            {
                if (party == Guid.Empty || party == osdInfo.party)
                {
                    if (vouType == osdInfo.type || (vouType == -1 && VouDef.def[osdInfo.type].kind == vouKind))
                    {
                        info = VoucherList.Read(osdInfo.VouId);
                        if (info.hdr.date >= dr.From && info.hdr.date <= dr.To)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #region IDisposable Members

        public void Close()
        {
            if (rs != null) { rs.Close(); rs = null; }
        }
        ~OSDocLoop()
        {
            Close();
        }
        /// <summary>
        /// Closes the reader once and stops the finalizer, which otherwise closes it too.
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
