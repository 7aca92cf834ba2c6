/*
 * Dialog that pairs a tax group picked from the "taxgroup" list with a start date. ReadData turns
 * the pair into a TaxCalcListEntry in taxGrp.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;


namespace Gartevex.LorroVik.Forms.SpTax
{
	public class frmTaxGroup : Gartevex.LorroVik.Engine.Forms.af
	{
		private System.ComponentModel.IContainer components;
        private LorroVik.Engine.Fields.AqDate fldStartDate;
        private LorroVik.Engine.Fields.AqObjList fldTaxGroup;
		public GARTEVEX.Core.ObjList.TaxCalcListEntry taxGrp;

		public frmTaxGroup()
		{
			InitializeComponent();
		}


		public override void ReadData()
		{
			Guid gId=this.fldTaxGroup.Get();
			// If no group is chosen, taxGrp keeps its previous value, which is null on a new form.
			if (gId!=Guid.Empty)
			{
				// The chosen id is looked up in OLManager.TaxGroups and the result is cast to
				// TaxGroupInfo.
				TaxGroupInfo grp=(TaxGroupInfo)OLManager.TaxGroups.gcGet(gId);
				taxGrp=new TaxCalcListEntry(grp,this.fldStartDate.Get());
			}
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
			this.fldStartDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
			this.fldTaxGroup = new Gartevex.LorroVik.Engine.Fields.AqObjList();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(458, 349);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.fldTaxGroup);
			this.panCtrls.Controls.Add(this.fldStartDate);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(363, 341);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(371, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 278);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(371, 286);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// fldStartDate
			// 
			this.fldStartDate.aqStrID = "t_start_date";
			this.fldStartDate.BackColor = System.Drawing.Color.Transparent;
			this.fldStartDate.Error = "";
			this.fldStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldStartDate.IsFieldRequired = true;
			this.fldStartDate.LableAlignID = null;
			this.fldStartDate.Location = new System.Drawing.Point(6, 6);
			this.fldStartDate.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.fldStartDate.Name = "fldStartDate";
			this.fldStartDate.Size = new System.Drawing.Size(223, 31);
			this.fldStartDate.TabIndex = 125;
			// 
			// fldTaxGroup
			// 
			this.fldTaxGroup.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
			this.fldTaxGroup.aqStrID = "on_taxgroup";
			this.fldTaxGroup.BackColor = System.Drawing.Color.Transparent;
			this.fldTaxGroup.DataSource = "taxgroup";
			this.fldTaxGroup.Error = "";
			this.fldTaxGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldTaxGroup.IsFieldRequired = true;
			this.fldTaxGroup.LableAlignID = null;
			this.fldTaxGroup.Location = new System.Drawing.Point(5, 38);
			this.fldTaxGroup.Margin = new System.Windows.Forms.Padding(0);
			this.fldTaxGroup.Name = "fldTaxGroup";
			this.fldTaxGroup.Size = new System.Drawing.Size(353, 300);
			this.fldTaxGroup.TabIndex = 126;
			// 
			// aqButtons
			// 
			this.aqButtons = "b_ok|b_cancel";
			// 
			// frmTaxGroup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(458, 388);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmTaxGroup";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
