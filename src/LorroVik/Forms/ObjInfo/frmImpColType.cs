/*
 * Lets the user assign one import column, at index col, to a built-in field type, to a custom
 * field, or to nothing. On load, FillLists builds one grid from helper.availableTypes and another
 * from the custom field definitions, and each row shows which column already holds that target. A
 * selection in either grid clears the other grid and the ignore box, so at most one target is
 * picked. ValidateValues checks that a choice exists and, after the user confirms, resets any
 * other column mapped to the same target. ReadData writes the choice into helper.map[col], which
 * is the state shared with ImportHelper.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
	public partial class frmImpColType : af
	{
		int col;
		ImportHelper helper;
		impColMap cur;

		/// <summary>
		/// Gives the string-table key for each built-in type's display name; a type in
		/// availableTypes that is missing here makes the dictionary lookup throw in FillLists.
		/// </summary>
		public static Dictionary<impColType, string> impColTypeName =
			new Dictionary<impColType, string> {
				{ impColType.name,				"t_name" },
				{ impColType.prName,			"ct_pr_name" },
				{ impColType.descr,				"t_descr" },
				{ impColType.parent,			"ct_pgrp" },
				{ impColType.opbal,				"ct_opbal" },
				{ impColType.opval,				"ct_opval" },
				{ impColType.depr_half,			"l_half_year" },
				{ impColType.depr_whole,		"t_imp_whole_year" },
				{ impColType.party_track_osb,	"t_imp_osb" },
				{ impColType.item_type,			"t_item_type" },
				{ impColType.item_supply_type,	"ct_supp" },
				{ impColType.party_prlist,		"t_imp_pr_list" },
				{ impColType.party_cr_period,	"t_imp_cr_period" },
				{ impColType.item_unit,			"ct_prunit" },
				{ impColType.item_digits,		"t_numdigit" },
				{ impColType.item_code,			"t_itemcode" },
				{ impColType.item_hsn,			"ct_hsn" },
				{ impColType.item_min_qty,		"t_min_qty" },
				{ impColType.item_max_qty,		"t_max_qty" },
				{ impColType.item_purc_price,	"t_purc_price" },
				{ impColType.item_sale_price,	"t_sale_price" },
				{ impColType.item,				"t_item_name" },
				{ impColType.forceBal,			"t_forced_bal" },
				{ impColType.party_gstin,		"t_gstn_num" },
				{ impColType.party_type,		"t_party_type" },
				{ impColType.party_state,		"t_state" },
				{ impColType.party_location,	"t_loc" },
				{ impColType.party_addr_name,	"t_party_addr_name" },
				{ impColType.party_cp,			"t_cp" },
				{ impColType.party_phone,		"t_phone" },
				{ impColType.party_email,		"t_email" },
				{ impColType.party_addr1,		"t_addr1" },
				{ impColType.party_addr2,		"t_addr2" },
				{ impColType.party_city,		"t_city" },
				{ impColType.party_country,		"t_country" },
				{ impColType.party_pin,			"t_pin" },
				{ impColType.item_uqc,			"ct_uqc" },
				{ impColType.item_uqc_ratio,	"ct_uqc_ratio" },
				{ impColType.date,				"t_date" },
				{ impColType.voutype,			"ct_vou_type" },
				{ impColType.dr_acc,			"drAcc" },
				{ impColType.cr_acc,			"crAcc" },
				{ impColType.reference,			"t_ref" },
				{ impColType.remark,			"t_rem" },
				{ impColType.amount,			"t_amt" },
				{ impColType.vnum,				"t_vnum" },
			};

		public frmImpColType(int col, ImportHelper helper)
		{
			this.col = col;
			this.helper = helper;
			cur = helper.map[col];

			InitializeComponent();
		}

		/// <summary>
		/// Set while the grids are filled, so that selections made in code do not run the
		/// value-changed handlers, which clear the other grid and the ignore box.
		/// </summary>
		bool FillingLists;

		void FillLists()
		{
			FillingLists = true;

			int i, j, k;
			EditGridData egd;

			egd = new EditGridData();

			egd.Init(new List<GridColumn> {
				new GridColumn { Title = "t_field", type = ColumnType.CT_STRING, Width = 120 },
				new GridColumn { Title = "t_column", type = ColumnType.CT_STRING, Width = 60 }
			});

			// j records the row of the type this column maps to now; if it stays -1, the grid is
			// left with no selection.
			j = -1;

			i = 0;
			foreach(impColType t in helper.availableTypes) {
				// The row id is the enum value as an int, and ValidateValues and ReadData read it
				// back with GetSelectedInt.
				egd.BegingRow((int)t);
				egd.AddCell(StrTable.GetString(impColTypeName[t]));
				if (helper.map[col].type == t) {
					j = i;
				}
				// Labels the row with the letter of the first column that uses this type; for
				// example, k = 2 gives "Column C". If the loop ends without a break, k equals
				// map.Count and an empty cell is added instead.
				for(k = 0; k < helper.map.Count; k++) {
					if (helper.map[k].type == t) {
						egd.AddCell("Column " + (char)('A' + k));
						break;
					}
				}
				if (k == helper.map.Count) {
					egd.AddCell("");
				}
				i++;
				egd.EndRow();
			}

			lstFields.Init(egd, null);

			if (j == -1) {
				lstFields.ClearSelection();
			}
			else {
				lstFields.SetSelectedIndex(j);
			}

			j = -1;

			i = 0;

			egd = new EditGridData();
			egd.Init(new List<GridColumn> {
				new GridColumn { Title = "t_field", type = ColumnType.CT_STRING, Width = 120 },
				new GridColumn { Title = "t_column", type = ColumnType.CT_STRING, Width = 60 }
			});

			if (helper.hasCusFields) {

				// Runs before the loop, which then reads each definition by its visible index
				// through GetId.
				OLManager.CusFldDefs.EnableForContextType(helper.cusFldType, 0);
				for(int l = 0; l < OLManager.CusFldDefs.GetVisibleCount(); l++) {
					CusFldDefInfo cfd = (CusFldDefInfo)OLManager.CusFldDefs.gcGet(OLManager.CusFldDefs.GetId(l));

					// Rows are keyed by the custom field's id, which GetSelectedGuid returns in
					// ValidateValues and ReadData.
					egd.BegingRow(cfd.id);
					egd.AddCell(cfd.name);
					if (helper.map[col].type == impColType.cusfld
						&& helper.map[col].id == cfd.id) {
						j = i;
					}
					for(k = 0; k < helper.map.Count; k++) {
						if (helper.map[k].type == impColType.cusfld
							&& helper.map[k].id == cfd.id) {
							egd.AddCell("Column " + (char)('A' + k));
							break;
						}
					}
					if (k == helper.map.Count) {
						egd.AddCell("");
					}
					i++;
					egd.EndRow();
				}

				lstCusFld.Init(egd, null);
			}
			else {
				lstCusFld.Visible = false;
				lblCusFld.Visible = false;
			}
			// Without custom fields j is still -1, so the hidden grid just has its selection
			// cleared.
			if (j == -1) {
				lstCusFld.ClearSelection();
			}
			else {
				lstCusFld.SetSelectedIndex(j);
			}

			FillingLists = false;
		}

		private void frmImpColType_Load(object sender, EventArgs e)
		{
			FillLists();
			// Setting this to true fires chkIgnore_CheckedChanged, which clears both grid
			// selections.
			chkIgnore.Checked = helper.map[col].type == impColType.none;
		}

		public override bool ValidateValues()
		{
			int i;
			Guid cfid;
			int fldtp;
			bool yesall = false;

			if (helper.hasCusFields) {
				cfid = lstCusFld.GetSelectedGuid();
			}
			else {
				cfid = Guid.Empty;
			}

			fldtp = lstFields.GetSelectedInt();

			// fldtp is -1 when no built-in row is selected, and cfid is Guid.Empty when no custom
			// field is selected.
			if (fldtp == -1 && cfid == Guid.Empty && !chkIgnore.Checked) {
				MsgBox.Show("e_impcol_nosel");
				return false;
			}

			if (!chkIgnore.Checked) {
				// No built-in row is selected, so the target is the custom field cfid. Any other
				// column already mapped to it is reset. The question comes before the first reset,
				// so answering no leaves the map unchanged, and one yes (yesall) covers all later
				// conflicts.
				if (fldtp == -1) {
					for (i = 0; i < helper.map.Count; i++) {
						if (i != col
							&& helper.map[i].type == impColType.cusfld
							&& helper.map[i].id == cfid) {
							if (!yesall) {
								if (MsgBox.Show("y_impcol_cfreuse", (char)('A' + i), OLManager.CusFldDefs.GetName(cfid), (char)('A' + col)) != Gartevex.Core.UIProvider.MessageResponce.yes) {
									return false;
								}
								yesall = true;
							}
							helper.map[i] = new impColMap();
						}
					}
				}
				else {
					// Same conflict check for a built-in type: other columns holding
					// (impColType)fldtp are reset once the user confirms.
					for (i = 0; i < helper.map.Count; i++) {
						if (i != col
							&& helper.map[i].type == (impColType)fldtp) {
							if (!yesall) {
								if (MsgBox.Show("y_impcol_fldreuse", (char)('A' + i), StrTable.GetString(impColTypeName[(impColType)fldtp]), (char)('A' + col)) != Gartevex.Core.UIProvider.MessageResponce.yes) {
									return false;
								}
								yesall = true;
							}
							helper.map[i] = new impColMap();
						}
					}
				}
			}

			return true;
		}

		public override void ReadData()
		{
			// An ignored column gets a fresh impColMap and nothing else is stored.
			if (chkIgnore.Checked) {
				helper.map[col] = new impColMap();
				return;
			}

			int fldtp = lstFields.GetSelectedInt();

			// With ignore unchecked and no built-in row selected, the custom field grid holds the
			// choice, as ValidateValues requires.
			if (fldtp == -1) {
				helper.map[col] = new impColMap();
				helper.map[col].type = impColType.cusfld;
				helper.map[col].id = lstCusFld.GetSelectedGuid();
			}
			else {
				helper.map[col] = new impColMap();
				helper.map[col].type = (impColType)fldtp;
				helper.map[col].id = Guid.Empty;
			}
		}

		private void lstFields_aqValueChanged()
		{
			// After loading, a user selection here drops the custom field selection and unticks
			// ignore, so only one target stays chosen.
			if (!FillingLists && lstFields.GetSelectedIndex() != -1) {
				lstCusFld.ClearSelection();
				chkIgnore.Checked = false;
			}
		}

		private void lstCusFld_aqValueChanged()
		{
			// Mirror of lstFields_aqValueChanged for the custom field grid.
			if (!FillingLists && lstCusFld.GetSelectedIndex() != -1) {
				lstFields.ClearSelection();
				chkIgnore.Checked = false;
			}
		}

		/// <summary>
		/// A double-click on a row accepts the dialog, as if the user had pressed OK.
		/// </summary>
		private void lstFields_aqDoubleClick(object id)
		{
			AcceptDialog();
		}

		private void lstCusFld_aqDoubleClick(object id)
		{
			AcceptDialog();
		}

		private void chkIgnore_CheckedChanged(object sender, EventArgs e)
		{
			// Only ticking the box clears the grids; unticking it leaves both grids without a
			// selection.
			if (chkIgnore.Checked) {
				lstCusFld.ClearSelection();
				lstFields.ClearSelection();
			}
		}
	}
}
