/*
 * Produces the balance sheet report in a LoadedBrowser, taking its liability and asset lists from
 * ComputeBalanceSheet_slow. Generate first calls data.Init with a column layout picked from the
 * orientation and previous-year options, and only then may it write records. It sums both lists,
 * negates the liability totals, and uses BSPLWriter objects to emit entries either in paired
 * columns or as two stacked sections. Each section or pair ends with a spacer-framed total row.
 * DrillIn forwards to BsplHelper unchanged.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;

namespace Gartevex.Core.Browsers.Logic
{
	static class bs_slow
	{
		public static int version = 0;

		/// <summary>
		/// Ids must match the keys Generate looks up in data.optVals. Comparisons are exact string
		/// matches against "hrz" and "yes", so an unexpected value falls to vertical mode or no
		/// previous year.
		/// </summary>
		public static BroserOptDef[] options = new BroserOptDef[]
		{
			new BroserOptDef
			{
				id = "ori",
				defval = "hrz",
				vals = new List<BroserOptVal>
				{
					new BroserOptVal { title = "Horizontal Mode", val = "hrz" },
					new BroserOptVal { title = "Vertical Mode", val = "vert" },
				}
			},
			new BroserOptDef
			{
				id = "prevyear",
				defval = "no",
				vals = new List<BroserOptVal>
				{
					new BroserOptVal { title = "Do not show previous year details", val = "no" },
					new BroserOptVal { title = "Show previous year details", val = "yes" },
				}
			},
			new BroserOptDef
			{
				id = "rootgrp",
				defval = "no",
				vals = new List<BroserOptVal>
				{
					new BroserOptVal { title = "Show top level groups even if the transactions are zero", val = "yes" },
					new BroserOptVal { title = "Do not show top level groups with zero transactions", val = "no" },
				}
			}
		};

		/// <summary>
		/// Four layouts cover the orientation and previous-year combinations. The horizontal ones
		/// put Assets at index 2, or at index 3 when the previous-year column is present, matching
		/// the writer offset chosen in Generate.
		/// </summary>
		static brColumnLayout colsHrzNoDet = new brColumnLayout("",
			new List<ColDef> {
				new ColDef(new BrColId(new Guid("1e8e0c1e-0b34-4c3f-89d8-5d19b811774c")), "Liabilities", ColumnType.CT_MIXED, columnFlags.HasId),
				new ColDef(new BrColId(new Guid("7ad051cc-f155-4a59-8b19-2703e1535065")), "", ColumnType.CT_UAMT),
				new ColDef(new BrColId(new Guid("78db968f-d52e-492b-9ad7-0b6d544c1873")), "Assets", ColumnType.CT_MIXED, columnFlags.HasId),
				new ColDef(new BrColId(new Guid("ad90f21c-cfa3-4f65-b685-78ab3da888e7")), "", ColumnType.CT_UAMT),
			});
		static brColumnLayout colsHrzPrevDet = new brColumnLayout("",
			new List<ColDef> {
				new ColDef(new BrColId(new Guid("762ead02-3a25-484d-82cd-8d5581c24af6")), "Liabilities", ColumnType.CT_MIXED, columnFlags.HasId),
				new ColDef(new BrColId(new Guid("c9ab9a2f-5481-43e1-918d-d21c533ca0d6")), "", ColumnType.CT_UAMT),
				new ColDef(new BrColId(new Guid("c011f30a-1c60-4158-95a5-8ef0eb5c2c32")), "Prev. Year", ColumnType.CT_UAMT),
				new ColDef(new BrColId(new Guid("88b09ce4-f9f8-4126-bc9b-950f4aa75c88")), "Assets", ColumnType.CT_MIXED, columnFlags.HasId),
				new ColDef(new BrColId(new Guid("71a142d6-b210-4490-a79b-db3061adb928")), "", ColumnType.CT_UAMT),
				new ColDef(new BrColId(new Guid("8ec301a2-0f42-4483-8d34-a14f27bd6eb6")), "Prev. Year", ColumnType.CT_UAMT),
			});
		static brColumnLayout colsVertNoDet = new brColumnLayout("",
			new List<ColDef> {
				new ColDef(new BrColId(new Guid("c060b1ba-caac-4147-b610-618a4d46a680")), "Details", ColumnType.CT_MIXED, columnFlags.HasId),
				new ColDef(new BrColId(new Guid("8a92ea3c-76f8-4139-88e7-ad146eb8654d")), "", ColumnType.CT_UAMT),
			});
		static brColumnLayout colsVertPrevDet = new brColumnLayout("",
			new List<ColDef> {
				new ColDef(new BrColId(new Guid("14b68c08-10e5-46b1-8584-5611081fa856")), "Details", ColumnType.CT_MIXED, columnFlags.HasId),
				new ColDef(new BrColId(new Guid("f3165120-d650-4db8-ab00-108eaaaa16da")), "", ColumnType.CT_UAMT),
				new ColDef(new BrColId(new Guid("2b444713-dcf7-47f9-86dd-8de493934935")), "Prev. Year", ColumnType.CT_UAMT),
			});

		/// <summary>
		/// All output is written into data; the method has no return value.
		/// </summary>
		public static void Generate(LoadedBrowser data)
		{
			// Example: orientation "vert" with prevyear "yes" gives colsVertPrevDet with three
			// columns. User sorting, filtering and column changes are disabled, and no totals
			// lines are reserved because totals are written as records.
			data.Init(new LoadedBrInitParams()
			{
				colDef = data.optVals["ori"] == "hrz" ? (data.optVals["prevyear"] == "yes" ? colsHrzPrevDet : colsHrzNoDet) : (data.optVals["prevyear"] == "yes" ? colsVertPrevDet : colsVertNoDet),
				canFilter = false, canSort = false, nLinesTotals = 0, canAddCompCol = false, canRearrageCols = false
			});
			data.title = "Balance Sheet";

			decimal sumAssetPV, sumAsset;
			decimal sumLiabPV, sumLiab;

			List<BSPLEnty> Assets, Liabilities;

			// The report date is only the range end, data.prms.dr.To. Liabilities come back in the
			// first out list and assets in the second.
			OLManager.Accounts.ComputeBalanceSheet_slow(data.prms.dr.To, data.prog, data.optVals["prevyear"] == "yes", data.optVals["rootgrp"] == "yes",
				out Liabilities, out Assets, true);

			// Sums each list into a current-year and a previous-year figure.
			BsplHelper.GetBSPLEntryTotal(Liabilities, out sumLiab, out sumLiabPV);
			BsplHelper.GetBSPLEntryTotal(Assets, out sumAsset, out sumAssetPV);
			// Example: a summed liability of -850 becomes 850 on screen, and the previous-year
			// figure is flipped the same way.
			sumLiab = 0 - sumLiab;		// liability is credit.
			sumLiabPV = 0 - sumLiabPV;

			if (data.optVals["ori"] == "hrz")
			{
				// Liabilities start at column 0. Assets start at 2 or 3, so both writers share one
				// record without overlapping cells.
				var left = new BSPLWriter(Liabilities, data, 0, true);
				var right = new BSPLWriter(Assets, data, data.optVals["prevyear"] == "yes" ? 3 : 2, false);
				// The loop stops only when both writers are out of entries. The writers are asked
				// in the same order on every pass.
				while (right.HasEntries || left.HasEntries)
				{
					data.BeginRec();
					data.BeginLine();
					right.WriteEntry(data.optVals["prevyear"] == "yes");
					left.WriteEntry(data.optVals["prevyear"] == "yes");
					data.EndRec();
				}

				// The blank line separates the entries from the totals. The record kind below
				// depends on prevyear, so the number of amounts matches the layout set in Init.
				data.SkipLine();

				// 5.total.
				if (data.optVals["prevyear"] == "yes")
					data.WriteRecord((uint)HrzHdr2.Spacer, Guid.Empty, 0m, 0m, Guid.Empty, 0m, 0m);
				else
					data.WriteRecord((uint)HrzHdr.Spacer, Guid.Empty, 0m, Guid.Empty, 0m);

				// note. we are always grouping liab first as the top level grouping account has index.
				if (data.optVals["prevyear"] == "yes")
					data.WriteRecord((uint)HrzEntry2.GrpBody, MixedColumnIDs.Total, sumLiab, sumLiabPV, MixedColumnIDs.Total, sumAsset, sumAssetPV);
				else
					data.WriteRecord((uint)HrzEntry.GrpBody, MixedColumnIDs.Total, sumLiab, MixedColumnIDs.Total, sumAsset);

				// This trailing spacer closes the totals block the same way the leading spacer
				// opened it.
				if (data.optVals["prevyear"] == "yes")
					data.WriteRecord((uint)HrzHdr2.Spacer, Guid.Empty, 0m, 0m, Guid.Empty, 0m, 0m);
				else
					data.WriteRecord((uint)HrzHdr.Spacer, Guid.Empty, 0m, Guid.Empty, 0m);
			}
			else
			{
				// list all assets and liabs. in a single column.
				var top = new BSPLWriter(Liabilities, data, 0, true);
				// Liability heading between spacer rows, with zero amounts since totals follow the
				// entries.
				data.WriteRecord((uint)VertHdr.Spacer, Guid.Empty, 0m, 0m);
				data.WriteRecord((uint)VertEntry.GrpBody, MixedColumnIDs.Liability, 0m, 0m);
				data.WriteRecord((uint)VertHdr.Spacer, Guid.Empty, 0m, 0m);
				// Emits one record per liability entry until the writer has none left.
				while (top.HasEntries)
				{
					data.BeginRec();
					data.BeginLine();
					top.WriteEntry(data.optVals["prevyear"] == "yes");
					data.EndRec();
				}

				// Liability total row uses the negated sums.
				data.WriteRecord((uint)VertHdr.Spacer, Guid.Empty, 0m, 0m);
				data.WriteRecord((uint)VertEntry.GrpBody, MixedColumnIDs.Total, sumLiab, sumLiabPV);
				data.WriteRecord((uint)VertHdr.Spacer, Guid.Empty, 0m, 0m);

				data.SkipLine();

				// The vertical layout has one detail column, so assets also start at offset 0.
				var bot = new BSPLWriter(Assets, data, 0, false);
				data.WriteRecord((uint)VertHdr.Spacer, Guid.Empty, 0m, 0m);
				data.WriteRecord((uint)VertEntry.GrpBody, MixedColumnIDs.Assets, 0m, 0m);
				data.WriteRecord((uint)VertHdr.Spacer, Guid.Empty, 0m, 0m);
				while (bot.HasEntries)
				{
					data.BeginRec();
					data.BeginLine();
					bot.WriteEntry(data.optVals["prevyear"] == "yes");
					data.EndRec();
				}
				data.WriteRecord((uint)VertHdr.Spacer, Guid.Empty, 0m, 0m);
				// Asset totals keep their computed sign.
				data.WriteRecord((uint)VertEntry.GrpBody, MixedColumnIDs.Total, sumAsset, sumAssetPV);
				data.WriteRecord((uint)VertHdr.Spacer, Guid.Empty, 0m, 0m);
			}
		}

		/// <summary>
		/// Delegates entirely to BsplHelper using data's current state.
		/// </summary>
		public static brDrillInAction DrillIn(LoadedBrowser data)
		{
			return BsplHelper.DrillIn(data);
		}

	}
}
