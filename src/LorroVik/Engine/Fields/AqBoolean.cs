/*
 * A yes/no field drawn as two checkboxes that act as a radio pair, so one of them stays checked
 * after any user click. The stored value is chkYes.Checked: ShowDisplayValue writes it into both
 * boxes, and FldValidateAndReadValue reads it back from chkYes alone.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;

namespace Gartevex.LorroVik.Engine.Fields
{
    public class AqBoolean : BaseField
    {
        /// <summary>
        /// Re-entrancy guard. Each handler sets the other box's Checked, which raises that box's
        /// handler, and this flag makes the nested call return at once.
        /// </summary>
        bool CheckingCtrl = false;
        private IContainer components;
        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkYes;
        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkNo;

        public AqBoolean()
        {
            InitializeComponent();
        }

        protected override void FldSetDefaultValue()
        {
            this.SetValue(false);
        }

        protected override void ShowDisplayValue()
        {
            chkYes.Checked = (bool)GetValue();
            chkNo.Checked = !(bool)GetValue();
        }

        protected override void ShowEditValue()
        {
            this.ShowDisplayValue();
        }

        protected override void FldValidateAndReadValue()
        {
            this.SetValueNoUpdate(chkYes.Checked);
        }

        protected override bool ControlPanelAdjusted()
        {
            panControl.Height = chkYes.Height;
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
        /// Validates first, so the result reflects the boxes rather than a stale stored value.
        /// </summary>
        public bool Get()
        {
            this.ValidateAndReadValue();
            return (bool)GetValue();
        }

        private void chkYes_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckingCtrl)
                return;
            CheckingCtrl = true;
            // Checking this box clears the other one, and unchecking it checks it again. A click
            // on the box that is already checked therefore leaves the state unchanged but still
            // raises ValueChanged.
            if (chkYes.Checked)
                chkNo.Checked = false;
            else
                chkYes.Checked = true;
            CheckingCtrl = false;
            this.ValueChanged();
        }

        /// <summary>
        /// Mirror of chkYes_CheckedChanged with the roles of the two boxes swapped.
        /// </summary>
        private void chkNo_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckingCtrl)
                return;
            CheckingCtrl = true;
            if (chkNo.Checked)
                chkYes.Checked = false;
            else
                chkNo.Checked = true;
            CheckingCtrl = false;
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
            this.chkYes = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.chkNo = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.chkNo);
            this.panControl.Controls.Add(this.chkYes);
            this.panControl.Size = new System.Drawing.Size(239, 23);
            // 
            // chkYes
            // 
            this.chkYes.aqStrID = "t_yes";
            this.chkYes.AutoSize = true;
            this.chkYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkYes.Location = new System.Drawing.Point(0, 0);
            this.chkYes.Name = "chkYes";
            this.chkYes.Size = new System.Drawing.Size(41, 17);
            this.chkYes.TabIndex = 0;
            this.chkYes.Text = "Yes";
            this.chkYes.UseVisualStyleBackColor = true;
            this.chkYes.CheckedChanged += new System.EventHandler(this.chkYes_CheckedChanged);
            // 
            // chkNo
            // 
            this.chkNo.aqStrID = "t_no";
            this.chkNo.AutoSize = true;
            this.chkNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkNo.Location = new System.Drawing.Point(69, 2);
            this.chkNo.Name = "chkNo";
            this.chkNo.Size = new System.Drawing.Size(37, 17);
            this.chkNo.TabIndex = 0;
            this.chkNo.Text = "No";
            this.chkNo.UseVisualStyleBackColor = true;
            this.chkNo.CheckedChanged += new System.EventHandler(this.chkNo_CheckedChanged);
            // 
            // AqBoolean
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AqBoolean";
            this.Size = new System.Drawing.Size(301, 24);
            this.panControl.ResumeLayout(false);
            this.panControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
