/*
 * Builds a fixed-asset depreciation report with one row per account under the fixed-asset group,
 * and maps a selected row to a drill-in browser. Generate picks a split date inside the period and
 * retitles the shared static layout around it. It then reads each account's balances at the period
 * start, at the split date and at the period end, and derives both halves' additions and
 * depreciation from them. DrillIn reads the selected line's id and attribute to choose a group
 * details browser or an account view.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Browsers;
using Gartevex.Core.OLHelper;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic {
    /// <summary>
    /// brDepr - Depreciation (old)
    /// </summary>
    static class brDepr {
        /// <summary>
        /// Cell indexes 0 to 10 in Generate follow this column order. Columns 2 and 6 are retitled
        /// on every run, so the titles given here are replaced before display.
        /// </summary>
        private static brColumnLayout cols = new brColumnLayout("",
        new List<ColDef>()
		{
			new ColDef(
				 new BrColId(new Guid("d93b63a2-0b57-4954-87f9-aa50a16d987d"))
				 , "Account"
				 , ColumnType.CT_ACCOUNT
				 , columnFlags.HasId
				 , new ColCFSrcDef()
				 {
					 name = "Account",
					 type = CFSrcType.accounts
				 }
				 , AttrSrcType.accounts

			 )
			,
new ColDef(
				 new BrColId(new Guid("992bff48-f3db-475d-853a-22b4b3a0733c"))
				 , "Opening"
				 , ColumnType.CT_SAMT
			 )
			,
new ColDef(
				 new BrColId(new Guid("e5f40cf6-0039-4dc9-966c-e62e89f6ef7a"))
				 , "Addition in 1st Half"
				 , ColumnType.CT_SAMT
			 )
			,
new ColDef(
				 new BrColId(new Guid("ba5ffd13-4435-489a-a36a-31581461aca7"))
				 , "Total"
				 , ColumnType.CT_SAMT
			 )
			,
new ColDef(
				 new BrColId(new Guid("1c9a89a3-d77e-495f-92d2-134c671a56ee"))
				 , "Rate"
				 , ColumnType.CT_UAMT
				 , columnFlags.NoTotals
			 )
			,
new ColDef(
				 new BrColId(new Guid("1f30a9f6-1603-42e7-bf1b-19c72a57de83"))
				 , "Depreciation"
				 , ColumnType.CT_SAMT
			 )
			,
new ColDef(
				 new BrColId(new Guid("be877bda-002b-4c29-8f73-c40ee6a1775b"))
				 , "Addition in 2nd Half"
				 , ColumnType.CT_SAMT
			 )
			,
new ColDef(
				 new BrColId(new Guid("a1d088c4-c31c-4573-9ffa-a0ada0feda11"))
				 , "Rate"
				 , ColumnType.CT_UAMT
				 , columnFlags.NoTotals
			 )
			,
new ColDef(
				 new BrColId(new Guid("002b35b3-2667-49b3-aa6d-ca12815d337e"))
				 , "Depreciation"
				 , ColumnType.CT_SAMT
			 )
			,
new ColDef(
				 new BrColId(new Guid("775ba712-8e34-4f2b-a35f-dbad6cd2ab30"))
				 , "Total Depreciation"
				 , ColumnType.CT_SAMT
			 )
			,
new ColDef(
				 new BrColId(new Guid("e743663e-2764-41e2-b984-f89099728c3b"))
				 , "Closing"
				 , ColumnType.CT_SAMT
			 )
			}
		);

        public static int version = 0;


        public static void Generate(LoadedBrowser data) {
            AccountInfo a;

            DateTime addDate = data.prms.dr.From.AddMonths(6);
            // The split date is six months after the range start unless a full-year day count is
            // configured. With a count of 180 it lands 179 days before the range end, so the later
            // part covers exactly 180 days counting both ends.
            if (CompSettingManager.settings.deprFullYearDays == 0)
                addDate = data.prms.dr.From.AddMonths(6);
            else
                addDate = data.prms.dr.To.AddDays(-CompSettingManager.settings.deprFullYearDays + 1);

            // cols is static, so these titles stay changed for every later use of the layout until
            // the next run sets them again.
            cols.coldef[2].title = "Additions before " + Util.DateToDayMonth(addDate);
            cols.coldef[6].title = "Additions on or after " + Util.DateToDayMonth(addDate);

            data.Init(new LoadedBrInitParams()
            {
                colDef = cols
            });

            data.title = "Depreciation";

            decimal openingbalBefore, openingbalAfter, closingbal, deprBefore, deprAfter;
            using (AccountsLoop al = new AccountsLoop()) {
                while (al.Read()) {
                    a = (AccountInfo)OLManager.Accounts.gcGet(al.Id);
                    if (OLManager.Groups.IsUnder(al.Parent, GroupList.PDG_FASS)) {
                        // Additions in each half are the differences between consecutive balances,
                        // so these three reads drive every amount column below.
                        openingbalBefore = OLManager.Accounts.GetOpeningBalance(al.Id, data.prms.dr.From);
                        openingbalAfter = OLManager.Accounts.GetOpeningBalance(al.Id, addDate);
                        closingbal = OLManager.Accounts.GetClosingBalanceAbs(al.Id, data.prms.dr.To);

                        data.BeginRec();
                        data.BeginLine();
                        data.SetCell(0, al.Id);
                        data.SetCell(1, openingbalBefore);
                        data.SetCell(2, openingbalAfter - openingbalBefore);
                        data.SetCell(3, openingbalAfter);
                        data.SetCell(4, a.deprpercYear);
                        // First-half depreciation applies the full-year rate to everything held
                        // before the split date. For example, opening 1000 plus 200 added gives
                        // 1200, and at 15 percent that yields 180, which is then rounded by the
                        // company's rounding method and step.
                        deprBefore = (a.deprpercYear * openingbalAfter) / 100;
                        deprBefore = deprBefore.RoundAmt(Company.info.deprpRoundMethod, Company.info.deprpRoundTo);
                        data.SetCell(5, deprBefore);
                        data.SetCell(6, closingbal - openingbalAfter);
                        data.SetCell(7, a.deprpercHalfYear);
                        // Second-half additions get only the half-year rate: closing 1500 less
                        // 1200 leaves 300, and at 7.5 percent that gives 22.5, so column 9 shows
                        // 202.5.
                        deprAfter = (a.deprpercHalfYear * (closingbal - openingbalAfter)) / 100;
                        deprAfter = deprAfter.RoundAmt(Company.info.deprpRoundMethod, Company.info.deprpRoundTo);
                        data.SetCell(8, deprAfter);
                        data.SetCell(9, deprBefore + deprAfter);
                        // The closing value is the closing balance less both depreciation amounts,
                        // so 1500 - 180 - 22.5 = 1297.5 in the same example.
                        data.SetCell(10, closingbal - deprBefore - deprAfter);
                        data.EndLine();
                        data.EndRec();
                    }
                }
            }

        }
        public static brDrillInAction DrillIn(LoadedBrowser data) {
            brDrillInAction a = new brDrillInAction(data); uint l, r; Guid accid;
            object o = data.GetSelectedLineId(out l, out r);
            if (o != null) {
                // Rows whose attribute has 1 in bits 12 to 15 open group details for the stock
                // group. All other rows are treated as carrying an account Guid.
                if ((r & 0xF000u) == 0x1000u) {
                    a.type = brDrillInActionType.browser;
                    a.brParams.id = "GrpDetails";
                    a.brParams.grpId = GroupList.PDG_STOCK;

                } else {

                    accid = (Guid)o;
                    if (accid != Guid.Empty) {
                        a.type = brDrillInActionType.browser;
                        if (UserConfigManager.config.showMS) {
                            a.brParams.id = "AccMonthlySummary";
                        } else {
                            a.brParams.id = "AccLedger";
                        }
                        a.brParams.accId = accid;
                    }
                }
            }
            return a;
        }
    }
}
