/*
 * A read-only text field on BaseField that shows its string value in a bold blue label. SetValue
 * stores the value and ShowDisplayValue copies it into the label, and edit mode shows the same
 * text, since nothing is ever read back from the control.
 */
using System;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Engine.Fields
{
    public partial class AqLabel : BaseField
    {
        public AqLabel()
        {
            InitializeComponent();
            // The label takes no input, so tabbing skips this field.
            this.TabStop = false;
        }

        protected override void FldSetDefaultValue()
        {
            SetValue("");
        }        

        protected override void ShowDisplayValue()
        {
            vallabel.Text = (string)GetValue();
        }

        protected override void ShowEditValue()
        {
            ShowDisplayValue();
        }

        protected override void FldValidateAndReadValue()
        {
            return;
        }
            
        protected override bool ControlPanelAdjusted()
        {
            // The panel ends at the label's bottom edge, which is 4 + 15 = 19 with the designer's
            // Top and Height.
            panControl.Height = vallabel.Height + vallabel.Top;            
            return true;
        }            

        public override bool FldIsBlank()
        {
            return ((string)GetValue() == "");
        }

        public void Set(String val)
        {
            SetValue(val);
        }

        public String Get()
        {
            ValidateAndReadValue();
            return (string)GetValue();
        }        
    }
}
