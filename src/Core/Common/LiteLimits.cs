/*
 * Enforces fixed data caps for licences where data limits apply. Check compares the current
 * voucher, account or item count with its cap, and GetErrorText builds the matching message for a
 * refused action. Both take the same LiteLimitTypes value, so a caller checks first and shows the
 * text when Check returns false.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Gartevex.Core.Common
{
    public static class LiteLimits
    {
        public  const int Limit_VouchersPerYear = 1000;
        public const int Limit_Accounts = 150;
        public const int Limit_Items = 50;
        /// <summary>
        /// Returns true when the licence lifts the limits. Otherwise it returns false once the
        /// count has reached its cap, so with 1000 vouchers already in the current year the next
        /// one is refused. Unlisted types throw ArgumentOutOfRangeException.
        /// </summary>
        public static bool Check(LiteLimitTypes type)
        {
            if (!GARTEVEX.Core.Common.GartevexLicence.DoesDataLimitsApply())
            {
                return true;
            }
            bool res=true;
            switch (type)
            {
                case LiteLimitTypes.VoucherCount:
                    if (GARTEVEX.Core.ObjList.VouHeaderList.VouCountForCurYear >= Limit_VouchersPerYear)
                        res = false;
                    break;
                case LiteLimitTypes.AccountCount:
                    // The selection is set to all accounts before counting, so GetCount covers the
                    // whole list; items are handled the same way below.
                    GARTEVEX.Core.ObjList.OLManager.Accounts.Enable(GARTEVEX.Core.ObjList.SelectionCriteria.all);
                    if (GARTEVEX.Core.ObjList.OLManager.Accounts.GetCount() >= Limit_Accounts)
                        res = false;
                    break;
                case LiteLimitTypes.ItemCount:
                    GARTEVEX.Core.ObjList.OLManager.Items.Enable(GARTEVEX.Core.ObjList.SelectionCriteria.all);
                    if (GARTEVEX.Core.ObjList.OLManager.Items.GetCount() >= Limit_Items)
                        res = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
            return res;
        }
        public static string GetErrorText(LiteLimitTypes type)
        {
            string txt = "";
            switch (type)
            {
                case LiteLimitTypes.VoucherCount:
                    txt = string.Format(StrTable.GetString("ll_vou_count"), Limit_VouchersPerYear);
                    break;
                case LiteLimitTypes.AccountCount:
                    txt = string.Format(StrTable.GetString("ll_acc_count"), Limit_Accounts);
                    break;
                case LiteLimitTypes.ItemCount:
                    txt = string.Format(StrTable.GetString("ll_item_count"), Limit_Items);
                    // The item message returns here, without the upgrade and about lines that the
                    // voucher and account messages get appended below.
                    return txt;
            }
            txt = txt + "\n" + StrTable.GetString("msg_upgrade") + "\n" + StrTable.GetString("msg_seeabout");
            return txt;
        }
    }
}
