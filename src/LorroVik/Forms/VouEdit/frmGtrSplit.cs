/*
 * Edits one item split of a voucher. The load handler copies the split's item, unit, quantity,
 * rate and amount into the fields, and ReadData writes them back with quantity and amount negated.
 * While the user edits, changes to item, unit, quantity and rate feed ComputeDiscount. It keeps
 * the amount at rate times quantity until the user types an amount, then shows the effective rate
 * and discount instead. The selected item's info and unit set, kept in giinfo and gunits, drive
 * the unit list, the price lookup and the conversion to the primary unit.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.Common;
using Gartevex.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmGtrSplit : Gartevex.LorroVik.Engine.Forms.af
    {
        /// <summary>
        /// The split being edited; ReadData writes the dialog's values back into its aSplit.
        /// </summary>
        CashedASplitInfo split;
        VoucherInfo vou;
        int index = -1;

        /// <summary>
        /// Set on load from the voucher type's kind; chooses the item's default sale or purchase
        /// unit in fldItem_aqValueChanged.
        /// </summary>
        bool isSaleKind = false;
        bool isNew;
        decimal srcOSQty = 0;
        /// <summary>
        /// True once the user has typed a non-blank amount; while false, ComputeDiscount overwrites
        /// the amount with rate times quantity.
        /// </summary>
        bool isAmountEverChanged = false;
       
        DateTime EditedDate;
        CusVouDet cvDef;
        /// <summary>
        /// Set on load when the split-field option hides rate and amount; ReadData then leaves the
        /// stored rate and amount untouched, and ComputeDiscount and GetPrice return at once.
        /// </summary>
        bool isRateAmtHidden = false;
        /// <summary>
        /// True only while the load handler runs, so ComputeDiscount and the unit-change handler do
        /// not react while the fields are being filled.
        /// </summary>
        bool isLoading = false;
        
        /// <summary>
        /// Rates from the last GetPrice call, which the three Use links apply.
        /// </summary>
        decimal ratePrList = 0;
        decimal ratePrDefault = 0;
        decimal ratePrLast = 0;
        /// <summary>
        /// giinfo is the selected item and gunits its unit set; fldItem_aqValueChanged sets gunits
        /// to null whenever giinfo is null.
        /// </summary>
        ItemInfo giinfo;
        OtherUnits gunits;

        public frmGtrSplit(VoucherInfo vou, DateTime EditedDate, CashedASplitInfo split, int index, bool isNew, string srcVouNum, decimal srcOSQty, VoucherInfo srcVou, CusVouDet cvDef)
        {
            this.vou = vou;
            this.EditedDate = EditedDate;
            this.split = split;
            this.index = index;
            this.isNew = isNew;
            this.srcOSQty = srcOSQty;
            this.cvDef = cvDef;
            InitializeComponent();
            // Amount starts under automatic control, so the first rate or quantity change
            // recomputes it.
            isAmountEverChanged = false;
        }

        private void frmISplit_Load(object sender, EventArgs e)
        {
            isRateAmtHidden = false;
            isLoading = true;
            isSaleKind = VouDef.def[vou.hdr.type].kind == VouKind.sale;
            // ReadData stores amount and entered quantity negated, so the fields show absolute
            // values; a stored 0 - 12.5 shows as 12.5.
            fldAmount.Set(split.aSplit.Amount < 0 ? 0 - split.aSplit.Amount : split.aSplit.Amount);
            fldQty.Set(split.aSplit.enteredQtyAses < 0 ? 0 - split.aSplit.enteredQtyAses : split.aSplit.enteredQtyAses);
            fldRate.Set(split.aSplit.rate);
            fldCusFld.SetContext(new CFContextId(ieCFCotextType.ientry, Guid.Empty, vou.hdr.type), split.cusData.data,
                cvDef == null || cvDef.cvdInv == null ? null : cvDef.cvdInv.hiddenCFItem);
            if (cvDef != null && cvDef.cvdInv != null && cvDef.cvdInv.isRestrictItem)
            {
                fldItem.sc = new SelectionCriteria(scType.igrplist) { igrplist = cvDef.cvdInv.itemRistrict, exAssetItems = true, exExpItems=true };
            }
            else
            {
                fldItem.sc = new SelectionCriteria(scType.all) { exAssetItems = true, exExpItems = true };
            }
            fldItem.Set(split.aSplit.item);
            // Loads the item's info and units and fills the unit list with its default unit; the
            // next line replaces that default with the split's stored unit.
            fldItem_aqValueChanged();
            fldUnit.Set(split.aSplit.unit);
            // ComputeDiscount returns at once here because isLoading is still true, so the stored
            // amount is not overwritten on open.
            ShowPrimaryUnitQty();
            ComputeDiscount();
            // && binds tighter than ||, so the rate/amount option is checked when the type is
            // neither 6 nor 4, or when the header does not post items.
            if (vou.hdr.type != 6 && vou.hdr.type != 4 || !vou.hdr.postItems)
            {
                if (VouDef.def[vou.hdr.type].OptionalFields.Contains(const_split_fields.rateamt))
                {
                    int cc = Options.splitFields.Get(vou, const_split_fields.rateamt);
                    // An option value of 2 hides rate and amount and drops their required flag.
                    if (cc == 2)
                    {
                        fldRate.IsFieldRequired = false;
                        fldRate.Visible = false;
                        fldAmount.IsFieldRequired = false;
                        fldAmount.Visible = false;
                        isRateAmtHidden = true;

                    }
                }
            }
            // For a voucher with an empty id, restores the item code mode last used for this
            // voucher type; CanAcceptData saves it back, and exceptions are ignored.
            if (vou.hdr.id == Guid.Empty)
            {
                try
                {
                    fldItem.SetMode(UserConfigManager.config.GetCodeMode(vou.hdr.type));
                }
                catch
                {
                }
            }

            // Unless items are restricted, the final criteria are scType.all with exAssetItems and
            // exExpItems set.
            if (cvDef == null || cvDef.cvdInv == null || !cvDef.cvdInv.isRestrictItem)
            {
                fldItem.sc = new SelectionCriteria(scType.all) { exAssetItems = true, exExpItems = true }; ;
            }
            isLoading = false;
        }

        public override void ReadData()
        {
            if (!isRateAmtHidden)
            {
                // Amount and quantities are stored negated, the reverse of the load handler; rate
                // is stored as entered.
                split.aSplit.Amount = 0 - fldAmount.Get();
            }

            split.aSplit.enteredQtyAses = 0 - fldQty.Get();
            int dp1, dp2;
            bool p;
            // The primary-unit quantity goes straight into aSplit.qty and is then negated; with no
            // item, no unit or zero quantity it equals the entered quantity.
            ComputePrimaryUnitQty(out split.aSplit.qty, out dp1, out dp2, out p);
            split.aSplit.qty = 0 - split.aSplit.qty;
            if (!isRateAmtHidden)
            {
                split.aSplit.rate = fldRate.Get();
            }
            split.aSplit.item = fldItem.Get();
            split.aSplit.godown = Guid.Empty;
            fldCusFld.ReadValues();
            split.aSplit.unit = fldUnit.GetGuid();
        }

        public override bool PreAcceptData()
        {

            // Rejects a quantity typed with more decimals than the field allows;
            // ShowPrimaryUnitQty sets that limit from the selected unit.
            if (fldQty.EnteredDp > fldQty.dp)
            {
                MsgBox.Show("e_qty_truncate", gunits.GetUnitName(fldUnit.GetGuid()), fldQty.dp, fldQty.EnteredValue(), fldQty.EnteredDp);
                fldQty.Focus();
                return false;
            }

            if (fldQty.Get() == 0)
            {
                MsgBox.Show("e_qty_no_zero");
                fldQty.Focus();
                return false;
            }

            decimal priqty;
            int dp1, dp2;
            bool p;
            ComputePrimaryUnitQty(out priqty, out dp1, out dp2, out p);

            giinfo =(ItemInfo)OLManager.Items.gcGet(fldItem.Get());
            return base.PreAcceptData();
        }

        public override bool CanAcceptData()
        {
            if (vou.hdr.id == Guid.Empty)
            {
                try
                {
                    UserConfigManager.config.SetCodeMode(vou.hdr.type, fldItem.GetMode());
                }
                catch
                {
                }
            }

            decimal priqty;
            int dp1, dp2;
            bool p;
            ComputePrimaryUnitQty(out priqty, out dp1, out dp2, out p);
            // p means converting to the primary unit and trimming to its decimal places changed
            // the value.
            if (p)
            {
                Guid ug = fldUnit.GetGuid();
                decimal qty = fldQty.Get();
                string slUnit;
                try
                {
                    slUnit = qty.aQty(gunits.Get(ug).digits) + " " + gunits.Get(ug).name;
                }
                catch
                {
                    slUnit = "";
                }
                string priUnit;
                try
                {
                    priUnit = priqty.aQty(gunits.item.puDigits) + " " + gunits.item.prUnit + " (" + gunits.item.puDigits + " decimal places)";
                }
                catch
                {
                    priUnit = "";
                }
                // If trimming left zero in the primary unit the split is refused; otherwise the
                // user is only informed and acceptance goes on.
                if (priqty == 0)
                {
                    MsgBox.Show("e_prec_zero", slUnit, priUnit);
                    return false;
                }

                MsgBox.Show("i_prec_loss", slUnit, priUnit);
            }
            return true;
        }

        /// <summary>
        /// Gross is rate times quantity. Until the user types an amount, a non-zero rate or
        /// quantity sets the amount to gross. Once an amount is typed and differs from gross, the
        /// panel shows effective rate amt / qty and discount gross minus amt; for qty 10, rate 5
        /// and amount 45 that is 4.5 and 5. A zero value, an equal amount or a rate or quantity
        /// error hides the panel.
        /// </summary>
        void ComputeDiscount()
        {
            if (isLoading || isRateAmtHidden)
            {
                return;
            }
            if (fldRate.HasError || fldQty.HasError)
            {
                panAmtDiff.Visible = false;
                return;
            }
            decimal qty = fldQty.Get();
            decimal rate = fldRate.Get();
            decimal amt = fldAmount.Get();
            decimal grossAmt = rate * qty;
            // Recompute is offered only after an amount was typed and with both quantity and rate
            // non-zero.
            cmdReCompute.Visible = isAmountEverChanged && qty != 0 && rate != 0;
            if ((qty != 0 || rate != 0) && !isAmountEverChanged)
            {
                fldAmount.Error = "";
                fldAmount.Set(grossAmt);
                panAmtDiff.Visible = false;
                return;
            }
            if (qty == 0 || rate == 0 || amt == 0)
            {
                panAmtDiff.Visible = false;
                return;
            }
            if (amt == grossAmt)
            {
                panAmtDiff.Visible = false;
                return;
            }

            lblEffectiveRate.Text = (amt / qty).uAmt();
            lblDiscount.Text = (grossAmt - amt).uAmt();
            panAmtDiff.Visible = true;
        }

        private void fldAmount_aqValueChangedByUser()
        {
            // Blanking the amount puts it back under automatic rate-times-quantity control.
            isAmountEverChanged = !fldAmount.FldIsBlank();
            ComputeDiscount();
        }

        private void fldQty_aqValueChangedByUser()
        {
            ComputeDiscount();
            ShowPrimaryUnitQty();

        }

        private void fldRate_aqValueChangedByUser()
        {
            ComputeDiscount();
        }

        private string fldQty_aqValidateValue(object val)
        {
            return "";
        }

        /// <summary>
        /// A zero amount only shows a message here; an empty string is returned for every value.
        /// </summary>
        private string fldAmount_aqValidateValue(object val)
        {
            if (fldAmount.Get() == 0)
            {
                MsgBox.Show("e_amt_no_zero");
            }
            return "";
        }

        /// <summary>
        /// Looks up sale or purchase prices, per the company's gtrUseSale setting, for the item,
        /// the selected unit and the company's price list, and caches all three rates for the Use
        /// links. Only a non-zero price-list rate replaces the rate field; with no item nothing
        /// changes.
        /// </summary>
        private void GetPrice()
        {
            if (isRateAmtHidden) { return; }
            if (fldItem.Get() != Guid.Empty)
            {
                DateTime dummy;
                Guid ug = fldUnit.GetGuid();
                if (Company.info.gtrUseSale)
                {
                    OLManager.plHeaders.GetSalePrice(fldItem.Get(), ug, Guid.Empty, Company.info.gtrPrList, out ratePrList, out ratePrDefault, out ratePrLast, out dummy);
                }
                else
                {
                    OLManager.plHeaders.GetPurchasePrice(fldItem.Get(), ug, Guid.Empty, Company.info.gtrPrList, out ratePrList, out ratePrDefault, out ratePrLast, out dummy);
                }
                if (ratePrList != 0)
                {
                    fldRate.Set(ratePrList);
                }
            }

        }

        private void fldItem_aqLostFocus(Gartevex.LorroVik.Engine.Fields.BaseField fld)
        {
            GetPrice();
            ComputeDiscount();
        }

        /// <summary>
        /// Each Use link clears any rate error, applies its cached rate and recomputes through the
        /// same path as a typed rate.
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
        /// Drops the typed amount so ComputeDiscount sets it back to rate times quantity; for qty
        /// 10 and rate 5 the amount becomes 50.
        /// </summary>
        private void cmdReCompute_Click(object sender, EventArgs e)
        {
            isAmountEverChanged = false;
            ComputeDiscount();
        }

        private void fldUnit_aqValueChanged()
        {
            // Ignored during load so a price lookup does not replace the stored rate.
            if (isLoading) { return; }
            GetPrice();
            ComputeDiscount();
            ShowPrimaryUnitQty();
        }

        private void fldUnit_FldLostFocus(Gartevex.LorroVik.Engine.Fields.BaseField fld)
        {
            GetPrice();
        }

        /// <summary>
        /// Converts the entered quantity into the item's primary unit and returns true only when a
        /// conversion was done. Otherwise (no item, no unit, zero quantity or no unit set) priqty
        /// stays the entered quantity. dpSelected is the selected unit's decimal places; with no
        /// item both outputs use the global quantity setting, and with no unit both use the primary
        /// unit's.
        /// </summary>
        bool ComputePrimaryUnitQty(out decimal priqty, out int dpPrimary, out int dpSelected, out bool precisionLoss)
        {
            precisionLoss = false;
            decimal slqty = fldQty.Get();
            priqty = slqty;
            Guid ug = fldUnit.GetGuid();
            if (giinfo == null)
            {
                dpPrimary = Options.qtyNumDecimalPoints;
                dpSelected = Options.qtyNumDecimalPoints;
                return false;
            }
            else
            {
                dpPrimary = giinfo.puDigits;
                dpSelected = giinfo.puDigits;
                if (ug == Guid.Empty)
                {
                    return false;
                }
            }

            dpSelected = gunits.GetUnitDecPlaces(ug);
            if (slqty.eq(0))
            {
                return false;
            }
            if (gunits == null) { return false; }
            priqty = gunits.ConvertToPrimaryUnit(ug, slqty);

            // precisionLoss is true when trimming to the primary unit's decimal places changed the
            // converted value.
            decimal oldpriqty = priqty;
            priqty = priqty.trim(gunits.item.puDigits);
            precisionLoss = oldpriqty != priqty;
            return true;
        }

        void ShowPrimaryUnitQty()
        {
            decimal priqty;
            int dpPrimary, dpSelected;
            bool precisionLoss;
            if (ComputePrimaryUnitQty(out priqty, out dpPrimary, out dpSelected, out precisionLoss))
            {
                lblPrUnit.Text = priqty.sQty(giinfo.puDigits) + " " + giinfo.prUnit;
            }
            else
            {
                lblPrUnit.Text = "";
            }
            // The quantity field's decimal limit follows the selected unit, and PreAcceptData
            // enforces it.
            fldQty.SetDp(dpSelected);
        }

        /// <summary>
        /// Rebuilds the item info and unit set for the new item and resets the unit list to its
        /// default sale or purchase unit by voucher kind; with no item the list gets an empty
        /// QList.
        /// </summary>
        private void fldItem_aqValueChanged()
        {
            giinfo = (ItemInfo)OLManager.Items.gcGet(fldItem.Get());
            if (giinfo == null) { gunits = null; }
            else
            {
                gunits = new OtherUnits(giinfo);
            }
            FillUnitCombo(giinfo == null ? Guid.Empty : (isSaleKind ? giinfo.defSaleUnit : giinfo.defPurcUnit));
        }

    }
}
