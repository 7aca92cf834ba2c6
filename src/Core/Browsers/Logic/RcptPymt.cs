/*
 * Builds the receipt and payment statement. Generate picks one of four column layouts from the
 * "ori" and "prevyear" options and gets the receipt and payment entry lists from
 * Accounts.ComputeRctPymt. It then writes the two lists either side by side (horizontal) or one
 * block after the other (vertical). One BSPLWriter per list writes the entry rows, and each block
 * ends with a total row built from BsplHelper.GetBSPLEntryTotal. Option values are read as strings
 * from data.optVals, so the vals declared in options must match the literals compared in Generate.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using static GARTEVEX.Core.ObjList.OLManager;
using GARTEVEX.Core.Common;

namespace Gartevex.Core.Browsers.Logic
{
    static class rcptPymt
    {
        public static int version = 0;
        /// <summary>
        /// Horizontal layout without previous-year figures: receipt account and amount are columns
        /// 0 and 1, and payment account and amount are columns 2 and 3. This is why the payment
        /// writer starts at column 2 in this case.
        /// </summary>
        static brColumnLayout colsHrzNoDet = new brColumnLayout("",
           new List<ColDef>
            {  
                new ColDef( new BrColId(new Guid("cfc4e492-fe1b-4eca-96a9-f89b06c14de7")), // rec.account
                                "Receipt", ColumnType.CT_MIXED, columnFlags.HasId ),
                new ColDef( new BrColId(new Guid("7a197497-a08f-452d-ac08-8f8ab84edd44")), // rec.amount
                                "", ColumnType.CT_UAMT),
                new ColDef( new BrColId(new Guid("a54a49c8-2036-4ce3-99a4-b18f0964233c")), // pymt.account
                                "Payment", ColumnType.CT_MIXED, columnFlags.HasId ),
                new ColDef( new BrColId(new Guid("66af1fdd-48b1-4c3c-bb63-c97343d636c8")), // pymt.amount
                                "", ColumnType.CT_UAMT),
            }
        );

        /// <summary>
        /// Horizontal layout with previous-year figures: three receipt columns (0 to 2) come first,
        /// then three payment columns (3 to 5). The payment writer is given offset 3 so that it
        /// lands on the second group.
        /// </summary>
        static brColumnLayout colsHrzPrevDet = new brColumnLayout("",
           new List<ColDef>
            {  
                //----------------------------------------------------------
                new ColDef( new BrColId(new Guid("812caf4d-3830-448e-a188-4cd06d117685")), // rec.account
                                "Receipts", ColumnType.CT_MIXED, columnFlags.HasId ),
                new ColDef( new BrColId(new Guid("2e258510-ebfa-45ba-bdea-4511970ff14b")), // rec.amount
                                "", ColumnType.CT_UAMT),
                new ColDef( new BrColId(new Guid("452a7c66-5809-4c6a-a8f1-ab9c4c6b604f")), // rec.prevamount
                                "Prev. Year", ColumnType.CT_UAMT ),
                //----------------------------------------------------------
                new ColDef( new BrColId(new Guid("79aeeae1-d972-4baa-bbd2-13a417bdfb53")), // pymt.account
                                "Payments", ColumnType.CT_MIXED, columnFlags.HasId ),
                new ColDef( new BrColId(new Guid("ca968a13-161b-45d6-b88b-ba1e4a8b5000")), // pymt.amount
                                "", ColumnType.CT_UAMT),
                new ColDef( new BrColId(new Guid("88bf19bc-c9c9-4384-a6c3-e0f0bf364099")), // pymt.prevamount
                                "Prev. Year", ColumnType.CT_UAMT ),
            }
        );

        /// <summary>
        /// Vertical layouts have a single account/amount column set, shared by the receipt block
        /// and the payment block, so both writers start at column 0.
        /// </summary>
        static brColumnLayout colsVertNoDet = new brColumnLayout("",
           new List<ColDef>
            {  
                new ColDef( new BrColId(new Guid("473ab853-4c9f-4651-b9b6-9ce62d24e5f2")), // account
                                "Details", ColumnType.CT_MIXED, columnFlags.HasId ),
                new ColDef( new BrColId(new Guid("13a0061e-ad94-40da-bff8-4f7da331efb0")), // amount
                                "", ColumnType.CT_UAMT),
            }
        );

        /// <summary>
        /// Same as the vertical layout above, plus a previous-year amount at index 2.
        /// </summary>
        static brColumnLayout colsVertPrevDet = new brColumnLayout("",
           new List<ColDef>
            {  
                new ColDef( new BrColId(new Guid("9b49e5c4-de0a-400c-8a42-38efb6756e7a")), // account
                                "Details", ColumnType.CT_MIXED, columnFlags.HasId ),
                new ColDef( new BrColId(new Guid("c9c1d8e5-0ce7-47bb-9ea0-778e6e97803f")), // amount
                                "", ColumnType.CT_UAMT),
                new ColDef( new BrColId(new Guid("a2410233-aec8-4699-942b-434e6d5adb7d")), // prevamount
                                "Prev. Year", ColumnType.CT_UAMT ),
            }
        );

        /// <summary>
        /// Each id here is looked up in data.optVals by Generate, and each val is compared there as
        /// a literal string.
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[]
        {
            new BroserOptDef // ---------------------------------
            {
                // "hrz" selects the side-by-side layouts; any other value falls into the vertical
                // branch.
                id      = "ori",
                defval  = "hrz",
                vals    = new List<BroserOptVal>{
                    new BroserOptVal{ title = "Horizontal Mode",   val="hrz"  },
                    new BroserOptVal{ title = "Vertical Mode",     val="vert" },
                }
            },
            new BroserOptDef // ---------------------------------
            {
                id      = "prevyear",
                defval  = "no",
                vals    = new List<BroserOptVal>{
                    new BroserOptVal{ title = "Do not show previous year details",  val="no" },
                    new BroserOptVal{ title = "Show previous year details",        val="yes" },
                }
            },
            new BroserOptDef // ---------------------------------
            {
                id      = "rootgrp",
                defval  = "no",
                vals    = new List<BroserOptVal>{
                    new BroserOptVal{ title = "Show top level groups even if the transactions are zero",  val="yes" },
                    new BroserOptVal{ title = "Do not show top level groups with zero transactions",      val="no" },
                }
            },
        };



        /// <summary>
        /// The steps run in a fixed order. Init first sets the column layout that every later
        /// WriteRecord and writer call indexes into. The entry lists are then computed and
        /// totalled, and only after that are rows written.
        /// </summary>
        public static void Generate( LoadedBrowser data )
        {
            // Layout examples: ori=hrz with prevyear=yes gives colsHrzPrevDet (six columns), and
            // ori=vert with prevyear=no gives colsVertNoDet (two columns). Filtering, sorting,
            // computed columns and column rearranging are all switched off.
            data.Init(new LoadedBrInitParams
            {
                colDef = (data.optVals["ori"]==  "hrz" )
                            ? ( data.optVals["prevyear"]==  "yes")
                                 ?colsHrzPrevDet
                                 :colsHrzNoDet
                            : ( data.optVals["prevyear"]==  "yes")
                                 ?colsVertPrevDet
                                 :colsVertNoDet
                , //colDef
                nLinesTotals = 0,			// Number of total lines
                canFilter = false,
                canSort = false,
                canAddCompCol = false,
                canRearrageCols = false,
            });
            
            data.title = "Receipt Payment";

            List<BSPLEnty> recList; // Receipt list
            List<BSPLEnty> pymtList;// Payment list

            // Fills recList and pymtList for data.prms.dr. The third argument asks for
            // previous-year amounts, and the fourth keeps top-level groups even when they have no
            // transactions.
            Accounts.ComputeRctPymt(
                data.prms.dr, 
                data.prog, 
                data.optVals["prevyear"]==  "yes",
                data.optVals["rootgrp"]==  "yes" , // if - zero grp displayed
                out recList, 
                out pymtList, 
                true 
            );

            BSPLWriter rcptWriter; // Receipt Writer
            BSPLWriter pymtWriter;// Payment Writer

            decimal totalRcptDr;
            decimal totalPymtCr;

            decimal totalRcptPrevDr;
            decimal totalPymtPrevCr;

		    // Each call returns one list's current and previous-year sums through its out
		    // parameters.
		    BsplHelper.GetBSPLEntryTotal( recList  , out totalRcptDr, out totalRcptPrevDr ); // Total of receipts
		    BsplHelper.GetBSPLEntryTotal( pymtList , out totalPymtCr, out totalPymtPrevCr ); // Total of payments
            // Payment sums are negated before display, e.g. a summed -500 is written as 500 in the
            // payment total row.
            totalPymtCr     = -totalPymtCr;
            totalPymtPrevCr = -totalPymtPrevCr;


            if( data.optVals["ori"]==  "hrz" )
            {
                // Horizontal mode

                rcptWriter = new BSPLWriter( recList , data  , 0  , false );
                // The payment writer's column offset follows the layout: 3 when previous-year
                // columns are present (after three receipt columns), otherwise 2.
                pymtWriter = new BSPLWriter( pymtList , data , data.optVals["prevyear"]==  "yes" ? 3 : 2 , true );

                // Each pass writes one record that holds the next receipt entry and the next
                // payment entry. The loop runs until both writers are exhausted, so the longer
                // list decides how many rows there are.
                while( rcptWriter.HasEntries || pymtWriter.HasEntries )
                {
                    data.BeginRec();

                    data.BeginLine();
                    rcptWriter.WriteEntry(  data.optVals["prevyear"]==  "yes" );
                    pymtWriter.WriteEntry(  data.optVals["prevyear"]==  "yes" );

                    data.EndRec();

                }

                //------------------
                data.SkipLine();


                // A 4u record with empty ids and zero amounts is written before and after the
                // total. Its value count follows the layout: six values with previous-year
                // columns, four without.
                if( data.optVals["prevyear"]==  "yes" )
                    data.WriteRecord( 4u, Guid.Empty, 0m, 0m, Guid.Empty, 0m,0m );
                else
                    data.WriteRecord( 4u, Guid.Empty, 0m, Guid.Empty, 0m );

                // Total row: MixedColumnIDs.Total goes in each account column, and the amounts are
                // the sums computed above, with the payment sums already negated.
                if( data.optVals["prevyear"]==  "yes" )
                    data.WriteRecord( 3090u, MixedColumnIDs.Total, totalRcptDr,totalRcptPrevDr, MixedColumnIDs.Total, totalPymtCr,totalPymtPrevCr );
                else
                    data.WriteRecord( 3090u, MixedColumnIDs.Total, totalRcptDr, MixedColumnIDs.Total, totalPymtCr );

                if( data.optVals["prevyear"]==  "yes" )
                    data.WriteRecord( 4u, Guid.Empty, 0m, 0m, Guid.Empty, 0m,0m );
                else
                    data.WriteRecord( 4u, Guid.Empty, 0m, Guid.Empty, 0m );


            }
            else
            {
                // Vertical Mode

                // display Receipts ===============================

                rcptWriter = new BSPLWriter( recList , data  , 0 , false );

                // The receipts block starts with a heading record carrying MixedColumnIDs.Receipts
                // between two 4u records. The entry rows follow, and the receipt total is wrapped
                // the same way.
                data.WriteRecord(
                    4u
                ,   Guid.Empty
                ,   0m
                ,0m
                );

                data.WriteRecord(
                    3090u
                ,   MixedColumnIDs.Receipts
                ,   0m
                ,0m
                );

                data.WriteRecord(
                    4u
                ,   Guid.Empty
                ,   0m
                ,0m
                );

                // Writes one receipt entry per record. The writer starts at column 0 because the
                // vertical layout has only one column set.
                while( rcptWriter.HasEntries )
                {
                    data.BeginRec();

                    data.BeginLine();
                    rcptWriter.WriteEntry( data.optVals["prevyear"]==  "yes");

                    data.EndRec();

                }

                data.WriteRecord(
                    4u
                ,   Guid.Empty
                ,   0m
                ,0m
                );

                // Receipt total, together with its previous-year sum from GetBSPLEntryTotal.
                data.WriteRecord(
                    3090u
                ,   MixedColumnIDs.Total
                ,   totalRcptDr
                ,totalRcptPrevDr
                );

                data.WriteRecord(
                    4u
                ,   Guid.Empty
                ,   0m
                ,0m
                );

                // Separates the receipts block from the payments block.
                data.SkipLine();

                // display Payments ===============================

                pymtWriter= new BSPLWriter( pymtList , data  , 0 , true );

                // The payments block follows the receipts pattern, with MixedColumnIDs.Payments as
                // its heading and its writer also starting at column 0.
                data.WriteRecord(
                    4u
                ,   Guid.Empty
                ,   0m
                ,0m
                );

                data.WriteRecord(
                    3090u
                ,   MixedColumnIDs.Payments
                ,   0m
                ,0m
                );

                data.WriteRecord(
                    4u
                ,   Guid.Empty
                ,   0m
                ,0m
                );

                // Writes one payment entry per record until the payment writer has no entries
                // left.
                while( pymtWriter.HasEntries )
                {
                    data.BeginRec();

                    data.BeginLine();
                    pymtWriter.WriteEntry( data.optVals["prevyear"]==  "yes"  );

                    data.EndRec();

                }

                data.WriteRecord(
                    4u
                ,   Guid.Empty
                ,   0m
                ,0m
                );

                // Payment total, using the sums that were negated before the branch.
                data.WriteRecord(
                    3090u
                ,   MixedColumnIDs.Total
                ,   totalPymtCr
                ,totalPymtPrevCr
                );

                data.WriteRecord(
                    4u
                ,   Guid.Empty
                ,   0m
                ,0m
                );

                // ==================================================
            }
        }

        /// <summary>
        /// Drill-in is passed whole to BsplHelper.DrillIn together with the browser and its current
        /// selection.
        /// </summary>
        public static brDrillInAction DrillIn( LoadedBrowser data )
        {
            return BsplHelper.DrillIn( data );
        }        


    }
}
