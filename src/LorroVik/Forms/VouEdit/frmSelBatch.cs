/*
 * Lets the user pick a batch of one item, create a new one or edit the selected one. FillList asks
 * the voucher edit info for the batch rows, draws them with the custom column layout in lcc, and
 * selects a given batch. The layout is stored with the dialog's attributes under "lcc" and
 * restored from them. When the dialog is accepted, ReadData puts the selected batch id in
 * result_id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.VouEdit {
	public partial class frmSelBatch : af {

		/// <summary>
		/// Id of the batch created in this dialog, passed to GetBatchList with every refill;
		/// Guid.Empty until one is created.
		/// </summary>
		private Guid justCreatedBatchId = Guid.Empty;
		#region 'Public Data'.
		public Guid result_id;

		/// <summary>
		/// Custom grid columns; null or empty means no saved layout.
		/// </summary>
		protected List<LccDef> lcc;
		#endregion 'Public Data'.

		public frmSelBatch(Guid itemId, decimal qty, GARTEVEX.Core.OLHelper.VouEditInfo edInfo, int index, Guid curBatchId) {
			this.itemId = itemId;
			this.qty = qty;
			this.edInfo = edInfo;
			this.index = index;
			this.curBatchId = curBatchId;
			InitializeComponent();
		}

		protected override void SetDlgAttribs(Dictionary<string, string> attribs) {
			// Restoring a saved layout redraws the grid at once, keeping the current batch
			// selected.
			if (attribs.ContainsKey("lcc")) {
				lcc = LccDef.strtoobj(attribs["lcc"]);
				FillList(curBatchId);
			}
		}

		protected override void GetDlgAttribs(Dictionary<string, string> attribs) {
			// An empty layout removes the key instead of storing an empty value.
			if (lcc == null || lcc.Count == 0) {
				if (attribs.ContainsKey("lcc")) {
					attribs.Remove("lcc");
				}
			} else {
				attribs["lcc"] = LccDef.objtostr(lcc);
			}
		}


		#region 'Private Methods'.
		private Guid itemId; private decimal qty;
		private GARTEVEX.Core.OLHelper.VouEditInfo edInfo; private int index;
		Guid curBatchId;

		//---------------------------------------------------------------
		/// <summary>
		///     Fill list control.
		/// </summary>
		//---------------------------------------------------------------
		private void FillList(Guid id) {
			// GetBatchList builds the rows; the item, the row index and both batch ids are passed
			// through to it.
			EditGridData gd = edInfo.GetBatchList(itemId, index, justCreatedBatchId, curBatchId);
			grid.Init(gd, lcc);
			grid.SelectRow(id);
		}

		//---------------------------------------------------------------
		/// <summary>
		///     Form load event.
		///     Fills the batch list and selects the current batch.
		/// </summary>
		//---------------------------------------------------------------
		private void frmSelBatch_Load(object sender, EventArgs e) {
			FillList(curBatchId);
		}

		#region ButtonHandling.

		//---------------------------------------------------------------------
		/// <summary>
		/// Creates a new batch or edits the selected one when the
		/// button is clicked.
		/// </summary>
		//---------------------------------------------------------------------
		override public void ProcessButton(string btn) {
			switch(btn) {
				case "t_createnew":
					// The new batch starts from defaults and is tied to this dialog's item before
					// the edit form opens.
					GARTEVEX.Core.ObjList.BatchInfo si = new GARTEVEX.Core.ObjList.BatchInfo();
					si.SetDefaults(); si.item = itemId;
					Forms.ObjInfo.frmBatchInfo sc = new Forms.ObjInfo.frmBatchInfo(si);
					// The batch, then its custom data, is saved only on OK; its id is kept so
					// later refills pass it on and it ends up selected.
					if(sc.ShowDialog() == DialogResult.OK) {
						GARTEVEX.Core.ObjList.OLManager.Batchs.AddNew(si);
						sc.CusData.AddNew(si.id);
						justCreatedBatchId = sc.batch.id;
						FillList(justCreatedBatchId);
					}
					break;
				case "b_edit":
					// Edit shares the double-click path.
					grid_aqDoubleClick(null);
					break;
			}
		}

		//---------------------------------------------------------------------
		/// <summary>
		/// Called just before accepting the selection, to save the 
		/// selected batch in 'result_id'.
		/// </summary>
		//---------------------------------------------------------------------
		public override void ReadData() {
			result_id = grid.GetSelectedGuid();
		}
		#endregion 'ButtonHandling'.

		private void grid_aqDoubleClick(object o) {
			Guid id = grid.GetSelectedGuid();
			// Nothing happens with no selection or if the batch cannot be loaded.
			if(id != Guid.Empty) {
				GARTEVEX.Core.ObjList.BatchInfo si = GARTEVEX.Core.ObjList.OLManager.Batchs.Get(id);
				if(si != null) {
					Forms.ObjInfo.frmBatchInfo sc = new Forms.ObjInfo.frmBatchInfo(si);
					if(sc.ShowDialog() == DialogResult.OK) {
						GARTEVEX.Core.ObjList.OLManager.Batchs.Set(si);
						sc.CusData.Update(si.id);
						FillList(si.id);
					}
				}
			}
		}

		private void grid_EditColumns() {
			// The selected batch is noted first so the same row can be selected again after the
			// grid is rebuilt.
			Guid id = grid.GetSelectedGuid();
			// An empty list is created so frmGridCols has a list to work on; after OK the grid is
			// redrawn with lcc.
			if(lcc == null) { lcc = new List<LccDef>(); }
			Forms.Other.frmGridCols frmCols = new Forms.Other.frmGridCols(new List<int>() { GARTEVEX.Core.Common.LccType.BatchCusField }, lcc, 0);
			if(frmCols.ShowDialog() == DialogResult.OK) {
				FillList(id);
			}
		}
		#endregion 'Private Methods'.
	}
}
