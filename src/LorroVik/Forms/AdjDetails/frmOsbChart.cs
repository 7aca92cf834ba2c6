/*
 * Draws a chart for one voucher: every reference its splits adjust against becomes a box beside a
 * central voucher box, and the other vouchers that adjust against the same reference are fanned
 * out around that box. The top of a navigation stack names the voucher being shown. ShowDetails
 * builds the layout for that voucher through CreateDetails only the first time, then sizes the
 * drawing panel, adds the buttons and repaints from the stored layout. Clicking a voucher's
 * details button pushes its id onto the stack and Back pops it. One VouInfoCache is shared by the
 * form and every reference block, so each voucher is read at most once while the form is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Panels;
using GARTEVEX.Core.OLHelper;
using System.Drawing.Text;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Forms.Other;
using Gartevex.UI.other;

namespace Gartevex.LorroVik.Forms.AdjDetails
{
	public class frmOsbChart : Gartevex.LorroVik.Engine.Forms.af
	{
		/// <summary>
		/// The bottom entry is the constructor's voucher and is never popped, because Back pops
		/// only while more than one id is on the stack.
		/// </summary>
		Stack<Guid> hist;
		VouInfoCache vc;
		/// <summary>
		/// Layouts are built once per voucher and reused when Back returns to it, so CreateDetails
		/// never repositions a stored layout a second time.
		/// </summary>
		Dictionary<Guid, OsbAdjDetails> details;

		/// <summary>
		/// One font shared by all drawing code, disposed when the form closes.
		/// </summary>
		Font fnt;

		private IContainer components;
		private pPaintScrollPanal panDet;
		private Panel panel1;
		private acButton cmdBack;
		private acButton cmdCloseWindow;
		private acLabel acLabel2;
		private acLabel acLabel1;
		private Panel panel2;
		private Panel panel3;

		public frmOsbChart(Guid vouid)
		{
			InitializeComponent();
			hist = new Stack<Guid>();
			hist.Push(vouid);
			vc = new VouInfoCache();
			details = new Dictionary<Guid, OsbAdjDetails>();

			fnt = new Font("Arial", 8);
		}

		private void frmOsbChart_FormClosing(object sender, FormClosingEventArgs e)
		{
			fnt.Dispose();
		}

		/// <summary>
		/// Totals the split amounts per reference across all of the voucher's splits; two splits
		/// giving 100 and 50 to one reference give that reference 150. mySplits lets each reference
		/// block leave this voucher's own splits out of its neighbours.
		/// </summary>
		private void CreateDetails()
		{
			Guid vouid = hist.Peek();
			VoucherInfo vi = vc.GetVouInfo(vouid);

			Dictionary<Guid, decimal> refs = new Dictionary<Guid, decimal>();
			HashSet<Guid> mySplits = new HashSet<Guid>();

			OsbAdjDetails adj = new OsbAdjDetails();
			bool inLeft = true;

			foreach (CashedASplitInfo csi in vi.aSplit)
			{
				mySplits.Add(csi.aSplit.id);
				foreach (GARTEVEX.Core.ObjList.osbSplitInfo o in csi.osbSplit.osbSplit)
				{
					if (!refs.ContainsKey(o.refId))
						refs[o.refId] = 0;
					refs[o.refId] += o.amt;
				}
			}

			RefAdjDetails rad;

			foreach (var r in refs)
			{
				rad = new RefAdjDetails(r.Key, r.Value, vc, mySplits);

				// References dated on the voucher's own date alternate sides, starting on the
				// left; earlier ones go left and later ones go right.
				if (rad.avgDate == vi.hdr.date)
				{
					if (inLeft)
					{
						adj.left.Add(rad);
						inLeft = false;
					}
					else
					{
						adj.right.Add(rad);
						inLeft = true;
					}
				}
				else if (rad.avgDate <= vi.hdr.date) adj.left.Add(rad);
				else adj.right.Add(rad);
			}

			// Sorting uses RefAdjDetails.CompareTo, so each column is in ascending average-date
			// order.
			adj.left.Sort();
			adj.right.Sort();

			int yOff = 0, yOfsl, yOfsr;

			foreach (RefAdjDetails r in adj.left)
			{
				// ComputePosLeft sets Height, so it must run before Height is read.
				r.ComputePosLeft();
				int h = r.Height;
				r.Move(yOff);
				yOff += h;
				yOff += OSBDetSize.refDetGap;
			}

			// The loop leaves one gap too many; blocks 60 and 40 high with gap g give yOff 100+2g
			// and a column height of 100+g.
			if (adj.left.Count > 0) yOfsl = yOff - OSBDetSize.refDetGap;
			else yOfsl = 0;
			yOff = 0;

			foreach (RefAdjDetails r in adj.right)
			{
				r.ComputePosRight();
				int h = r.Height;
				r.Move(yOff);
				yOff += h;
				yOff += OSBDetSize.refDetGap;
			}

			if (adj.right.Count > 0) yOfsr = yOff - OSBDetSize.refDetGap;
			else yOfsr = 0;

			// The layout is as tall as the tallest of the voucher box and the two reference
			// columns.
			adj.height = OSBDetSize.CurVouHeight;

			if (yOfsl > adj.height) adj.height = yOfsl;
			if (yOfsr > adj.height) adj.height = yOfsr;

			// Centres the voucher box vertically; a height of 200 with a box 80 high gives yOfs
			// 60.
			if (OSBDetSize.CurVouHeight < adj.height) adj.yOfs = (adj.height - OSBDetSize.CurVouHeight) / 2;

			// A shorter column moves down by half the slack so that it is centred against the
			// tallest one.
			if (yOfsl < adj.height)
			{
				foreach (RefAdjDetails r in adj.left)
				{
					r.Move((adj.height - yOfsl) / 2);
				}
			}
			if (yOfsr < adj.height)
			{
				foreach (RefAdjDetails r in adj.right)
				{
					r.Move((adj.height - yOfsr) / 2);
				}
			}

			// add border
			foreach (RefAdjDetails r in adj.left)
				r.Move(20);
			foreach (RefAdjDetails r in adj.right)
				r.Move(20);
			// The 20-pixel margin matches the starting x of 20 used in CreateButtons and
			// panDet_Paint; the height grows by 20 at the top and 20 at the bottom.
			adj.yOfs += 20;
			adj.height += 2 * 20;

			details[vouid] = adj;
		}

		private void CreateButtons()
		{
			OsbAdjDetails curDet = details[hist.Peek()];
			// Clearing first lets each call rebuild the buttons for whichever voucher is now on
			// top of the stack.
			panDet.Controls.Clear();
			int xOff = 20;

			foreach (RefAdjDetails rd in curDet.left) rd.CreateButtons(xOff, panDet, VouPreview, VouShowDetails);

			// The right column starts after the left reference blocks, the bands on each side of
			// the voucher box and the voucher box itself, the same x that panDet_Paint reaches.
			xOff += OSBDetSize.vouWidth * 2 + OSBDetSize.connectionBandWidth * 4 + OSBDetSize.RefEllipseWidth + OSBDetSize.CurVouWidth;

			foreach (RefAdjDetails rd in curDet.right) rd.CreateButtons(xOff, panDet, VouPreview, VouShowDetails);

			Guid vouid = hist.Peek();
			VoucherInfo vi = vc.GetVouInfo(vouid);

			acButton b = new acButton();
			b.aqStrID = "@View";
			b.BackColor = Color.Transparent;
			b.FlatAppearance.BorderSize = 0;
			b.FlatStyle = FlatStyle.Flat;
			// This places the button 4 pixels inside the voucher box's left edge and 2 pixels
			// above its bottom edge.
			b.Location = new Point(OSBDetSize.vouWidth * 2 + OSBDetSize.connectionBandWidth * 3 + OSBDetSize.RefEllipseWidth + 4 + 20,
				curDet.yOfs + OSBDetSize.CurVouHeight - 22);
			b.Size = new Size(41, 20);
			b.TabIndex = 1;
			b.Text = "View";
			b.UseVisualStyleBackColor = true;
			b.Click += VouPreview;
			// VouPreview reads the voucher id back from Tag.
			b.Tag = vi.hdr.id;
			panDet.Controls.Add(b);
		}

		private void VouPreview(object sender, EventArgs e)
		{
			// Tag must hold a Guid; an empty Guid opens nothing.
			Guid vouid = (Guid)((Control)sender).Tag;

			if (vouid != Guid.Empty)
			{
				string vp = new VoucherPreview(vc.GetVouInfo(vouid), VoucherPreviewType.none, vc.GetVouInfo(vouid)).Get();
				frmSMLShow f = new frmSMLShow("t_vou_prev", vp);
				f.ShowDialog();
			}
		}

		private void VouShowDetails(object sender, EventArgs e)
		{
			Guid vouid = (Guid)((Control)sender).Tag;

			if (vouid != Guid.Empty)
			{
				// Pushing before ShowDetails makes the clicked voucher the one that is built,
				// sized and painted.
				hist.Push(vouid);
				ShowDetails();
			}
		}

		private void ShowDetails()
		{
			if (!details.ContainsKey(hist.Peek())) CreateDetails();

			// The width adds up both reference columns, the voucher box and the bands, plus 20
			// pixels of margin on each side.
			panDet.Width = OSBDetSize.vouWidth * 4 + OSBDetSize.connectionBandWidth * 6 + OSBDetSize.RefEllipseWidth * 2 +
				OSBDetSize.CurVouWidth + 40;
			panDet.Height = details[hist.Peek()].height;

			CreateButtons();

			panDet.Invalidate();

			// Back is shown only when there is an entry below the current one to return to.
			cmdBack.Visible = hist.Count > 1;
		}

		private void frmOsbChart_Load(object sender, EventArgs e)
		{
			ShowDetails();
		}

		/// <summary>
		/// Fills full-height vertical strips from left to right, one for each width; even positions
		/// get the darker colour.
		/// </summary>
		private void DrawAlternetRects(Graphics g, int[] widths)
		{
			Rectangle r = new Rectangle();
			r.Height = panDet.ClientSize.Height;
			r.Y = 0; r.X = 0;
			for (int i = 0; i < widths.Length; i++)
			{
				r.Width = widths[i];
				g.FillRectangle(i % 2 == 0 ? Brushes.PaleVioletRed : Brushes.LightPink, r);
				r.X += r.Width;
			}
		}

		private void panDet_Paint(object sender, PaintEventArgs e)
		{
			OsbAdjDetails cd;
			int curX = 20, xOfsl, xOfsr;
			Guid vouid = hist.Peek();

			cd = details[vouid];
			e.Graphics.FillRectangle(Brushes.Gainsboro, panDet.ClientRectangle);

			VoucherInfo vi = vc.GetVouInfo(vouid);
			Rectangle r;
			// Only positive split amounts are summed, so splits of +500 and -500 display 500.
			decimal amount = 0;

			if (vi != null)
			{
				for (int i = 0; i < vi.aSplit.Count; i++)
				{
					if (vi.aSplit[i].aSplit.Amount > 0) amount += vi.aSplit[i].aSplit.Amount;
				}
			}

			if (cd != null)
			{
				// left journals
				foreach (RefAdjDetails rd in cd.left) rd.Draw(e.Graphics, curX, fnt);
				curX += OSBDetSize.vouWidth;

				// left graph
				curX += OSBDetSize.connectionBandWidth;
				curX += OSBDetSize.RefEllipseWidth;
				curX += OSBDetSize.connectionBandWidth;

				// cur vou

				curX += OSBDetSize.vouWidth;

				xOfsl = curX;
				curX += OSBDetSize.connectionBandWidth;
				xOfsr = curX;

				// Each left reference gets a short horizontal stub at its connection height, then
				// a line from the end of the stub to the middle of the voucher box's left edge.
				foreach (RefAdjDetails rd in cd.left)
					e.Graphics.DrawLine(Pens.Black, xOfsl + OSBDetSize.connectionBendWidth, rd.GetRefConnectionPos(), xOfsr, cd.yOfs + OSBDetSize.CurVouHeight / 2);
				foreach (RefAdjDetails rd in cd.left)
					e.Graphics.DrawLine(Pens.Black, xOfsl, rd.GetRefConnectionPos(), xOfsl + OSBDetSize.connectionBendWidth, rd.GetRefConnectionPos());

				// The box shows the voucher type, a separator line, the date, the number and the
				// amount, each row refAmtHeight-2 high.
				r = new Rectangle(curX, cd.yOfs, OSBDetSize.CurVouWidth, OSBDetSize.CurVouHeight);
				e.Graphics.FillRectangle(Brushes.LightYellow, r);
				r.Height = OSBDetSize.refAmtHeight - 2;
				e.Graphics.DrawString(GARTEVEX.Core.ObjList.const_voutype.GetName(vi.hdr.type), fnt, Brushes.Black, r, UIUtils.sfCenter);
				r.Y += r.Height + 2;
				e.Graphics.DrawLine(Pens.Black, curX, r.Y, curX + OSBDetSize.vouWidth, r.Y);
				r.Y += 2;
				e.Graphics.DrawString(GARTEVEX.Core.Common.Util.DateToStringDisp(vi.hdr.date), fnt, Brushes.Black, r, UIUtils.sfRight);
				r.Y += r.Height;
				e.Graphics.DrawString(vi.hdr.vounum, fnt, Brushes.Black, r, UIUtils.sfLeft);
				r.Y += r.Height;
				e.Graphics.DrawString(GARTEVEX.Core.Common.DecimalExtentions.uAmt(amount), fnt, Brushes.Black, r, UIUtils.sfRight);
				e.Graphics.DrawRectangle(Pens.Black, curX, cd.yOfs, OSBDetSize.CurVouWidth, OSBDetSize.CurVouHeight);
				
				curX += OSBDetSize.CurVouWidth;

				xOfsr = curX;
				curX += OSBDetSize.connectionBandWidth;
				xOfsl = curX;

				// This mirrors the left connectors, with the stub ending at the start of the right
				// column.
				foreach (RefAdjDetails rd in cd.right)
					e.Graphics.DrawLine(Pens.Black, xOfsl - OSBDetSize.connectionBendWidth, rd.GetRefConnectionPos(), xOfsr, cd.yOfs + OSBDetSize.CurVouHeight / 2);
				foreach (RefAdjDetails rd in cd.right)
					e.Graphics.DrawLine(Pens.Black, xOfsl - OSBDetSize.connectionBendWidth, rd.GetRefConnectionPos(), xOfsl, rd.GetRefConnectionPos());

				// right journals
				foreach (RefAdjDetails rd in cd.right) rd.Draw(e.Graphics, curX, fnt);
			}
		}

		private void cmdBack_Click(object sender, EventArgs e)
		{
			if (hist.Count > 1)
			{
				hist.Pop();
				ShowDetails();
			}
		}

		private void cmdCloseWindow_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// panDet sits inside the auto-scrolling panel1, so a layout taller or wider than the
		/// window can be scrolled; panel2 and panel3 are the colour swatches for the two legend
		/// labels.
		/// </summary>
		private void InitializeComponent()
		{
			this.panDet = new pPaintScrollPanal();
			this.panel1 = new Panel();
			this.cmdBack = new acButton();
			this.cmdCloseWindow = new acButton();
			this.acLabel1 = new acLabel();
			this.acLabel2 = new acLabel();
			this.panel2 = new Panel();
			this.panel3 = new Panel();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new Point(0, 39);
			this.panExHelp.Size = new Size(615, 316);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.panel3);
			this.panCtrls.Controls.Add(this.panel2);
			this.panCtrls.Controls.Add(this.acLabel2);
			this.panCtrls.Controls.Add(this.acLabel1);
			this.panCtrls.Controls.Add(this.cmdCloseWindow);
			this.panCtrls.Controls.Add(this.cmdBack);
			this.panCtrls.Controls.Add(this.panel1);
			this.panCtrls.Location = new Point(4, 4);
			this.panCtrls.Size = new Size(607, 308);
			// 
			// panButtons
			// 
			this.panButtons.Location = new Point(541, 4);
			this.panButtons.Size = new Size(70, 308);
			// 
			// panDet
			// 
			this.panDet.BackColor = Color.Gainsboro;
			this.panDet.Location = new Point(0, 0);
			this.panDet.Name = "panDet";
			this.panDet.Size = new Size(99, 82);
			this.panDet.TabIndex = 0;
			this.panDet.Paint += new PaintEventHandler(this.panDet_Paint);
			// 
			// panel1
			// 
			this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panel1.AutoScroll = true;
			this.panel1.BackColor = Color.Gainsboro;
			this.panel1.Controls.Add(this.panDet);
			this.panel1.Location = new Point(0, 33);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(607, 226);
			this.panel1.TabIndex = 1;
			// 
			// cmdBack
			// 
			this.cmdBack.aqStrID = "t_back";
			this.cmdBack.BackColor = Color.Transparent;
			this.cmdBack.FlatAppearance.BorderSize = 0;
			this.cmdBack.FlatStyle = FlatStyle.Flat;
			this.cmdBack.Location = new Point(4, 5);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new Size(86, 26);
			this.cmdBack.TabIndex = 2;
			this.cmdBack.Text = "Back";
			this.cmdBack.UseVisualStyleBackColor = true;
			this.cmdBack.Click += new EventHandler(this.cmdBack_Click);
			// 
			// cmdCloseWindow
			// 
			this.cmdCloseWindow.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdCloseWindow.aqStrID = "b_close";
			this.cmdCloseWindow.BackColor = Color.Transparent;
			this.cmdCloseWindow.FlatAppearance.BorderSize = 0;
			this.cmdCloseWindow.FlatStyle = FlatStyle.Flat;
			this.cmdCloseWindow.Location = new Point(518, 277);
			this.cmdCloseWindow.Name = "cmdCloseWindow";
			this.cmdCloseWindow.Size = new Size(86, 26);
			this.cmdCloseWindow.TabIndex = 2;
			this.cmdCloseWindow.Text = "Close";
			this.cmdCloseWindow.UseVisualStyleBackColor = true;
			this.cmdCloseWindow.Click += new EventHandler(this.cmdCloseWindow_Click);
			// 
			// acLabel1
			// 
			this.acLabel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.acLabel1.aqStrID = "t_tran_in";
			this.acLabel1.AutoSize = true;
			this.acLabel1.BackColor = Color.Transparent;
			this.acLabel1.Location = new Point(25, 265);
			this.acLabel1.Name = "acLabel1";
			this.acLabel1.Size = new Size(262, 15);
			this.acLabel1.TabIndex = 3;
			this.acLabel1.Text = "Inward transaction (like Receipt, Purchase etc.)";
			// 
			// acLabel2
			// 
			this.acLabel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.acLabel2.aqStrID = "t_tran_out";
			this.acLabel2.AutoSize = true;
			this.acLabel2.BackColor = Color.Transparent;
			this.acLabel2.Location = new Point(25, 285);
			this.acLabel2.Name = "acLabel2";
			this.acLabel2.Size = new Size(250, 15);
			this.acLabel2.TabIndex = 3;
			this.acLabel2.Text = "Outward transaction (like Payment, Sale etc.)";
			// 
			// panel2
			// 
			this.panel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.panel2.BackColor = Color.LightGreen;
			this.panel2.BorderStyle = BorderStyle.FixedSingle;
			this.panel2.Location = new Point(6, 263);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(16, 16);
			this.panel2.TabIndex = 4;
			// 
			// panel3
			// 
			this.panel3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.panel3.BackColor = Color.LightPink;
			this.panel3.BorderStyle = BorderStyle.FixedSingle;
			this.panel3.Location = new Point(6, 283);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(16, 16);
			this.panel3.TabIndex = 4;
			// 
			// frmOsbChart
			// 
			this.aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.none;
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(615, 355);
			this.ControlBox = false;
			this.Name = "frmOsbChart";
			this.Load += new EventHandler(this.frmOsbChart_Load);
			this.FormClosing += new FormClosingEventHandler(this.frmOsbChart_FormClosing);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panCtrls.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// Keeps each VoucherList.Read result by id. A null result is stored too and is never read
	/// again.
	/// </summary>
	public class VouInfoCache
	{
		Dictionary<Guid, VoucherInfo> vouinfo;

		public VouInfoCache()
		{
			vouinfo = new Dictionary<Guid, VoucherInfo>();
		}

		public VoucherInfo GetVouInfo(Guid id)
		{
			if (!vouinfo.ContainsKey(id)) vouinfo[id] = VoucherList.Read(id);
			return vouinfo[id];
		}
	}

	/// <summary>
	/// Layout of one voucher: reference blocks on each side, total height and the top of the
	/// central voucher box.
	/// </summary>
	public class OsbAdjDetails
	{
		public List<RefAdjDetails> left;
		public List<RefAdjDetails> right;
		public int height;
		public int yOfs;

		public OsbAdjDetails()
		{
			left = new List<RefAdjDetails>();
			right = new List<RefAdjDetails>();
		}
	}

	/// <summary>
	/// One reference: the other vouchers adjusted against it, split into left and right lists by
	/// date, around a box showing the account and the outstanding amount.
	/// </summary>
	public class RefAdjDetails : IComparable
	{
		public Guid refId;
		public DateTime avgDate;
		public decimal refAmt;
		VouInfoCache vc;

		public List<VouAdjDetails> left;
		public List<VouAdjDetails> right;

		public bool isOnRightSide;
		public int refEllipYOff;
		public int Height;
		GARTEVEX.Core.ObjList.osbRefInfo refInfo;

		/// <summary>
		/// Reads every split on the reference. This voucher's own splits only record its date.
		/// Splits from deleted, cancelled or unposted vouchers are skipped. The rest are totalled
		/// per voucher, and each voucher's date is counted once toward the average.
		/// </summary>
		public RefAdjDetails(Guid refId, decimal refAmt, VouInfoCache vc, HashSet<Guid> mySplits)
		{
			this.refId = refId;
			this.refAmt = refAmt;
			this.vc = vc;

			refInfo = GARTEVEX.Core.ObjList.OLManager.osbRefs.Get(refId);

			GARTEVEX.Core.ObjList.aSplitInfo asi;
			GARTEVEX.Core.ObjList.osbSplitInfo osi;

			Dictionary<Guid, decimal> amts = new Dictionary<Guid, decimal>();
			DateTime adjDate = DateTime.Now;
			bool inLeft = true;
			double dates = 0;
			int cnt = 0;

			left = new List<VouAdjDetails>();
			right = new List<VouAdjDetails>();

			using (var r = GARTEVEX.Core.Database.DataBase.Reader("select id, deleted, splitId, refId, amt from tblosbSplit with(nolock) where refId='" + refId.ToString() + "'"))
				while ((osi = GARTEVEX.Core.ObjList.OLManager.osbSplits.GetFromReader(r, true)) != null)
				{
					if (!mySplits.Contains(osi.splitId))
					{
						asi = GARTEVEX.Core.ObjList.OLManager.aSplits.Get(osi.splitId);

						if (vc.GetVouInfo(asi.VouId).hdr.deleted || vc.GetVouInfo(asi.VouId).hdr.IsCanceled || vc.GetVouInfo(asi.VouId).hdr.IsUnposted)
							continue;

						if (!amts.ContainsKey(asi.VouId))
						{
							dates += (vc.GetVouInfo(asi.VouId).hdr.date - GARTEVEX.Core.Database.DataBase.MinDate).TotalSeconds;
							cnt++;
							amts[asi.VouId] = 0;
						}
						amts[asi.VouId] += osi.amt;
					}
					else
					{
						asi = GARTEVEX.Core.ObjList.OLManager.aSplits.Get(osi.splitId);
						adjDate = vc.GetVouInfo(asi.VouId).hdr.date;
					}
				}
			// With no other vouchers the date of this voucher is used, or the current time if no
			// own split was found, and its time of day is kept.
			if (cnt == 0) avgDate = adjDate;
			else
			{
				dates /= cnt;
				// Vouchers dated day 10 and day 13 at midnight average to noon on day 11, and the
				// date part gives day 11.
				avgDate = GARTEVEX.Core.Database.DataBase.MinDate.AddSeconds(dates).Date;
			}

			foreach (var a in amts)
			{
				// Same-day vouchers alternate sides as in CreateDetails; the others go left when
				// earlier and right when later.
				if (vc.GetVouInfo(a.Key).hdr.date.Date == avgDate)
				{
					if (inLeft)
					{
						left.Add(new VouAdjDetails(vc.GetVouInfo(a.Key), a.Value));
						inLeft = false;
					}
					else
					{
						right.Add(new VouAdjDetails(vc.GetVouInfo(a.Key), a.Value));
						inLeft = true;
					}
				}
				else if (vc.GetVouInfo(a.Key).hdr.date.Date <= avgDate) left.Add(new VouAdjDetails(vc.GetVouInfo(a.Key), a.Value));
				else right.Add(new VouAdjDetails(vc.GetVouInfo(a.Key), a.Value));
			}

			left.Sort();
			right.Sort();
		}

		/// <summary>
		/// Stacks each list from zero with vouDetGap between entries.
		/// </summary>
		private void ComputeYOff()
		{
			int yOff = 0;

			foreach (VouAdjDetails vd in left)
			{
				vd.yOff = yOff;
				yOff += vd.Height;
				yOff += OSBDetSize.vouDetGap;
			}

			yOff = 0;
			foreach (VouAdjDetails vd in right)
			{
				vd.yOff = yOff;
				yOff += vd.Height;
				yOff += OSBDetSize.vouDetGap;
			}
		}

		private int GetListHeight(List<VouAdjDetails> list)
		{
			if (list.Count == 0) return 0;
			// This is the bottom of the last entry, which is only valid after ComputeYOff has run.
			return list[list.Count - 1].yOff + list[list.Count - 1].Height;
		}

		private void MoveListPos(List<VouAdjDetails> list, int ofs)
		{
			foreach (VouAdjDetails v in list)
				v.yOff += ofs;
		}

		public int GetRefConnectionPos()
		{
			int yOfs = GetRefConnectionPos(left);
			if (yOfs == 0) yOfs = GetRefConnectionPos(right);
			return yOfs;
		}

		/// <summary>
		/// Returns the middle of the entry with no voucher, which is the point the connector lines
		/// join, or 0 when the list has no such entry.
		/// </summary>
		private int GetRefConnectionPos(List<VouAdjDetails> connectionSide)
		{
			int yOfs = 0;

			foreach (VouAdjDetails vd in connectionSide)
			{
				if (vd.vou == null) yOfs = vd.yOff + vd.Height / 2;
			}
			return yOfs;
		}

		private void SetPositions(List<VouAdjDetails> connectionSide, List<VouAdjDetails> otherSide)
		{
			// Centres the box on the connection point; a point at 10 with a box 60 high gives -20,
			// so the list moves down 20 and the box starts at 0.
			refEllipYOff = GetRefConnectionPos(connectionSide) - OSBDetSize.RefEllipseHeight / 2;

			if (refEllipYOff < 0)
			{
				MoveListPos(connectionSide, -refEllipYOff);
				refEllipYOff = 0;
			}

			// The block height is the larger of the connection list and the bottom of the box; the
			// shorter side is then centred.
			if (GetListHeight(connectionSide) > OSBDetSize.RefEllipseHeight + refEllipYOff)
				Height = GetListHeight(connectionSide);
			else Height = OSBDetSize.RefEllipseHeight + refEllipYOff;

			if (GetListHeight(otherSide) > Height)
			{
				refEllipYOff += (GetListHeight(otherSide) - Height) / 2;
				MoveListPos(connectionSide, (GetListHeight(otherSide) - Height) / 2);
				Height = GetListHeight(otherSide);
			}
			else MoveListPos(otherSide, (Height - GetListHeight(otherSide)) / 2);
		}

		internal void ComputePosLeft()
		{
			isOnRightSide = false;
			// The entry with no voucher goes in the middle of the side facing the voucher box;
			// with 3 entries it is inserted at index 1. Each call inserts another one.
			right.Insert(right.Count / 2, new VouAdjDetails(null, refAmt));

			ComputeYOff();
			SetPositions(right, left);
		}

		internal void ComputePosRight()
		{
			isOnRightSide = true;
			left.Insert(left.Count / 2, new VouAdjDetails(null, refAmt));

			ComputeYOff();
			SetPositions(left, right);
		}

		/// <summary>
		/// Draws the left vouchers with lines to the box centre, then the account name, a
		/// separator, the payable or receivable label chosen by the sign of osAmt, the amount and
		/// the box outline, then the right vouchers.
		/// </summary>
		internal void Draw(Graphics g, int xOff, Font fnt)
		{
			int yOff = refEllipYOff + OSBDetSize.RefEllipseHeight / 2;
			Rectangle r;

			int xOfsl, xOfsr;

			xOfsl = xOff + OSBDetSize.vouWidth;
			xOfsr = xOff + OSBDetSize.vouWidth + OSBDetSize.connectionBandWidth;

			foreach (VouAdjDetails vd in left)
			{
				vd.Draw(g, xOff, fnt);
				g.DrawLine(Pens.Black, xOfsl, vd.LinkYOff, xOfsr, yOff);
			}

			xOff += OSBDetSize.vouWidth;
			xOff += OSBDetSize.connectionBandWidth;
			r = new Rectangle();

			r.X = xOff;
			r.Width = OSBDetSize.RefEllipseWidth;
			r.Y = refEllipYOff;
			r.Height = (OSBDetSize.refAmtHeight - 3) * 2;
			g.DrawString(GARTEVEX.Core.ObjList.OLManager.Accounts.GetName(refInfo.acc), fnt, Brushes.Black, r, UIUtils.sfCenter);

			r.Y += r.Height + 2;
			g.DrawLine(Pens.Black, xOff, r.Y, xOff + OSBDetSize.RefEllipseWidth, r.Y);

			r.Y += 2;
			Rectangle nr;
			nr = r;
			nr.Height = OSBDetSize.refAmtHeight - 2;
			g.DrawString(GARTEVEX.Core.Common.DecimalExtentions.lt(refInfo.osAmt, 0) ? "Payable Amount" : "Receivable Amount", new Font("Arial", 8), Brushes.Black, nr, UIUtils.sfCenter);
			nr.Y += nr.Height - 2;
			g.DrawString(GARTEVEX.Core.Common.DecimalExtentions.aAmt(refInfo.osAmt), new Font("Arial", 8), Brushes.Black, nr, UIUtils.sfCenter);
			
			g.DrawRectangle(Pens.Black, xOff, refEllipYOff, OSBDetSize.RefEllipseWidth,
				OSBDetSize.RefEllipseHeight);

			xOff += OSBDetSize.RefEllipseWidth;

			xOfsr = xOff;
			xOff += OSBDetSize.connectionBandWidth;
			xOfsl = xOff;

			foreach (VouAdjDetails vd in right)
			{
				vd.Draw(g, xOff, fnt);
				g.DrawLine(Pens.Black, xOfsl, vd.LinkYOff, xOfsr, yOff);
			}
		}

		/// <summary>
		/// Shifts the whole block vertically and leaves Height unchanged.
		/// </summary>
		internal void Move(int yOff)
		{
			MoveListPos(left, yOff);
			MoveListPos(right, yOff);
			refEllipYOff += yOff;
		}

		internal void CreateButtons(int xOff, pPaintScrollPanal panDet, EventHandler fpPreview, EventHandler fpDetails)
		{
			foreach (VouAdjDetails vd in left)
				vd.CreateButtons(xOff, panDet, fpPreview, fpDetails);

			// Matches the right column's x in Draw: the voucher width, two bands and the box
			// width.
			xOff += OSBDetSize.vouWidth + OSBDetSize.connectionBandWidth * 2 + OSBDetSize.RefEllipseWidth;

			foreach (VouAdjDetails vd in right)
				vd.CreateButtons(xOff, panDet, fpPreview, fpDetails);
		}

		/// <summary>
		/// Orders blocks by average date, earliest first.
		/// </summary>
		public int CompareTo(object obj)
		{
			return this.avgDate.CompareTo(((RefAdjDetails)obj).avgDate);
		}
	}
}
