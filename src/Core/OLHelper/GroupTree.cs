/*
 * Builds a tree of groups under one starting group, attaches accounts to the groups that own them,
 * and sums their amounts bottom-up. GroupTree's constructor does the building; GroupTreeNode then
 * gives trial-balance totals from the accounts' cmpt_op, cmpt_dr and cmpt_cr, removes a subgroup,
 * copies previous-year amounts from a tree of the same shape, and prunes rows whose current and
 * previous-year amounts are both zero. TreeLinearizer walks a finished tree depth-first into a
 * flat sequence of group and account rows, descending only into groups that GroupDetails reports
 * visible. Amount fields are plain stored values; removing nodes does not change them.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.ObjList;
using System.Diagnostics;
using System.Windows.Forms;

namespace GARTEVEX.Core.OLHelper
{
    public class GroupTree
    {
        public GroupTreeNode root;

        /// <summary>
        /// id must match a group in OLManager.Groups.List, because root otherwise stays null and is
        /// dereferenced when amounts are computed.
        /// </summary>
        public GroupTree(Guid id)
        {
            root = null;

            // creating node for each group
            Dictionary<Guid, GroupTreeNode> nmap = new Dictionary<Guid, GroupTreeNode>();

            OLManager.Groups.CacheList();

            // Each pass adds at most one group, then breaks and rescans, and the loop ends after a
            // pass that adds nothing; this picks up children listed before their parents. For the
            // list [C under B, B under A, A] and id A, the passes add A, then B, then C, and a
            // fourth pass stops. Groups outside the subtree of id are never added, and the
            // ContainsKey test on i.id keeps each group from being added twice.
            bool nmapchanged;
            do
            {
                nmapchanged = false;
                foreach (GroupInfo i in OLManager.Groups.List)
                {
                    if (i.id == id && !nmap.ContainsKey(i.id))
                    {
                        GroupTreeNode n = new GroupTreeNode(i, 0);
                        nmap[i.id] = n;
                        root = n;
                        nmapchanged = true;
                        break;
                    }

                    if (i.parent != Guid.Empty &&
                        nmap.ContainsKey(i.parent) &&
                        !nmap.ContainsKey(i.id))
                    {
                        GroupTreeNode n = new GroupTreeNode(i, 0);
                        nmap[i.id] = n;
                        nmap[i.parent].subGroups.Add(n);
                        nmapchanged = true;
                        break;
                    }
                }
            } while (nmapchanged == true);

            // adding accounts to each node
            using (AccountsLoop i = new AccountsLoop())
                while (i.Read())
                {
                    // Every account is looked up through gcGet; only those whose parent group is
                    // in the tree are attached, carrying cmpt_amt as their current amount.
                    AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(i.Id);
                    if (nmap.ContainsKey(acc.parent))
                        nmap[acc.parent].accounts.Add(new TreeAccInfo(acc, acc.cmpt_amt));
                }

            // computing amount
            root.amt = root.ComputeAmount();
        }
    }


    /// <summary>
    /// Pairs an account with its current amount; pyAmt starts at zero and is filled by
    /// CopyPrevYearAmount.
    /// </summary>
    public class TreeAccInfo
    {
        public AccountInfo acc;
        public decimal amt;
        public decimal pyAmt;

        public TreeAccInfo(AccountInfo acc, decimal amt)
        {
            this.acc = acc;
            this.amt = amt;
            this.pyAmt = 0;
        }
    }

    public class GroupTreeNode
    {
        public GroupInfo grp;
        public decimal amt;
        public decimal pyAmt;

        public List<GroupTreeNode> subGroups;
        public List<TreeAccInfo> accounts;

        public GroupTreeNode(GroupInfo grp, decimal amt)
        {
            this.grp = grp;
            this.amt = amt;
            this.pyAmt = 0;

            accounts = new List<TreeAccInfo>();
            subGroups = new List<GroupTreeNode>();
        }

        public override string ToString()
        {
            return grp.ToString();
        }

        /// <summary>
        /// Adds into the caller's running totals rather than resetting them, so callers must start
        /// from zero. It covers this node's accounts and then every subgroup, depth-first, and
        /// reads the accounts' own figures, not the node amounts.
        /// </summary>
        public void GetTBTotalsRec(ref decimal op, ref decimal dr, ref decimal cr)
        {
            for (int i = 0; i < accounts.Count; ++i)
            {
                op += accounts[i].acc.cmpt_op;
                dr += accounts[i].acc.cmpt_dr;
                cr += accounts[i].acc.cmpt_cr;
            }

            for (int i = 0; i < subGroups.Count; ++i)
                subGroups[i].GetTBTotalsRec(ref op, ref dr, ref cr);
        }

        public void GetTBTotals(out decimal op, out decimal dr, out decimal cr)
        {
            op = 0;
            dr = 0;
            cr = 0;

            GetTBTotalsRec(ref op, ref dr, ref cr);
        }

        public decimal GetOpening()
        {
            decimal op = 0;
            decimal dr = 0;
            decimal cr = 0;

            GetTBTotalsRec(ref op, ref dr, ref cr);

            return op;
        }

        /// <summary>
        /// Closing is opening plus debits minus credits: op 100, dr 50 and cr 30 give 120.
        /// </summary>
        public decimal GetClosing()
        {
            decimal op = 0;
            decimal dr = 0;
            decimal cr = 0;

            GetTBTotalsRec(ref op, ref dr, ref cr);

            return op + dr - cr;
        }

        public bool HasAccountWithNonZeroCmptAmount()
        {
            return true;
        }

        public void RemoveEntriesWithZeroCmptAmount()
        {
        }

        /// <summary>
        /// Removes every direct subgroup with the given id and searches the rest below it; the --i
        /// after RemoveAt keeps the index on the element that shifted into place. A removed subtree
        /// is not searched, this node's own id is not tested, and stored amt values keep their old
        /// sums.
        /// </summary>
        public void RemoveGroup(Guid id)
        {
            for (int i = 0; i < subGroups.Count; ++i)
            {
                if (subGroups[i].grp.id == id)
                {
                    subGroups.RemoveAt(i);
                    --i;
                    continue;
                }

                subGroups[i].RemoveGroup(id);
            }
        }

        /// <summary>
        /// Recurses first, storing each subgroup's total in its amt, then adds this node's account
        /// amounts. Its own total is returned, not stored, so the caller assigns it. Example: an
        /// account of 10 plus a subgroup with accounts of 5 and -2 sets that subgroup's amt to 3
        /// and returns 13.
        /// </summary>
        internal decimal ComputeAmount()
        {
            decimal amt = 0;

            foreach (var i in subGroups)
            { i.amt = i.ComputeAmount(); amt += i.amt; }

            foreach (var i in accounts)
            { amt += i.amt; }

            return amt;
        }

        /// <summary>
        /// src must have the same shape, with the same accounts and subgroups in the same order;
        /// Debug.Assert checks the ids only in debug builds, and src lists are indexed directly.
        /// This node's pyAmt takes src's stored amt, each account takes its counterpart's amt, and
        /// the return value is the sum of account pyAmt values over the whole subtree.
        /// </summary>
        internal decimal CopyPrevYearAmount(GroupTreeNode src)
        {
            Debug.Assert(this.grp.id == src.grp.id);

            decimal amt = 0;

            this.pyAmt = src.amt;

            for (int i = 0; i < accounts.Count; ++i)
            {
                Debug.Assert(this.accounts[i].acc.id == src.accounts[i].acc.id);

                accounts[i].pyAmt = src.accounts[i].amt;
                amt += accounts[i].pyAmt;
            }

            for (int i = 0; i < subGroups.Count; ++i)
            {
                Debug.Assert(this.subGroups[i].grp.id == src.subGroups[i].grp.id);

                amt += subGroups[i].CopyPrevYearAmount(src.subGroups[i]);
            }

            return amt;
        }

        /// <summary>
        /// Drops accounts whose amt and pyAmt are both zero and subgroups that report themselves
        /// empty. Returns true only when nothing is left, so the parent removes this node. A group
        /// with one zero account and a subgroup holding 5 loses the account, keeps the subgroup and
        /// returns false; node amt values are not changed.
        /// </summary>
        internal bool Cleenup()
        {
            bool canRemove = true;

            for (int i = 0; i < accounts.Count; ++i)
            {
                if (accounts[i].amt == 0 && accounts[i].pyAmt == 0)
                {
                    accounts.RemoveAt(i);
                    --i;
                }
                else
                    canRemove = false;
            }

            for (int i = 0; i < subGroups.Count; ++i)
            {
                if (subGroups[i].Cleenup())
                {
                    subGroups.RemoveAt(i);
                    --i;
                }
                else
                    canRemove = false;
            }

            return canRemove;
        }

        public void Dump(int indent)
        {
            string ss = "";
            for (int i = 0; i < indent; ++i)
                ss += "  ";

            ss += "  ";
            for (int i = 0; i < accounts.Count; ++i)
            {
            }

            for (int i = 0; i < subGroups.Count; ++i)
            {
                subGroups[i].Dump(indent + 1);
            }
        }
    }

    /// <summary>
    /// Keeps an explicit stack with the current frame at index 0, so each GetNext call resumes
    /// where the last one stopped.
    /// </summary>
    public class TreeLinearizer
    {

        List<LinearizerStackItem> stack;
        GroupDetails det;
        public TreeLinearizer(GroupTreeNode node, GroupDetails det)
        {
            this.det = det;
            stack = new List<LinearizerStackItem>();
            stack.Insert(0, new LinearizerStackItem(node));
        }

        /// <summary>
        /// A group row comes out before its contents, with indent equal to its depth (root 0); if
        /// det.DetVisible is false, the frame is popped so nothing under that group appears.
        /// Subgroups are walked before the node's own accounts, whose rows sit one level deeper
        /// with isGroup false. Returns false once the stack empties. Example: a visible root R with
        /// a hidden child G and an account a yields R at 0, G at 1, a at 1, then false.
        /// </summary>
        public bool GetNext(out bool isGroup, out Guid id, out int indent, out decimal amount, out decimal pyAmt)
        {
            isGroup = false;
            id = Guid.Empty;
            indent = 0;
            pyAmt = 0;
            amount = 0;

            while (true)
            {
                if (stack.Count == 0)
                    return false;

                switch (stack[0].state)
                {
                    case LinearizerState.currentgrp:
                        isGroup = true;
                        id = stack[0].node.grp.id;
                        amount = stack[0].node.amt;
                        pyAmt = stack[0].node.pyAmt;
                        indent = stack.Count - 1;
                        if (det.DetVisible(stack[0].node.grp.id))
                        {
                            stack[0].state = LinearizerState.subgroup;
                            stack[0].index = 0;
                        }
                        else
                            stack.RemoveAt(0);
                        return true;

                    case LinearizerState.subgroup:
                        if (stack[0].index < stack[0].node.subGroups.Count)
                        {
                            // The index is advanced as the child is pushed, so when the child's
                            // frame is popped this frame continues with the next subgroup.
                            stack.Insert(0, new LinearizerStackItem(stack[0].node.subGroups[stack[0].index++]));
                        }
                        else
                        {
                            stack[0].state = LinearizerState.accountItem;
                            stack[0].index = 0;
                        }
                        break;

                    case LinearizerState.accountItem:
                        if (stack[0].index < stack[0].node.accounts.Count)
                        {
                            id = stack[0].node.accounts[stack[0].index].acc.id;
                            indent = stack.Count;
                            amount = stack[0].node.accounts[stack[0].index].amt;
                            pyAmt = stack[0].node.accounts[stack[0].index].pyAmt;
                            stack[0].index++;
                            return true;
                        }
                        stack.RemoveAt(0);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// One stack frame: the node, the walk step it is at, and a position that counts subgroups in
    /// the subgroup step and accounts in the account step.
    /// </summary>
    public class LinearizerStackItem
    {
        public LinearizerState state;
        public GroupTreeNode node;
        public int index;

        public LinearizerStackItem(GroupTreeNode node)
        {
            this.node = node;
            state = LinearizerState.currentgrp;
        }
    }
}
