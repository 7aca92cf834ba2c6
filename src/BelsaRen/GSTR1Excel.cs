/*
 * Builds a GSTR-1 style Excel workbook through EPPlus: one worksheet per return table, filled row
 * by row from stored sales and sale-return vouchers. PrepareTemplate must run first, because it
 * creates the nil/exempt accumulator and the HSN accumulator and adds every worksheet with its
 * header row. The voucher writers (B2B, B2CL, the B2C summary and both sale-return writers) then
 * each read a voucher's taxes and group its tax splits by combined rate, writing one row per
 * group. While doing so they route zero-rated or exempt groups into the nil/exempt accumulator and
 * add item lines to the HSN summary. WriteExEmp and WriteHSN write out those two accumulators, so
 * they belong after all voucher writers. Each sheet has its own next-row counter, shared between
 * its header writer and its data writer.
 */
using Gartevex.Core.Common;
using Gartevex.Core.GST;
using Gartevex.Core.OLHelper;
using GARTEVEX.Core.OLHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using OfficeOpenXml;

namespace Gartevex.BelsaRen
{
    /// <summary>
    /// Holds the state for a single workbook: the worksheets are added to the inherited exl
    /// package, and the row counters are only ever incremented, so one instance fills one workbook.
    /// </summary>
    public class GSTR1Excel : BelsaRenOld
    {
        /// <summary>
        /// One-based column numbers for the b2b sheet, in the order WriteB2BHeader lays out its
        /// headings. WriteB2BVoucher uses literal column numbers, so editing these constants alone
        /// moves no cells.
        /// </summary>
        const int B2B_COL_GSTIN = 1;
        const int B2B_COL_VOUNUM = 2;
        const int B2B_COL_DATE = 3;
        const int B2B_COL_INV_VALUE = 4;
        const int B2B_COL_STATE = 5;
        const int B2B_COL_REV_CHARGE = 6;
        const int B2B_COL_INV_TYPE = 7;
        const int B2B_COL_ECOM = 8;
        const int B2B_COL_RATE = 9;
        const int B2B_COL_TAXABLE_VAL = 10;
        const int B2B_COL_CESS = 11;

        /// <summary>
        /// One-based column numbers for the b2cl sheet, matching the order of WriteB2CLHeader.
        /// </summary>
        const int B2CL_COL_VOUNUM = 1;
        const int B2CL_COL_DATE = 2;
        const int B2CL_COL_INV_VALUE = 3;
        const int B2CL_COL_STATE = 4;
        const int B2CL_COL_RATE = 5;
        const int B2CL_COL_TAXABLE_VAL = 6;
        const int B2CL_COL_CESS = 7;
        const int B2CL_COL_ECOM = 8;

        /// <summary>
        /// One-based column numbers for the b2cs sheet, matching the order of WriteB2CSHeader.
        /// </summary>
        const int B2CS_COL_TYPE = 1;
        const int B2CS_COL_STATE = 2;
        const int B2CS_COL_RATE = 3;
        const int B2CS_COL_TAXABLE_VAL = 4;
        const int B2CS_COL_CESS = 5;
        const int B2CS_COL_ECOM = 6;

        /// <summary>
        /// One-based column numbers for the cdnr (registered sale return) sheet, matching
        /// WriteSaleReturnRDHeader.
        /// </summary>
        const int SRRD_COL_GSTIN = 1;
        const int SRRD_COL_INV_NUM= 2;
        const int SRRD_COL_INV_DATE= 3;
        const int SRRD_COL_VOUNUM = 4;
        const int SRRD_COL_VOU_DATE = 5;
        const int SRRD_COL_DOC_TYPE = 6;
        const int SRRD_COL_REASON = 7;
        const int SRRD_COL_STATE = 8;
        const int SRRD_COL_VOU_VALUE = 9;
        const int SRRD_COL_RATE = 10;
        const int SRRD_COL_TAXABLE_VAL = 11;
        const int SRRD_COL_CESS = 12;
        const int SRRD_COL_PREGST = 13;

        /// <summary>
        /// One-based column numbers for the cdnur sheet. Of these, only SRURD_COL_URTYPE is
        /// referenced, by both the header and the row writer. The other cells use literals that
        /// match these values.
        /// </summary>
        const int SRURD_COL_URTYPE = 1;
        const int SRURD_COL_INV_NUM = 2;
        const int SRURD_COL_INV_DATE = 3;
        const int SRURD_COL_DOC_TYPE = 4;
        const int SRURD_COL_VOUNUM = 5;
        const int SRURD_COL_VOU_DATE = 6;
        const int SRURD_COL_REASON = 7;
        const int SRURD_COL_STATE = 8;
        const int SRURD_COL_VOU_VALUE = 9;
        const int SRURD_COL_RATE = 10;
        const int SRURD_COL_TAXABLE_VAL = 11;
        const int SRURD_COL_CESS = 12;
        const int SRURD_COL_PREGST = 13;

        /// <summary>
        /// Columns of the exemp sheet, used by both WriteExEmpHeader and WriteExEmp.
        /// </summary>
        const int EXEMP_DESC = 1;
        const int EXEMP_NIL= 2;
        const int EXEMP_EXEMPTED= 3;
        const int EXEMP_NONGST= 4;

        /// <summary>
        /// Columns of the hsn sheet, used by both WriteHSNHeader and WriteHSN.
        /// </summary>
        const int HSN_NO = 1;
        const int HSN_DESC = 2;
        const int HSN_UQC = 3;
        const int HSN_TOTALQTY = 4;
        const int HSN_TOTALVALUE = 5;
        const int HSN_TAXABLEVALUE= 6;
        const int HSN_IGST = 7;
        const int HSN_CGST = 8;
        const int HSN_SGST = 9;
        const int HSN_CESS = 10;

        /// <summary>
        /// Each worksheet is assigned by its header writer during PrepareTemplate and stays null
        /// until then.
        /// </summary>
        private ExcelWorksheet wsHelp; 
        private ExcelWorksheet wsb2b;
        private ExcelWorksheet wsb2cl;
        private ExcelWorksheet wsb2cs;
        private ExcelWorksheet wssrRD;
        private ExcelWorksheet wssrURD;
        private ExcelWorksheet wsExp;
        private ExcelWorksheet wsAt;
        private ExcelWorksheet wsAtAdj;
        private ExcelWorksheet wsExEmp;
        private ExcelWorksheet wsHsn;
        private ExcelWorksheet wsDocs;

        /// <summary>
        /// All counters start at 4. Header writers put a title in row 1 and headings in row 4, then
        /// advance to 5, so data begins at row 5. The cdnr and cdnur headers write no title row but
        /// still use row 4.
        /// </summary>
        int nextB2BRow = 4;
        int nextB2CLRow = 4;
        int nextB2CSRow = 4;
        int nextSRRDRow = 4;
        int nextSRURDRow = 4;
        int nextExpRow = 4;
        int nextAtRow = 4;
        int nextAtAdjRow = 4;
        int nextExEmpRow = 4;
        int nextHSNRow = 4;
        int nextDocsRow = 4;

        /// <summary>
        /// exemp collects nil, exempt and non-GST amounts from the voucher writers. hsnSummary
        /// collects one record per item line. Both are recreated by PrepareTemplate and read by
        /// WriteExEmp and WriteHSN.
        /// </summary>
        GSTR1ExEmp exemp;
        HSNSummary hsnSummary;

        /// <summary>
        /// Must be called before any writer. It resets both accumulators and adds the worksheets in
        /// this order: Help, b2b, b2cl, b2cs, cdnr, cdnur, exp, at, atadj, exemp, hsn, docs.
        /// Calling it twice on the same workbook would add sheets with names that already exist.
        /// </summary>
        internal void PrepareTemplate()
        {
            exemp = new GSTR1ExEmp();
            hsnSummary = new HSNSummary();
            wsHelp = exl.Workbook.Worksheets.Add("Help");
            wsHelp.Cell(1, 1).Value = " ";

            WriteB2BHeader();
            WriteB2CLHeader();
            WriteB2CSHeader();
            WriteSaleReturnRDHeader();
            WriteSaleReturnURDHeader();
            WriteExpHeader();
            WriteAtHeader();
            WriteAtAdjHeader();
            WriteExEmpHeader();
            WriteHSNHeader();
            WriteDocsHeader();
        }
        /// <summary>
        /// Adds the docs sheet with a title in row 1 and five headings in row 4, then moves its
        /// counter to row 5.
        /// </summary>
        private void WriteDocsHeader()
        {
            wsDocs = exl.Workbook.Worksheets.Add("docs");
            wsDocs.Cell(1, 1).Value = "Summary of documents issued during the tax period (13)";
            wsDocs.Cell(nextDocsRow, 1).Value = "Nature  of Document";
            wsDocs.Cell(nextDocsRow, 2).Value = "Sr. No. From";
            wsDocs.Cell(nextDocsRow, 3).Value = "Sr. No. To";
            wsDocs.Cell(nextDocsRow, 4).Value = "Total Number";
            wsDocs.Cell(nextDocsRow, 5).Value = "Cancelled";
            nextDocsRow++;
        }
        /// <summary>
        /// Adds the atadj sheet with its title and four headings at row 4, then moves to row 5.
        /// </summary>
        private void WriteAtAdjHeader()
        {
            wsAtAdj = exl.Workbook.Worksheets.Add("atadj");
            wsAtAdj.Cell(1, 1).Value = "Summary For Advance Adjusted (11B)";
            wsAtAdj.Cell(nextAtAdjRow, 1).Value = "Place Of Supply";
            wsAtAdj.Cell(nextAtAdjRow, 2).Value = "Rate";
            wsAtAdj.Cell(nextAtAdjRow, 3).Value = "Gross Advance Adjusted";
            wsAtAdj.Cell(nextAtAdjRow, 4).Value = "Cess Amount";
            nextAtAdjRow++;
        }
        /// <summary>
        /// Adds the at sheet with its title and four headings at row 4, then moves to row 5.
        /// </summary>
        private void WriteAtHeader()
        {
            wsAt = exl.Workbook.Worksheets.Add("at");
            wsAt.Cell(1, 1).Value = "Summary For Advance Received (11B)";
            wsAt.Cell(nextAtRow, 1).Value = "Place Of Supply";
            wsAt.Cell(nextAtRow, 2).Value = "Rate";
            wsAt.Cell(nextAtRow, 3).Value = "Gross Advance Received";
            wsAt.Cell(nextAtRow, 4).Value = "Cess Amount";
            nextAtRow++;
        }
        /// <summary>
        /// Adds the exp sheet with its title and nine headings at row 4, then moves to row 5.
        /// </summary>
        private void WriteExpHeader()
        {
            wsExp = exl.Workbook.Worksheets.Add("exp");
            wsExp.Cell(1, 1).Value = "Summary For EXP(6)";
            wsExp.Cell(nextExpRow, 1).Value = "Export Type";
            wsExp.Cell(nextExpRow, 2).Value = "Invoice Number";
            wsExp.Cell(nextExpRow, 3).Value = "Invoice date";
            wsExp.Cell(nextExpRow, 4).Value = "Invoice Value";
            wsExp.Cell(nextExpRow, 5).Value = "Port Code";
            wsExp.Cell(nextExpRow, 6).Value = "Shipping Bill Number";
            wsExp.Cell(nextExpRow, 7).Value = "Shipping Bill Date";
            wsExp.Cell(nextExpRow, 8).Value = "Rate";
            wsExp.Cell(nextExpRow, 9).Value = "Taxable Value";
            nextExpRow++;

        }

        /// <summary>
        /// Adds the b2cs sheet. The six headings follow the B2CS_COL_* order that WriteB2CSummary
        /// fills.
        /// </summary>
        private void WriteB2CSHeader()
        {
            wsb2cs = exl.Workbook.Worksheets.Add("b2cs");
            wsb2cs.Cell(1, 1).Value = "Summary For B2CS(7)";
            wsb2cs.Cell(nextB2CSRow, 1).Value = "Type";
            wsb2cs.Cell(nextB2CSRow, 2).Value = "Place Of Supply";
            wsb2cs.Cell(nextB2CSRow, 3).Value = "Rate";
            wsb2cs.Cell(nextB2CSRow, 4).Value = "Taxable Value";
            wsb2cs.Cell(nextB2CSRow, 5).Value = "Cess Amount";
            wsb2cs.Cell(nextB2CSRow, 6).Value = "E-Commerce GSTIN";

            nextB2CSRow++;
        }

        /// <summary>
        /// Adds the b2cl sheet. The eight headings follow the order that WriteB2CLVoucher fills.
        /// </summary>
        private void WriteB2CLHeader()
        {
            wsb2cl = exl.Workbook.Worksheets.Add("b2cl");
            wsb2cl.Cell(1, 1).Value = "Summary For B2CL(5)";
            wsb2cl.Cell(nextB2CLRow, 1).Value = "Invoice Number";
            wsb2cl.Cell(nextB2CLRow, 2).Value = "Invoice date";
            wsb2cl.Cell(nextB2CLRow, 3).Value = "Invoice Value";
            wsb2cl.Cell(nextB2CLRow, 4).Value = "Place Of Supply";
            wsb2cl.Cell(nextB2CLRow, 5).Value = "Rate";
            wsb2cl.Cell(nextB2CLRow, 6).Value = "Taxable Value";
            wsb2cl.Cell(nextB2CLRow, 7).Value = "Cess Amount";
            wsb2cl.Cell(nextB2CLRow, 8).Value = "E-Commerce GSTIN";

            nextB2CLRow++;
        }

        /// <summary>
        /// Adds the b2b sheet. The eleven headings follow the order that WriteB2BVoucher fills.
        /// </summary>
        private void WriteB2BHeader()
        {
            wsb2b = exl.Workbook.Worksheets.Add("b2b");
            wsb2b.Cell(1, 1).Value = "Summary For B2B(4)";
            wsb2b.Cell(nextB2BRow, 1).Value = "GSTIN/UIN of Recipient";
            wsb2b.Cell(nextB2BRow, 2).Value = "Invoice Number";
            wsb2b.Cell(nextB2BRow, 3).Value = "Invoice date";
            wsb2b.Cell(nextB2BRow, 4).Value = "Invoice Value";
            wsb2b.Cell(nextB2BRow, 5).Value = "Place Of Supply";
            wsb2b.Cell(nextB2BRow, 6).Value = "Reverse Charge";
            wsb2b.Cell(nextB2BRow, 7).Value = "Invoice Type";
            wsb2b.Cell(nextB2BRow, 8).Value = "E-Commerce GSTIN";
            wsb2b.Cell(nextB2BRow, 9).Value = "Rate";
            wsb2b.Cell(nextB2BRow, 10).Value = "Taxable Value";
            wsb2b.Cell(nextB2BRow, 11).Value = "Cess Amount";
            nextB2BRow++;
        }

        /// <summary>
        /// Merges one tax split into the per-voucher list, keyed on rate plus taxability. Example:
        /// splits (18, 1000), (18, 500) and (5, 200), all with taxability 0, give two entries, 18
        /// with 1500 and 5 with 200, in order of first appearance. Decimal equality ignores scale,
        /// so 18 and 18.00 match.
        /// </summary>
        private void AddTaxToGSplitList(decimal rate, decimal asesAmt, decimal cess,int taxability, List<GSTR1Split> gSplit)
        {
            int i;
            for (i = 0; i < gSplit.Count; i++)
                if (gSplit[i].rate == rate && gSplit[i].taxability == taxability) break;
            // If the search ran off the end there was no match. The new zeroed entry lands at
            // index i, so the shared code below accumulates into it.
            if (i == gSplit.Count)
            {
                gSplit.Add(new GSTR1Split());
                gSplit[i].rate = rate;
                gSplit[i].taxability = taxability;
            }
            gSplit[i].taxableamt += asesAmt;
            gSplit[i].cess += cess;
        }

        /// <summary>
        /// Reads the voucher, computes its taxes through VTC.GetVoucherTaxes and groups the splits
        /// by combined rate and taxability. It also adds every item line to hsnSummary, so calling
        /// it twice for one voucher adds that voucher's HSN records twice. gstin and state come
        /// from the bill address and are left "" when there is none. ecom_gstn is always returned
        /// empty.
        /// </summary>
        private List<GSTR1Split> GetRateSplit(Guid vouid, out VoucherInfo vou, out string gstin, out bool isOutsideState, out string state, out string ecom_gstn,bool isForVou)
        {
            List<GSTR1Split> gSplit = new List<GSTR1Split>();
            vou = VoucherList.Read(vouid);
            
            gstin = "";
            state = "";
            ecom_gstn = "";

            decimal rat, cess;
            VTDetails vt = Gartevex.Core.GST.VTC.GetVoucherTaxes(vou, vou.hdr.date, null, null);
            List<Gartevex.Core.GST.STDetails> splitTaxes = vt.splitTaxes;
            // s is the index into vou.aSplit that corresponds to the current tax split. It is
            // advanced even for skipped null entries so the two sequences stay aligned.
            int s = 0;
            foreach (Gartevex.Core.GST.STDetails v in splitTaxes)
            {
                if (v != null && v.rates != null)
                {
                    // The combined rate is the sum of every non-cess tax rate, so CGST 9 plus SGST
                    // 9 gives 18, the same as IGST 18. Cess is summed as an amount, not a rate.
                    rat = 0;
                    cess = 0;
                    foreach (Gartevex.Core.GST.STaxInfo x in v.taxes)
                    {
                        if (x.taxacc == GSTData.CESS)
                            cess += x.enteredTaxamt;
                        else
                            rat += x.rate;
                    }
                    AddTaxToGSplitList(rat, v.asesAmt,cess,v.rates.gstRates.taxability, gSplit);
                    AddVouSplitToHSN(vou, s, v);
                }
                s++;
            }
            // Place of supply is written as a two-digit state code, a dash and the state name. For
            // example, code 7 becomes "07-" followed by the name.
            GARTEVEX.Core.ObjList.AddressInfo ai = GARTEVEX.Core.ObjList.OLManager.Addresss.Get(vou.hdr.billAddr);
            if (ai != null)
            {
                gstin = ai.gstnNum;
                state = GARTEVEX.Core.Common.IndianStates.GetCode(ai.state).ToString("00") + "-" + ai.state;
            }
            // Any nonzero party location counts as outside the state. The callers use this to
            // choose between the outward and inward nil-supply descriptions.
            isOutsideState = vt.PartyLocatin != 0;
            return gSplit;
        }

        /// <summary>
        /// Adds an HSN record only for entry type 1 lines whose item can be found; other lines are
        /// ignored. Tax amounts are bucketed by tax account, and any account other than IGST, CGST,
        /// SGST or CESS is left out of the record.
        /// </summary>
        private void AddVouSplitToHSN(VoucherInfo vou, int s, Core.GST.STDetails splitTaxes)
        {
            if(vou.aSplit[s].aSplit.entryType == 1)
            {
                var item = GARTEVEX.Core.ObjList.OLManager.Items.gcGet(vou.aSplit[s].aSplit.item) as GARTEVEX.Core.ObjList.ItemInfo;
                if (item != null)
                {
                    Gartevex.Core.OLHelper.OtherUnits ou = new Gartevex.Core.OLHelper.OtherUnits(item);
                    decimal igst = 0;
                    decimal cgst = 0;
                    decimal sgst = 0;
                    decimal cess = 0;

                    foreach (var t in splitTaxes.taxes)
                    {
                        if (t.taxacc == GSTData.IGST)
                            igst += t.enteredTaxamt;
                        else if (t.taxacc == GSTData.CGST)
                            cgst += t.enteredTaxamt;
                        else if (t.taxacc == GSTData.SGST)
                            sgst += t.enteredTaxamt;
                        else if (t.taxacc == GSTData.CESS)
                            cess += t.enteredTaxamt;
                    }
                    // UQC comes from the item's primary unit and quantity from this line. Taxable
                    // value is the split's assessable amount.
                    HSNRec r = new HSNRec
                    {
                        HSNCode = item.hsnSac,
                        Description = item.name,
                        UQC = item.prUnit,
                        TotalQuantity = vou.aSplit[s].aSplit.qty,
                        TotalValue = vou.aSplit[0].aSplit.Amount,
                        TaxableValue = splitTaxes.asesAmt,
                        IGST = igst,
                        CGST = cgst,
                        SGST = sgst,
                        CESS = cess
                    };
                    hsnSummary.Add(r);
                }
            }
        }

        private void ProcessHSN(VoucherInfo vou, bool isRet)
        {
            
        }

        /// <summary>
        /// Writes one b2b row per rate group of the voucher. Groups with taxability 1, 2 or 3 go to
        /// exemp instead, placing the amount in the second, first or third amount argument
        /// respectively. Example: a voucher with 18% and 5% taxable lines gives two rows that share
        /// the GSTIN, number, date and invoice value but differ in rate and taxable value.
        /// </summary>
        internal void WriteB2BVoucher(Guid vouid)
        {
            VoucherInfo vou;
            string gstnNum, state, ecom_gstn, rev_charge, inv_type;
            // Every b2b row is written as not reverse charge and of Regular type.
            rev_charge = "N";
            inv_type = "Regular";
            bool isOutState;
            List<GSTR1Split> gSplit = GetRateSplit(vouid, out vou, out gstnNum, out isOutState, out state, out ecom_gstn,true);
            ProcessHSN(vou, false);
            foreach (var v in gSplit)
            {
                if (v.taxability == 1)
                {
                    exemp.Add(isOutState ? GSTR1ExEmpDesc.OutwardNilSupplyToRegistered : GSTR1ExEmpDesc.InwardNilSupplyToRegistered, 0, v.taxableamt, 0);
                }
                else if (v.taxability == 2)
                {
                    exemp.Add(isOutState ? GSTR1ExEmpDesc.OutwardNilSupplyToRegistered : GSTR1ExEmpDesc.InwardNilSupplyToRegistered, v.taxableamt, 0, 0);
                }
                else if (v.taxability == 3)
                {
                    exemp.Add(isOutState ? GSTR1ExEmpDesc.OutwardNilSupplyToRegistered : GSTR1ExEmpDesc.InwardNilSupplyToRegistered, 0, 0, v.taxableamt);
                }
                else
                {
                    wsb2b.Cell(nextB2BRow, 1).Value = gstnNum;
                    wsb2b.Cell(nextB2BRow, 2).Value = vou.hdr.vounum;
                    wsb2b.Cell(nextB2BRow, 3).Value = GARTEVEX.Core.Common.Util.DateToDD_MMM_YYYYFmt(vou.hdr.date);
                    // The invoice value is taken from the voucher's first split. Taxable value and
                    // cess are written as absolute values, and the cess cell is left blank when
                    // cess is zero.
                    wsb2b.Cell(nextB2BRow, 4).Value = vou.aSplit[0].aSplit.Amount.ToString("0.00");
                    wsb2b.Cell(nextB2BRow, 5).Value = state;
                    wsb2b.Cell(nextB2BRow, 6).Value = rev_charge;
                    wsb2b.Cell(nextB2BRow, 7).Value = inv_type;
                    wsb2b.Cell(nextB2BRow, 8).Value = ecom_gstn;

                    wsb2b.Cell(nextB2BRow, 9).Value = v.rate.ToString("0.00");
                    wsb2b.Cell(nextB2BRow, 10).Value = Math.Abs(v.taxableamt).ToString("0.00");
                    if (v.cess != 0)
                        wsb2b.Cell(nextB2BRow, 11).Value = Math.Abs(v.cess).ToString("0.00");

                    nextB2BRow++;
                }
            }
        }

        /// <summary>
        /// Writes one b2cl row per rate group. A zero-rate group with a nonzero taxable amount goes
        /// to exemp as an unregistered nil supply. A group where both rate and taxable amount are
        /// zero still gets a row.
        /// </summary>
        internal void WriteB2CLVoucher(Guid vouid)
        {
            VoucherInfo vou;
            string gstnNum, state, ecom_gstn;
            bool isOutState;
            List<GSTR1Split> gSplit = GetRateSplit(vouid, out vou, out gstnNum, out isOutState, out state, out ecom_gstn,true);

            foreach (var v in gSplit)
            {
                if (Math.Abs(v.rate) == 0 && Math.Abs(v.taxableamt) != 0)
                {
                    this.exemp.Add(isOutState?GSTR1ExEmpDesc.OutwardNilSupplyToUnRegistered:GSTR1ExEmpDesc.InwardNilSupplyToUnRegistered,v.taxableamt,0,0);
                }
                else
                {
                    
                    // The invoice-level columns (number, date, value, state) are repeated on each
                    // rate row of the same voucher.
                    wsb2cl.Cell(nextB2CLRow, 1).Value = vou.hdr.vounum;
                    wsb2cl.Cell(nextB2CLRow, 2).Value = GARTEVEX.Core.Common.Util.DateToDD_MMM_YYYYFmt(vou.hdr.date);
                    wsb2cl.Cell(nextB2CLRow, 3).Value = vou.aSplit[0].aSplit.Amount.ToString("0.00");
                    wsb2cl.Cell(nextB2CLRow, 4).Value = state;
                    wsb2cl.Cell(nextB2CLRow, 5).Value = v.rate.ToString("0.00");
                    wsb2cl.Cell(nextB2CLRow, 6).Value = Math.Abs(v.taxableamt).ToString("0.00");
                    if (v.cess != 0)
                        wsb2cl.Cell(nextB2CLRow, 7).Value = Math.Abs(v.cess).ToString("0.00");
                    wsb2cl.Cell(nextB2CLRow, 8).Value = ecom_gstn;

                    nextB2CLRow++;
                }
            }
        }

        /// <summary>
        /// Aggregates all listed vouchers into groups keyed on rate, raw state name and e-commerce
        /// GSTIN before writing anything. Because of this, b2cs rows summarise many vouchers rather
        /// than listing them one by one.
        /// </summary>
        internal void WriteB2CSummary(List<Guid> list)
        {
            List<GSTR1B2CSplit> gSplit = new List<GSTR1B2CSplit>();
            foreach (var v in list)
                AddB2CRateSplit(gSplit, v);


            foreach (var v in gSplit)
            {
                // Whether a supply is outside the state is decided by comparing the group's state
                // with the company's address state, not by the party location used elsewhere.
                bool isOutState = v.state != GARTEVEX.Core.OLHelper.Company.info.addrstate;
                if (Math.Abs(v.rate) == 0 && Math.Abs(v.taxableamt) != 0)
                {
                    this.exemp.Add(isOutState?GSTR1ExEmpDesc.OutwardNilSupplyToUnRegistered: GSTR1ExEmpDesc.InwardNilSupplyToUnRegistered, v.taxableamt, 0, 0);
                }
                else
                {
                    // The type is "OE" when the e-commerce GSTIN is empty. AddB2CRateSplit always
                    // passes an empty value, so every row written here gets "OE".
                    wsb2cs.Cell(nextB2CSRow, 1).Value = String.IsNullOrEmpty(v.ecom_gstn)?"OE":"E";
                    // The state is stored unformatted in the group key and is converted to the
                    // "NN-Name" form only when the row is written.
                    wsb2cs.Cell(nextB2CSRow, 2).Value = GARTEVEX.Core.Common.IndianStates.GetCode(v.state).ToString("00") + "-" + v.state;
                    wsb2cs.Cell(nextB2CSRow, 3).Value = v.rate.ToString("0.00");
                    wsb2cs.Cell(nextB2CSRow, 4).Value = Math.Abs(v.taxableamt).ToString("0.00");
                    if (v.cess != 0)
                        wsb2cs.Cell(nextB2CSRow, 5).Value = Math.Abs(v.cess).ToString("0.00");
                    wsb2cs.Cell(nextB2CSRow, 6).Value = v.ecom_gstn;

                    nextB2CSRow++;
                }
            }
        }

        /// <summary>
        /// Reads one voucher and merges its tax splits into the shared B2C list. It also feeds
        /// hsnSummary. A missing bill address or an empty state falls back to the company's state,
        /// so such a voucher counts as within the state.
        /// </summary>
        private void AddB2CRateSplit(List<GSTR1B2CSplit> gSplit, Guid vouid)
        {
            VoucherInfo v = VoucherList.Read(vouid);
            decimal rat, cess;
            String ecom_gstn = "";

            GARTEVEX.Core.ObjList.AddressInfo ai = GARTEVEX.Core.ObjList.OLManager.Addresss.Get(v.hdr.billAddr);
            string state = "";
            if (ai != null) state = ai.state;
            if (string.IsNullOrEmpty(state)) state = GARTEVEX.Core.OLHelper.Company.info.addrstate;

            int s = 0;
            List<Gartevex.Core.GST.STDetails> splitTaxes = Gartevex.Core.GST.VTC.GetVoucherTaxes(v, v.hdr.date, null, null).splitTaxes;
            foreach (Gartevex.Core.GST.STDetails x in splitTaxes)
            {
                if (x != null && x.rates != null)
                {
                    rat = 0;
                    cess = 0;
                    foreach (Gartevex.Core.GST.STaxInfo y in x.taxes)
                    {
                        if (y.taxacc == GSTData.CESS)
                            cess += y.enteredTaxamt;
                        else
                            rat += y.rate;
                    }
                    AddTaxToGSplitB2cList(rat, state, ecom_gstn, x.asesAmt, cess, gSplit);
                    AddVouSplitToHSN(v, s, x);
                }
                s++;
            }
        }

        /// <summary>
        /// Same merge as AddTaxToGSplitList, but keyed on rate, state and e-commerce GSTIN. String
        /// == is an ordinal, case-sensitive match, so "Kerala" and "kerala" form separate groups.
        /// </summary>
        private void AddTaxToGSplitB2cList(decimal rate, string state, string ecom_gstn, decimal asesAmt, decimal cess, List<GSTR1B2CSplit> gSplit)
        {
            int i;
            for (i = 0; i < gSplit.Count; i++)
                if (gSplit[i].rate == rate && gSplit[i].state == state && gSplit[i].ecom_gstn == ecom_gstn)
                    break;
            if (i == gSplit.Count)
            {
                gSplit.Add(new GSTR1B2CSplit());
                gSplit[i].rate = rate;
                gSplit[i].state = state;
                gSplit[i].ecom_gstn = ecom_gstn;
            }
            gSplit[i].taxableamt += asesAmt;
            gSplit[i].cess += cess;
        }

        /// <summary>
        /// Adds the cdnr sheet with headings in row 4 and no title row, then moves to row 5.
        /// </summary>
        private void WriteSaleReturnRDHeader()
        {
            wssrRD = exl.Workbook.Worksheets.Add("cdnr");

            wssrRD.Cell(nextSRRDRow, 1).Value = "GSTIN/UIN of Recipient";
            wssrRD.Cell(nextSRRDRow, 2).Value = "Invoice/Advance Receipt Number";
            wssrRD.Cell(nextSRRDRow, 3).Value = "Invoice/Advance Receipt date";
            wssrRD.Cell(nextSRRDRow, 4).Value = "Note/Refund Voucher Number";
            wssrRD.Cell(nextSRRDRow, 5).Value = "Note/Refund Voucher date";
            wssrRD.Cell(nextSRRDRow, 6).Value = "Document Type";
            wssrRD.Cell(nextSRRDRow, 7).Value = "Reason For Issuing document";
            wssrRD.Cell(nextSRRDRow, 8).Value = "Place Of Supply";
            wssrRD.Cell(nextSRRDRow, 9).Value = "Note/Refund Voucher Value";
            wssrRD.Cell(nextSRRDRow, 10).Value = "Rate";
            wssrRD.Cell(nextSRRDRow, 11).Value = "Taxable Value";
            wssrRD.Cell(nextSRRDRow, 12).Value = "Cess Amount";
            wssrRD.Cell(nextSRRDRow, 13).Value = "Pre GST";

            nextSRRDRow++;
        }

        /// <summary>
        /// Writes one cdnr row per rate group of a sale return, with document type C and a fixed
        /// reason. Unlike the B2B writer, no group is routed to exemp. Amounts are written as
        /// absolute values, so a negative return total appears positive.
        /// </summary>
        internal void WriteSaleReturnRD(Guid vouid)
        {
            VoucherInfo vou;
            string gstnNum, state, ecom_gstn;
            bool isOutState;
            string doc_type = "C";
            string reason = "01-Sales Return";
            List<GSTR1Split> gSplit = GetRateSplit(vouid, out vou, out gstnNum, out isOutState, out state, out ecom_gstn,true);

            string ref_vounum = "";
            DateTime ref_vou_date = DateTime.MinValue;
            bool ref_vou_available = false;
            // When a source invoice is found, its number and date fill columns 2 and 3. The GSTIN
            // and state from its bill address replace the ones taken from the return. With no
            // source found, columns 2 and 3 stay blank.
            Guid sourcevouid = Gartevex.Core.GST.GSTRTableGenerator.GetSourceForReturn(vou);
            if (sourcevouid != Guid.Empty)
            {
                // Only the header of the source voucher is loaded into a fresh VoucherInfo; its
                // splits are never read.
                VoucherInfo sourceVou = new VoucherInfo();
                sourceVou.hdr = GARTEVEX.Core.ObjList.OLManager.VouHeaders.Get(sourcevouid);
                ref_vounum = sourceVou.hdr.vounum;
                ref_vou_date = sourceVou.hdr.date;
                ref_vou_available = true;
                GARTEVEX.Core.ObjList.AddressInfo ai = GARTEVEX.Core.ObjList.OLManager.Addresss.Get(sourceVou.hdr.billAddr);
                if (ai != null)
                {
                    gstnNum = ai.gstnNum;
                    state = GARTEVEX.Core.Common.IndianStates.GetCode(ai.state).ToString("00") + "-" + ai.state;
                }
            }

            foreach (var v in gSplit)
            {
                wssrRD.Cell(nextSRRDRow, 1).Value = gstnNum;
                if (ref_vou_available)
                {
                    wssrRD.Cell(nextSRRDRow, 2).Value = ref_vounum;
                    wssrRD.Cell(nextSRRDRow, 3).Value = GARTEVEX.Core.Common.Util.DateToDD_MMM_YYYYFmt(ref_vou_date);
                }
                wssrRD.Cell(nextSRRDRow, 4).Value = vou.hdr.vounum;
                wssrRD.Cell(nextSRRDRow, 5).Value = GARTEVEX.Core.Common.Util.DateToDD_MMM_YYYYFmt(vou.hdr.date);
                wssrRD.Cell(nextSRRDRow, 6).Value = doc_type;
                wssrRD.Cell(nextSRRDRow, 7).Value = reason;
                wssrRD.Cell(nextSRRDRow, 8).Value = state;
                wssrRD.Cell(nextSRRDRow, 9).Value = Math.Abs(vou.aSplit[0].aSplit.Amount).ToString("0.00");
                wssrRD.Cell(nextSRRDRow, 10).Value = v.rate.ToString("0.00");
                wssrRD.Cell(nextSRRDRow, 11).Value = Math.Abs(v.taxableamt).ToString("0.00");
                if (v.cess != 0)
                    wssrRD.Cell(nextSRRDRow, 12).Value = Math.Abs(v.cess).ToString("0.00");
                wssrRD.Cell(nextSRRDRow, 13).Value = "N";
                nextSRRDRow++;
            }
        }

        /// <summary>
        /// Adds the cdnur sheet. The headings are written out of column order, but the final
        /// positions match the SRURD_COL_* values.
        /// </summary>
        private void WriteSaleReturnURDHeader()
        {
            wssrURD = exl.Workbook.Worksheets.Add("cdnur");
            wssrURD.Cell(nextSRURDRow, SRURD_COL_URTYPE).Value = "UR Type";

            wssrURD.Cell(nextSRURDRow, 5).Value = "Note/Refund Voucher Number";
            wssrURD.Cell(nextSRURDRow, 6).Value = "Note/Refund Voucher date";
            wssrURD.Cell(nextSRURDRow, 4).Value = "Document Type";

            wssrURD.Cell(nextSRURDRow, 2).Value = "Invoice/Advance Receipt Number";
            wssrURD.Cell(nextSRURDRow, 3).Value = "Invoice/Advance Receipt date";

            wssrURD.Cell(nextSRURDRow, 7).Value = "Reason For Issuing document";
            wssrURD.Cell(nextSRURDRow, 8).Value = "Place Of Supply";
            wssrURD.Cell(nextSRURDRow, 9).Value = "Note/Refund Voucher Value";
            wssrURD.Cell(nextSRURDRow, 10).Value = "Rate";
            wssrURD.Cell(nextSRURDRow, 11).Value = "Taxable Value";
            wssrURD.Cell(nextSRURDRow, 12).Value = "Cess Amount";
            wssrURD.Cell(nextSRURDRow, 13).Value = "Pre GST";

            nextSRURDRow++;
        }

        /// <summary>
        /// Same flow as WriteSaleReturnRD, but for unregistered buyers. There is no GSTIN column,
        /// every row has UR type B2CL, and the document type sits in column 4 ahead of the note
        /// number and date in columns 5 and 6.
        /// </summary>
        internal void WriteSaleReturnURD(Guid vouid)
        {
            VoucherInfo vou;
            string gstnNum, state, ecom_gstn;
            string ur_type = "B2CL";
            string doc_type = "C";
            string reason = "01-Sales Return";
            bool isOutState;
            List<GSTR1Split> gSplit = GetRateSplit(vouid, out vou, out gstnNum, out isOutState, out state, out ecom_gstn,true);

            string ref_vounum = "";
            DateTime ref_vou_date = DateTime.MinValue;
            bool ref_vou_available = false;
            Guid sourcevouid = Gartevex.Core.GST.GSTRTableGenerator.GetSourceForReturn(vou);
            if (sourcevouid != Guid.Empty)
            {
                VoucherInfo sourceVou = new VoucherInfo();
                sourceVou.hdr = GARTEVEX.Core.ObjList.OLManager.VouHeaders.Get(sourcevouid);
                ref_vounum = sourceVou.hdr.vounum;
                ref_vou_date = sourceVou.hdr.date;
                ref_vou_available = true;
                GARTEVEX.Core.ObjList.AddressInfo ai = GARTEVEX.Core.ObjList.OLManager.Addresss.Get(sourceVou.hdr.billAddr);
                if (ai != null)
                {
                    gstnNum = ai.gstnNum;
                    state = GARTEVEX.Core.Common.IndianStates.GetCode(ai.state).ToString("00") + "-" + ai.state;
                }
            }

            foreach (var v in gSplit)
            {
                // Any GSTIN found on the source invoice's address is looked up but never written
                // on this sheet.
                wssrURD.Cell(nextSRURDRow, SRURD_COL_URTYPE).Value = ur_type;
                if (ref_vou_available)
                {
                    wssrURD.Cell(nextSRURDRow, 2).Value = ref_vounum;
                    wssrURD.Cell(nextSRURDRow, 3).Value = GARTEVEX.Core.Common.Util.DateToDD_MMM_YYYYFmt(ref_vou_date);
                }
                wssrURD.Cell(nextSRURDRow, 5).Value = vou.hdr.vounum;
                wssrURD.Cell(nextSRURDRow, 6).Value = GARTEVEX.Core.Common.Util.DateToDD_MMM_YYYYFmt(vou.hdr.date);
                wssrURD.Cell(nextSRURDRow, 4).Value = doc_type;
                wssrURD.Cell(nextSRURDRow, 7).Value = reason;
                wssrURD.Cell(nextSRURDRow, 8).Value = state;
                wssrURD.Cell(nextSRURDRow, 9).Value = Math.Abs(vou.aSplit[0].aSplit.Amount).ToString("0.00");
                wssrURD.Cell(nextSRURDRow, 10).Value = v.rate.ToString("0.00");
                wssrURD.Cell(nextSRURDRow, 11).Value = Math.Abs(v.taxableamt).ToString("0.00");
                if (v.cess != 0)
                    wssrURD.Cell(nextSRURDRow, 12).Value = Math.Abs(v.cess).ToString("0.00");
                wssrURD.Cell(nextSRURDRow, 13).Value = "N";
                nextSRURDRow++;
            }
        }

        /// <summary>
        /// Adds the exemp sheet with a title and four headings at row 4. The columns come from the
        /// EXEMP_* constants.
        /// </summary>
        internal void WriteExEmpHeader()
        {
            wsExEmp = exl.Workbook.Worksheets.Add("exemp");
            wsExEmp.Cell(1, 1).Value = "Summary For Nil rated, exempted and non GST outward supplies (8)";
            wsExEmp.Cell(nextExEmpRow, EXEMP_DESC).Value = "Description";
            wsExEmp.Cell(nextExEmpRow, EXEMP_NIL).Value = "Nil Rated Supplies";
            wsExEmp.Cell(nextExEmpRow, EXEMP_EXEMPTED).Value = "Exempted (other than nil rated/non GST supply )";
            wsExEmp.Cell(nextExEmpRow, EXEMP_NONGST).Value = "Non-GST supplies";

            nextExEmpRow++;
        }

        /// <summary>
        /// Writes one row per record collected in exemp, in list order, with absolute values. With
        /// an empty list only the header remains. It must run after every voucher writer, because
        /// those writers are what fill exemp.
        /// </summary>
        internal void WriteExEmp()
        {
            if (exemp.list.Count < 1) return;
            string desc;
            foreach (ExemptRec r in exemp.list)
            {
                // The description text comes from the record itself, not from this class.
                desc = r.GetDescription();
                wsExEmp.Cell(nextExEmpRow, EXEMP_DESC).Value = desc;
                wsExEmp.Cell(nextExEmpRow, EXEMP_NIL).Value = Math.Abs(r.NilRated).ToString("0.00");
                wsExEmp.Cell(nextExEmpRow, EXEMP_EXEMPTED).Value = Math.Abs(r.Exempted).ToString("0.00");
                wsExEmp.Cell(nextExEmpRow, EXEMP_NONGST).Value = Math.Abs(r.NonGST).ToString("0.00");

                nextExEmpRow++;
            }
        }

        /// <summary>
        /// Adds the hsn sheet with a title and ten headings at row 4, using the HSN_* columns.
        /// </summary>
        internal void WriteHSNHeader()
        {
            wsHsn = exl.Workbook.Worksheets.Add("hsn");
            wsHsn.Cell(1, 1).Value = "Summary For HSN(12)";
            wsHsn.Cell(nextHSNRow, HSN_NO).Value = "HSN";
            wsHsn.Cell(nextHSNRow, HSN_DESC).Value = "Description";
            wsHsn.Cell(nextHSNRow, HSN_UQC).Value = "UQC";
            wsHsn.Cell(nextHSNRow, HSN_TOTALQTY).Value = "Total Quantity";
            wsHsn.Cell(nextHSNRow, HSN_TOTALVALUE).Value = "Total Value";
            wsHsn.Cell(nextHSNRow, HSN_TAXABLEVALUE).Value = "Taxable Value";
            wsHsn.Cell(nextHSNRow, HSN_IGST).Value = "Integrated Tax Amount";
            wsHsn.Cell(nextHSNRow, HSN_CGST).Value = "Central Tax Amount";
            wsHsn.Cell(nextHSNRow, HSN_SGST).Value = "State/UT Tax Amount";
            wsHsn.Cell(nextHSNRow, HSN_CESS).Value = "Cess Amount";
            nextHSNRow++;
        }

        /// <summary>
        /// Writes one row per collected HSN record. Zero amounts and a zero quantity are left as
        /// blank cells rather than "0.00", and all amounts are written as absolute values.
        /// </summary>
        internal void WriteHSN()
        {
            if (hsnSummary.list.Count < 1) return;
            decimal totalvalue;

            foreach (HSNRec r in hsnSummary.list)
            {
                wsHsn.Cell(nextHSNRow, HSN_NO).Value = r.HSNCode;
                // The description is written only when the HSN code is empty.
                if (String.IsNullOrEmpty(r.HSNCode))
                    wsHsn.Cell(nextHSNRow, HSN_DESC).Value = r.Description;
                wsHsn.Cell(nextHSNRow, HSN_UQC).Value = r.UQC;
                if (r.TotalQuantity != 0) wsHsn.Cell(nextHSNRow, HSN_TOTALQTY).Value = Math.Abs(r.TotalQuantity).ToString("0.00");

                // Total value is recomputed here as taxable value plus every tax, and the record's
                // own TotalValue is not used. For example, 1000 taxable with CGST 90 and SGST 90
                // gives 1180.
                totalvalue = r.TaxableValue + r.IGST + r.CGST + r.SGST + r.CESS;
                if (totalvalue != 0) wsHsn.Cell(nextHSNRow, HSN_TOTALVALUE).Value = Math.Abs(totalvalue).ToString("0.00");

                if (r.TaxableValue != 0) wsHsn.Cell(nextHSNRow, HSN_TAXABLEVALUE).Value = Math.Abs(r.TaxableValue).ToString("0.00");
                if (r.IGST != 0) wsHsn.Cell(nextHSNRow, HSN_IGST).Value = Math.Abs(r.IGST).ToString("0.00");
                if (r.CGST != 0) wsHsn.Cell(nextHSNRow, HSN_CGST).Value = Math.Abs(r.CGST).ToString("0.00");
                if (r.SGST != 0) wsHsn.Cell(nextHSNRow, HSN_SGST).Value = Math.Abs(r.SGST).ToString("0.00");
                if (r.CESS != 0) wsHsn.Cell(nextHSNRow, HSN_CESS).Value = Math.Abs(r.CESS).ToString("0.00");
                nextHSNRow++;
            }
        }
    }
}
