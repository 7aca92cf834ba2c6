/*
 * Lets the user split a bill over the default payment method and each alternative method, with one
 * ucPosPymtSplit row per method in panPymt. The constructor builds the rows and fills in any
 * amounts already in the given payments list, and SetValues shows them. CanAcceptData blocks OK
 * until no row reports an error and the row amounts equal the bill total. ReadData then collects
 * the non-zero rows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.Common;
using System.Windows.Forms;

using Gartevex.Core.Common;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Panels;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.Core.OLHelper;
using GARTEVEX.Core.Common;

namespace Gartevex.POS
{
    public class frmPOSMultPay : af
    {
        public List<VouPayments> payments;
        private decimal totalAmount;
        public frmPOSMultPay(List<VouPayments> payments, decimal totalAmount)
        {
            int index = 0;
            // Stored before the rows are built, because GetAmount reads payments.
            this.payments = payments;
            this.totalAmount = totalAmount;
            InitializeComponent();

            // The default method is row 1 and the only one built with true. Alternatives are
            // numbered from 2, so with two alternatives the rows are numbered 1, 2, 3 with
            // TabIndex 0, 1, 2.
            var dPmt = new ucPosPymtSplit(CompSettingManager.settings.posDefPayment, true, GetAmount(CompSettingManager.settings.posDefPayment), 1);
            dPmt.TabIndex = index++;
            panPymt.Controls.Add(dPmt);

            int i = 2;
            foreach (var p in CompSettingManager.settings.posAltPayments)
            {
                var pmt = new ucPosPymtSplit(p, false, GetAmount(p), i++);
                pmt.TabIndex = index++;
                panPymt.Controls.Add(pmt);
            }


            
        }

        /// <summary>
        /// The rows show their amounts once the dialog's fields have their defaults.
        /// </summary>
        protected override void SetValues()
        {
            foreach (Control c in panPymt.Controls)
                if (c is ucPosPymtSplit) ((ucPosPymtSplit)c).ShowAmount();
        }

        /// <summary>
        /// The amounts must add up to the bill total.
        /// </summary>
        public override bool CanAcceptData()
        {
            decimal total = 0;
            foreach (Control c in panPymt.Controls)
            {
                ucPosPymtSplit row = c as ucPosPymtSplit;
                if (row == null) continue;
                if (row.HasError) return false;
                total += row.Amount;
            }
            // Exact decimal comparison: rows of 60 and 40 against a bill of 100 pass, while 60 and
            // 30 show a message giving 90 against 100.
            if (total != totalAmount)
            {
                Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_str", "Payments add up to " + total.aAmt() + ", the bill is " + totalAmount.aAmt() + ".");
                return false;
            }
            return true;
        }

        /// <summary>
        /// payments becomes a new list of the methods that take a part of the bill, in row order;
        /// the caller's list is left as it was.
        /// </summary>
        public override void ReadData()
        {
            payments = new List<VouPayments>();
            foreach (Control c in panPymt.Controls)
            {
                ucPosPymtSplit row = c as ucPosPymtSplit;
                // Rows left at zero are dropped, so a split of 100 and 0 yields one entry.
                if (row != null && row.Amount != 0)
                    payments.Add(new VouPayments { pymt = row.pymt, amount = row.Amount });
            }
        }

        /// <summary>
        /// Returns the amount of the first entry whose pymt is == to the method, or 0 when none
        /// matches, so a method not yet paid starts at zero.
        /// </summary>
        private decimal GetAmount(posPaymentMethod method)
        {
            foreach (var v in payments)
            {
                if (method == v.pymt)
                {
                    return v.amount;
                }
            }
            return 0;
        }

        private System.ComponentModel.IContainer components = null;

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
            this.panPymt = new Gartevex.LorroVik.Engine.Panels.pVertStack();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(497, 422);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panPymt);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(402, 414);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(410, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 351);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(410, 359);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // panPymt
            // 
            this.panPymt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panPymt.AutoScroll = true;
            this.panPymt.BackColor = System.Drawing.Color.Transparent;
            this.panPymt.Location = new System.Drawing.Point(7, 53);
            this.panPymt.Name = "panPymt";
            this.panPymt.Size = new System.Drawing.Size(387, 355);
            this.panPymt.TabIndex = 0;
            // 
            // frmPOSMultPay
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 461);
            this.ControlBox = false;
            this.Name = "frmPOSMultPay";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.Panels.pVertStack panPymt;

    }
}
