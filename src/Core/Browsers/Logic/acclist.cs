/*
 * Builds the chart-of-accounts browser in one of two shapes, chosen by the "accgrp" option. One
 * shape is a flat list with one row per account. The other is a group tree that places accounts
 * under their groups. Generate and DrillIn both test the same option value, so the drill-in
 * handler always reads rows from the layout that produced them. Each row goes through BeginRec,
 * BeginLine, SetCell, EndLine and EndRec on the LoadedBrowser, after Init has installed the column
 * layout.
 */
using System;
using System.Collections.Generic;
using Gartevex.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    internal static class acclist
    {
        public static int version = 0;

        /// <summary>
        /// Single option "accgrp" with default "acc". Generate and DrillIn treat any value other
        /// than exactly "acc" as the group-wise view.
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[]{
            new BroserOptDef(){
                id="accgrp",
                defval="acc",
                vals=new List<BroserOptVal>(){
                    new BroserOptVal(){ title="Account-wise", val="acc" },
                    new BroserOptVal(){ title="Group-wise", val="grp" }
                }
            }
        };

        /// <summary>
        /// Flat layout keyed "acc". The SetCell indices 0 to 5 in GenerateAcc follow the order of
        /// these six columns. The first column carries the account id (HasId), which DrillInAcc
        /// reads back through GetSelectedLineId.
        /// </summary>
        static brColumnLayout colsAcc = new brColumnLayout(
            "acc",
            new List<ColDef>() {
                new ColDef(
                    new BrColId(new Guid("6b4fa5d9-ea1b-429a-b6cf-71dc732de676")),
                    "Account Name",
                    ColumnType.CT_ACCOUNT,
                    columnFlags.HasId,
                    new ColCFSrcDef(){
                        name="Account",
                        type=CFSrcType.accounts
                    },
                    AttrSrcType.accounts
                ),
                new ColDef(
                    new BrColId(new Guid("18308726-a83f-4ff1-94a4-fc45a35394e4")),
                    "Parent Group",
                    ColumnType.CT_STRING,
                    61
                ),
                new ColDef(
                    new BrColId(new Guid("bbdb2613-d863-4093-8e05-78e208dfded6")),
                    "Description",
                    ColumnType.CT_STRING,
                    121
                ),
                new ColDef(
                    new BrColId(new Guid("641bcf69-94aa-466d-980b-be45b9de86a6")),
                    "Is Inactive",
                    ColumnType.CT_STRING,
                    4
                ),
                new ColDef(
                    new BrColId(new Guid("ac770e7d-3fbe-40cb-9f14-be912471f60f")),
                    "Vouchers Entered Upto",
                    ColumnType.CT_DATE
                ),
                new ColDef(
                    new BrColId(new Guid("6ab6b9f1-9f17-46e3-8f67-a8ac4cda17a1")),
                    "Balance",
                    ColumnType.CT_SAMT,
                    columnFlags.NoTotals
                )
            }
        );

        /// <summary>
        /// Tree layout keyed "grp". It has no Parent Group column, so every column after the first
        /// sits one index lower than in colsAcc: Description is index 1 here and index 2 there.
        /// </summary>
        static brColumnLayout colsGrp = new brColumnLayout(
            "grp",
            new List<ColDef>() {
                new ColDef(
                    new BrColId(new Guid("6c33394d-549f-4491-b39e-8a122494a999")),
                    "Account / Group",
                    ColumnType.CT_MIXED,
                    columnFlags.HasId,
                    new ColCFSrcDef(){
                        name="Account",
                        type=CFSrcType.accounts
                    },
                    AttrSrcType.accounts
                ),
                new ColDef(
                    new BrColId(new Guid("bbdb2613-d863-4093-8e05-78e208dfded6")),
                    "Description",
                    ColumnType.CT_STRING,
                    121
                ),
                new ColDef(
                    new BrColId(new Guid("641bcf69-94aa-466d-980b-be45b9de86a6")),
                    "Is Inactive",
                    ColumnType.CT_STRING,
                    4
                ),
                new ColDef(
                    new BrColId(new Guid("ac770e7d-3fbe-40cb-9f14-be912471f60f")),
                    "Vouchers Entered Upto",
                    ColumnType.CT_DATE
                ),
                new ColDef(
                    new BrColId(new Guid("6ab6b9f1-9f17-46e3-8f67-a8ac4cda17a1")),
                    "Balance",
                    ColumnType.CT_SAMT,
                    columnFlags.NoTotals
                )
            }
        );

        /// <summary>
        /// Writes one single-line record for each account that AccountsLoop yields, in the loop's
        /// order.
        /// </summary>
        public static void GenerateAcc(LoadedBrowser data)
        {
            // Init must run before any record is written, because it installs the layout that the
            // SetCell indices below refer to.
            data.Init(new LoadedBrInitParams() { colDef = colsAcc });
            data.title = "Account List - Accountwise";

            AccountInfo acc;

            // The using block disposes the loop even if a lookup inside it throws.
            using (AccountsLoop loop = new AccountsLoop())
            {
                while (loop.Read())
                {
                    // Fetches the account object for the current id, to read its parent,
                    // description, inactive flag and id.
                    acc = (AccountInfo)OLManager.Accounts.gcGet(loop.Id);
                    data.BeginRec();
                    data.BeginLine();

                    data.SetCell(0, loop.Id);
                    // The parent is stored as a group id and is shown as that group's name.
                    data.SetCell(1, OLManager.Groups.GetName(acc.parent));
                    data.SetCell(2, acc.descr);
                    // Inactive accounts show "Yes" and active ones an empty cell, not "No". An
                    // explicit 0 is passed as the third argument.
                    data.SetCell(3, acc.inactive ? "Yes" : "", (uint)0);
                    // Both this cell and the balance use data.prms.dr: the whole date range here,
                    // and only its To end for the closing balance.
                    data.SetCell(4, OLManager.Accounts.VouchersEnteredUpto(data.prms.dr, acc.id));
                    data.SetCell(5, OLManager.Accounts.GetClosingBalance(acc.id, data.prms.dr.To));

                    data.EndLine();
                    data.EndRec();
                }
            }
        }

        /// <summary>
        /// Writes one record per group or account, in the order TreeLinearizer returns them. Each
        /// record's level is encoded into the flags of its first cell.
        /// </summary>
        public static void GenerateGrp(LoadedBrowser data)
        {
            data.Init(new LoadedBrInitParams() { colDef = colsGrp });

            AccountInfo acc;

            // The tree is rooted at GroupList.PDG_LEDGERS, and data.grpDet is handed to the
            // linearizer together with the root.
            GroupTree tree = new GroupTree(GroupList.PDG_LEDGERS);
            TreeLinearizer lin = new TreeLinearizer(tree.root, data.grpDet);

            data.title = "Account List - Groupwise";

            bool isGrp;
            Guid id;
            int level;
            decimal val1, val2;

            // GetNext returning false ends the walk. Each call reports whether the node is a
            // group, plus its id and level.
            while (lin.GetNext(out isGrp, out id, out level, out val1, out val2))
            {
                if (isGrp)
                {
                    OLManager.Groups.gcGet(id);

                    data.BeginRec();
                    data.BeginLine();

                    // Group rows hold only the id in column 0. The flags combine 0x400 and 0x02
                    // with the level shifted left by 24. For example, level 2 gives 0x02000000 |
                    // 0x400 | 0x02 = 0x02000402.
                    data.SetCell(0, id, (uint)(0x400 | (level << 24) | 0x02));

                    data.EndLine();
                    data.EndRec();
                }
                else
                {
                    acc = (AccountInfo)OLManager.Accounts.gcGet(id);

                    data.BeginRec();
                    data.BeginLine();

                    // Account rows use 0x800 with the same level shift, so a level-3 account gets
                    // 0x03000800. The remaining cells follow colsGrp order.
                    data.SetCell(0, id, (uint)(0x800 | (level << 24)));
                    data.SetCell(1, acc.descr);
                    data.SetCell(2, acc.inactive ? "Yes" : "", (uint)0);
                    data.SetCell(3, OLManager.Accounts.VouchersEnteredUpto(data.prms.dr, acc.id));
                    data.SetCell(4, OLManager.Accounts.GetClosingBalance(acc.id, data.prms.dr.To));

                    data.EndLine();
                    data.EndRec();
                }
            }
        }

        /// <summary>
        /// Dispatches on "accgrp": exactly "acc" gives the flat list, and any other value gives the
        /// tree.
        /// </summary>
        public static void Generate(LoadedBrowser data)
        {
            if (data.optVals["accgrp"] == "acc")
                GenerateAcc(data);
            else
                GenerateGrp(data);
        }

        /// <summary>
        /// Group-wise drill-in is delegated entirely to BsplHelper.DrillIn.
        /// </summary>
        public static brDrillInAction DrillInGrp(LoadedBrowser data)
        {
            return BsplHelper.DrillIn(data);
        }

        /// <summary>
        /// Maps the selected account row to the ledger or monthly-summary browser. If the selected
        /// id is null or Guid.Empty, the action is returned exactly as the brDrillInAction
        /// constructor made it, with no type or params set here.
        /// </summary>
        public static brDrillInAction DrillInAcc(LoadedBrowser data)
        {
            brDrillInAction ret = new brDrillInAction(data);
            Guid accId;
            object obj;
            uint type, infoFlags;

            obj = data.GetSelectedLineId(out type, out infoFlags);

            if (obj != null)
            {
                // The cast relies on column 0 of colsAcc holding the account Guid that GenerateAcc
                // took from loop.Id.
                accId = (Guid)obj;

                if (accId != Guid.Empty)
                {
                    ret.type = brDrillInActionType.browser;
                    // The user setting showMS picks "AccMonthlySummary" when true and "AccLedger"
                    // when false. Either way, the account id goes into brParams.accId.
                    if (UserConfigManager.config.showMS)
                    {
                        ret.brParams.id = "AccMonthlySummary";
                    }
                    else
                    {
                        ret.brParams.id = "AccLedger";
                    }
                    ret.brParams.accId = accId;
                }
            }

            return ret;
        }

        /// <summary>
        /// Must use the same option test as Generate. Otherwise a row from one layout would be
        /// handed to the other layout's handler.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            if (data.optVals["accgrp"] == "acc")
                return DrillInAcc(data);

            return DrillInGrp(data);
        }
    }
}
