/*
 * Defines the integer voucher-type ids, 0 for unknown and 1 to 26 for real types, and maps each id
 * to a display name, a short code, a hot-key letter, a sort rank and GST membership. numTypes is
 * one past the last id; it sizes SortOrder and bounds the loops that build selection lists, which
 * skip 0. GetId turns a display-style name back into an id, ignoring case. Adding a type takes a
 * new constant, a numTypes update if it comes after crastRet, a SortOrder rank and a case in each
 * switch; anything left out falls to the unknown defaults.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    public static class const_voutype
    {
        #region VOUCHERTYPES
        public const int unknown = 0;
        public const int contra = 1;
        public const int journal = 2;
        public const int payment = 3;
        public const int purchase = 4;
        public const int receipt = 5;
        public const int sales = 6;
        public const int dcout = 7;
        public const int dcin = 8;
        public const int poin = 9;
        public const int poout = 10;
        public const int quotout = 11;
        public const int quotin = 12;
        public const int gtr = 13;//godown transfer
        public const int crexp = 14;
        public const int crast = 15;
        public const int saleRet = 16;
        public const int purcRet = 17;
        public const int saleRetDC = 18;
        public const int purcRetDC = 19;
        public const int prod = 20;
        public const int jgOut = 21;
        public const int jgIn = 22;
        public const int jrIn = 23;
        public const int jrOut = 24;
        public const int crexpRet = 25;
        public const int crastRet = 26;

        /// <summary>
        /// Equals 27, since crastRet is 26; ids run from 0 to 26.
        /// </summary>
        public const int numTypes = crastRet+1;

        /// <summary>
        /// Indexed by type id, holding that type's rank in sorted lists.
        /// </summary>
        public static int[] SortOrder;
        #endregion

        /// <summary>
        /// Gives each of the 27 ids a different rank from 0 to 26, with unknown last. An id left
        /// out would keep the default rank 0 and tie with crast.
        /// </summary>
        static const_voutype()
        {
            SortOrder = new int[const_voutype.numTypes];
            SortOrder[const_voutype.crast] = 0;
            SortOrder[const_voutype.crastRet] = 1;
            SortOrder[const_voutype.dcin] = 2;
            SortOrder[const_voutype.dcout] = 3;

            SortOrder[const_voutype.contra] = 4;
            SortOrder[const_voutype.crexp] = 5;
            SortOrder[const_voutype.crexpRet] = 6;
            SortOrder[const_voutype.gtr] = 7;

            SortOrder[const_voutype.jgIn] = 8;
            SortOrder[const_voutype.jgOut] = 9;
            SortOrder[const_voutype.jrIn] = 10;
            SortOrder[const_voutype.jrOut] = 11;
            SortOrder[const_voutype.journal] = 12;
            SortOrder[const_voutype.payment] = 13;
            SortOrder[const_voutype.prod] = 14;

            SortOrder[const_voutype.purchase] = 15;
            SortOrder[const_voutype.poin] = 16;
            SortOrder[const_voutype.poout] = 17;
            SortOrder[const_voutype.purcRet] = 18;
            SortOrder[const_voutype.purcRetDC] = 19;

            SortOrder[const_voutype.quotin] = 20;
            SortOrder[const_voutype.quotout] = 21;
            SortOrder[const_voutype.receipt] = 22;
            SortOrder[const_voutype.saleRet] = 23;
            SortOrder[const_voutype.saleRetDC] = 24;
            SortOrder[const_voutype.sales] = 25;

            SortOrder[const_voutype.unknown] = 26;

        }
        /// <summary>
        /// Any id without a case, including 0 and negative or too-large ids, gives "unknown".
        /// </summary>
        public static string GetName(int id)
        {
            switch (id)
            {
                case contra: return "Contra";
                case journal: return "Journal";
                case payment: return "Payment";
                case purchase: return "Purchase";
                case receipt: return "Receipt";
                case sales: return "Sales";
                case dcout: return "Challan Out";
                case dcin: return "Challan In";
                case poin: return "Purchase Order In";
                case poout: return "Purchase Order Out";
                case quotout: return "Quotation Out";
                case quotin: return "Quotation In";
                case gtr: return "Godown Transfer";
                case crexp: return "Expense";
                case crast: return "Asset Purchase";

                case crexpRet: return "Expense Return";
                case crastRet: return "Asset Purchase Return";

                case saleRet: return "Sale Return";
                case purcRet: return "Purchase Return";
                case saleRetDC: return "Sale Return (DC)";
                case purcRetDC: return "Purchase Return (DC)";
                case prod: return "Production";
                case jgOut: return "Jobwork Given DC Out";
                case jgIn: return "Jobwork Given DC In";
                case jrIn: return "Jobwork Received DC In";
                case jrOut: return "Jobwork Received DC Out";
                default: return "unknown";
            }
        }

        /// <summary>
        /// Lower-cases name first, so "SALES" and "Sales" both give sales; name must not be null.
        /// Both "sale return" and "sales return" map to saleRet. The accepted names do not all
        /// match GetName: GetName(crexp) returns "Expense", which gives unknown here, while "credit
        /// expense" gives crexp.
        /// </summary>
        public static int GetId(string name)
        {
            switch (name.ToLower())
            {
                case "payment": return payment;
                case "purchase": return purchase;
                case "receipt": return receipt;
                case "sales": return sales;

                case "contra": return contra;
                case "journal": return journal;

                case "challan out": return dcout;
                case "challan in": return dcin;
                case "purchase order in": return poin;
                case "purchase order out": return poout;
                case "quotation out": return quotout;
                case "quotation in": return quotin;
                case "godown transfer": return gtr;
                case "credit expense": return crexp;
                case "asset purchase": return crast;

                case "credit expense return": return crexpRet;
                case "asset purchase return": return crastRet;

                case "sale return":
                case "sales return":
                    return saleRet;
                case "purchase return": return purcRet;
                case "sale return (dc)": return saleRetDC;
                case "purchase return (dc)": return purcRetDC;
                case "production": return prod;
                case "jobwork given dc out": return jgOut;
                case "jobwork given dc in": return jgIn;
                case "jobwork received dc in": return jrIn;
                case "jobwork received dc out": return jrOut;

                default: return unknown;
            }
        }
        /// <summary>
        /// Lists every type from 1 up in id order, labelled by GetName, with the boxed id as value;
        /// unknown is left out.
        /// </summary>
        public static QList GetQList()
        {
            QList qlist = new QList();
            for (int i = 1; i < numTypes; i++)
            {
                qlist.Add(GetName(i), (object)i);
            }
            return qlist;
        }
        /// <summary>
        /// Works like GetQList but keeps only types whose VouDef kind is in kinds, so an empty set
        /// gives an empty list.
        /// </summary>
        public static GARTEVEX.Core.Common.QList GetQList(HashSet<VouKind> kinds)
        {
            GARTEVEX.Core.Common.QList qlist = new GARTEVEX.Core.Common.QList();
            for (int i = 1; i < numTypes; i++)
            {
                if (kinds.Contains(VouDef.def[i].kind))
                {
                    qlist.Add(GetName(i), (object)i);
                }
            }
            return qlist;
        }
        /// <summary>
        /// Short codes of three to six letters; ids without a case give "unknown".
        /// </summary>
        public static string GetShortName(int id)
        {
            switch (id)
            {
                case contra: return "ctra";
                case journal: return "jrnl";
                case payment: return "pymt";
                case purchase: return "purc";
                case receipt: return "rcpt";
                case sales: return "sale";
                case dcout: return "chot";
                case dcin: return "chin";
                case poin: return "poin";
                case poout: return "poot";
                case quotout: return "qtot";
                case quotin: return "qtin";
                case gtr: return "gtr";
                case crexp: return "crexp";
                case crast: return "crast";

                case crexpRet: return "ceret";
                case crastRet: return "astret";

                case saleRet: return "sret";
                case purcRet: return "pret";
                case saleRetDC: return "srdc";
                case purcRetDC: return "prdc";
                case prod: return "prod";
                case jgOut: return "jgOut";
                case jgIn: return "jgIn";
                case jrIn: return "jrIn";
                case jrOut: return "jrOut";
                default: return "unknown";
            }
        }

        /// <summary>
        /// Each of the 26 real types has its own letter, and together they use the whole alphabet,
        /// so a new type has no free letter. Other ids give '?'.
        /// </summary>
        internal static char GetHotKey(int id)
        {
            switch (id)
            {
                case contra: return 'C';
                case journal: return 'J';
                case payment: return 'Y';
                case purchase: return 'P';
                case receipt: return 'R';
                case sales: return 'S';
                case dcout: return 'O';
                case dcin: return 'I';
                case poin: return 'X';
                case poout: return 'M';
                case quotout: return 'Q';
                case quotin: return 'T';
                case gtr: return 'G';
                case crexp: return 'E';
                case crast: return 'A';

                case crexpRet: return 'K';
                case crastRet: return 'Z';

                case saleRet: return 'H';
                case purcRet: return 'U';
                case saleRetDC: return 'L';
                case purcRetDC: return 'B';
                case prod: return 'D';
                case jgOut: return 'V';
                case jgIn: return 'W';
                case jrIn: return 'F';
                case jrOut: return 'N';
                default: return '?';
            }
        }
        /// <summary>
        /// Ten types count here, payment and journal included alongside the sale, purchase, expense
        /// and asset types and their returns.
        /// </summary>
        public static bool IsGSTType(Int32 id)
        {
            return
                id == sales ||
                id == purchase ||
                id == saleRet ||
                id == purcRet ||
                id == crexp ||
                id == crast ||
                id == crexpRet ||
                id == crastRet ||
                id == payment ||
                id == journal;
        }
        /// <summary>
        /// The GST types minus sales and sale return, which leaves eight types.
        /// </summary>
        public static bool IsGSTPurchaseType(Int32 id)
        {
            return
                id == purchase ||
                id == purcRet ||
                id == crexp ||
                id == crast ||
                id == crexpRet ||
                id == crastRet ||
                id == payment ||
                id == journal;
        }
    }
}
