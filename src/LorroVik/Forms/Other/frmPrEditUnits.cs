/*
 * Lets the user edit purchase and sale prices per unit in a grid. The ItemUnitRates adapter keeps
 * a reference to the list passed to the form and serves it to the grid. Edits are written straight
 * into the objects in that list, so the caller sees the new prices without any copy-back step. The
 * unit name column is display-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using core = GARTEVEX.Core;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.Other
{
	public class frmPrEditUnits : af
	{
		ItemUnitRates data;

		private System.ComponentModel.IContainer components;
		private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid grid;

		public frmPrEditUnits(List<PrEditUnitInfo> itemrates)
		{
			data = new ItemUnitRates(itemrates);
			InitializeComponent();
		}

		private void frmPrEditUnits_Load(object sender, EventArgs e)
		{
			grid.Init(data, null);
		}

		/// <summary>
		/// Receives each committed cell edit from the grid. Column indexes match the cols table in
		/// ItemUnitRates: 1 is purchase price and 2 is sale price. Any other column returns true
		/// without storing anything. The value is cast straight to decimal, which relies on those
		/// columns being CT_UAMT.
		/// </summary>
		private bool grid_aqSetData(int row, int col, object val)
		{
			switch (col)
			{
				default: return true;
				case 1:
					data.itemrates[row].purc = (decimal)val;
					break;
				case 2:
					data.itemrates[row].sale = (decimal)val;
					break;
			}
			return true;
		}

		public override bool PrepareToReadDate()
		{
			// Editing problems reported by the grid stop acceptance before the base form's own
			// checks run.
			if (!grid.CanAccept()) return false;
			return base.PreAcceptData();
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
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(599, 363);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.grid);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(504, 355);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(512, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 355);
			// 
			// grid
			// 
			this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grid.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.grid.Location = new System.Drawing.Point(7, 6);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(491, 341);
			this.grid.TabIndex = 3;
			this.grid.aqSetData += new Gartevex.LorroVik.Engine.Fields.CanSetEDData(this.grid_aqSetData);
			// 
			// frmPrEditUnits
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(599, 402);
			this.aqButtons = "b_ok|b_cancel";
			this.ControlBox = false;
			this.Name = "frmPrEditUnits";
			this.Load += new System.EventHandler(this.frmPrEditUnits_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}

	/// <summary>
	/// Adapts the list of unit prices to the grid's data interface. Rows are list positions, and a
	/// row's key is simply its index: GetKey(3) returns 3 and Find(3) returns 3. It has no errors,
	/// warnings or footers.
	/// </summary>
	class ItemUnitRates : IGridData
	{
		public List<PrEditUnitInfo> itemrates;

		public ItemUnitRates(List<PrEditUnitInfo> itemrates)
		{
			this.itemrates = itemrates;
		}

		public void SetLlc(List<LccDef> lcc)
		{
		}
		public int GetVisibleCount()
		{
			return itemrates.Count;
		}
		public string GetRowError(int row)
		{
			return null;
		}
		public object[] GetRowErrorArgs(int row)
		{
			return null;
		}
		public string GetRowWarning(int row)
		{
			return null;
		}
		public object[] GetRowWarningArgs(int row)
		{
			return null;
		}
		public List<GridColumn> GetColumns()
		{
			return cols;
		}
		/// <summary>
		/// Columns outside 0 to 2 yield an empty string rather than null.
		/// </summary>
		public object GetCellData(int row, int col)
		{
			switch (col)
			{
				case 0: return itemrates[row].unitname;
				case 1: return itemrates[row].purc;
				case 2: return itemrates[row].sale;
			}
			return "";
		}
		public object GetFooterData(int row, int col)
		{
			return null;
		}
		public int GetCellAttrib(int row, int col)
		{
			return 0;
		}
		public int Find(object id)
		{
			return (int)id;
		}
		public object GetKey(int index)
		{
			return index;
		}
		public void Sort(int[] sortCol, bool[] isDescending)
		{
			PlEditItem.sortCol = sortCol;
			PlEditItem.isDescending = isDescending;
		}
		public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
		{
			Sort(sortCol, isDescending);
		}

		/// <summary>
		/// Shared by every instance. The order of these entries defines the column numbers used in
		/// GetCellData and in the form's grid_aqSetData.
		/// </summary>
		static List<GridColumn> cols = new List<GridColumn>
		{
			new GridColumn { Title = "t_unit",       type = ColumnType.CT_STRING, Width = 140, StringLength = 60 },
			new GridColumn { Title = "t_purc_price", type = ColumnType.CT_UAMT,   Width = 100, IsEditable = true  },
			new GridColumn { Title = "t_sale_price", type = ColumnType.CT_UAMT,   Width = 100, IsEditable = true  },
		};
	}
}
