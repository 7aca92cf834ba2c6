/*
 * Edits one sale line held in a CashedASplitInfo. Load copies item, unit, quantity, rate, amount,
 * account and remark into fields, and ReadData writes them back with signs negated. Amount,
 * discount, discount % and effective rate are four linked views of one discount. Only the one
 * picked by the shared UserConfigManager.config.discountMode is an editable field, and the others
 * show as buttons that switch the mode when clicked. A user edit of quantity or rate resets the
 * discount to zero, and quantity is converted to the item's primary unit for the label, the checks
 * and the stored qty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.Core.OLHelper;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;

namespace Gartevex.POS
{
    public partial class frmEditPOSEntry : af
    {
        /// <summary>
        /// The line being edited; ReadData and ValidateValues write straight into split.aSplit.
        /// </summary>
        CashedASplitInfo split;
        /// <summary>
        /// Quantity and rate at the last recompute; RateQtyChanged compares against them to skip
        /// edits that changed nothing.
        /// </summary>
        decimal curRate, curQty;
        /// <summary>
        /// Null when the item lookup fails, and then gunits is null too.
        /// </summary>
        ItemInfo giinfo;
        OtherUnits gunits;
        /// <summary>
        /// Last values worked out by UpdateDiscount; the buttons show them as text.
        /// </summary>
        decimal amount;
        decimal discount;
        decimal discountPerc;
        decimal discountRate;
        /// <summary>
        /// True only while Load runs, so value-changed events raised by the initial Set calls don't
        /// reset the discount.
        /// </summary>
        bool isLoading;
        
        /// <summary>
        /// Only stores the line; fields are filled in the Load handler.
        /// </summary>
        public frmEditPOSEntry(CashedASplitInfo split)
        {
            this.split = split;
            InitializeComponent();
        }

        /// <summary>
        /// With units, fills the combo from the item's unit list and selects DefaultVal; with no
        /// item, the combo gets a list built from Guid.Empty.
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
                fldUnit.DataSource = new GARTEVEX.Core.Common.QList(Guid.Empty);
            }
        }

        private void frmEditPOSEntry_Load(object sender, EventArgs e)
        {
            isLoading = true;
            giinfo = (ItemInfo)OLManager.Items.gcGet(split.aSplit.item);
            if (giinfo == null)
                gunits = null;
            else
                gunits = new OtherUnits(giinfo);
            // The combo is filled before fldUnit.Set below, so that the set unit has an entry to
            // select.
            FillUnitCombo(split.aSplit.unit);

            // Amount and entered quantity are shown as magnitudes; ReadData negates them again on
            // write-back.
            fldAmount.Set((split.aSplit.Amount < 0) ? -split.aSplit.Amount : split.aSplit.Amount);
            fldQty.Set(split.aSplit.enteredQtyAses < 0 ? -split.aSplit.enteredQtyAses : split.aSplit.enteredQtyAses);
            
            fldRate.Set(split.aSplit.rate);
            fldUnit.Set(split.aSplit.unit);
            fldAccount.Set(split.aSplit.acc);
            if (giinfo != null)
            {
                fldItem.Set(giinfo.name);
            }
            else
            {
                fldItem.Set("");
            }
            // Baseline for RateQtyChanged, so a later user edit to the same values doesn't clear
            // the loaded discount.
            curQty = fldQty.Get();
            curRate = fldRate.Get();

            fldRemark.Set(split.aSplit.remark);
            // OnInit forces mode 0, so the loaded amount is the source and all three other fields
            // are derived from it, whatever the configured mode.
            UpdateDiscount(true);
            isLoading = false;
            // Runs after isLoading is cleared and sets the quantity field's decimal places for the
            // loaded unit.
            ShowPrimaryUnitQty();
        }

        /// <summary>
        /// Derives three of the four views from the one for the current mode. For example, with qty
        /// 4 and rate 25, gross is 100; in mode 0 an amount of 90 gives discount 10, percentage 10
        /// and effective rate 22.5 before rounding. In mode 2, 15% gives discount 15, amount 85 and
        /// rate 21.25.
        /// </summary>
        private void UpdateDiscount(bool OnInit)
        {
            decimal qty = fldQty.Get();
            decimal rate = fldRate.Get();
            decimal gross = DecimalExtentions.RoundAmt(rate * qty, 1);

            // Zero qty or rate would make a divisor zero, so the values are left as they were and
            // only visibility is updated.
            if (qty != 0 && rate != 0)
            {
                int currentMode = OnInit ? 0 : UserConfigManager.config.discountMode;

                switch (currentMode)
                {
                    case 0: //amount
                        amount = fldAmount.Get();
                        discount = gross - amount;
                        discountRate = DecimalExtentions.RoundAmt(amount / qty, 1);
                        discountPerc = DecimalExtentions.RoundAmt((gross - amount) / gross * 100, 1);
                        break;
                    case 1: //discount
                        discount = fldDiscount.Get();
                        amount = gross - discount;
                        discountRate = DecimalExtentions.RoundAmt(amount / qty, 1);
                        discountPerc = DecimalExtentions.RoundAmt((gross - amount) / gross * 100, 1);
                        break;
                    case 2: //discount %
                        discountPerc = fldDiscountPerc.Get();
                        discount = DecimalExtentions.RoundAmt(gross * discountPerc / 100, 1);
                        amount = gross - discount;
                        discountRate = DecimalExtentions.RoundAmt(amount / qty, 1);
                        break;
                    case 3: //discount Rate
                        discountRate = fldDiscountRate.Get();
                        amount = DecimalExtentions.RoundAmt(qty * discountRate, 1);
                        discount = gross - amount;
                        discountPerc = DecimalExtentions.RoundAmt((gross - amount) / gross * 100, 1);
                        break;
                }

                // The source field is not rewritten, so the user's entry stays as typed.
                if (currentMode != 0)
                {
                    fldAmount.Set(amount);
                }
                if (currentMode != 1)
                {
                    fldDiscount.Set(discount);
                }
                if (currentMode != 2)
                {
                    fldDiscountPerc.Set(discountPerc);
                }
                if (currentMode != 3)
                {
                    fldDiscountRate.Set(discountRate);
                }

                //set button labels
                cmdAmount.Text = amount.uAmt();
                cmdDiscount.Text = discount.uAmt();
                cmdDiscountPerc.Text = discountPerc.uAmt();
                cmdDiscountRate.Text = discountRate.uAmt();
            }

            // Visibility follows the configured mode, not currentMode, so on init the configured
            // view is still the editable one.
            fldDiscount.Visible = UserConfigManager.config.discountMode == 1;
            cmdDiscount.Visible = UserConfigManager.config.discountMode != 1;

            fldDiscountPerc.Visible = UserConfigManager.config.discountMode == 2;
            cmdDiscountPerc.Visible = UserConfigManager.config.discountMode != 2;

            fldDiscountRate.Visible = UserConfigManager.config.discountMode == 3;
            cmdDiscountRate.Visible = UserConfigManager.config.discountMode != 3;

            fldAmount.Visible = UserConfigManager.config.discountMode == 0;
            cmdAmount.Visible = UserConfigManager.config.discountMode != 0;
            //show recalc button only if discount is not zero
            cmdReCompute.Visible = (discount != 0);
        }

        /// <summary>
        /// Resets the line to no discount: amount is rate × qty (qty 3, rate 10 gives 30), discount
        /// and percentage are 0, and effective rate is the rate.
        /// </summary>
        private void RateQtyChanged(bool forceCompute)
        {
            if (isLoading)
                return;
            decimal qty = fldQty.Get();
            decimal rate = fldRate.Get();
            //if there are no changes to Qty and Rate, dont recompute
            if (rate == curRate && qty == curQty && !forceCompute)
                return;
            //recompute values
            fldAmount.Set(DecimalExtentions.RoundAmt(qty * rate, 1));
            fldDiscount.Set(0m);
            fldDiscountPerc.Set(0m);
            fldDiscountRate.Set(rate);
            //set button labels
            cmdAmount.Text = DecimalExtentions.RoundAmt(qty * rate, 1).uAmt();
            cmdDiscount.Text = (0m).uAmt();
            cmdDiscountPerc.Text = (0m).uAmt();
            cmdDiscountRate.Text = rate.uAmt();

            // New baseline; repeat events with the same values now return early.
            curQty = qty;
            curRate = rate;
            cmdReCompute.Visible = false;
        }

        /// <summary>
        /// Each field handler checks the mode, so fields that UpdateDiscount sets while they are
        /// not the source do not trigger another recompute.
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
        /// The mode is stored in the shared config, so other readers of discountMode see the
        /// change; the recompute then treats the discount field as the source.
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
        /// Returns true only when a unit conversion took place. With no item, priqty is the entered
        /// qty and both decimal counts come from the global option. With no unit selected, zero
        /// quantity or no unit list, priqty stays the entered qty. Otherwise the converted value is
        /// trimmed to the item's primary-unit decimals, and precisionLoss reports whether trimming
        /// changed it.
        /// </summary>
        private bool ComputePrimaryUnitQty(out decimal priqty, out int dpPrimary, out int dpSelected, out bool precisionLoss)
        {
            precisionLoss = false;
            decimal qty = fldQty.Get();
            priqty = qty;
            Guid selectedUnitGuid = fldUnit.GetGuid();
            if (giinfo == null)
            {
                dpPrimary = GARTEVEX.Core.Common.Options.qtyNumDecimalPoints;
                dpSelected = GARTEVEX.Core.Common.Options.qtyNumDecimalPoints;
                return false;
            }
            dpPrimary = giinfo.puDigits;
            dpSelected = giinfo.puDigits;
            if (selectedUnitGuid == Guid.Empty)
                return false;
            // Read before the zero-quantity check, so the field's decimals follow the unit even
            // when qty is 0.
            dpSelected = gunits.GetUnitDecPlaces(selectedUnitGuid);
            if (qty.eq(0))
                return false;
            if (gunits == null)
                return false;
            priqty = gunits.ConvertToPrimaryUnit(selectedUnitGuid, qty);
            decimal x = priqty;
            priqty = priqty.trim(gunits.item.puDigits);
            precisionLoss = (x != priqty);
            return true;
        }

        /// <summary>
        /// The label shows the converted quantity and the primary unit name, or nothing when no
        /// conversion applies.
        /// </summary>
        private void ShowPrimaryUnitQty() 
        {
            decimal pq;
            int dpp, dps;
            bool pl;
            if (ComputePrimaryUnitQty(out pq, out dpp, out dps, out pl))
            {
                lblPrUnit.Text = pq.sQty(giinfo.puDigits) + " " + giinfo.prUnit;
            }
            else
                lblPrUnit.Text = "";
            fldQty.SetDp(dps);
        }

        public override void ReadData()
        {
            int dpp, dps;
            bool wasChanged = false;
            split.aSplit.Amount = fldAmount.Get();
            split.aSplit.enteredQtyAses = fldQty.Get();
            bool pl;
            // The stored qty is in the primary unit, or the entered qty when no conversion
            // applies.
            ComputePrimaryUnitQty(out split.aSplit.qty, out dpp, out dps, out pl);
            split.aSplit.rate = fldRate.Get();
            wasChanged = true;
            if (wasChanged)
            {
                // Stored lines hold these values negated, matching the magnitudes shown by Load.
                // AsesVal is not set here, so its existing value is flipped.
                split.aSplit.Amount = -split.aSplit.Amount;
                split.aSplit.AsesVal = -split.aSplit.AsesVal;
                split.aSplit.enteredQtyAses = -split.aSplit.enteredQtyAses;
                split.aSplit.qty = -split.aSplit.qty;
            }
            split.aSplit.acc = fldAccount.Get();
            split.aSplit.remark = fldRemark.Get();
            split.aSplit.unit = fldUnit.GetGuid();
        }

        /// <summary>
        /// Checks run in order: too many decimals for the unit, then zero quantity, then a primary
        /// quantity below the absolute adjQty. The first failure shows its message, focuses
        /// quantity and stops the accept.
        /// </summary>
        public override bool PreAcceptData()
        {
            if (fldQty.EnteredDp > fldQty.dp)
            {
                MsgBox.Show("e_qty_truncate", gunits.GetUnitName(fldUnit.GetGuid()) , fldQty.dp, fldQty.EnteredValue(), fldQty.EnteredDp);
                fldQty.Focus();
                return false;
            }
            if (fldQty.Get() == 0)
            {
                MsgBox.Show("e_qty_no_zero");
                fldQty.Focus();
                return false;
            }
            decimal pq;
            int dpp, dps;
            bool pl;
            ComputePrimaryUnitQty(out pq, out dpp, out dps, out pl);
            if (pq < split.aSplit.adjQty.abs())
            {
                MsgBox.Show("e_qty_no_less", split.aSplit.adjQty.aQty(dpp), string.IsNullOrEmpty(giinfo.prUnit) ? "" : " (" + giinfo.prUnit + ")");
                fldQty.Focus();
                return false;
            }
            return base.PreAcceptData();
        }

        /// <summary>
        /// Trimming to primary-unit decimals is rejected when it leaves zero; any other loss shows
        /// a notice and still accepts.
        /// </summary>
        public override bool CanAcceptData()
        {
            decimal pq;
            int dpp, dps;
            bool pl;
            ComputePrimaryUnitQty(out pq, out dpp, out dps, out pl);
            if (pl) //precision loss happened
            {
                //warn the user
                Guid selUnitGuid = fldUnit.GetGuid();
                decimal seQty = fldQty.Get();
                string sname;
                // If a unit lookup throws, that part of the message becomes empty rather than
                // aborting the check.
                try
                {
                    sname = seQty.aQty(gunits.Get(selUnitGuid).digits) + " " + gunits.Get(selUnitGuid).name;
                }
                catch
                {
                    sname = "";
                }
                string pname;
                try
                {
                    pname = pq.aQty(gunits.item.puDigits) + " " + gunits.item.prUnit + " (" + gunits.item.puDigits + " decimal places)";
                }
                catch
                {
                    pname = "";
                }
                if (pq == 0)
                {
                    MsgBox.Show("e_prec_zero", sname, pname);
                    return false;
                }
                else
                {
                    MsgBox.Show("i_prec_loss", sname, pname);
                }
            }
            return true;
        }

        public override bool ValidateValues()
        {
            bool wasChanged = false;
            // Amount and account are written into the line before validation, with the amount
            // negated as in ReadData.
            split.aSplit.Amount = fldAmount.Get();
            wasChanged = true;
            if (wasChanged)
            {
                split.aSplit.Amount = -split.aSplit.Amount;
            }
            split.aSplit.acc = fldAccount.Get();
            //validation for any zero.
            if (!Gartevex.Core.OLHelper.CompSettingManager.settings.ZeroEntrySP)
            {
                if (fldAmount.Get() == 0)
                {
                    fldAmount.Error = "The amount cannot be zero";
                }
                if (fldRate.Get() == 0)
                {
                    fldRate.Error = "The rate cannot be zero";
                }
            }
            return base.ValidateValues();
        }

        /// <summary>
        /// Forces the reset even when quantity and rate are unchanged, which clears any discount.
        /// </summary>
        private void cmdReCompute_Click(object sender, EventArgs e)
        {
            RateQtyChanged(true);
        }

        /// <summary>
        /// Quantity and rate edits by the user reset the discount only when the value actually
        /// differs from the baseline.
        /// </summary>
        private void fldQty_aqValueChangedByUser()
        {
            RateQtyChanged(false);
        }

        private void fldRate_aqValueChangedByUser()
        {
            RateQtyChanged(false);
        }  
    }
}
