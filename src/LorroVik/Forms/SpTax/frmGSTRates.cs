/*
 * Dialog that collects one GST rate entry: start date, taxability, CGST, SGST, IGST, cess, reverse
 * charge, no-ITC, an optional tax group and a charge percentage. SetValues fills the taxability
 * and percentage lists and applies the visibility rules before the user edits. The two
 * aqValueChanged handlers keep the panels and the tax-group field in step with the user's choices.
 * ReadData then builds a fresh gstRatesInfo into GstRates, starting from its defaults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.SpTax
{
	public class frmGSTRates : Gartevex.LorroVik.Engine.Forms.af
	{
		private System.ComponentModel.IContainer components;
		private Panel panTaxRates;
		private LorroVik.Engine.Fields.AqRate fldIGST;
		private LorroVik.Engine.Fields.AqRate fldCGST;
		private LorroVik.Engine.Fields.AqCheckBox fldRevCharge;
		private LorroVik.Engine.Fields.AqRate fldSGST;
		private LorroVik.Engine.Fields.AqRate fldCESS;
		private LorroVik.Engine.Fields.AqQComboBox fldTaxability;
		private LorroVik.Engine.Fields.AqDate fldStartDate;
        private LorroVik.Engine.Fields.AqCheckBox fldNoITC;
		private Panel panTaxGroup;
		private LorroVik.Engine.Fields.AqObjSearch fldTaxGrp;
		private LorroVik.Engine.Fields.AqCheckBox fldHasTaxGrp;
        private Label label1;
		private LorroVik.Engine.Fields.AqQComboBox fldRatePerc;
		public GARTEVEX.Core.ObjList.gstRatesInfo GstRates;
		private DateTime fromDate;
		/// <summary>
		/// Passing DataBase.MinDate lets the user enter a start date. Any other value is shown in
		/// the date field and locked.
		/// </summary>
		public frmGSTRates(DateTime fromDate)
		{
			this.fromDate=fromDate;
			InitializeComponent();
		}

		protected override void SetValues()
		{
			this.fldTaxability.DataSource=ieTaxability.GetQList();
			this.fldTaxability.FillList();
			// These handlers are called directly so the panels and the tax-group field match the
			// initial values before any change event fires.
			this.fldTaxability_aqValueChanged();
			this.fldHasTaxGrp_aqValueChanged();
            if (fromDate != DataBase.MinDate)
            {
                fldStartDate.Set(fromDate);
                fldStartDate.Enabled = false;
            }
            else
                fldStartDate.IsFieldRequired = true;
			// Index 0 stands for 100% and index 1 for 65%. ReadData turns the index back into a
			// percentage.
			QList rateList=new QList();
			rateList.Add("100%",0);
			rateList.Add("65%",1);
			this.fldRatePerc.DataSource=rateList;
			fldRatePerc.FillList();
			fldRatePerc.Set(0);
		}

		public override void ReadData()
		{
			GstRates=new gstRatesInfo();
			GstRates.SetDefaults();
			// With a fixed fromDate, GstRates takes that date.
			if (fromDate==DataBase.MinDate)
				GstRates.fromDate=fldStartDate.Get();
			else
				GstRates.fromDate=fromDate;
			GstRates.cgst=this.fldCGST.Get();
			GstRates.sgst=this.fldSGST.Get();
			GstRates.igst=this.fldIGST.Get();
			GstRates.cess=this.fldCESS.Get();
			GstRates.isReverseCharge=this.fldRevCharge.Get();
			GstRates.isNoITC=this.fldNoITC.Get();
			GstRates.taxability=this.fldTaxability.GetInt();
			// With the checkbox cleared, Guid.Empty is stored whatever the search field holds.
			GstRates.taxGroup=this.fldHasTaxGrp.Get()?fldTaxGrp.Get():Guid.Empty;
			// For example, choosing "65%" gives GetInt() == 1, so ratePercent is 65; any other
			// index gives 100.
			GstRates.ratePercent=(fldRatePerc.GetInt()==1)?65:100;
		}

		private void fldTaxability_aqValueChanged()
		{
			// The two panels sit almost on top of each other. "taxable" shows only the rates,
			// "nongst" shows only the tax group, and any other taxability hides both.
			this.panTaxRates.Visible=this.fldTaxability.GetInt()==(int)ieTaxability.taxable;
			this.panTaxGroup.Visible=this.fldTaxability.GetInt()==(int)ieTaxability.nongst;
		}

		private void fldHasTaxGrp_aqValueChanged()
		{
			// Each toggle clears the chosen group, so turning the checkbox off and on again starts
			// with an empty selection.
			this.fldTaxGrp.Clear();
			this.fldTaxGrp.Enabled=this.fldHasTaxGrp.Get();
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
			this.panTaxRates = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.fldRatePerc = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
			this.fldIGST = new Gartevex.LorroVik.Engine.Fields.AqRate();
			this.fldCGST = new Gartevex.LorroVik.Engine.Fields.AqRate();
			this.fldNoITC = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
			this.fldRevCharge = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
			this.fldSGST = new Gartevex.LorroVik.Engine.Fields.AqRate();
			this.fldCESS = new Gartevex.LorroVik.Engine.Fields.AqRate();
			this.fldTaxability = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
			this.fldStartDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
			this.panTaxGroup = new System.Windows.Forms.Panel();
			this.fldTaxGrp = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
			this.fldHasTaxGrp = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.panTaxRates.SuspendLayout();
			this.panTaxGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(602, 213);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.fldStartDate);
			this.panCtrls.Controls.Add(this.fldTaxability);
			this.panCtrls.Controls.Add(this.panTaxRates);
			this.panCtrls.Controls.Add(this.panTaxGroup);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(507, 205);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(515, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 142);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(515, 150);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// panTaxRates
			// 
			this.panTaxRates.Controls.Add(this.label1);
			this.panTaxRates.Controls.Add(this.fldRatePerc);
			this.panTaxRates.Controls.Add(this.fldIGST);
			this.panTaxRates.Controls.Add(this.fldCGST);
			this.panTaxRates.Controls.Add(this.fldNoITC);
			this.panTaxRates.Controls.Add(this.fldRevCharge);
			this.panTaxRates.Controls.Add(this.fldSGST);
			this.panTaxRates.Controls.Add(this.fldCESS);
			this.panTaxRates.Location = new System.Drawing.Point(8, 52);
			this.panTaxRates.Name = "panTaxRates";
			this.panTaxRates.Size = new System.Drawing.Size(494, 145);
			this.panTaxRates.TabIndex = 123;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(200, 106);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(123, 15);
			this.label1.TabIndex = 124;
			this.label1.Text = "of Specified Tax Rate";
			// 
			// fldRatePerc
			// 
			this.fldRatePerc.aqStrID = "@Charge Tax at";
			this.fldRatePerc.BackColor = System.Drawing.Color.Transparent;
			this.fldRatePerc.DataSource = null;
			this.fldRatePerc.Error = "";
			this.fldRatePerc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldRatePerc.LableAlignID = null;
			this.fldRatePerc.Location = new System.Drawing.Point(14, 100);
			this.fldRatePerc.Margin = new System.Windows.Forms.Padding(0);
			this.fldRatePerc.Name = "fldRatePerc";
			this.fldRatePerc.Size = new System.Drawing.Size(179, 33);
			this.fldRatePerc.TabIndex = 123;
			// 
			// fldIGST
			// 
			this.fldIGST.aqStrID = "t_igst";
			this.fldIGST.BackColor = System.Drawing.Color.Transparent;
			this.fldIGST.Error = "";
			this.fldIGST.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldIGST.IsFieldRequired = true;
			this.fldIGST.LableAlignID = null;
			this.fldIGST.Location = new System.Drawing.Point(5, 6);
			this.fldIGST.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.fldIGST.Name = "fldIGST";
			this.fldIGST.Size = new System.Drawing.Size(119, 31);
			this.fldIGST.TabIndex = 11;
			// 
			// fldCGST
			// 
			this.fldCGST.aqStrID = "t_cgst";
			this.fldCGST.BackColor = System.Drawing.Color.Transparent;
			this.fldCGST.Error = "";
			this.fldCGST.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldCGST.IsFieldRequired = true;
			this.fldCGST.LableAlignID = null;
			this.fldCGST.Location = new System.Drawing.Point(126, 6);
			this.fldCGST.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.fldCGST.Name = "fldCGST";
			this.fldCGST.Size = new System.Drawing.Size(119, 31);
			this.fldCGST.TabIndex = 10;
			// 
			// fldNoITC
			// 
			this.fldNoITC.aqStrID = "t_no_itc";
			this.fldNoITC.BackColor = System.Drawing.Color.Transparent;
			this.fldNoITC.Error = "";
			this.fldNoITC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldNoITC.LableAlignID = null;
			this.fldNoITC.Location = new System.Drawing.Point(9, 71);
			this.fldNoITC.Margin = new System.Windows.Forms.Padding(0);
			this.fldNoITC.Name = "fldNoITC";
			this.fldNoITC.Size = new System.Drawing.Size(232, 29);
			this.fldNoITC.TabIndex = 121;
			// 
			// fldRevCharge
			// 
			this.fldRevCharge.aqStrID = "t_rev_charge";
			this.fldRevCharge.BackColor = System.Drawing.Color.Transparent;
			this.fldRevCharge.Error = "";
			this.fldRevCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldRevCharge.LableAlignID = null;
			this.fldRevCharge.Location = new System.Drawing.Point(9, 42);
			this.fldRevCharge.Margin = new System.Windows.Forms.Padding(0);
			this.fldRevCharge.Name = "fldRevCharge";
			this.fldRevCharge.Size = new System.Drawing.Size(232, 29);
			this.fldRevCharge.TabIndex = 121;
			// 
			// fldSGST
			// 
			this.fldSGST.aqStrID = "t_sgst";
			this.fldSGST.BackColor = System.Drawing.Color.Transparent;
			this.fldSGST.Error = "";
			this.fldSGST.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldSGST.IsFieldRequired = true;
			this.fldSGST.LableAlignID = null;
			this.fldSGST.Location = new System.Drawing.Point(247, 6);
			this.fldSGST.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.fldSGST.Name = "fldSGST";
			this.fldSGST.Size = new System.Drawing.Size(119, 31);
			this.fldSGST.TabIndex = 13;
			// 
			// fldCESS
			// 
			this.fldCESS.aqStrID = "t_cess";
			this.fldCESS.BackColor = System.Drawing.Color.Transparent;
			this.fldCESS.Error = "";
			this.fldCESS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldCESS.LableAlignID = null;
			this.fldCESS.Location = new System.Drawing.Point(368, 6);
			this.fldCESS.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.fldCESS.Name = "fldCESS";
			this.fldCESS.Size = new System.Drawing.Size(121, 31);
			this.fldCESS.TabIndex = 12;
			// 
			// fldTaxability
			// 
			this.fldTaxability.aqStrID = "t_txbl";
			this.fldTaxability.BackColor = System.Drawing.Color.Transparent;
			this.fldTaxability.DataSource = null;
			this.fldTaxability.Error = "";
			this.fldTaxability.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldTaxability.IsFieldRequired = true;
			this.fldTaxability.LableAlignID = null;
			this.fldTaxability.Location = new System.Drawing.Point(215, 19);
			this.fldTaxability.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.fldTaxability.Name = "fldTaxability";
			this.fldTaxability.Size = new System.Drawing.Size(217, 33);
			this.fldTaxability.TabIndex = 122;
			this.fldTaxability.Tag = "7:0";
			this.fldTaxability.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldTaxability_aqValueChanged);
			// 
			// fldStartDate
			// 
			this.fldStartDate.aqStrID = "t_start_date";
			this.fldStartDate.BackColor = System.Drawing.Color.Transparent;
			this.fldStartDate.Error = "";
			this.fldStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldStartDate.IsFieldRequired = true;
			this.fldStartDate.LableAlignID = null;
			this.fldStartDate.Location = new System.Drawing.Point(13, 19);
			this.fldStartDate.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.fldStartDate.Name = "fldStartDate";
			this.fldStartDate.Size = new System.Drawing.Size(186, 31);
			this.fldStartDate.TabIndex = 124;
			// 
			// panTaxGroup
			// 
			this.panTaxGroup.Controls.Add(this.fldTaxGrp);
			this.panTaxGroup.Controls.Add(this.fldHasTaxGrp);
			this.panTaxGroup.Location = new System.Drawing.Point(8, 54);
			this.panTaxGroup.Name = "panTaxGroup";
			this.panTaxGroup.Size = new System.Drawing.Size(417, 83);
			this.panTaxGroup.TabIndex = 123;
			// 
			// fldTaxGrp
			// 
			this.fldTaxGrp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.fldTaxGrp.aqStrID = "on_taxgroup";
			this.fldTaxGrp.BackColor = System.Drawing.Color.Transparent;
			this.fldTaxGrp.DataSource = "taxgroup";
			this.fldTaxGrp.Error = "";
			this.fldTaxGrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldTaxGrp.LableAlignID = null;
			this.fldTaxGrp.Location = new System.Drawing.Point(7, 41);
			this.fldTaxGrp.Margin = new System.Windows.Forms.Padding(0);
			this.fldTaxGrp.Name = "fldTaxGrp";
			this.fldTaxGrp.Size = new System.Drawing.Size(293, 31);
			this.fldTaxGrp.TabIndex = 4;
			// 
			// fldHasTaxGrp
			// 
			this.fldHasTaxGrp.aqStrID = "t_nongst_tax";
			this.fldHasTaxGrp.BackColor = System.Drawing.Color.Transparent;
			this.fldHasTaxGrp.Error = "";
			this.fldHasTaxGrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldHasTaxGrp.LableAlignID = null;
			this.fldHasTaxGrp.Location = new System.Drawing.Point(7, 12);
			this.fldHasTaxGrp.Margin = new System.Windows.Forms.Padding(0);
			this.fldHasTaxGrp.Name = "fldHasTaxGrp";
			this.fldHasTaxGrp.Size = new System.Drawing.Size(232, 29);
			this.fldHasTaxGrp.TabIndex = 121;
			this.fldHasTaxGrp.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldHasTaxGrp_aqValueChanged);
			// 
			// aqButtons
			// 
			this.aqButtons = "b_ok|b_cancel";
			// 
			// frmGSTRates
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(602, 252);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmGSTRates";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panTaxRates.ResumeLayout(false);
			this.panTaxRates.PerformLayout();
			this.panTaxGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
