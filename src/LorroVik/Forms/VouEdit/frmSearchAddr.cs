/*
 * Lets the user find an address by typing words and then pick one row. cmdSearchAddr_Click turns
 * the words from GetSearchWords into one query, reads at most maxResults rows into the shared
 * field list, and FillList redraws the grid from that list. Grid row ids are positions in list, so
 * ProcessButton and ReadData use the selected id as an index into it. The set-active and
 * set-inactive buttons change the flag both in list and in the stored address, then redraw. When
 * the dialog is accepted, ReadData copies the chosen row into result.
 */
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.VouEdit {
	public partial class frmSearchAddr : af {
		/// <summary>
		/// Limits how many rows one search reads.
		/// </summary>
		private const int maxResults = 200;

		#region 'Public Data'.

		/// <summary>
		/// The address picked when the dialog was accepted, or null if no row was selected.
		/// </summary>
		public GARTEVEX.Core.ObjList.AddressInfo result;

		#endregion 'Public Data'.

		//---------------------------------------------------------------
		/// <summary>
		///     Constructor.
		/// </summary>
		//---------------------------------------------------------------
		public frmSearchAddr() {
			InitializeComponent();
			fldSearchStr.MaxLength = 500;
		}

		#region 'Private Methods'.

		//---------------------------------------------------------------
		/// <summary>
		///     Addresses found by the last search.
		/// </summary>
		//---------------------------------------------------------------
		private System.Collections.Generic.List<GARTEVEX.Core.ObjList.AddressInfo> list;

		//---------------------------------------------------------------
		/// <summary>
		///     Updates the edit grid with the results of the query.
		/// </summary>
		//---------------------------------------------------------------
		private void FillList() {
			EditGridData gd = new EditGridData();
			gd.Init(new System.Collections.Generic.List<GARTEVEX.Core.Common.GridColumn>() {
				new GARTEVEX.Core.Common.GridColumn() { Title = "ct_name", Width = 150, type = GARTEVEX.Core.Common.ColumnType.CT_STRING },
				new GARTEVEX.Core.Common.GridColumn() { Title = "t_cp", Width = maxResults, type = GARTEVEX.Core.Common.ColumnType.CT_STRING },
				new GARTEVEX.Core.Common.GridColumn() { Title = "t_phone", Width = maxResults, type = GARTEVEX.Core.Common.ColumnType.CT_STRING },
				new GARTEVEX.Core.Common.GridColumn() { Title = "t_email", Width = maxResults, type = GARTEVEX.Core.Common.ColumnType.CT_STRING },
				new GARTEVEX.Core.Common.GridColumn() { Title = "on_address", Width = 150, type = GARTEVEX.Core.Common.ColumnType.CT_STRING },
				new GARTEVEX.Core.Common.GridColumn() { Title = "t_city", Width = 150, type = GARTEVEX.Core.Common.ColumnType.CT_STRING },
				new GARTEVEX.Core.Common.GridColumn() { Title = "t_state", Width = 150, type = GARTEVEX.Core.Common.ColumnType.CT_STRING },
				new GARTEVEX.Core.Common.GridColumn() { Title = "t_pin", Width = 150, type = GARTEVEX.Core.Common.ColumnType.CT_STRING },
				new GARTEVEX.Core.Common.GridColumn() { Title = "t_country", Width = 150, type = GARTEVEX.Core.Common.ColumnType.CT_STRING },
				new GARTEVEX.Core.Common.GridColumn() { Title = "t_gstn_num", Width = 150, type = GARTEVEX.Core.Common.ColumnType.CT_STRING },
			});
			// Each row is begun with its list index, which is why selected grid ids can index list
			// directly.
			for (int i = 0; i < list.Count; i++) {
				// Inactive addresses pass flag 2 to every cell of their row, active ones pass 0.
				int fl = list[i].inactive ? 2 : 0;
				gd.BegingRow(i);
				gd.AddCell(list[i].partyname, fl);
				gd.AddCell(list[i].cp, fl);
				gd.AddCell(list[i].phone, fl);
				gd.AddCell(list[i].email, fl);
				gd.AddCell(list[i].addr1 + list[i].addr2, fl);
				gd.AddCell(list[i].city, fl);
				gd.AddCell(list[i].state, fl);
				gd.AddCell(list[i].pincode, fl);
				gd.AddCell(list[i].country, fl);
				gd.AddCell(list[i].gstnNum, fl);
				gd.EndRow();
			}
			Grid.Init(gd, null);
			// The read loop stops once maxResults rows are collected, so a full list is reported
			// as cut short. For example, 200 stored rows give Count 200 and the maroon message.
			if (list.Count == maxResults) {
				lblToomayResults.Text = "More than " + list.Count + " addresses found. Showing fisrt " + list.Count + ". Refine search by entring more words for better results.";
				lblToomayResults.ForeColor = System.Drawing.Color.Maroon;
			} else {
				lblToomayResults.Text = list.Count + " addresses found.";
				lblToomayResults.ForeColor = System.Drawing.Color.Black;
			}
			// Grid.Init replaces the rows, so the OK button state is worked out again for the new
			// selection.
			Grid_aqValueChanged();
		}

		override public void ProcessButton(string btn) {
			switch (btn) {
				case "b_set_active": {
						// Ids are list indexes (see FillList), so each selected row's address is
						// changed in memory and in storage. With "show inactive" unchecked, rows
						// just set inactive stay on screen until the next search, because list is
						// not queried again.
						System.Collections.Generic.List<int> ids = Grid.GetSelectedIntList();
						foreach (int id in ids) {
							list[id].inactive = false;
							GARTEVEX.Core.ObjList.OLManager.Addresss.SetActive(list[id].id);
						}
						FillList();
						break;
					}
				case "b_set_inactive": {
						System.Collections.Generic.List<int> ids = Grid.GetSelectedIntList();
						foreach (int id in ids) {
							list[id].inactive = true;
							GARTEVEX.Core.ObjList.OLManager.Addresss.SetInactive(list[id].id);
						}
						FillList();
						break;
					}
				default:
					base.ProcessButton(btn);
					break;
			}
		}

		private System.Collections.Generic.List<string> GetSearchWords() {
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
			// Splits on single spaces only, so runs of spaces give empty pieces, which the Trim
			// test drops.
			string[] words = fldSearchStr.Get().Split(' ');
			for (int i = 0; i < words.Length; i++) {
				if (words[i].Trim() != "") {
					// Doubles each single quote so the word stays inside the quoted like pattern
					// built in cmdSearchAddr_Click.
					words[i] = words[i].Replace("'", "''");
					list.Add(words[i]);
				}
			}
			return list;
		}

		//---------------------------------------------------------------
		/// <summary>
		///     Queries the database for the matching items.
		/// </summary>
		//---------------------------------------------------------------
		private void cmdSearchAddr_Click(object sender, System.EventArgs e) {
			System.Collections.Generic.List<string> list = GetSearchWords();
			// With no words the previous results stay on screen unchanged.
			if (list.Count == 0) {
				return;
			}
			int c = 0;
			this.list = new System.Collections.Generic.List<GARTEVEX.Core.ObjList.AddressInfo>();
			string sq = "select deleted, id, parent, name, addr1, addr2, city, state, country, pincode, isDefault, gstnNum, partyname, cp, phone, email, inactive from tblAddress with(nolock)";
			sq += " where ";
			// Every word must appear somewhere in the joined text of all the searched columns. For
			// "ram delhi" the query gets two like '%…%' tests joined by and, so a row must contain
			// both words.
			for (int i = 0; i < list.Count; i++) {
				if (i > 0) {
					sq += " and ";
				}
				sq += "name + ' ' + addr1 + ' ' + addr2 + ' ' + city + ' ' + state + ' ' + country + ' ' + pincode + ' ' + gstnNum + ' ' + cp + ' ' + phone + ' ' + email + ' ' + partyname like ";
				sq += "'%" + list[i] + "%'";
			}
			// The where clause already has at least one word test, so this extra condition can
			// always be joined with and.
			if (!chkInactive.Get()) {
				sq += " and inactive=0";
			}
			GARTEVEX.Core.ObjList.AddressInfo o;
			using (System.Data.Common.DbDataReader r = GARTEVEX.Core.Database.DataBase.Reader(sq)) {
				// A null from GetFromReader means the reader is exhausted; the count check stops
				// once maxResults addresses are kept.
				while ((o = GARTEVEX.Core.ObjList.OLManager.Addresss.GetFromReader(r, false)) != null && c < maxResults) {
					c++;
					this.list.Add(o);
				}
			}
			FillList();
		}

		//---------------------------------------------------------------
		/// <summary>
		///     This event is fired when the grid selection changes.
		///     Enables the OK button only when a row is selected.
		/// </summary>
		//---------------------------------------------------------------
		private void Grid_aqValueChanged() {
			int id = Grid.GetSelectedInt();
			if (id == -1) {
				DisableButton("b_ok");
				return;
			}
			EnableButton("b_ok");
		}

		//---------------------------------------------------------------
		/// <summary>
		///     Form load event.
		///     Shows an empty result list.
		/// </summary>
		//---------------------------------------------------------------
		private void frmSearchAddr_Load(object sender, System.EventArgs e) {
			// The list starts empty so FillList can draw an empty grid and the "0 addresses" text
			// before any search.
			list = new System.Collections.Generic.List<GARTEVEX.Core.ObjList.AddressInfo>();
			FillList();
		}

		//---------------------------------------------------------------
		/// <summary>
		///     Called just before accepting the selection, to save the
		///     selected address in 'result'.
		/// </summary>
		//---------------------------------------------------------------
		public override void ReadData() {
			int id = Grid.GetSelectedInt();
			// -1 means no row is selected.
			if (id == -1) {
				result = null;
				return;
			}
			result = list[id];
		}
		#endregion 'Private Methods'.

		/// <summary>
		/// Double-clicking a result row accepts the dialog through AcceptDialog.
		/// </summary>
		private void Grid_aqDoubleClick(object id) {
			AcceptDialog();
		}
	}
}
