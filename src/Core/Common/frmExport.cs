/*
 * Dialog where the user picks Excel or CSV export. The constructor creates result and preselects
 * Excel. ReadData then copies the CSV button's state into result.isCSV, so isCSV is true only when
 * CSV was chosen.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Controls;
namespace Gartevex.Core.Common
{
	public class frmExport : af
	{
		public ExportOptions result;

		private IContainer components;

		private acRadioButton rbExcel;

		private acRadioButton rbCSV;

		public frmExport()
		{
			this.InitializeComponent();
			this.result=new ExportOptions();
			this.rbExcel.Checked=true;
		}

		public override void ReadData()
		{
			this.result.isCSV=this.rbCSV.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.rbExcel=new acRadioButton();
			this.rbCSV=new acRadioButton();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			base.SuspendLayout();
			this.panExHelp.Location=new Point(0,39);
			this.panExHelp.Size=new Size(473,229);
			this.panCtrls.Controls.Add(this.rbCSV);
			this.panCtrls.Controls.Add(this.rbExcel);
			this.panCtrls.Location=new Point(4,4);
			this.panCtrls.Size=new Size(378,221);
			this.panButtons.Location=new Point(386,4);
			this.panButtons.Size=new Size(83,158);
			this.panAnch.Location=new Point(386,166);
			this.panAnch.Size=new Size(83,59);
			this.rbExcel.aqStrID="t_exp_excel";
			this.rbExcel.AutoSize=true;
			this.rbExcel.BackColor=Color.Transparent;
			this.rbExcel.FlatStyle=FlatStyle.Flat;
			this.rbExcel.Location=new Point(18,24);
			this.rbExcel.Name="rbExcel";
			this.rbExcel.Size=new Size(132,19);
			this.rbExcel.TabIndex=0;
			this.rbExcel.TabStop=true;
			this.rbExcel.Text="Export To Excel File";
			this.rbExcel.UseVisualStyleBackColor=false;
			this.rbCSV.aqStrID="t_exp_csv_fl";
			this.rbCSV.AutoSize=true;
			this.rbCSV.BackColor=Color.Transparent;
			this.rbCSV.FlatStyle=FlatStyle.Flat;
			this.rbCSV.Location=new Point(18,90);
			this.rbCSV.Name="rbCSV";
			this.rbCSV.Size=new Size(117,19);
			this.rbCSV.TabIndex=0;
			this.rbCSV.TabStop=true;
			this.rbCSV.Text="Export to CSV file";
			this.rbCSV.UseVisualStyleBackColor=false;
			this.aqButtons="b_ok|b_cancel";
			base.AutoScaleDimensions=new SizeF(7f,15f);
			base.AutoScaleMode=AutoScaleMode.Font;
			base.ClientSize=new Size(473,268);
			base.ControlBox=false;
			base.Name="frmExport";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panCtrls.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
