/*
 * Builds a two-sided profit and loss statement for a cost center group. The steps are the same as
 * plcs, but the figures come from csGroups.ComputePandLStatment for data.prms.csGrpId. The first
 * debit/credit list pair and net are written side by side by two BSPLWriter objects, followed by
 * spacer and total rows; the second pair and netLastYear then repeat that layout. DrillIn opens
 * the AccCsGrpLedger browser for a qualifying selected line.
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

    static class plcsgrp
    {
        public static int version = 0;
        public static SelectionCriteria csGrpIdSC = SelectionCriteria.all;

        public static void Generate(LoadedBrowser data)
        {
            // No totals lines, and filtering, sorting, computed columns and column rearranging are
            // disabled.
            data.Init(new LoadedBrInitParams
                          {
                              colDef = cols,
                              nLinesTotals = 0,
                              canFilter = false,
                              canSort = false,
                              canAddCompCol = false,
                              canRearrageCols = false
                          });
            // The group name in the title comes from csGroups, not csDefs.
            data.title = "Profit and Loss Statment for Cost Center Group '" +
                OLManager.csGroups.GetName(data.prms.csGrpId) + "'";
            List<BSPLEnty> plDr, plCr, propDr, propCr;
            decimal net, netLastYear;
            // This yields both list pairs plus net and netLastYear. The first pair is used with
            // net and the second with netLastYear.
            OLManager.csGroups.ComputePandLStatment(data.prms.dr, data.prms.csGrpId, out plDr, out plCr, out net,
                                                    out propDr, out propCr, out netLastYear);
            // Debit entries fill columns 0 and 1 and credit entries fill columns 2 and 3; only the
            // credit writer receives true.
            BSPLWriter drWriter = new BSPLWriter(plDr, data, 0, false), crWriter = new BSPLWriter(plCr, data, 2, true);
            // Each pass writes one debit and one credit entry on a single line. It stops only when
            // both writers report no entries, so the longer list sets the number of rows.
            while (drWriter.HasEntries || crWriter.HasEntries)
            {
                data.BeginRec();
                data.BeginLine();
                // Both writers get the same flag, true only when the "prevyear" option equals
                // "yes".
                drWriter.WriteEntry(data.optVals["prevyear"] == "yes");
                crWriter.WriteEntry(data.optVals["prevyear"] == "yes");
                data.EndRec();
            }

            // This is the closing sequence: empty record, attribute-4 spacer row, total row,
            // attribute-4 spacer row, then empty record.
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
            // MixedColumnIDs.Total with attribute 3072 labels both sides, and net with attribute 2
            // fills both value columns.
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

            // Fresh writers are built for the second list pair, at columns 0 and 2 as before.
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

            // The same spacer and total sequence again, now carrying netLastYear.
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
        /// The same four columns as plcs: particulars and value for debit, then particulars and
        /// value for credit.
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
        /// The action starts as new brDrillInAction(data) and is changed only when the selected
        /// line id is a non-empty Guid.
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
                    // Attribs are masked with 3840 first. A masked value of 2048, for example from
                    // 2050, opens AccCsGrpLedger with the id as accId; any other value, such as
                    // 3072, leaves the action unchanged.
                    uint tmp = attribs & 3840u;
                    switch (tmp)
                    {
                        case 2048u:
                            ret.type = brDrillInActionType.browser;
                            ret.brParams.id = "AccCsGrpLedger";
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
