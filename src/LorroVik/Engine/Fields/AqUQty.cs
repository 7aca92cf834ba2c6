/*
 * Edits a decimal quantity whose shown precision follows both a minimum, dp, and the number of
 * decimals actually entered, EnteredDp. Each text change, focus loss and Set recounts EnteredDp.
 * Display and edit text use the larger of the two, with EnteredDp capped at 4. Validation passes
 * dp as the allowed digits, and key handling matches the amount field, including the operator-key
 * calculator.
 */
using System;
using Gartevex.LorroVik.Forms.Other;
using Gartevex.UI.other;
using GARTEVEX.Core.Common;
using Gartevex.Engine;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Fields
{
    public partial class AqUQty : BaseField
    {
        /// <summary>
        /// Minimum number of decimals shown; the constructor sets it to 4.
        /// </summary>
        public int dp;
        public int EnteredDp = 0;

        public AqUQty()
        {
            this.InitializeComponent();
            dp = 4;
        }

        /// <summary>
        /// Reformats at once only when the box lacks focus, so text being typed is not replaced.
        /// </summary>
        public void SetDp(int dp)
        {
            this.dp = dp;
            if (!HasFocus)
                this.DisplayValue();
        }

        protected override void FldSetDefaultValue()
        {
            SetValue(0m);
        }

        public override void SelectAll()
        {
            this.textbox.SelectAll();
        }

        #region Display/Edit value

        protected override void ShowDisplayValue()
        {
            // Precision is max(EnteredDp, dp) with EnteredDp capped at 4. For example, dp 2 and an
            // entry of 1.125 show 3 places.
            if (this.EnteredDp > 4)
                this.EnteredDp = 4;
            this.textbox.Text = ((decimal) GetValue()).uQty(this.EnteredDp > this.dp ? this.EnteredDp : this.dp);
        }

        protected override void ShowEditValue()
        {
            if (this.EnteredDp > 4)
                this.EnteredDp = 4;
            this.textbox.Text = ((decimal) GetValue()).qtyEdStr(this.EnteredDp > this.dp ? this.EnteredDp : this.dp);
        }

        #endregion Display/Edit value

        #region ValidateAndSet

        protected override void FldValidateAndReadValue()
        {
            decimal dAmt;

            string errMsg = Util.ValidateAmount(this.textbox.Text.Trim(), dp, out dAmt, IsFieldRequired);

            if (errMsg != "")
            {
                this.Error = errMsg;
                return;
            }
            SetValueNoUpdate(dAmt);
        }

        #endregion ValidateAndSet

        #region does Nothing

        protected override bool ControlPanelAdjusted()
        {
            this.panControl.Height = this.textbox.Height;
            return true;
        }

        public override bool FldIsBlank()
        {
            return false;
        }

        #endregion does Nothing

        #region public access

        public void Set(decimal val)
        {
            this.isInEditMode = false;
            // Counts decimals from the value formatted to 4 places, so a set value keeps up to 4
            // significant decimals; abs drops any sign.
            this.FindEnteredDP(val.abs().qtyEdStr(4));
            SetValue(val);
        }

        public decimal Get()
        {
            this.ValidateAndReadValue();
            return (decimal) GetValue();
        }

        #endregion public access

        #region UI events

        /// <summary>
        /// Keeps EnteredDp current before listeners react to the change.
        /// </summary>
        private void textbox_TextChanged(object sender, EventArgs e)
        {
            this.FindEnteredDP(this.textbox.Text);
            this.ValueChanged();
        }

        private void textbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool Dcb = UIUtils.HasDecimalPointInTextField(this.textbox);
            if (e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == '/' || e.KeyChar == '*')
            {
                e.Handled = true;
                decimal val;
                if (decimal.TryParse(this.textbox.Text.Trim(), out val) && val != 0)
                {
                    frmCalc dlg = new frmCalc(e.KeyChar, val);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Set(dlg.result_answer.abs());
                        this.ValueChanged();
                        this.textbox.Select(this.textbox.Text.Length, 0);
                    }
                }
            }
            //we dont have to worry about numbers because they are not handled
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
                e.Handled = true;
            else if (e.KeyChar == '.' && Dcb)
                e.Handled = true;
        }

        /// <summary>
        /// Counts the digits after the first '.', ignoring trailing zeros: "1.2500" gives 2, while
        /// "3" and "3.000" give 0.
        /// </summary>
        private void FindEnteredDP(string txt)
        {
            if (txt.IndexOf('.') == -1)
            {
                this.EnteredDp = 0;
                return;
            }
            txt = txt.Substring(txt.IndexOf('.') + 1);
            txt = txt.TrimEnd('0');
            this.EnteredDp = txt.Length;
        }

        /// <summary>
        /// Recounted on leaving, so the next display uses the final text.
        /// </summary>
        private void textbox_Leave(object sender, EventArgs e)
        {
            this.FindEnteredDP(this.textbox.Text);
        }

        /// <summary>
        /// Returns the raw text, neither validated nor parsed.
        /// </summary>
        public string EnteredValue()
        {
            return this.textbox.Text;
        }

        #endregion UI events
    }
}
