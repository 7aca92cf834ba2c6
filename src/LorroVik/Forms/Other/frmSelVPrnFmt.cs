/*
 * Lets the user choose which voucher print formats to print and assign a printer to each. The
 * installed printers are read once, when the form is built. The full grid is rebuilt from the
 * shared list after every change. The checkbox column toggles printing for a row, and the combo
 * below the grid sets the selected row's printer. OK is blocked while any row marked for printing
 * names a printer that is not installed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using GARTEVEX.Core.Common;
using core = GARTEVEX.Core;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.Other
{
	public class frmSelVPrnFmt : af
	{
		List<core.ObjList.SelPrnFmtInfo> list;
		CSVList missingPrinters;
		/// <summary>
		/// Starts true, so grid selection events are ignored until the first FillList completes.
		/// </summary>
		bool fillingData = true;
		QList lst = new QList();
		HashSet<string> availablePrinters = new HashSet<string>();

		private System.ComponentModel.IContainer components;
		private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid grid;
		private AqQComboBox fldPrinter;

		public frmSelVPrnFmt(List<core.ObjList.SelPrnFmtInfo> list)
		{
			this.list = list;
			// Each installed printer goes into the combo's data, keyed by its position. It also
			// goes into a set used for fast "is installed" checks.
			for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
			{
				lst.Add(PrinterSettings.InstalledPrinters[i], i);
				availablePrinters.Add(PrinterSettings.InstalledPrinters[i]);
			}
			InitializeComponent();
		}

		/// <summary>
		/// Recreates the grid data and the missing-printer list from scratch, so they always
		/// reflect the current list. fillingData stays set while grid.Init runs, so any selection
		/// event raised during the rebuild does not push a printer into the combo.
		/// </summary>
		void FillList()
		{
			fillingData = true;
			var data = new EditGridData();
			missingPrinters = new CSVList();
			data.Init(new List<GridColumn>
			{
				new GridColumn { Title = "t_prn",      Width= 150, IsEditable=true,  type = ColumnType.CT_CHECKBOX },
				new GridColumn { Title = "on_vpfmt",   Width= 150, IsEditable=false, type = ColumnType.CT_STRING },
				new GridColumn { Title = "t_cp_name",  Width= 150, IsEditable=false, type = ColumnType.CT_STRING },
				new GridColumn { Title = "t_prntr",    Width= 150, IsEditable=false, type = ColumnType.CT_STRING },
				new GridColumn { Title = "t_pap_size", Width= 150, IsEditable=false, type = ColumnType.CT_STRING },
			});
			for (int i = 0; i < list.Count; i++)
			{
				data.BegingRow(i);
				data.AddCell(list[i].printVou);
				data.AddCell(list[i].fmt.name);
				data.AddCell(list[i].copyName);
				if (list[i].printVou && !availablePrinters.Contains(list[i].printer))
					missingPrinters.Add(list[i].printer);
				// Printers that are not installed get cell attribute 8 instead of 0, whether or
				// not the row is marked for printing.
				data.AddCell(list[i].printer, availablePrinters.Contains(list[i].printer) ? (ushort)0 : (ushort)8);
				data.AddCell(Util.GetPaperSizeName(list[i].fmt.width, list[i].fmt.height));
				data.EndRow();
			}
			grid.Init(data, null);
			fillingData = false;
		}

		private void frmSelVPrnFmt_Load(object sender, EventArgs e)
		{
			fldPrinter.DataSource = lst;
			fldPrinter.FillList();
			FillList();
			// Called once by hand so the combo shows the printer of the row selected after the
			// first fill.
			grid_aqValueChanged();
		}

		private void grid_aqValueChanged()
		{
			if (fillingData) return;
			int row = grid.GetSelectedInt();
			// No row selected: the combo is left unchanged.
			if (row == -1) return;
			fldPrinter.SetName(list[row].printer);
		}

		private void fldPrinter_aqValueChangedByUser()
		{
			int row = grid.GetSelectedInt();
			if (row == -1) return;
			// The combo's name is stored in the row and the grid is rebuilt. This updates the
			// row's printer cell and the missing-printer check.
			list[row].printer = fldPrinter.GetName();
			FillList();
		}

		public override bool CanAcceptData()
		{
			if (missingPrinters.Count > 0)
			{
				MsgBox.Show("e_missing_prn", missingPrinters.GetListString());
				return false;
			}
			return true;
		}
		private bool grid_aqSetData(int row, int col, object val)
		{
			// The checkbox column is the only editable one, so the value is expected to be a bool.
			// If the cast fails, the error is ignored and the row keeps its old flag, but the grid
			// is still rebuilt.
			try
			{
				list[row].printVou = (bool)val;
			}
			catch { }
			FillList();
			return true;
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
			this.grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
			this.fldPrinter = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(699, 416);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.fldPrinter);
			this.panCtrls.Controls.Add(this.grid);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(604, 408);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(612, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 408);
			// 
			// grid
			// 
			this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grid.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.grid.Location = new System.Drawing.Point(8, 8);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(588, 337);
			this.grid.TabIndex = 1010;
			this.grid.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.grid_aqValueChanged);
			this.grid.aqSetData += new Gartevex.LorroVik.Engine.Fields.CanSetEDData(this.grid_aqSetData);
			// 
			// fldPrinter
			// 
			this.fldPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.fldPrinter.aqStrID = "t_prntr";
			this.fldPrinter.BackColor = System.Drawing.Color.Transparent;
			this.fldPrinter.DataSource = null;
			this.fldPrinter.Error = "";
			this.fldPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldPrinter.LableAlignID = null;
			this.fldPrinter.Location = new System.Drawing.Point(8, 361);
			this.fldPrinter.Margin = new System.Windows.Forms.Padding(0);
			this.fldPrinter.Name = "fldPrinter";
			this.fldPrinter.Size = new System.Drawing.Size(261, 33);
			this.fldPrinter.TabIndex = 1011;
			this.fldPrinter.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldPrinter_aqValueChangedByUser);
			// 
			// frmSelVPrnFmt
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(699, 455);
			this.aqButtons = "b_ok|b_cancel";
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmSelVPrnFmt";
			this.Load += new System.EventHandler(this.frmSelVPrnFmt_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
