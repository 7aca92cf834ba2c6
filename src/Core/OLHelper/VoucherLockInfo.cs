using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// Why a voucher may not be changed: its own lock flag, the company data lock (dates up to
    /// and including Company.lockdate) and the lock dates of the accounts it posts to. A user with
    /// the right may unlock the first two; an account lock is changed only on the account.
    /// </summary>
    public class VoucherLockInfo
    {
        VoucherInfo vou;
        bool companyLocked;
        List<AccountInfo> lockedAccounts = new List<AccountInfo>();

        public VoucherLockInfo(VoucherInfo vou)
        {
            this.vou = vou;
            // The lock is inclusive and compares dates only, so a voucher dated on
            // Company.lockdate is locked whatever its time. The company and account locks are
            // worked out once here. Later changes to the lock dates are not seen, but
            // IsVoucherLocked reads the voucher flag live.
            companyLocked = vou.hdr.date.Date <= Company.lockdate.Date;
            foreach (CashedASplitInfo split in vou.aSplit)
            {
                // Lines with no account are skipped.
                if (split.aSplit.acc == Guid.Empty)
                    continue;
                // The "as" cast gives null for an object that is not an AccountInfo, and such a
                // line is skipped.
                AccountInfo acc = OLManager.Accounts.gcGet(split.aSplit.acc) as AccountInfo;
                // An account lock also holds when its lock date equals the voucher date. Contains
                // stops the same account object from being listed twice.
                if (acc != null && acc.lockdate.Date >= vou.hdr.date.Date && !lockedAccounts.Contains(acc))
                    lockedAccounts.Add(acc);
            }
        }

        /// <summary>
        /// The voucher's own lock flag.
        /// </summary>
        public bool IsVoucherLocked
        {
            get { return vou.hdr.locked; }
        }

        public bool IsLocked
        {
            // Any single lock is enough for the voucher to be locked.
            get { return IsVoucherLocked || companyLocked || lockedAccounts.Count > 0; }
        }

        /// <summary>
        /// True when the current user may lift every lock that holds the voucher.
        /// </summary>
        public bool CanUnlock
        {
            get
            {
                // An account lock is checked first and is never lifted here, whatever rights the
                // user has.
                if (lockedAccounts.Count > 0)
                    return false;
                // A right is asked for only when its lock actually holds. A voucher with no lock
                // at all gives true.
                if (IsVoucherLocked && !OLManager.Users.access.CanUnlockVoucher(vou))
                    return false;
                if (companyLocked && !OLManager.Users.access.CanLockUnlockCompanyData())
                    return false;
                return true;
            }
        }

        /// <summary>
        /// One line per lock that holds the voucher.
        /// </summary>
        public string GetDetailsMessage()
        {
            // With no lock this returns the empty string. Each line ends in "\n", so the callers
            // append their question straight after it.
            string s = "";
            if (IsVoucherLocked)
                s += "The voucher is locked.\n";
            if (companyLocked)
                s += "The company data is locked upto '" + Util.DateToStringDisp(Company.lockdate) + "'.\n";
            foreach (AccountInfo acc in lockedAccounts)
                s += "The account '" + acc.name + "' is locked upto '" + Util.DateToStringDisp(acc.lockdate) + "'.\n";
            return s;
        }

        public string GetErrorMessage()
        {
            return GetDetailsMessage() + "You cannot change this voucher.";
        }

        public string GetUnLockMessage()
        {
            return GetDetailsMessage() + "Do you want to unlock and continue?";
        }
    }
}
