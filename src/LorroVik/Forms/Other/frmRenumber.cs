/*
 * Renumbers the vouchers that use one numbering series, over periods the user picks. Load fills
 * the list according to the series' reset rule. A never-resetting series gets an explanatory
 * message instead of a list. A yearly series gets one entry per accounting year, and a monthly
 * series gets twelve months of the current year. The Renumber button merges the selected periods
 * into continuous date ranges. It refuses to run if any range starts on or before the lock date,
 * and otherwise renumbers inside the company's exclusive mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using core = GARTEVEX.Core;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;

namespace Gartevex.LorroVik.Forms.Other
{
	public class frmRenumber : af
	{
		vnumSerInfo info;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblNeverMessage;
		private System.Windows.Forms.ListBox lstRange;
		private System.Windows.Forms.Label lblUsage;

		public frmRenumber(vnumSerInfo info)
		{
			this.info = info;
			InitializeComponent();
		}

		private void frmRenumber_Load(object sender, EventArgs e)
		{
			lblUsage.Text = "The series is used for " + GARTEVEX.Core.ObjList.OLManager.vnumSers.GetUsage(info.id) + " vouchers";
			switch (info.resetType)
			{
				case VnumResetType.never:
					lblNeverMessage.Visible = true;
					lstRange.Visible = false;
					break;
				case VnumResetType.yearly:
					// For example, with firstYear 5 and numYears 3, years 5, 6 and 7 are listed,
					// each spanning its first to last accounting day.
					for (int yr = core.OLHelper.Company.info.firstYear;
						yr < core.OLHelper.Company.info.firstYear + core.OLHelper.Company.info.numYears; yr++)
					{
						lstRange.Items.Add(new GARTEVEX.Core.Common.dateRange(
							Util.GetFirstDayInAccYear(yr),
							Util.GetLastDayInAccYear(yr)));
					}
					break;
				case VnumResetType.monthly:
					for (int mn = 0; mn < 12; mn++)
						lstRange.Items.Add(Util.GetNthMonthInAccYear(mn, core.OLHelper.UserConfigManager.config.curYear));
					break;
			}
		}

		public override void ProcessButton(string btn)
		{
			switch (btn)
			{
				case "b_renum":
					List<dateRange> rngs = new List<dateRange>();
					List<DateTime> ent_rngs = new List<DateTime>();

					// For a never-resetting series, no ranges are collected, so both lists stay
					// empty when they are passed on.
					if (info.resetType != VnumResetType.never)
					{
						int lastIdx = 0;
						DateTime mfrom = DataBase.MinDate;
						DateTime mto = DataBase.MinDate;
						// Walks the selected indexes in ascending order, collecting each entry's
						// start date and merging adjacent selections. DataBase.MinDate in mfrom
						// marks "no range open yet". For example, selecting entries 0, 1 and 3
						// yields ranges [0.From, 1.To] and [3.From, 3.To], plus three start dates.
						for (int i = 0; i < lstRange.SelectedIndices.Count; i++)
						{
							ent_rngs.Add(((GARTEVEX.Core.Common.dateRange)lstRange.Items[lstRange.SelectedIndices[i]]).From);
							if (mfrom == DataBase.MinDate)
							{
								mfrom = ((dateRange)lstRange.Items[lstRange.SelectedIndices[i]]).From;
								mto = ((dateRange)lstRange.Items[lstRange.SelectedIndices[i]]).To;
							}
							else
							{
								if (lastIdx + 1 == lstRange.SelectedIndices[i])
									mto = ((dateRange)lstRange.Items[lstRange.SelectedIndices[i]]).To;
								else
								{
									rngs.Add(new dateRange(mfrom, mto));
									mfrom = ((dateRange)lstRange.Items[lstRange.SelectedIndices[i]]).From;
									mto = ((dateRange)lstRange.Items[lstRange.SelectedIndices[i]]).To;
								}
							}
							lastIdx = lstRange.SelectedIndices[i];
						}
						// Closes the last open range. If nothing was selected, this is skipped and
						// no range is added.
						if (mfrom != DataBase.MinDate)
							rngs.Add(new dateRange(mfrom, mto));
					}

					// Only each merged range's start date is compared with the lock date. One
					// locked range cancels the whole operation.
					foreach (dateRange dr in rngs)
						if (dr.From <= Company.lockdate)
						{
							MsgBox.Show("e_norenumlock", Util.DateToStringDisp(Company.lockdate));
							return;
						}

					List<VoucherType> usages = new List<VoucherType>();
					OLManager.vnumSers.GetUsage(info.id, usages);
					// If exclusive access cannot be obtained, nothing is renumbered and the form
					// stays open.
					if (core.OLHelper.Company.BeginExclusive("Re-numbering vouchers"))
					{
						VoucherList.RenumberVouchers(usages, info, rngs, ent_rngs);
						core.OLHelper.Company.EndExclusive();
					}
					break;
			}
		}

		#region Windows Form Designer generated code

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
			this.lblNeverMessage = new System.Windows.Forms.Label();
			this.lstRange = new System.Windows.Forms.ListBox();
			this.lblUsage = new System.Windows.Forms.Label();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(491, 381);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.lblNeverMessage);
			this.panCtrls.Controls.Add(this.lstRange);
			this.panCtrls.Controls.Add(this.lblUsage);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(395, 373);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(403, 4);
			this.panButtons.Size = new System.Drawing.Size(84, 373);
			// 
			// lblNeverMessage
			// 
			this.lblNeverMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNeverMessage.Location = new System.Drawing.Point(15, 136);
			this.lblNeverMessage.Name = "lblNeverMessage";
			this.lblNeverMessage.Size = new System.Drawing.Size(365, 121);
			this.lblNeverMessage.TabIndex = 10;
			this.lblNeverMessage.Text = "This voucher numbering scheme is set not to ever reset, hence GARTEVEX need to renumb" +
				"er all the voucher in all accounting years. Please click the Renumber button to" +
				" proceed.";
			this.lblNeverMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblNeverMessage.Visible = false;
			// 
			// lstRange
			// 
			this.lstRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstRange.FormattingEnabled = true;
			this.lstRange.IntegralHeight = false;
			this.lstRange.ItemHeight = 15;
			this.lstRange.Location = new System.Drawing.Point(8, 70);
			this.lstRange.Name = "lstRange";
			this.lstRange.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstRange.Size = new System.Drawing.Size(379, 302);
			this.lstRange.TabIndex = 9;
			// 
			// lblUsage
			// 
			this.lblUsage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUsage.BackColor = System.Drawing.Color.Transparent;
			this.lblUsage.Location = new System.Drawing.Point(5, 6);
			this.lblUsage.Name = "lblUsage";
			this.lblUsage.Size = new System.Drawing.Size(345, 46);
			this.lblUsage.TabIndex = 8;
			this.lblUsage.Text = "label1";
			// 
			// frmRenumber
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(491, 420);
			this.aqButtons = "b_renum|b_close";
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmRenumber";
			this.Load += new System.EventHandler(this.frmRenumber_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
