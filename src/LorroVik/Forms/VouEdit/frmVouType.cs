using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Forms.Accept;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    /// <summary>
    /// Picks the type an accounting voucher is changed to: the other accounting types and, for a
    /// payment, expense and asset purchase (which VouEditInfo.ChangeVoucherType converts to).
    /// </summary>
    public class frmVouType : frmAccpetQIList
    {
        public frmVouType(VoucherInfo vou, VouEditInfo edInfo)
            : base(GetTypes(vou.hdr.type), vou.hdr.type, "frmVouType", "ct_vou_type")
        {
        }

        public int result_newType
        {
            get { return result; }
        }

        public static QList GetTypes(int curType)
        {
            // Only types of the accounting kind are listed.
            QList q = const_voutype.GetQList(new HashSet<VouKind>() { VouKind.acc });
            // Only a payment also offers expense and asset purchase, appended after the accounting
            // types.
            if (curType == const_voutype.payment)
            {
                q.Add(const_voutype.GetName(const_voutype.crexp), const_voutype.crexp);
                q.Add(const_voutype.GetName(const_voutype.crast), const_voutype.crast);
            }
            return q;
        }
    }
}
