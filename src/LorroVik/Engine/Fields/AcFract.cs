/*
 * A decimal input field on BaseField that shows its amount in one textbox and uses dp decimal
 * places. ShowDisplayValue and ShowEditValue format the stored value into the box.
 * FldValidateAndReadValue stores the box text only when Util.ValidateAmount accepts it. Keystrokes
 * are limited to digits, backspace and one decimal point, and the four arithmetic keys open a
 * calculator seeded with the current amount.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Engine.Fields
{
    public class AcFract : BaseField
    {
        /// <summary>
        /// Decimal places passed to both formatters and to validation; the constructor sets 4.
        /// </summary>
        public int dp;
        IContainer components = null;
        private Controls.acTextBox textbox;

        public AcFract()
        {            
            InitializeComponent();
            dp = 4;
        }

        public void SetDp(int dp)
        {
            this.dp = dp;
            // Redisplays only while the field lacks focus, so text the user is typing is not
            // reformatted under them.
            if (!HasFocus)
                this.DisplayValue();
        }

        protected override void FldSetDefaultValue()
        {
            this.SetValue(0.0m);
        }

        public override void SelectAll()
        {
            textbox.SelectAll();
        }

        protected override void ShowDisplayValue()
        {
            textbox.Text = ((decimal)GetValue()).uQty(dp);
        }

        protected override void ShowEditValue()
        {
            textbox.Text = ((decimal)GetValue()).qtyEdStr(dp);
        }

        protected override void FldValidateAndReadValue()
        {
            decimal v;
            // ValidateAmount returns an empty string on success and a message otherwise, with the
            // parsed amount in v; on error the stored value is left as it was.
            string e = Util.ValidateAmount(textbox.Text.Trim(), dp, out v, this.IsFieldRequired);
            if (e != "")
            {
                this.Error = e;
                return;
            }
            this.SetValueNoUpdate(v);
        }

        protected override bool ControlPanelAdjusted()
        {
            panControl.Height = textbox.Height;
            return true;
        }

        public override bool FldIsBlank()
        {
            return false;
        }

        /// <summary>
        /// Clears the base edit-mode flag before storing, so the new value goes in with the field
        /// out of edit mode.
        /// </summary>
        public void Set(decimal val)
        {
            this.isInEditMode = false;
            this.SetValue(val);
        }

        /// <summary>
        /// Validates the typed text first, so it returns the amount in the box if that text is
        /// valid, and otherwise the last stored amount.
        /// </summary>
        public decimal Get()
        {
            this.ValidateAndReadValue();
            return (decimal)GetValue();
        }

        void textbox_TextChanged(object sender, EventArgs e)
        {
            this.ValueChanged();
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, a key is rejected when it is not a digit,
        /// backspace (8) or '.', or when it is '.' and the text already holds one. With "12.5" in
        /// the box, '7' passes and '.' is swallowed.
        /// </summary>
        private void textbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool isDotInTxt = UIUtils.HasDecimalPointInTextField(textbox);
            // Arithmetic keys never reach the box. They open the calculator only when the text
            // parses to a nonzero decimal, and the absolute value of its answer is stored, so a
            // result of -8 becomes 8.
            if (e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == '/' || e.KeyChar == '*')
            {
                e.Handled = true;
                decimal num;
                if (decimal.TryParse(textbox.Text.Trim(), out num) && num != 0)
                {
                    Gartevex.LorroVik.Forms.Other.frmCalc calc = new Gartevex.LorroVik.Forms.Other.frmCalc(e.KeyChar, num);
                    if (calc.ShowDialog() == DialogResult.OK)
                    {
                        this.Set(calc.result_answer.abs());
                        this.ValueChanged();
                        textbox.Select(textbox.Text.Length, 0);
                    }
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.' || e.KeyChar == '.' && isDotInTxt == true)
                e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textbox = new Gartevex.LorroVik.Engine.Controls.acTextBox();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.textbox);
            // 
            // textbox
            // 
            this.textbox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textbox.Location = new System.Drawing.Point(0, 0);
            this.textbox.Name = "textbox";
            this.textbox.Size = new System.Drawing.Size(170, 20);
            this.textbox.TabIndex = 2;
            this.textbox.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            this.textbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_KeyPress);
            // 
            // AcFract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AcFract";
            this.panControl.ResumeLayout(false);
            this.panControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
