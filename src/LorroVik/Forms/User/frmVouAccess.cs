/*
 * Edits a UserAccess's voucher rights in a tree: a "Default Rights" root, voucher types 1 to 26
 * under it, and the custom vouchers of each type under those. Each node's Tag holds a
 * VoucherAccess whose inherit flag chooses between its own rights and those of its nearest
 * ancestor with its own. The constructor works on copies and builds the tree on Load. On each
 * selection change SaveData stores the controls into the previous node before DisplayData loads
 * the new one, and EnaDis keeps dependent checkboxes consistent. ReadData hands the copies back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Fields;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.User
{
    public partial class frmVouAccess : Gartevex.LorroVik.Engine.Forms.af
    {
        /// <summary>
        /// Kept only so ReadData can write the edited copies back into it.
        /// </summary>
        private UserAccess uaSentIn;
        /// <summary>
        /// Tag of the node whose rights the controls currently show; null hides the details panel.
        /// </summary>
        private VoucherAccess curNode;
        /// <summary>
        /// Marks tree nodes that carry their own rights, as opposed to inheriting ones; created in
        /// Load from the form font.
        /// </summary>
        private Font boldFont;
        private VoucherAccess CommonVouAccess;
        /// <summary>
        /// Own-rights entries for standard voucher types, keyed by type number; a type absent here
        /// inherits.
        /// </summary>
        private Dictionary<int, VoucherAccess> stdVou;
        /// <summary>
        /// Own-rights entries for custom vouchers, keyed by their id.
        /// </summary>
        private Dictionary<Guid , VoucherAccess> cusVou;

        public frmVouAccess(UserAccess ua)
        {
            InitializeComponent();

            // backups
            uaSentIn = ua;

            // Edits go to new VoucherAccess objects built from the incoming ones, with inherit
            // carried over explicitly, so the UserAccess is untouched until ReadData runs.
            CommonVouAccess = new VoucherAccess(ua.CommonVouAccess.vouType, ua.CommonVouAccess.cvId, ua.CommonVouAccess);
            CommonVouAccess.inherit = ua.CommonVouAccess.inherit;

            stdVou = new Dictionary<int, VoucherAccess>();
            foreach (KeyValuePair<int, VoucherAccess> kvp in ua.stdVou)
            {
                stdVou[kvp.Key] = new VoucherAccess(kvp.Value.vouType, kvp.Value.cvId, kvp.Value);
                stdVou[kvp.Key].inherit = kvp.Value.inherit;
            }
            cusVou = new Dictionary<Guid, VoucherAccess>();
            foreach (KeyValuePair<Guid, VoucherAccess> kvp in ua.cusVou)
            {
                cusVou[kvp.Key] = new VoucherAccess(kvp.Value.vouType, kvp.Value.cvId, kvp.Value);
                cusVou[kvp.Key].inherit = kvp.Value.inherit;
            }
        }

        private void FillTree()
        {
            TreeView treeView = fldVouType.GetControl();
            TreeNode node;
            // The root node is tied to CommonVouAccess; DisplayData treats vouType -1 with an
            // empty cvId as this root.
            node = treeView.Nodes.Add("Default Rights");
            node.Tag = CommonVouAccess;
            node.NodeFont = boldFont;
            // Reassigning Text after changing NodeFont makes the tree size the node for the bold
            // font.
            node.Text = node.Text;

            // Called before the loop below, which walks only the visible custom vouchers.
            OLManager.cusVous.EnableAll(true);

            TreeNode typeNode, cusNode;
            // Types 1 to 26; a type with a stdVou entry is bold and shares that object, otherwise
            // it gets a fresh VoucherAccess built with CommonVouAccess as the third argument.
            for (int i = 1; i < 27; i++)
            {
                typeNode = node.Nodes.Add(const_voutype.GetName(i));
                if (stdVou.ContainsKey(i))
                {
                    typeNode.Tag = stdVou[i];
                    typeNode.NodeFont = boldFont;
                    typeNode.Text = typeNode.Text;
                }
                else
                    typeNode.Tag = new VoucherAccess(i, Guid.Empty, CommonVouAccess); ;
                // Custom vouchers whose vouType matches i become children of the type node; those
                // without a cusVou entry get a VoucherAccess built with the type node's tag as the
                // third argument.
                for (int j = 0; j < OLManager.cusVous.GetVisibleCount(); j++)
                {
                    cusVouInfo cusVInfo = (cusVouInfo)OLManager.cusVous.gcGet(OLManager.cusVous.GetId(j));
                    if (cusVInfo.vouType == i)
                    {
                        cusNode = typeNode.Nodes.Add(cusVInfo.name);
                        if (cusVou.ContainsKey(cusVInfo.id))
                        {
                            cusNode.Tag = cusVou[cusVInfo.id];
                            cusNode.NodeFont = boldFont;
                            cusNode.Text = cusNode.Text;
                        }
                        else
                            cusNode.Tag = new VoucherAccess(i, cusVInfo.id, (VoucherAccess)typeNode.Tag);
                    }

                }
            }
            // Nothing is selected yet, so DisplayData hides the details panel.
            curNode = null;
            fldVouType.BuildSearchIndex();
            this.DisplayData();
        }

        private void frmVouAccess_Load(object sender, EventArgs e)
        {
            boldFont = new Font(this.Font, FontStyle.Bold);

            FillTree();
        }

        /// <summary>
        /// Writes the controls into curNode and files it: an inheriting node is removed from stdVou
        /// or cusVou, a node with its own rights is stored there, or as CommonVouAccess when it is
        /// the root.
        /// </summary>
        private void SaveData()
        {
            if (curNode != null)
            {
                curNode.inherit = fldInherate.Get();
                if (!curNode.inherit)
                {
                    curNode.CanLock = fldLock.Get();
                    curNode.CanUnlock = fldUnLock.Get();
                    curNode.CanAdd = fldAdd.Get();
                    curNode.CanEditDel = fldEditDel.Get();
                    curNode.CanView = fldView.Get();

                    curNode.AddTL = fldAddRistricDR.Get();
                    curNode.EditDelTL = fldEditDelRistricDR.Get();
                    curNode.ViewTL = fldViewRistricDR.Get();

                    // -1 means no past-date limit. With the checkbox set, a negative day count
                    // shows an error and becomes 0, e.g. -3 saves as 0, which the form's hint text
                    // calls no access.
                    curNode.numDaysPast = fldRistrictPast.Get() ? fldPastDays.Get() : -1;
                    if (fldRistrictPast.Get() && curNode.numDaysPast < 0)
                    {
                        Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_access_right_days");
                        curNode.numDaysPast = 0;
                    }
                    curNode.numDaysFutu = fldRistrictFutu.Get() ? fldFutuDays.Get() : -1;
                    if (fldRistrictFutu.Get() && curNode.numDaysFutu < 0)
                    {
                        Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_access_right_days");
                        curNode.numDaysFutu = 0;
                    }
                }
                // An inheriting node keeps its old rights in its Tag but leaves the dictionary, so
                // the saved data falls back to the parent.
                if (curNode.inherit)
                {
                    if (curNode.cvId == Guid.Empty)
                    {
                        if (stdVou.ContainsKey(curNode.vouType))
                            stdVou.Remove(curNode.vouType);
                    }
                    else
                    {
                        if (cusVou.ContainsKey(curNode.cvId))
                            cusVou.Remove(curNode.cvId);
                    }
                }
                else
                {
                    if (curNode.cvId == Guid.Empty)
                    {
                        if (curNode.vouType == -1)
                            CommonVouAccess = curNode;
                        else
                            stdVou[curNode.vouType] = curNode;
                    }
                    else
                        cusVou[curNode.cvId] = curNode;
                }
            }
        }

        /// <summary>
        /// Shows curNode in the controls; for a non-root node the lock, add, edit/delete and view
        /// rights and the day limits come from the nearest ancestor with own rights.
        /// </summary>
        private void DisplayData()
        {
            if (curNode == null)
            {
                this.panDetails.Visible = false;
                return;
            }
            this.panDetails.Visible = true;
            VoucherAccess actAccess;
            if (curNode.vouType == -1 && curNode.cvId == Guid.Empty)
            {
                // The root cannot inherit, so its inherit box is forced clear and disabled.
                fldInherate.Set(false);
                fldInherate.Enabled = false;
                panAttribs.Enabled = true;
                actAccess = curNode;
            }
            else
            {
                fldInherate.Enabled = true;
                fldInherate.Set(curNode.inherit);
                // An inheriting node shows its ancestor's rights read-only.
                panAttribs.Enabled = !curNode.inherit;
                actAccess = GetNonInheritParent();
            }
            fldLock.Set(actAccess.CanLock);
            fldUnLock.Set(actAccess.CanUnlock);
            fldAdd.Set(actAccess.CanAdd);
            fldEditDel.Set(actAccess.CanEditDel);
            fldView.Set(actAccess.CanView);

            fldAddRistricDR.Set(curNode.AddTL);
            fldEditDelRistricDR.Set(curNode.EditDelTL);
            fldViewRistricDR.Set(curNode.ViewTL);

            fldRistrictPast.Set(!(actAccess.numDaysPast == -1));
            fldRistrictFutu.Set(!(actAccess.numDaysFutu == -1));

            if (actAccess.numDaysPast == -1)
                fldPastDays.Clear();
            else
                fldPastDays.Set(actAccess.numDaysPast);

            if (actAccess.numDaysFutu == -1)
                fldFutuDays.Clear();
            else
                fldFutuDays.Set(actAccess.numDaysFutu);

            fldRistrictPast.Set(!(actAccess.numDaysPast == -1));
            if (actAccess.numDaysPast == -1)
                fldPastDays.Clear();
            else
                fldPastDays.Set(actAccess.numDaysPast);

            fldRistrictFutu.Set(!(actAccess.numDaysFutu == -1));
            if (actAccess.numDaysFutu == -1)
                fldFutuDays.Clear();
            else
                fldFutuDays.Set(actAccess.numDaysFutu);

            // Reapplies the dependency rules to the freshly loaded values.
            this.EnaDis();

        }

        /// <summary>
        /// Climbs Parent links from the selected node until a tag with inherit false is found and
        /// returns that tag.
        /// </summary>
        private VoucherAccess GetNonInheritParent()
        {
            TreeNode node = this.fldVouType.GetControl().SelectedNode;
            while (((VoucherAccess)node.Tag).inherit)
                node = node.Parent;
            return (VoucherAccess)node.Tag;
        }

        private void fldVouType_aqValueChangedByUser()
        {
            // Must run before curNode changes, or the controls still showing the old node would be
            // saved into the new one.
            SaveData();
            curNode = (VoucherAccess)fldVouType.Get();
            this.DisplayData();
        }

        private void frmVouAccess_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores edits of the node still shown, which would otherwise be saved only on the
            // next selection change.
            this.SaveData();
        }

        private void fldInherate_aqValueChangedByUser()
        {
            panAttribs.Enabled = !fldInherate.Get();
            // Font follows the checkbox: plain for inheriting, bold for own rights; Text is
            // reassigned so the node is resized.
            fldVouType.GetControl().SelectedNode.NodeFont = (fldInherate.Get()) ? this.Font : boldFont;
            fldVouType.GetControl().SelectedNode.Text = fldVouType.GetControl().SelectedNode.Text;
        }

        /// <summary>
        /// Add or edit/delete forces view on and locks it. Each date-range checkbox is usable only
        /// while its right is set, and is cleared otherwise. The date group shows only when one of
        /// those is set; a checked past or future limit with an empty box starts at 7 days, an
        /// unchecked one is cleared and disabled.
        /// </summary>
        private void EnaDis()
        {
            if (fldAdd.Get() || fldEditDel.Get())
            {
                fldView.Set(true); fldView.Enabled = false;
            }
            else
                fldView.Enabled = true;


            if (fldAdd.Get())
                fldAddRistricDR.Enabled = true;
            else
            {
                fldAddRistricDR.Enabled = false; fldAddRistricDR.Set(false);
            }
            if (fldEditDel.Get())
                fldEditDelRistricDR.Enabled = true;
            else
            {
                fldEditDelRistricDR.Enabled = false; fldEditDelRistricDR.Set(false);
            }
            if (fldView.Get())
                fldViewRistricDR.Enabled = true;
            else
            {
                fldViewRistricDR.Enabled = false; fldViewRistricDR.Set(false);
            }
            panDateRistrict.Visible = (fldAddRistricDR.Get() || fldEditDelRistricDR.Get() || fldViewRistricDR.Get());

            if (fldRistrictPast.Get())
            {
                fldPastDays.Enabled = true;
                if(fldPastDays.GetControl().Text.Trim() == "")
                    fldPastDays.Set(7);
            }
            else
            {
                fldPastDays.Enabled = false;
                fldPastDays.Clear();
            }
            if (fldRistrictFutu.Get())
            {
                fldFutuDays.Enabled = true;
                if (fldFutuDays.GetControl().Text.Trim() == "")
                    fldFutuDays.Set(7);
            }
            else
            {
                fldFutuDays.Enabled = false;
                fldFutuDays.Clear();
            }
        }

        private void cbChanged()
        {
            this.EnaDis();
        }

        public override void ReadData()
        {
            // Replaces the UserAccess's objects with this form's copies, so later edits here would
            // reach it too.
            uaSentIn.CommonVouAccess = CommonVouAccess;
            uaSentIn.stdVou = stdVou;
            uaSentIn.cusVou = cusVou;
        }

        /// <summary>
        /// Clearing lock also clears unlock, so unlock is never set without lock.
        /// </summary>
        private void fldLock_aqValueChanged()
        {
            if (!fldLock.Get())
            {
                fldUnLock.Set(false);
            }
            EnaDis();
        }

        /// <summary>
        /// Setting unlock turns lock on as well.
        /// </summary>
        private void fldUnLock_aqValueChanged()
        {
            if (fldUnLock.Get())
            {
                fldLock.Set(true);
            }
            EnaDis();
        }

        private void fldAdd_aqValueChanged()
        {
            EnaDis();
        }

        private void fldEditDel_aqValueChanged()
        {
            EnaDis();
        }
    }
}
