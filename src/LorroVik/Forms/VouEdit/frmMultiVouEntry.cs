/*
 * Dialog that edits one multVouEntry in place. SetValues copies the entry's date and amount into
 * the two fields. ReadData writes the field values back into the same object the caller passed in,
 * which stays reachable as result_entry once the dialog closes.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Database;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public class frmMultiVouEntry : af
    {
        IContainer components = null;
        AqDate fldDate;
        AqUAmt fldAmount;
        public multVouEntry result_entry;

        public frmMultiVouEntry(multVouEntry entry)
        {
            result_entry = entry;

            InitializeComponent();
            // The date field's reference date is the current date from the user configuration. It
            // can only be set after InitializeComponent has created the field.
            fldDate.ReferanceDate = GARTEVEX.Core.OLHelper.UserConfigManager.config.CurDate;
        }

        protected override void SetValues()
        {
            fldDate.Set(result_entry.dt);
            // A zero amount clears the field instead of showing 0, so a fresh entry opens with an
            // empty amount box.
            if (result_entry.amt == 0)
                fldAmount.Clear();
            else
                fldAmount.Set(result_entry.amt);
        }

        public override void ReadData()
        {
            result_entry.dt = fldDate.Get();
            result_entry.amt = fldAmount.Get();
        }

        public override bool ValidateValues()
        {
            if (fldAmount.Get() == 0)
            {
                fldAmount.Error = Gartevex.Core.Common.StrTable.GetString("e_amt_no_zero");
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fldDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.fldAmount = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(392, 133);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldAmount);
            this.panCtrls.Controls.Add(this.fldDate);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(297, 125);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(305, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 62);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(305, 70);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldDate
            // 
            this.fldDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldDate.aqStrID = "t_date";
            this.fldDate.BackColor = System.Drawing.Color.Transparent;
            this.fldDate.Error = "";
            this.fldDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDate.IsFieldRequired = true;
            this.fldDate.LableAlignID = "1";
            this.fldDate.Location = new System.Drawing.Point(15, 22);
            this.fldDate.Margin = new System.Windows.Forms.Padding(1);
            this.fldDate.Name = "fldDate";
            this.fldDate.Size = new System.Drawing.Size(173, 31);
            this.fldDate.TabIndex = 1;
            // 
            // fldAmount
            // 
            this.fldAmount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldAmount.aqStrID = "t_amt";
            this.fldAmount.BackColor = System.Drawing.Color.Transparent;
            this.fldAmount.Error = "";
            this.fldAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAmount.IsFieldRequired = true;
            this.fldAmount.LableAlignID = "1";
            this.fldAmount.Location = new System.Drawing.Point(15, 55);
            this.fldAmount.Margin = new System.Windows.Forms.Padding(1);
            this.fldAmount.Name = "fldAmount";
            this.fldAmount.Size = new System.Drawing.Size(185, 31);
            this.fldAmount.TabIndex = 3;
            // 
            // aqButtons
            // 
            this.aqButtons = "b_ok|b_cancel";
            // 
            // frmMultiVouEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 172);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmMultiVouEntry";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
