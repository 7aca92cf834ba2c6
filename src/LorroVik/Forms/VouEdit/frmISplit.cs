/*
 * A dialog for editing one line (split) of a sales or purchase voucher, shown with signed values
 * turned into a side choice plus positive amounts. frmISplit_Load copies the split into the fields
 * while isLoading holds back the recompute handlers, then runs the item, account and use-item
 * handlers itself so that balances, units, tax labels and panels are filled. Rate and quantity
 * edits reset the amount through RateQtyChanged, and the discount, discount %, effective rate and
 * amount boxes stay in step through UpdateDiscount in the mode kept in
 * UserConfigManager.config.discountMode. On accept, PreAcceptData, CanAcceptData and
 * ValidateValues check quantities, stock and cost-centre splits. ReadData writes the fields back
 * into split.aSplit, applying the sign from the side choice and converting the quantity to the
 * item's primary unit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Properties;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;


namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmISplit : af
    {
        /// <summary>
        /// The split being edited; ValidateValues and ReadData write into its aSplit in place.
        /// </summary>
        private GARTEVEX.Core.OLHelper.CashedASplitInfo split;
        private VoucherInfo vou;
        private int index;
        private bool isSaleKind;
        /// <summary>
        /// Taken from the voucher definition's isPartyDr; it flips how the side radio maps to the
        /// sign of the amount, both when loading and when reading back.
        /// </summary>
        private bool isDefaultCrEntry;
        private bool isNew;

        /// <summary>
        /// Number and outstanding quantity of the voucher this split was pulled from; PreAcceptData
        /// caps the primary-unit quantity at the absolute value of srcOSQty.
        /// </summary>
        private string srcVouNum;
        private decimal srcOSQty;
        private VoucherInfo srcVou = null;
        /// <summary>
        /// Set on load when the stored quantity times rate differs from the stored amount.
        /// </summary>
        private bool isAmountEverChanged;
        private DateTime EditedDate;

        private CusVouDet cvDef;
        /// <summary>
        /// The tax calculation the item's tax category gives for this voucher's spType and date;
        /// ShowTaxCalc compares it with the split's own taxcalc.
        /// </summary>
        private Guid ExpectedTaxCalc;
        /// <summary>
        /// Set by the Change button of the cost-centre panel and passed to VouEditForm.EditCSplit;
        /// cleared when that call fails.
        /// </summary>
        public bool isCSSplitEditRequired;

        /// <summary>
        /// Amount and account of the split as it was when the dialog opened, so EditCSplit can tell
        /// whether they changed.
        /// </summary>
        private decimal prevAmt;
        private Guid prevAcc;

        /// <summary>
        /// Height and width of the form around the stack, taken on load; every resize sets the form
        /// height to the stack's preferred height plus yExtra.
        /// </summary>
        private int xExtra;
        private int yExtra;
        private GARTEVEX.Core.OLHelper.VouEditInfo edInfo;


        /// <summary>
        /// Gives scripts the split, the voucher and the new-split flag under the keys "split",
        /// "vou" and "isNew".
        /// </summary>
        protected override void AddScriptParams(Dictionary<string, object> scriptParams)
        {
            scriptParams["split"] = split;
            scriptParams["vou"] = vou;
            scriptParams["isNew"] = isNew;
        }

        /// <summary>
        /// Last values worked out by UpdateDiscount; discount is gross minus amount, so it stays 0
        /// until a discount is entered.
        /// </summary>
        decimal amount;
        decimal discount;
        decimal discountPerc;
        decimal discountRate;
        /// <summary>
        /// Batch chosen now; initBatchId and initBatchItem keep the batch and item the split had
        /// when opened, so going back to the first item can restore its batch.
        /// </summary>
        Guid curBatchId;
        Guid initBatchId;
        Guid initBatchItem;

        /// <summary>
        /// Shows the batch panel when the split came with a batch or the current item uses batches,
        /// and names the batch in curBatchId.
        /// </summary>
        private void UpdateBatchDetails()
        {
            ShowOptionalPanel(panBatch, initBatchId != Guid.Empty || (giinfo!=null && giinfo.useBatches));
            if (panBatch.Visible)
            {
                if (curBatchId == Guid.Empty)
                {
                    lblBatchInfo.Text = "<NONE>";
                    return;
                }
                BatchInfo binfo= OLManager.Batchs.Get(curBatchId);
                // A batch id that no longer resolves is dropped and the method runs once more;
                // with curBatchId now empty the second pass shows <NONE> and returns, so the
                // recursion stops there.
                if (binfo == null)
                {
                    curBatchId = Guid.Empty;
                    UpdateBatchDetails();
                }
                else
                {
                    lblBatchInfo.Text = binfo.name;
                }
            }
        }

        /// <summary>
        /// The batch picker gets the quantity in the item's primary unit, not in the unit typed,
        /// along with the edit context and this split's index.
        /// </summary>
        private void cmdChangeBatch_Click(object sender, EventArgs e)
        {
            decimal qty1;
            int dp, dp2;
            bool qtyChanged;
            ComputePrimaryUnitQty(out qty1, out dp, out dp2, out qtyChanged);

            frmSelBatch frm = new frmSelBatch(giinfo.id, qty1, edInfo, index, curBatchId);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                curBatchId = frm.result_id;
                UpdateBatchDetails();
            }
        }

        /// <summary>
        /// Keeps amount, discount, discount % and effective rate in step from quantity and rate.
        /// The mode names the one value the user types (0 amount, 1 discount, 2 percent, 3
        /// effective rate); the other three are derived from it and gross = rate × qty. With OnInit
        /// the stored amount is the input, whatever mode is set. Example: qty 10, rate 50, gross
        /// 500; in mode 1 with discount 40 the amount is 460, effective rate 46 and discount % 8.
        /// </summary>
        private void UpdateDiscount(bool OnInit)
        {
            decimal qty = fldQty.Get();
            decimal rate = fldRate.Get();
            decimal gross = DecimalExtentions.RoundAmt(rate * qty,1);

            // Gross is computed first, but when rate and amount are hidden nothing is changed, not
            // even which boxes are visible.
            if (isRateAmtHidden) return;

            // Zero quantity or rate would mean dividing by zero in the rate and percent formulas,
            // so the values are left as they are.
            if (qty != 0 && rate != 0)
            {
                int mode = OnInit ? 0 : UserConfigManager.config.discountMode;
                switch (mode)
                {
                    case 0:
                        amount = fldAmount.Get();
                        discount = gross - amount;
                        discountRate = DecimalExtentions.RoundAmt(amount / qty,1);
                        discountPerc = DecimalExtentions.RoundAmt((gross - amount) / gross * 100,1);
                        break;
                    case 1:
                        discount = fldDiscount.Get();
                        amount = gross - discount;
                        discountRate = DecimalExtentions.RoundAmt(amount / qty,1);
                        discountPerc = DecimalExtentions.RoundAmt((gross - amount) / gross * 100,1);
                        break;
                    case 2:
                        discountPerc = fldDiscountPerc.Get();
                        discount = DecimalExtentions.RoundAmt(gross * discountPerc / 100,1);
                        amount = gross - discount;
                        discountRate = DecimalExtentions.RoundAmt(amount / qty,1);
                        break;
                    case 3:
                        discountRate = fldDiscountRate.Get();
                        amount = DecimalExtentions.RoundAmt(qty * discountRate,1);
                        discount = gross - amount;
                        discountPerc = DecimalExtentions.RoundAmt((gross - amount) / gross * 100,1);
                        break;
                }
                // The input field is not written back; only the derived fields and the button
                // captions change.
                if (mode != 0) fldAmount.Set(amount);
                if (mode != 1) fldDiscount.Set(discount);
                if (mode != 2) fldDiscountPerc.Set(discountPerc);
                if (mode != 3) fldDiscountRate.Set(discountRate);
                cmdAmount.Text = amount.uAmt();
                cmdDiscount.Text = discount.uAmt();
                cmdDiscountPerc.Text = discountPerc.uAmt();
                cmdDiscountRate.Text = discountRate.uAmt();
            }

            // Only the box for the current mode can be typed in; each of the others shows as a
            // button with its computed value, and clicking it switches mode.
            fldDiscount.Visible = UserConfigManager.config.discountMode == 1;
            cmdDiscount.Visible = !(UserConfigManager.config.discountMode == 1);
            fldDiscountPerc.Visible = UserConfigManager.config.discountMode == 2;
            cmdDiscountPerc.Visible = !(UserConfigManager.config.discountMode == 2);
            fldDiscountRate.Visible = UserConfigManager.config.discountMode == 3;
            cmdDiscountRate.Visible = !(UserConfigManager.config.discountMode == 3);
            fldAmount.Visible = UserConfigManager.config.discountMode == 0;
            cmdAmount.Visible = !(UserConfigManager.config.discountMode == 0);
            // The Clear button appears only while a discount is in effect; it runs
            // RateQtyChanged(true) to drop the discount.
            cmdReCompute.Visible = discount != 0;
        }
        /// <summary>
        /// Item and unit whose price-list rate was last written into fldRate; GetPrice writes a new
        /// rate only when either one changes.
        /// </summary>
        Guid priceSetItem;
        Guid priceSetUnit;
        /// <summary>
        /// Rate and quantity at the last amount reset, so RateQtyChanged can tell a real change
        /// from a repeat event.
        /// </summary>
        decimal curRate;
        decimal curQty;
        bool IsPriceEdited = false;

        /// <summary>
        /// Resets the amount to quantity times rate and clears any discount, making the effective
        /// rate equal to the rate. Example: qty 4, rate 25 gives amount 100, discount 0, discount %
        /// 0 and effective rate 25. It does nothing while loading, for splits without an item, or
        /// when neither value changed unless forceCompute is set.
        /// </summary>
        private void RateQtyChanged(bool forceCompute)
        {
            if (isLoading) return;
            if (!fldUSeItem.Get())
            {
                return;
            }

            decimal qty = fldQty.Get();
            decimal rate = fldRate.Get();

            // Without this check a repeated event with the same values would wipe a discount the
            // user had entered.
            if (rate==curRate && qty==curQty && !forceCompute) return;

            fldAmount.Set(DecimalExtentions.RoundAmt(qty*rate,1));
            fldDiscount.Set(0);
            fldDiscountPerc.Set(0);
            fldDiscountRate.Set(rate);

            cmdAmount.Text = DecimalExtentions.RoundAmt(qty * rate, 1).uAmt();
            cmdDiscount.Text = ((decimal)0).uAmt();
            cmdDiscountPerc.Text = ((decimal)0).uAmt();
            cmdDiscountRate.Text = rate.uAmt();

            curQty = qty;
            curRate = rate;

            cmdReCompute.Visible = false;
        }

        /// <summary>
        /// Recomputes only when the amount is the typed value (mode 0); in other modes the amount
        /// is an output of UpdateDiscount, and the check keeps such a write from starting another
        /// recompute. The three handlers below follow the same rule for their own modes.
        /// </summary>
        private void fldAmount_aqValueChanged()
        {
            if (UserConfigManager.config.discountMode == 0)
            {
                UpdateDiscount(false);
            }
        }

        private void fldDiscount_aqValueChanged()
        {
            if (UserConfigManager.config.discountMode == 1)
            {
                UpdateDiscount(false);
            }
        }

        private void fldDiscountPerc_aqValueChanged()
        {
            if (UserConfigManager.config.discountMode == 2)
            {
                UpdateDiscount(false);
            }
        }

        private void fldDiscountRate_aqValueChanged()
        {
            if (UserConfigManager.config.discountMode == 3)
            {
                UpdateDiscount(false);
            }
        }

        /// <summary>
        /// Makes the discount the typed value from now on; the mode is stored in the user config,
        /// so later dialogs open in it too. The three handlers below do the same for percent,
        /// effective rate and amount.
        /// </summary>
        private void cmdDiscount_Click(object sender, EventArgs e)
        {
            UserConfigManager.config.discountMode = 1;
            UpdateDiscount(false);
            fldDiscount.Focus();
        }

        private void cmdDiscountPerc_Click(object sender, EventArgs e)
        {
            UserConfigManager.config.discountMode = 2;
            UpdateDiscount(false);
            fldDiscountPerc.Focus();
        }

        private void cmdDiscountRate_Click(object sender, EventArgs e)
        {
            UserConfigManager.config.discountMode = 3;
            UpdateDiscount(false);
            fldDiscountRate.Focus();
        }

        private void cmdAmount_Click(object sender, EventArgs e)
        {
            UserConfigManager.config.discountMode = 0;
            UpdateDiscount(false);
            fldAmount.Focus();
        }

        /// <summary>
        /// Only stores the arguments and sets up controls; fields are filled in frmISplit_Load.
        /// </summary>
        public frmISplit(VoucherInfo vou, VouEditInfo edInfo, DateTime EditedDate,CashedASplitInfo split, int index, bool isNew,
            string srcVouNum, decimal srcOSQty, VoucherInfo srcVou,CusVouDet cvDef)
        {
            this.vou = vou;
            this.edInfo = edInfo;
            this.EditedDate = EditedDate;
            this.split = split;
            this.index = index;
            this.isNew = isNew;
            this.srcVouNum = srcVouNum;
            this.srcOSQty = srcOSQty;
            this.srcVou = srcVou;
            this.cvDef = cvDef;
            InitializeComponent();
            hotkeys.Add(System.Windows.Forms.Keys.I, false, true, "fldUSeItem");
            lnkUsePrList.TabStop = false;
            lnkUseLast.TabStop = false;
            lnkUseDefault.TabStop = false;
            isAmountEverChanged = false;
            isCSSplitEditRequired = false;
            // Snapshot taken before any editing, for the cost-centre split check in
            // ValidateValues.
            prevAmt = split.aSplit.Amount;
            prevAcc = split.aSplit.acc;
            // Overrides the designer's 32767-character limit for the remark.
            fldRemark.MaxLength = 500;
        }

        /// <summary>
        /// The cost-centre panel appears only for an existing split whose account sits under the
        /// revenue group. It is hidden when the company has no cost centres and there are no split
        /// details to show.
        /// </summary>
        private void ShowCSSplitDetails()
        {
            if (isNew)
            {
                panCsSplit.Visible=false;
                return;
            }

            AccountInfo acc = null;
            if (fldAccount.Get()!=Guid.Empty)
                acc= (GARTEVEX.Core.ObjList.AccountInfo)OLManager.Accounts.gcGet(fldAccount.Get());
            if (acc == null)
            {
                panCsSplit.Visible=false;
                return;
            }
             
            if(OLManager.Groups.IsUnder(acc.parent,GroupList.PDG_REVENUE))
            {
                lblCSplitDetails.Text = VouEditForm.GetCSSplitDetails(split,vou.hdr.id);
                if(Company.info.noCostCenter && lblCSplitDetails.Text=="")
                {
                    panCsSplit.Visible=false;
                    return;
                }
                panCsSplit.Visible=true;
            }
            else
            {
                panCsSplit.Visible=false;
                return;
            }

        }

        /// <summary>
        /// Rates from the party's price list, the default price list and the most recent
        /// transaction, as filled by GetPrice; 0 means none and shows as N/A.
        /// </summary>
        decimal ratePrList;
        decimal ratePrDefault;
        decimal ratePrLast;
        /// <summary>
        /// True when the voucher's options hide rate and amount; the stored rate and amount are
        /// then kept unchanged on save.
        /// </summary>
        bool isRateAmtHidden = false;
        /// <summary>
        /// True until the end of frmISplit_Load; while set, rate and quantity recomputes, unit
        /// changes and the assessable-value handler do nothing, so loading does not change stored
        /// amounts.
        /// </summary>
        bool isLoading = true;

        /// <summary>
        /// The order matters: values are set and the item, account and use-item handlers run while
        /// isLoading is true, and the panels are measured and the form resized only after isLoading
        /// is cleared.
        /// </summary>
        private void frmISplit_Load(object sender, EventArgs e)
        {
            fldItemList.sc = new SelectionCriteria(GARTEVEX.Core.ObjList.scType.all);

            fldItemList.SetDataSource();
            stack.SuspendLayout();
            isRateAmtHidden = false;
            isLoading = true;

            isSaleKind = VouDef.def[vou.hdr.type].kind == VouKind.sale;
            isDefaultCrEntry = VouDef.def[vou.hdr.type].isPartyDr;
            initBatchId = split.aSplit.batchId;
            initBatchItem = split.aSplit.item;

            if (isSaleKind)
            {
                fldSide.aqButtons = "Sale|Sale Return";
            }
            else
            {
                fldSide.aqButtons = "Purchase|Purchase Return";
            }

            // Maps the sign of the stored amount to the radio index: if the party is on the debit
            // side a positive amount is index 1, otherwise a negative amount is index 1. ReadData
            // applies the same rule backwards, so a round trip keeps the sign.
            fldSide.Set(isDefaultCrEntry ? (split.aSplit.Amount > 0 ? 1 : 0) : split.aSplit.Amount < 0 ? 1 : 0);

            yExtra = this.Height - stack.Height;
            xExtra = this.Width - stack.Width;

            // Fields hold magnitudes only; the sign lives in fldSide.
            fldAmount.Set(split.aSplit.Amount < 0 ? -split.aSplit.Amount : split.aSplit.Amount);
            fldQty.Set(split.aSplit.enteredQtyAses < 0 ? -split.aSplit.enteredQtyAses : split.aSplit.enteredQtyAses);
            fldHasAsesVal.Set(split.aSplit.hasAsesVal);
            fldAsesVal.Set(split.aSplit.AsesVal < 0 ? -split.aSplit.AsesVal : split.aSplit.AsesVal);
            fldRate.Set(split.aSplit.rate);

            // Seeded from the loaded values so that the first RateQtyChanged after load does not
            // overwrite the stored amount.
            curQty = fldQty.Get();
            curRate = fldRate.Get();


            fldRemark.Set(split.aSplit.remark);
            // OnInit derives discount, percent and effective rate from the stored amount.
            UpdateDiscount(true);
            UpdateBatchDetails();

            fldAccount.sc = new SelectionCriteria(scType.sp_entry);
            fldAccount.sc.vouType = vou.hdr.type;
            fldCusFld.SetContext(new CFContextId(6, Guid.Empty, vou.hdr.type), split.cusData.data, cvDef == null ? null : cvDef.cvdInv.hiddenCFItem);
            if (cvDef != null && cvDef.cvdInv != null && cvDef.cvdInv.isRestrictItem)
            {
                fldItemList.sc = new SelectionCriteria(GARTEVEX.Core.ObjList.scType.igrplist);
                fldItemList.sc.igrplist = cvDef.cvdInv.itemRistrict;
            }
            else
            {
                fldItemList.sc = new SelectionCriteria(GARTEVEX.Core.ObjList.scType.all);
            }
            // The voucher type's exclusion flags are added to whichever item filter was chosen
            // above.
            GetVouTypeItemFilterFlags(fldItemList.sc);
            if (isNew)
            {
                // New splits default to using an item from the user's last choice, unless there
                // are no items or the company keeps no inventory.
                if (OLManager.Items.GetCount() == 0 || Company.info.noInventory)
                {
                    fldUSeItem.Set(false);
                }
                else
                {
                    fldUSeItem.Set(UserConfigManager.config.UserItem);
                }
                if (UserConfigManager.config.UserRecentSPAcc)
                {

                    // Prefills the account last used on a new sale or purchase split.
                    Guid acc = isSaleKind ? UserConfigManager.config.RecentSaleAcc : UserConfigManager.config.RecentPurcAcc;
                    fldAccount.Set(acc);
                }
            }
            else
            {
                fldUSeItem.Set(split.aSplit.item != Guid.Empty);
                isAmountEverChanged = split.aSplit.enteredQtyAses*split.aSplit.rate != split.aSplit.Amount;
                // An existing split keeps its rate as entered; priceSetItem and priceSetUnit below
                // keep GetPrice from replacing it.
                IsPriceEdited = true;
                 fldAccount.Set(split.aSplit.acc);
            }

            if (split.aSplit.srcVou == Guid.Empty)
            {
                cmdShowSrc.Visible = false;
            }
            else
            {
                // A pulled split shows the source number with its outstanding quantity, and its
                // item cannot be changed.
                lblSrcVou.Text = srcVouNum + " (" + srcOSQty.aQty() + ")";
                fldItemList.Disable("dm_pull_item_no_change", srcVouNum);
                fldUSeItem.Enabled = false;
            }

            if (split.aSplit.adjQty == 0)
            {
                cmdShowTarg.Visible = false;
            }
            else
            {
                lblAdjQty.Text = split.aSplit.adjQty.aQty();
            }

            if (!cmdShowSrc.Visible && !cmdShowTarg.Visible)
                panSrc.Visible = false;

            fldItemList.Set(split.aSplit.item);
            fldGodown.Set(split.aSplit.godown);
          

            // Seeded with the stored item and unit so that GetPrice writes a price-list rate only
            // after the user picks a different item or unit.
            priceSetItem = split.aSplit.item;
            priceSetUnit = split.aSplit.unit;

            // Called directly to fill balances, unit list, tax and batch for the loaded item and
            // account.
            fldItemList_aqValueChanged();
            fldAccount_aqValueChanged();

            // Set after the item handler because FillUnitCombo selects the item's default unit;
            // this puts back the unit the split was saved with.
            fldUnit.Set(split.aSplit.unit);
            ShowPrimaryUnitQty();

          
            // Runs while isLoading is still true, so the final reset of quantity and rate in that
            // handler is skipped.
            fldUSeItem_aqValueChanged();

            ComputeDiscount();


            if (isNew)
            {
                ExpectedTaxCalc = Guid.Empty;
            }
            else
            {
                // Existing splits compare their stored taxcalc against this to flag a change.
                ExpectedTaxCalc = FindCalc();
            }

            // Rules from the voucher options decide which split fields show; here a field id of 0
            // stands for rate and amount, 1 for account and 2 for godown.
            if ((vou.hdr.type != 6 && vou.hdr.type != 4) || !vou.hdr.postItems)
            {
                if (VouDef.def[vou.hdr.type].HasNoGodown)
                {
                    fldGodown.IsFieldRequired = false;
                    fldGodown.Clear();
                    fldGodown.Visible = false;
                }
                else if (VouDef.def[vou.hdr.type].OptionalFields.Contains(2))
                {
                    int action = Options.splitFields.Get(vou, 2);
                    // Action 2 hides the field and makes it optional; action 0 leaves it visible
                    // but optional.
                    if (action == 2)
                    {
                        fldGodown.IsFieldRequired = false;
                        fldGodown.Visible = false;
                    }
                    else if (action == 0)
                    {
                        fldGodown.IsFieldRequired = false;
                    }
                }

                if (VouDef.def[vou.hdr.type].HasNoAccount)
                {
                    fldAccount.IsFieldRequired = false;
                    fldAccount.Clear();
                    fldAccount.Visible = false;
                }
                else if (VouDef.def[vou.hdr.type].OptionalFields.Contains(1))
                {
                    int action = Options.splitFields.Get(vou, 1);
                    if (action == 2)
                    {
                        fldAccount.IsFieldRequired = false;
                        fldAccount.Visible = false;
                    }
                    else if (action == 0)
                    {
                        fldAccount.IsFieldRequired = false;
                    }
                }

                if (VouDef.def[vou.hdr.type].OptionalFields.Contains(0))
                {
                    int action = Options.splitFields.Get(vou, 0);
                    if (action == 2)
                    {
                        fldRate.IsFieldRequired = false;
                        fldRate.Visible = false;
                        fldAmount.IsFieldRequired = false;
                        fldAmount.Visible = false;
                        isRateAmtHidden = true;
                    }
                }
            }

            // The assessable-value row shows for the listed voucher types with party type 4 or 5,
            // and for any split that already has an assessable value.
            panAssVal.Visible = (( vou.hdr.type == 4 || vou.hdr.type == 17 || vou.hdr.type == 14 || vou.hdr.type == 25 || vou.hdr.type == 15 || vou.hdr.type == 26) && (vou.hdr.partyType == 4 || vou.hdr.partyType == 5)) || split.aSplit.hasAsesVal;

            if (!fldUSeItem.Get())
            {
                // The use-item checkbox is hidden only when an item could not be chosen at all.
                if (Company.info.noInventory || OLManager.Items.GetCount() == 0)
                {
                    panUseItem.Visible = false;
                }
                panItem.Visible = false;
                panTaxCal.Visible = false;
            }
            else
            {
                if (CompSettingManager.settings.IsIndiaGST)
                {
                    panTaxCal.Visible = false;
                }
            }


            if (fldHasAsesVal.Get())
            {
                fldAsesVal.Enabled = true;
            }
            else
            {
                fldAsesVal.Clear();
                fldAsesVal.Enabled = false;
            }

            isLoading = false;

            ShowGSTRates();

            ShowCSSplitDetails();
            stack.ResumeLayout();
            // The stack is sized to its contents after all visibility changes, and the form
            // follows with the chrome measured at the start of load.
            int minHeight = stack.GetPrefferedHeight();
            stack.Height = minHeight;
            MinimumSize = new Size(0, 0);

            Height = minHeight + yExtra;
            CenterToParent();
            if (fldItemList.HasFocus) fldItemList.SelectAll();
            if (fldAccount.HasFocus) fldAccount.SelectAll();

            // Restores the stored batch whatever the item handler chose for curBatchId during
            // load.
            curBatchId = split.aSplit.batchId;
        }

        /// <summary>
        /// used to exclude items based on others
        /// </summary>
        private void GetVouTypeItemFilterFlags(SelectionCriteria sc)
        {
            sc.exItems = VouDef.def[vou.hdr.type].exItems;
            sc.exExpItems = VouDef.def[vou.hdr.type].exExpItems;

            sc.exAssetItems = VouDef.def[vou.hdr.type].exAssetItems;
        }

        /// <summary>
        /// Outside GST the panel shows the split's tax calculation and turns pink with a Change
        /// button when it differs from ExpectedTaxCalc; under GST it is hidden.
        /// </summary>
        private void ShowTaxCalc()
        {
            if (!CompSettingManager.settings.IsIndiaGST)
            {
                lblTaxCalcCur.Text = OLManager.TaxCalcs.GetName(split.aSplit.taxcalc);
                if (ExpectedTaxCalc != split.aSplit.taxcalc)
                {
                    lblTaxCalcNewTag.Visible = true;
                    lblTaxCalcShouldBe.Visible = true;
                    cmdCorrectTaxCalc.Visible = true;
                    lblTaxCalcShouldBe.Text = OLManager.TaxCalcs.GetName(ExpectedTaxCalc);
                    panTaxCal.BackColor = Color.Pink;
                }
                else
                {
                    lblTaxCalcNewTag.Visible = false;
                    lblTaxCalcShouldBe.Visible = false;
                    cmdCorrectTaxCalc.Visible = false;
                    panTaxCal.BackColor = Color.Transparent;
                }
            }
            else
            {
                panTaxCal.Visible = false;
            }

        }

        /// <summary>
        /// Writes the fields back into split.aSplit. The quantity stored in qty is converted to the
        /// item's primary unit, while enteredQtyAses keeps the figure in the unit typed.
        /// </summary>
        public override void ReadData()
        {
            int dp, dp2;
            bool dummy = false;
            if (!isRateAmtHidden)
            {
                split.aSplit.Amount = fldAmount.Get();
            }
            split.aSplit.enteredQtyAses = fldQty.Get();

            decimal qty;
            bool qtyChanged;
            ComputePrimaryUnitQty(out qty, out dp, out dp2, out qtyChanged);
            split.aSplit.qty = qty;

            if (!isRateAmtHidden)
            {
                split.aSplit.rate = fldRate.Get();
            }
            split.aSplit.AsesVal = fldAsesVal.Get();
            split.aSplit.hasAsesVal = fldHasAsesVal.Get();

            // Negation happens when the side index is 1 XOR the party is on the debit side.
            // Example: party debit side and side index 0 gives true, so an amount of 100 is stored
            // as -100.
            dummy = fldSide.Get() == 1;
            if (isDefaultCrEntry)
            {
                dummy = !dummy;
            }

            if (dummy)
            {
                split.aSplit.Amount = -split.aSplit.Amount;
                split.aSplit.AsesVal = -split.aSplit.AsesVal;
                split.aSplit.enteredQtyAses = -split.aSplit.enteredQtyAses;
                split.aSplit.qty = -split.aSplit.qty;
            }

            split.aSplit.acc = fldAccount.Get();
            split.aSplit.item = fldItemList.Get();
            split.aSplit.godown = fldGodown.Get();
            split.aSplit.remark = fldRemark.Get();
            // Without an item, rate, quantity, item and godown are cleared; the amount stays as
            // entered.
            if (!fldUSeItem.Get())
            {
                split.aSplit.rate = 0;
                split.aSplit.qty = 0;
                split.aSplit.item = Guid.Empty;
                split.aSplit.godown = Guid.Empty;

            }
            // Remembers the use-item choice and, for new splits, the account as the default for
            // the next new split.
            UserConfigManager.config.UserItem = fldUSeItem.Get();

            if (isNew)
            {
                if (isSaleKind)
                {
                    UserConfigManager.config.RecentSaleAcc = fldAccount.Get();
                }
                else
                {
                    UserConfigManager.config.RecentPurcAcc = fldAccount.Get();
                }
            }

            fldCusFld.ReadValues();

            split.aSplit.unit = fldUnit.GetGuid();
            // Only new splits get a tax calculation here; existing splits keep theirs unless
            // Change is used.
            if (isNew)
            {
                if (Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST)
                {
                    split.aSplit.taxcalc = Guid.Empty;
                }
                else
                {
                    split.aSplit.taxcalc = FindCalc();
                }
            }

            split.aSplit.batchId = curBatchId;
        }
        /// <summary>
        /// Every visibility toggle resizes the form to the stack's preferred height and recentres
        /// it.
        /// </summary>
        private void ShowOptionalPanel(Panel pan, bool isVisible)
        {
            pan.Visible = isVisible;
            int minHeight = stack.GetPrefferedHeight();
            stack.Height = minHeight;
            MinimumSize = new Size(0, 0);
            Height = minHeight + yExtra;
            CenterToParent();
        }

        /// <summary>
        /// Rejects a quantity typed with more decimals than its unit allows, and a zero quantity
        /// for item lines except on voucher types 16, 17, 25 and 26. It then requires the
        /// primary-unit quantity to lie between the quantity already adjusted against this split
        /// and the outstanding quantity of the source voucher.
        /// </summary>
        public override bool PreAcceptData()
        {
            if (fldQty.EnteredDp > fldQty.dp)
            {
                MsgBox.Show("e_qty_truncate", gunits.GetUnitName(fldUnit.GetGuid()), fldQty.dp, fldQty.EnteredValue(), fldQty.EnteredDp);
                fldQty.Focus();
                return false;

            }
            if (fldUSeItem.Get() && vou.hdr.type != 16 && vou.hdr.type != 17 && vou.hdr.type != 25 && vou.hdr.type != 26)
            {
                if (fldQty.Get() == 0)
                {
                    MsgBox.Show("e_qty_no_zero");
                    fldQty.Focus();
                    return false;
                }
            }

            decimal qty1;
            int dp, dp2;
            bool qtyChanged;
            ComputePrimaryUnitQty(out qty1, out dp, out dp2, out qtyChanged);
            // Refreshes the cached item, which supplies the unit name in the messages below.
            giinfo = (ItemInfo)OLManager.Items.gcGet(fldItemList.Get());

            if (srcVou != null)
            {
                if (qty1 > srcOSQty.abs())
                {
                    MsgBox.Show("e_qty_no_more", srcVou.GetDispName(), srcOSQty.aQty(dp), string.IsNullOrEmpty(giinfo.prUnit) ? "" : " (" + giinfo.prUnit + ")");
                    fldQty.Focus();
                    return false;
                }
            }
            // A split already adjusted by later vouchers cannot shrink below that amount. Example:
            // adjQty -3 needs a quantity of at least 3.
            if (qty1 < split.aSplit.adjQty.abs())
            {
                MsgBox.Show("e_qty_no_less", split.aSplit.adjQty.aQty(dp), string.IsNullOrEmpty(giinfo.prUnit) ? "" : " (" + giinfo.prUnit + ")");
                fldQty.Focus();
                return false;

            }

            return base.PreAcceptData();
        }

        /// <summary>
        /// When the voucher posts items and the split's stored quantity is outgoing, it warns if
        /// the godown would go negative. Example: balance 5 and qty -8 leaves -3, and any answer
        /// but the first option cancels. It then reports digits lost when the quantity was
        /// converted to the primary unit.
        /// </summary>
        public override bool CanAcceptData()
        {
            decimal qty1;
            if (VoucherList.HasPostedItem(vou) && split.aSplit.qty < 0 && hasGodownBalance)
            {
                giinfo =(GARTEVEX.Core.ObjList.ItemInfo)GARTEVEX.Core.ObjList.OLManager.Items.gcGet(fldItemList.Get());
                qty1 = godownBalance + split.aSplit.qty;
                if (qty1 < 0)
                {
                    if (MsgBox.Show("y_neg_item_bal", giinfo.name, OLManager.Godowns.GetName(split.aSplit.godown), godownBalance.sQty(), giinfo.prUnit, split.aSplit.qty.uQty()) != 0)
                        return false;
                }
            }

            decimal dummy;
            int dp, dp2;
            bool qtyChanged;
            ComputePrimaryUnitQty(out dummy, out dp, out dp2, out qtyChanged);
            if (qtyChanged)
            {
                Guid unitId = fldUnit.GetGuid();
                decimal givenQty = fldQty.Get();

                string givenUnit;
                try
                {
                    // Message text is built in try blocks; if the unit lookup fails the text
                    // becomes empty instead of stopping the accept.
                    givenUnit = DecimalExtentions.aQty(givenQty, gunits.Get(unitId).digits) + " " + gunits.Get(unitId).name;
                }
                catch
                {
                    givenUnit = "";
                }

                string primUnit;
                try
                {
                    primUnit = dummy.aQty(gunits.item.puDigits) + " " + gunits.item.prUnit + " (" + gunits.item.puDigits + " decimal places)";
                }
                catch
                {
                    primUnit = "";
                }
                // Losing every digit leaves a zero quantity, which blocks the accept; a smaller
                // loss only informs.
                if (dummy == 0)
                {
                    MsgBox.Show("e_prec_zero", givenUnit, primUnit);
                    return false;
                }
                else
                {
                    MsgBox.Show("i_prec_loss", givenUnit, primUnit);
                }
            }
            return true;
        }

        /// <summary>
        /// Puts the signed amount and the account into the split before the cost-centre check,
        /// because EditCSplit reads them from the split and compares them with prevAcc and prevAmt.
        /// </summary>
        public override bool ValidateValues()
        {
            bool dummy;
            if (!isRateAmtHidden)
            {

                split.aSplit.Amount = fldAmount.Get();
                dummy = fldSide.Get() == 1;
                if (isDefaultCrEntry)
                {
                    dummy = !dummy;
                }

                if (dummy)
                {
                    split.aSplit.Amount = -split.aSplit.Amount;
                }

                split.aSplit.acc = fldAccount.Get();

                // When the cost-centre split edit fails, the Change request is dropped so the next
                // try does not reopen it unasked.
                if (!VouEditForm.EditCSplit(split, isNew, prevAcc, prevAmt, isCSSplitEditRequired))
                {
                    isCSSplitEditRequired = false;
                    return false;
                }

                // The zero-amount error is set only when the company setting forbids zero entries.
                if (!CompSettingManager.settings.ZeroEntrySP)
                {
                    if (fldAmount.Get() == 0)
                    {
                        fldAmount.Error = "The amount cannot be zero";
                    }
                    if (fldUSeItem.Get())
                    {
                        if (vou.hdr.type != 16 && vou.hdr.type != 17 && vou.hdr.type == 25 && vou.hdr.type == 26)
                        {
                            if (fldRate.Get() == 0)
                            {
                                fldRate.Error = "The rate cannot be zero";
                            }
                        }
                    }
                }
            }

            Guid tmpUnitId = fldUnit.GetGuid();
            if (tmpUnitId != Guid.Empty)
            {
                unitsInfo tmpUnit = gunits.Get(tmpUnitId);
                // A unit with ratio 0 is refused here.
                if (tmpUnit.ratio == 0)
                {
                    MsgBox.Show("e_unit_ratio_zero", tmpUnit.name);
                    return false;
                }
            }

            return base.ValidateValues();
        }

        private void fldRate_aqLostFocus(BaseField fld)
        {
        }

        /// <summary>
        /// Turns item mode on or off. Off clears item, unit, tax calculation, quantity, rate and
        /// batch and hides the discount row; on makes item, quantity and godown required and
        /// recomputes the amount. Godown is editable only when there is more than one godown.
        /// </summary>
        private void fldUSeItem_aqValueChanged()
        {
            fldItemList.Enabled = fldUSeItem.Get();
            fldQty.Enabled = fldUSeItem.Get();
            fldRate.Enabled = fldUSeItem.Get();
            fldGodown.Enabled = fldUSeItem.Get() && OLManager.Godowns.GetCount() > 1;
            fldUnit.Enabled=fldUSeItem.Get();

            if (!fldUSeItem.Get())
            {
                fldItemList.IsFieldRequired = false;
                fldQty.IsFieldRequired = false;
                fldGodown.IsFieldRequired = false;

                fldItemList.Clear();
                split.aSplit.taxcalc = Guid.Empty;
                fldUnit.Clear();

                fldQty.Set(0);
                fldRate.Set(0);

                cmdAmount.Visible = false;
                fldAmount.Visible = true;

                panDiscount.Visible = false;

                curBatchId = Guid.Empty;
                UpdateBatchDetails();
            }
            else
            {
                panDiscount.Visible = true;
                fldItemList.IsFieldRequired = true;
                fldQty.IsFieldRequired = true;
                fldGodown.IsFieldRequired = true;
                UpdateDiscount(true);
                RateQtyChanged(false);
            }

            ShowOptionalPanel(panItem, fldUSeItem.Get());
            ShowOptionalPanel(panTaxCal, fldUSeItem.Get() && !(CompSettingManager.settings.IsIndiaGST));
            ShowGSTRates();
            // A change made after load starts the line over with zero quantity and rate.
            if (!isLoading)
            {
                fldQty.Set(0);
                fldRate.Set(0);
            }
        }

        private void cmdShowSrc_Click(object sender, EventArgs e)
        {
            if (srcVou != null)
            {
                // Previews the source voucher against this voucher and the split's source split.
                var pinfo = (new  VoucherPreview(srcVou, VoucherPreviewType.none, vou, split.aSplit.srcSplit)).Get();
                Gartevex.LorroVik.Forms.Other.frmSMLShow frm = new Gartevex.LorroVik.Forms.Other.frmSMLShow("t_vou_prev", pinfo);
                frm.ShowDialog();
            }
        }

        private void cmdShowTarg_Click(object sender, EventArgs e)
        {
            // Lists the vouchers that adjusted this split; nothing opens when there are none.
            List<VoucherInfo> targetVouList = OLManager.osDocs.GetTargVouListForSplit(split.aSplit.id);

            if (targetVouList.Count > 0)
            {
                frmShowOSDList frm = new frmShowOSDList(targetVouList, true);
                frm.ShowDialog();
            }
        }

        private void ComputeDiscount()
        {
        }

        private void fldAmount_aqValueChangedByUser()
        {
        }


        public void fldQty_aqValueChangedByUser()
        {
            RateQtyChanged(false);
            ShowPrimaryUnitQty();
        }

        /// <summary>
        /// A typed rate resets amount and discount, and marks the price as user-edited.
        /// </summary>
        private void fldRate_aqValueChangedByUser()
        {
            RateQtyChanged( false);
            IsPriceEdited = true;
        }

        /// <summary>
        /// Returns the tax calculation active on EditedDate for the item's tax category and the
        /// voucher's spType, or Guid.Empty when there is no item, no cached item info or no
        /// category.
        /// </summary>
        private Guid FindCalc()
        {
            if (fldItemList.Get() != Guid.Empty && giinfo!=null)
            {

                Guid taxCat = giinfo.taxCat;

                if (taxCat != Guid.Empty)
                {
                    Guid calc = OLManager.TaxCats.GetActiveCalc(taxCat, vou.hdr.spType, EditedDate);
                    return calc;
                }

            }
            return Guid.Empty;

        }

        private string fldQty_aqValidateValue(object val)
        {
            return "";
        }

        /// <summary>
        /// Prices come from the first split's account, taking its price list or the default list
        /// when it has none. The three rate rows show N/A and hide their Use link when a rate is 0.
        /// The row for the default list is dropped, and the recent-rate row moved up, when the
        /// party's list is the default one.
        /// </summary>
        private void GetPrice()
        {
            if (isRateAmtHidden) return;

            if (fldItemList.Get() != Guid.Empty)
            {
                AccountInfo acc;
                Guid plid;
                DateTime rcd;

                if (vou.aSplit[0].aSplit.acc != Guid.Empty)
                {
                    acc = (AccountInfo)OLManager.Accounts.gcGet(vou.aSplit[0].aSplit.acc);
                    plid = acc.prList;

                    if (plid == Guid.Empty)
                    {
                        plid =GARTEVEX.Core.ObjList.plHeaderList.defaultPrListId;
                    }
                    if(isSaleKind)
                        OLManager.plHeaders.GetSalePrice(fldItemList.Get(), fldUnit.GetGuid(),
                               vou.aSplit[0].aSplit.acc, plid, out ratePrList,
                               out ratePrDefault, out ratePrLast, out rcd);
                    else
                        OLManager.plHeaders.GetPurchasePrice(fldItemList.Get(), fldUnit.GetGuid(), vou.aSplit[0].aSplit.acc, plid, 
                            out ratePrList, out ratePrDefault, out ratePrLast, 
                            out rcd);

                    lblRatePrList.Text = ratePrList == 0 ? "N/A" : ratePrList.aAmt();
                    lnkUsePrList.Visible = ratePrList == 0 ? false : true;
                    txtRatePrList.Text = "Rate from '" + OLManager.plHeaders.GetName(plid) + "'";

                    if (plHeaderList.IsDefaultPriceList(plid))
                    {
                        txtRateLaset.Top = txtRateDetault.Top;
                        lblRateLaset.Top = lblRateDefault.Top;
                        lnkUseLast.Top = lnkUseDefault.Top;

                        txtRateDetault.Visible = false;
                        lblRateDefault.Visible = false;
                        lnkUseDefault.Visible = false;
                    }
                    else
                    {
                        lblRateDefault.Text = ratePrDefault == 0 ? "N/A" : ratePrDefault.aAmt();
                        lnkUseDefault.Visible = ratePrDefault == 0 ? false : true;
                        txtRateDetault.Text = "Rate from '" + OLManager.plHeaders.GetName(plHeaderList.defaultPrListId) + "'";
                    }

                    txtRateLaset.Text = ratePrLast==0 ? "Recent Rate" : ("Recent Rate (" + GARTEVEX.Core.Common.Util.DateToStringDisp(rcd) + ")");
                    lblRateLaset.Text = ratePrLast == 0 ? "N/A" : ratePrLast.aAmt();
                    lnkUseLast.Visible = ratePrLast == 0 ? false : true;
                    panRates.Visible = true;

                    // Only a new item or unit replaces the rate; refreshing the same item leaves a
                    // typed or stored rate alone.
                    if (fldItemList.Get() != priceSetItem ||
                        fldUnit.GetGuid() != priceSetUnit)
                    {
                        fldRate.Set(ratePrList);
                        priceSetItem = fldItemList.Get();
                        priceSetUnit = fldUnit.GetGuid();
                    }
                    
                }
                // Fills the All Rates combo with every price list that has an enabled price for
                // this item and unit; this runs even when the first split has no account.
                var allPrices = OLManager.plHeaders.gcGetList();
                QList prFields = new QList(0M);
                decimal rate;
                foreach (plHeaderInfo plHead in allPrices)
                {
                    bool enabled;
                    if (isSaleKind)
                        enabled = OLManager.plHeaders.GetSalePrice(fldItemList.Get(), fldUnit.GetGuid(), plHead.id, out rate);
                    else
                        enabled = OLManager.plHeaders.GetPurchasePrice(fldItemList.Get(), fldUnit.GetGuid(), plHead.id, out rate);
                    if (enabled)
                    {
                        prFields.Add(rate.aAmt() + " - " + plHead.name, rate);
                    }
                }
                // Blocks fldOtherRates_aqValueChangedByUser while the list is refilled, so
                // refilling does not change the rate.
                isSettingRateCombo = true;
                fldOtherRates.DataSource = prFields;
                fldOtherRates.FillList();
                fldOtherRates.Visible = prFields.data.Count > 0;
                isSettingRateCombo = false;


            }
        }

        bool isSettingRateCombo;
        /// <summary>
        /// Picking a rate from the combo goes the same way as typing it: error cleared, rate set,
        /// amount reset.
        /// </summary>
        private void fldOtherRates_aqValueChangedByUser()
        {
            if (isSettingRateCombo) return;

            fldRate.Error = "";
            fldRate.Set(fldOtherRates.GetAmount());
            fldRate_aqValueChangedByUser();
        }

        private void fldAccount_aqLostFocus(BaseField fld)
        {
            ShowCSSplitDetails();
        }

        /// <summary>
        /// Shows GST rates in one tax label and hides the other, so only the item's or the
        /// account's tax shows.
        /// </summary>
        private void ShowGSTRates(Label lbl, gstRatesInfo rates, Label otherLbl)
        {
            if (rates == null)
            {
                lbl.Text = "NO GST RATES";
            }
            else
            {
                lbl.Text = rates.ToString();
            }
            lbl.Visible = true;
            otherLbl.Visible = false;
        }

        private void ShowTaxCalc(Label lbl, Guid taxcalcId, Label otherLbl)
        {
            if (taxcalcId == Guid.Empty)
            {
                lbl.Text = "NO TAX";
            }
            else
            {
                lbl.Text = OLManager.TaxCalcs.GetName(taxcalcId);
            }
            lbl.Visible = true;
            otherLbl.Visible = false;
        }

        /// <summary>
        /// Under GST shows the rates of the item, or of the account when no item is used, with "NO
        /// GST RATES" when it is not GST-applicable. Otherwise shows the split's tax calculation
        /// name.
        /// </summary>
        private void ShowGSTRates()
        {
            gstRatesInfo gstrates = null;

            if (CompSettingManager.settings.IsIndiaGST)
            {
                if (fldUSeItem.Get())
                {
                    ItemInfo itm = (ItemInfo)OLManager.Items.gcGet(fldItemList.Get());

                    if (itm != null && itm.gstApplicable)
                        gstrates = OLManager.gstRatess.GetRatesForItem(fldItemList.Get(), EditedDate);
                    ShowGSTRates(lblItemTax, gstrates, lblAccTax);
                }
                else
                {
                    AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(fldAccount.Get());
                    if (acc != null && acc.gstApplicable)
                        gstrates = OLManager.gstRatess.GetRatesForItem(fldAccount.Get(), EditedDate);
                    ShowGSTRates(lblAccTax, gstrates, lblItemTax);
                }
            }
            else
            {
                if (fldUSeItem.Get())
                {
                    ShowTaxCalc(lblItemTax, split.aSplit.taxcalc, lblAccTax);
                }
                else
                {
                    ShowTaxCalc(lblAccTax, split.aSplit.taxcalc, lblItemTax);
                }
            }
        }

        /// <summary>
        /// Each Use link copies its rate into fldRate and runs the typed-rate path.
        /// </summary>
        private void lnkUsePrList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fldRate.Error = "";
            fldRate.Set(ratePrList);
            fldRate_aqValueChangedByUser();
        }

        private void lnkUseDefault_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fldRate.Error = "";
            fldRate.Set(ratePrDefault);
            fldRate_aqValueChangedByUser();
        }

        private void lnkUseLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fldRate.Error = "";
            fldRate.Set(ratePrLast);
            fldRate_aqValueChangedByUser();
        }

        /// <summary>
        /// Lists the item's units with DefaultVal selected; without unit info the combo gets an
        /// empty list with Guid.Empty.
        /// </summary>
        private void FillUnitCombo(Guid DefaultVal)
        {
            if (gunits != null)
            {
                fldUnit.DataSource = gunits.GetQList(DefaultVal);
                fldUnit.FillList();
                fldUnit.Set(DefaultVal);
            }
            else
            {
                fldUnit.DataSource = new QList(Guid.Empty);
            }
        }

        /// <summary>
        /// Adopts the expected tax calculation, which clears the pink warning in ShowTaxCalc.
        /// </summary>
        private void cmdCorrectTaxCalc_Click(object sender, EventArgs e)
        {
            split.aSplit.taxcalc = FindCalc();
            ExpectedTaxCalc = split.aSplit.taxcalc;
            ShowTaxCalc();
        }

        private void cmdReCompute_Click(object sender, EventArgs e)
        {
            RateQtyChanged(true);
        }

        /// <summary>
        /// A new unit refetches prices, which may replace the rate, then resets the amount and
        /// updates the primary-unit quantity.
        /// </summary>
        private void fldUnit_aqValueChanged()
        {
            if (isLoading) return;
            GetPrice();
            RateQtyChanged(false);
            ShowPrimaryUnitQty();
        }


        private void fldUnit_FldLostFocus(BaseField fld)
        {
            GetPrice();
        }

        /// <summary>
        /// Returns true only when a conversion was done; priqty keeps the typed quantity for no
        /// item, no unit or zero quantity. Decimal places come from Options with no item, else from
        /// the item, else from the chosen unit. The converted value is trimmed to the primary
        /// unit's digits, and precisionLoss marks a change. Example: 0.125 with 2 digits cannot
        /// stay unchanged, so precisionLoss is true.
        /// </summary>
        private bool ComputePrimaryUnitQty(out decimal priqty, out int dpPrimary, out int dpSelected, out bool precisionLoss)
        {
            precisionLoss = false;
            decimal selqty = fldQty.Get();
            priqty = selqty;
            Guid unit = fldUnit.GetGuid();
            if (giinfo == null)
            {
                dpPrimary = Options.qtyNumDecimalPoints;
                dpSelected = Options.qtyNumDecimalPoints;
                return false;
            }

            dpPrimary = giinfo.puDigits;
            dpSelected = giinfo.puDigits;

            if (unit == Guid.Empty)
            {
                return false;
            }

            dpSelected = gunits.GetUnitDecPlaces(unit);
            if (selqty.eq(0)) return false;


            if (gunits != null)
            {

                priqty = gunits.ConvertToPrimaryUnit(unit, selqty);
                decimal dummy = priqty;
                priqty = priqty.trim(gunits.item.puDigits);
                precisionLoss = dummy != priqty;


                return true;

            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Shows the quantity in the primary unit next to the unit box and sets how many decimals
        /// the quantity field takes.
        /// </summary>
        private void ShowPrimaryUnitQty()
        {
            decimal priqty;
            int dpPrimary, dpSelected;
            bool dummy;
            bool x = ComputePrimaryUnitQty(out priqty, out dpPrimary, out dpSelected, out dummy);
            if (x)
            {
                lblPrUnit.Text = priqty.sQty(giinfo.puDigits) + " " + giinfo.prUnit;


            }
            else
            {
                lblPrUnit.Text = "";
            }

            fldQty.SetDp(dpSelected);
        }

        /// <summary>
        /// Godown balance of the current item excluding this split, and whether one is known;
        /// CanAcceptData uses them. giinfo and gunits cache the current item and its units,
        /// refreshed by the item and godown handlers.
        /// </summary>
        bool hasGodownBalance;
        decimal godownBalance;
        ItemInfo giinfo;
        OtherUnits gunits;

        /// <summary>
        /// Balance excludes this split, so the figure is what the godown would hold without it;
        /// negative shows in red.
        /// </summary>
        private void UpdateGodownBalance(ItemInfo giinfo)
        {
            if (giinfo == null || fldGodown.Get() == Guid.Empty)
            {
                hasGodownBalance = false;
                lblGodownBal.Text = "";
                return;
            }
            
            hasGodownBalance = true;
            godownBalance = edInfo.GetItemBalExcept(giinfo.id, fldGodown.Get(), split.aSplit.id);
            lblGodownBal.Text = godownBalance.sQty(giinfo.puDigits) + " " + giinfo.prUnit;
            lblGodownBal.ForeColor = godownBalance < 0 ? Color.Red : Color.Blue;

        }

        /// <summary>
        /// Accepts the dialog with the flag set, so ValidateValues passes it to EditCSplit and the
        /// cost-centre split editor opens.
        /// </summary>
        private void cmdChangeCsSplit_Click(object sender, EventArgs e)
        {
            isCSSplitEditRequired = true;
            AcceptDialog();
        }

        /// <summary>
        /// Shows the account balance without this split, red when negative, and refreshes the tax
        /// labels.
        /// </summary>
        private void fldAccount_aqValueChanged()
        {
            Guid id = fldAccount.Get();
            if (id != Guid.Empty)
            {
                decimal bal = edInfo.GetAccBalExcept(id, split.aSplit.id);
                lblAccBal.Text = bal.sAmt();
                lblAccBal.ForeColor = bal < 0 ? Color.Red : Color.Blue;
            }
            else
            {
                lblAccBal.Text = "";
            }

            ShowGSTRates();
        }

        private void fldGodown_aqValueChanged()
        {
            giinfo = (ItemInfo)OLManager.Items.gcGet(fldItemList.Get());
            UpdateGodownBalance(giinfo);
        }

        /// <summary>
        /// Checking the box seeds the assessable value with the current amount; unchecking clears
        /// and locks it.
        /// </summary>
        private void fldHasAsesVal_aqValueChangedByUser()
        {
            if (isLoading) return;
            if (fldHasAsesVal.Get())
            {
                fldAsesVal.Enabled = true;
                fldAsesVal.Set(fldAmount.Get());
            }
            else
            {
                fldAsesVal.Clear();
                fldAsesVal.Enabled = false;
            }
        }

        /// <summary>
        /// Order matters: the amount resets first (not during load), then the cached item,
        /// balances, units, tax and default unit are refreshed. An empty account gets the item's
        /// default account unless the recent-account preference is on. A batch is kept only when
        /// the initial item is chosen again with no batch picked.
        /// </summary>
        private void fldItemList_aqValueChanged()
        {
            if(!isLoading)
                RateQtyChanged(false);
            giinfo = (ItemInfo)OLManager.Items.gcGet(fldItemList.Get());
            UpdateGodownBalance(giinfo);
            decimal bal;

            if(giinfo != null)
                gunits = new OtherUnits(giinfo);

            if (giinfo == null)
            {
                gunits = null;
                lblItemBal.Text = "";
            }
            else
            {
                bal = edInfo.GetItemBalExcept(giinfo.id, split.aSplit.id);
                lblItemBal.Text = bal.sQty(giinfo.puDigits) + " " + giinfo.prUnit;
                lblItemBal.ForeColor = bal < 0 ? Color.Red : Color.Blue;
            }

            ExpectedTaxCalc = FindCalc();

            if (isNew)
            {

                if (CompSettingManager.settings.IsIndiaGST)
                {
                    split.aSplit.taxcalc = Guid.Empty;
                }
                else
                {
                    split.aSplit.taxcalc = ExpectedTaxCalc;
                }
            }
            ShowTaxCalc();
            ShowGSTRates();

            FillUnitCombo(giinfo == null ? Guid.Empty : (isSaleKind ? giinfo.defSaleUnit : giinfo.defPurcUnit));

            Guid itemId = fldItemList.Get();
            Guid accId = fldAccount.Get();
            if (!UserConfigManager.config.UserRecentSPAcc && itemId != Guid.Empty && accId == Guid.Empty)
            {
                accId = edInfo.GetDefultAccountForItem(vou.hdr.type, itemId);
                if (accId != Guid.Empty)
                {
                    fldAccount.Set(accId);
                }
            }

            if (giinfo != null && giinfo.id == initBatchItem && curBatchId == Guid.Empty)
            {
                curBatchId = initBatchId;
            }
            else
            {
                curBatchId = Guid.Empty;
            }
            UpdateBatchDetails();

        }

        /// <summary>
        /// Leaving the item field fetches prices and recomputes the expected tax; only a new split
        /// takes that calculation.
        /// </summary>
        private void fldItemList_FldLostFocus(BaseField fld)
        {
            GetPrice();
            ExpectedTaxCalc = FindCalc();
            if (isNew)
            {
                if (CompSettingManager.settings.IsIndiaGST)
                {
                    split.aSplit.taxcalc = Guid.Empty;
                }
                else
                {
                    split.aSplit.taxcalc = FindCalc();
                }
            }
            ShowTaxCalc();
        }
    }
}
