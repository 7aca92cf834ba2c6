/*
 * Dialog that edits the debit and credit interest rates kept in the company settings for one
 * account. SetValues loads both rates for that account into the two amount fields. ReadData writes
 * the field values back with the matching setters, so the form's edits reach the settings only
 * through ReadData.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic.UI
{
    public class frmBalSlabIntRate : Gartevex.LorroVik.Engine.Forms.af
    {
        /// <summary>
        /// Account whose two rates are read and written; fixed at construction.
        /// </summary>
        private System.Guid accId;
        private System.ComponentModel.IContainer components = null;
        private AqUAmt fldCrIntRate;
        private AqUAmt fldDrIntRate;

        public frmBalSlabIntRate(System.Guid accId)
        {
            this.accId = accId;
            this.InitializeComponent();
        }
        protected override void SetValues()
        {
            fldDrIntRate.Set(CompSettingManager.settings.GetDrIntRate(accId));
            fldCrIntRate.Set(CompSettingManager.settings.GetCrIntRate(accId));
        }

        public override void ReadData()
        {
            CompSettingManager.settings.SetDrIntRate(accId, fldDrIntRate.Get());
            CompSettingManager.settings.SetCrIntRate(accId, fldCrIntRate.Get());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fldDrIntRate = new AqUAmt();
            this.fldCrIntRate = new AqUAmt();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(399, 173);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldCrIntRate);
            this.panCtrls.Controls.Add(this.fldDrIntRate);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(304, 165);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(312, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 165);
            // 
            // fldDrIntRate
            // 
            this.fldDrIntRate.aqStrID = "t_dr_int_rate";
            this.fldDrIntRate.BackColor = System.Drawing.Color.Transparent;
            this.fldDrIntRate.Error = "";
            this.fldDrIntRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDrIntRate.LableAlignID = "1";
            this.fldDrIntRate.Location = new System.Drawing.Point(23, 15);
            this.fldDrIntRate.Margin = new System.Windows.Forms.Padding(0);
            this.fldDrIntRate.Name = "fldDrIntRate";
            this.fldDrIntRate.Size = new System.Drawing.Size(255, 31);
            this.fldDrIntRate.TabIndex = 0;
            // 
            // fldCrIntRate
            // 
            this.fldCrIntRate.aqStrID = "t_cr_int_rate";
            this.fldCrIntRate.BackColor = System.Drawing.Color.Transparent;
            this.fldCrIntRate.Error = "";
            this.fldCrIntRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCrIntRate.LableAlignID = "1";
            this.fldCrIntRate.Location = new System.Drawing.Point(23, 46);
            this.fldCrIntRate.Margin = new System.Windows.Forms.Padding(0);
            this.fldCrIntRate.Name = "fldCrIntRate";
            this.fldCrIntRate.Size = new System.Drawing.Size(255, 31);
            this.fldCrIntRate.TabIndex = 0;
            // 
            // frmBalSlabIntRate
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(399, 212);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmBalSlabIntRate";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
