/*
 * Builds the balance sheet report into a LoadedBrowser. Generate first calls data.Init with one of
 * four fixed column layouts, chosen from the option values, and this must happen before any record
 * is written. It then gets the liability and asset entry lists as of the report's end date, totals
 * each list and flips the liability sign. BSPLWriter instances stream the entries either side by
 * side or one list above the other, and each block ends with a total row framed by spacer records.
 * Drill-in requests go straight to BsplHelper.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.Core.Browsers.Logic;

namespace Gartevex.Core.Browsers.Logic
{
	static class bs
	{
		public static int version = 0;

		/// <summary>
		/// Option definitions for the browser. Generate reads the chosen values from data.optVals
		/// by these ids, and only the exact strings "hrz" and "yes" change behaviour, so any other
		/// value acts like vertical mode or "no".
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
		/// One layout for each combination of orientation and previous-year option. In the
		/// horizontal layouts the Assets column sits at index 2 without previous-year columns and
		/// at index 3 with them, which is the offset Generate passes to the assets BSPLWriter.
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
		/// Writes the whole report in one pass through data's record methods and returns nothing.
		/// </summary>
		public static void Generate(LoadedBrowser data)
		{
			// Example: ori "hrz" with prevyear "yes" picks colsHrzPrevDet (six columns), while ori
			// "vert" with prevyear "no" picks colsVertNoDet (two columns). Filtering, sorting,
			// totals lines and column changes are all off, because the totals below are written as
			// ordinary records.
			data.Init(new LoadedBrInitParams()
			{
				colDef = data.optVals["ori"] == "hrz" ? (data.optVals["prevyear"] == "yes" ? colsHrzPrevDet : colsHrzNoDet) : (data.optVals["prevyear"] == "yes" ? colsVertPrevDet : colsVertNoDet),
				canFilter = false, canSort = false, nLinesTotals = 0, canAddCompCol = false, canRearrageCols = false
			});
			data.title = "Balance Sheet";

			decimal sumAssetPV, sumAsset;
			decimal sumLiabPV, sumLiab;

			List<BSPLEnty> Assets, Liabilities;

			// Balances are taken only at data.prms.dr.To. The two flags come from the prevyear and
			// rootgrp options, and the liabilities list is filled by the first out argument.
			OLManager.Accounts.ComputeBalanceSheet(data.prms.dr.To, data.prog, data.optVals["prevyear"] == "yes", data.optVals["rootgrp"] == "yes",
				out Liabilities, out Assets, true);

			// Each call yields the current-year and previous-year totals of one list.
			BsplHelper.GetBSPLEntryTotal(Liabilities, out sumLiab, out sumLiabPV);
			BsplHelper.GetBSPLEntryTotal(Assets, out sumAsset, out sumAssetPV);
			// Worked example: an entry total of -1200 becomes 1200 for display, while the asset
			// totals keep their sign.
			sumLiab = 0 - sumLiab;		// liability is credit.
			sumLiabPV = 0 - sumLiabPV;

			if (data.optVals["ori"] == "hrz")
			{
				// The two writers get different column offsets, so the liability and asset entries
				// fill different cells of the same record.
				var left = new BSPLWriter(Liabilities, data, 0, true);
				var right = new BSPLWriter(Assets, data, data.optVals["prevyear"] == "yes" ? 3 : 2, false);
				// Each pass opens one record and asks both writers for their next entry. The loop
				// runs until neither writer reports entries left, so the longer list sets the row
				// count.
				while (right.HasEntries || left.HasEntries)
				{
					data.BeginRec();
					data.BeginLine();
					right.WriteEntry(data.optVals["prevyear"] == "yes");
					left.WriteEntry(data.optVals["prevyear"] == "yes");
					data.EndRec();
				}

				// The totals block below uses the HrzHdr2/HrzEntry2 record kinds with extra
				// previous-year amounts when prevyear is "yes", matching the wider layout picked
				// in Init.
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

				// This closing spacer mirrors the one before the totals, so the total row is
				// framed on both sides.
				if (data.optVals["prevyear"] == "yes")
					data.WriteRecord((uint)HrzHdr2.Spacer, Guid.Empty, 0m, 0m, Guid.Empty, 0m, 0m);
				else
					data.WriteRecord((uint)HrzHdr.Spacer, Guid.Empty, 0m, Guid.Empty, 0m);
			}
			else
			{
				// list all assets and liabs. in a single column.
				var top = new BSPLWriter(Liabilities, data, 0, true);
				// Liability heading row between spacers. Its amounts are zero because the section
				// total is written after the entries.
				data.WriteRecord((uint)VertHdr.Spacer, Guid.Empty, 0m, 0m);
				data.WriteRecord((uint)VertEntry.GrpBody, MixedColumnIDs.Liability, 0m, 0m);
				data.WriteRecord((uint)VertHdr.Spacer, Guid.Empty, 0m, 0m);
				// Writes the liability entries one record at a time until the writer reports none
				// left.
				while (top.HasEntries)
				{
					data.BeginRec();
					data.BeginLine();
					top.WriteEntry(data.optVals["prevyear"] == "yes");
					data.EndRec();
				}

				data.WriteRecord((uint)VertHdr.Spacer, Guid.Empty, 0m, 0m);
				// Writes the sign-flipped liability totals computed before the layout branch.
				data.WriteRecord((uint)VertEntry.GrpBody, MixedColumnIDs.Total, sumLiab, sumLiabPV);
				data.WriteRecord((uint)VertHdr.Spacer, Guid.Empty, 0m, 0m);

				data.SkipLine();

				// Offset 0 again, since the vertical layout has a single detail column shared by
				// both sections.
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
				// Asset totals are written as summed, without the sign change applied to
				// liabilities.
				data.WriteRecord((uint)VertEntry.GrpBody, MixedColumnIDs.Total, sumAsset, sumAssetPV);
				data.WriteRecord((uint)VertHdr.Spacer, Guid.Empty, 0m, 0m);
			}
		}

		/// <summary>
		/// Drill-in needs nothing from this class; BsplHelper works only from the state held in
		/// data.
		/// </summary>
		public static brDrillInAction DrillIn(LoadedBrowser data)
		{
			return BsplHelper.DrillIn(data);
		}

	}
}
