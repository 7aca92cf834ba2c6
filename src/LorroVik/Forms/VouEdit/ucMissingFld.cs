/*
 * Builds one row of editable fields for a single voucher line. The constructor decides which of
 * rate and amount, sale account and godown the line lacks, and lays out only those fields from
 * left to right. The caller uses Init to load the line's current values, CanAccept to check the
 * shown fields, and ReadData to write them back. Split reads the line fresh from vou by splitNo on
 * each call, so all three work on the same split.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    /// <summary>
    /// One item line of frmMissingFields: the item and quantity, and a field for each of rate,
    /// amount, sale account and godown that the line lacks and its voucher type requires.
    /// </summary>
    public class ucMissingFld : UserControl
    {
        private readonly VoucherInfo vou;
        private readonly int splitNo;
        /// <summary>
        /// These are fixed at construction, so later changes to the line don't alter which fields
        /// show or which ones ReadData writes.
        /// </summary>
        private readonly bool rateAmtMissing, saleAccMissing, godownMissing;

        private readonly Label lblItem;
        private readonly AqUAmt fldRate, fldAmount;
        private readonly AqObjSearch fldAccount, fldGodown;

        public ucMissingFld(VoucherInfo vou, int splitNo)
        {
            this.vou = vou;
            this.splitNo = splitNo;
            rateAmtMissing = Options.splitFields.IsRateAmtMissing(vou, splitNo);
            saleAccMissing = Options.splitFields.IsSaleAccMissing(vou, splitNo);
            godownMissing = Options.splitFields.IsGodownMissing(vou, splitNo);

            BackColor = Color.Transparent;
            Size = new Size(640, 80);

            lblItem = new Label();
            lblItem.AutoSize = false;
            lblItem.Location = new Point(4, 4);
            lblItem.Size = new Size(630, 18);
            Controls.Add(lblItem);

            // x is the next free left edge and moves only past shown fields. For example, with
            // rate and godown missing but the account present, rate sits at 4, amount at 120 and
            // godown at 236, while the hidden account field takes no room.
            int x = 4;
            fldRate = NewAmtField("t_rate", ref x, rateAmtMissing);
            fldAmount = NewAmtField("t_amt", ref x, rateAmtMissing);
            fldAccount = NewObjField("t_sale_acc", "account", ref x, saleAccMissing);
            fldGodown = NewObjField("t_godown", "godown", ref x, godownMissing);
            // The sale accounts offered are those for sale/purchase entry of this voucher's type.
            // The criteria are set only when the field is shown.
            if (saleAccMissing)
                fldAccount.sc = new SelectionCriteria(scType.sp_entry) { vouType = vou.hdr.type };
        }

        private AqUAmt NewAmtField(string strId, ref int x, bool show)
        {
            AqUAmt f = new AqUAmt();
            PlaceField(f, strId, 110, ref x, show);
            return f;
        }

        private AqObjSearch NewObjField(string strId, string dataSource, ref int x, bool show)
        {
            AqObjSearch f = new AqObjSearch();
            f.DataSource = dataSource;
            PlaceField(f, strId, 200, ref x, show);
            return f;
        }

        private void PlaceField(BaseField f, string strId, int width, ref int x, bool show)
        {
            f.aqLabelPos = LabelPos.Top;
            f.aqStrID = strId;
            f.IsFieldRequired = true;
            f.Location = new Point(x, 26);
            f.Size = new Size(width, 46);
            f.Visible = show;
            Controls.Add(f);
            if (show) x += width + 6;
        }

        private aSplitInfo Split
        {
            get { return vou.aSplit[splitNo].aSplit; }
        }

        public void Init()
        {
            aSplitInfo s = Split;
            // The quantity is shown without its sign and with up to three decimals, so -2.5 shows
            // as 2.5.
            lblItem.Text = StrTable.GetString("t_item") + ": " + OLManager.Items.GetName(s.item) + "   "
                + StrTable.GetString("t_qty") + ": " + Math.Abs(s.enteredQtyAses).ToString("0.###");
            fldRate.Set(s.rate);
            // The amount is shown without its sign; ReadData restores the sign when writing back.
            fldAmount.Set(Math.Abs(s.Amount));
            fldAccount.Set(s.acc);
            fldGodown.Set(s.godown);
        }

        /// <summary>
        /// Every shown field must hold a value; a blank or zero one gets the blank-field error.
        /// </summary>
        public bool CanAccept()
        {
            bool ok = true;
            foreach (BaseField f in new BaseField[] { fldRate, fldAmount, fldAccount, fldGodown })
            {
                // Hidden fields are never checked.
                if (!f.Visible) continue;
                f.ValidateAndReadValue();
                // A field that fails its own validation keeps that error and skips the blank
                // check. The loop still checks the remaining fields, so each of them can show its
                // error.
                if (f.HasError) { ok = false; continue; }
                // A zero rate or amount counts as blank, just as an empty account or godown does,
                // so each shown field needs a non-zero value.
                bool blank = (f is AqUAmt) ? ((AqUAmt)f).Get() == 0 : ((AqObjSearch)f).Get() == Guid.Empty;
                if (blank)
                {
                    f.Error = string.Format(StrTable.GetString("err_blank_fld"), f.GetLabelText());
                    ok = false;
                }
            }
            return ok;
        }

        /// <summary>
        /// Writes the shown fields back to the line. The amount keeps the sign of the line's
        /// quantity, as the item entry screen stores it.
        /// </summary>
        public void ReadData()
        {
            aSplitInfo s = Split;
            if (rateAmtMissing)
            {
                s.rate = fldRate.Get();
                decimal amt = fldAmount.Get();
                // If either the entered or the stored quantity is negative, the amount is stored
                // negative. For example, an amount of 500 on a quantity of -2 becomes -500.
                s.Amount = s.enteredQtyAses < 0 || s.qty < 0 ? -amt : amt;
            }
            // Only the fields that were shown are written; the line's other values stay as they
            // were.
            if (saleAccMissing)
                s.acc = fldAccount.Get();
            if (godownMissing)
                s.godown = fldGodown.Get();
        }
    }
}
