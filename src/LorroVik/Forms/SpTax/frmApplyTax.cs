/*
 * A four-page wizard that collects a tax calculation, a set of items and an applicable-from date,
 * then shows a summary of them. Page changes go through ShowPage. It checks the page being left
 * and stores that page's choice in calcId, items or date before switching. The summary page is
 * built from those stored fields. cmdApply_Click only closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.PanelFields;
using Gartevex.LorroVik.Forms.ObjList;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.Common;

namespace Gartevex.LorroVik.Forms.SpTax {
	public class frmApplyTax : af {
		/// <summary>
		/// The wizard's choices, set in ShowPage as each page is left. DataBase.MinDate in date
		/// marks "from the beginning" rather than a chosen day.
		/// </summary>
		Guid calcId;
		List<Guid> items;
		DateTime date;
		bool isPurchase;

		private System.ComponentModel.IContainer components;
		private acMultiPanel fldPages;
		private MultiPanelPage pageTaxCalc;
		private pfSML Sample;
		private acButton cmdCreateTaxCalc;
		protected Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid lstTaxCalc;
		private acLabel acLabel1;
		private acButton cmdNext;
		private acButton cmdPrev;
		private MultiPanelPage pageItems;
		protected Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid list;
		private MultiPanelPage pageDate;
		private Panel panel1;
		private Label label3;
		private acRadioButton rbHasDate;
		private AqDate fldDate;
		private acRadioButton rbNoDate;
		private MultiPanelPage pageDone;
		private Label lblDoneItems;
		private Label lblDoneDate;
		private Label lblDoneCalcName;
		private acLabel label9;
		private acButton cmdApply;
		private pfSML pfSML1;
		private pfSML pfSML2;
		private pfSML pfSML3;
		private acLabel acLabel2;
		private acLabel acLabel3;

		public frmApplyTax(bool isPurchase) {
			InitializeComponent();

			this.fldDate.ReferanceDate = UserConfigManager.config.CurDate;
			this.isPurchase = isPurchase;

			// Loads the list with no row preselected.
			this.FillTaxCalc(Guid.Empty);
			OLManager.Items.EnableAll(true);
			list.Init(OLManager.Items, null);
		}
		void FillTaxCalc(Guid id) {
			OLManager.TaxCalcs.EnableAll(true);
			this.lstTaxCalc.Init(OLManager.TaxCalcs, null);
			this.lstTaxCalc.SelectRow(id);
		}
		/// <summary>
		/// On a failed check it shows a message and returns before SelectedPage changes, so the
		/// user stays on the current page.
		/// </summary>
		void ShowPage(MultiPanelPage pg, bool CheckCanLeave) {
			if(CheckCanLeave) {
				if(this.fldPages.SelectedPage==this.pageTaxCalc) {
					calcId=lstTaxCalc.GetSelectedGuid();
					if(calcId==Guid.Empty) {
						MsgBox.Show("e_apply_calc_no_calc");
						return;
					}
				}
				if(this.fldPages.SelectedPage==this.pageItems) {
					items=list.GetSelectedGuidList();
					if(items.Count==0) {
						MsgBox.Show("e_apply_calc_no_item");
						return;
					}
				}
				if(this.fldPages.SelectedPage==this.pageDate) {
					if(this.rbHasDate.Checked) {
						if(this.fldDate.FldIsBlank()) {
							MsgBox.Show("e_apply_calc_no_date");
							return;
						}
						date=this.fldDate.Get();
					} else date=DataBase.MinDate;
				}
			}
			this.fldPages.SelectedPage=pg;
			if(pg==pageDone) {
				this.lblDoneCalcName.Text=OLManager.TaxCalcs.GetName(this.calcId);
				this.lblDoneDate.Text=date==DataBase.MinDate ? StrTable.GetString("t_begin_ab") : Util.DateToStringDisp(date);
				// Up to 20 items are listed by name. At 21 or more only the count is shown through
				// the str_sel_item format, so 25 items show as a single count.
				if(items.Count < 21) {
					CSVList cs=new CSVList();
					foreach(Guid id in items) cs.Add(OLManager.Items.GetName(id));
					this.lblDoneItems.Text=cs.GetListString();
				} else this.lblDoneItems.Text=string.Format(StrTable.GetString("str_sel_item"), items.Count);
			}
			// cmdNext and cmdApply sit at the same spot, so only one is visible. Apply replaces
			// Next on the last page.
			this.cmdPrev.Enabled=(this.fldPages.SelectedPage!=this.pageTaxCalc);
			this.cmdNext.Visible=(this.fldPages.SelectedPage!=this.pageDone);
			this.cmdApply.Visible=(this.fldPages.SelectedPage==this.pageDone);
		}
		#region Events
		/// <summary>
		/// Skips the check because no page has been left yet. Fills the preview for whatever row
		/// the list already selected.
		/// </summary>
		private void frmApplyTax_Load(object sender, EventArgs e) {
			ShowPage(pageTaxCalc, false);
			this.lstTaxCalc_aqValueChanged();
		}
		private void cmdCreateTaxCalc_Click(object sender, EventArgs e) {
			frmTaxCalcGrid frm=new frmTaxCalcGrid(ObjListMode.single_select, Guid.Empty, new SelectionCriteria(scType.spType) { isPurc=this.isPurchase });
			frm.ShowDialog();
			// Reloads the list so a calculation made in the dialog appears, then selects the
			// dialog's chosen value.
			FillTaxCalc(frm.selectedValue);
		}
		/// <summary>
		/// Clears the preview when no row is selected.
		/// </summary>
		private void lstTaxCalc_aqValueChanged() {
			Guid id=this.lstTaxCalc.GetSelectedGuid();
			if(id!=Guid.Empty) {
				TaxCalcInfo info=(TaxCalcInfo)OLManager.TaxCalcs.gcGet(id);
				this.Sample.SMLText=info.GetPreviewSML();
			} else this.Sample.SMLText="";
		}
		/// <summary>
		/// Going back also runs the leave checks, so the current page needs a valid choice even to
		/// step back.
		/// </summary>
		private void cmdPrev_Click(object sender, EventArgs e) {
			if(this.fldPages.SelectedPage==pageItems) ShowPage(pageTaxCalc, true);
			else if(this.fldPages.SelectedPage==pageDate) ShowPage(pageItems, true);
			else if(this.fldPages.SelectedPage==pageDone) ShowPage(pageDate, true);
		}
		private void cmdNext_Click(object sender, EventArgs e) {
			if(this.fldPages.SelectedPage==pageTaxCalc) ShowPage(pageItems, true);
			else if(this.fldPages.SelectedPage==pageItems) ShowPage(pageDate, true);
			else if(this.fldPages.SelectedPage==pageDate) ShowPage(pageDone, true);
		}
		private void cmdApply_Click(object sender, EventArgs e) {
			this.Close();
		}
		#endregion

		protected override void Dispose(bool disposing) {
			if(disposing && components!=null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The designer sets pageDate as the selected page, but Load switches to pageTaxCalc before
		/// the form is shown.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(frmApplyTax));
			this.fldPages=new acMultiPanel();
			this.pageTaxCalc=new MultiPanelPage();
			this.pfSML1=new pfSML();
			this.acLabel1=new acLabel();
			this.Sample=new pfSML();
			this.cmdCreateTaxCalc=new acButton();
			this.lstTaxCalc=new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
			this.pageItems=new MultiPanelPage();
			this.pfSML2=new pfSML();
			this.list=new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
			this.pageDate=new MultiPanelPage();
			this.panel1=new Panel();
			this.label3=new Label();
			this.rbHasDate=new acRadioButton();
			this.fldDate=new AqDate();
			this.rbNoDate=new acRadioButton();
			this.pageDone=new MultiPanelPage();
			this.pfSML3=new pfSML();
			this.lblDoneItems=new Label();
			this.lblDoneDate=new Label();
			this.lblDoneCalcName=new Label();
			this.acLabel3=new acLabel();
			this.acLabel2=new acLabel();
			this.label9=new acLabel();
			this.cmdPrev=new acButton();
			this.cmdNext=new acButton();
			this.cmdApply=new acButton();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.fldPages.SuspendLayout();
			this.pageTaxCalc.SuspendLayout();
			this.pageItems.SuspendLayout();
			this.pageDate.SuspendLayout();
			this.panel1.SuspendLayout();
			this.pageDone.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location=new Point(0, 39);
			this.panExHelp.Size=new Size(901, 515);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.cmdApply);
			this.panCtrls.Controls.Add(this.cmdNext);
			this.panCtrls.Controls.Add(this.cmdPrev);
			this.panCtrls.Controls.Add(this.fldPages);
			this.panCtrls.Location=new Point(4, 4);
			this.panCtrls.Size=new Size(893, 507);
			// 
			// panButtons
			// 
			this.panButtons.Location=new Point(828, 3);
			this.panButtons.Size=new Size(70, 509);
			// 
			// fldPages
			// 
			this.fldPages.Anchor=AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.fldPages.BackColor=Color.Transparent;
			this.fldPages.BorderStyle=BorderStyle.FixedSingle;
			this.fldPages.Controls.Add(this.pageTaxCalc);
			this.fldPages.Controls.Add(this.pageItems);
			this.fldPages.Controls.Add(this.pageDate);
			this.fldPages.Controls.Add(this.pageDone);
			this.fldPages.Location=new Point(4, 3);
			this.fldPages.Name="fldPages";
			this.fldPages.SelectedPage=this.pageDate;
			this.fldPages.Size=new Size(884, 466);
			this.fldPages.TabIndex=0;
			// 
			// pageTaxCalc
			// 
			this.pageTaxCalc.Controls.Add(this.pfSML1);
			this.pageTaxCalc.Controls.Add(this.acLabel1);
			this.pageTaxCalc.Controls.Add(this.Sample);
			this.pageTaxCalc.Controls.Add(this.cmdCreateTaxCalc);
			this.pageTaxCalc.Controls.Add(this.lstTaxCalc);
			this.pageTaxCalc.Dock=DockStyle.Fill;
			this.pageTaxCalc.Location=new Point(0, 0);
			this.pageTaxCalc.Name="pageTaxCalc";
			this.pageTaxCalc.Size=new Size(884, 480);
			this.pageTaxCalc.TabIndex=0;
			this.pageTaxCalc.Text="pageTaxCalc";
			// 
			// pfSML1
			// 
			this.pfSML1.aqStrID="sml_at_calc";
			this.pfSML1.BackColor=Color.Transparent;
			this.pfSML1.IsMsgParsing=true;
			this.pfSML1.Location=new Point(8, 7);
			this.pfSML1.Name="pfSML1";
			this.pfSML1.Size=new Size(868, 103);
			this.pfSML1.SMLText=resources.GetString("pfSML1.SMLText");
			this.pfSML1.TabIndex=123;
			// 
			// acLabel1
			// 
			this.acLabel1.aqStrID="lbl_seltaxcalc";
			this.acLabel1.AutoSize=true;
			this.acLabel1.Location=new Point(4, 116);
			this.acLabel1.Name="acLabel1";
			this.acLabel1.Size=new Size(173, 15);
			this.acLabel1.TabIndex=122;
			this.acLabel1.Text="Select Tax Calculation to Apply";
			// 
			// Sample
			// 
			this.Sample.Anchor=AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.Sample.aqStrID=null;
			this.Sample.BackColor=Color.White;
			this.Sample.BorderStyle=BorderStyle.FixedSingle;
			this.Sample.IsMsgParsing=true;
			this.Sample.Location=new Point(287, 116);
			this.Sample.Name="Sample";
			this.Sample.Size=new Size(589, 352);
			this.Sample.SMLText="";
			this.Sample.TabIndex=120;
			// 
			// cmdCreateTaxCalc
			// 
			this.cmdCreateTaxCalc.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
			this.cmdCreateTaxCalc.aqStrID="t_createnew";
			this.cmdCreateTaxCalc.BackColor=Color.Transparent;
			this.cmdCreateTaxCalc.FlatAppearance.BorderSize=0;
			this.cmdCreateTaxCalc.FlatStyle=FlatStyle.Flat;
			this.cmdCreateTaxCalc.Location=new Point(8, 445);
			this.cmdCreateTaxCalc.Name="cmdCreateTaxCalc";
			this.cmdCreateTaxCalc.Size=new Size(108, 23);
			this.cmdCreateTaxCalc.TabIndex=121;
			this.cmdCreateTaxCalc.Text="Create New";
			this.cmdCreateTaxCalc.UseVisualStyleBackColor=true;
			this.cmdCreateTaxCalc.Click+=new EventHandler(this.cmdCreateTaxCalc_Click);
			// 
			// lstTaxCalc
			// 
			this.lstTaxCalc.Anchor=AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.lstTaxCalc.aqHideToolbar=true;
			this.lstTaxCalc.BorderStyle=BorderStyle.FixedSingle;
			this.lstTaxCalc.Location=new Point(8, 132);
			this.lstTaxCalc.Name="lstTaxCalc";
			this.lstTaxCalc.Size=new Size(273, 307);
			this.lstTaxCalc.TabIndex=119;
			this.lstTaxCalc.aqValueChanged+=new ValueChanged(this.lstTaxCalc_aqValueChanged);
			// 
			// pageItems
			// 
			this.pageItems.Controls.Add(this.pfSML2);
			this.pageItems.Controls.Add(this.list);
			this.pageItems.Dock=DockStyle.Fill;
			this.pageItems.Location=new Point(0, 0);
			this.pageItems.Name="pageItems";
			this.pageItems.Size=new Size(884, 480);
			this.pageItems.TabIndex=1;
			this.pageItems.Text="pageItems";
			// 
			// pfSML2
			// 
			this.pfSML2.aqStrID="sml_at_items";
			this.pfSML2.BackColor=Color.Transparent;
			this.pfSML2.IsMsgParsing=true;
			this.pfSML2.Location=new Point(6, 3);
			this.pfSML2.Name="pfSML2";
			this.pfSML2.Size=new Size(868, 84);
			this.pfSML2.SMLText="[l]Select Items\nSelect the items to which you wish to apply the tax calculations. Use Shift and Control keys to select multiple items.";
			this.pfSML2.TabIndex=124;
			// 
			// list
			// 
			this.list.Anchor=AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.list.aqMultiSelect=true;
			this.list.BorderStyle=BorderStyle.FixedSingle;
			this.list.Location=new Point(6, 104);
			this.list.Name="list";
			this.list.Size=new Size(871, 368);
			this.list.TabIndex=6;
			// 
			// pageDate
			// 
			this.pageDate.Controls.Add(this.panel1);
			this.pageDate.Dock=DockStyle.Fill;
			this.pageDate.Location=new Point(0, 0);
			this.pageDate.Name="pageDate";
			this.pageDate.Size=new Size(882, 464);
			this.pageDate.TabIndex=2;
			this.pageDate.Text="pageDate";
			// 
			// panel1
			// 
			this.panel1.Anchor=AnchorStyles.None;
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.rbHasDate);
			this.panel1.Controls.Add(this.fldDate);
			this.panel1.Controls.Add(this.rbNoDate);
			this.panel1.Location=new Point(262, 175);
			this.panel1.Name="panel1";
			this.panel1.Size=new Size(378, 76);
			this.panel1.TabIndex=123;
			// 
			// label3
			// 
			this.label3.Anchor=AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label3.BackColor=Color.Transparent;
			this.label3.Font=new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label3.ForeColor=Color.MediumBlue;
			this.label3.Location=new Point(3, 2);
			this.label3.Name="label3";
			this.label3.Size=new Size(372, 18);
			this.label3.TabIndex=118;
			this.label3.Text="Enter the Date from which the new tax calculations will apply:";
			// 
			// rbHasDate
			// 
			this.rbHasDate.aqStrID="t_from_dt";
			this.rbHasDate.AutoSize=true;
			this.rbHasDate.BackColor=Color.Transparent;
			this.rbHasDate.Checked=true;
			this.rbHasDate.FlatStyle=FlatStyle.Flat;
			this.rbHasDate.Location=new Point(27, 49);
			this.rbHasDate.Name="rbHasDate";
			this.rbHasDate.Size=new Size(128, 19);
			this.rbHasDate.TabIndex=120;
			this.rbHasDate.TabStop=true;
			this.rbHasDate.Text="From Specific Date";
			this.rbHasDate.UseVisualStyleBackColor=false;
			// 
			// fldDate
			// 
			this.fldDate.aqLabelPos=LabelPos.None;
			this.fldDate.aqStrID=null;
			this.fldDate.BackColor=Color.Transparent;
			this.fldDate.Error="";
			this.fldDate.Font=new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.fldDate.LableAlignID=null;
			this.fldDate.Location=new Point(151, 46);
			this.fldDate.Margin=new Padding(1);
			this.fldDate.Name="fldDate";
			this.fldDate.Size=new Size(122, 31);
			this.fldDate.TabIndex=119;
			// 
			// rbNoDate
			// 
			this.rbNoDate.aqStrID="t_begin_ab";
			this.rbNoDate.AutoSize=true;
			this.rbNoDate.BackColor=Color.Transparent;
			this.rbNoDate.FlatStyle=FlatStyle.Flat;
			this.rbNoDate.Location=new Point(27, 26);
			this.rbNoDate.Name="rbNoDate";
			this.rbNoDate.Size=new Size(228, 19);
			this.rbNoDate.TabIndex=121;
			this.rbNoDate.Text="From the Beginning of Account Books";
			this.rbNoDate.UseVisualStyleBackColor=false;
			// 
			// pageDone
			// 
			this.pageDone.BackColor=Color.Transparent;
			this.pageDone.Controls.Add(this.pfSML3);
			this.pageDone.Controls.Add(this.lblDoneItems);
			this.pageDone.Controls.Add(this.lblDoneDate);
			this.pageDone.Controls.Add(this.lblDoneCalcName);
			this.pageDone.Controls.Add(this.acLabel3);
			this.pageDone.Controls.Add(this.acLabel2);
			this.pageDone.Controls.Add(this.label9);
			this.pageDone.Dock=DockStyle.Fill;
			this.pageDone.Location=new Point(0, 0);
			this.pageDone.Name="pageDone";
			this.pageDone.Size=new Size(884, 480);
			this.pageDone.TabIndex=3;
			this.pageDone.Text="pageDone";
			// 
			// pfSML3
			// 
			this.pfSML3.aqStrID="sml_at_done";
			this.pfSML3.BackColor=Color.Transparent;
			this.pfSML3.IsMsgParsing=true;
			this.pfSML3.Location=new Point(8, 27);
			this.pfSML3.Name="pfSML3";
			this.pfSML3.Size=new Size(868, 103);
			this.pfSML3.SMLText=resources.GetString("pfSML3.SMLText");
			this.pfSML3.TabIndex=125;
			// 
			// lblDoneItems
			// 
			this.lblDoneItems.BackColor=Color.Transparent;
			this.lblDoneItems.Font=new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblDoneItems.Location=new Point(129, 274);
			this.lblDoneItems.Name="lblDoneItems";
			this.lblDoneItems.Size=new Size(534, 172);
			this.lblDoneItems.TabIndex=124;
			this.lblDoneItems.Text="Tax Calculations";
			// 
			// lblDoneDate
			// 
			this.lblDoneDate.AutoSize=true;
			this.lblDoneDate.BackColor=Color.Transparent;
			this.lblDoneDate.Font=new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblDoneDate.Location=new Point(129, 227);
			this.lblDoneDate.Name="lblDoneDate";
			this.lblDoneDate.Size=new Size(101, 13);
			this.lblDoneDate.TabIndex=119;
			this.lblDoneDate.Text="Tax Calculations";
			// 
			// lblDoneCalcName
			// 
			this.lblDoneCalcName.AutoSize=true;
			this.lblDoneCalcName.BackColor=Color.Transparent;
			this.lblDoneCalcName.Font=new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblDoneCalcName.Location=new Point(125, 175);
			this.lblDoneCalcName.Name="lblDoneCalcName";
			this.lblDoneCalcName.Size=new Size(101, 13);
			this.lblDoneCalcName.TabIndex=121;
			this.lblDoneCalcName.Text="Tax Calculations";
			// 
			// acLabel3
			// 
			this.acLabel3.aqStrID="t_items";
			this.acLabel3.AutoSize=true;
			this.acLabel3.BackColor=Color.Transparent;
			this.acLabel3.Font=new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.acLabel3.ForeColor=Color.Blue;
			this.acLabel3.Location=new Point(101, 250);
			this.acLabel3.Name="acLabel3";
			this.acLabel3.Size=new Size(49, 18);
			this.acLabel3.TabIndex=120;
			this.acLabel3.Text="Items";
			this.acLabel3.TextAlign=ContentAlignment.MiddleRight;
			// 
			// acLabel2
			// 
			this.acLabel2.aqStrID="t_app_from";
			this.acLabel2.AutoSize=true;
			this.acLabel2.BackColor=Color.Transparent;
			this.acLabel2.Font=new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.acLabel2.ForeColor=Color.Blue;
			this.acLabel2.Location=new Point(101, 200);
			this.acLabel2.Name="acLabel2";
			this.acLabel2.Size=new Size(129, 18);
			this.acLabel2.TabIndex=120;
			this.acLabel2.Text="Applicable From";
			this.acLabel2.TextAlign=ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.aqStrID="t_taxcalc";
			this.label9.AutoSize=true;
			this.label9.BackColor=Color.Transparent;
			this.label9.Font=new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label9.ForeColor=Color.Blue;
			this.label9.Location=new Point(97, 152);
			this.label9.Name="label9";
			this.label9.Size=new Size(133, 18);
			this.label9.TabIndex=120;
			this.label9.Text="Tax Calculations";
			this.label9.TextAlign=ContentAlignment.MiddleRight;
			// 
			// cmdPrev
			// 
			this.cmdPrev.Anchor=AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdPrev.aqStrID="b_prev";
			this.cmdPrev.BackColor=Color.Transparent;
			this.cmdPrev.FlatAppearance.BorderSize=0;
			this.cmdPrev.FlatStyle=FlatStyle.Flat;
			this.cmdPrev.Location=new Point(615, 475);
			this.cmdPrev.Name="cmdPrev";
			this.cmdPrev.Size=new Size(133, 23);
			this.cmdPrev.TabIndex=1;
			this.cmdPrev.Text="Previous";
			this.cmdPrev.UseVisualStyleBackColor=true;
			this.cmdPrev.Click+=new EventHandler(this.cmdPrev_Click);
			// 
			// cmdNext
			// 
			this.cmdNext.Anchor=AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdNext.aqStrID="b_next";
			this.cmdNext.BackColor=Color.Transparent;
			this.cmdNext.FlatAppearance.BorderSize=0;
			this.cmdNext.FlatStyle=FlatStyle.Flat;
			this.cmdNext.Location=new Point(754, 475);
			this.cmdNext.Name="cmdNext";
			this.cmdNext.Size=new Size(133, 23);
			this.cmdNext.TabIndex=1;
			this.cmdNext.Text="Next";
			this.cmdNext.UseVisualStyleBackColor=true;
			this.cmdNext.Click+=new EventHandler(this.cmdNext_Click);
			// 
			// cmdApply
			// 
			this.cmdApply.Anchor=AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdApply.aqStrID="b_apply";
			this.cmdApply.BackColor=Color.Transparent;
			this.cmdApply.FlatAppearance.BorderSize=0;
			this.cmdApply.FlatStyle=FlatStyle.Flat;
			this.cmdApply.Location=new Point(754, 475);
			this.cmdApply.Name="cmdApply";
			this.cmdApply.Size=new Size(133, 23);
			this.cmdApply.TabIndex=1;
			this.cmdApply.Text="Apply";
			this.cmdApply.UseVisualStyleBackColor=true;
			this.cmdApply.Click+=new EventHandler(this.cmdApply_Click);
			// 
			// frmApplyTax
			// 
			this.aqFormStyle=formstryle.none;
			this.AutoScaleMode=AutoScaleMode.None;
			this.ClientSize=new Size(901, 554);
			this.ControlBox=false;
			this.Name="frmApplyTax";
			this.Load+=new EventHandler(this.frmApplyTax_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.fldPages.ResumeLayout(false);
			this.pageTaxCalc.ResumeLayout(false);
			this.pageTaxCalc.PerformLayout();
			this.pageItems.ResumeLayout(false);
			this.pageDate.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pageDone.ResumeLayout(false);
			this.pageDone.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
