/*
 * Dialog for adding one tax line to a voucher. Its account list offers only accounts under the
 * duties-and-taxes group that the taxes passed to the constructor do not already use. ReadData
 * copies the chosen account, rate and amount into the public result fields for the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;


namespace Gartevex.LorroVik.Forms.VouEdit
{
	public class frmAddTax : Gartevex.LorroVik.Engine.Forms.af
	{
		private System.ComponentModel.IContainer components;
		public Guid result_acc;
		public decimal result_amt;
		public decimal result_rate;

        private LorroVik.Engine.Fields.AqObjList fldTaxAcc;
        private LorroVik.Engine.Fields.AqUAmt fldAmount;
        private LorroVik.Engine.Fields.AqUAmt fldRate;

		public override bool ValidateValues()
		{
			if (fldAmount.Get() == 0)
			{
				fldAmount.Error = Gartevex.Core.Common.StrTable.GetString("e_amt_no_zero");
			}
			return true;
		}

		public frmAddTax(List<TaxEntry> taxes)
		{
			// This set becomes the selection criteria's id set, and the account list offers only
			// the ids it holds.
			HashSet<Guid> ids = new HashSet<Guid>();
			InitializeComponent();
			// This must come after InitializeComponent, because fldTaxAcc is created there.
			this.fldTaxAcc.sc = new SelectionCriteria(scType.obj_hash);
			this.fldTaxAcc.sc.idHash = ids;
			List<Guid> dutyAccList = OLManager.Accounts.GetAccountsUnder(GroupList.PDG_DUTIES_TAXES);
			foreach (Guid accId in dutyAccList)
			{
				this.fldTaxAcc.sc.idHash.Add(accId);
			}
			// For example, if the group holds accounts A, B and C and an existing tax uses B, the
			// list offers only A and C.
			foreach (TaxEntry tax in taxes)
			{
				if (this.fldTaxAcc.sc.idHash.Contains(tax.accInfo.id))
					this.fldTaxAcc.sc.idHash.Remove(tax.accInfo.id);
			}
		}
		
		public override void ReadData()
		{
			// The result fields are set only here, so they hold meaningful values only after
			// ReadData has run.
			result_acc = fldTaxAcc.Get();
			result_rate = fldRate.Get();
			result_amt = fldAmount.Get();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.fldTaxAcc = new Gartevex.LorroVik.Engine.Fields.AqObjList();
			this.fldAmount = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
			this.fldRate = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(428, 351);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.fldRate);
			this.panCtrls.Controls.Add(this.fldAmount);
			this.panCtrls.Controls.Add(this.fldTaxAcc);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(333, 343);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(341, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 343);
			// 
			// fldTaxAcc
			// 
			this.fldTaxAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldTaxAcc.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
			this.fldTaxAcc.aqStrID = "t_tax_acc";
			this.fldTaxAcc.BackColor = System.Drawing.Color.Transparent;
			this.fldTaxAcc.DataSource = "account";
			this.fldTaxAcc.Error = "";
			this.fldTaxAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldTaxAcc.IsFieldRequired = true;
			this.fldTaxAcc.LableAlignID = null;
			this.fldTaxAcc.Location = new System.Drawing.Point(5, 5);
			this.fldTaxAcc.Margin = new System.Windows.Forms.Padding(0);
			this.fldTaxAcc.Name = "fldTaxAcc";
			this.fldTaxAcc.Size = new System.Drawing.Size(323, 262);
			this.fldTaxAcc.TabIndex = 0;
			// 
			// fldAmount
			// 
			this.fldAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldAmount.aqStrID = "t_amt";
			this.fldAmount.BackColor = System.Drawing.Color.Transparent;
			this.fldAmount.Error = "";
			this.fldAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldAmount.IsFieldRequired = true;
			this.fldAmount.LableAlignID = "1";
			this.fldAmount.Location = new System.Drawing.Point(9, 299);
			this.fldAmount.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.fldAmount.Name = "fldAmount";
			this.fldAmount.Size = new System.Drawing.Size(318, 31);
			this.fldAmount.TabIndex = 3;
			// 
			// fldRate
			// 
			this.fldRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldRate.aqStrID = "t_rate";
			this.fldRate.BackColor = System.Drawing.Color.Transparent;
			this.fldRate.Error = "";
			this.fldRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldRate.IsFieldRequired = true;
			this.fldRate.LableAlignID = "1";
			this.fldRate.Location = new System.Drawing.Point(9, 266);
			this.fldRate.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.fldRate.Name = "fldRate";
			this.fldRate.Size = new System.Drawing.Size(140, 31);
			this.fldRate.TabIndex = 3;
			// 
			// aqButtons
			// 
			this.aqButtons = "b_ok|b_cancel";
			// 
			// frmAddTax
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(428, 390);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmAddTax";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
