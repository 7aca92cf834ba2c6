/*
 * A boolean field backed by a single checkbox whose caption comes from a string id.
 * ShowDisplayValue and FldValidateAndReadValue keep the stored value and the checkbox in step. The
 * dump methods skip the stored value and read or write the checkbox directly as a one-letter
 * string.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Fields
{
    public class AqCheckBox : BaseField
    {
        IContainer components = null;
        private Controls.acCheckBox checkbox;

        public AqCheckBox()
        {
            ControlHasText = true;
            InitializeComponent();
        }

        protected override void FldSetDefaultValue()
        {
            this.SetValue(false);
        }

        /// <summary>
        /// The caption is driven by the string id, and UpdateText refreshes the visible text after
        /// the id changes.
        /// </summary>
        protected override void SetControlStrId(string strid)
        {
            checkbox.aqStrID = strid;
            checkbox.UpdateText();
        }

        protected override void ShowDisplayValue()
        {
            checkbox.Checked=(bool)GetValue();
        }

        protected override void ShowEditValue()
        {
            this.ShowDisplayValue();
        }

        protected override void FldValidateAndReadValue()
        {
            this.SetValueNoUpdate(checkbox.Checked);
        }

        protected override bool ControlPanelAdjusted()
        {
            // Uses Bottom rather than Height, so the checkbox's top offset within the panel is
            // counted.
            panControl.Height = checkbox.Bottom;
            return true;
        }

        public override bool FldIsBlank()
        {
            return false;
        }

        public void Set(bool val)
        {
            this.SetValue(val);
        }

        /// <summary>
        /// Returns the stored value without reading the checkbox first, so Toggle flips the last
        /// stored value.
        /// </summary>
        public bool Get()
        {
            return (bool)GetValue();
        }

        public void Toggle()
        {
            Set(!Get());
        }
        void checkbox_CheckedChanged(object sender, EventArgs e)
        {
            this.ValueChanged();
        }

        public override string GetDumpVal()
        {
            if (!checkbox.Checked)
                return "n";
            else
                return "y";
        }

        public override void SetDumpVal(string val)
        {
            // Only y, Y, t, T and 1 mean checked; any other string, including empty or null,
            // unchecks the box.
            checkbox.Checked = val == "y" || val == "Y" || val == "t" || val == "T" || val == "1";
            this.ValueChanged();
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
            this.checkbox = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.checkbox);
            // 
            // checkbox
            // 
            this.checkbox.aqStrID = null;
            this.checkbox.AutoSize = true;
            this.checkbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkbox.Location = new System.Drawing.Point(0, 0);
            this.checkbox.Margin = new System.Windows.Forms.Padding(0);
            this.checkbox.Name = "checkbox";
            this.checkbox.Size = new System.Drawing.Size(98, 19);
            this.checkbox.TabIndex = 0;
            this.checkbox.Text = "acCheckBox1";
            this.checkbox.UseVisualStyleBackColor = true;
            this.checkbox.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            // 
            // AqCheckBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AqCheckBox";
            this.panControl.ResumeLayout(false);
            this.panControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
