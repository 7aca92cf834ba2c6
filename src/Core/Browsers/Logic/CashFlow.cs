/*
 * Builds a cash flow report in one of three layouts chosen by the "accgrp" option and routes
 * drill-in by the same option. Each generator calls OLManager.Accounts.ComputeCashFlow for the
 * report's range before reading the accounts' cmpt_ values. It then calls data.Init with a column
 * layout and writes rows through BeginRec, BeginLine, SetCell, EndLine and EndRec. The
 * account-wise layout writes one row per account and skips stock accounts. The group layouts hand
 * group trees to BsplHelper.WriteGroupDetails, which receives a set of groups that have some
 * account activity underneath when the "deadacc" option is "hide".
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    static class CashFlow
    {
        public static int version = 0;

        /// <summary>
        /// Returns a single fixed step name and does not read data.
        /// </summary>
        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new string[] 
                { 
                    "Computing Cash Flow",
                };
        }

        /// <summary>
        /// The ids "accgrp" and "deadacc" are the keys that Generate, DrillIn and the generators
        /// read from data.optVals. The defaults are account-wise layout with dead accounts hidden.
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[]
        {
            new BroserOptDef()
            {
                id="accgrp", defval="acc", vals = new List<BroserOptVal>()
                {
                    new BroserOptVal(){title = "Account-wise", val = "acc"},
                    new BroserOptVal(){title = "Group-wise", val = "grp"},
                    new BroserOptVal(){title = "Revenue Assets", val = "revast"},
                }
            },
            new BroserOptDef()
            {
                id="deadacc", defval = "hide", vals = new List<BroserOptVal>()
                {
                    new BroserOptVal(){title = "Hide Dead Accounts", val="hide"},
                    new BroserOptVal(){title = "Show Dead Accounts", val="show"},
                }
            },
        };


        /// <summary>
        /// Cell indexes in GenerateAcc follow this order: 0 is the account, 1 the group, 2 in flow,
        /// 3 out flow and 4 net flow.
        /// </summary>
        static brColumnLayout colsAcc = new brColumnLayout("acc", new List<ColDef>() 
        {
            new ColDef(new BrColId(new Guid("a7112fe7-fd7d-47b0-b136-e0f596949df3")), "Account", ColumnType.CT_ACCOUNT, columnFlags.HasId, new ColCFSrcDef(){name = "Account", type = CFSrcType.accounts}, AttrSrcType.accounts),
            new ColDef(new BrColId(new Guid("3d1aae49-71d9-42d2-8312-72745ec00a1f")), "Group",   ColumnType.CT_GROUP),
            new ColDef(new BrColId(new Guid("3e96bb1f-3de0-4bc9-a815-7ab446d33705")), "In Flow", ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("cfe5c80f-1023-4fed-a547-1d61127d9209")), "Out Flow", ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("91044aa7-4650-4678-b663-4220627ca47f")), "Net Flow", ColumnType.CT_UAMT),
        });

        public static void GenerateAcc(LoadedBrowser data)
        {
            // Must run before the loop below reads cmpt_dr and cmpt_cr.
            OLManager.Accounts.ComputeCashFlow(data.prms.dr, data.prog);
            GroupTree gt = new GroupTree(GroupList.PDG_STOCK);

            // Init has to come before any BeginRec or SetCell call on data.
            data.Init(new LoadedBrInitParams() { colDef = colsAcc });
            data.title = "Cash Flow - Accountwise";
            AccountInfo acc;
            using (AccountsLoop accEn = new AccountsLoop())
            {
                while (accEn.Read())
                {
                    acc = (AccountInfo)OLManager.Accounts.gcGet(accEn.Id);
                    // Only debit and credit are tested here, not cmpt_op. An account with an
                    // opening value but no movement is therefore hidden in this layout, while the
                    // group layouts still count its groups as active.
                    if (data.optVals["deadacc"] == "hide" && acc.cmpt_dr == 0 && acc.cmpt_cr == 0)
                        continue;
                    // Accounts under the stock group are always skipped, whatever the dead-account
                    // option says.
                    if (OLManager.Groups.IsUnder(accEn.Parent, GroupList.PDG_STOCK))
                        continue;

                    data.BeginRec();
                    data.BeginLine();

                    data.SetCell(0, accEn.Id);
                    data.SetCell(1, OLManager.Accounts.GetParent(accEn.Id));
                    // Debits go to In Flow and credits to Out Flow. Net is their difference: a
                    // debit of 300 and a credit of 120 give 180.
                    data.SetCell(2, acc.cmpt_dr);
                    data.SetCell(3, acc.cmpt_cr);
                    data.SetCell(4, acc.cmpt_dr - acc.cmpt_cr);

                    data.EndLine();
                    data.EndRec();
                }
            }
        }

        public static brDrillInAction DrillInAcc(LoadedBrowser data)
        {
            brDrillInAction act = new brDrillInAction(data);
            Guid id;
            object o;
            uint lineType, lineFlags;
            // A null id means nothing is selected, so the action returns as it was constructed.
            o = data.GetSelectedLineId(out lineType, out lineFlags);
            if (o == null)
                return act;
            // A group row drills into group details for the selected group.
            if ((lineFlags & (uint)rowFlags.RF_TYPE_MASK) == (uint)rowFlags.RF_TYPE_GRP)
            {
                act.type = brDrillInActionType.browser;
                act.brParams.id = "GrpDetails";
                act.brParams.grpId = (Guid)o;
                return act;
            }

            // Rows that are not groups carry an account Guid. An empty one produces no drill-in.
            id = (Guid)o;
            if (id == Guid.Empty)
                return act;

            act.type = brDrillInActionType.browser;
            // The user setting picks the monthly summary view or the ledger view for the account.
            if (UserConfigManager.config.showMS)
                act.brParams.id = "AccMonthlySummary";
            else
                act.brParams.id = "AccLedger";
            act.brParams.accId = id;
            return act;

        }

        /// <summary>
        /// A single mixed column holds both account and group names, so the hierarchy shows in one
        /// column.
        /// </summary>
        static brColumnLayout colsGrp = new brColumnLayout("grp", new List<ColDef>() 
        {
            new ColDef(new BrColId(new Guid("6c33394d-549f-4491-b39e-8a122494a999")), "Account / Group", ColumnType.CT_MIXED, columnFlags.HasId, new ColCFSrcDef(){name = "Account", type = CFSrcType.accounts}, AttrSrcType.accounts),
            new ColDef(new BrColId(new Guid("de9391b2-aee8-4bcc-8011-9bd05ccdc472")), "In Flow", ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("0d214134-849e-4e40-a9bc-beba2cdaa53c")), "Out Flow", ColumnType.CT_UAMT),
            new ColDef(new BrColId(new Guid("3e96bb1f-3de0-4bc9-a815-7ab446d33705")), "Net Flow", ColumnType.CT_UAMT),
        });

        public static void GenerateGrp(LoadedBrowser data)
        {
            OLManager.Accounts.ComputeCashFlow(data.prms.dr, data.prog);
            HashSet<Guid> validgroups = null;
            AccountInfo acc;

            // validgroups is built only when dead accounts are hidden. Otherwise null goes to
            // WriteGroupDetails.
            if (data.optVals["deadacc"] == "hide")
            {
                validgroups = new HashSet<Guid>();
                using (var accEn = new AccountsLoop())
                {
                    while (accEn.Read())
                    {
                        acc = (AccountInfo)OLManager.Accounts.gcGet(accEn.Id);
                        // An account counts as active if any of its opening, debit or credit
                        // values is nonzero.
                        if (acc.cmpt_op == 0 && acc.cmpt_dr == 0 && acc.cmpt_cr == 0)
                            continue;
                        // Walks from the account's group up through each parent until GetParent
                        // returns Guid.Empty. An account under G2, which sits under G1, adds both
                        // G2 and G1.
                        for (Guid grp = OLManager.Accounts.GetParent(accEn.Id); grp != Guid.Empty; grp = OLManager.Groups.GetParent(grp))
                            validgroups.Add(grp);
                    }
                }
            }

            data.Init(new LoadedBrInitParams() { colDef = colsGrp, canSort = false });
            data.title = "Cash Flow - Groupwise";
            GroupTree gt;

            gt = new GroupTree(GroupList.PDG_STOCK);
            // The tree of ledger groups with the stock branch cut out, which matches the
            // account-wise layout's skipping of stock accounts.
            gt = new GroupTree(GroupList.PDG_LEDGERS);
            gt.root.RemoveGroup(GroupList.PDG_STOCK);

            BsplHelper.WriteGroupDetails(data, gt.root, -1, data.optVals["deadacc"] == "hide", true, validgroups);
            data.EndRec();
        }

        /// <summary>
        /// Same dead-account handling as GenerateGrp, but it writes two headed sections. The first
        /// has an assets and liabilities heading followed by each balance sheet group tree. The
        /// second has a revenue heading followed by the revenue tree with stock removed.
        /// </summary>
        public static void GenerateGrpRevAst(LoadedBrowser data)
        {
            OLManager.Accounts.ComputeCashFlow(data.prms.dr, data.prog);
            HashSet<Guid> validgroups = null;
            AccountInfo acc;

            if (data.optVals["deadacc"] == "hide")
            {
                validgroups = new HashSet<Guid>();
                using (var accEn = new AccountsLoop())
                {
                    while (accEn.Read())
                    {
                        acc = (AccountInfo)OLManager.Accounts.gcGet(accEn.Id);
                        if (acc.cmpt_op == 0 && acc.cmpt_dr == 0 && acc.cmpt_cr == 0)
                            continue;
                        for (Guid grp = OLManager.Accounts.GetParent(accEn.Id); grp != Guid.Empty; grp = OLManager.Groups.GetParent(grp))
                            validgroups.Add(grp);
                    }
                }
            }

            data.Init(new LoadedBrInitParams() { colDef = colsGrp, canSort = false });
            data.title = "Cash Flow - Groupwise";
            GroupTree gt;

            // Records with no cells are blank spacer rows: two before the heading and one after
            // it.
            data.BeginRec();
            data.BeginLine();
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.SetCell(0, MixedColumnIDs.AssetsLib, 0xC02);
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.EndLine();
            data.EndRec();

            // One tree per entry of BSGroupList, written in array order.
            for (int i = 0; i < AccountList.BSGroupList.Length; ++i)
            {
                gt = new GroupTree(AccountList.BSGroupList[i]);
                BsplHelper.WriteGroupDetails(data, gt.root, -1, data.optVals["deadacc"] == "hide", true, validgroups);
            }

            data.BeginRec();
            data.BeginLine();
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.SetCell(0, MixedColumnIDs.Revenue, 0xC02);
            data.EndLine();
            data.EndRec();

            data.BeginRec();
            data.BeginLine();
            data.EndLine();
            data.EndRec();

            // Stock is removed from the revenue tree too, so stock groups appear in no section.
            gt = new GroupTree(GroupList.PDG_REVENUE);
            gt.root.RemoveGroup(GroupList.PDG_STOCK);

            BsplHelper.WriteGroupDetails(data, gt.root, -1, data.optVals["deadacc"] == "hide", true, validgroups);
            data.EndRec();
        }

        public static brDrillInAction DrillInGrp(LoadedBrowser data)
        {
            return BsplHelper.DrillIn(data);
        }

        public static void Generate(LoadedBrowser data)
        {
            // Any "accgrp" value other than "acc" or "revast", including "grp", produces the
            // group-wise layout.
            if (data.optVals["accgrp"] == "acc")
                GenerateAcc(data);
            else if (data.optVals["accgrp"] == "revast")
                GenerateGrpRevAst(data);
            else
                GenerateGrp(data);
        }

        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            // Both group layouts share BsplHelper's drill-in, so only "acc" uses DrillInAcc.
            if (data.optVals["accgrp"] == "acc")
                return DrillInAcc(data);
            else
                return DrillInGrp(data);
        }
    }
}
