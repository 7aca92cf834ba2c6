/*
 * Builds the trial-balance browser, either account-wise or as a group tree, chosen by "accgrp". A
 * second option, "deadacc", decides whether accounts with zero opening, debit and credit appear.
 * Both generators first call ComputeTrialBalance for the report's date range, then read each
 * account's cmpt_op, cmpt_dr and cmpt_cr. Stock is handled apart: the opening of the stock group
 * tree becomes one leading row flagged 1 << 12, and stock is kept out of the main rows. DrillInAcc
 * recognises that flag to open the stock group details.
 */
using System;
using System.Collections.Generic;
using Gartevex.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.OLHelper;
using System.Windows.Forms;

namespace Gartevex.Core.Browsers.Logic
{
    internal static class tb
    {
        public static int version = 0;

        /// <summary>
        /// "accgrp" defaults to "acc" and "deadacc" to "hide", so with no user choice the report is
        /// account-wise with dead accounts hidden.
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[]{
            new BroserOptDef(){
                id="accgrp",
                defval="acc",
                vals=new List<BroserOptVal>(){
                    new BroserOptVal(){ title="Account-wise", val="acc" },
                    new BroserOptVal(){ title="Group-wise", val="grp" }
                }
            },
            new BroserOptDef(){
                id="deadacc",
                defval="hide",
                vals=new List<BroserOptVal>(){
                    new BroserOptVal(){ title="Hide Dead Accounts", val="hide" },
                    new BroserOptVal(){ title="Show Dead Accounts", val="show" }
                }
            }
        };

        /// <summary>
        /// Returns one step name. Each generator makes one ComputeTrialBalance call, passing
        /// data.prog.
        /// </summary>
        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new string[]{
                "Computing Trial Balance"
            };
        }

        /// <summary>
        /// Six columns, filled by SetCell indices 0 to 5 in GenerateAcc. Opening and Closing are
        /// CT_SAMT, while Debit and Credit are CT_UAMT.
        /// </summary>
        static brColumnLayout colsAcc = new brColumnLayout(
            "acc",
            new List<ColDef>() {
                new ColDef(
                    new BrColId(new Guid("a7112fe7-fd7d-47b0-b136-e0f596949df3")),
                    "Account",
                    ColumnType.CT_ACCOUNT,
                    columnFlags.HasId,
                    new ColCFSrcDef(){
                        name="Account",
                        type=CFSrcType.accounts
                    },
                    AttrSrcType.accounts
                ),
                new ColDef(
                    new BrColId(new Guid("3d1aae49-71d9-42d2-8312-72745ec00a1f")),
                    "Group",
                    ColumnType.CT_GROUP
                ),
                new ColDef(
                    new BrColId(new Guid("a97950c3-7d11-4931-8c1b-0d683233c12e")),
                    "Opening",
                    ColumnType.CT_SAMT
                ),
                new ColDef(
                    new BrColId(new Guid("3e96bb1f-3de0-4bc9-a815-7ab446d33705")),
                    "Debit",
                    ColumnType.CT_UAMT
                ),
                new ColDef(
                    new BrColId(new Guid("cfe5c80f-1023-4fed-a547-1d61127d9209")),
                    "Credit",
                    ColumnType.CT_UAMT
                ),
                new ColDef(
                    new BrColId(new Guid("91044aa7-4650-4678-b663-4220627ca47f")),
                    "Closing",
                    ColumnType.CT_SAMT
                )
            }
        );

        public static void GenerateAcc(LoadedBrowser data)
        {
            // Runs before any cmpt_ field is read below, using data.prms.dr and data.prog.
            OLManager.Accounts.ComputeTrialBalance(data.prms.dr, data.prog);

            GroupTree tree = new GroupTree(GroupList.PDG_STOCK);
            // The stock value is the opening returned by GetOpening on the root of the tree built
            // from GroupList.PDG_STOCK.
            decimal stockVal = tree.root.GetOpening();

            data.Init(new LoadedBrInitParams() { colDef = colsAcc });
            data.title = "Trial Balance - Accountwise";

            // The stock row is written only when that value is non-zero. It puts the same amount
            // in Opening and Closing and leaves Group, Debit and Credit blank. Column 0 holds
            // Guid.Empty with 1 << 12 (0x1000) as flags.
            if (stockVal != 0)
            {
                data.BeginRec();
                data.BeginLine();

                data.SetCell(0, Guid.Empty, (uint)(1 << 12));
                data.SetCell(2, stockVal);
                data.SetCell(5, stockVal);

                data.EndLine();
                data.EndRec();
            }

            AccountInfo acc;

            using (AccountsLoop loop = new AccountsLoop())
            {
                while (loop.Read())
                {
                    acc = (AccountInfo)OLManager.Accounts.gcGet(loop.Id);
                    // An account has balances if any of its three figures is non-zero. With op 0,
                    // dr 0, cr 0 it is hidden under "hide"; with op 0, dr 0, cr 5 it is shown.
                    bool hasBals = (acc.cmpt_op != 0) || (acc.cmpt_dr != 0) || (acc.cmpt_cr != 0);

                    // Rows are skipped only when the option is "hide" and the account has no
                    // balances. With "show", every account outside stock is written.
                    if (!(data.optVals["deadacc"] == "hide" && !hasBals))
                    {
                        // Accounts under the stock group are left out, because stock is reported
                        // only through the leading row.
                        if (!OLManager.Groups.IsUnder(loop.Parent, GroupList.PDG_STOCK))
                        {
                            data.BeginRec();
                            data.BeginLine();

                            data.SetCell(0, loop.Id);
                            data.SetCell(1, OLManager.Accounts.GetParent(loop.Id));
                            data.SetCell(2, acc.cmpt_op);
                            data.SetCell(3, acc.cmpt_dr);
                            data.SetCell(4, acc.cmpt_cr);
                            // Closing is opening plus debit minus credit. For example, op 100, dr
                            // 50 and cr 30 give 120.
                            data.SetCell(5, acc.cmpt_op + acc.cmpt_dr - acc.cmpt_cr);

                            data.EndLine();
                            data.EndRec();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles both kinds of account-wise row: the leading stock row and ordinary account rows.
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
                // Masks the flags with 0xF000 and compares the result with 1 << 12, the value
                // GenerateAcc gives the stock row. For example, flags 0x1000 match and flags 0 do
                // not. A match opens "GrpDetails" for GroupList.PDG_STOCK.
                if ((infoFlags & 0xF000) == (1 << 12))
                {
                    ret.type = brDrillInActionType.browser;
                    ret.brParams.id = "GrpDetails";
                    ret.brParams.grpId = GroupList.PDG_STOCK;
                }
                else
                {
                    // Any other row carries an account Guid. Guid.Empty leaves the action
                    // unchanged; otherwise showMS chooses the monthly summary or the ledger.
                    accId = (Guid)obj;

                    if (accId != Guid.Empty)
                    {
                        ret.type = brDrillInActionType.browser;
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
            }

            return ret;
        }

        /// <summary>
        /// Five columns with no Group column, so the stock row in GenerateGrp writes Opening at
        /// index 1 and Closing at index 4, not 2 and 5.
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
                    new BrColId(new Guid("828cad30-8c15-4cf1-b8b5-162938b9d8cc")),
                    "Opening",
                    ColumnType.CT_SAMT
                ),
                new ColDef(
                    new BrColId(new Guid("de9391b2-aee8-4bcc-8011-9bd05ccdc472")),
                    "Debit",
                    ColumnType.CT_UAMT
                ),
                new ColDef(
                    new BrColId(new Guid("0d214134-849e-4e40-a9bc-beba2cdaa53c")),
                    "Credit",
                    ColumnType.CT_UAMT
                ),
                new ColDef(
                    new BrColId(new Guid("3e96bb1f-3de0-4bc9-a815-7ab446d33705")),
                    "Closing",
                    ColumnType.CT_SAMT
                )
            }
        );

        public static void GenerateGrp(LoadedBrowser data)
        {
            OLManager.Accounts.ComputeTrialBalance(data.prms.dr, data.prog);

            // canSort is set to false for the tree layout only; the account-wise Init leaves it at
            // its default.
            data.Init(new LoadedBrInitParams() { colDef = colsGrp, canSort = false });
            data.title = "Trial Balance - Groupwise";

            GroupTree tree = new GroupTree(GroupList.PDG_STOCK);
            decimal stockVal = tree.root.GetOpening();

            // The ledger tree is built with the stock group removed from its root, so stock is
            // reported only in the leading row.
            tree = new GroupTree(GroupList.PDG_LEDGERS);
            tree.root.RemoveGroup(GroupList.PDG_STOCK);

            if (stockVal != 0)
            {
                data.BeginRec();
                data.BeginLine();

                data.SetCell(0, Guid.Empty, (uint)(1 << 12));
                data.SetCell(1, stockVal);
                data.SetCell(4, stockVal);

                data.EndLine();
                data.EndRec();
            }

            // Stays null when dead accounts are shown. Under "hide" it is filled with the ids of
            // every group above an account that has balances; it holds group ids, not account ids.
            HashSet<Guid> accsWithBal = null;

            if (data.optVals["deadacc"] == "hide")
            {
                accsWithBal = new HashSet<Guid>();

                using (AccountsLoop loop = new AccountsLoop())
                {
                    while (loop.Read())
                    {
                        AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(loop.Id);
                        bool hasBals = (acc.cmpt_op != 0) || (acc.cmpt_dr != 0) || (acc.cmpt_cr != 0);

                        if (hasBals)
                        {
                            Guid curr = OLManager.Accounts.GetParent(loop.Id);
                            // Walks up from the account's parent through Groups.GetParent until
                            // reaching Guid.Empty, adding each group on the way. For example, an
                            // account under B, where B is under A, adds B and then A.
                            while (curr != Guid.Empty)
                            {
                                accsWithBal.Add(curr);
                                curr = OLManager.Groups.GetParent(curr);
                            }
                        }
                    }
                }
            }

            // The hide flag and the group set are passed together. Under "show", the flag is false
            // and the set is null.
            BsplHelper.WriteGroupDetails(data, tree.root, -1,
                data.optVals["deadacc"] == "hide", false, accsWithBal
            );

            data.EndRec();
        }

        public static brDrillInAction DrillInGrp(LoadedBrowser data)
        {
            return BsplHelper.DrillIn(data);
        }

        public static void Generate(LoadedBrowser data)
        {
            if (data.optVals["accgrp"] == "acc")
                GenerateAcc(data);
            else
                GenerateGrp(data);
        }

        /// <summary>
        /// Uses the same "accgrp" test as Generate, so the selected row is read by the handler for
        /// the layout that produced it.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            if (data.optVals["accgrp"] == "acc")
                return DrillInAcc(data);

            return DrillInGrp(data);
        }
    }
}
