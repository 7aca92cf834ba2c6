/*
 * An integer field on a single textbox that shows the stored int as plain text in both display and
 * edit modes. FldValidateAndReadValue turns blank text into 0 and otherwise accepts only what
 * int.TryParse accepts, and Get runs that check before returning.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace Gartevex.LorroVik.Engine.Fields
{
    public class AqInteger : BaseField
    {
        private IContainer components;
        private Controls.acTextBox textbox;

        public AqInteger()
        {
            InitializeComponent();
        }

        protected override void FldSetDefaultValue()
        {
            this.SetValue(0);
        }

        public override void SelectAll()
        {
            textbox.SelectAll();
        }

        protected override void ShowDisplayValue()
        {
            textbox.Text = ((int)GetValue()).ToString();
        }

        protected override void ShowEditValue()
        {
            this.ShowDisplayValue();
        }

        protected override void FldValidateAndReadValue()
        {
            // Blank or all-space text stores 0 without an error.
            if (textbox.Text.Trim()=="")
            {
                this.SetValueNoUpdate(0);
                return;
            }
            int x;
            // The trimmed text is parsed: " 42 " gives 42, while "1.5", "abc" or "3000000000"
            // (beyond int range) fail, set Error and keep the previous value.
            if (int.TryParse(textbox.Text.Trim(), out x))
            {
                this.SetValueNoUpdate(x);
                return;
            }
            
            this.Error = "Invalid Number";
        }

        protected override bool ControlPanelAdjusted()
        {
            panControl.Height = textbox.Height;
            return true;
        }

        /// <summary>
        /// Reports not blank for every value, including 0.
        /// </summary>
        public override bool FldIsBlank()
        {
            return false;
        }

        public void Set(int val)
        {
            this.SetValue(val);
        }

        /// <summary>
        /// Validates the text first; if it is invalid, the previously stored int is returned.
        /// </summary>
        public int Get()
        {
            this.ValidateAndReadValue();
            return (int)GetValue();
        }

        void textbox_TextChanged(object sender, EventArgs e)
        {
            this.ValueChanged();
        }
        public TextBox GetControl()
        {
            return textbox;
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
            // 
            // AqInteger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AqInteger";
            this.panControl.ResumeLayout(false);
            this.panControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
