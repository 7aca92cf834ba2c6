/*
 * Fills a GSTR-4 spreadsheet template with four groups of purchase-side GST return entries and
 * saves the result under a new name. Export opens the template from the data folder and writes the
 * company GSTIN to the home sheet. For each group it then filters and sorts the entries, selects
 * that group's worksheet and writes one row per entry, starting at row 7, column 2. After each
 * Goto, the writes fill cells one after another and Skip leaves a cell empty, so the order of
 * calls must match the template's column layout. If the template cannot be opened, a message box
 * shows the expected path and nothing is written.
 */
using System;
using System.IO;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.BelsaRen;
using Gartevex.LorroVik.Engine.Common;
using ObjList = GARTEVEX.Core.ObjList;

namespace Gartevex.Core.GST
{
    public static class GSTR4ExcelExport
    {
        /// <summary>
        /// Worksheet indexes passed to SelectWorkSheet; they must match the sheet order inside the
        /// template file.
        /// </summary>
        const int ws_home = 2;
        const int ws_4_A_B_B2B = 3;
        const int ws_4C_B2BUR = 4;
        const int ws_5B_CDNR = 9;
        const int ws_5B_CDNUR = 11;

        /// <summary>
        /// The template is looked up under this name in the data folder, so a renamed file must be
        /// placed there under the new name.
        /// </summary>
        static string gstr4TmplName = "GSTR_4_Offline_Utility_v3.3.xlsm";

        /// <summary>
        /// Writes the source voucher's number and date into two cells. It writes two blanks instead
        /// when the entry has no source voucher id or the header lookup returns null, so the
        /// following columns stay aligned either way.
        /// </summary>
        static void WriteSrcInvNumAndDate(XLFile xl, GstrEntry e)
        {
            if(e.srcVouId != Guid.Empty)
            {
                VoucherInfo vi = new VoucherInfo();
                vi.hdr = OLManager.VouHeaders.Get(e.srcVouId);
                if(vi.hdr != null)
                {
                    xl.Write(vi.hdr.vounum);
                    xl.WriteDD_MM_YYYY(vi.hdr.date);
                    // Returning here skips the two Skip calls below, because both cells are
                    // already filled.
                    return;
                }
            }

            xl.Skip();
            xl.Skip();
        }

        public static void Export(GSTReturnDetails data)
        {
            XLFile xl = new XLFile();
            string fileName = Util.GartevexDataFolder + gstr4TmplName;
            // Creates the data folder if it is missing; a missing template still makes Open fail
            // and leads to the else branch.
            Util.ConfirmDirectoryPresent(Util.GartevexDataFolder);

            if(xl.Open(fileName))
            {
                xl.SelectWorkSheet(ws_home);
                // The GSTIN goes in column 2, row 7 of the home sheet.
                xl.Goto(2, 7);  xl.Write(Company.info.gstnNum);
                
                //=========================================================
                GSTReturnDetails list = data.Filter(gc.f4B2B_purc);
                list = list.SortAndGroup(new int[] { -12, 14, -10 }, new int[] { -12, 14, -10 });    // -11 = FP, -10 = state, -12 = date

                xl.SelectWorkSheet(ws_4_A_B_B2B);
                // Data rows start at row 7 on every sheet, and row is reset before each group.
                int row = 7;
                foreach (GstrEntry ie in list.data)
                {
                    xl.Goto(2, row);

                    xl.Write(ie.gstn);
                    xl.WriteVouNum(ie.partyVounum);
                    xl.WriteDD_MM_YYYY(ie.date);
                    xl.WriteN(ie.invValue, Company.info.currencyDigits);

                    xl.WriteState(ie.state);
                    // The reverse-charge flag is written as the text Yes or No.
                    xl.Write(ie.isRCM ? "Yes" : "No");
                    xl.Write("Regular");
                    xl.WriteA(ie.rates.GetIGSTRate());

                    xl.WriteP(ie.asesAmt, Company.info.currencyDigits);
                    // The three columns between the taxable amount and cess are left empty.
                    xl.Skip();
                    xl.Skip();
                    xl.Skip();
                    
                    // Cess is written only when it is nonzero; a zero leaves the cell blank.
                    if(ie.cess != 0) xl.Write(ie.cess.aAmt());
                    else xl.Skip();

                    // The fixed text Add fills the last column of each row.
                    xl.Write("Add");
                    ++row;
                }

                //=========================================================
                // urd
                list = data.Filter(gc.f4B2BUR_purc);
                list = list.SortAndGroup(new int[] { -12, 14 }, new int[] { -12, 14 });    // -11 = FP, -10 = state, -12 = date

                xl.SelectWorkSheet(ws_4C_B2BUR);
                row = 7;
                foreach (GstrEntry urd in list.data)
                {
                    xl.Goto(2, row);

                    xl.WriteVouNum(urd.partyVounum);
                    xl.WriteDD_MM_YYYY(urd.date);
                    xl.WriteN(urd.invValue, Company.info.currencyDigits);

                    xl.WriteState(urd.state);
                    // A PartyLocatin of 0 maps to Intra State, and any other value maps to Inter
                    // State.
                    xl.Write(urd.PartyLocatin == 0 ? "Intra State" : "Inter State");
                    xl.WriteA(urd.rates.GetIGSTRate());

                    xl.WriteP(urd.asesAmt, Company.info.currencyDigits);
                    xl.Skip();
                    xl.Skip();
                    xl.Skip();

                    if (urd.cess != 0) xl.Write(urd.cess.aAmt());
                    else xl.Skip();

                    xl.Write("Add");
                    ++row;
                }

                //=========================================================
                // cdnr

                list = data.Filter(gc.f4cdnr);
                list = list.SortAndGroup(new int[] { -12, 14 }, new int[] { -12, 14 });    // -11 = FP, -10 = state, -12 = date

                xl.SelectWorkSheet(ws_5B_CDNR);
                row = 7;
                foreach (GstrEntry cdn in list.data)
                {
                    xl.Goto(2, row);

                    xl.Write(cdn.gstn);
                    // Credit notes and purchase returns take their own voucher number; every other
                    // type takes the party's number.
                    xl.WriteVouNum(cdn.vouType == GartevexVouType.CrNote || cdn.vouType == GartevexVouType.PurReturn ? cdn.vounum : cdn.partyVounum);      // crNote and purchase return is unique 
                    xl.WriteDD_MM_YYYY(cdn.date);

                    WriteSrcInvNumAndDate(xl, cdn);
                    // The note type column always receives the fixed text Debit Note, whatever the
                    // voucher type.
                    xl.Write("Debit Note");

                    xl.Write(cdn.PartyLocatin == 0 ? "Intra State" : "Inter State");
                    xl.Write(cdn.isRCM ? "Yes" : "No");

                    // On this sheet the value comes before the rate, unlike the B2B sheets,
                    // following this sheet's column order.
                    xl.WriteP(cdn.invValue, Company.info.currencyDigits);
                    xl.WriteA(cdn.rates.GetIGSTRate());
                    xl.WriteN(cdn.asesAmt, Company.info.currencyDigits);
                    xl.Skip();
                    xl.Skip();
                    xl.Skip();

                    if(cdn.cess != 0) xl.Write(cdn.cess.aAmt());
                    else xl.Skip();

                    xl.Write("Add");
                    ++row;
                }

                // cdnur
                list = data.Filter(gc.f4cdnur);
                list = list.SortAndGroup(new int[] { -12, 14 }, new int[] { -12, 14 });    // -11 = FP, -10 = state, -12 = date

                xl.SelectWorkSheet(ws_5B_CDNUR);
                row = 7;
                foreach (GstrEntry cdn in list.data)
                {
                    xl.Goto(2, row);

                    xl.WriteVouNum(cdn.vouType == GartevexVouType.CrNote || cdn.vouType == GartevexVouType.PurReturn ? cdn.vounum : cdn.partyVounum);      // crNote and purchase return is unique 
                    xl.WriteDD_MM_YYYY(cdn.date);

                    WriteSrcInvNumAndDate(xl, cdn);
                    xl.Write("Debit Note");

                    xl.Write(cdn.PartyLocatin == 0 ? "Intra State" : "Inter State");
                    xl.Write(cdn.isRCM ? "Yes" : "No");
                    // The unregistered-party sheet has one extra fixed column here, so its later
                    // columns sit one cell further right than on the CDNR sheet.
                    xl.Write("B2BUR");

                    xl.WriteP(cdn.invValue, Company.info.currencyDigits);
                    xl.WriteA(cdn.rates.GetIGSTRate());
                    xl.WriteN(cdn.asesAmt, Company.info.currencyDigits);
                    xl.Skip();
                    xl.Skip();
                    xl.Skip();

                    if (cdn.cess != 0) xl.Write(cdn.cess.aAmt());
                    else xl.Skip();

                    xl.Write("Add");
                    ++row;
                }

                // The output name is built from the return's date range and the company name, with
                // an .xlsm filter passed alongside it.
                xl.SaveAndClose("GSTR4 - " + data.dr.ToStringFileName() + " - " + Company.info.name + ".xlsm", "Excel File (*.xlsm)|*.xlsm");
            }
            else
                MsgBox.Show("e_str", "Cannot find/read file\n" + Util.GartevexDataFolder + gstr4TmplName + "\n\nMake sure that the file is present.");
        }
    }
}
