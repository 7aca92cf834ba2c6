using System;
using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// A voucher type as the user picks it: a built-in type, or a custom voucher (cvId) based on
    /// one. cumChallan marks the "invoice cum challan" form of a type that posts items on flag.
    /// </summary>
    public class VoucherType
    {
        public int vouType;
        public Guid cvId;
        public bool cumChallan;

        public VoucherType(int vouType, Guid cvId)
        {
            this.vouType = vouType;
            this.cvId = cvId;
        }

        public static VoucherType GetFromGuid(Guid id)
        {
            bool cumChallan;
            return GetFromGuid(id, out cumChallan);
        }

        /// <summary>
        /// Resolves an id of the "add voucher" list (VouDef.GetEGList): a built-in type's id, a
        /// cum-challan id, or a custom voucher's id. Unknown ids give null.
        /// </summary>
        public static VoucherType GetFromGuid(Guid id, out bool cumChallan)
        {
            cumChallan = false;
            // The loop starts at 1, so def[0] never matches. The index i is the type number.
            for (int i = 1; i < VouDef.def.Length; i++)
            {
                if (VouDef.def[i].id == id)
                    return new VoucherType(i, Guid.Empty);
            }
            // 0 stays as "no cum-challan id matched". The check below relies on these four types
            // being non-zero, as the loop from 1 implies.
            int type = 0;
            if (id == VouDef.sales_cum_challan_id)
                type = const_voutype.sales;
            else if (id == VouDef.purchase_cum_challan_id)
                type = const_voutype.purchase;
            else if (id == VouDef.sales_ret_cum_challan_id)
                type = const_voutype.saleRet;
            else if (id == VouDef.purchase_ret_cum_challan_id)
                type = const_voutype.purcRet;
            if (type != 0)
            {
                cumChallan = true;
                // The flag is set both on the out parameter and on the object, so the one-argument
                // overload still carries it.
                return new VoucherType(type, Guid.Empty) { cumChallan = true };
            }
            // Custom vouchers are tried last, after the built-in and cum-challan ids.
            return OLManager.cusVous.GetVoucherTypeFromGuid(id);
        }
    }
}
