/*
 * Lists only the accounts whose parent group lies under the sundry creditors or sundry debtors
 * group. Each row shows print name, party type, state and GSTN from the default address, parent
 * group, description and bill tracking. Generate walks every account and filters each one by its
 * parent group. DrillIn maps the selected row's account id to the ledger or monthly-summary
 * browser, the same way the account list does.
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
    internal static class partylist
    {
        public static int version = 0;

        /// <summary>
        /// Eight columns, written by SetCell indices 0 to 7 in this order. Column 0 holds the
        /// account id; its attrSrcName is "Party" while its source type stays accounts.
        /// </summary>
        static brColumnLayout colsAcc = new brColumnLayout(
            "acc",
            new List<ColDef>() {
                new ColDef(
                    new BrColId(new Guid("793a2fec-55b7-4395-8f50-4cb62e191a2f")),
                    "Party Name",
                    ColumnType.CT_ACCOUNT,
                    columnFlags.HasId,
                    new ColCFSrcDef(){
                        name="Account",
                        type=CFSrcType.accounts
                    },
                    AttrSrcType.accounts
                ) {attrSrcName="Party"},
                new ColDef(
                    new BrColId(new Guid("2d2d61f4-7ad0-455f-b49a-c948c682bc05")),
                    "Print Name",
                    ColumnType.CT_STRING,
                    60
                ),
                new ColDef(
                    new BrColId(new Guid("37235ac9-68be-4ca8-88f2-a965611cba2a")),
                    "Party Type",
                    ColumnType.CT_STRING,
                    20
                ),
                new ColDef(
                    new BrColId(new Guid("03897d07-3f3f-429e-b242-5de3208b6e96")),
                    "State",
                    ColumnType.CT_STRING,
                    30
                ),
                new ColDef(
                    new BrColId(new Guid("04dbb93f-24cd-4243-8ef1-2c154124781f")),
                    "GSTN",
                    ColumnType.CT_STRING,
                    25
                ),
                new ColDef(
                    new BrColId(new Guid("1f527e5f-694b-45b1-afe4-77721e40cfe2")),
                    "Parent Group",
                    ColumnType.CT_STRING,
                    61
                ),
                new ColDef(
                    new BrColId(new Guid("ecbf2070-1eb1-44ef-9251-112c475a7117")),
                    "Description",
                    ColumnType.CT_STRING,
                    121
                ),
                new ColDef(
                    new BrColId(new Guid("c3c13494-9d54-439a-9866-b04d21e56f27")),
                    "Track Bills",
                    ColumnType.CT_STRING,
                    5
                )
            }
        );

        public static void Generate(LoadedBrowser data)
        {
            data.Init(new LoadedBrInitParams() { colDef = colsAcc });

            data.title = "Party List";

            AccountInfo acc;
            AddressInfo addr;

            using (AccountsLoop loop = new AccountsLoop())
            {
                while (loop.Read())
                {
                    acc = (AccountInfo)OLManager.Accounts.gcGet(loop.Id);
                    // An account passes if its parent group is under either sundry group. Every
                    // other account is still fetched and then skipped, so the loop always visits
                    // all accounts.
                    if (OLManager.Groups.IsUnder(acc.parent, GroupList.PDG_SUNDRY_CRED) ||
                        OLManager.Groups.IsUnder(acc.parent, GroupList.PDG_SUNDRY_DEBT))
                    {
                        data.BeginRec();
                        data.BeginLine();

                        data.SetCell(0, loop.Id);
                        data.SetCell(1, acc.prName);
                        // The stored party type is turned into display text by
                        // iePartyType.GetName.
                        data.SetCell(2, iePartyType.GetName(acc.partyType));
                        // The default address is looked up per row by account id. When it is null,
                        // cells 3 and 4 are simply not set, so State and GSTN stay blank.
                        addr = OLManager.Addresss.GetDefaultAddress(loop.Id);
                        if (addr != null)
                        {
                            data.SetCell(3, addr.state);
                            data.SetCell(4, addr.gstnNum);
                        }
                        data.SetCell(5, OLManager.Groups.GetName(acc.parent));
                        data.SetCell(6, acc.descr);
                        // Shows "Yes" for bill-tracked accounts and an empty string otherwise.
                        data.SetCell(7, acc.trackBills ? "Yes" : "");

                        data.EndLine();
                        data.EndRec();
                    }
                }
            }
        }

        /// <summary>
        /// A null or Guid.Empty selection leaves the constructed action unchanged. Otherwise showMS
        /// chooses "AccMonthlySummary" or "AccLedger", and the id goes into brParams.accId.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            brDrillInAction ret = new brDrillInAction(data);
            Guid accId;
            object obj;
            uint type, infoFlags;

            obj = data.GetSelectedLineId(out type, out infoFlags);

            if (obj != null)
            {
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

            return ret;
        }
    }
}
