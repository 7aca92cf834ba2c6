/*
 * Builds a written-down-value depreciation report, either per fixed-asset account or as an
 * indented group tree, chosen by the accgrp option. Generate retitles the two addition columns
 * around the split date and dispatches to GenerateAcc or GenerateGrp. Each of those splits the
 * period into two adjoining date ranges at that date and fetches depreciation details per account.
 * Group rows sum their whole subtree through GetDepreciationForGrp. Every row is written by
 * WriteRecord, whose attribute bits DrillIn later reads to tell group rows from account rows.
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
    /// brDeprNew - Depreciation (new)
    /// </summary>
    static class brDeprNew {
        /// <summary>
        /// Eight columns in the order WriteRecord writes them; Generate retitles indexes 3 and 4 on
        /// each run.
        /// </summary>
        private static brColumnLayout cols = new brColumnLayout("",
        new List<ColDef>()
		{
			new ColDef(
				 new BrColId(new Guid("d93b63a2-0b57-4954-87f9-aa50a16d987d"))
				 , "Account"
				 , ColumnType.CT_MIXED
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
				 new BrColId(new Guid("1c9a89a3-d77e-495f-92d2-134c671a56ee"))
				 , "Rate"
				 , ColumnType.CT_UAMT
				 , columnFlags.NoTotals
			 )
			,
           new ColDef(
				 new BrColId(new Guid("992bff48-f3db-475d-853a-22b4b3a0733c"))
				 , "Opening WDV"
				 , ColumnType.CT_SAMT
			 )
			,
           new ColDef(
				 new BrColId(new Guid("e5f40cf6-0039-4dc9-966c-e62e89f6ef7a"))
				 , "Addition in 1st Half"
				 , ColumnType.CT_UAMT
			 )
			,
           new ColDef(
				 new BrColId(new Guid("be877bda-002b-4c29-8f73-c40ee6a1775b"))
				 , "Addition in 2nd Half"
				 , ColumnType.CT_UAMT
			 )
			,
           new ColDef(
				 new BrColId(new Guid("b34c11b3-add0-4694-a82e-fc07c79ef667"))
				 , "Deletion"
				 , ColumnType.CT_UAMT
			 )
			,
new ColDef(
				 new BrColId(new Guid("775ba712-8e34-4f2b-a35f-dbad6cd2ab30"))
				 , "Depreciation"
				 , ColumnType.CT_SAMT
			 )
			,
new ColDef(
				 new BrColId(new Guid("e743663e-2764-41e2-b984-f89099728c3b"))
				 , "Closing WDV"
				 , ColumnType.CT_SAMT
			 )
			}
		);

        public static int version = 0;

        /// <summary>
        /// Writes one row of eight cells in column order. Group rows get attribute 0x40A and
        /// account rows 0x800, and DrillIn tests the 0x400 bit, which only the group value carries.
        /// </summary>
        static void WriteRecord(LoadedBrowser data, bool isGroup, int indent, Guid id, DepreciationDetails dd) {
            uint attr;
            if (isGroup) attr = 0x40Au;
            else attr = 0x800u;

            data.BeginRec();
            data.BeginLine();
            // The indent level is shifted into the top byte of the id cell's attribute, so level 2
            // adds 0x02000000.
            data.Write(id, attr | (uint)(indent << 24));
            // A missing full-year rate shows as 0.
            data.Write(dd.rateFull.HasValue ? dd.rateFull.Value : 0, attr);
            data.Write(dd.opbal, attr);
            data.Write(dd.dr1, attr);
            data.Write(dd.dr2, attr);
            data.Write(dd.cr, attr);
            data.Write(dd.depFull + dd.depHalf, attr);
            // Closing WDV is opening plus both additions less deletions and total depreciation,
            // for example 1000 + 200 + 300 - 100 - 180 = 1220.
            data.Write(dd.opbal + dd.dr1 - dd.cr + dd.dr2 - (dd.depFull + dd.depHalf), attr);
            data.EndLine();
            data.EndRec();
        }

        public static void GenerateAcc(LoadedBrowser data) {
            dateRange r1, r2;
            DateTime addDate;

            if (CompSettingManager.settings.deprFullYearDays == 0)
                addDate = data.prms.dr.From.AddMonths(6);
            else
                addDate = data.prms.dr.To.AddDays(-CompSettingManager.settings.deprFullYearDays + 1);

            // The first range ends the day before the split date and the second starts on it, so
            // the two neither overlap nor leave a gap.
            r1 = new dateRange(data.prms.dr.From, addDate.AddDays(-1));
            r2 = new dateRange(addDate, data.prms.dr.To);

            data.Init(new LoadedBrInitParams() {
                colDef = cols
            });

            data.title = "Depreciation";


            DepreciationDetails dd;
            using (AccountsLoop al = new AccountsLoop()) {
                while (al.Read()) {
                    if (OLManager.Groups.IsUnder(al.Parent, GroupList.PDG_FASS)) {
                        dd = OLManager.Accounts.GetDepreciation(al.Id, r1, r2);
                        WriteRecord(data, false, 0, al.Id, dd);
                    }
                }
            }
        }

        /// <summary>
        /// Adds into dd the depreciation of every account in the group's subtree, recursing into
        /// subgroups before the group's own accounts. dd is shared by all levels, so the caller
        /// must pass a fresh one.
        /// </summary>
        private static void GetDepreciationForGrp(Guid id, DepreciationDetails dd, dateRange firstHalf, dateRange secondHalf) {
            GroupTree gt = new GroupTree(id);
            foreach (GroupTreeNode gtn in gt.root.subGroups) {
                GetDepreciationForGrp(gtn.grp.id, dd, firstHalf, secondHalf);
            }
            DepreciationDetails grpdd;
            foreach (TreeAccInfo ai in gt.root.accounts) {
                grpdd = OLManager.Accounts.GetDepreciation(ai.acc.id, firstHalf, secondHalf);
                dd.Add(grpdd);
            }

        }


        public static void GenerateGrp(LoadedBrowser data) {
            bool isGrp;
            Guid id;
            int iLevel;
            decimal debit, credit;
            dateRange r1, r2;
            DateTime addDate;

            if (CompSettingManager.settings.deprFullYearDays == 0)
                addDate = data.prms.dr.From.AddMonths(6);
            else
                addDate = data.prms.dr.To.AddDays(-CompSettingManager.settings.deprFullYearDays + 1);

            r1 = new dateRange(data.prms.dr.From, addDate.AddDays(-1));
            r2 = new dateRange(addDate, data.prms.dr.To);

            GroupTree gt = new GroupTree(GroupList.PDG_FASS);
            // The linearizer yields entries of the fixed-asset tree one by one, each with a group
            // flag and a level that is used as the indent.
            TreeLinearizer tl = new TreeLinearizer(gt.root, data.grpDet);

            data.Init(new LoadedBrInitParams() {
                colDef = cols
            });

            data.title = "Depreciation";

            DepreciationDetails dd;
            while (tl.GetNext(out isGrp, out id, out iLevel, out debit, out credit)) {
                if (isGrp) {
                    // Each group row starts from a new total covering its whole subtree, so a
                    // parent's figures include those of its subgroups.
                    dd = new DepreciationDetails();
                    GetDepreciationForGrp(id, dd, r1, r2);
                    WriteRecord(data, true, iLevel, id, dd);
                } else {
                    dd = OLManager.Accounts.GetDepreciation(id, r1, r2);
                    WriteRecord(data, false, iLevel, id, dd);
                }
            }
        }


        public static void Generate(LoadedBrowser data) {
            DateTime addDate = data.prms.dr.From.AddMonths(6);
            if (CompSettingManager.settings.deprFullYearDays == 0)
                addDate = data.prms.dr.From.AddMonths(6);
            else
                addDate = data.prms.dr.To.AddDays(-CompSettingManager.settings.deprFullYearDays + 1);

            // Titles are set on the shared static layout before either generator calls Init with
            // it.
            cols.coldef[3].title = "Additions before " + Util.DateToDayMonth(addDate);
            cols.coldef[4].title = "Additions on or after " + Util.DateToDayMonth(addDate);

            // Any option value other than acc produces the group-wise layout.
            if (data.optVals["accgrp"] == "acc")
                GenerateAcc(data);
            else
                GenerateGrp(data);
        }

        public static brDrillInAction DrillIn(LoadedBrowser data) {
            brDrillInAction a = new brDrillInAction(data); uint l, r; Guid accid;
            object o = data.GetSelectedLineId(out l, out r);
            if (o != null) {
                // Group rows are recognised by the 0x400 bit set in WriteRecord, and their id is
                // the group Guid.
                if ((r & 0x400u) == 0x400u) {
                    a.type = brDrillInActionType.browser;
                    a.brParams.id = "GrpDetails";
                    a.brParams.grpId = (Guid)o;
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

        /// <summary>
        /// The single accgrp option defaults to acc; its val strings are what Generate compares
        /// against.
        /// </summary>
        public static BroserOptDef[] options = {
            new BroserOptDef(){  id="accgrp", defval="acc", vals = new List<BroserOptVal>() {
                new BroserOptVal(){title="Account-wise", val="acc" },
                new BroserOptVal(){title="Group-wise", val="grp" }
            }}
        };
    }
}
