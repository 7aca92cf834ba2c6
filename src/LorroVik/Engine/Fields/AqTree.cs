/*
 * Shows a selectable tree whose nodes carry their IDs in Tag, and keeps the field value in step
 * with the selected node. The ID type in aqIdType decides how values are cast and compared, what
 * counts as blank and which default is stored. Typing in the search box builds a
 * ComboSearchCondition. The prev and next buttons then cycle through a flat, pre-order list of
 * tagged nodes, which BuildSearchIndex must fill once the tree is loaded. Optional checkboxes can
 * be set in bulk or by ID, and the string IDs of unchecked nodes can be read back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.Engine;

namespace Gartevex.LorroVik.Engine.Fields
{
    public partial class AqTree : BaseField
    {
        #region variables

        /// <summary>
        /// Subscribers to aqDoubleClick; they are invoked with the current value when a non-blank
        /// node is double-clicked.
        /// </summary>
        private ItemDoubleClicked fy;
        private bool _hasCheckBoxes;
        /// <summary>
        /// Current search condition: null while the search box is blank, rebuilt on each non-blank
        /// edit, and read by the match scans and counts.
        /// </summary>
        public ComboSearchCondition sc;
        /// <summary>
        /// Tagged nodes in pre-order, as built by BuildSearchIndex. All search navigation indexes
        /// into this list, so it has to be rebuilt after the tree's nodes change.
        /// </summary>
        private System.Collections.Generic.List<TreeNode> searchlist;

        public event ItemDoubleClicked aqDoubleClick
        {
            add { this.fy += value; }
            remove { this.fy -= value; }
        }
        #endregion

        /// <summary>
        /// Decides how node Tags and values are cast and compared, so values given to Set and
        /// stored in Tags must be of the matching type.
        /// </summary>
        private UniqueIDType idType = UniqueIDType.guId;

        public AqTree()
        {
            this.InitializeComponent();
        }

        [DefaultValue(UniqueIDType.guId)]
        public UniqueIDType aqIdType
        {
            get { return this.idType; }
            set { this.idType = value; }
        }

        [DefaultValue(false)]
        public bool aqHasCheckBoxes
        {
            get { return this._hasCheckBoxes; }
            // Turning checkboxes on is passed to the tree; a false value only updates the flag.
            set
            {
                this._hasCheckBoxes = value;
                if (this._hasCheckBoxes)
                    this.tree.CheckBoxes = true;
            }
        }

        /// <summary>
        /// The default is 0, an empty string, Guid.Empty or null, depending on the ID type; an
        /// unrecognised type stores nothing.
        /// </summary>
        protected override void FldSetDefaultValue()
        {
            switch (this.idType)
            {
                case UniqueIDType.intId:
                    this.Set(0);
                    break;
                case UniqueIDType.stringId:
                    this.Set("");
                    break;
                case UniqueIDType.guId:
                    this.Set(Guid.Empty);
                    break;
                case UniqueIDType.objId:
                    this.Set(null);
                    break;
            }
        }

        /// <summary>
        /// Depth-first search that returns the first node whose Tag equals val, or null. The casts
        /// unbox val, so it must hold the type named by aqIdType. For objId the comparison is by
        /// reference.
        /// </summary>
        private TreeNode FindNode(object val, TreeNodeCollection nodes)
        {
            if (nodes == null)
                return null;
            foreach (TreeNode n in nodes)
            {
                switch (this.idType)
                {
                    case UniqueIDType.intId:
                        if (n.Tag != null && (int) n.Tag == (int) val)
                            return n;
                        break;
                    case UniqueIDType.stringId:
                        if (n.Tag != null && (string) n.Tag == (string) val)
                            return n;
                        break;
                    case UniqueIDType.guId:
                        if (n.Tag != null && (Guid) n.Tag == (Guid) val)
                            return n;
                        break;
                    case UniqueIDType.objId:
                        if (n.Tag != null && n.Tag == val)
                            return n;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // Searching the children before moving to the next sibling gives pre-order, so the
                // topmost match in display order is returned.
                TreeNode rv = this.FindNode(val, n.Nodes);
                if (rv != null)
                    return rv;
            }
            return null;
        }

        protected override void ShowDisplayValue()
        {
            // A value with no matching node yields null, which clears the selection. Expanding all
            // first makes the chosen node visible, and a changed SelectedNode raises AfterSelect,
            // which reports a value change.
            TreeNode selectedTreeNode = FindNode(GetValue(), this.tree.Nodes);
            this.tree.ExpandAll();
            this.tree.SelectedNode = selectedTreeNode;
        }

        protected override void ShowEditValue()
        {
            ShowDisplayValue();
        }

        protected override void FldValidateAndReadValue()
        {
            // With no selection, the value becomes the blank marker for the ID type; for intId
            // this is -1, the value that FldIsBlank tests.
            if (this.tree.SelectedNode == null)
            {
                switch (this.idType)
                {
                    case UniqueIDType.intId:
                        SetValueNoUpdate(-1);
                        break;
                    case UniqueIDType.stringId:
                        SetValueNoUpdate("");
                        break;
                    case UniqueIDType.guId:
                        SetValueNoUpdate(Guid.Empty);
                        break;
                    case UniqueIDType.objId:
                        SetValueNoUpdate(null);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                return; //if nothing is selected it does not have any value
            }

            // Otherwise the node's Tag becomes the value as it is, so Tags must hold the aqIdType
            // type.
            SetValue(tree.SelectedNode.Tag);
        }

        protected override bool ControlPanelAdjusted()
        {
            return false; //it is free form
        }

        /// <summary>
        /// Blank means -1 for intId, null or empty for stringId, Guid.Empty for guId and null for
        /// objId; each cast requires the stored value to match aqIdType.
        /// </summary>
        public override bool FldIsBlank()
        {
            switch (this.idType)
            {
                case UniqueIDType.intId:
                    return ((int) GetValue() == -1);
                case UniqueIDType.stringId:
                    return ((string) GetValue() == null || (string) GetValue() == "");
                case UniqueIDType.guId:
                    return ((Guid) GetValue() == Guid.Empty);
                case UniqueIDType.objId:
                    return GetValue() == null;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Programmatic entry: it leaves edit mode and stores val, which the display step then maps
        /// to a node.
        /// </summary>
        public void Set(object val)
        {
            this.isInEditMode = false;
            this.SetValue(val);
        }

        /// <summary>
        /// Reads the current selection into the value before returning it, so the result follows
        /// the tree rather than the last Set.
        /// </summary>
        public object Get()
        {
            this.ValidateAndReadValue();
            return GetValue();
        }

        /// <summary>
        /// Every selection change, whether by the user or by ShowDisplayValue, is reported as a
        /// value change.
        /// </summary>
        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.ValueChanged();
        }

        public TreeView GetControl()
        {
            return this.tree;
        }

        /// <summary>
        /// Recursively checks every node, whether tagged or not.
        /// </summary>
        public void CheckAll()
        {
            foreach (TreeNode n in this.tree.Nodes)
                this.SetCheckRec(n, true);
        }

        /// <summary>
        /// Applies chk to n and then to all of its descendants.
        /// </summary>
        private void SetCheckRec(TreeNode n, bool chk)
        {
            if (n.Tag == null)
            {
                n.Checked = chk;
            }
            else
            {
                n.Checked = chk;
            }
            foreach (TreeNode t in n.Nodes)
                this.SetCheckRec(t, chk);
        }

        public void UncheckAll()
        {
            foreach (TreeNode n in this.tree.Nodes)
                this.SetCheckRec(n, false);
        }

        /// <summary>
        /// Checks the first node whose Tag equals val; does nothing when no node matches.
        /// </summary>
        internal void Check(object val)
        {
            TreeNode n = this.FindNode(val, this.tree.Nodes);
            if (n != null)
                n.Checked = true;
        }

        internal void Uncheck(object val)
        {
            TreeNode n = this.FindNode(val, this.tree.Nodes);
            if (n != null)
                n.Checked = false;
        }


        /// <summary>
        /// Collects the non-empty string Tags of unchecked nodes. It recurses into the children
        /// whatever the parent's state, so an unchecked child under a checked parent is still
        /// listed.
        /// </summary>
        private void GetUnCheckedIdsRec(TreeNode n, System.Collections.Generic.List<string> rv)
        {
            if (!n.Checked && n.Tag != null && n.Tag is string && (string) n.Tag != "")
                rv.Add((string) n.Tag);

            foreach (TreeNode t in n.Nodes)
                this.GetUnCheckedIdsRec(t, rv);
        }

        /// <summary>
        /// Results come in pre-order across all roots; nodes with non-string Tags never appear.
        /// </summary>
        public System.Collections.Generic.List<string> GetUnCheckedIds()
        {
            System.Collections.Generic.List<string> rv = new System.Collections.Generic.List<string>();
            foreach (TreeNode n in this.tree.Nodes)
                this.GetUnCheckedIdsRec(n, rv);

            return rv;
        }

        /// <summary>
        /// Raises aqDoubleClick only when there is a non-blank value and at least one subscriber.
        /// </summary>
        private void tree_DoubleClick(object sender, System.EventArgs e)
        {
            if (!this.FldIsBlank() && this.fy != null)
                this.fy(this.GetValue());
        }

        /// <summary>
        /// Returns an empty string when nothing is selected.
        /// </summary>
        public string GetItemText()
        {
            if (this.tree.SelectedNode == null)
                return "";

            return this.tree.SelectedNode.Text;
        }

        /// <summary>
        /// Flattens the nodes in pre-order and keeps only tagged ones; an untagged node is left
        /// out, but its children are still visited.
        /// </summary>
        private void Liniarize(TreeNodeCollection nodes,
                               System.Collections.Generic.List<TreeNode> searchlist)
        {
            if (nodes == null)
                return;

            foreach (TreeNode n in nodes)
            {
                if (n.Tag != null)
                    searchlist.Add(n);

                this.Liniarize(n.Nodes, searchlist);
            }
        }

        public void BuildSearchIndex()
        {
            searchlist = new System.Collections.Generic.List<TreeNode>();
            this.Liniarize(this.tree.Nodes, searchlist);
        }

        /// <summary>
        /// Circular backward scan that starts one step before curIndex and stops at the first match
        /// or on returning to curIndex, which itself is never tested. With 5 items and curIndex 2,
        /// the order is 1, 0, 4, 3. Requires sc to be set.
        /// </summary>
        private void FindPrev(int curIndex)
        {
            if (this.searchlist.Count == 0)
                return;

            if (curIndex < 0)
                curIndex = 0;

            // Adding Count - 1 and then taking the remainder steps back by one without going
            // negative: (0 + 4) % 5 = 4.
            int i = (curIndex + this.searchlist.Count - 1)%this.searchlist.Count;

            while (i != curIndex)
            {
                if (sc.GetMatch(this.searchlist[i].Text) != null)
                {
                    this.tree.SelectedNode = this.searchlist[i];
                    this.searchlist[i].EnsureVisible();
                    break;
                }
                i += this.searchlist.Count - 1;
                i %= this.searchlist.Count;
            }
        }

        /// <summary>
        /// Circular forward scan that mirrors FindPrev: with 5 items and curIndex 2 it tests 3, 4,
        /// 0, 1, then selects the first match and scrolls it into view. The selection stays
        /// unchanged when no other item matches.
        /// </summary>
        private void FindNext(int curIndex)
        {
            if (this.searchlist.Count == 0)
                return;

            if (curIndex < 0)
                curIndex = 0;

            int i = (curIndex + 1)%this.searchlist.Count;

            while (i != curIndex)
            {
                if (sc.GetMatch(this.searchlist[i].Text) != null)
                {
                    this.tree.SelectedNode = this.searchlist[i];
                    this.searchlist[i].EnsureVisible();
                    break;
                }
                i++;
                i %= this.searchlist.Count;
            }
        }

        /// <summary>
        /// Moves forward from the selected indexed node. With none selected, starting from the last
        /// index makes the scan begin at item 0.
        /// </summary>
        private void cmdNext_Click(object sender, System.EventArgs e)
        {
            int idx = this.GetSelectedSearchIndex();
            if (idx >= 0)
                this.FindNext(idx);
            else
                this.FindNext(this.searchlist.Count - 1);
        }

        /// <summary>
        /// With no indexed node selected, the backward scan starts from index 0, so it begins at
        /// the last item.
        /// </summary>
        private void cmdPrev_Click(object sender, System.EventArgs e)
        {
            int idx = this.GetSelectedSearchIndex();
            if (idx >= 0)
                this.FindPrev(idx);
            else
                this.FindPrev(0);
        }

        /// <summary>
        /// Finds the selected node in searchlist by reference. Returns -1 when nothing is selected
        /// or when the selected node has no Tag and so was never indexed.
        /// </summary>
        private int GetSelectedSearchIndex()
        {
            if (this.tree.SelectedNode != null)
                for (int i = 0; i < this.searchlist.Count; i++)
                    if (this.searchlist[i] == this.tree.SelectedNode)
                        return i;

            return -1;
        }

        /// <summary>
        /// Counts the items whose text matches sc; the count drives the label and the button state.
        /// </summary>
        private int FindMatchCount()
        {
            int rv = 0;

            for (int i = 0; i < this.searchlist.Count; i++)
                if (sc.IsMatch(this.searchlist[i].Text))
                    rv++;

            return rv;
        }

        private void textbox_TextChanged(object sender, System.EventArgs e)
        {
            // The text is trimmed and upper-cased before it becomes the condition.
            string txt = this.textbox.Text.Trim().ToUpper();
            if (txt == "")
            {
                // An empty box ends the search. The layout is restored only while the tree sits
                // below the search panel, so repeated empty edits change nothing.
                sc = null;

                //collapse
                if (this.tree.Top != this.textbox.Bottom)
                {
                    this.tree.Top = this.textbox.Bottom;
                    this.tree.Height = this.panControl.Height - this.tree.Top;
                    this.panSearchCount.Visible = false;
                }
            }
            else
            {
                //search
                sc = new ComboSearchCondition(txt);
                // Counted before any selection is made, because EnaDis needs the total whichever
                // node ends up selected. A count of 1 also implies the list is non-empty below.
                int matchCount = this.FindMatchCount();

                // When the selected node is indexed, scanning from the item before it tests that
                // node first, so it stays selected while it still matches. For example, with
                // selIDX 3 the scan starts at 2 and tests 3 first.
                int selIDX = this.GetSelectedSearchIndex();
                if (selIDX >= 0)
                    this.FindNext(selIDX - 1);
                else if (matchCount == 1 && sc.IsMatch(this.searchlist[this.searchlist.Count - 1].Text))
                {
                    // The scan from the last item never tests that item, so a sole match there is
                    // selected directly.
                    this.tree.SelectedNode = this.searchlist[this.searchlist.Count - 1];
                    this.searchlist[this.searchlist.Count - 1].EnsureVisible();
                }
                else
                    this.FindNext(this.searchlist.Count - 1);

                //expand
                if (this.tree.Top == this.textbox.Bottom)
                {
                    // The tree is pushed below the match panel and shrunk, so its bottom stays at
                    // the bottom of panControl.
                    this.tree.Top = this.panSearchCount.Bottom;
                    this.tree.Height = this.panControl.Height - this.tree.Top;
                    this.panSearchCount.Visible = true; //search panel
                }
                // The label and buttons are updated on every non-blank edit, even when the layout
                // was already expanded.
                this.EnaDis(matchCount);
            }
        }

        /// <summary>
        /// Zero matches show a maroon notice. Both buttons are enabled only for two or more
        /// matches.
        /// </summary>
        private void EnaDis(int matchCount)
        {
            if (matchCount == 0)
            {
                this.lblMatchCount.Text = "No match found.";
                this.lblMatchCount.ForeColor = System.Drawing.Color.Maroon;
            }
            else
            {
                this.lblMatchCount.Text = matchCount + " items(s) found.";
                this.lblMatchCount.ForeColor = System.Drawing.Color.Black;
            }
            this.cmdNext.Enabled = (matchCount > 1);
            this.cmdPrev.Enabled = (matchCount > 1);
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
        }
    }
}
