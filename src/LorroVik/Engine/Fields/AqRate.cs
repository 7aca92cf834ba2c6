/*
 * Field for a decimal rate typed as text. Validation parses the text with Util.ValidateAmount and
 * stores the result, display formats the value with aRate, and keystrokes are limited to digits,
 * one decimal point and backspace. Typing +, -, / or * opens a calculator seeded with the current
 * value, and its answer is stored as an absolute value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Gartevex;
using Gartevex.UI.other;
using Gartevex.LorroVik.Forms.Other;

using Gartevex.LorroVik.Engine.Controls;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;

namespace Gartevex.LorroVik.Engine.Fields
{
    public partial class AqRate : BaseField
    {
        public AqRate() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The default value is a zero rate.
        /// </summary>
        protected override void FldSetDefaultValue()
        {
            SetValue((decimal)0);
        }

        public override void Clear()
        {
            SetValue((decimal)0);
            textbox.Text = "";
        }

        public override void SelectAll()
        {
            textbox.SelectAll();
        }

        #region Show value...
        protected override void ShowDisplayValue()
        {
            textbox.Text = ((decimal)GetValue()).aRate();
        }

        protected override void ShowEditValue()
        {
            textbox.Text = ((decimal)GetValue()).aRate();
        }
        #endregion

        #region Validation and Parsing

        /// <summary>
        /// On a parse error only Error is set and the previous value stays stored; a valid amount
        /// is stored with SetValueNoUpdate.
        /// </summary>
        protected override void FldValidateAndReadValue()
        {
            decimal amt;
            string err = Util.ValidateAmount(textbox.Text.Trim(), 4, out amt, IsFieldRequired);
            if (err != "")
            {
                this.Error = err;
                return;
            }
            SetValueNoUpdate(amt);
        }

        #endregion

        protected override bool ControlPanelAdjusted()
        {
            panControl.Height = textbox.Height;
            return true;
        }

        /// <summary>
        /// A rate is never reported blank, even with empty text.
        /// </summary>
        public override bool FldIsBlank()
        {
            return false;
        }

        public void Set(decimal val)
        {
            // isInEditMode is lowered before storing and is not restored here.
            isInEditMode = false;
            SetValue(val);
        }

        public decimal Get()
        {
            // Validation runs first so the returned value follows the current text.
            ValidateAndReadValue();
            return (decimal)GetValue();
        }


        #region Events

        private void textbox_TextChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        private void textbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Whether the text already has a decimal point; used only to reject a second '.'.
            bool hasDp = Gartevex.UI.other.UIUtils.HasDecimalPointInTextField(textbox);
            if ((e.KeyChar == '+') || (e.KeyChar == '-') || (e.KeyChar == '/') || (e.KeyChar == '*'))
            {
                e.Handled = true;

                decimal cur_val;
                // The calculator opens only when the text parses to a nonzero number; empty, zero
                // or unparsable text swallows the operator and nothing opens. For example, "12.5"
                // followed by '*' opens the calculator with '*' and 12.5.
                if(decimal.TryParse( textbox.Text.Trim(), out cur_val)
                    && (cur_val != 0))
                {
                    frmCalc frm = new frmCalc(e.KeyChar, cur_val);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Storing the absolute value keeps the rate non-negative; the caret then
                        // moves to the end of the text.
                        Set( frm.result_answer.abs());
                        ValueChanged();
                        textbox.Select(textbox.Text.Length, 0);
                    }
                }

            }
            else
            {
                // Character 8 is backspace; any other key outside the digits and '.' is dropped,
                // and a second '.' is dropped as well.
                if (((e.KeyChar < '0') || (e.KeyChar > '9'))
                     && (e.KeyChar != 8) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
                else if (e.KeyChar == '.' && hasDp != false)
                {
                    e.Handled = true;
                }
            }
        }

        #endregion
    }
}
