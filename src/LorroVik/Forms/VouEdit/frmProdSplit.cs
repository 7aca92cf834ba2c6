/*
 * Edits one split of a voucher (split.aSplit): its item, quantity with a side, godown, remark,
 * custom fields and batch. SetValues copies the split into the fields and ReadData writes them
 * back, with the side choice turning the unsigned quantity field into a signed quantity. Changing
 * the item refreshes the unit, the item and godown balances and the chosen batch, and
 * UpdateBatchDetails redraws the batch panel from curBatchId. A zero quantity is refused. An
 * outgoing quantity that would push the godown balance below zero on a voucher with posted items
 * needs the user's confirmation.
 */
using System;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmProdSplit : af
    {
        CashedASplitInfo split;
        Guid curBatchId;
        /// <summary>
        /// Hold the batch and item the split had when the form loaded, so that batch can be
        /// restored if the user returns to that item.
        /// </summary>
        Guid initBatchId;
        Guid initBatchItem;
        VouEditInfo edInfo;
        ItemInfo giinfo;
        int index;
        VoucherInfo vou;
        OtherUnits gunits;
        /// <summary>
        /// godownBalance is only meaningful while hasGodownBalance is true; both are set by
        /// UpdateGodownBalance and read by CanAcceptData.
        /// </summary>
        decimal godownBalance;
        bool hasGodownBalance;

        private void UpdateBatchDetails()
        {
            // The panel shows when the split was opened with a batch, even if the current item
            // does not use batches, or when the current item uses batches.
            panBatch.Visible = initBatchId != Guid.Empty || (giinfo != null && giinfo.useBatches);
            if (panBatch.Visible)
            {
                if (curBatchId == Guid.Empty)
                {
                    lblBatchInfo.Text = "<NONE>";
                    return;
                }
                BatchInfo bi = OLManager.Batchs.Get(curBatchId);
                if (bi == null)
                {
                    // A batch id that no longer resolves is dropped; the recursive call then sees
                    // Guid.Empty and shows <NONE>, so it goes only one level deep.
                    curBatchId = Guid.Empty;
                    UpdateBatchDetails();
                    return;
                }
                lblBatchInfo.Text = bi.name;
            }
        }

        private void cmdChangeBatch_Click(object sender, EventArgs e)
        {
            if (giinfo == null) return;
            // The selector gets the item, the current quantity, the edit context, this split's
            // index and the current batch.
            frmSelBatch fsb = new frmSelBatch(giinfo.id, fldQty.Get(), edInfo, index, curBatchId);
            if (fsb.ShowDialog() == DialogResult.OK)
            {
                curBatchId = fsb.result_id;
                UpdateBatchDetails();
            }
        }

        public frmProdSplit(VoucherInfo vou, CashedASplitInfo split, VouEditInfo edInfo, int index)
        {
            this.vou = vou;
            this.split = split;
            this.edInfo = edInfo;
            this.index = index;
            InitializeComponent();
            fldRemark.MaxLength = 500;
        }

        protected override void SetValues()
        {
            fldItemList.Set(split.aSplit.item);
            // The quantity field holds the magnitude and fldSide the sign: -5 loads as 5 with side
            // 1, +5 as 5 with side 0, and a zero quantity falls to the else branch with side 1.
            if (split.aSplit.qty > 0)
            {
                fldQty.Set(split.aSplit.qty);
                fldSide.Set(0);
            }
            else
            {
                fldQty.Set(-split.aSplit.qty);
                fldSide.Set(1);
            }
            fldRemark.Set(split.aSplit.remark);
            fldGodown.Set(split.aSplit.godown);
            // Run by hand so the unit, balances and batch match the item just loaded.
            fldItemList_aqValueChanged();
        }

        private void UpdateGodownBalance(ItemInfo ii)
        {
            if (ii == null || fldGodown.Get() == Guid.Empty)
            {
                hasGodownBalance = false;
                lblGodownBal.Text = "";
                return;
            }
            hasGodownBalance = true;
            // This split's own id is passed so its stored quantity is left out and not counted
            // against itself.
            godownBalance = edInfo.GetItemBalExcept(ii.id, fldGodown.Get(), split.aSplit.id);
            lblGodownBal.Text = godownBalance.sQty(ii.puDigits) + " " + ii.prUnit;
            lblGodownBal.ForeColor = godownBalance < 0 ? System.Drawing.Color.Red : System.Drawing.Color.Blue;
        }

        private void fldItemList_aqValueChanged()
        {
            // get item info
            if (fldItemList.Get() == Guid.Empty)
            {
                lblUnit.Text = "";
            }
            else
            {
                OtherUnits oou = new OtherUnits(fldItemList.Get());
                lblUnit.Text = oou.GetUnitName(Guid.Empty);
                fldQty.SetDp(oou.GetUnitDecPlaces(Guid.Empty));
            }
            // The previous item is read before giinfo is replaced, since the batch rule below
            // compares against it.
            Guid prevItem = giinfo != null ? giinfo.id : Guid.Empty;
            giinfo = (ItemInfo)OLManager.Items.gcGet(fldItemList.Get());

            UpdateGodownBalance(giinfo);

            // get item balances
            if (giinfo == null)
            {
                gunits = null;
                lblItemBal.Text = "";
            }
            else
            {
                gunits = new OtherUnits(giinfo);
                decimal bal = edInfo.GetItemBalExcept(giinfo.id, split.aSplit.id);
                lblItemBal.Text = bal.sQty(giinfo.puDigits) + " " + giinfo.prUnit;
                lblItemBal.ForeColor = bal < 0 ? System.Drawing.Color.Red : System.Drawing.Color.Blue;
            }

            // A batch already set is kept while the item stays the same. Otherwise the opening
            // batch is restored when the item is the one the split was opened with, and every
            // other case clears the batch.
            if (giinfo != null && giinfo.id == prevItem && curBatchId != Guid.Empty)
            {
            }
            else if (giinfo != null && giinfo.id == initBatchItem)
            {
                // Example: opened with item A and batch X, switching to item B clears the batch,
                // and switching back to A restores X.
                curBatchId = initBatchId;
            }
            else
            {
                curBatchId = Guid.Empty;
            }

            UpdateBatchDetails();
        }

        public override void ReadData()
        {
            split.aSplit.item = fldItemList.Get();
            split.aSplit.qty = fldQty.Get();
            // Side 1 stores the quantity negated, the reverse of SetValues.
            if (fldSide.Get() == 1) split.aSplit.qty = -split.aSplit.qty;
            split.aSplit.enteredQtyAses = split.aSplit.qty;
            split.aSplit.godown = fldGodown.Get();
            split.aSplit.remark = fldRemark.Get();
            fldCusFld.ReadValues();
            split.aSplit.batchId = curBatchId;
        }

        private void fldSide_aqValueChangedByUser()
        {
            fldCusFld.ReadValues();
            // ReadValues runs before the context changes so the values entered so far are taken
            // in; side 1 uses crEntry, any other side drEntry.
            fldCusFld.SetContext(fldSide.Get() == 1 ? new CFContextId(ieCFCotextType.crEntry, Guid.Empty, vou.hdr.type) : new CFContextId(ieCFCotextType.drEntry, Guid.Empty, vou.hdr.type), split.cusData.data, null);
        }

        private void frmProdSplit_Load(object sender, EventArgs e)
        {
            fldCusFld.SetContext(fldSide.Get() == 1 ? new CFContextId(ieCFCotextType.crEntry, Guid.Empty, vou.hdr.type) : new CFContextId(ieCFCotextType.drEntry, Guid.Empty, vou.hdr.type), split.cusData.data, null);
            fldItemList.sc = new SelectionCriteria(scType.all)
            {
                exAssetItems = true,
                exExpItems = true,
            };
            fldItemList.SetDataSource();
            // Captured here so the batch rule in fldItemList_aqValueChanged can restore the
            // opening batch when the original item is picked again.
            initBatchId = split.aSplit.batchId;
            initBatchItem = split.aSplit.item;
            curBatchId = split.aSplit.batchId;
            UpdateBatchDetails();
        }

        public override bool PreAcceptData()
        {
            if (fldQty.Get() == 0)
            {
                MsgBox.Show("e_qty_no_zero");
                fldQty.Focus();
                return false;
            }
            return base.PreAcceptData();
        }

        public override bool CanAcceptData()
        {
            // The check applies only to a negative quantity on a voucher with posted items, and
            // only when a godown balance was computed.
            if (VoucherList.HasPostedItem(vou) && split.aSplit.qty < 0 && hasGodownBalance)
            {
                giinfo = (ItemInfo)OLManager.Items.gcGet(fldItemList.Get());
                // Example: a balance of 10 with a quantity of -12 gives -2, so the user is asked
                // and only a yes answer lets the split through.
                decimal newBal = godownBalance + split.aSplit.qty;
                if (newBal < 0)
                {
                    if (MsgBox.Show("y_neg_item_bal", giinfo.name, OLManager.Godowns.GetName(split.aSplit.godown), godownBalance.sQty(), giinfo.prUnit, split.aSplit.qty.uQty()) != Gartevex.Core.UIProvider.MessageResponce.yes)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
