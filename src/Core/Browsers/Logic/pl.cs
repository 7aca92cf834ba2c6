/*
 * Builds a profit-and-loss report into a LoadedBrowser. Generate reads the three options declared
 * in options, picks one of four fixed column layouts, and gets four entry lists (inc, debit,
 * credit, exp) from OLManager.Accounts.ComputePandLStatment. In horizontal mode it writes inc and
 * debit side by side through two BSPLWriter instances with a totals row, then credit and exp the
 * same way. Vertical mode writes the four lists one after another, each followed by its own total.
 * Init runs before any record is written, because it fixes the layout the records fill. DrillIn
 * hands drill requests to BsplHelper.DrillIn.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Common;
using AQCol = GARTEVEX.Core.Common.ColumnType;
using AQFlg = GARTEVEX.Core.Browsers.columnFlags;

namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// The static layouts and options are built once and shared by every Generate call; the class
    /// keeps no other state between calls.
    /// </summary>
    static class pl
    {
        public static int version = 0;

        /// <summary>
        /// Horizontal layout without previous-year columns. The left side is a mixed, id-bearing
        /// column plus its amount at indices 0 and 1, and the right side is the same pair at
        /// indices 2 and 3. Index 2 is where the right-hand writer starts when prevyear is not
        /// "yes".
        /// </summary>
        static brColumnLayout colsHrzNoDet = new brColumnLayout("",
            new List<ColDef>() {
                new ColDef(new BrColId(new Guid("cfc4e492-fe1b-4eca-96a9-f89b06c14de7")), "Debit", AQCol.CT_MIXED, AQFlg.HasId),
                new ColDef(new BrColId(new Guid("7a197497-a08f-452d-ac08-8f8ab84edd44")), "", AQCol.CT_UAMT),
                new ColDef(new BrColId(new Guid("a54a49c8-2036-4ce3-99a4-b18f0964233c")), "Credit", AQCol.CT_MIXED, AQFlg.HasId),
                new ColDef(new BrColId(new Guid("66af1fdd-48b1-4c3c-bb63-c97343d636c8")), "", AQCol.CT_UAMT) });

        /// <summary>
        /// Horizontal layout with a "Prev. Year" amount added to each side. The left side spans
        /// indices 0-2 and the right side starts at index 3, which matches the offset 3 given to
        /// the right-hand writer.
        /// </summary>
        static brColumnLayout colsHrzPrevDet = new brColumnLayout("",
            new List<ColDef>() {
                new ColDef(new BrColId(new Guid("812caf4d-3830-448e-a188-4cd06d117685")), "Debit", AQCol.CT_MIXED, AQFlg.HasId),
                new ColDef(new BrColId(new Guid("2e258510-ebfa-45ba-bdea-4511970ff14b")), "", AQCol.CT_UAMT),
                new ColDef(new BrColId(new Guid("452a7c66-5809-4c6a-a8f1-ab9c4c6b604f")), "Prev. Year", AQCol.CT_UAMT),
                new ColDef(new BrColId(new Guid("79aeeae1-d972-4baa-bbd2-13a417bdfb53")), "Credit", AQCol.CT_MIXED, AQFlg.HasId),
                new ColDef(new BrColId(new Guid("ca968a13-161b-45d6-b88b-ba1e4a8b5000")), "", AQCol.CT_UAMT),
                new ColDef(new BrColId(new Guid("88bf19bc-c9c9-4384-a6c3-e0f0bf364099")), "Prev. Year", AQCol.CT_UAMT) });

        /// <summary>
        /// Vertical layout: one mixed column and its amount, because in vertical mode every list
        /// goes into the same columns in turn.
        /// </summary>
        static brColumnLayout colsVertNoDet = new brColumnLayout("",
            new List<ColDef>() {
                new ColDef(new BrColId(new Guid("473ab853-4c9f-4651-b9b6-9ce62d24e5f2")), "Details", AQCol.CT_MIXED, AQFlg.HasId),
                new ColDef(new BrColId(new Guid("13a0061e-ad94-40da-bff8-4f7da331efb0")), "", AQCol.CT_UAMT) });

        /// <summary>
        /// Vertical layout with a third column holding the previous-year amount.
        /// </summary>
        static brColumnLayout colsVertPrevDet = new brColumnLayout("",
            new List<ColDef>() {
                new ColDef(new BrColId(new Guid("9b49e5c4-de0a-400c-8a42-38efb6756e7a")), "Details", AQCol.CT_MIXED, AQFlg.HasId),
                new ColDef(new BrColId(new Guid("c9c1d8e5-0ce7-47bb-9ea0-778e6e97803f")), "", AQCol.CT_UAMT),
                new ColDef(new BrColId(new Guid("a2410233-aec8-4699-942b-434e6d5adb7d")), "Prev. Year", AQCol.CT_UAMT) });

        /// <summary>
        /// Generate compares optVals with these ids by exact string. Any "ori" value other than
        /// "hrz" selects vertical mode. Any "prevyear" or "rootgrp" value other than "yes" is
        /// treated as no.
        /// </summary>
        public static BroserOptDef[] options = new BroserOptDef[] {
                new BroserOptDef()
                {
                    id = "ori", defval = "hrz",
                    vals = new List<BroserOptVal>() {
                        new BroserOptVal(){title = "Horizontal Mode", val="hrz"},
                        new BroserOptVal(){title = "Vertical Mode", val="vert"} }
                },
                new BroserOptDef()
                {
                    id = "prevyear", defval = "no",
                    vals = new List<BroserOptVal>() {
                        new BroserOptVal(){title = "Do not show previous year details", val="no"},
                        new BroserOptVal(){title = "Show previous year details", val="yes"} }
                },
                new BroserOptDef()
                {
                    id = "rootgrp", defval = "no",
                    vals = new List<BroserOptVal>() {
                        new BroserOptVal(){title = "Show top level groups even if the transactions are zero", val="yes"},
                        new BroserOptVal(){title = "Do not show top level groups with zero transactions", val="no"} }
                }
            };

        public static void Generate(LoadedBrowser data)
        {

            // Example: ori "hrz" with prevyear "yes" yields colsHrzPrevDet (six columns), and ori
            // "vert" with prevyear "no" yields colsVertNoDet (two columns). Filtering, sorting,
            // computed columns and column rearranging are all disabled, and nLinesTotals is zero.
            data.Init(new LoadedBrInitParams()
            {
                colDef = data.optVals["ori"] == "hrz" ? (data.optVals["prevyear"] == "yes" ? colsHrzPrevDet : colsHrzNoDet) : (data.optVals["prevyear"] == "yes" ? colsVertPrevDet : colsVertNoDet),
                nLinesTotals = 0, canFilter = false, canSort = false, canAddCompCol = false, canRearrageCols = false
            });

            data.title = "Profit and Loss Statment";

            List<BSPLEnty> credit, debit, inc, exp;
            decimal pl1, pl2;
            // One call fills all four lists and the two decimals. data.prms.dr is passed through
            // unchanged, and the two booleans carry the prevyear and rootgrp choices.
            OLManager.Accounts.ComputePandLStatment(data.prms.dr, data.optVals["prevyear"] == "yes", data.optVals["rootgrp"] == "yes",
                out inc, out debit, out credit, out exp, out pl1, out pl2, true);

            if (data.optVals["ori"] == "hrz")
            {
                // amt11/amt21 hold the current totals of inc and debit, and the p-suffixed
                // variables hold their previous-year totals. amt121/amt221 and their p forms do
                // the same for credit and exp.
                BSPLWriter w1, w2; decimal amt11, amt21, amt11p, amt21p, amt121, amt221, amt121p, amt221p;

                BsplHelper.GetBSPLEntryTotal(inc, out amt11, out amt11p);
                BsplHelper.GetBSPLEntryTotal(debit, out amt21, out amt21p);
                // Debit totals are negated before being written, so a total of -1500 from
                // GetBSPLEntryTotal is shown as 1500. Inc totals are written as returned.
                amt21 = 0 - amt21;
                amt21p = 0 - amt21p;

                w1 = new BSPLWriter(inc, data, 0, false);
                // The right-hand writer starts at column 3 when previous-year columns exist and at
                // column 2 otherwise, which is the first right-side column of colsHrzPrevDet and
                // colsHrzNoDet. Its last argument is true for debit and exp, the lists whose
                // totals are negated.
                w2 = new BSPLWriter(debit, data, data.optVals["prevyear"] == "yes" ? 3 : 2, true);
                // Each pass opens one record and lets both writers add to it, so left and right
                // entries share a row. The loop stops only when neither writer reports entries.
                while (w1.HasEntries || w2.HasEntries)
                {
                    data.BeginRec();
                    data.BeginLine();
                    w1.WriteEntry(data.optVals["prevyear"] == "yes");
                    w2.WriteEntry(data.optVals["prevyear"] == "yes");
                    data.EndRec();
                }
                data.SkipLine();
                // The number of values after the code mirrors the layout: six (id, amount and
                // previous amount per side) with previous-year details, four otherwise.
                if (data.optVals["prevyear"] == "yes")
                {
                    data.WriteRecord(4, Guid.Empty, 0m, 0m, Guid.Empty, 0m, 0m);
                    // Totals row for the first pair, with MixedColumnIDs.Total as the id on both
                    // sides and the negated debit totals on the right.
                    data.WriteRecord(3090, MixedColumnIDs.Total, amt11, amt11p, MixedColumnIDs.Total, amt21, amt21p);
                }
                else
                {
                    data.WriteRecord(4, Guid.Empty, 0m, Guid.Empty, 0m);
                    data.WriteRecord(3090, MixedColumnIDs.Total, amt11, MixedColumnIDs.Total, amt21);
                }
                if (data.optVals["prevyear"] == "yes")
                {
                    data.WriteRecord(4, Guid.Empty, 0m, 0m, Guid.Empty, 0m, 0m);
                }
                else
                {
                    data.WriteRecord(4, Guid.Empty, 0m, Guid.Empty, 0m);
                }

                // Second pair: credit on the left and exp on the right, with the exp totals
                // negated as the debit totals were.
                BsplHelper.GetBSPLEntryTotal(credit, out amt121, out amt121p);
                BsplHelper.GetBSPLEntryTotal(exp, out amt221, out amt221p);
                amt221 = 0 - amt221;
                amt221p = 0 - amt221p;

                w1 = new BSPLWriter(credit, data, 0, false);
                w2 = new BSPLWriter(exp, data, data.optVals["prevyear"] == "yes" ? 3 : 2, true);

                while (w1.HasEntries || w2.HasEntries)
                {
                    data.BeginRec();
                    data.BeginLine();
                    w1.WriteEntry(data.optVals["prevyear"] == "yes");
                    w2.WriteEntry(data.optVals["prevyear"] == "yes");
                    data.EndRec();
                }
                // A record opened and closed with nothing written into it, placed between the
                // entry rows and the totals of this pair.
                data.BeginRec();
                data.BeginLine();
                data.EndRec();
                if (data.optVals["prevyear"] == "yes")
                {
                    data.WriteRecord(4, Guid.Empty, 0m, 0m, Guid.Empty, 0m, 0m);
                    data.WriteRecord(3090, MixedColumnIDs.Total, amt121, amt121p, MixedColumnIDs.Total, amt221, amt221p);
                }
                else
                {
                    data.WriteRecord(4, Guid.Empty, 0m, Guid.Empty, 0m);
                    data.WriteRecord(3090, MixedColumnIDs.Total, amt121, MixedColumnIDs.Total, amt221);
                }
                
                if (data.optVals["prevyear"] == "yes")
                {
                    data.WriteRecord(4, Guid.Empty, 0m, 0m, Guid.Empty, 0m, 0m);
                }
                else
                {
                    data.WriteRecord(4, Guid.Empty, 0m, Guid.Empty, 0m);
                }

                // A final empty record closes the horizontal report.
                data.BeginRec();
                data.BeginLine();
                data.EndRec();
            }
            else
            {
                // Vertical mode writes each list alone in the single mixed column, then a total
                // row framed by records with code 4.
                BSPLWriter w1, w2; decimal amt11, amt21, amt11p, amt21p, amt121, amt221, amt121p, amt221p;
                BsplHelper.GetBSPLEntryTotal(inc, out amt11, out amt11p);
                BsplHelper.GetBSPLEntryTotal(debit, out amt21, out amt21p);
                amt21 = 0 - amt21;
                amt21p = 0 - amt21p;
                w1 = new BSPLWriter(inc, data, 0, false);
                while (w1.HasEntries)
                {
                    data.BeginRec();
                    data.BeginLine();
                    w1.WriteEntry(data.optVals["prevyear"] == "yes");
                    data.EndRec();
                }
                data.WriteRecord(4, Guid.Empty, 0m, 0m);
                data.WriteRecord(3090, MixedColumnIDs.Total, amt11, amt11p);
                data.WriteRecord(4, Guid.Empty, 0m, 0m);
                // The debit writer also starts at column 0, since vertical layouts have only one
                // mixed column. true is again passed for a list whose total is negated.
                w1 = new BSPLWriter(debit, data, 0, true);
                while (w1.HasEntries)
                {
                    data.BeginRec();
                    data.BeginLine();
                    w1.WriteEntry(data.optVals["prevyear"] == "yes");
                    data.EndRec();
                }
                data.WriteRecord(4, Guid.Empty, 0m, 0m);
                data.WriteRecord(3090, MixedColumnIDs.Total, amt21, amt21p);
                data.WriteRecord(4, Guid.Empty, 0m, 0m);
                // Two records with code 0 sit between the inc/debit half and the credit/exp half.
                data.WriteRecord(0, Guid.Empty, 0m, 0m);
                data.WriteRecord(0, Guid.Empty, 0m, 0m);

                BsplHelper.GetBSPLEntryTotal(credit, out amt121, out amt121p);
                BsplHelper.GetBSPLEntryTotal(exp, out amt221, out amt221p);
                // Exp totals are negated here as well, for example 0 - (-820) = 820.
                amt221 = 0 - amt221;
                amt221p = 0 - amt221p;
                w1 = new BSPLWriter(credit, data, 0, false);
                while (w1.HasEntries)
                {
                    data.BeginRec();
                    data.BeginLine();
                    w1.WriteEntry(data.optVals["prevyear"] == "yes");
                    data.EndRec();
                }
                data.WriteRecord(4, Guid.Empty, 0m, 0m);
                data.WriteRecord(3090, MixedColumnIDs.Total, amt121, amt121p);
                data.WriteRecord(4, Guid.Empty, 0m, 0m);
                // The exp entries follow the credit total, and then the last total row ends the
                // vertical report.
                w1 = new BSPLWriter(exp, data, 0, true);
                while (w1.HasEntries)
                {
                    data.BeginRec();
                    data.BeginLine();
                    w1.WriteEntry(data.optVals["prevyear"] == "yes");
                    data.EndRec();
                }
                data.WriteRecord(4, Guid.Empty, 0m, 0m);
                data.WriteRecord(3090, MixedColumnIDs.Total, amt221, amt221p);
                data.WriteRecord(4, Guid.Empty, 0m, 0m);
            }


        }

        /// <summary>
        /// The request goes to BsplHelper.DrillIn with the same data, and its result is returned
        /// unchanged.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return BsplHelper.DrillIn(data);
        }
    }
}
