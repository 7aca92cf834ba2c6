/*
 * Edits a decimal money amount in a single text box, formatted one way for display and another for
 * editing. Validation parses the trimmed text with the company's currency digits and stores the
 * result only when no error message comes back. Keystrokes are limited to digits, backspace and
 * one decimal point. An arithmetic operator key opens a calculator seeded with the current amount.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Forms.Other;
using Gartevex.UI.other;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Engine.Fields
{
    public partial class AqUAmt : BaseField
    {
        public AqUAmt()
        {
            InitializeComponent();
        }

        protected override void FldSetDefaultValue()
        {
            SetValue(0m);
        }

        /// <summary>
        /// Empties the text as well as zeroing the value, so a cleared field shows nothing.
        /// </summary>
        public override void Clear()
        {
            this.SetValue(0m);
            this.textbox.Text = "";
        }

        public override void SelectAll()
        {
            this.textbox.SelectAll();
        }

        protected override void ShowDisplayValue()
        {
            this.textbox.Text = ((decimal) GetValue()).uAmt();
        }

        protected override void ShowEditValue()
        {
            this.textbox.Text = ((decimal) GetValue()).aAmt();
        }

        #region ValidateAndSet

        protected override void FldValidateAndReadValue()
        {
            decimal dAmt;

            string errMsg = Util.ValidateAmount(this.textbox.Text.Trim(), GARTEVEX.Core.OLHelper.Company.info.currencyDigits, out dAmt,
                                                IsFieldRequired);

            // A non-empty message marks the field in error and keeps the amount stored before.
            if (errMsg != "")
            {
                Error = errMsg;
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

        /// <summary>
        /// Zero is a real amount here, so the field never counts as blank.
        /// </summary>
        public override bool FldIsBlank()
        {
            return false;
        }

        #endregion does Nothing

        #region public access

        public void Set(decimal val)
        {
            this.isInEditMode = false;
            this.SetValue(val);
        }

        public decimal Get()
        {
            this.ValidateAndReadValue();
            return (decimal) GetValue();
        }

        #endregion public access

        #region UI events

        private void textbox_TextChanged(object sender, EventArgs e)
        {
            this.ValueChanged();
        }

        private void textbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Checked before the key is applied, so it reflects the text as it stands.
            bool Dcb = UIUtils.HasDecimalPointInTextField(this.textbox);
            if (e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == '/' || e.KeyChar == '*')
            {
                e.Handled = true;
                decimal val;
                // The calculator opens only when the text parses to a non-zero amount. Its result
                // is stored as an absolute value, and the caret then moves to the end.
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

        #endregion UI events
    }
}
