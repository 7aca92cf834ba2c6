using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Shared pieces of the balance sheet, profit and loss, trial balance and cash flow reports:
    /// totals of statement entries, the group tree written line by line, and drill-in from a
    /// group or account line of a mixed column.
    /// </summary>
    public static class BsplHelper
    {
        /// <summary>
        /// Sums the amounts (and previous-year amounts) of the entries that count in the totals.
        /// </summary>
        public static void GetBSPLEntryTotal(List<BSPLEnty> list, out decimal total, out decimal prevTotal)
        {
            total = 0;
            prevTotal = 0;
            foreach (BSPLEnty e in list)
            {
                // Entries flagged noTotals and blank lines add nothing; an empty list gives 0 and
                // 0.
                if (e.noTotals || e.type == BSPLEntryType.blank)
                {
                    continue;
                }
                total += e.amount;
                prevTotal += e.prevYear;
            }
        }

        /// <summary>
        /// Writes a group tree in the mixed column 0: a line per group (cell attribute 0x0400,
        /// shown bold) followed, when its details are shown (data.grpDet), by its sub-groups and
        /// then its accounts (0x0800). The depth goes in the top byte of the cell attribute;
        /// node itself is written only when depth is 0 or more (-1 writes only what is under it).
        /// Amounts of lines below the top level carry bit 8, so only the top level adds into the
        /// report totals. Trial balance columns: opening, debit, credit, closing; with
        /// noOpening (cash flow): in, out, net. With hideDead, groups not in withBalances (when
        /// given) and accounts without figures are left out. The last record is left open for
        /// the caller to close.
        /// </summary>
        public static void WriteGroupDetails(LoadedBrowser data, GroupTreeNode node, int depth, bool hideDead, bool noOpening, HashSet<Guid> withBalances)
        {
            if (depth >= 0)
            {
                // A group missing from withBalances is skipped with everything under it, since the
                // return comes before its sub-groups and accounts.
                if (hideDead && withBalances != null && !withBalances.Contains(node.grp.id))
                {
                    return;
                }
                decimal op, dr, cr;
                node.GetTBTotals(out op, out dr, out cr);
                // Without withBalances, a group counts as dead only when its opening, debit and
                // credit totals are all zero.
                if (hideDead && withBalances == null && op == 0 && dr == 0 && cr == 0)
                {
                    return;
                }
                data.BeginRec();
                data.BeginLine();
                // 1024 (0x0400) marks a group line and the depth fills bits 24 to 31, so depth 3
                // gives 0x03000402.
                data.SetCell(0, node.grp.id, 1024u | (uint)depth << 24 | 2u);
                // Nested group lines carry bit 8; only depth 0 leaves it off.
                WriteAmounts(data, op, dr, cr, 2u | (depth > 0 ? 8u : 0u), noOpening);
                data.EndLine();
                // A group whose details are not shown writes none of its sub-groups or accounts.
                if (!data.grpDet.DetVisible(node.grp.id))
                {
                    return;
                }
            }
            foreach (GroupTreeNode sub in node.subGroups)
            {
                // Sub-groups come before accounts, each one level deeper than its parent.
                WriteGroupDetails(data, sub, depth + 1, hideDead, noOpening, withBalances);
            }
            foreach (TreeAccInfo a in node.accounts)
            {
                AccountInfo acc = a.acc;
                // Cash flow has no opening column, so there only debit and credit decide whether
                // an account is dead.
                bool dead = noOpening ? (acc.cmpt_dr == 0 && acc.cmpt_cr == 0) : (acc.cmpt_op == 0 && acc.cmpt_dr == 0 && acc.cmpt_cr == 0);
                if (hideDead && dead)
                {
                    continue;
                }
                data.BeginRec();
                data.BeginLine();
                data.SetCell(0, acc.id, 2048u | (uint)(depth + 1) << 24);
                // depth + 1 is 0 only when depth is -1, so only accounts directly under an
                // unwritten root add into the report totals.
                WriteAmounts(data, acc.cmpt_op, acc.cmpt_dr, acc.cmpt_cr, (depth + 1 > 0) ? 8u : 0u, noOpening);
                data.EndLine();
            }
        }

        private static void WriteAmounts(LoadedBrowser data, decimal op, decimal dr, decimal cr, uint attr, bool noOpening)
        {
            if (noOpening)
            {
                data.SetCell(1, dr, attr);
                data.SetCell(2, cr, attr);
                // Net is in minus out: 500 in and 200 out gives 300.
                data.SetCell(3, dr - cr, attr);
            }
            else
            {
                data.SetCell(1, op, attr);
                data.SetCell(2, dr, attr);
                data.SetCell(3, cr, attr);
                // Closing is opening plus debit minus credit: 1,000 + 250 - 400 gives 850.
                data.SetCell(4, op + dr - cr, attr);
            }
        }

        /// <summary>
        /// A group line opens that group's details, an account line its ledger (or its monthly
        /// summary when the user prefers it). Caption lines open nothing.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction ret = new brDrillInAction(data);
            uint lineAttr, cellAttr;
            object obj = data.GetSelectedLineId(out lineAttr, out cellAttr);
            // Lines without a Guid id, including captions and null, return the action untouched.
            if (!(obj is Guid) || (Guid)obj == Guid.Empty)
            {
                return ret;
            }
            // Only bits 8 to 11 pick the line kind, so the depth in the top byte does not change
            // the result.
            switch (cellAttr & 0x0F00u)
            {
                case 1024u:
                    ret.type = brDrillInActionType.browser;
                    ret.brParams.id = "GrpDetails";
                    ret.brParams.grpId = (Guid)obj;
                    break;
                case 2048u:
                    ret.type = brDrillInActionType.browser;
                    ret.brParams.id = UserConfigManager.config.showMS ? "AccMonthlySummary" : "AccLedger";
                    ret.brParams.accId = (Guid)obj;
                    break;
            }
            return ret;
        }
    }
}
