/*
 * Holds two dialogs for a loaded browser. frmEditFilter edits a per-column filter: on load it
 * builds one condition for every browser column, picks the visible columns whose type has a filter
 * lookup, and lists them in a two-column grid. Selecting a grid row fills FilterList with that
 * column's condition, and FilterList's ConditionChanged event writes the edited condition back
 * into condList and refreshes the grid. ReadData copies the radio and checkbox state into public
 * fields. frmOperateOnChecked asks whether an operation applies to the selected or the checked
 * records and reports the choice through result_del_checked with DialogResult OK.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.UIProvider;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.PanelControls;

namespace Gartevex.LorroVik.Forms.Browser
{
	public partial class frmEditFilter : Gartevex.LorroVik.Engine.Forms.af
	{
		private LoadedBrowser br = null;
		/// <summary>
		/// Maps grid row to column index in br.cols, holding only visible columns whose type is a
		/// key of brFilter.FilterLookup; e.g. visible columns 0, 2 and 5 with only 2 and 5
		/// filterable give row 0 to column 2 and row 1 to column 5.
		/// </summary>
		private List<Int32> FilterCols = null;
		/// <summary>
		/// Indexed by column index, not grid row, with one entry per br.cols entry, so
		/// non-filterable columns keep an entry too.
		/// </summary>
		public List<ColumnCondition> condList = null;

		/// <summary>
		/// Grid row whose condition FilterList shows, or -1 for none; ConditionChanged writes
		/// nothing while it is -1.
		/// </summary>
		private int curSelection = 0;
		private bool IgnoreNextSelChange = false;

		public bool IsOr;
		public bool findMatching;
		public bool showPosted;
		public bool showUnposted;
		public bool showCancelled;
        public bool showLocked;
        public bool showUnLocked;

		/// <summary>
		/// Built once by the first UpdateColumnList call, then updated in place.
		/// </summary>
		GARTEVEX.Core.Common.EditGridData data = null;

		#region Constructors / Destructor
		public frmEditFilter(GARTEVEX.Core.Browsers.LoadedBrowser br)
		{
			this.br = br;
			this.InitializeComponent();
			FilterList.ConditionChanged += new EventHandler(ConditionChanged);
		}
		#endregion
		#region Methods
		/// <summary>
		/// The first call creates one row per FilterCols entry and initialises the grid; later
		/// calls overwrite cells of the same rows. This works because FilterCols is filled only in
		/// Load, so the row count never changes.
		/// </summary>
		private void UpdateColumnList()
		{
			if (data == null)
			{
				data = new GARTEVEX.Core.Common.EditGridData();
				data.Init(new List<GARTEVEX.Core.Common.GridColumn>()
				{
					new GARTEVEX.Core.Common.GridColumn() {Title = "t_column", Width = 200, type = GARTEVEX.Core.Common.ColumnType.CT_STRING},
					new GARTEVEX.Core.Common.GridColumn() {Title  = "t_condition", Width = 200, type = GARTEVEX.Core.Common.ColumnType.CT_STRING}
				});

				for (int i = 0; i < FilterCols.Count; i++)
				{
					data.BegingRow(i);
					data.AddCell(br.cols[FilterCols[i]].title);
					data.AddCell(condList[FilterCols[i]].ToString());
					data.EndRow();
				}
				ColumnGrid.Init(data, null);
			}
			else
			{
				for (int i = 0; i < FilterCols.Count; i++)
				{
					data.SetCellData(i, 0, br.cols[FilterCols[i]].title);
					data.SetCellData(i, 1, condList[FilterCols[i]].ToString());
				}
				ColumnGrid.DataChanged(null);
			}
		}

		/// <summary>
		/// Moves both radio groups down by the panel's height plus gap and grows the grid by the
		/// same amount. With the designer layout, the panel bottom is 531 and the match radio
		/// bottom is 373, so diff is 158 and the grid grows from 215 to 373.
		/// </summary>
		private void HideVouListPanel()
		{
			int diff = panVouList.Bottom - fldMatchMismatch.Bottom;
			fldMatchMismatch.Top += diff;
			fldAndOr.Top += diff;
			ColumnGrid.Height += diff;
			panVouList.Visible = false;
		}
		#endregion
		#region Events
		/// <summary>
		/// condList and FilterCols must exist before UpdateColumnList and the selection handler run
		/// below.
		/// </summary>
		private void frmEditFilter_Load(object sender, EventArgs e)
		{
			this.FilterCols = new List<Int32>();
			this.condList = new List<ColumnCondition>();
			if (br.filter != null &&
				br.filter.type == FilterType.actual)
			{
				for (int i = 0; i < br.cols.Length; i++)
					condList.Add(br.filter.condList[i].GetCopy());
				// Radio indices follow the aqButtons order: fldAndOr 1 means or, fldMatchMismatch
				// 0 means match; ReadData reads them with the same mapping.
				fldAndOr.Set(br.filter.isOr == true ? 1 : 0);
				fldMatchMismatch.Set(br.filter.findMatchingRecords == true ? 0 : 1);
			}
			else
			{
				for (int i = 0; i < br.cols.Length; i++)
					condList.Add(new ColumnCondition());
				fldAndOr.Set(0);
				fldMatchMismatch.Set(0);
			}
			for (int i = 0; i < br.visibleColumns.Count; i++)
			{
				if (brFilter.FilterLookup.ContainsKey(br.cols[br.visibleColumns[i].index].type))
					FilterCols.Add(br.visibleColumns[i].index);
			}
			UpdateColumnList();
			// Called directly so FilterList shows the row the grid selects initially, or is
			// cleared when none is selected.
			ColumnGrid_aqValueChangedByUser();
			
			if (br.filter == null)
			{
				// With no filter, posted, locked and unlocked start checked, while unposted and
				// cancelled keep the control default.
				chkPosted.Set(true);
				chkLocked.Set(true);
				chkUnLocked.Set(true);
			}
			else
			{
				chkPosted.Set(br.filter.showPosted);
				chkUnPosted.Set(br.filter.showUnposted);
				chkCancelled.Set(br.filter.showCancelled);
                chkLocked.Set(br.filter.showLocked);
                chkUnLocked.Set(br.filter.showUnLocked);
			}
			// The posted, locked and cancelled checkboxes apply only to voucher-list browsers.
			if (!br.isVouList)
			{
				HideVouListPanel();
			}

			// The dialog opens on the column list. Left without a control, the shown dialog
			// selects the condition list, which enters its first radio, and entering a radio
			// checks it: that column would get the first condition with an empty value.
			this.ActiveControl = ColumnGrid;
		}
		private void ConditionChanged(Object sender, EventArgs e)
		{
			if (curSelection != -1)
			{
				// Stores at the column index behind the selected row, then refreshes the grid text
				// for that row.
				condList[FilterCols[curSelection]] = FilterList.GetCondition();
				this.IgnoreNextSelChange = true;
				UpdateColumnList();
				this.IgnoreNextSelChange = false;
			}
		}
		#endregion

		#region af
		public override void ReadData()
		{
			this.IsOr= (fldAndOr.Get() == 1) ;
			this.findMatching = (fldMatchMismatch.Get() == 0);

			this.showPosted = chkPosted.Get();
			this.showUnposted = chkUnPosted.Get();
			this.showCancelled = chkCancelled.Get();
            this.showLocked = chkLocked.Get();
            this.showUnLocked = chkUnLocked.Get();
		}
		public override void ProcessButton(string btn)
		{
			switch (btn)
			{
				// Asks for confirmation only when two or more conditions are set, so a single
				// condition is cleared at once. Afterwards no row is selected, and the handler
				// call below then clears FilterList; it also resyncs the panel when the user
				// declines.
				case "b_clear":
					int count = 0;
					foreach (ColumnCondition c in condList)
					{
						if (c.type != FilterCondition.none)
							count++;
					}
					if (count < 2 || MsgBox.Show("y_clear_filter") == MessageResponce.yes)
					{
						foreach (ColumnCondition c in condList)
						{
							c.type = FilterCondition.none;
						}
						this.UpdateColumnList();
						this.curSelection = -1;
						this.ColumnGrid.SelectRow(-1);
					}
					ColumnGrid_aqValueChangedByUser();
					break;
			}
		}
		#endregion
		private void ColumnGrid_aqValueChangedByUser()
		{
			// Returns -1 when no row is selected.
			curSelection = ColumnGrid.GetSelectedInt();
			if (curSelection == -1)
			{
				FilterList.ClearList();
				return;
			}
			FilterList.Fill(br, condList, FilterCols[curSelection]);
		}
	}

    public partial class frmOperateOnChecked : af
    {
        /// <summary>
        /// Picks the config id in the constructor and the button captions in Load; a value outside
        /// the listed cases leaves both unset.
        /// </summary>
        string opration;
        int selCount;
        int chkCount;
        public bool result_del_checked;

        public frmOperateOnChecked(string opration, int selCount, int chkCount)
        {
            this.opration = opration;
            this.selCount = selCount;
            this.chkCount = chkCount;
            this.InitializeComponent();
            switch (opration)
            {
                case "lock":
                    this._ConfigId = "frmLockVou";
                    break;
                case "unlock":
                    this._ConfigId = "frmUnlockVou";
                    break;
                case "del":
                    this._ConfigId = "frmDelVou";
                    break;
                case "barcode":
                    this._ConfigId = "frmBarcodeVou";
                    break;
                case "forceClose":
                    this._ConfigId = "frmForceCloseVou";
                    break;
                case "prn":
                    this._ConfigId = "frmPrnVou";
                    break;
            }
        }

        /// <summary>
        /// Fills the two counts into their text and hides a section whose count is zero or less.
        /// </summary>
        private void frmOperateOnChecked_Load(object sender, EventArgs e)
        {
            this.htmlSelect.Text = String.Format(Gartevex.Core.Common.StrTable.GetString("sml_selected_vou"), this.selCount);
            this.htmlSelect.AdjustHeight();
            htmlSelect.AutoScroll = false;

            this.htmlCheck.Text = String.Format(Gartevex.Core.Common.StrTable.GetString("sml_checked_vou"), this.chkCount);
            this.htmlCheck.AdjustHeight();
            this.htmlCheck.AdjustHeight();

            switch (opration)
            {
                case "lock":
                    cmdSelected.aqStrID = "b_lock_sel_vou";
                    cmdChecked.aqStrID = "b_lock_chk_vou";
                    break;
                case "unlock":
                    cmdSelected.aqStrID = "b_ulock_sel_vou";
                    cmdChecked.aqStrID = "b_ulock_chk_vou";
                    break;
                case "del":
                    cmdSelected.aqStrID = "b_del_sel_vou";
                    cmdChecked.aqStrID = "b_del_chk_vou";
                    break;
                case "barcode":
                    cmdSelected.aqStrID = "b_barcode_sel_vou";
                    cmdChecked.aqStrID = "b_barcode_chk_vou";
                    break;
                case "forceClose":
                    cmdSelected.aqStrID = "b_forceclose_sel_vou";
                    cmdChecked.aqStrID = "b_forceclose_chk_vou";
                    break;
                case "prn":
                    cmdSelected.aqStrID = "b_prn_sel_vou";
                    cmdChecked.aqStrID = "b_prn_chk_vou";
                    break;
            }

            if (selCount <= 0)
            {
                this.htmlSelect.Visible = false;
                this.panSelect.Visible = false;
            }
            if (chkCount <= 0)
            {
                this.htmlCheck.Visible = false;
                this.panCheck.Visible = false;
            }                
        }

        private void cmdSelected_Click(object sender, EventArgs e)
        {
            // false means the operation applies to the selected records, true to the checked ones.
            this.result_del_checked = false;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void cmdChecked_Click(object sender, EventArgs e)
        {
            this.result_del_checked = true;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Leaves result_del_checked unchanged, so callers must test DialogResult first.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
