/*
 * Edits one user's account permissions group by group, building each group's AccountAccess from
 * the caller's UserAccess into a private dictionary that only ReadData hands back. On load the
 * group hierarchy under the ledgers root is built as a tree; groups with their own entry carry it
 * as the node tag and are drawn bold, and the others get a new AccountAccess built from their
 * parent's tag. Each selection change first writes the checkboxes into the previous node
 * (SaveData) and then shows the new one (DisplayData). An inheriting node shows the values of its
 * nearest non-inheriting ancestor and is dropped from the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using System.Drawing;

namespace Gartevex.LorroVik.Forms.User
{
    public partial class frmAccAccess : Engine.Forms.af
    {
        private UserAccess uaSentIn;
        private AccountAccess curNode;
        private Font boldFont;
        /// <summary>
        /// Keyed by group id; a key is present only for groups with their own, non-inheriting
        /// settings, plus the ledgers root.
        /// </summary>
        private Dictionary<Guid, AccountAccess> accAccess;

        public frmAccAccess(UserAccess ua)
        {
            InitializeComponent();

            this.uaSentIn = ua;

            accAccess = new Dictionary<Guid, AccountAccess>();
            foreach (KeyValuePair<Guid, AccountAccess> k in ua.accAccess)
            {
                // Built as new objects, so edits here leave ua.accAccess untouched until ReadData
                // replaces it; inherit is then set explicitly from the source entry.
                accAccess[k.Key] = new AccountAccess(k.Value.grpid, k.Value);
                accAccess[k.Key].inherit = k.Value.inherit;
            }
        }

        private void FillTreeRec(TreeNode parentNode, Guid parent)
        {
            // Each call scans every visible group and keeps only direct children of parent, so the
            // whole tree costs groups times groups lookups.
            for (int i = 0; i < OLManager.Groups.GetVisibleCount();i++)
            {
                GroupInfo g = (GroupInfo)OLManager.Groups.gcGet(OLManager.Groups.GetId(i));
                if (g.parent != parent) continue;

                var n = new TreeNode(g.name);
                if (accAccess.ContainsKey(g.id))
                {
                    n.Tag = accAccess[g.id];
                    n.NodeFont = boldFont;
                    // Reassigning the text after changing NodeFont makes the tree re-measure the
                    // label so bold text is not clipped.
                    n.Text = n.Text;
                }
                else
                {
                    // Requires parentNode.Tag to be an AccountAccess, which FillTree and the
                    // recursion always set before descending.
                    n.Tag = new AccountAccess(g.id, (AccountAccess)parentNode.Tag);
                }
                    
                parentNode.Nodes.Add(n);
                
                FillTreeRec(n, g.id);
            }
        }

        private void FillTree()
        {
            var tv = fldGroup.GetControl();
            TreeNode n = tv.Nodes.Add("All Accounts");
            // Throws KeyNotFoundException unless the incoming UserAccess already held an entry for
            // the ledgers root.
            n.Tag = accAccess[GroupList.PDG_LEDGERS];
            n.NodeFont = boldFont;
            n.Text = "All Accounts";

            // FillTreeRec only walks groups counted by GetVisibleCount, so groups are enabled
            // before the walk.
            OLManager.Groups.EnableAll(true);
            FillTreeRec(n, GroupList.PDG_LEDGERS);

            fldGroup.BuildSearchIndex();
        }
        private void frmAccAccess_Load(object sender, EventArgs e)
        {
            // Must exist before FillTree, which assigns it to nodes.
            boldFont = new Font(Font, FontStyle.Bold);

            FillTree();
            fldGroup.Set(accAccess[GroupList.PDG_LEDGERS]);
            // Called by hand so the root is shown at once; curNode is still null, so SaveData does
            // nothing on this first call.
            fldGroup_aqValueChangedByUser();
        }

        private void SaveData()
        {
            if (curNode == null) return;

            curNode.inherit = fldInherate.Get();

            curNode.CanLockUnlock = fldCanLockUnlock.Get();
            curNode.CanAdd = fldAdd.Get();
            curNode.CanEdit = fldEdit.Get();
            curNode.CanDelete = fldDelete.Get();

            curNode.CanDViewReports = fldReports.Get();

            // The root never reaches the removal branch, because DisplayData forces its checkbox
            // to false.
            if (curNode.inherit)
            {
                if (accAccess.ContainsKey(curNode.grpid))
                {
                    accAccess.Remove(curNode.grpid);
                }
            }
            else
            {
                accAccess[curNode.grpid] = curNode;
            }
        }

        private void DisplayData()
        {
            if(curNode == null)
            {
                panDetails.Visible = false;
                return;
            }

            AccountAccess ug;

            panDetails.Visible = true;

            // The root has no parent to inherit from, so inherit is fixed off and its own values
            // are edited.
            if (curNode.grpid == GroupList.PDG_LEDGERS)
            {
                fldInherate.Set(false);
                fldInherate.Enabled = false;
                panAttribs.Enabled = true;
                ug = curNode;
            }
            else
            {
                fldInherate.Enabled = true;
                fldInherate.Set(curNode.inherit);
                panAttribs.Enabled = !curNode.inherit;
                // Example: A has its own entry, B under A inherits, C under B inherits; selecting
                // C shows A's values, greyed out.
                ug = GetNonInheritParent();
            }

            fldCanLockUnlock.Set(ug.CanLockUnlock);
            fldAdd.Set(ug.CanAdd);
            fldEdit.Set(ug.CanEdit);
            fldDelete.Set(ug.CanDelete);

            fldReports.Set(ug.CanDViewReports);
        }

        private AccountAccess GetNonInheritParent()
        {
            TreeNode n = fldGroup.GetControl().SelectedNode;
            // Walks up until a tag has inherit false; a non-inheriting selected node returns
            // itself.
            while (((AccountAccess)n.Tag).inherit)
            {
                n = n.Parent;
            }
            return (AccountAccess)n.Tag;
        }

        private void fldGroup_aqValueChangedByUser()
        {
            // Saving must come before curNode is replaced, or edits to the previous node are lost.
            SaveData();

            curNode = (AccountAccess)fldGroup.Get();
            DisplayData();
        }

        private void frmAccAccess_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Flushes the node still selected, since no selection change follows it.
            SaveData();
        }

        private void fldInherate_aqValueChangedByUser()
        {
            panAttribs.Enabled = !fldInherate.Get();
            // Regular font marks an inheriting group and bold one with its own settings, matching
            // how FillTreeRec drew them.
            fldGroup.GetControl().SelectedNode.NodeFont = fldInherate.Get() ? Font : boldFont;
            fldGroup.GetControl().SelectedNode.Text = fldGroup.GetControl().SelectedNode.Text;
        }

        public override void ReadData()
        {
            // Hands back the edited dictionary itself, not a further copy.
            uaSentIn.accAccess = accAccess;
        }
    }
}
