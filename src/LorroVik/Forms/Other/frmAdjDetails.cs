/*
 * Shows which vouchers adjust into a voucher and which it adjusts out to, by item quantity and by
 * OSB amount, and lets the user move through linked vouchers. CreateDetails builds an AdjDetails
 * for the voucher on top of hist, ShowDetails lays its entries out as ucAdjDet controls, and
 * choosing a linked voucher pushes it and redraws. Voucher reads and built details are cached per
 * id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.PanelControls;
using GARTEVEX.Core.Database;
using Gartevex.LorroVik.Forms.VouEdit;
namespace Gartevex.LorroVik.Forms.Other {
	public partial class frmAdjDetails : af {
		/// <summary>
		/// Lower bound for panCurVou height; the panel grows past it only when the in or out list
		/// is taller.
		/// </summary>
		const int minDetailsHeight = 370;
		Guid vouid;
		/// <summary>
		/// Built details per voucher id, filled by CreateDetails and read by ShowDetails and
		/// cmdBadVouDetilas_Click.
		/// </summary>
		Dictionary<Guid, AdjDetails> details;
		Dictionary<Guid, VoucherInfo> vouinfo;
		/// <summary>
		/// Navigation stack: the top is the voucher on screen, the bottom is the one passed to the
		/// constructor.
		/// </summary>
		Stack<Guid> hist;
		public frmAdjDetails(Guid vouid) {
			this.vouid = vouid;
			InitializeComponent();
			hist = new Stack<Guid>();
			details = new Dictionary<Guid, AdjDetails>();
			vouinfo = new Dictionary<Guid, VoucherInfo>();
			// Seeding the stack with the starting voucher means Peek never fails.
			hist.Push(vouid);
		}
		VoucherInfo GetVouInfo(Guid id) {
			if (!vouinfo.ContainsKey(id))
				vouinfo[id] = VoucherList.Read(id);
			return vouinfo[id];
		}
		aSplitInfo FindSplit(VoucherInfo vou, Guid splitId) {
			foreach (CashedASplitInfo s in vou.aSplit)
				if (s.aSplit.id == splitId)
					return s.aSplit;
			return null;
		}
		/// <summary>
		/// Linear search for an entry for vouid, appending a new item-adjustment entry if none
		/// exists, so two splits adjusting with one voucher give one entry with two items.
		/// </summary>
		void AddItemAdj(List<AdjDetEntry> list, Guid vouid, Guid item, decimal qty) {
			int i;
			for (i = 0; i < list.Count; i++)
				if (list[i].vouid == vouid)
					break;
			if (i == list.Count)
				list.Add(new AdjDetEntry(vouid, true));
			list[i].adjItems.Add(new AdjDetItemEntry(item, qty));
		}
		/// <summary>
		/// Only the current split's opposite side is listed. Each linked voucher takes the smaller
		/// amount by magnitude, with the current split's sign, which is then subtracted from the
		/// running current amount. If the current
		/// split has no row under refId, nothing is added.
		/// </summary>
		void CreateOSBDetails(AdjDetails det, VoucherInfo vou, Guid splitId, Guid refId) {
			osbSplitInfo info;
			osbSplitInfo osbCur = null;// The OSB Split of the current voucher
			List<osbSplitInfo> osbDebit = new List<osbSplitInfo>();//List of debit OSBs
			List<osbSplitInfo> osbCredit = new List<osbSplitInfo>(); // List of credit OSBs
			List<osbSplitInfo> curList;
			List<osbSplitInfo> notCurList;
			// The current split's row becomes osbCur; every other row under refId goes to the
			// credit list if negative, else to the debit list.
			using (var reader = DataBase.Reader("select id, deleted, splitId, refId, amt from tblosbSplit with(nolock) where refId='" + refId + "'")) {
				while ((info = (osbSplitInfo)OLManager.osbSplits.GetFromReader(reader, true)) != null)
					if (info.splitId == splitId)
						osbCur = info;
					else if (info.amt < 0)
						osbCredit.Add(info);
					else
						osbDebit.Add(info);
					}
			if (osbCur != null) {
				if (osbCur.amt < 0) {
					curList = osbCredit;
					notCurList = osbDebit;
				} else {
					curList = osbDebit;
					notCurList = osbCredit;
				}
				// Worked example: osbCur.amt 100 against -30 then -90 gives 30 (leaving 70) then
				// 70 (leaving 0); any later entries get 0.
				foreach (osbSplitInfo os in notCurList) {
					AdjDetEntry adj_det = new AdjDetEntry(OLManager.aSplits.Get(os.splitId).VouId, false);
					if (Math.Abs(osbCur.amt) > Math.Abs(os.amt))
						adj_det.adjAmount = -os.amt;
					else
						adj_det.adjAmount = osbCur.amt;
					// This lowers osbCur.amt on the row object itself, so each later opposite
					// voucher only sees what remains.
					osbCur.amt -= adj_det.adjAmount;
					// Vouchers dated earlier, or on the same date but created earlier, are listed
					// as in; the rest as out.
					if (GetVouInfo(adj_det.vouid).hdr.date == vou.hdr.date)
						if (GetVouInfo(adj_det.vouid).hdr.createdon < vou.hdr.createdon)
							det.inAdj.Add(adj_det);
						else
							det.outAdj.Add(adj_det);
					else if (GetVouInfo(adj_det.vouid).hdr.date < vou.hdr.date)
						det.inAdj.Add(adj_det);
					else
						det.outAdj.Add(adj_det);
				}
				// badOsb marks a reference where another split shares the current side and the
				// opposite side has more than one split.
				if (curList.Count > 0 && notCurList.Count > 1)
					det.badOsb = new OSBDetails(refId, OLManager.aSplits.Get(osbCur.splitId).Amount < 0, vou.hdr.id);
			}
		}
		void CreateDetails() {
			Guid vid = hist.Peek();
			VoucherInfo vou = GetVouInfo(vid);
			aSplitInfo si;
			AdjDetails det = new AdjDetails();
			foreach (CashedASplitInfo aS in vou.aSplit) {
				// A split naming a source voucher adds an inward entry with the source split's
				// item and this split's qty; no entry if that split is missing.
				if (aS.aSplit.srcVou != Guid.Empty) {
					si = FindSplit(GetVouInfo(aS.aSplit.srcVou), aS.aSplit.srcSplit);
					if (si != null)
						AddItemAdj(det.inAdj, aS.aSplit.srcVou, si.item, aS.aSplit.qty);
				}
				if (aS.aSplit.adjQty != 0) {
					// Each row gives a target voucher id and quantity; GetVouInfo here fills the
					// cache for ShowDetails.
					using (var reader = DataBase.Reader(HCSQL.OSDocGetTargVouListAndQty(aS.aSplit.id))) {
						while (reader.Read()) {
							Guid id = (Guid)reader[0];
							GetVouInfo(id);
							AddItemAdj(det.outAdj, id, aS.aSplit.item, (decimal)reader[1]);
                        }

                    }
				}
			}

			// OSB details run after all item adjustments, so item entries come first in both
			// lists.
			foreach (CashedASplitInfo aS in vou.aSplit) {
				foreach (osbSplitInfo os in aS.osbSplit.osbSplit) {
					CreateOSBDetails(det, vou, aS.aSplit.id, os.refId);
                }
            }
			details[vid] = det;
		}
		void ShowDetails() {
			if (!details.ContainsKey(hist.Peek()))
				CreateDetails();
			int top;
			int gap = 5;
			ucAdjDet ad;
			AdjDetails det = details[hist.Peek()];
			VoucherInfo vou = GetVouInfo(hist.Peek());
			// Entries stack down the panel with a 5-pixel gap; the panel height ends at the last
			// control's bottom plus the gap.
			panIn.Controls.Clear();
			top = gap;
			foreach (AdjDetEntry d in det.inAdj) {
				ad = new ucAdjDet(d, GetVouInfo(d.vouid), false, d.isItemAdj, d.adjAmount);
				ad.ShowVouDetails += new VoucherSelected(ShowVouDetails);
				ad.ShowItemDetails += new EventHandler(ShowItemDetails);
				ad.Left = 0;
				ad.Top = top;
				panIn.Controls.Add(ad);
				top = ad.Bottom + gap;
			}
			panIn.Height = top;
			panOut.Controls.Clear();
			top = gap;
			foreach (AdjDetEntry d in det.outAdj) {
				ad = new ucAdjDet(d, GetVouInfo(d.vouid), true, d.isItemAdj, d.adjAmount);
				ad.ShowVouDetails += new VoucherSelected(ShowVouDetails);
				ad.ShowItemDetails += new EventHandler(ShowItemDetails);
				ad.Left = 0;
				ad.Top = top;
				panOut.Controls.Add(ad);
				top = ad.Bottom + gap;
			}
			lblVouType.Text = const_voutype.GetName(vou.hdr.type);
			lblVNum.Text = "Vou.Num.: " + vou.hdr.vounum;
			lblDate.Text = "Date: " + Util.DateToStringDisp(vou.hdr.date);
			lblRef.Text = "ref: " + vou.hdr.refer;
			lblRem.Text = "remark: " + vou.hdr.remark;
			if (VouDef.def[vou.hdr.type].kind == VouKind.gtr) {
				// The amount shown is the first split's, so the voucher needs at least one split.
				lblAmt.Text = (vou.aSplit[0].aSplit.Amount).uAmt();
			} else
				lblAmt.Text = vou.aSplit[0].aSplit.Amount.uAmt();
			panOut.Height = top;
			// Takes minDetailsHeight when both lists are shorter, otherwise the taller list: in
			// 120 and out 400 gives 400, in 120 and out 200 gives 370.
			panCurVou.Height = panIn.Height < minDetailsHeight && panOut.Height < minDetailsHeight ? minDetailsHeight : panIn.Height > panOut.Height ? panIn.Height : panOut.Height;
			panBadOSB.Visible = det.badOsb != null;
			cmdBack.Visible = hist.Count > 1;
		}
		private void frmAdjDetails_Load(object sender, EventArgs e) {
			ShowDetails();
		}
		void ShowVouDetails(Guid id) {
			hist.Push(id);
			ShowDetails();
		}
		private void ShowItemDetails(object sender, EventArgs e) {
			// The handler expects the sender to be the AdjDetEntry whose items are listed, not a
			// control.
			AdjDetEntry en = (AdjDetEntry)sender;
			frmAdjItems frmAdj = new frmAdjItems(en.GetList());
			frmAdj.ShowDialog();
		}
		private void cmdBack_Click(object sender, EventArgs e) {
			if (hist.Count > 1) {
				hist.Pop();
				ShowDetails();
			}
		}
		private void cmdClose_Click(object sender, EventArgs e) {
			Close();
		}
		private void cmdBadVouDetilas_Click(object sender, EventArgs e) {
			frmOSBRefDetails p = new frmOSBRefDetails(details[hist.Peek()].badOsb);
			p.ShowDialog();
		}
		private void cmdPreview_Click(object sender, EventArgs e) {
			frmSMLShow p = new frmSMLShow("t_vou_prev", new VoucherPreview(GetVouInfo(hist.Peek()), VoucherPreviewType.none, GetVouInfo(hist.Peek())).Get());
			p.ShowDialog();
		}
	}
	class BadOsbDetailItem {
		public VoucherInfo vou;
		public decimal amt;
		public BadOsbDetailItem(VoucherInfo vou, decimal amt) {
			this.vou = vou;
			this.amt = amt;
		}
	}
	class AdjDetails {
		public List<AdjDetEntry> inAdj;
		public List<AdjDetEntry> outAdj;
		public OSBDetails badOsb;
		public AdjDetails() {
			inAdj = new List<AdjDetEntry>();
			outAdj = new List<AdjDetEntry>();
			badOsb = null;
		}
	}
	/// <summary>
	/// One linked voucher: item entries carry adjItems, OSB entries carry adjAmount instead.
	/// </summary>
	public class AdjDetEntry {
		public bool isItemAdj;
		public Guid vouid;
		public List<AdjDetItemEntry> adjItems;
		public decimal adjAmount;
		public AdjDetEntry(Guid vouid, bool isItemAdj) {
			this.vouid = vouid;
			this.isItemAdj = isItemAdj;
			this.adjItems = new List<AdjDetItemEntry>();
		}
		public EditGridData GetList() {
			EditGridData rg = new EditGridData();
			rg.Init(new List<GridColumn>() { 
				new GridColumn() { Title = "t_item", Width = 70, type = ColumnType.CT_STRING },
				new GridColumn() { Title = "t_qntty", Width = 70, type = ColumnType.CT_UQTY },
			});
			foreach (AdjDetItemEntry ai in adjItems) {
				rg.BegingRow(ai);
				rg.AddCell(OLManager.Items.GetName(ai.item));
				rg.AddCell(new QtyDecPt(ai.qty, 4));
				rg.EndRow();
			}
			return rg;
		}
	}
	public class AdjDetItemEntry {
		public Guid item;
		public decimal qty;
		public AdjDetItemEntry(Guid item, decimal qty) {
			this.item = item;
			this.qty = qty;
		}
	}
}
