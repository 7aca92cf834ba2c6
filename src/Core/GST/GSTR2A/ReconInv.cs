/*
 * Pairs invoices for reconciliation. IsMatch links two ReconInv objects when their GSTINs agree
 * ignoring case and their invoice numbers agree under one of the ieInvMatchType rules. It writes
 * each one's id into the other's matchedTo, so a partner already taken is skipped on later calls.
 * After a link, IsPerfectMatch sets HasMismatch on both sides. GetNum and GetAlphaNum normalise
 * invoice numbers for the looser rules, and CompareTo orders invoices by date.
 */
using System;
using GARTEVEX.Core;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Database;

namespace Gartevex.Core.GST.GSTR2A {
    /// <summary>
    /// Types of matching
    /// </summary>
    public class ieInvMatchType {
        /// <summary>
        /// exact compares the upper-cased numbers as they are, alphanum compares them after
        /// GetAlphaNum, and num compares them after GetNum; Count equals the number of these kinds.
        /// </summary>
        public const int exact = 0;
        public const int alphanum = 1;
        public const int num = 2;
        public const int Count = 3;
    }

    /// <summary>
    /// Represents an invoice during reconsiliation
    /// </summary>
    public class ReconInv : IComparable {
        public bool isFromGstr2A;


        public Guid id;
        /// <summary>
        /// Guid.Empty while unpaired, as set in the constructor; IsMatch stores the partner's id
        /// here on both sides.
        /// </summary>
        public Guid matchedTo;
        public bool HasMismatch;

        public AccountInfo party;

        public string partyname;
        public string gstin;
        public string vNum;
        public DateTime date;
        public decimal partyAmount;

        public int stateCode;
        public bool isRCM;
        public string invType; //0 Regular, 1 SEZ supplies w/ payment, 2 SEZ supplies w/o payment, 3 Deemed Exp, 4 Credit Note, 5 Debit Note
        public decimal cgst;
        public decimal sgst;
        public decimal igst;
        public decimal cess;

        public ReconInv() {
            this.matchedTo = Guid.Empty;
        }

        /// <summary>
        /// Returns false and changes nothing when g2inv is already paired. Both numbers are
        /// upper-cased before IsInvNumMatch, which GetAlphaNum relies on because it keeps only
        /// 'A'-'Z' and digits. HasMismatch is written only when a pairing succeeds.
        /// </summary>
        internal bool IsMatch(ReconInv g2inv, int matchType) {
            if (g2inv.matchedTo != Guid.Empty) //already matched
                return false;
            if (g2inv.gstin.ToUpper() == this.gstin.ToUpper()
                && IsInvNumMatch(g2inv.vNum.ToUpper(), this.vNum.ToUpper(), matchType)) {
                g2inv.matchedTo = this.id;
                this.matchedTo = g2inv.id;
                this.HasMismatch = !IsPerfectMatch(g2inv);
                g2inv.HasMismatch = this.HasMismatch;
                return true;
            }
            return false;
        }

        /// <summary>
        /// A matchType outside 0..2 yields false, so no pairing happens.
        /// </summary>
        private bool IsInvNumMatch(string vnum1, string vnum2, int matchType) {
            switch (matchType) {
                case ieInvMatchType.exact: 
                    return vnum1 == vnum2;
                case ieInvMatchType.alphanum:
                    return GetAlphaNum(vnum1) == GetAlphaNum(vnum2);
                case ieInvMatchType.num:
                    return GetNum(vnum1) == GetNum(vnum2);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Keeps digits only and drops zeros that begin a digit run; a non-digit ends the run, and
        /// the kept runs are joined. Example: "INV-007" gives "7", "10-05" gives "10" then "5" =
        /// "105", and "A1020" gives "1020".
        /// </summary>
        public static string GetNum(string vnum) {
            string ret = "";
            bool lastZero = false;
            foreach (char ch in vnum) {
                if (ch >= '0' && ch <= '9')
                    if (ch == '0') {
                        if (lastZero)
                            ret += ch;
                    } else {
                        ret += ch;
                        lastZero = true;
                    } else
                    lastZero = false;
            }
            return ret;
        }

        /// <summary>
        /// Keeps upper-case letters and digits only, so lowercase is dropped; "INV/12" becomes
        /// "INV12".
        /// </summary>
        public static string GetAlphaNum(string vnum) {
            string ret = "";
            foreach (char ch in vnum) {
                if (ch >= 'A' && ch <= 'Z' || ch >= '0' && ch <= '9')
                    ret += ch;
            }
            return ret;
        }

        /// <summary>
        /// vNum is compared exactly here, ignoring case, so a pair joined under alphanum or num
        /// with differing numbers still counts as a mismatch. Dates are compared as full DateTime
        /// values. Amounts are compared by magnitude, so -1000 and 1000 agree.
        /// </summary>
        private bool IsPerfectMatch(ReconInv g2inv) {
            if (this.date != g2inv.date)
                return false;
            if (this.isRCM != g2inv.isRCM)
                return false;
            if (this.igst != g2inv.igst)
                return false;
            if (this.cgst != g2inv.cgst)
                return false;
            if (this.sgst != g2inv.sgst)
                return false;
            if (this.cess != g2inv.cess)
                return false;
            if (this.vNum.ToUpper() != g2inv.vNum.ToUpper())
                return false;
            if (Math.Abs(this.partyAmount) != Math.Abs(g2inv.partyAmount))
                return false;
            return true;
        }

        #region IComparable Members
        /// <summary>
        /// Orders by date only; obj must be a ReconInv or the cast throws.
        /// </summary>
        public int CompareTo(object obj) {
            return this.date.CompareTo(((ReconInv)obj).date);
        }
        #endregion
    }
    
}
