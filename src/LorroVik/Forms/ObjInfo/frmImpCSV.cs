/*
 * Loads tab-separated rows from the clipboard into a grid, lets the user map each column to a
 * field type by clicking its header, then validates and imports the rows through an ImportHelper.
 * ImportRawData holds the parsed ImpEntry rows and feeds the grid through IGridData, taking column
 * titles from helper.map and cell states from each row's error flags. The Validate button works in
 * two passes: the first passes isValidated false to ProcessLine for every row and reports errors,
 * and the second passes true and closes the dialog with OK. Rereading the clipboard, remapping a
 * column or toggling the update or header checkbox returns the form to the unvalidated state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Forms;

using GARTEVEX.Core.Common;

using Gartevex.LorroVik.Engine.Controls.acEditGrid;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
	public partial class frmImpCSV : af
	{
		ImportHelper helper;
		/// <summary>
		/// Decides what the next click on cmdCreate does: false runs a validation pass, true runs
		/// the import and closes.
		/// </summary>
		bool isValidated;

		public frmImpCSV(ImportHelper helper)
		{
			this.helper = helper;
			// The controls must exist before PlaceControls can move them.
			this.InitializeComponent();
			PlaceControls();
			// A fresh ImportRawData starts with a null list, and the null checks on list elsewhere
			// rely on that until the clipboard has been read.
			helper.data = new ImportRawData(helper);

			chkUpdate.aqStrID = helper.stridUpdate;
			this._ConfigId = helper.stridTitle;
		}

		private void UpdateGodownMessage()
		{
			// Both callers reach this only when helper is an ImportItemHelper, which this cast
			// relies on.
			string text = string.Format(Gartevex.Core.Common.StrTable.GetString("sml_imp_godown"), GARTEVEX.Core.ObjList.OLManager.Godowns.GetName((helper as Gartevex.LorroVik.Forms.ObjList.ImportItemHelper).selectedGodown));
			this.msgGodown.Text = text;
		}

		private void PlaceControls()
		{
			// An item import shows the godown panel above the grid; any other import puts the
			// header checkbox there instead.
			bool flag = this.helper as Gartevex.LorroVik.Forms.ObjList.ImportItemHelper != null;
			Gartevex.LorroVik.Engine.Common.UITools.PlaceControl(this.chkUpdate, this.panCtrls, this.panCtrls, null, null, 5);
			if (flag)
			{
				this.panGodown.Visible = true;
				Gartevex.LorroVik.Engine.Common.UITools.PlaceControl(this.listRaw, this.panCtrls, this.panGodown, this.panCtrls, this.lblErr, 5);
				this.UpdateGodownMessage();
			}
			else
			{
				this.panGodown.Visible = false;
				Gartevex.LorroVik.Engine.Common.UITools.PlaceControl(this.chkHasHeaders, this.panCtrls, this.cmdReadCB, null, null, 5);
				Gartevex.LorroVik.Engine.Common.UITools.PlaceControl(this.listRaw, this.panCtrls, this.chkHasHeaders, this.panCtrls, this.lblErr, 5);
			}
		}

		private void cmdReadCB_Click(object sender, EventArgs e)
		{
			helper.ReadClipboard();
			// list is still null if no clipboard text has been read yet, so the grid is
			// initialised only once rows exist.
			if (this.helper.data.list != null)
			{
				this.listRaw.Init(helper.data, null);
			}
			this.cmdCreate.aqStrID = "t_val";
			this.isValidated = false;
			this.chkIgnore.Visible = false;
			this.chkIgnore.Checked = false;
			this.lblStat.Visible = false;
			this.cmdCreate.Enabled = true;
		}

		private void listRaw_aqHeaderClicked(int col)
		{
			// With the error column shown, grid column 0 is the error text, so grid column 3 maps
			// to data column 2, and a click on the error header gives -1 and is ignored.
			if (this.helper.data.ShowErrorColumn)
			{
				col--;
			}
			if (col < 0)
			{
				return;
			}
			frmImpColType impColType = new frmImpColType(col, helper);
			if (impColType.ShowDialog() == DialogResult.OK)
			{
				// A new column type changes titles, cell states and what validation checks, so
				// earlier results no longer hold.
				this.listRaw.Invalidate(true);
				this.cmdCreate.aqStrID = "t_val";
				this.isValidated = false;
				this.chkIgnore.Visible = false;
				this.chkIgnore.Checked = false;
				this.lblStat.Visible = false;
				this.cmdCreate.Enabled = true;
			}
		}

		private static void BGCreateAccounts(object sender, DoWorkEventArgs e)
		{
			// Runs under eng.BGProc, which hands over the progress object as sender and the values
			// packed in cmdCreate_Click as the argument dictionary.
			GARTEVEX.Core.Common.AqProgress aqProgress = (GARTEVEX.Core.Common.AqProgress)sender;
			ImportHelper importHelper = (ImportHelper)((Dictionary<string, object>)e.Argument)["helper"];
			bool isValidated = (bool)((Dictionary<string, object>)e.Argument)["isValidated"];
			// A first line ticked as header is neither checked nor imported.
			bool hasHeaders = (bool)((Dictionary<string, object>)e.Argument)["hasHeaders"];
			aqProgress.BeginStep(importHelper.data.list.Count);
			// Clears error flags left by an earlier pass before every row is processed again.
			importHelper.data.Reset();
			foreach (ImpEntry current in importHelper.data.list.Skip(hasHeaders ? 1 : 0))
			{
				// Sized to the widest row so GetCellAttrib can flag any column of a short row.
				current.hasError = new bool[importHelper.data.ColCount];
				importHelper.ProcessLine(current, isValidated);
				aqProgress.DoneOneMore();
			}
		}

		private void cmdCreate_Click(object sender, EventArgs e)
		{
			helper.CreateTypeToColLookup();
			// Nothing runs without rows or if the helper's CanStart refuses.
			if (helper.data != null && helper.data.list != null && helper.data.list.Count > 0 && helper.CanStart())
			{
				string stepTitle = "Creating Accounts";
				string[] steps = new string[]
				{
					"Creating Accounts"
				};
				Dictionary<string, object> args = new Dictionary<string, object>();
				args.Add("helper", this.helper);
				args.Add("isValidated", this.isValidated);
				args.Add("hasHeaders", this.chkHasHeaders.Checked);
				GARTEVEX.Core.Common.eng.BGProc(stepTitle, steps, args, new DoWorkEventHandler(BGCreateAccounts), false);
				// The second pass has imported the rows, so the dialog closes with OK.
				if (this.isValidated)
				{
					base.DialogResult = DialogResult.OK;
					base.Close();
					return;
				}
				this.isValidated = true;
				// The header row is not processed, so with 10 rows and the header ticked there are
				// 9 data rows.
				int rows = helper.data.list.Count - (this.chkHasHeaders.Checked ? 1 : 0);
				this.lblStat.Visible = true;
				this.cmdCreate.aqStrID = (helper.IsUpdate ? helper.stridUpdateBtn : helper.stridCreate);
				if (helper.data.ErrorCount == 0)
				{
					this.lblStat.Text = Gartevex.Core.Common.StrTable.GetString("t_imp_val");
					this.chkIgnore.Visible = false;
				}
				else
				{
					// With 9 data rows and 9 errors nothing can be imported; with 3 errors the
					// text reports 3 errors and 6 valid rows, and the button re-enables only when
					// the ignore box is ticked.
					if (helper.data.ErrorCount == rows)
					{
						this.lblStat.Text = string.Format(Gartevex.Core.Common.StrTable.GetString("t_imp_err"), helper.data.ErrorCount);
						this.cmdCreate.Enabled = false;
						this.chkIgnore.Visible = false;
						helper.data.ShowErrorColumn = true;
					}
					else
					{
						this.lblStat.Text = string.Format(Gartevex.Core.Common.StrTable.GetString("t_imp_err_val"), helper.data.ErrorCount, rows - helper.data.ErrorCount);
						this.cmdCreate.Enabled = false;
						this.chkIgnore.Visible = false;
						this.chkIgnore.Visible = true;
						helper.data.ShowErrorColumn = true;
					}
				}
				if (this.helper.data.list != null)
				{
					this.listRaw.Init(helper.data, null);
				}
			}
		}

		private void chkIgnore_CheckedChanged(object sender, EventArgs e)
		{
			// Ticking the ignore box is the only way to enable the import after a pass that found
			// some errors.
			this.cmdCreate.Enabled = this.chkIgnore.Checked;
		}

		private void listRaw_aqValueChanged()
		{
			this.lblErr.Text = "";

			// Error text for the selected row appears only while the error column is shown.
			if (helper.data.ShowErrorColumn)
			{
				int index = this.listRaw.GetSelectedIndex();
				if (index != -1 && index < helper.data.list.Count)
				{
					this.lblErr.Text = helper.data.list[index].error;
				}
			}
		}

		private void chkUpdate_CheckedChanged(object sender, EventArgs e)
		{
			// The designer also wires the header checkbox here, so changing it resets validation
			// the same way.
			helper.IsUpdate = chkUpdate.Checked;
			helper.data.ShowErrorColumn = false;
			helper.data.ErrorCount = 0;
			if (helper.data.list != null)
			{
				this.listRaw.Init(helper.data, null);
			}
			this.cmdCreate.aqStrID = "t_val";
			this.isValidated = false;
			this.chkIgnore.Visible = false;
			this.chkIgnore.Checked = false;
			this.lblStat.Visible = false;
			this.cmdCreate.Enabled = true;
		}

		private void listRaw_Load(object sender, EventArgs e)
		{
			// The update option is offered only when the helper allows updating.
			this.chkUpdate.Visible = helper.canUpdate;
		}

		private void frmImpCSV_Load(object sender, EventArgs e)
		{
			// Hidden only once the dialog has its size: Mono moves only visible controls with
			// their anchors, and takes the anchor distances of all when the dialog shows, so
			// controls hidden from the start would keep their designed place above the others.
			this.chkIgnore.Visible = false;
			this.lblStat.Visible = false;
		}

		private void cmdChangeGodown_Click(object sender, EventArgs e)
		{
			Gartevex.LorroVik.Forms.ObjList.ImportItemHelper importItemHelper = helper as Gartevex.LorroVik.Forms.ObjList.ImportItemHelper;
			if (importItemHelper != null)
			{
				// Opens the godown picker with the current godown preselected.
				Gartevex.LorroVik.Forms.Accept.frmAcceptObj frmAcceptObj = new Gartevex.LorroVik.Forms.Accept.frmAcceptObj(GARTEVEX.Core.ObjList.OLManager.Godowns, GARTEVEX.Core.ObjList.SelectionCriteria.all, importItemHelper.selectedGodown);
				if (frmAcceptObj.ShowDialog() == DialogResult.OK)
				{
					importItemHelper.selectedGodown = frmAcceptObj.result_id;
					this.UpdateGodownMessage();
				}
			}
		}
	}

	public class impColMap
	{
		/// <summary>
		/// none means unmapped: the grid titles the column by its letter and GetCellAttrib gives it
		/// state 2.
		/// </summary>
		public impColType type;
		/// <summary>
		/// Custom field whose name titles the column when type is cusfld.
		/// </summary>
		public Guid id;

		public impColMap()
		{
			this.type = impColType.none;
		}
	}

	public class ImportRawData : IGridData
	{
		/// <summary>
		/// Stays null until the clipboard is read.
		/// </summary>
		public List<ImpEntry> list;
		/// <summary>
		/// Widest row seen, so shorter rows show blank trailing cells.
		/// </summary>
		public int ColCount;
		ImportHelper helper;
		public int ErrorCount;
		public bool ShowErrorColumn;

		public ImportRawData(ImportHelper helper)
		{
			this.helper = helper;
		}

		public void Reset()
		{
			if (list != null)
			{
				foreach (ImpEntry e in list)
				{
					e.Reset();
				}
			}
		}

		public void ReadClipboard()
		{
			string data = Clipboard.GetText();
			if (data == "")
			{
				return;
			}
			// Text "a\tb\r\nc\r\n" splits into "a\tb\r", "c\r" and "", giving rows [a, b] and [c],
			// a blank line skipped, and ColCount 2.
			string[] lines = data.Split('\n');
			ColCount = 0;
			list = new List<ImpEntry>();
			for (int i = 0; i < lines.Length; ++i)
			{
				// TrimEnd removes the carriage return left by splitting CRLF text on newline, and
				// trailing tabs. Blank lines yield no cells and are skipped.
				ImpEntry entry = new ImpEntry(lines[i].TrimEnd('\r', '\n', '\t'));
				if (entry.cols.Count > 0)
				{
					list.Add(entry);
					if (entry.cols.Count > ColCount)
					{
						ColCount = entry.cols.Count;
					}
				}
			}
			// The previous list is replaced even when the clipboard held only blank lines.
			if (list.Count == 0)
			{
				Gartevex.LorroVik.Engine.Common.MsgBox.Show("i_imp_empty_cb", new object[0]);
			}
			ErrorCount = 0;
			ShowErrorColumn = false;
		}

		public int GetVisibleCount()
		{
			return list.Count;
		}

		public List<GridColumn> GetColumns()
		{
			List<GridColumn> cols = new List<GridColumn>();
			GridColumn t;
			// The error column goes first, which is why cell methods and the header handler shift
			// column indexes by one.
			if (ShowErrorColumn)
			{
				t = new GridColumn();
				t.type = ColumnType.CT_STRING;
				t.StringLength = 100;
				t.Width = 170;
				t.Title = "@Error";
				cols.Add(t);
			}
			for (int i = 0; i < ColCount; ++i)
			{
				t = new GridColumn();
				t.type = ColumnType.CT_STRING;
				t.StringLength = 100;
				t.Width = 80;
				if (helper.map[i] != null && helper.map[i].type != impColType.none)
				{
					if (helper.map[i].type == impColType.cusfld)
					{
						t.Title = "@" + GARTEVEX.Core.ObjList.OLManager.CusFldDefs.GetName(helper.map[i].id);
					}
					else
					{
						t.Title = "@" + Gartevex.Core.Common.StrTable.GetString(frmImpColType.impColTypeName[helper.map[i].type]);
					}
				}
				else
				{
					// Index 2 gives "Column C".
					t.Title = "@Column " + (char)('A' + i);
				}
				cols.Add(t);
			}
			return cols;
		}

		/// <summary>
		/// These grid members have no role here: rows carry their errors in ImpEntry instead.
		/// </summary>
		public void SetLlc(List<LccDef> lcc)
		{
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

		public object GetCellData(int row, int col)
		{
			if (row < list.Count)
			{
				if (ShowErrorColumn)
				{
					if (col == 0)
					{
						return list[row].error;
					}
					// Shift from grid column to data column once the error column is accounted
					// for.
					--col;
				}
				if (col < list[row].cols.Count)
				{
					return list[row].cols[col];
				}
			}
			// Covers cells past the end of a short row.
			return "";
		}

		public object GetFooterData(int row, int col)
		{
			return null;
		}

		public int GetCellAttrib(int row, int col)
		{
			if (row < list.Count)
			{
				if (ShowErrorColumn)
				{
					if (col == 0)
					{
						return 4;
					}
					--col;
				}

				// A data cell flagged during processing returns 1, the error column 4, a mapped
				// column 0 and an unmapped one 2.
				if (list[row].hasError != null && list[row].hasError.Length > col && list[row].hasError[col])
				{
					return 1;
				}
			}
			if (col < helper.map.Count && helper.map[col] != null && helper.map[col].type != impColType.none)
			{
				return 0;
			}
			return 2;
		}

		public int Find(object id)
		{
			// Keys are row positions, so a key found in the grid is its own row index.
			return (Int32)(id);
		}

		public object GetKey(int index)
		{
			return index;
		}

		public void Sort(int[] sortCol, bool[] isDescending)
		{
			// no sorting supported!
		}

		public void Sort(GARTEVEX.Core.Common.ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
		{
			// Search conditions are ignored along with sorting, so rows keep clipboard order.
			Sort(sortCol, isDescending);
		}
	}

	public class ImpEntry
	{
		public List<string> cols;
		public bool[] hasError;
		public string error;

		public ImpEntry(string line)
		{
			string[] ss = line.Split('\t');
			this.cols = new List<string>();
			// A line of only spaces gives an entry with no cells, which ReadClipboard then drops.
			if (ss.Length == 0 || (ss.Length == 1 && ss[0].Trim() == ""))
			{
				return;
			}
			foreach (string s in ss)
			{
				// Empty cells between tabs are kept, so "a\t\tb" gives three cells with an empty
				// middle one.
				this.cols.Add(s.Trim());
			}
		}

		public void Reset()
		{
			// Clears one row's results before it is processed again.
			hasError = null;
			error = null;
		}
	}
}
