/*
 * Produces a profit-and-loss report inside a LoadedBrowser. Generate takes three option values,
 * selects one of four static column layouts, and fills the lists inc, debit, credit and exp
 * through OLManager.Accounts.ComputePandLStatment_slow. Horizontal mode pairs inc with debit and
 * then credit with exp, using two BSPLWriter instances that share each record, and writes a totals
 * row after each pair. Vertical mode streams each list through one writer and writes a total after
 * each. Init has to come first, since it sets the column layout every later record fills. DrillIn
 * delegates to BsplHelper.DrillIn.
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
    /// All layouts and options are static fields initialised once and reused by each Generate call.
    /// </summary>
    static class pl_slow
    {
        public static int version = 0;

        /// <summary>
        /// Four columns: a mixed, id-bearing "Debit" column and its amount at 0 and 1, then
        /// "Credit" and its amount at 2 and 3. A right-hand writer offset of 2 lands on the Credit
        /// column.
        /// </summary>
        static brColumnLayout colsHrzNoDet = new brColumnLayout("",
            new List<ColDef>() {
                new ColDef(new BrColId(new Guid("cfc4e492-fe1b-4eca-96a9-f89b06c14de7")), "Debit", AQCol.CT_MIXED, AQFlg.HasId),
                new ColDef(new BrColId(new Guid("7a197497-a08f-452d-ac08-8f8ab84edd44")), "", AQCol.CT_UAMT),
                new ColDef(new BrColId(new Guid("a54a49c8-2036-4ce3-99a4-b18f0964233c")), "Credit", AQCol.CT_MIXED, AQFlg.HasId),
                new ColDef(new BrColId(new Guid("66af1fdd-48b1-4c3c-bb63-c97343d636c8")), "", AQCol.CT_UAMT) });

        /// <summary>
        /// Six columns, each side gaining a "Prev. Year" amount. Credit moves to index 3, which is
        /// why the right-hand writer offset becomes 3 when prevyear is "yes".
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
        /// Two columns, shared by all four lists when the report is laid out vertically.
        /// </summary>
        static brColumnLayout colsVertNoDet = new brColumnLayout("",
            new List<ColDef>() {
                new ColDef(new BrColId(new Guid("473ab853-4c9f-4651-b9b6-9ce62d24e5f2")), "Details", AQCol.CT_MIXED, AQFlg.HasId),
                new ColDef(new BrColId(new Guid("13a0061e-ad94-40da-bff8-4f7da331efb0")), "", AQCol.CT_UAMT) });

        /// <summary>
        /// Three columns: the mixed column, the current amount and the previous-year amount.
        /// </summary>
        static brColumnLayout colsVertPrevDet = new brColumnLayout("",
            new List<ColDef>() {
                new ColDef(new BrColId(new Guid("9b49e5c4-de0a-400c-8a42-38efb6756e7a")), "Details", AQCol.CT_MIXED, AQFlg.HasId),
                new ColDef(new BrColId(new Guid("c9c1d8e5-0ce7-47bb-9ea0-778e6e97803f")), "", AQCol.CT_UAMT),
                new ColDef(new BrColId(new Guid("a2410233-aec8-4699-942b-434e6d5adb7d")), "Prev. Year", AQCol.CT_UAMT) });

        /// <summary>
        /// The ids here are the keys Generate reads from optVals. Comparisons are exact, so only
        /// "hrz" gives horizontal mode and only "yes" enables prevyear or rootgrp.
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

            // The nested conditional picks the layout. For example, ori "vert" and prevyear "yes"
            // gives colsVertPrevDet. Every user column operation is switched off and no total
            // lines are reserved.
            data.Init(new LoadedBrInitParams()
            {
                colDef = data.optVals["ori"] == "hrz" ? (data.optVals["prevyear"] == "yes" ? colsHrzPrevDet : colsHrzNoDet) : (data.optVals["prevyear"] == "yes" ? colsVertPrevDet : colsVertNoDet),
                nLinesTotals = 0, canFilter = false, canSort = false, canAddCompCol = false, canRearrageCols = false
            });

            data.title = "Profit and Loss Statment";

            List<BSPLEnty> credit, debit, inc, exp;

            // Fills the four lists in one call. The prevyear and rootgrp choices are passed as
            // booleans, and data.prms.dr is passed unchanged.
            OLManager.Accounts.ComputePandLStatment_slow(data.prms.dr, data.optVals["prevyear"] == "yes", data.optVals["rootgrp"] == "yes",
                out inc, out debit, out credit, out exp, true);

            if (data.optVals["ori"] == "hrz")
            {
                // Totals come in current/previous pairs: amt11 and amt11p for inc, amt21 and
                // amt21p for debit, and the 121/221 variables for credit and exp.
                BSPLWriter w1, w2; decimal amt11, amt21, amt11p, amt21p, amt121, amt221, amt121p, amt221p;

                BsplHelper.GetBSPLEntryTotal(inc, out amt11, out amt11p);
                BsplHelper.GetBSPLEntryTotal(debit, out amt21, out amt21p);
                // The debit totals are flipped in sign, so 0 - (-2400) writes 2400. The inc totals
                // are left as GetBSPLEntryTotal returns them.
                amt21 = 0 - amt21;
                amt21p = 0 - amt21p;

                w1 = new BSPLWriter(inc, data, 0, false);
                // The offset points the right-hand writer at the first Credit column, 3 or 2
                // depending on prevyear. The true flag is given to the debit and exp writers only.
                w2 = new BSPLWriter(debit, data, data.optVals["prevyear"] == "yes" ? 3 : 2, true);
                // Both writers are called on every pass, so one record can hold a left entry and a
                // right entry. Looping continues while either writer still has entries.
                while (w1.HasEntries || w2.HasEntries)
                {
                    data.BeginRec();
                    data.BeginLine();
                    w1.WriteEntry(data.optVals["prevyear"] == "yes");
                    w2.WriteEntry(data.optVals["prevyear"] == "yes");
                    data.EndRec();
                }
                data.SkipLine();
                // Each record carries one id and one or two amounts per side, matching the six- or
                // four-column layout chosen by Init.
                if (data.optVals["prevyear"] == "yes")
                {
                    data.WriteRecord(4, Guid.Empty, 0m, 0m, Guid.Empty, 0m, 0m);
                    // Totals row for inc and debit, with MixedColumnIDs.Total as the id on each
                    // side.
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

                // Second half of the horizontal report: credit is paired with exp, and the exp
                // totals are negated before use.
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
                // An empty record, begun and ended with no writer involved, comes before the code
                // 4 and 3090 records of this pair.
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

                // The horizontal report ends with one more empty record.
                data.BeginRec();
                data.BeginLine();
                data.EndRec();
            }
            else
            {
                // In vertical mode each list gets its own writer loop, with the total row placed
                // between code 4 records.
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
                // Debit is written from column 0 with the true flag, into the same single mixed
                // column as inc.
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
                // Two code 0 records are placed between the inc/debit part and the credit/exp
                // part.
                data.WriteRecord(0, Guid.Empty, 0m, 0m);
                data.WriteRecord(0, Guid.Empty, 0m, 0m);

                BsplHelper.GetBSPLEntryTotal(credit, out amt121, out amt121p);
                BsplHelper.GetBSPLEntryTotal(exp, out amt221, out amt221p);
                amt221 = 0 - amt221;
                // As with debit, the exp totals are negated, so -310 becomes 310.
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
                // The exp entries are written last, followed by their total, which ends the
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
        /// Returns whatever BsplHelper.DrillIn yields for this data, without any change.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            return BsplHelper.DrillIn(data);
        }
    }
}
