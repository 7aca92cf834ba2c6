/*
 * Builds an Excel workbook of GST return working sheets: a GSTR-3B summary, party and voucher
 * error lists, a detail sheet for each category passed to DumpTableDetails (plus a reverse-charge
 * sheet when needed), a daily unregistered-purchase sheet and a sheet of non-GST payments.
 * PrepareTemplate must run first, since it creates the summary, party-error and daily sheets and
 * the daily lists that later calls write into. DumpTableDetails walks each category's voucher ids
 * through DumpVoucherDetails, which groups each voucher's taxes by rate via GetRateSplit, writes
 * one row per group and adds the amounts to the shared gstr3b totals. DumpDailyURD also adds to
 * gstr3b, so DumpGSTR3B, which only reads those totals, has to come last. Row-counter fields track
 * the next free row on each sheet between calls.
 */
using System;
using System.Collections.Generic;
using OfficeOpenXml;
using Gartevex.Core.GST;
using Gartevex.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.BelsaRen
{
    public class GSTDumpExcel : BelsaRenOld
    {
        const int PE_COL_PARTY_NAME = 1;
        const int PE_COL_ERROR = 2;

        const int VE_COL_VOUDATE = 1;
        const int VE_COL_VOUNUM = 2;
        const int VE_COL_PARTYVOUNUM = 3;
        const int VE_COL_VOUTYPE = 4;
        const int VE_COL_PARTY = 5;
        const int VE_COL_ERROR = 6;

        /// <summary>
        /// Column layout of each category detail sheet. B2B_COL_PARTY_INV and B2B_COL_NOTEVOUNUM
        /// share column 7, which holds the party's invoice number on invoice sheets and the note
        /// voucher number on return sheets.
        /// </summary>
        const int B2B_COL_3BTABLE = 1;
        const int B2B_COL_Party = 2;
        const int B2B_COL_GSTIN = 3;
        const int B2B_COL_VOUNUM = 4;
        const int B2B_COL_DATE = 5;
        const int B2B_COL_VOUTYPE = 6;
        const int B2B_COL_PARTY_INV = 7;
        const int B2B_COL_NOTEVOUNUM = 7;
        const int B2B_COL_NOTEDATE = 8;
        const int B2B_COL_NOTE_TYPE = 9;
        const int B2B_COL_INV_VALUE = 10;
        const int B2B_COL_STATE = 11;
        const int B2B_COL_REV_CHARGE = 12;
        const int B2B_COL_INV_TYPE = 13;
        const int B2B_COL_ECOM = 14;
        const int B2B_COL_RATE = 15;
        const int B2B_COL_TAXABLE_VAL = 16;
        const int B2B_COL_IGST = 17;
        const int B2B_COL_CGST = 18;
        const int B2B_COL_SGST = 19;
        const int B2B_COL_CESS = 20;
        /// <summary>
        /// Columns of the Daily Urd sheet, used by both WriteDailyURDHeader and DumpDailyURD.
        /// </summary>
        const int DU_COL_3BTABLE = 1;
        const int DU_COL_DATE = 2;
        const int DU_COL_VALUE = 3;
        const int DU_COL_TAXABLE_VALUE = 4;
        const int DU_COL_IGST = 5;
        const int DU_COL_CGST = 6;
        const int DU_COL_SGST = 7;
        const int DU_COL_CESS = 8;
        /// <summary>
        /// Columns of the non-GST payment sheet; DumpNonGstPayment writes the same positions as
        /// literal numbers, so changing a constant here needs that method changed too.
        /// </summary>
        const int NG_COL_ACC = 1;
        const int NG_COL_VOUNUM = 2;
        const int NG_COL_DATE = 3;
        const int NG_COL_VOUTYPE = 4;
        const int NG_COL_AMT = 5;


        /// <summary>
        /// Display names that become worksheet titles and sheet names; a category missing here
        /// falls back to its enum name in GetGSTRCategotyName. Excel needs sheet names to be unique
        /// within a workbook, so two categories should not map to the same text.
        /// </summary>
        private static Dictionary<GSTRCatagory, String> gstrCategotyNames = new Dictionary<GSTRCatagory, string>()
        {
            {GSTRCatagory.Sale_b2b,"Sale B2B" },
            {GSTRCatagory.Sale_b2cs ,"Sale B2C"},
            {GSTRCatagory.Sale_b2cl ,"Sale B2CL"},
            {GSTRCatagory.Sale_UrdOtherState ,"Sale URD Other State"},
            {GSTRCatagory.Sale_CompositionOtherState,"Sale Composite Other State" },
            {GSTRCatagory.SaleRet_rd ,"Sales Ret RD"},
            {GSTRCatagory.SaleRet_urd ,"Sales Ret URD"},
            {GSTRCatagory.Purc_urd,"Purchase URD" },
            {GSTRCatagory.Purc_rd,"Purchase RD" },
            {GSTRCatagory.Purc_comp,"Purchase Composition" },
            {GSTRCatagory.PurcRet_rd ,"Purchase Ret RD"},
            {GSTRCatagory.PurcRet_urd,"Purchase Ret URD" }
        };

        /// <summary>
        /// dumpWs is replaced on every DumpTableDetails call, and dumpWsRev is cleared then.
        /// wsPaymentNonGST is created on first use and then kept for the rest of the workbook.
        /// </summary>
        ExcelWorksheet ws3b;
        ExcelWorksheet wsPartyErrors;
        ExcelWorksheet wsDailyURD;
        ExcelWorksheet dumpWs;
        ExcelWorksheet dumpWsRev;
        ExcelWorksheet wsVouErrors;
        ExcelWorksheet wsPaymentNonGST;

        /// <summary>
        /// Next free row on each sheet, starting at 1. startDataDumpRow is 4 because a category
        /// sheet has its title on row 1, a blank row 2 and column headers on row 3, so voucher rows
        /// begin at row 4; the total formulas sum from there.
        /// </summary>
        int next3bRow = 1;
        int nextPartyRow = 1;
        int nextDuRow = 1;
        int nextDumpRow = 1;
        int startDataDumpRow = 4;
        int nextDumpRowRev = 1;
        int startDataDumpRowRev = 4;
        int nextVouErrorRow = 1;
        int nextPaymentNonGST = 1;

        /// <summary>
        /// Both hold the same URDLiablity objects, one per day: the dictionary finds a day's entry
        /// by its exact date while DumpVoucherDetails accumulates, and the list keeps them for
        /// sorting and writing in DumpDailyURD.
        /// </summary>
        List<URDLiablity> dailyUrd;
        Dictionary<DateTime, URDLiablity> urdLookup;

        /// <summary>
        /// Running GSTR-3B totals, added to by DumpVoucherDetails and DumpDailyURD and read by
        /// DumpGSTR3B.
        /// </summary>
        GSTR3B gstr3b;

        /// <summary>
        /// Only the totals object is made here; worksheets and the daily lists wait for
        /// PrepareTemplate.
        /// </summary>
        public GSTDumpExcel() : base()
        {
            gstr3b = new GSTR3B();
        }


        /// <summary>
        /// Must be called before the other writers: WriteTableBHeader writes into wsDailyURD and
        /// DumpVoucherDetails into urdLookup and dailyUrd, which are null until set here. The Daily
        /// Urd title goes on row 1 while nextDuRow stays 1, so the next header written to that
        /// sheet uses row 1 as well.
        /// </summary>
        internal void PrepareTemplate()
        {
            ws3b = exl.Workbook.Worksheets.Add("GSTR-3B");
            wsPartyErrors = exl.Workbook.Worksheets.Add("Party Errors");
            WriteSHeader();
            dailyUrd = new List<URDLiablity>();
            urdLookup = new Dictionary<DateTime, URDLiablity>();
            wsDailyURD = exl.Workbook.Worksheets.Add("Daily Urd");
            wsDailyURD.Cell(1, 1).Value = "Daily Urd";
        }

        /// <summary>
        /// Leaves one blank row under each sheet's title: both counters move from 1 to 3.
        /// </summary>
        void WriteSHeader()
        {
            ws3b.Cell(next3bRow, 1).Value = "GSTR - 3B";
            ++next3bRow;
            ++next3bRow;

            //Party Error Write header
            wsPartyErrors.Cell(nextPartyRow, 1).Value = "Party"; ;
            wsPartyErrors.Cell(nextPartyRow, 2).Value = "Error";
            ++nextPartyRow;
            ++nextPartyRow;
        }

        /// <summary>
        /// pchk is a bit set from the validator, and each bit tested below appends one message
        /// line. The default-address check also only runs when pchk is nonzero.
        /// </summary>
        internal void WritePartyError(GSTPartyErrors party)
        {
            string errs = "";

            int pchk = ValidateVou.ValidateGSTParty(party.PartyId);

            // When the validator reports 0, nothing is written at all. A nonzero pchk made only of
            // bits not tested here, for a party with a known default state, also yields no row.
            if (pchk != 0)
            {
                if ((pchk & 65536) != 0)
                    errs += "\nNo Party type";

                if ((pchk & 131072) != 0)
                    errs += "\nNo Billing Address";

                if ((pchk & 262144) != 0)
                    errs += "\nNo State in Address";

                if ((pchk & 524288) != 0)
                    errs += "\nNo GSTIN";

                // Messages for these three bits come from StrTable by key rather than fixed text.
                if ((pchk & 1048576) != 0)
                    errs += "\n" + StrTable.GetString("n_gstin_len");

                if ((pchk & 2097152) != 0)
                    errs += "\n" + StrTable.GetString("n_gstin_format");

                if ((pchk & 4194304) != 0)
                    errs += "\n" + StrTable.GetString("n_gstin_statemm");

                AddressInfo adrs = OLManager.Addresss.GetDefaultAddress(party.PartyId);
                if (adrs == null)
                    errs += "\n No default address set for party";
                else
                {
                    // GetCode returning -1 marks a state name it does not recognise.
                    int code = IndianStates.GetCode(adrs.state);
                    if (code == -1)
                        errs += "\nUnknown state " + adrs.state;
                }

                // Every message starts with a newline, so a written cell begins with an empty
                // line.
                if (!string.IsNullOrEmpty(errs))
                {
                    wsPartyErrors.Cell(nextPartyRow, 1).Value = OLManager.Accounts.GetName(party.PartyId);
                    wsPartyErrors.Cell(nextPartyRow, 2).Value = errs;
                    ++nextPartyRow;
                }
            }
        }

        /// <summary>
        /// Writes one row per voucher error at nextVouErrorRow: date, voucher number, party's
        /// voucher number, type name and party go in columns 1 to 5, following the VE_COL_ order.
        /// Only the missing-billing-address category produces error text; any other category leaves
        /// column 6 empty.
        /// </summary>
        internal void WriteVouError(GSTVouErrors vouError)
        {
            string errs = "";
            wsVouErrors.Cell(nextVouErrorRow, 1).Value = Util.DateToDD_MMM_YYYYFmt(vouError.vouDate);
            wsVouErrors.Cell(nextVouErrorRow, 4).Value = const_voutype.GetName(vouError.type);
            wsVouErrors.Cell(nextVouErrorRow, 2).Value = vouError.vouNum;
            wsVouErrors.Cell(nextVouErrorRow, 3).Value = vouError.partyVouNum;
            wsVouErrors.Cell(nextVouErrorRow, 5).Value = vouError.party;

            if (vouError.error == GSTVouErrorCategory.noBillingAddress)
                errs += " No billing address sepcified. ";

            wsVouErrors.Cell(nextVouErrorRow, 6).Value = errs;
            ++nextVouErrorRow;
        }

        /// <summary>
        /// Starts a new category sheet and resets nextDumpRow so numbering restarts; the title goes
        /// on row 1 and the counter is left at 3 for WriteTableBHeader.
        /// </summary>
        private void CreateDumpWorksheet(GSTRCatagory cat)
        {
            string name = GetGSTRCategotyName(cat);
            nextDumpRow = 1;
            dumpWs = exl.Workbook.Worksheets.Add(name);
            dumpWs.Cell(nextDumpRow, 1).Value = name;
            ++nextDumpRow;
            ++nextDumpRow;
        }

        /// <summary>
        /// Same layout for the reverse-charge sheet; the " (Reverse)" suffix keeps its name apart
        /// from the main category sheet.
        /// </summary>
        private void CreateDumpWorksheetRev(GSTRCatagory cat)
        {
            string name = GetGSTRCategotyName(cat) + " (Reverse)";
            nextDumpRowRev = 1;
            dumpWsRev = exl.Workbook.Worksheets.Add(name);
            dumpWsRev.Cell(nextDumpRowRev, 1).Value = name;
            ++nextDumpRowRev;
            ++nextDumpRowRev;
        }

        private string GetGSTRCategotyName(GSTRCatagory cat)
        {
            if (gstrCategotyNames.ContainsKey(cat))
                return gstrCategotyNames[cat];
            return cat.ToString();
        }

        /// <summary>
        /// Merges one tax split into gSplit, keyed on rate, reverse-charge flag and taxability
        /// together. A matching entry has its amounts added; otherwise a new entry is appended, so
        /// the list keeps first-seen order. For example, two 18% regular splits of 1000 (90 CGST,
        /// 90 SGST) and 500 (45, 45) end as one entry of 1500 with 135 and 135, while an 18%
        /// reverse-charge split gets its own entry.
        /// </summary>
        void AddTaxToGSplitList(decimal rate, decimal asesAmt, bool isReversecharge, decimal igst, decimal cgst, decimal sgst, decimal cess,
            int taxability, List<GSTRDumpSplit> gSplit)
        {
            int i;
            for (i = 0; i < gSplit.Count; ++i)
                if (gSplit[i].rate == rate && gSplit[i].isReverse == isReversecharge && gSplit[i].taxability == taxability)
                    break;

            // i equals Count only when the loop found no match.
            if (i == gSplit.Count)
            {
                gSplit.Add(new GSTRDumpSplit());
                gSplit[i].rate = rate;
                gSplit[i].isReverse = isReversecharge;
                gSplit[i].taxability = taxability;
            }

            gSplit[i].taxableamt += asesAmt;
            gSplit[i].igst += igst;
            gSplit[i].cgst += cgst;
            gSplit[i].sgst += sgst;
            gSplit[i].cess += cess;
        }

        /// <summary>
        /// Reads the voucher, computes its taxes as of the voucher date and folds each split's tax
        /// lines into rate groups through AddTaxToGSplitList. The loop index i is used on both
        /// tax.splitTaxes and vou.aSplit, so the two lists are taken to line up by position. gstin
        /// and state come from the voucher's billing address and stay empty when it has none.
        /// </summary>
        private List<GSTRDumpSplit> GetRateSplit(Guid vouid, out VoucherInfo vou, out string gstin, out string state,
            out string ecom_gstn, bool isForVou, GSTRCatagory cat)
        {
            List<GSTRDumpSplit> gSplit = new List<GSTRDumpSplit>();
            vou = VoucherList.Read(vouid);
            gstin = "";
            state = "";
            ecom_gstn = "";
            decimal rate, igst, cgst, sgst, cess;

            var tax = VTC.GetVoucherTaxes(vou, vou.hdr.date);
            var allSpl = tax.splitTaxes;
            for (int i = 0; i < allSpl.Count; ++i)
            {
                var sp = allSpl[i];
                if (sp != null)
                {
                    rate = 0; igst = 0; cgst = 0; sgst = 0; cess = 0;

                    // For unregistered-party purchases, splits with no tax lines on vouchers of
                    // type 2 or 3 are not grouped at all. Those whose account passes
                    // CanApplyGSTTaxes go to the non-GST payment sheet instead, and the rest are
                    // dropped.
                    if (cat == GSTRCatagory.Purc_urd && (vou.hdr.type == 2 || vou.hdr.type == 3) && sp.taxes.Count == 0)
                    {
                        if (OLManager.Accounts.CanApplyGSTTaxes(vou.aSplit[i].aSplit.acc))
                            DumpNonGstPayment(vou, i);
                        continue;
                    }

                    // Splits without rate data are skipped, since the group needs
                    // sp.rates.gstRates.taxability.
                    if (sp.rates != null)
                    {
                        foreach (var stx in sp.taxes)
                        {
                            // Unregistered purchases use the computed tax amount; every other
                            // category uses the amount entered on the voucher.
                            decimal amt = cat == GSTRCatagory.Purc_urd ? stx.cmptTaxamt : stx.enteredTaxamt;

                            // Cess is kept apart and does not add to rate, so rate is the sum of
                            // the other tax lines. For example, 9% CGST plus 9% SGST gives 18, and
                            // 18% IGST alone also gives 18, so intra-state and inter-state splits
                            // at the same rate share a group.
                            if (stx.taxacc == GSTData.CESS)
                                cess += amt;
                            else
                            {
                                if (stx.taxacc == GSTData.IGST)
                                    igst += amt;
                                if (stx.taxacc == GSTData.CGST)
                                    cgst += amt;
                                if (stx.taxacc == GSTData.SGST)
                                    sgst += amt;

                                rate += stx.rate;
                            }
                        }

                        AddTaxToGSplitList(rate, sp.asesAmt, sp.isRCM, igst, cgst, sgst, cess, sp.rates.gstRates.taxability, gSplit);
                    }
                }
            }
            AddressInfo adrs = OLManager.Addresss.Get(vou.hdr.billAddr);
            if (adrs != null)
            {
                gstin = adrs.gstnNum;
                // The state is written as its two-digit code, a hyphen and the name; for example,
                // code 7 with name X gives "07-X".
                state = IndianStates.GetCode(adrs.state).ToString("00") + "-" + adrs.state;
            }

            return gSplit;
        }

        /// <summary>
        /// Writes one row for account split s: account name, voucher number, date, type and the
        /// split amount made positive. The sheet is created on the first call and reused across
        /// categories, so all such payments collect in one list.
        /// </summary>
        private void DumpNonGstPayment(VoucherInfo vou, int s)
        {
            if (wsPaymentNonGST == null)
                CreateDumpWorksheetNonGSTPayment();

            wsPaymentNonGST.Cell(nextPaymentNonGST, 1).Value = OLManager.Accounts.GetName(vou.aSplit[s].aSplit.acc);
            wsPaymentNonGST.Cell(nextPaymentNonGST, 2).Value = vou.hdr.vounum;
            wsPaymentNonGST.Cell(nextPaymentNonGST, 4).Value = const_voutype.GetName(vou.hdr.type);
            wsPaymentNonGST.Cell(nextPaymentNonGST, 3).Value = Util.DateToDD_MMM_YYYYFmt(vou.hdr.date);
            wsPaymentNonGST.Cell(nextPaymentNonGST, 5).Value = Math.Abs(vou.aSplit[s].aSplit.Amount).ToString("0.00");
            ++nextPaymentNonGST;
        }

        /// <summary>
        /// Title on row 1, blank row 2 and headers on row 3, leaving nextPaymentNonGST at 4 for the
        /// first payment.
        /// </summary>
        private void CreateDumpWorksheetNonGSTPayment()
        {
            string name = "Purchase - NonGST";
            nextPaymentNonGST = 1;
            wsPaymentNonGST = exl.Workbook.Worksheets.Add(name);
            wsPaymentNonGST.Cell(nextPaymentNonGST, 1).Value = name;
            ++nextPaymentNonGST;
            ++nextPaymentNonGST;
            wsPaymentNonGST.Cell(nextPaymentNonGST, NG_COL_ACC).Value = "Account";
            wsPaymentNonGST.Cell(nextPaymentNonGST, NG_COL_VOUNUM).Value = "Voucher Number";
            wsPaymentNonGST.Cell(nextPaymentNonGST, NG_COL_VOUTYPE).Value = "Voucher Type";
            wsPaymentNonGST.Cell(nextPaymentNonGST, NG_COL_DATE).Value = "Voucher Date";
            wsPaymentNonGST.Cell(nextPaymentNonGST, NG_COL_AMT).Value = "Amount";
            ++nextPaymentNonGST;
        }

        /// <summary>
        /// Writes one row per rate group of the voucher, to the category sheet or, for
        /// reverse-charge groups when noReverseTab is false, to the reverse-charge sheet, and adds
        /// each group to the matching gstr3b bucket. The caller must already have created dumpWs
        /// and written its header, because rows go to dumpWs at nextDumpRow without a check.
        /// Amounts are written and added as absolute values; returns subtract by passing negated
        /// values.
        /// </summary>
        internal void DumpVoucherDetails(GSTRCatagory cat, //GSTR table category 
            Guid vouid, //Voucher id
            bool isReturn,    //Is this a return voucher
            bool writePartyInvoice, //Write party invoice number to excel
            bool noReverseTab) //Write reverse charge voucher to seperate tab
        {
            //vou => Voucher information
            VoucherInfo vou;
            string gstin, state, eCom_GSTN;
            // Fixed text written to the reverse-charge and invoice-type columns of every row.
            string isRCM = "N";
            string type = "Regular";

            var gRatelst = GetRateSplit(vouid, out vou, out gstin, out state, out eCom_GSTN, false, cat);
            // Unregistered purchases are also summed per date for the Daily Urd sheet. A date seen
            // for the first time gets a new entry in both urdLookup and dailyUrd, so the two stay
            // in step, and each later voucher of that date adds its absolute amounts to the same
            // entry.
            if (cat == GSTRCatagory.Purc_urd)
            {
                if (!urdLookup.ContainsKey(vou.hdr.date))
                {
                    URDLiablity ur = new URDLiablity()
                    {
                        date = vou.hdr.date
                    };
                    urdLookup[vou.hdr.date] = ur;
                    dailyUrd.Add(ur);
                }

                urdLookup[vou.hdr.date].voulist.Add(vou.hdr.id);
                foreach (GSTRDumpSplit b in gRatelst)
                {
                    urdLookup[vou.hdr.date].assValue += Math.Abs(b.taxableamt);
                    urdLookup[vou.hdr.date].igst += Math.Abs(b.igst);
                    urdLookup[vou.hdr.date].cgst += Math.Abs(b.cgst);
                    urdLookup[vou.hdr.date].sgst += Math.Abs(b.sgst);
                    urdLookup[vou.hdr.date].cess += Math.Abs(b.cess);
                }
            }

            string orig = "";
            DateTime orgdate = DateTime.MinValue;
            bool isFound = false;

            // For returns, the source invoice from GSTRTableGenerator supplies the original number
            // and date for columns 4 and 5, and its billing address replaces the GSTIN and state
            // taken from the return. When no source is found, these columns stay empty and the
            // return's own address values are kept.
            if (isReturn)
            {
                Guid sVouid = GSTRTableGenerator.GetSourceForReturn(vou);
                if (sVouid != Guid.Empty)
                {
                    // Only the header is loaded, since just the number, date and billing address
                    // of the source are read.
                    VoucherInfo svou = new VoucherInfo();
                    svou.hdr = OLManager.VouHeaders.Get(sVouid);
                    orig = svou.hdr.vounum;
                    orgdate = svou.hdr.date;
                    isFound = true;
                    AddressInfo adrs = OLManager.Addresss.Get(svou.hdr.billAddr);
                    if (adrs != null)
                    {
                        gstin = adrs.gstnNum;
                        state = IndianStates.GetCode(adrs.state).ToString("00") + "-" + adrs.state;
                    }
                }
            }

            for (int p = 0; gRatelst != null && p < gRatelst.Count; ++p)
            {
                ExcelWorksheet ws;
                int nRow;
                // Picks the sheet and its row counter. The reverse-charge sheet, with its header,
                // is made on the first reverse-charge group of a category, because
                // DumpTableDetails clears dumpWsRev beforehand. The same condition at the end of
                // the loop chooses which counter to advance, so both tests must stay identical.
                if (gRatelst[p].isReverse && !noReverseTab)
                {
                    if (dumpWsRev == null)
                    {
                        CreateDumpWorksheetRev(cat);
                        WriteTableBHeader(dumpWsRev, cat, isReturn, writePartyInvoice, ref nextDumpRowRev);
                    }
                    ws = dumpWsRev;
                    nRow = nextDumpRowRev;
                }
                else
                {
                    ws = dumpWs;
                    nRow = nextDumpRow;
                }

                // Vouchers of types 2 and 3 leave the party column empty; others take the name of
                // the first account split's account.
                if (vou.hdr.type != 2 && vou.hdr.type != 3)
                    ws.Cell(nRow, 2).Value = OLManager.Accounts.GetName(vou.aSplit[0].aSplit.acc);
                ws.Cell(nRow, 3).Value = gstin;
                if (isReturn)
                {
                    if (isFound)
                    {
                        ws.Cell(nRow, 4).Value = orig;
                        ws.Cell(nRow, 5).Value = Util.DateToDD_MMM_YYYYFmt(orgdate);
                    }
                    ws.Cell(nRow, B2B_COL_NOTEVOUNUM).Value = vou.hdr.vounum;
                    ws.Cell(nRow, B2B_COL_NOTEDATE).Value = Util.DateToDD_MMM_YYYYFmt(vou.hdr.date);
                    // "C" for sale returns, "D" for every other return category.
                    ws.Cell(nRow, B2B_COL_NOTE_TYPE).Value = cat == GSTRCatagory.SaleRet_rd || cat == GSTRCatagory.SaleRet_urd ? "C" : "D";
                }
                else
                {
                    ws.Cell(nRow, 4).Value = vou.hdr.vounum;
                    ws.Cell(nRow, 5).Value = Util.DateToDD_MMM_YYYYFmt(vou.hdr.date);
                }
                ws.Cell(nRow, 6).Value = const_voutype.GetName(vou.hdr.type);
                // For a voucher whose first account split is 11800 and that has two rate groups,
                // both rows show 11800 here, while their taxable values differ.
                ws.Cell(nRow, B2B_COL_INV_VALUE).Value = Math.Abs(GetInvoiceValue(vou, gRatelst[p])).ToString("0.00");

                // Column 7 is the same column as the note voucher number; DumpTableDetails asks
                // for party invoices only on purchase categories, none of which is a return.
                if (writePartyInvoice)
                    ws.Cell(nRow, B2B_COL_PARTY_INV).Value = vou.hdr.partyVounum;
                ws.Cell(nRow, B2B_COL_STATE).Value = state;
                ws.Cell(nRow, B2B_COL_REV_CHARGE).Value = isRCM;
                ws.Cell(nRow, B2B_COL_INV_TYPE).Value = type;
                ws.Cell(nRow, B2B_COL_ECOM).Value = eCom_GSTN;
                ws.Cell(nRow, B2B_COL_RATE).Value = gRatelst[p].rate.ToString("0.00");
                ws.Cell(nRow, B2B_COL_TAXABLE_VAL).Value = Math.Abs(gRatelst[p].taxableamt).ToString("0.00");

                // A zero tax amount leaves its cell blank rather than 0.00; SUM and SUMIF skip
                // blank cells.
                if (gRatelst[p].igst != 0)
                    ws.Cell(nRow, B2B_COL_IGST).Value = Math.Abs(gRatelst[p].igst).ToString("0.00");

                if (gRatelst[p].cgst != 0)
                    ws.Cell(nRow, B2B_COL_CGST).Value = Math.Abs(gRatelst[p].cgst).ToString("0.00");

                if (gRatelst[p].sgst != 0)
                    ws.Cell(nRow, B2B_COL_SGST).Value = Math.Abs(gRatelst[p].sgst).ToString("0.00");

                if (gRatelst[p].cess != 0)
                    ws.Cell(nRow, B2B_COL_CESS).Value = Math.Abs(gRatelst[p].cess).ToString("0.00");

                // The column 1 label set here is what the SUMIF totals in SetTotalForColumn match
                // on. For sales, taxability 0 goes to 3.1a, 1 or 2 to 3.1c, 3 to 3.1e, and any
                // other value to 3.1c only when all four taxes are zero. Otherwise the row gets no
                // label and adds nothing to gstr3b. Categories with no case here, such as
                // Purc_urd, Purc_comp and PurcRet_urd, write rows but add nothing; Purc_urd
                // reaches gstr3b only through DumpDailyURD.
                switch (cat)
                {
                    case GSTRCatagory.Sale_b2b:
                    case GSTRCatagory.Sale_b2cs:
                    case GSTRCatagory.Sale_b2cl:
                        if (gRatelst[p].taxability == 0)
                        {
                            ws.Cell(nRow, 1).Value = "3.1a";
                            gstr3b.AddSaleTaxable(Math.Abs(gRatelst[p].taxableamt),
                                               Math.Abs(gRatelst[p].igst),
                                               Math.Abs(gRatelst[p].cgst),
                                               Math.Abs(gRatelst[p].sgst),
                                               Math.Abs(gRatelst[p].cess));
                        }
                        else if (gRatelst[p].taxability == 1 ||
                            gRatelst[p].taxability == 2)
                        {
                            ws.Cell(nRow, 1).Value = "3.1c";
                            gstr3b.AddSaleExempt(Math.Abs(gRatelst[p].taxableamt));
                        }
                        else if (gRatelst[p].taxability == 3)
                        {
                            ws.Cell(nRow, 1).Value = "3.1e";
                            gstr3b.AddSaleNonGST(Math.Abs(gRatelst[p].taxableamt));
                        }
                        else if (Math.Abs(gRatelst[p].igst) + Math.Abs(gRatelst[p].cgst) + Math.Abs(gRatelst[p].sgst) + Math.Abs(gRatelst[p].cess) == 0)
                        {
                            ws.Cell(nRow, 1).Value = "3.1c";
                            gstr3b.AddSaleExempt(Math.Abs(gRatelst[p].taxableamt));
                        }
                        break;

                    // Sale returns reduce the 3.1a totals, because each absolute amount is negated
                    // before it is added.
                    case GSTRCatagory.SaleRet_rd:
                    case GSTRCatagory.SaleRet_urd:
                        ws.Cell(nRow, 1).Value = "3.1a";
                        gstr3b.AddSaleTaxable(0 - Math.Abs(gRatelst[p].taxableamt),
                                           0 - Math.Abs(gRatelst[p].igst),
                                           0 - Math.Abs(gRatelst[p].cgst),
                                           0 - Math.Abs(gRatelst[p].sgst),
                                           0 - Math.Abs(gRatelst[p].cess));

                        break;

                    // Registered purchases under reverse charge count toward 3.1d, and all others
                    // toward 4.a.5.
                    case GSTRCatagory.Purc_rd:
                        if (gRatelst[p].isReverse)
                        {
                            ws.Cell(nRow, 1).Value = "3.1d";
                            gstr3b.AddPurchaseURD(Math.Abs(gRatelst[p].taxableamt),
                                               Math.Abs(gRatelst[p].igst),
                                               Math.Abs(gRatelst[p].cgst),
                                               Math.Abs(gRatelst[p].sgst),
                                               Math.Abs(gRatelst[p].cess));
                        }
                        else
                        {
                            ws.Cell(nRow, 1).Value = "4.a.5";
                            gstr3b.AddPurchaseRD(Math.Abs(gRatelst[p].taxableamt),
                                               Math.Abs(gRatelst[p].igst),
                                               Math.Abs(gRatelst[p].cgst),
                                               Math.Abs(gRatelst[p].sgst),
                                               Math.Abs(gRatelst[p].cess));
                        }

                        break;

                    case GSTRCatagory.PurcRet_rd:
                        ws.Cell(nRow, 1).Value = "4.a.5";
                        gstr3b.AddPurchaseRD(0 - Math.Abs(gRatelst[p].taxableamt),
                                           0 - Math.Abs(gRatelst[p].igst),
                                           0 - Math.Abs(gRatelst[p].cgst),
                                           0 - Math.Abs(gRatelst[p].sgst),
                                           0 - Math.Abs(gRatelst[p].cess));
                        break;

                    // DumpGSTR3B lists these entries in table 3.2 together with the
                    // place-of-supply text passed here.
                    case GSTRCatagory.Sale_UrdOtherState:
                        ws.Cell(nRow, 1).Value = "3.2 1";
                        gstr3b.AddSaleURDOutSide(Math.Abs(gRatelst[p].taxableamt), Math.Abs(gRatelst[p].igst), state);
                        break;

                    case GSTRCatagory.Sale_CompositionOtherState:
                        ws.Cell(nRow, 1).Value = "3.2 2";
                        gstr3b.AddSaleCompositionOutSide(Math.Abs(gRatelst[p].taxableamt), Math.Abs(gRatelst[p].igst), state);
                        break;
                }

                if (gRatelst[p].isReverse && !noReverseTab)
                    ++nextDumpRowRev;
                else
                    ++nextDumpRow;
            }
        }

        /// <summary>
        /// Vouchers of types 2 and 3 report the group's taxable amount. Any other voucher reports
        /// its first account split's amount, which is the same on every rate row of that voucher.
        /// </summary>
        private decimal GetInvoiceValue(VoucherInfo vou, GSTRDumpSplit split)
        {
            if (vou.hdr.type == 2 || vou.hdr.type == 3)
                return split.taxableamt;
            else
                return vou.aSplit[0].aSplit.Amount;
        }

        /// <summary>
        /// Writes a SUM one row below end over rows start to end of column col. Callers pass the
        /// first unused row as end, so that empty row is inside the range. ADDRESS and INDIRECT
        /// build the range from numbers, so no column letter is needed. With conditionalTotal, a
        /// blank row is left and three SUMIF rows follow, for the 3.1a, 3.1c and 3.1e labels in
        /// column 1. For data on rows 4 to 6 with end 7, the SUM lands on row 8 and the SUMIFs on
        /// rows 10, 11 and 12.
        /// </summary>
        private void SetTotalForColumn(ExcelWorksheet ws, int col, int start, int end, bool conditionalTotal)
        {
            ws.Cell(end + 1, col).Formula = "=SUM(INDIRECT(ADDRESS(" + start + ", " + col + ") & \":\" & ADDRESS(" + end + ", " + col + ")))";

            // Both references are built before end moves, so the SUMIF rows cover only rows start
            // to end.
            string cref = "INDIRECT(ADDRESS(" + start + ", " + col + ") & \":\" & ADDRESS(" + end + ", " + col + "))";
            string tref = "INDIRECT(ADDRESS(" + start + ", " + 1 + ") & \":\" & ADDRESS(" + end + ", " + 1 + "))";
            string cnd = "\"3.1a\"";
            if (conditionalTotal)
            {
                ++end;
                ++end;
                string f = "SUMIF(" + tref + ", " + cnd + ", " + cref + ")";
                ws.Cell(end + 1, col).Formula = f;
                // Each column's call rewrites the same labels in column 1.
                ws.Cell(end + 1, 1).Value = "Total for 3.1a";

                cnd = "\"3.1c\"";
                f = "SUMIF(" + tref + ", " + cnd + ", " + cref + ")";
                ++end;
                ws.Cell(end + 1, col).Formula = f;
                ws.Cell(end + 1, 1).Value = "Total for 3.1c";

                cnd = "\"3.1e\"";
                f = "SUMIF(" + tref + ", " + cnd + ", " + cref + ")";
                ++end;
                ws.Cell(end + 1, col).Formula = f;
                ws.Cell(end + 1, 1).Value = "Total for 3.1e";
            }
        }

        /// <summary>
        /// Writes column headers on row n and advances n through ref, so the caller's counter moves
        /// past them. Return sheets label columns 7 to 9 for the note. Invoice sheets hide columns
        /// 8 and 9 by setting their width to 0, and hide column 7 the same way unless party invoice
        /// numbers are written.
        /// </summary>
        private void WriteTableBHeader(ExcelWorksheet ws, GSTRCatagory cat, bool isReturn, bool writePartyInvoice, ref int n)
        {
            wsDailyURD.Cell(nextDuRow, DU_COL_3BTABLE).Value = "3BTable";
            ws.Cell(n, 2).Value = "Party";
            ws.Cell(n, 3).Value = "GSTIN/UIN";
            if (isReturn)
            {
                ws.Cell(n, 4).Value = "Invoice Number";
                ws.Cell(n, 5).Value = "Invoice date";
                ws.Cell(n, 7).Value = "Note Voucher Number";
                ws.Cell(n, 8).Value = "Note Voucher date";
                ws.Cell(n, 10).Value = "Note Voucher Value";
                ws.Cell(n, 9).Value = "Document Type";
            }
            else
            {
                ws.Cell(n, 4).Value = "Invoice Number";
                ws.Cell(n, 5).Value = "Invoice date";
                ws.Cell(n, 10).Value = "Invoice Value";
                if (writePartyInvoice)
                    ws.Cell(n, 7).Value = "Party Invoice Number";
                else
                    ws.Column(7).Width = 0;
                ws.Column(8).Width = 0;
                ws.Column(9).Width = 0;
            }
            ws.Cell(n, 6).Value = "Voucher Type";
            ws.Cell(n, 11).Value = "Place Of Supply";
            ws.Cell(n, 12).Value = "Reverse Charge";
            ws.Cell(n, 13).Value = "Invoice Type";
            ws.Cell(n, 14).Value = "E-Commerce GSTIN";
            ws.Cell(n, 15).Value = "Rate";
            ws.Cell(n, 16).Value = "Taxable Value";
            ws.Cell(n, 17).Value = "IGST";
            ws.Cell(n, 18).Value = "CGST";
            ws.Cell(n, 19).Value = "SGST";
            ws.Cell(n, 20).Value = "Cess Amount";
            n = n + 1;
        }

        /// <summary>
        /// Dumps one category: a fresh sheet and header, one DumpVoucherDetails call per voucher id
        /// in passlist, then totals for the taxable value and the four tax columns. Clearing
        /// dumpWsRev first makes DumpVoucherDetails create a reverse-charge sheet for this category
        /// only when a reverse-charge group appears. It also lets the totals step below skip the
        /// reverse sheet when none was made.
        /// </summary>
        internal void DumpTableDetails(GSTRCatagory cat, GSTRTable gSTRTable)
        {
            //Call this from the table functions
            dumpWsRev = null;
            bool isReturn = (cat == GSTRCatagory.SaleRet_rd ||
                            cat == GSTRCatagory.SaleRet_urd ||
                            cat == GSTRCatagory.PurcRet_rd ||
                            cat == GSTRCatagory.PurcRet_urd);

            // Only purchase categories write the party's invoice number, and none of them is a
            // return, so column 7 is never asked to hold both values.
            bool incPartyInvoice = (cat == GSTRCatagory.Purc_comp ||
                                    cat == GSTRCatagory.Purc_rd ||
                                    cat == GSTRCatagory.Purc_urd);
            // These two categories keep reverse-charge groups on their main sheet.
            bool noReverseTab = (cat == GSTRCatagory.Purc_urd || cat == GSTRCatagory.SaleRet_urd);

            CreateDumpWorksheet(cat);
            WriteTableBHeader(dumpWs, cat, isReturn, incPartyInvoice, ref nextDumpRow);

            foreach (Guid vouId in gSTRTable.passlist)
                DumpVoucherDetails(cat, vouId, isReturn, incPartyInvoice, noReverseTab);

            // Only sale categories get the per-label SUMIF rows.
            bool conditionalTotal = cat == GSTRCatagory.Sale_b2b ||
                                    cat == GSTRCatagory.Sale_b2cs ||
                                    cat == GSTRCatagory.Sale_b2cl;

            SetTotalForColumn(dumpWs, B2B_COL_TAXABLE_VAL, startDataDumpRow, nextDumpRow, conditionalTotal);
            SetTotalForColumn(dumpWs, B2B_COL_IGST, startDataDumpRow, nextDumpRow, conditionalTotal);
            SetTotalForColumn(dumpWs, B2B_COL_CGST, startDataDumpRow, nextDumpRow, conditionalTotal);
            SetTotalForColumn(dumpWs, B2B_COL_SGST, startDataDumpRow, nextDumpRow, conditionalTotal);
            SetTotalForColumn(dumpWs, B2B_COL_CESS, startDataDumpRow, nextDumpRow, conditionalTotal);

            if (dumpWsRev != null)
            {
                // The reverse sheet uses the same start row as the main sheet, since its title,
                // blank row and header also occupy rows 1 to 3.
                SetTotalForColumn(dumpWsRev, B2B_COL_TAXABLE_VAL, startDataDumpRow, nextDumpRowRev, conditionalTotal);
                SetTotalForColumn(dumpWsRev, B2B_COL_IGST, startDataDumpRow, nextDumpRowRev, conditionalTotal);
                SetTotalForColumn(dumpWsRev, B2B_COL_CGST, startDataDumpRow, nextDumpRowRev, conditionalTotal);
                SetTotalForColumn(dumpWsRev, B2B_COL_SGST, startDataDumpRow, nextDumpRowRev, conditionalTotal);
                SetTotalForColumn(dumpWsRev, B2B_COL_CESS, startDataDumpRow, nextDumpRowRev, conditionalTotal);
            }
        }

        /// <summary>
        /// Writes the header on the current Daily Urd row and moves nextDuRow past it.
        /// </summary>
        void WriteDailyURDHeader()
        {
            wsDailyURD.Cell(nextDuRow, DU_COL_3BTABLE).Value = "3BTable";
            wsDailyURD.Cell(nextDuRow, DU_COL_DATE).Value = "Date";
            wsDailyURD.Cell(nextDuRow, DU_COL_VALUE).Value = "Amount";
            wsDailyURD.Cell(nextDuRow, DU_COL_TAXABLE_VALUE).Value = "Taxable Amount";
            wsDailyURD.Cell(nextDuRow, DU_COL_IGST).Value = "IGST";
            wsDailyURD.Cell(nextDuRow, DU_COL_CGST).Value = "CGST";
            wsDailyURD.Cell(nextDuRow, DU_COL_SGST).Value = "SGST";
            wsDailyURD.Cell(nextDuRow, DU_COL_CESS).Value = "Cess Amount";
            ++nextDuRow;
        }

        /// <summary>
        /// Fills in the days of dr that had no unregistered purchases, then writes one row per day,
        /// so every date in the range appears. startRow is the header row, whose text SUM ignores.
        /// It reads the daily totals built by DumpTableDetails for unregistered purchases and adds
        /// to gstr3b, so it belongs after those calls and before DumpGSTR3B.
        /// </summary>
        internal void DumpDailyURD(dateRange dr)
        {
            WriteDailyURDHeader();
            AddMissingDaysInURDList(dr);
            int startRow = nextDuRow - 1;

            // Missing days were appended at the end of the list, so this sort, using URDLiablity's
            // own comparison, sets the row order.
            dailyUrd.Sort();
            foreach (URDLiablity u in dailyUrd)
            {
                wsDailyURD.Cell(nextDuRow, DU_COL_DATE).Value = Util.DateToStringDisp(u.date);
                wsDailyURD.Cell(nextDuRow, DU_COL_VALUE).Value = u.assValue.ToString("0.00");

                // Only days whose total exceeds 5000 show taxable value and taxes and count toward
                // 3.1d. For example, a day of 4800 shows only its amount, while a day of 5200
                // fills every column and is added to gstr3b. A day of exactly 5000 is handled like
                // 4800.
                if (u.assValue > 5000)
                {
                    wsDailyURD.Cell(nextDuRow, DU_COL_TAXABLE_VALUE).Value = u.assValue.ToString("0.00");
                    wsDailyURD.Cell(nextDuRow, DU_COL_IGST).Value = u.igst.ToString("0.00");
                    wsDailyURD.Cell(nextDuRow, DU_COL_CGST).Value = u.cgst.ToString("0.00");
                    wsDailyURD.Cell(nextDuRow, DU_COL_SGST).Value = u.sgst.ToString("0.00");
                    wsDailyURD.Cell(nextDuRow, DU_COL_CESS).Value = u.cess.ToString("0.00");
                    wsDailyURD.Cell(nextDuRow, DU_COL_3BTABLE).Value = "3.1d";
                    gstr3b.AddPurchaseURD(Math.Abs(u.assValue),
                                          Math.Abs(u.igst),
                                          Math.Abs(u.cgst),
                                          Math.Abs(u.sgst),
                                          Math.Abs(u.cess));
                }
                ++nextDuRow;
            }

            // Columns 3 to 8 run from Amount through Cess.
            SetTotalForColumn(wsDailyURD, 3, startRow, nextDuRow, false);
            SetTotalForColumn(wsDailyURD, 4, startRow, nextDuRow, false);
            SetTotalForColumn(wsDailyURD, 5, startRow, nextDuRow, false);
            SetTotalForColumn(wsDailyURD, 6, startRow, nextDuRow, false);
            SetTotalForColumn(wsDailyURD, 7, startRow, nextDuRow, false);
            SetTotalForColumn(wsDailyURD, 8, startRow, nextDuRow, false);
        }

        /// <summary>
        /// Adds an empty entry for each day from dr.From to dr.To inclusive that is not already in
        /// urdLookup; if From is after To, nothing is added. Entries match on the exact DateTime
        /// value, so a day counts as present only when a voucher date equals the value stepped from
        /// dr.From.
        /// </summary>
        void AddMissingDaysInURDList(dateRange dr)
        {
            for (DateTime tt = dr.From; tt <= dr.To; tt = tt.AddDays(1))
            {
                if (!urdLookup.ContainsKey(tt))
                {
                    URDLiablity u = new URDLiablity()
                    {
                        date = tt
                    };
                    urdLookup[tt] = u;
                    dailyUrd.Add(u);
                }
            }
        }

        /// <summary>
        /// Writes the GSTR-3B summary below the title rows, taking values from the totals gathered
        /// in gstr3b; lines without a matching total get only their label. Writing next3bRow++
        /// inside the cell index advances the row for lines that hold one cell.
        /// </summary>
        internal void DumpGSTR3B(dateRange dr)
        {
            ws3b.Cell(next3bRow++, 1).Value = "3.1 Details of Outward Supplies and inward supplies liable to reverse charge";
            ws3b.Cell(next3bRow++, 1).Value = "";

            ws3b.Cell(next3bRow, 1).Value = "Nature of Supplies";
            ws3b.Cell(next3bRow, 2).Value = "Total Taxable value";
            ws3b.Cell(next3bRow, 3).Value = "Integrated Tax";
            ws3b.Cell(next3bRow, 4).Value = "Central Tax";
            ws3b.Cell(next3bRow, 5).Value = "State/UT Tax";
            ws3b.Cell(next3bRow, 6).Value = "Cess";
            ++next3bRow;

            ws3b.Cell(next3bRow, 1).Value = "1";
            ws3b.Cell(next3bRow, 2).Value = "2";
            ws3b.Cell(next3bRow, 3).Value = "3";
            ws3b.Cell(next3bRow, 4).Value = "4";
            ws3b.Cell(next3bRow, 5).Value = "5";
            ws3b.Cell(next3bRow, 6).Value = "6";
            ++next3bRow;

            ws3b.Cell(next3bRow, 1).Value = "(a) Outward taxable supplies (other than zero rated, nil rated and exempted) " +
                "(b)Outward taxable supplies";
            ws3b.Cell(next3bRow, 2).Value = gstr3b.saleTaxable.taxableamt.ToString("0.00");
            ws3b.Cell(next3bRow, 3).Value = gstr3b.saleTaxable.igst.ToString("0.00");
            ws3b.Cell(next3bRow, 4).Value = gstr3b.saleTaxable.cgst.ToString("0.00");
            ws3b.Cell(next3bRow, 5).Value = gstr3b.saleTaxable.sgst.ToString("0.00");
            ws3b.Cell(next3bRow, 6).Value = gstr3b.saleTaxable.cess.ToString("0.00");
            ++next3bRow;

            ws3b.Cell(next3bRow, 1).Value = "(b) Outward taxable supplies (zero rated )";
            ++next3bRow;

            ws3b.Cell(next3bRow, 1).Value = "(c) Other outward supplies (Nil rated, exempted)";
            ws3b.Cell(next3bRow, 2).Value = gstr3b.saleExempt.taxableamt.ToString("0.00");
            ++next3bRow;

            ws3b.Cell(next3bRow, 1).Value = "(d) Inward supplies (liable to reverse charge)";
            ws3b.Cell(next3bRow, 2).Value = gstr3b.purcURD.taxableamt.ToString("0.00");
            ws3b.Cell(next3bRow, 3).Value = gstr3b.purcURD.igst.ToString("0.00");
            ws3b.Cell(next3bRow, 4).Value = gstr3b.purcURD.cgst.ToString("0.00");
            ws3b.Cell(next3bRow, 5).Value = gstr3b.purcURD.sgst.ToString("0.00");
            ws3b.Cell(next3bRow, 6).Value = gstr3b.purcURD.cess.ToString("0.00");
            ++next3bRow;

            ws3b.Cell(next3bRow, 1).Value = "(e) Non-GST outward supplies";
            ws3b.Cell(next3bRow, 2).Value = gstr3b.saleNonGST.taxableamt.ToString("0.00");
            ++next3bRow;

            ws3b.Cell(next3bRow++, 1).Value = "";
            ws3b.Cell(next3bRow++, 1).Value = "3.2 Of the supplies shown in 3.1 (a) above, details of inter-State supplies made to " +
                "unregistered persons, composition taxable persons and UIN holders";
            ws3b.Cell(next3bRow++, 1).Value = "";

            ws3b.Cell(next3bRow, 1).Value = "";
            ws3b.Cell(next3bRow, 2).Value = "Place of Supply (State / UT)";
            ws3b.Cell(next3bRow, 3).Value = "Total Taxable value";
            ws3b.Cell(next3bRow, 4).Value = "Amount of Integrated Tax";
            ++next3bRow;

            ws3b.Cell(next3bRow, 1).Value = "1";
            ws3b.Cell(next3bRow, 2).Value = "2";
            ws3b.Cell(next3bRow, 3).Value = "3";
            ws3b.Cell(next3bRow, 4).Value = "4";
            ++next3bRow;

            ws3b.Cell(next3bRow, 1).Value = "Supplies made to Unregistered Persons";
            // Doubles this row's height; the first state entry, if any, is written on the same row
            // as the label.
            ws3b.Row(next3bRow).Height *= 2;
            foreach (GSTRDumpOutSideState o in gstr3b.saleURDOutside)
            {
                ws3b.Cell(next3bRow, 2).Value = o.state;
                ws3b.Cell(next3bRow, 3).Value = o.taxableamt.ToString("0.00");
                ws3b.Cell(next3bRow, 4).Value = o.igst.ToString("0.00");
                ++next3bRow;
            }
            // Leaves one blank row after the list; with no entries, the label row stands alone.
            ++next3bRow;

            ws3b.Cell(next3bRow, 1).Value = "Supplies made to Composition Taxable Persons";
            ws3b.Row(next3bRow).Height *= 2;
            foreach (GSTRDumpOutSideState o in gstr3b.saleCompositeOutside)
            {
                ws3b.Cell(next3bRow, 2).Value = o.state;
                ws3b.Cell(next3bRow, 3).Value = o.taxableamt.ToString("0.00");
                ws3b.Cell(next3bRow, 4).Value = o.igst.ToString("0.00");
                ++next3bRow;
            }
            ++next3bRow;

            ws3b.Cell(next3bRow, 1).Value = "Supplies made to UIN holders";
            ++next3bRow;

            ws3b.Cell(next3bRow++, 1).Value = "";
            ws3b.Cell(next3bRow++, 1).Value = "4. Eligible ITC";
            ws3b.Cell(next3bRow++, 1).Value = "";

            ws3b.Cell(next3bRow, 1).Value = "Details";
            ws3b.Cell(next3bRow, 2).Value = "Integrated Tax";
            ws3b.Cell(next3bRow, 3).Value = "Central Tax";
            ws3b.Cell(next3bRow, 4).Value = "State/UT Tax";
            ws3b.Cell(next3bRow, 5).Value = "Cess";
            ++next3bRow;

            ws3b.Cell(next3bRow, 1).Value = "1";
            ws3b.Cell(next3bRow, 2).Value = "2";
            ws3b.Cell(next3bRow, 3).Value = "3";
            ws3b.Cell(next3bRow, 4).Value = "4";
            ws3b.Cell(next3bRow, 5).Value = "5";
            ++next3bRow;

            ws3b.Cell(next3bRow++, 1).Value = "(A) ITC Available (whether in full or part)";
            ws3b.Cell(next3bRow++, 1).Value = "(1) Import of goods";
            ws3b.Cell(next3bRow++, 1).Value = "(2) Import of services";
            ws3b.Cell(next3bRow++, 1).Value = "(3) Inward supplies liable to reverse charge (other than 1 & 2 above)";

            // Only line (5) is filled, from the registered-purchase totals; the other ITC lines
            // are labels only.
            ws3b.Cell(next3bRow, 1).Value = "(5) All other ITC";
            ws3b.Cell(next3bRow, 2).Value = gstr3b.purcRD.igst.ToString("0.00");
            ws3b.Cell(next3bRow, 3).Value = gstr3b.purcRD.cgst.ToString("0.00");
            ws3b.Cell(next3bRow, 4).Value = gstr3b.purcRD.sgst.ToString("0.00");
            ws3b.Cell(next3bRow, 5).Value = gstr3b.purcRD.cess.ToString("0.00");
            ++next3bRow;

            ws3b.Cell(next3bRow++, 1).Value = "(B) ITC Reversed (1) As per rules";
            ws3b.Cell(next3bRow++, 1).Value = "(2) Others";
            ws3b.Cell(next3bRow++, 1).Value = "(C) Net ITC Available (A) – (B)";

            ws3b.Cell(next3bRow++, 1).Value = "(D) Ineligible ITC";
            ws3b.Cell(next3bRow++, 1).Value = "(1) As per section 17(5)";
            ws3b.Cell(next3bRow++, 1).Value = "(2) Others";

            // Widens column 1 so the long descriptive labels fit.
            ws3b.Column(1).Width = 97;
        }
    }
}
