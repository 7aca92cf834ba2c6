/*
 * Integer field with minus and plus buttons that step the value by one and show it in a label,
 * keeping it within MinVal..MaxVal. Set, the default value and both button clicks pass their
 * values through ValidateValue before storing them.
 */
using System;

using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Fields
{
    public partial class AqIncDec : BaseField
    {
        public AqIncDec()
        {
            InitializeComponent();
        }
        int _minval = 1;
        int _maxval = 10;

        [System.ComponentModel.DefaultValue(1)]
        public int MinVal
        {
            set { _minval = value; }
            get { return _minval; }
        }
        [System.ComponentModel.DefaultValue(10)]
        public int MaxVal
        {
            set { _maxval = value; }
            get { return _maxval; }
        }
        /// <summary>
        /// Clamps the value into the range: with the defaults 1 and 10, 0 becomes 1 and 11 becomes
        /// 10.
        /// </summary>
        int ValidateValue(int val)
        {
            if (val < this.MinVal) val = this.MinVal;
            if (val > this.MaxVal) val = this.MaxVal;
            return val;
        }
        /// <summary>
        /// 0 is clamped like any other value, so with the default range the field starts at 1.
        /// </summary>
        protected override void FldSetDefaultValue()
        {
            this.SetValue(ValidateValue(0));
        }
        protected override void ShowDisplayValue()
        {
            this.lblVal.Text = ((int)this.GetValue()).ToString();
        }
        protected override void ShowEditValue()
        {
            this.ShowDisplayValue();
        }
        protected override bool ControlPanelAdjusted()
        {
            this.panControl.Height = cmdMinus.Height + 2;
            return true;
        }
        /// <summary>
        /// Always reports a value, so a required IncDec never gets the blank-field error.
        /// </summary>
        public override bool FldIsBlank()
        {
            return false;
        }
        public void Set(int val)
        {
            this.SetValue(ValidateValue(val));
        }
        public int Get()
        {
            this.ValidateAndReadValue();
            return (int)this.GetValue();
        }

        /// <summary>
        /// At MinVal the decrement is clamped back to the same value, yet ValueChanged is still
        /// raised.
        /// </summary>
        private void cmdMinus_Click(object sender, EventArgs e)
        {
            int val = (int)this.GetValue();
            val--;
            this.SetValue(ValidateValue(val));
            this.ValueChanged();
        }

        private void cmdPlus_Click(object sender, EventArgs e)
        {
            int val = (int)this.GetValue();
            val++;
            this.SetValue(ValidateValue(val));
            this.ValueChanged();
        }
    }
}
