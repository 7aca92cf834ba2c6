/*
 * Builds the same cost center trial balance rows as tbcslst, with the same layout and cell flags.
 * The difference is the drill targets: group rows open "plcsgrp" and cost center rows open "plcs".
 * Generate caches the group and cost center lists, computes the trial balance with progress
 * through data.prog, and writes one row per csTbInfo in list order. The id and is-group flag sit
 * in hidden columns so that DrillIn can tell the two row kinds apart.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using static GARTEVEX.Core.ObjList.OLManager;
using GARTEVEX.Core.Common;

namespace Gartevex.Core.Browsers.Logic
{
    static class plcslst
    {
        public static int version = 0;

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
        /// Returns the label of the one extra step this browser reports.
        /// </summary>
        public static string[] GetAdditionalSteps( LoadedBrowser data )
        {
            return new [] {
                "Computing Trial Balance"
            };
        }

        /// <summary>
        /// Internal column 0 carries the row id and internal column 1 the isGrp flag. The visible
        /// columns start at index 2, matching the SetCell indexes in Generate.
        /// </summary>
        static brColumnLayout cols = new brColumnLayout( "cstb",
           new List<ColDef>
            {  
                new ColDef( new BrColId(new Guid("f7d6ddd6-a109-4e9d-a729-7b35d7229209")), // id
                        "id", ColumnType.CT_GUID, columnFlags.Internal|columnFlags.HasId ),
                new ColDef( new BrColId(new Guid("17d7a0ed-d6ec-464a-9b7d-e05f8495c57d")), // idGrp
                        "idGrp", ColumnType.CT_FLAG, columnFlags.Internal ),
                new ColDef( new BrColId(new Guid("a7112fe7-fd7d-47b0-b136-e0f596949df3")), // Account/Group
                        "Cost Center / Cost Center Group", ColumnType.CT_STRING, 60 ),
                new ColDef( new BrColId(new Guid("a97950c3-7d11-4931-8c1b-0d683233c12e")), // Opening
                        "Opening", ColumnType.CT_SAMT ),
                new ColDef( new BrColId(new Guid("3e96bb1f-3de0-4bc9-a815-7ab446d33705")), // Tot Debit
                        "Debit", ColumnType.CT_UAMT ),
                new ColDef( new BrColId(new Guid("cfe5c80f-1023-4fed-a547-1d61127d9209")), // Tot Credit
                        "Credit", ColumnType.CT_UAMT ),
                new ColDef( new BrColId(new Guid("91044aa7-4650-4678-b663-4220627ca47f")), // Closing
                        "Closing", ColumnType.CT_SAMT ),
            }
        );

        public static void Generate( LoadedBrowser data )
        {
            // Fills both caches before ComputeTrialBalance and GetCSTrialBalanceList run.
            csGroups.CacheList();
            csDefs.CacheList();

            csDefs.ComputeTrialBalance( data.prms.dr , data.prog );

            List<csTbInfo> list = csGroups.GetCSTrialBalanceList();

            data.Init(new LoadedBrInitParams
            {
                colDef = cols     
            });

            data.title = "Select Cost Center";

            foreach( csTbInfo tbinfo in list )
            {
                data.BeginRec();

                data.BeginLine();

                data.SetCell( 0, tbinfo.id );
                data.SetCell( 1, tbinfo.isGrp );
                // Name cell: the indent is shifted left 24 bits and 2 is ORed in for groups. A
                // cost center at indent 2 gives 2 << 24 = 33554432; a group at indent 0 gives 2.
                data.SetCell( 2, tbinfo.isGrp ? csGroups.GetName(tbinfo.id) : csDefs.GetName(tbinfo.id) , (uint)((tbinfo.indent << 24) | (tbinfo.isGrp ? 2 : 0)) );

                // Amount cells on group rows carry 10 in the third argument; cost center rows
                // carry 0.
                data.SetCell( 3, tbinfo.op , (uint)(tbinfo.isGrp ? 10 : 0) );
                data.SetCell( 4, tbinfo.dr , (uint)(tbinfo.isGrp ? 10 : 0) );
                data.SetCell( 5, tbinfo.cr , (uint)(tbinfo.isGrp ? 10 : 0) );

                // Closing = opening + debit - credit, e.g. opening -40, debit 10 and credit 5
                // gives -35.
                data.SetCell( 6, tbinfo.op + tbinfo.dr - tbinfo.cr
                    , (uint)(tbinfo.isGrp ? 10 : 0) );

                data.EndLine();

                data.EndRec();
            }
        }

        public static brDrillInAction DrillIn( LoadedBrowser data )
        {
            brDrillInAction act;

            object oId;
            Guid id;
            uint reccntr,auxReccntr;
            // Reads the bool written to column 1 of the current row to decide whether the selected
            // line is a group.
            bool isGrp = (bool)( data.GetAbsCellData( data.curRow , 1 , out reccntr , out auxReccntr ) );

            if( isGrp )
            {
                // get currently selected field's actual guid value, given clicked was in group

                act = new brDrillInAction( data);
                oId       = data.GetSelectedLineId( out reccntr , out auxReccntr ); 
                
                // A group row with a non-empty id drills into plcsgrp with the id as csGrpId.
                if( oId != null && ( id = (Guid)oId ) != Guid.Empty )
                {
                    act.type         = brDrillInActionType.browser;
                    act.brParams.id      = "plcsgrp";
                    act.brParams.csGrpId     = id;
                }
            }
            else
            {
                act = new brDrillInAction( data);
                oId       = data.GetSelectedLineId( out reccntr , out auxReccntr ); 
                
                // A cost center row with a non-empty id drills into plcs with the id as csId; an
                // empty or null id leaves the action unchanged.
                if( oId != null && ( id = (Guid)oId ) != Guid.Empty )
                {
                    act.type         = brDrillInActionType.browser;
                    act.brParams.id      = "plcs";
                    act.brParams.csId     = id;
                }
            }

            return act;
        }
    }
}
