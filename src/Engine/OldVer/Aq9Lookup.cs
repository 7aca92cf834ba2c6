/*
 * Static translation tables that turn older numeric codes into current ones. One table maps a
 * group index to a GroupList predefined Guid, one maps an old voucher-type constant to a new
 * voucher-type code, and one maps an old custom-field type to a new type number. Each method is a
 * stateless switch, and unmatched input yields Guid.Empty or 0, which callers must treat as "no
 * mapping".
 */
using System;
using GARTEVEX.Core.ObjList;

namespace Gartevex.Engine.OldVer
{
    public static class Aq9Lookup
    {
        /// <summary>
        /// Old voucher-type codes, numbered 0 to 23 in sequence; only GetNewVouType reads them.
        /// </summary>
        private const int VT_CONTRA = 0;
        private const int VT_JOURNAL = 1;
        private const int VT_PAYMENT = 2;
        private const int VT_PURC = 3;
        private const int VT_RECEIPT = 4;
        private const int VT_SALE = 5;
        private const int VT_DCIN = 6;
        private const int VT_DCOUT = 7;
        private const int VT_PROD = 8;
        private const int VT_QOUT = 9;
        private const int VT_QIN = 10;
        private const int VT_POOUT = 11;
        private const int VT_POIN = 12;
        private const int VT_SALERET = 13;
        private const int VT_PURCRET = 14;
        private const int VT_PACK = 15;
        private const int VT_UNPACK = 16;
        private const int VT_SERVICE = 17;
        private const int VT_JOUT = 18;
        private const int VT_JPROD = 19;
        private const int VT_PJIN = 20;
        private const int VT_PJPROD = 21;
        private const int VT_PUREXP = 22;
        private const int VT_PURAST = 23;

        /// <summary>
        /// Only indexes 11 to 42 are mapped, one group each; for example, 21 gives
        /// GroupList.PDG_SUSPENCE. Anything below 11, above 42 or negative gives Guid.Empty.
        /// </summary>
        public static Guid GetGroupIdFromIndex(int index)
        {
            switch (index)
            {
                case 11:
                    return GroupList.PDG_REVENUE;
                case 12:
                    return GroupList.PDG_BRANCH;
                case 13:
                    return GroupList.PDG_CAP;
                case 14:
                    return GroupList.PDG_CASS;
                case 15:
                    return GroupList.PDG_CLIB;
                case 16:
                    return GroupList.PDG_FASS;
                case 17:
                    return GroupList.PDG_INVEST;
                case 18:
                    return GroupList.PDG_LONES;
                case 19:
                    return GroupList.PDG_MISC_EXP;
                case 20:
                    return GroupList.PDG_PANDL;
                case 21:
                    return GroupList.PDG_SUSPENCE;
                case 22:
                    return GroupList.PDG_RESERV_SURPLUS;
                case 23:
                    return GroupList.PDG_BANK;
                case 24:
                    return GroupList.PDG_CASH;
                case 25:
                    return GroupList.PDG_DEPOSITS;
                case 26:
                    return GroupList.PDG_LOAN_ADVANCE;
                case 27:
                    return GroupList.PDG_STOCK;
                case 28:
                    return GroupList.PDG_SUNDRY_DEBT;
                case 29:
                    return GroupList.PDG_DUTIES_TAXES;
                case 30:
                    return GroupList.PDG_PROVISIONS;
                case 31:
                    return GroupList.PDG_SUNDRY_CRED;
                case 32:
                    return GroupList.PDG_BANKODACC;
                case 33:
                    return GroupList.PDG_SECU_LOAN;
                case 34:
                    return GroupList.PDG_UNSECU_LOAN;
                case 35:
                    return GroupList.PDG_DIRECT_EXP;
                case 36:
                    return GroupList.PDG_INDIRECT_EXP;
                case 37:
                    return GroupList.PDG_INDIRECT_INCOME;
                case 38:
                    return GroupList.PDG_PURCHASE;
                case 39:
                    return GroupList.PDG_SALE;
                case 40:
                    return GroupList.PDG_OTHRREV;
                case 41:
                    return GroupList.PDG_DIRECT_INC;
                case 42:
                    return GroupList.PDG_CREDIT_CARD;

                default:
                    return Guid.Empty;

            }
        }

        /// <summary>
        /// The new codes do not keep the old order: VT_DCIN (6) becomes 8, VT_DCOUT (7) stays 7 and
        /// VT_POOUT (11) becomes 10. VT_PACK, VT_UNPACK, VT_SERVICE, VT_JOUT, VT_JPROD, VT_PJIN and
        /// VT_PJPROD have no case and fall to 0, as does any value outside 0 to 23.
        /// </summary>
        public static int GetNewVouType(int type)
        {
            switch (type)
            {
                // Old codes 0 to 5 shift up by one: VT_CONTRA (0) gives 1 and VT_SALE (5) gives 6.
                case VT_CONTRA:
                    return 1;
                case VT_JOURNAL:
                    return 2;
                case VT_PAYMENT:
                    return 3;
                case VT_PURC:
                    return 4;
                case VT_RECEIPT:
                    return 5;
                case VT_SALE:
                    return 6;
                case VT_DCIN:
                    return 8;
                case VT_DCOUT:
                    return 7;
                case VT_PROD:
                    return 20;
                case VT_POOUT:
                    return 10;
                case VT_POIN:
                    return 9;
                case VT_QIN:
                    return 12;
                case VT_QOUT:
                    return 11;
                case VT_SALERET:
                    return 16;
                case VT_PURCRET:
                    return 17;
                case VT_PUREXP:
                    return 14;
                case VT_PURAST:
                    return 15;

                default:
                    return 0;
            }
        }
        /// <summary>
        /// Old types 0 to 9 map onto ten distinct new values, for example 0 to 1, 1 to 4 and 4 to
        /// 2; any other value, including negatives, returns 0.
        /// </summary>
        public static int GetCusFldType(int oldType)
        {
            switch (oldType)
            {
                case 0:
                    return 1;

                // Old types 5 to 9 map to 7 to 11, a constant offset of two.
                case 5:
                    return 7;
                case 6:
                    return 8;
                case 7:
                    return 9;
                case 8:
                    return 10;
                case 9:
                    return 11;
                case 1:
                    return 4;
                case 2:
                    return 6;
                case 3:
                    return 12;
                case 4:
                    return 2;
            }
            return 0;
        }
    }
}
