/*
 * Builds the item counterpart of the account group tree: group nodes under one starting group,
 * with items attached to the groups that own them and amounts summed bottom-up. IGroupTree's
 * constructor builds it; IGroupTreeNode gives trial-balance totals from the items' cmpt_op,
 * cmpt_dr and cmpt_cr, removes subgroups and prunes zero rows; ITreeLinearizer flattens it
 * depth-first into group and item rows, descending only into groups that GroupDetails reports
 * visible. Nothing in this file sets a previous-year amount, so pyAmt stays zero unless other code
 * assigns it.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.ObjList;
using System.Windows.Forms;

namespace GARTEVEX.Core.OLHelper
{
    public class IGroupTree
    {
        public IGroupTreeNode root;

        /// <summary>
        /// id must name a group in OLManager.Groups.List; otherwise root stays null and is
        /// dereferenced when amounts are computed.
        /// </summary>
        public IGroupTree(Guid id)
        {
            root = null;

            // creating node for each group
            Dictionary<Guid, IGroupTreeNode> nmap = new Dictionary<Guid, IGroupTreeNode>();

            OLManager.Groups.CacheList();

            // A pass adds one group whose parent is already placed and restarts, ending after a
            // pass that adds nothing, so list order does not matter. With groups [Y under X, X]
            // and id X, the first pass adds X, the second Y, and the third stops.
            bool nmapchanged;
            do
            {
                nmapchanged = false;
                foreach (GroupInfo i in OLManager.Groups.List)
                {
                    if (i.id == id && !nmap.ContainsKey(i.id))
                    {
                        IGroupTreeNode n = new IGroupTreeNode(i, 0);
                        nmap[i.id] = n;
                        root = n;
                        nmapchanged = true;
                        break;
                    }

                    if (i.parent != Guid.Empty &&
                        nmap.ContainsKey(i.parent) &&
                        !nmap.ContainsKey(i.id))
                    {
                        IGroupTreeNode n = new IGroupTreeNode(i, 0);
                        nmap[i.id] = n;
                        nmap[i.parent].subGroups.Add(n);
                        nmapchanged = true;
                        break;
                    }
                }
            } while (nmapchanged == true);

            // adding items to each node
            using (ItemsLoop i = new ItemsLoop())
                while (i.Read())
                {
                    // Only items whose parent group is in the tree are kept, each carrying its
                    // cmpt_amt.
                    ItemInfo item = (ItemInfo)OLManager.Items.gcGet(i.Id);
                    if (nmap.ContainsKey(item.parent))
                        nmap[item.parent].items.Add(new TreeItemInfo(item, item.cmpt_amt));
                }

            // computing amount
            root.amt = root.ComputeAmount();
        }
    }


    public class TreeItemInfo
    {
        public ItemInfo item;
        public decimal amt;
        public decimal pyAmt;

        public TreeItemInfo(ItemInfo item, decimal amt)
        {
            this.item = item;
            this.amt = amt;
            this.pyAmt = 0;
        }
    }

    public class IGroupTreeNode
    {
        public GroupInfo grp;
        public decimal amt;
        public decimal pyAmt;

        public List<IGroupTreeNode> subGroups;
        public List<TreeItemInfo> items;

        public IGroupTreeNode(GroupInfo grp, decimal amt)
        {
            this.grp = grp;
            this.amt = amt;
            this.pyAmt = 0;

            items = new List<TreeItemInfo>();
            subGroups = new List<IGroupTreeNode>();
        }

        public override string ToString()
        {
            return grp.ToString();
        }

        /// <summary>
        /// Accumulates into the caller's totals, items first and then subgroups, so callers pass
        /// zeros to get a fresh sum.
        /// </summary>
        public void GetTBTotalsRec(ref decimal op, ref decimal dr, ref decimal cr)
        {
            for (int i = 0; i < items.Count; ++i)
            {
                op += items[i].item.cmpt_op;
                dr += items[i].item.cmpt_dr;
                cr += items[i].item.cmpt_cr;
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
        /// Returns op + dr - cr over the whole subtree; op 0, dr 40 and cr 15 give 25.
        /// </summary>
        public decimal GetClosing()
        {
            decimal op = 0;
            decimal dr = 0;
            decimal cr = 0;

            GetTBTotalsRec(ref op, ref dr, ref cr);

            return op + dr - cr;
        }

        /// <summary>
        /// Deletes matching direct children, with the --i keeping the loop on the shifted element,
        /// and recurses into the rest; stored amounts are left unchanged.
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
        /// Sets each subgroup's amt on the way down and returns, without storing, this node's
        /// total; items of 3 and 4 with a subgroup totalling 5 return 12.
        /// </summary>
        internal decimal ComputeAmount()
        {
            decimal amt = 0;

            foreach (var i in subGroups)
            { i.amt = i.ComputeAmount(); amt += i.amt; }

            foreach (var i in items)
            { amt += i.amt; }

            return amt;
        }

        /// <summary>
        /// Returns true when no item or subgroup survives, telling the parent to remove this node.
        /// An item goes only when amt and pyAmt are both zero.
        /// </summary>
        internal bool Cleenup()
        {
            bool canRemove = true;

            for (int i = 0; i < items.Count; ++i)
            {
                if (items[i].amt == 0 && items[i].pyAmt == 0)
                {
                    items.RemoveAt(i);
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
            for (int i = 0; i < items.Count; ++i)
            {
            }

            for (int i = 0; i < subGroups.Count; ++i)
            {
                subGroups[i].Dump(indent + 1);
            }
        }
    }

    /// <summary>
    /// A stack of frames with the current one at index 0; GetNext yields one row per call.
    /// </summary>
    public class ITreeLinearizer
    {

        List<ILinearizerStackItem> stack;
        GroupDetails det;
        public ITreeLinearizer(IGroupTreeNode node, GroupDetails det)
        {
            this.det = det;
            stack = new List<ILinearizerStackItem>();
            stack.Insert(0, new ILinearizerStackItem(node));
        }

        /// <summary>
        /// Emits a group row at indent equal to its depth and pops it at once if det.DetVisible
        /// says no; otherwise it walks the subgroups and then the items, which appear one level
        /// deeper with isGroup false. Item rows reuse the accountItem state. Returns false when the
        /// stack is empty.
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
                            // Post-incrementing index means the parent resumes with the next
                            // subgroup when the child frame pops.
                            stack.Insert(0, new ILinearizerStackItem(stack[0].node.subGroups[stack[0].index++]));
                        }
                        else
                        {
                            stack[0].state = LinearizerState.accountItem;
                            stack[0].index = 0;
                        }
                        break;

                    case LinearizerState.accountItem:
                        if (stack[0].index < stack[0].node.items.Count)
                        {
                            id = stack[0].node.items[stack[0].index].item.id;
                            indent = stack.Count;
                            amount = stack[0].node.items[stack[0].index].amt;
                            pyAmt = stack[0].node.items[stack[0].index].pyAmt;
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
    /// A frame holding the node, its step and a position that counts subgroups first, then items.
    /// </summary>
    public class ILinearizerStackItem
    {
        public LinearizerState state;
        public IGroupTreeNode node;
        public int index;

        public ILinearizerStackItem(IGroupTreeNode node)
        {
            this.node = node;
            state = LinearizerState.currentgrp;
        }
    }
}
