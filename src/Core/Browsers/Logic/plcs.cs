/*
 * Builds a two-sided profit and loss statement for one cost center. Generate gets two debit/credit
 * list pairs from csDefs.ComputePandLStatment, with net belonging to the first pair and
 * netLastYear to the second. Two BSPLWriter objects write each pair side by side, debit in columns
 * 0–1 and credit in columns 2–3. Each pair is followed by the same block of spacer and total rows.
 * DrillIn opens the AccCsLedger browser for a selected line whose id and attributes qualify.
 */
namespace Gartevex.Core.Browsers.Logic
{
    using System;
    using System.Collections.Generic;
    using GARTEVEX.Core;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using GARTEVEX.Core.OLHelper;
    using GARTEVEX.Core.Browsers;

    static class plcs
    {
        public static int version = 0;
        public static SelectionCriteria csIdSC = SelectionCriteria.all;

        public static void Generate(LoadedBrowser data)
        {
            // Totals lines, filtering, sorting, computed columns and column rearranging are all
            // turned off for this layout.
            data.Init(new LoadedBrInitParams
                          {
                              colDef = cols,
                              nLinesTotals = 0,
                              canFilter = false,
                              canSort = false,
                              canAddCompCol = false,
                              canRearrageCols = false
                          });
            // The title takes its name from csDefs for data.prms.csId.
            data.title = "Profit and Loss Statment for Cost Center '" +
                OLManager.csDefs.GetName(data.prms.csId) + "'";
            List<BSPLEnty> plDr, plCr, propDr, propCr;
            decimal net, netLastYear;
            // One call fills all six outputs. plDr, plCr and net feed the upper section, and
            // propDr, propCr and netLastYear feed the lower one.
            OLManager.csDefs.ComputePandLStatment(data.prms.dr, data.prms.csId, out plDr, out plCr, out net, out propDr,
                                                  out propCr, out netLastYear);
            // The debit writer starts at column 0 and the credit writer at column 2, matching the
            // two particular/value pairs in cols. Only the credit writer is given true.
            BSPLWriter drWriter = new BSPLWriter(plDr, data, 0, false), crWriter = new BSPLWriter(plCr, data, 2, true);
            // Each record holds one line with a debit entry and a credit entry. The loop runs
            // until neither writer reports more entries, so the longer list sets the number of
            // rows.
            while (drWriter.HasEntries || crWriter.HasEntries)
            {
                data.BeginRec();
                data.BeginLine();
                // The "prevyear" option is compared with "yes" on every call; any other value
                // passes false.
                drWriter.WriteEntry(data.optVals["prevyear"] == "yes");
                crWriter.WriteEntry(data.optVals["prevyear"] == "yes");
                data.EndRec();
            }

            // The closing block is written in this order: an empty record, a row of Guid.Empty and
            // zeros with attribute 4, the total row, another attribute-4 row, and an empty record.
            data.BeginRec();
            data.BeginLine();
            data.EndRec();
            data.BeginRec();
            data.BeginLine();
            data.SetCell(0, Guid.Empty, 4u);
            data.SetCell(1, 0.0M, 4u);
            data.SetCell(2, Guid.Empty, 4u);
            data.SetCell(3, 0.0M, 4u);
            data.EndRec();
            data.BeginRec();
            data.BeginLine();
            // The total row puts MixedColumnIDs.Total with attribute 3072 in both particular
            // columns and net with attribute 2 in both value columns, so both sides show the same
            // figure.
            data.SetCell(0, MixedColumnIDs.Total, 3072u);
            data.SetCell(1, net, 2u);
            data.SetCell(2, MixedColumnIDs.Total, 3072u);
            data.SetCell(3, net, 2u);
            data.EndRec();
            data.BeginRec();
            data.BeginLine();
            data.SetCell(0, Guid.Empty, 4u);
            data.SetCell(1, 0.0M, 4u);
            data.SetCell(2, Guid.Empty, 4u);
            data.SetCell(3, 0.0M, 4u);
            data.EndRec();
            data.BeginRec();
            data.BeginLine();
            data.EndRec();

            // New writers are built for the second list pair, again starting at columns 0 and 2.
            drWriter = new BSPLWriter(propDr, data, 0, false);
            crWriter = new BSPLWriter(propCr, data, 2, true);
            while (drWriter.HasEntries || crWriter.HasEntries)
            {
                data.BeginRec();
                data.BeginLine();
                drWriter.WriteEntry(data.optVals["prevyear"] == "yes");
                crWriter.WriteEntry(data.optVals["prevyear"] == "yes");
                data.EndRec();
            }

            // The same closing block as above, with netLastYear in place of net.
            data.BeginRec();
            data.BeginLine();
            data.EndRec();
            data.BeginRec();
            data.BeginLine();
            data.SetCell(0, Guid.Empty, 4u);
            data.SetCell(1, 0.0M, 4u);
            data.SetCell(2, Guid.Empty, 4u);
            data.SetCell(3, 0.0M, 4u);
            data.EndRec();
            data.BeginRec();
            data.BeginLine();
            data.SetCell(0, MixedColumnIDs.Total, 3072u);
            data.SetCell(1, netLastYear, 2u);
            data.SetCell(2, MixedColumnIDs.Total, 3072u);
            data.SetCell(3, netLastYear, 2u);
            data.EndRec();
            data.BeginRec();
            data.BeginLine();
            data.SetCell(0, Guid.Empty, 4u);
            data.SetCell(1, 0.0M, 4u);
            data.SetCell(2, Guid.Empty, 4u);
            data.SetCell(3, 0.0M, 4u);
            data.EndRec();
            data.BeginRec();
            data.BeginLine();
            data.EndRec();
        }
        /// <summary>
        /// Four columns: particulars and value for debit, then particulars and value for credit.
        /// The value columns have empty titles.
        /// </summary>
        private static brColumnLayout cols =
            new brColumnLayout("",
                               new List<ColDef>
                                   {
                                       new ColDef(new BrColId(new Guid("9103491a-502f-409d-ba4f-968b5ff65cab")),
                                                  // Particular
                                                  "Debit", ColumnType.CT_MIXED, columnFlags.HasId),
                                       new ColDef(new BrColId(new Guid("ab7c226e-9f14-4f0b-b969-f76948940734")),
                                                  // Values
                                                  "", ColumnType.CT_UAMT),
                                       new ColDef(new BrColId(new Guid("ce860c65-39a9-4670-95d8-8908c13afcfe")),
                                                  // Particular
                                                  "Credit", ColumnType.CT_MIXED, columnFlags.HasId),
                                       new ColDef(new BrColId(new Guid("eda72374-243a-4f3b-a4ef-55d76b7422d6")),
                                                  // Values
                                                  "", ColumnType.CT_UAMT),
                                   });
        /// <summary>
        /// Drill-in happens only for a selected line whose id is a non-empty Guid. Otherwise the
        /// action built from data is returned unchanged.
        /// </summary>
        public static brDrillInAction DrillIn(LoadedBrowser data)
        {
            // current line cells
            brDrillInAction ret = new brDrillInAction(data);
            Guid itemId;
            object val;
            uint flags, attribs;

            val = data.GetSelectedLineId(out flags, out attribs);

            if (val != null && val is Guid)
            {
                itemId = (Guid)val;
                if (itemId != Guid.Empty)
                {
                    // Only the bits in mask 3840 decide the outcome. Attribs 2050 masks to 2048
                    // and opens AccCsLedger with the id as accId, while 3072 masks to 3072 and
                    // falls through to default.
                    uint tmp = attribs & 3840u;
                    switch (tmp)
                    {
                        case 2048u:
                            ret.type = brDrillInActionType.browser;
                            ret.brParams.id = "AccCsLedger";
                            ret.brParams.accId = itemId;
                            break;
                        default:
                            break;
                    }
                }
            }

            return ret;
        }
    }
}
