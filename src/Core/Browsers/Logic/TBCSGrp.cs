/*
 * Lists every account with its debit, credit and net amounts for one cost center group. Generate
 * first has csGroups.ComputeTrialBalance fill each account's cmpt_dr and cmpt_cr for the group in
 * data.prms.csGrpId, then walks all accounts and writes one row each. The "deadacc" option decides
 * whether accounts with no debit and no credit are skipped. DrillIn opens a ledger browser for the
 * selected account.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using static GARTEVEX.Core.ObjList.OLManager;
using GARTEVEX.Core.Common;

namespace Gartevex.Core.Browsers.Logic
{
    static class tbcsgrp
    {
        public static int version = 0;
        public static SelectionCriteria csGrpIdSC = SelectionCriteria.all;

        public static BroserOptDef[] options = new BroserOptDef[]
        {
            new BroserOptDef // ---------------------------------
            {
                id      = "deadacc",
                defval  = "hide",
                vals    = new List<BroserOptVal>{
                    new BroserOptVal{ title = "Hide Dead Accounts", val="hide" },
                    new BroserOptVal{ title = "Show Dead Accounts", val="show" },
                }
            },
        };

        /// <summary>
        /// Column 0 holds the account id (HasId), which DrillIn reads back through
        /// GetSelectedLineId. Columns 1 to 3 are filled by index in Generate, so this order must
        /// stay in step with the SetCell calls.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout("",
           new List<ColDef>
            {  
                new ColDef( new BrColId(new Guid("a7112fe7-fd7d-47b0-b136-e0f596949df3")), // main
                        "Account", ColumnType.CT_ACCOUNT, columnFlags.HasId,
                                new ColCFSrcDef {
                                    name = "Account"
                                ,   type = CFSrcType.accounts
                                }
                                ,AttrSrcType.accounts ),
                new ColDef( new BrColId(new Guid("3e96bb1f-3de0-4bc9-a815-7ab446d33705")), // Debit
                        "Debit", ColumnType.CT_UAMT),
                new ColDef( new BrColId(new Guid("cfe5c80f-1023-4fed-a547-1d61127d9209")), // Credit
                        "Credit", ColumnType.CT_UAMT),
                new ColDef( new BrColId(new Guid("91044aa7-4650-4678-b663-4220627ca47f")), // Net
                        "Net", ColumnType.CT_SAMT),
            }
        );

        public static void Generate( LoadedBrowser data )
        {
            data.Init(new LoadedBrInitParams
            { colDef = cols});

            data.title = "Trial Balance for Cost Center Group '" +
                        
                        csGroups.GetName( data.prms.csGrpId )
                        + "'";
            
            // Must run before the loop, because the loop reads cmpt_dr and cmpt_cr from each
            // AccountInfo.
            csGroups.ComputeTrialBalance( data.prms.dr , data.prms.csGrpId );
            
            AccountInfo ai;

            // The using block disposes the AccountsLoop once reading ends.
            using( AccountsLoop accs = new AccountsLoop())
            {
                while( accs.Read() )
                {
                    ai = Accounts.gcGet( accs.Id ) as AccountInfo;

                    // An account is hidden only when both sums are zero; one with debit 50 and
                    // credit 50 is still shown, with net 0.
                    if( data.optVals["deadacc"] == "hide" && ai.cmpt_dr == 0 && ai.cmpt_cr == 0 )
                        continue;

                    data.BeginRec();

                    data.BeginLine();

                    data.SetCell( 0 , accs.Id  );
                    data.SetCell( 1 , ai.cmpt_dr );
                    data.SetCell( 2 , ai.cmpt_cr );
                    // Net is debit minus credit in a signed column, e.g. debit 200 and credit 350
                    // gives -150.
                    data.SetCell( 3 , ai.cmpt_dr - ai.cmpt_cr );

                    data.EndLine();
                    data.EndRec();
                }
            }
        }

        public static brDrillInAction DrillIn( LoadedBrowser data )
        {
            brDrillInAction act = new brDrillInAction( data);

            object oId;
            Guid id;
            uint reccntr,auxReccntr;
                                                                // main
            if( null != ( oId = data.GetSelectedLineId( out reccntr , out auxReccntr ) ) && oId is Guid )
            {
                if( (id = (Guid)oId) != Guid.Empty )
                {
                    // Targets the AccCsGrpLedger browser, passing the selected account as accId.
                    act.type         = brDrillInActionType.browser;
                    act.brParams.id      = "AccCsGrpLedger";
                    act.brParams.accId     = id;
                }
            }

            return act;
        }
    }
}
