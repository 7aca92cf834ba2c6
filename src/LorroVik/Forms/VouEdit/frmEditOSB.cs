/*
 * Lets the user spread one split's amount over references read from tblosbRef for the split's
 * account, and put any remainder on account or into a new reference. Load seeds adjAmt from the
 * split's existing osbSplit entries and reads the opposite-side list. FillList then redraws the
 * grid and the remainder panel from list and adjAmt. The filter button widens the list from
 * opposite side, to both sides, to all, and each read appends references the split already uses.
 * Adjust, Edit and Clear change adjAmt and call FillList again, and ReadData turns adjAmt and
 * amtNewRef into rv.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Common;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.PanelFields;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.VouEdit
{
	public partial class frmEditOSB : af
	{
		#region Private vars

		/// <summary>
		/// The split being distributed; the sign of split.aSplit.Amount decides every credit/debit
		/// branch in this form.
		/// </summary>
		private CashedASplitInfo split;
		/// <summary>
		/// Grid row indices are indices into this list, after ReadListDetails has sorted it, so
		/// handlers index list with the grid selection.
		/// </summary>
		private List<OSBDetails> list;
		private string sameSide;
		private string oppSide;
		private bool isCredit;
		private OSBListType curList;
		/// <summary>
		/// Sum of all signed values in adjAmt, recomputed by each FillList; later handlers rely on
		/// that refresh having run.
		/// </summary>
		private decimal totalAdjAmt;
		/// <summary>
		/// Built by ReadData: one entry per nonzero adjAmt value, plus one with no refId assigned
		/// when amtNewRef is nonzero.
		/// </summary>
		public List<osbSplitInfo> rv;
		VouEditOSBAction action;
		VouHeaderInfo hdr;
		public bool isExtraAdjusted = false;
		bool isAmtChanged;
		/// <summary>
		/// Signed adjusted amount per reference id. Keyed by Guid rather than row, so values
		/// survive list reloads that change row order; a value of 0 counts as not adjusted.
		/// </summary>
		Dictionary<Guid, decimal> adjAmt;
		/// <summary>
		/// Column order must match the AddCell order in GetGridData; the sixth column, t_adj_amt,
		/// is the one added with a second argument of 1.
		/// </summary>
		List<GridColumn> cols = new List<GridColumn>()
			{
				new GridColumn{ Title = "t_date", Width = 60, type = ColumnType.CT_DATE},
				new GridColumn{ Title = "ct_type", Width = 60, type = ColumnType.CT_STRING},
				new GridColumn{ Title = "t_vnum", Width = 60, type = ColumnType.CT_STRING},
				new GridColumn{ Title = "t_party_doc", Width = 60, type = ColumnType.CT_STRING},
				new GridColumn{ Title = "t_osb_amt", Width = 80, type = ColumnType.CT_SAMT},
				new GridColumn{ Title = "t_adj_amt", Width = 80, type = ColumnType.CT_SAMT},
				new GridColumn{ Title = "t_ref", Width = 60, type = ColumnType.CT_STRING},
				new GridColumn{ Title = "t_rem", Width = 60, type = ColumnType.CT_STRING}
			};

		#endregion

		#region Constructors

		public frmEditOSB(VouHeaderInfo hdr, CashedASplitInfo split, bool isAmtChanged, VouEditOSBAction action)
			: base()
		{
			this.hdr = hdr;
			this.split = split;
			this.isAmtChanged = isAmtChanged;
			this.action = action;
			// A negative amount is treated as credit. For example, -500 gives sameSide Payable and
			// oppSide Receivable, and AutoAdjust and ReadData flip signs accordingly.
			if (split.aSplit.Amount < 0m) 
			{
				this.sameSide = "Payable";
				this.oppSide = "Receivable";
				isCredit = true;
			}
			else
			{
				this.sameSide = "Receivable";
				this.oppSide = "Payable";
				isCredit = false;
			}

			InitializeComponent();
		}

		#endregion

		#region Form events

		private void frmEditOSB_Load(object sender, EventArgs e)
		{
			int i;
			decimal chkNewratAmt = 0;
			curList = OSBListType.opp_side;
			adjAmt = new Dictionary<Guid, decimal>();
			// Entries with an empty refId are summed as the new-reference part, and the rest seed
			// adjAmt. For example, entries {A: -300, empty: -200} give adjAmt[A] = -300, amtNewRef
			// 200 and chkNewRef ticked.
			for (i = 0; i < split.osbSplit.osbSplit.Count; i++)
			{
				if (split.osbSplit.osbSplit[i].refId == Guid.Empty)
				{
					chkNewratAmt += split.osbSplit.osbSplit[i].amt;
					continue;
				}
				adjAmt[split.osbSplit.osbSplit[i].refId] = split.osbSplit.osbSplit[i].amt;
			}
			ReadOppSideList();
			lblAmt.Text = split.aSplit.Amount.aAmt();
			amtOnAcc.Set(0);
			amtNewRef.Set(chkNewratAmt.abs());
			if (chkNewratAmt != 0) chkNewRef.Set(true);
			FillList();
			// With an unchanged amount, the remainder goes on account. The handler is called
			// directly and recomputes it: amount 1000, totalAdjAmt 600 and amtNewRef 0 give
			// amtOnAcc 400 and chkNewRef cleared.
			if (!isAmtChanged)
			{
				chkOnAcc.Set(true);
				amtOnAcc.Set((split.aSplit.Amount - totalAdjAmt).abs());
				chkOnAcc_aqValueChangedByUser();
			}
		}

		/// <summary>
		/// Set by ReadListDetails when the split already uses a reference missing from the filtered
		/// list; it hides Auto Adjust and Adjust.
		/// </summary>
		bool FoundSameOrClosedBills = false;

		/// <summary>
		/// Appends references used by the split but absent from the query result. It then tags
		/// every row with this split's id and sorts, which fixes the grid row order.
		/// </summary>
		void ReadListDetails()
		{
			FoundSameOrClosedBills = false;
			for (int i = 0; i < split.osbSplit.osbSplit.Count; i++)
			{
				if (split.osbSplit.osbSplit[i].refId != Guid.Empty)
				{
					int j = 0;
					for (; j < list.Count; j++)
					{
						if (split.osbSplit.osbSplit[i].refId == list[j].refInfo.id)
							break;
					}
					// The inner loop ran to the end without a match, so the reference is not in
					// the list yet.
					if (j >= list.Count)
					{
						list.Add(new OSBDetails(split.osbSplit.osbSplit[i].refId, split.aSplit.Amount < 0m));
						FoundSameOrClosedBills = true;
					}
				}
			}

			foreach (OSBDetails rc in list)
				rc.EditSplitId = split.aSplit.id;
			list.Sort();
		}

		void ReadOppSideList()
		{
			list = new List<OSBDetails>();
			osbRefInfo osb;
			// Single quotes are doubled so the account text stays inside the SQL string literal
			// below.
			string acc = Convert.ToString(split.aSplit.acc).Replace("'", "''");

			// Reads references whose osAmt has the opposite sign to the split. For example, split
			// -500 (credit) reads osAmt > 0.
			using (DbDataReader rdr = DataBase.Reader("select id, deleted, drVou, crVou, osAmt, acc from tblosbRef with(nolock) where acc='" + acc + "' and osAmt" + (isCredit ? ">0" : "<0")))
				while ((osb = OLManager.osbRefs.GetFromReader(rdr, false)) != null)
					list.Add(new OSBDetails(osb.id, split.aSplit.Amount < 0m));

			ReadListDetails();
		}

		/// <summary>
		/// Same query with any nonzero osAmt, so both payable and receivable references appear.
		/// </summary>
		void ReadBothSideList()
		{
			list = new List<OSBDetails>();
			osbRefInfo osb;
			string acc = Convert.ToString(split.aSplit.acc).Replace("'", "''");
			using (DbDataReader rdr = DataBase.Reader("select id, deleted, drVou, crVou, osAmt, acc from tblosbRef with(nolock) where acc='" + acc + "' and osAmt != 0"))
				while ((osb = OLManager.osbRefs.GetFromReader(rdr, false)) != null)
					list.Add(new OSBDetails(osb.id, split.aSplit.Amount < 0m));

			ReadListDetails();
		}

		/// <summary>
		/// No osAmt filter, so zero-outstanding references are read too; a row is kept only if its
		/// OSBDetails list is non-empty.
		/// </summary>
		void ReadAllList()
		{
			list = new List<OSBDetails>();
			osbRefInfo osb;
			OSBDetails rc;
			string acc = Convert.ToString(split.aSplit.acc).Replace("'", "''");
			using (DbDataReader rdr = DataBase.Reader("select id, deleted, drVou, crVou, osAmt, acc from tblosbRef with(nolock) where acc='" + acc + "'"))
				while ((osb = OLManager.osbRefs.GetFromReader(rdr, false)) != null)
				{
					rc = new OSBDetails(osb.id, split.aSplit.Amount < 0m);
					if (rc.list.Count > 0)
						list.Add(rc);
				}

			ReadListDetails();
		}

		/// <summary>
		/// The type text comes from the outstanding amount's sign: 0 gives t_closed, negative
		/// t_payable and positive t_receivable.
		/// </summary>
		EditGridData GetGridData()
		{
			int i;
			EditGridData data = new EditGridData();
			data.Init(cols);
			for (i = 0; i < list.Count; i++)
			{
				data.BegingRow(i);
				data.AddCell(list[i].GetDate());
				data.AddCell(Gartevex.Core.Common.StrTable.GetString(list[i].GetOutstaningAmount() == 0m ? "t_closed" : list[i].GetOutstaningAmount() < 0 ? "t_payable" : "t_receivable"));
				data.AddCell(list[i].GetVouNum());
				data.AddCell(list[i].GetPartyVouNum());
				data.AddCell(list[i].GetOutstaningAmount());
				// References with no entry in adjAmt show 0 in the adjusted column.
				if (adjAmt.ContainsKey(list[i].GetRefId()))
					data.AddCell(adjAmt[list[i].GetRefId()], 1);
				else
					data.AddCell(0m, 1);
				data.AddCell(list[i].GetReference());
				data.AddCell(list[i].GetRemark());
				data.EndRow();
			}
			return data;
		}

		/// <summary>
		/// Call after every change to list or adjAmt. It refreshes the message, grid, totals,
		/// remainder controls and button visibility.
		/// </summary>
		void FillList()
		{
			string msg = "";
			cmdAutoAdj.Visible = (curList == OSBListType.opp_side && !FoundSameOrClosedBills);

			switch (curList)
			{
				case OSBListType.opp_side:
					msg = list.Count == 0 ? "No " + oppSide + " references found." : "Showing " + oppSide + " references";
					msg += "\n\n";
					msg += "You can also adjust vouchers against " + sameSide + " References. Doing so will increase the outstanding amount of the reference.";
					this.cmdFilterChanged.Text = "Show " + sameSide + " References";
					break;
				case OSBListType.both_side:
					msg = list.Count == 0 ? "No open references found." : "Showing open references";
					msg += "\n\n";
					msg += "You can also adjust vouchers against a closed references. Doing so will open the reference for further adjustments.";
					this.cmdFilterChanged.Text = "Show All References";
					break;
				case OSBListType.all:
					msg = list.Count == 0 ? "No references found." : "Showing all references";
					msg += "\n\n";
					this.cmdFilterChanged.Visible = false;
					break;
			}
			this.smlMessage.SMLText = msg;
			this.fldRefGrid.Init(GetGridData());
			// Totals every adjAmt entry, including references not shown in the current list.
			totalAdjAmt = 0;
			foreach (KeyValuePair<Guid, decimal> rc in adjAmt)
			{
				totalAdjAmt += rc.Value;
				if (rc.Value != 0)
					this.cmdAutoAdj.Visible = false;
			}
			// Un Adjusted amount
			if (split.aSplit.Amount - totalAdjAmt == 0)
			{
				// Exact match: the on-account and new-reference controls are zeroed and hidden, so
				// ReadData adds no remainder entry.
				lblUnAdjPrompt.Text = "Complete amount adjusted (" + split.aSplit.Amount.sAmt() + ")";
				this.chkOnAcc.Set(false);
				chkOnAcc.Visible = false;
				this.chkNewRef.Set(false);
				chkNewRef.Visible = false;
				this.amtOnAcc.Set(0);
				amtOnAcc.Visible = false;
				this.amtNewRef.Set(0);
				amtNewRef.Visible = false;
				this.lblUnAdjTitle.Visible = false;
				lblUnAdj.Text = "";
			}
			else if ((totalAdjAmt.abs().gt(split.aSplit.Amount.abs())))
			{
				// Over-adjusted by magnitude, for example amount -500 with -700 adjusted; the
				// remainder inputs are zeroed and hidden as well.
				this.chkOnAcc.Set(false);
				chkOnAcc.Visible = false;
				this.chkNewRef.Set(false);
				chkNewRef.Visible = false;
				this.amtOnAcc.Set(0);
				amtOnAcc.Visible = false;
				this.amtNewRef.Set(0);
				amtNewRef.Visible = false;
				this.lblUnAdjTitle.Visible = false;
				lblUnAdj.Text = "";
				lblUnAdjPrompt.Text = string.Format("You have adjusted more amount ({0}) than the amount available for adjsutment ({1})", totalAdjAmt.aAmt(), split.aSplit.Amount.aAmt());
			}
			else
			{
				// Partial case: amount 1000 with 600 adjusted shows 400 un-adjusted, and each
				// amount box is enabled only while its checkbox is ticked.
				lblUnAdjPrompt.Text = string.Format("What will you like to do with the un-adjused amount ({0})?", (split.aSplit.Amount - totalAdjAmt).sAmt());
				chkOnAcc.Visible = true;
				chkNewRef.Visible = true;
				amtOnAcc.Visible = true;
				amtNewRef.Visible = true;
				amtOnAcc.Enabled = chkOnAcc.Get();
				amtNewRef.Enabled = chkNewRef.Get();
				lblUnAdjTitle.Visible = true;
				lblUnAdj.Text = (split.aSplit.Amount - totalAdjAmt).aAmt();
			}
			lblAdj.Text = totalAdjAmt.aAmt();
			// Adjust is offered only in the opposite-side view, while under-adjusted and with no
			// extra references appended.
			cmdAdjust.Visible = (curList == OSBListType.opp_side && totalAdjAmt.abs().lt(split.aSplit.Amount.abs()) && !FoundSameOrClosedBills);
		}

		/// <summary>
		/// Each click widens the list by one step. In the all view FillList hides this button, so
		/// there is no third case.
		/// </summary>
		private void cmdFilterChanged_Click(object sender, EventArgs e)
		{
			switch (curList)
			{
				case OSBListType.opp_side:
					curList = OSBListType.both_side;
					ReadBothSideList();
					break;
				case OSBListType.both_side:
					curList = OSBListType.all;
					ReadAllList();
					break;
			}
			FillList();
		}

		/// <summary>
		/// The id is the grid row index. An existing nonzero adjustment is cleared; otherwise
		/// Adjust runs if it is visible, else Edit.
		/// </summary>
		private void fldRefGrid_aqDoubleClick(object id)
		{
			Guid refId = list[(int)id].refInfo.id;

			if (adjAmt.ContainsKey(refId) && adjAmt[refId] != 0)
			{
				adjAmt.Remove(refId);
				FillList();
			}
			else if (cmdAdjust.Visible)
				cmdAdjust_Click(null, null);
			else
				cmdEdit_Click(null, null);
		}

		#endregion

		public override void ReadData()
		{
			rv = new List<osbSplitInfo>();
			osbSplitInfo osb;
			foreach (KeyValuePair<Guid, decimal> rc in adjAmt)
			{
				if (rc.Value != 0)
				{
					osb = new osbSplitInfo();
					osb.SetDefaults();
					osb.refId = rc.Key;
					osb.amt = rc.Value;
					rv.Add(osb);
				}
			}
			if (amtNewRef.Get() != 0)
			{
				osb = new osbSplitInfo();
				osb.SetDefaults();
				osb.amt = amtNewRef.Get();
				// amtNewRef holds a magnitude; for credit splits it is stored negated, so 200
				// becomes -200.
				if (isCredit)
					osb.amt = 0 - osb.amt;
				rv.Add(osb);
			}
		}

		private void fldRefGrid_aqValueChanged()
		{
			// -1 means no row is selected, and it disables every row action.
			int i = this.fldRefGrid.GetSelectedInt();
			cmdAdjust.Enabled = i != -1;
			cmdDetails.Enabled = i != -1;
			cmdClear.Enabled = i != -1;
			cmdEdit.Enabled = i != -1;
			if (i == -1)
				smlDetails.SMLText = "";
			else
				smlDetails.SMLText = list[this.fldRefGrid.GetSelectedInt()].GetDetails(hdr.id, split.aSplit.Amount < 0m);
		}

		private void cmdDetails_Click(object sender, EventArgs e)
		{
			if (this.fldRefGrid.GetSelectedInt() != -1)
			{
				frmOSBRefDetails frm = new frmOSBRefDetails(list[this.fldRefGrid.GetSelectedInt()]);
				frm.ShowDialog();
			}
		}

		private void cmdClear_Click(object sender, EventArgs e)
		{
			// Removes the adjustments of every selected row; FillList runs after each one.
			List<int> ids = fldRefGrid.GetSelectedIntList();
			foreach (int id in ids)
			{
				Guid refId = list[id].refInfo.id;
				if (adjAmt.ContainsKey(refId) && adjAmt[refId] != 0)
				{
					adjAmt.Remove(refId);
				}
				FillList();
			}
		}

		private void cmdEdit_Click(object sender, EventArgs e)
		{
			int id = fldRefGrid.GetSelectedInt();
			if (id != -1)
			{
				Guid refId = list[id].refInfo.id;
				// frmOSBAmount gets the split amount, the current total, the row's outstanding
				// amount and its current adjustment; the dialog is skipped when result_ErrorShown
				// is set.
				frmOSBAmount frm = new frmOSBAmount(split.aSplit.Amount, totalAdjAmt, list[id].GetOutstaningAmount(), adjAmt.ContainsKey(refId) ? adjAmt[refId] : 0m, this.action);
				if (!frm.result_ErrorShown)
				{
					if (frm.ShowDialog() == DialogResult.OK)
						adjAmt[refId] = frm.rv;
					// Runs even when the dialog is cancelled, so the grid is redrawn from adjAmt
					// unchanged.
					FillList();
				}
			}
		}

		/// <summary>
		/// Fills the selected rows in order with magnitudes until the split is covered. It resets
		/// them first and counts adjustments only for references in list. Debit 1000 with
		/// outstanding -600 and -700 gives 600, then min(700, 400) = 400; credit splits flip signs
		/// in and out.
		/// </summary>
		private void AutoAdjust(List<int> ids)
		{
			decimal amt, req_adj_amt, tot_adj_amt;

			foreach (int id in ids)
			{
				Guid refId = list[id].refInfo.id;
				adjAmt[refId] = 0;
			}

			tot_adj_amt = 0;
			foreach (OSBDetails rc in list)
				if (adjAmt.ContainsKey(rc.refInfo.id))
					tot_adj_amt += adjAmt[rc.refInfo.id];

			req_adj_amt = split.aSplit.Amount;
			if (isCredit)
			{
				req_adj_amt = 0 - req_adj_amt;
				tot_adj_amt = 0 - tot_adj_amt;
			}

			foreach (int id in ids)
			{
				Guid refId = list[id].refInfo.id;
				// Stops once the required amount is fully used, leaving later selected rows at 0.
				if (req_adj_amt - tot_adj_amt == 0)
					break;
				amt = list[id].GetOutstaningAmount();
				if (!isCredit)
					amt = 0 - amt;
				if (req_adj_amt - tot_adj_amt < amt)
					amt = req_adj_amt - tot_adj_amt;

				tot_adj_amt += amt;
				if (isCredit)
					amt = 0 - amt;
				adjAmt[refId] = amt;
			}
		}

		private void cmdAdjust_Click(object sender, EventArgs e)
		{
			AutoAdjust(fldRefGrid.GetSelectedIntList());
			FillList();
		}

		private void cmdAutoAdj_Click(object sender, EventArgs e)
		{
			// Feeds every row, in sorted list order, to AutoAdjust.
			List<int> ids = new List<int>();
			for (int i = 0; i < list.Count; i++) ids.Add(i);
			AutoAdjust(ids);
			FillList();
		}

		private void frmEditOSB_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// Passes only when |totalAdjAmt| + amtNewRef + amtOnAcc equals |amount|. For amount 1000
		/// with 600 adjusted and 300 on account, e_osb_uadj is shown with 100 and false is
		/// returned.
		/// </summary>
		public override bool ValidateValues()
		{
			decimal total = totalAdjAmt.abs() + amtNewRef.Get() + amtOnAcc.Get();
			if (total.eq(split.aSplit.Amount.abs()))
				return true;
			if (total.gt(split.aSplit.Amount.abs()))
				MsgBox.Show("e_osb_extra_adj", split.aSplit.Amount.aAmt(), total.aAmt());
			else
				MsgBox.Show("e_osb_uadj", (split.aSplit.Amount.abs() - total).aAmt());

			return false;
		}

		private void chkOnAcc_aqValueChanged()
		{
		}

		private void chkNewRef_aqValueChanged()
		{
		}

		/// <summary>
		/// r is the un-adjusted magnitude. If the new-reference amount is r or 0, on account takes
		/// all of r and the new reference is cleared; otherwise it takes the rest, so r 400 with
		/// 150 new-ref gives 250.
		/// </summary>
		private void chkOnAcc_aqValueChangedByUser()
		{
			decimal r;
			r = (split.aSplit.Amount - this.totalAdjAmt).abs();
			if (chkOnAcc.Get())
			{
				amtOnAcc.Enabled = true;
				if (amtNewRef.Get() == r || amtNewRef.Get() == 0)
				{
					amtOnAcc.Set(r);
					chkNewRef.Set(false);
					amtNewRef.Set(0);
				}
				else
				{
					amtOnAcc.Set(r - amtNewRef.Get());
				}
			}
			else
			{
				amtOnAcc.Set(0);
				amtOnAcc.Enabled = false;
			}
		}

		/// <summary>
		/// Mirror of the on-account handler: with r 400 and 100 on account, the new reference gets
		/// 300.
		/// </summary>
		private void chkNewRef_aqValueChangedByUser()
		{
			decimal r;
			r = (split.aSplit.Amount - this.totalAdjAmt).abs();
			if (chkNewRef.Get())
			{
				amtNewRef.Enabled = true;
				if (amtOnAcc.Get() == r || amtOnAcc.Get() == 0)
				{
					amtNewRef.Set(r);
					chkOnAcc.Set(false);
					amtOnAcc.Set(0);
				}
				else
				{
					amtNewRef.Set(r - amtOnAcc.Get());
				}
			}
			else
			{
				amtNewRef.Set(0);
				amtNewRef.Enabled = false;
			}
		}
	}
}
