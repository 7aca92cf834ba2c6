/*
 * Summarises one account's movements by voucher type over the date range: an opening-balance row,
 * one row per voucher type with any debit or credit, a totals row, and a difference row when the
 * two sides differ. Per-type debits and credits come from
 * OLManager.Accounts.ComputeVoucherTypeSummary. Generate adds the opening balance and each listed
 * type into running debit and credit sums, which feed the last two rows.
 */
using System;
using System.Collections.Generic;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.Core.Browsers.Logic
{
    internal static class VouTypeSumm
    {
        public static string[] GetAdditionalSteps(LoadedBrowser data)
        {
            return new string[] { "Computing" };
        }

        public static void Generate(LoadedBrowser data)
        {
            AccountInfo accInfo = (AccountInfo)OLManager.Accounts.gcGet(data.prms.accId);
            // Init runs before the null check, so an unknown account still yields an empty grid
            // with its three columns.
            data.Init(new LoadedBrInitParams { colDef = VouTypeSumm.cols, nLinesTotals = 0, topFixedRows = 1 });
            decimal debit, credit, opnamt;
            int i;
            VouTypeSummary[] ret;

            if (accInfo != null)
            {
                ret = OLManager.Accounts.ComputeVoucherTypeSummary(data.prms.dr, data.prog, accInfo.id);
                data.title = "Voucher Type Summary for '" + accInfo.name + "'";

                debit = credit = 0;
                opnamt = OLManager.Accounts.GetOpeningBalance(accInfo.id, data.prms.dr.From);

                data.BeginRec();
                data.BeginLine();
                data.SetCell(0, Guid.Empty, (uint)cellFlags.SubTotals | (uint)cellFlags.BoldFont);
                // A negative opening balance is shown as a positive credit, and a zero or positive
                // one as a debit; either is added to the matching sum.
                if (opnamt < 0)
                {
                    data.SetCell(2, -opnamt, (uint)cellFlags.BoldFont);
                    credit -= opnamt;
                }
                else
                {
                    data.SetCell(1, opnamt, (uint)cellFlags.BoldFont);
                    debit += opnamt;
                }

                data.EndRec();

                // Reads summary entries 1 to 26 and writes each index into the Type column; types
                // with neither debit nor credit are skipped and add nothing to the sums.
                for (i = 1; i < 27; i++)
                {
                    if (ret[i].dr != 0 || ret[i].cr != 0)
                    {
                        data.BeginRec();
                        data.BeginLine();
                        data.SetCell(0, i);
                        data.SetCell(1, ret[i].dr);
                        data.SetCell(2, ret[i].cr);
                        data.EndLine();
                        data.EndRec();

                        debit += ret[i].dr;
                        credit += ret[i].cr;
                    }
                }

                data.BeginRec();
                data.BeginLine();
                data.SetCell(0, Guid.Empty, (uint)cellFlags.Totals | (uint)cellFlags.BoldFont);
                data.SetCell(1, debit, (uint)cellFlags.Deleted | (uint)cellFlags.BoldFont);
                data.SetCell(2, credit, (uint)cellFlags.Deleted | (uint)cellFlags.BoldFont);
                data.EndRec();

                // Example: an opening balance of −500 puts 500 on credit; types adding debit 800
                // and credit 100 give totals 800 and 600, so a difference row shows 200 under
                // Debit. Equal totals write no such row.
                if (debit != credit)
                {
                    data.BeginRec();
                    data.BeginLine();
                    data.SetCell(0, Guid.Empty, (uint)cellFlags.TotalsHighlight | (uint)cellFlags.BoldFont);
                    if (debit > credit)
                        data.SetCell(1, debit - credit, (uint)cellFlags.Deleted | (uint)cellFlags.BoldFont);
                    else
                        data.SetCell(2, credit - debit, (uint)cellFlags.Deleted | (uint)cellFlags.BoldFont);
                    data.EndRec();
                }
            }
        }
        public static int version = 0;

        public static SelectionCriteria accIdSC = SelectionCriteria.all;

        static brColumnLayout cols = new brColumnLayout("", new List<ColDef>
        {
 	        	new ColDef( new BrColId(new Guid("016eb3b1-0aa2-4561-a7cd-e0d6b4902f34")), "Type", ColumnType.CT_VOUTYPE ),
                new ColDef( new BrColId(new Guid("6909924d-6bec-4055-a5dc-6a0a3da1cc3d")), "Debit", ColumnType.CT_UAMT ),
                new ColDef( new BrColId(new Guid("6343e7e7-236a-437e-bfdb-04e72a1588ce")), "Credit", ColumnType.CT_UAMT ),
        });
    }
}
