/*
 * Builds a marked-up text preview of one voucher: a title block, a section of entry rows chosen by
 * the voucher's kind, then the remark, note and custom fields. Get is the entry point: it checks
 * view access, writes the header through prevTop, sends sale and purchase, godown transfer,
 * production and job work vouchers to their own builders, and writes the rest as plain
 * debit/credit account lines. The builders share the `index` field as a row cursor; szItem,
 * szEnteredQty and szRateAmount read the split at that cursor, so a loop must set it before
 * calling them. Split 0 is read as the party or source line, and the item loops start at 1.
 */
namespace GARTEVEX.Core.OLHelper
{
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using Gartevex.Core.OLHelper;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Turns one VoucherInfo into preview markup. Construct it with the voucher to show, then call
    /// Get; field visibility and access are fixed when the instance is built.
    /// </summary>
    public class VoucherPreview
    {
        /// <summary>
        /// The voucher being previewed; aSplit holds its entry lines, each wrapping an aSplit
        /// record with account, item, quantities and amount.
        /// </summary>
        private VoucherInfo info;
        /// <summary>
        /// Read by SPVouEntries and SrcDocAdjVouEntries, which add extra cells or dimming for
        /// pullSrc and an outstanding-quantity cell for srcDocAdj.
        /// </summary>
        private VoucherPreviewType type;
        private Guid hlSplitId;
        /// <summary>
        /// Cleared at the start of every Get and set when a non-GST item row's active tax
        /// calculation differs from the one stored on its split.
        /// </summary>
        private bool TaxCalcError;
        /// <summary>
        /// Set in the constructor from the field-visibility voucher; when false, item rows omit
        /// rate and amount and the entry tables get no total row.
        /// </summary>
        private bool isRateAmtVisible;
        /// <summary>
        /// When true, szItem appends the row's account name in parentheses after the item name.
        /// </summary>
        private bool isSaleAccVisible;
        /// <summary>
        /// Result of the access check made once at construction; Get returns "NO ACCESS" instead of
        /// a preview when it is false.
        /// </summary>
        private bool isVoucherVisible;
        /// <summary>
        /// Row cursor shared by the entry loops and the sz* cell helpers, which read aSplit[index]
        /// rather than taking a parameter.
        /// </summary>
        private int index;

        /// <summary>
        /// Lists every split, including split 0, as an account line with the amount in the Debit or
        /// Credit column, then a totals row.
        /// </summary>
        private string AccVouEntries()
        {
            // Opens a three-column table; the following row is the styled header.
            string str = ">table ~~~~~~~~~~~~~~~~|>~~~~~~~~~~~|>~~~~~~~~~~~~\n";
            str = str + "[vp_hdrftr]Account|Debit|Credit\n";
            decimal num2 = 0M;
            decimal num3 = 0M;
            for (int i = 0; i < this.info.aSplit.Count; i++)
            {
                str = str + OLManager.Accounts.GetName(this.info.aSplit[i].aSplit.acc) + "|";
                // A negative amount is a credit, shown positive in the third cell. For -500 the
                // row is "Account||500" and 500 is added to the credit total num2.
                if (this.info.aSplit[i].aSplit.Amount < 0M)
                {
                    num2 -= this.info.aSplit[i].aSplit.Amount;
                    str = str + "|" + (0M - this.info.aSplit[i].aSplit.Amount).uAmt() + "\n";
                }
                else
                {
                    // A zero or positive amount counts as a debit and goes in the second cell,
                    // with num3 holding the debit total.
                    num3 += this.info.aSplit[i].aSplit.Amount;
                    str = str + this.info.aSplit[i].aSplit.Amount.uAmt() + "|\n";
                }
                // Detail lines use custom-field context 4 for credit lines and 3 for debit lines,
                // the same choice ProdVouEntries makes by quantity sign.
                str = str + this.DumpEntryRemarkAndCusFld(i, (this.info.aSplit[i].aSplit.Amount < 0M) ? 4 : 3);
            }
            // Debit total then credit total; for a voucher whose splits sum to zero the two
            // figures are equal.
            str = str + "[vp_hdrftr]Total|" + num3.uAmt() + "|" + num2.uAmt() + "\n";
            return (str + ">endtable\n");
        }

        /// <summary>
        /// Lists the receiving side of a godown transfer: only item rows (entryType 1) with a
        /// non-negative quantity. For splits with quantities -5 and +5, only the +5 row appears.
        /// Split 0 is skipped.
        /// </summary>
        private string GtrVouEntries()
        {
            decimal num = 0M;
            // Three empty cells that push the total into the Amount column: " Total", Qty, Unit,
            // Rate are blank or labels, then the sum.
            string str = "|||";
            string str2 = ">table Item~~~~~~~~~~~~~~~~~~~|>Qty~~~~|Unit~~~~~";
            if (this.isRateAmtVisible)
            {
                str2 = str2 + "|>Rate~~~~|>Amount~~~~";
            }
            str2 = str2 + "\n";
            str2 = str2 + "[vp_hdrftr]Item|Qty|Unit";
            if (this.isRateAmtVisible)
            {
                str2 = str2 + "|Rate|Amount";
            }
            str2 = str2 + "\n";
            // The cursor must point at the row before szItem, szEnteredQty and szRateAmount run,
            // since they read aSplit[this.index].
            this.index = 1;
            while (this.index < this.info.aSplit.Count)
            {
                if ((this.info.aSplit[this.index].aSplit.qty >= 0M) && (this.info.aSplit[this.index].aSplit.entryType == 1))
                {
                    Guid guid;
                    // With India GST on, the condition stops before FindTaxCalc runs, so no tax
                    // comparison is made.
                    if (!CompSettingManager.settings.IsIndiaGST && ((guid = this.FindTaxCalc(this.index)) != this.info.aSplit[this.index].aSplit.taxcalc))
                    {
                        this.TaxCalcError = true;
                    }
                    str2 = str2 + this.szItem();
                    // Adds nothing, because szUnAdjQtyUnit returns an empty string.
                    str2 = str2 + this.szUnAdjQtyUnit();
                    str2 = str2 + this.szEnteredQty();
                    str2 = str2 + this.szRateAmount();
                    str2 = str2 + "\n";
                    // Raw signed amounts are summed; szRateAmount may show them negated for
                    // display when the voucher type is party-debit.
                    num += this.info.aSplit[this.index].aSplit.Amount;
                    str2 = str2 + this.DumpEntryRemarkAndCusFld(this.index, 6);
                }
                this.index++;
            }
            // The total row is written only when rate and amount columns exist; both branches
            // close the table.
            if (this.isRateAmtVisible)
            {
                str2 = str2 + "[vp_hdrftr] Total|" + str + num.aAmt() + "\n";
                return (str2 + ">endtable\n");
            }
            return (str2 + ">endtable\n");
        }

        /// <summary>
        /// Writes the opening and header rows of the sale/purchase item table: five columns (Item,
        /// Qty, Unit, Rate, Amount) when rates are visible, otherwise three.
        /// </summary>
        private string TableSPBegin()
        {
            string str = ">table Item~~~~~~~~~~~~~~~~~~~|>Qty~~~~|Unit~~~~~";
            if (this.isRateAmtVisible)
            {
                str = str + "|>Rate~~~~|>Amount~~~~";
            }
            str = str + "\n";
            str = str + "[vp_hdrftr]Item|Qty|Unit";
            if (this.isRateAmtVisible)
            {
                str = str + "|Rate|Amount";
            }
            return (str + "\n");
        }

        /// <summary>
        /// Produces the "To:" or "From:" party line with an optional address. The name comes from
        /// the billing address when one is set. Otherwise it comes from split 0's account, using
        /// its print name unless that is blank. Returns an empty string when no name is found.
        /// </summary>
        private string SPVouPartyDetails()
        {
            string str = "";
            string partyname = "";
            AddressInfo info2 = null;
            if (this.info.hdr.billAddr != Guid.Empty)
            {
                // The billing address id must resolve to an address, since its partyname is read
                // directly.
                info2 = OLManager.Addresss.Get(this.info.hdr.billAddr);
                partyname = info2.partyname;
            }
            if (partyname == "")
            {
                AccountInfo info = (AccountInfo) OLManager.Accounts.gcGet(this.info.aSplit[0].aSplit.acc);
                if (info != null)
                {
                    // A print name made only of spaces counts as blank, so the account's plain
                    // name is used instead.
                    partyname = (info.prName.Trim() == "") ? info.name : info.prName;
                }
            }
            if (partyname != "")
            {
                // Party-debit voucher types address the party with "To:", all others with "From:".
                if (VouDef.def[this.info.hdr.type].isPartyDr)
                {
                    str = "[vp_party_line]To: ";
                }
                else
                {
                    str = "[vp_party_line]From: ";
                }
                str = str + "[.vp_party_name " + partyname + "]\n";
                // The address line is written whenever a billing address was loaded, even if the
                // name came from the account fallback.
                if (info2 != null)
                {
                    str = str + Util.FormatAddress(info2.addr1, info2.addr2, info2.city, info2.state, info2.country, info2.pincode) + "\n";
                }
            }
            return str;
        }

        /// <summary>
        /// Builds the sale/purchase entry table in up to four groups: item rows, then
        /// assessable-value accounts, then tax rows, then other account rows, then a total. The
        /// account, tax and total groups appear only when rate and amount are visible. `flag`
        /// records that a group was just written, so the next group starts after a blank row.
        /// </summary>
        private string SPVouEntries()
        {
            bool flag = false;
            decimal num = 0M;
            // Padding that places non-item amounts in the Amount column. In pullSrc mode two more
            // empty cells are appended.
            string str = "|||";
            string str2 = "";
            str2 = str2 + this.TableSPBegin();
            if (this.type == VoucherPreviewType.pullSrc)
            {
                str = str + "||";
            }
            this.index = 1;
            while (this.index < this.info.aSplit.Count)
            {
                Guid guid;
                // Tax-calc comparison, skipped entirely under India GST, marks TaxCalcError
                // without changing the printed row.
                if ((this.info.aSplit[this.index].aSplit.entryType == 1) && !CompSettingManager.settings.IsIndiaGST)
                {
                    guid = this.FindTaxCalc(this.index);
                    if (guid != this.info.aSplit[this.index].aSplit.taxcalc)
                    {
                        this.TaxCalcError = true;
                    }
                }
                if (this.info.aSplit[this.index].aSplit.entryType == 1)
                {
                    str2 = str2 + this.szItem();
                    str2 = str2 + this.szUnAdjQtyUnit();
                    str2 = str2 + this.szEnteredQty();
                    str2 = str2 + this.szRateAmount();
                    str2 = str2 + "\n";
                    // Marks that item rows exist, so the first following group is preceded by a
                    // blank row.
                    flag = true;
                    num += this.info.aSplit[this.index].aSplit.Amount;
                    str2 = str2 + this.DumpEntryRemarkAndCusFld(this.index, 6);
                }
                this.index++;
            }
            if (this.isRateAmtVisible)
            {
                bool flag2 = false;
                for (int i = 1; i < this.info.aSplit.Count; i++)
                {
                    // First group: entryType 0 accounts flagged as distributed for assessable
                    // value. Amounts are negated for display on party-debit voucher types, while
                    // num adds the raw amount. With isPartyDr and a raw -20, the cell shows 20 and
                    // num drops by 20.
                    if ((this.info.aSplit[i].aSplit.entryType == 0) && OLManager.Accounts.IsDistributedForAssableValue(this.info.aSplit[i].aSplit.acc))
                    {
                        if (flag)
                        {
                            str2 = str2 + ">blank\n";
                            flag = false;
                        }
                        str2 = str2 + OLManager.Accounts.GetName(this.info.aSplit[i].aSplit.acc) + "|";
                        str2 = str2 + str + (VouDef.def[this.info.hdr.type].isPartyDr ? ((0M - this.info.aSplit[i].aSplit.Amount).uAmt()) : (this.info.aSplit[i].aSplit.Amount.uAmt()));
                        num += this.info.aSplit[i].aSplit.Amount;
                        str2 = str2 + "\n";
                        flag2 = true;
                    }
                }
                if (flag2)
                {
                    flag = true;
                }
                flag2 = false;
                for (int j = 1; j < this.info.aSplit.Count; j++)
                {
                    // Second group: entryType 2 rows, tagged with the vp_tax style.
                    if (this.info.aSplit[j].aSplit.entryType == 2)
                    {
                        if (flag)
                        {
                            str2 = str2 + ">blank\n";
                            flag = false;
                        }
                        str2 = str2 + "[vp_tax]" + OLManager.Accounts.GetName(this.info.aSplit[j].aSplit.acc) + "|";
                        str2 = str2 + str + (VouDef.def[this.info.hdr.type].isPartyDr ? ((0M - this.info.aSplit[j].aSplit.Amount).uAmt()) : (this.info.aSplit[j].aSplit.Amount.uAmt()));
                        num += this.info.aSplit[j].aSplit.Amount;
                        str2 = str2 + "\n";
                        flag2 = true;
                    }
                }
                if (flag2)
                {
                    flag = true;
                }
                // Last group: entryType 0 accounts not distributed for assessable value. Here flag
                // is only cleared, so no blank row precedes this group.
                for (int k = 1; k < this.info.aSplit.Count; k++)
                {
                    if ((this.info.aSplit[k].aSplit.entryType == 0) && !OLManager.Accounts.IsDistributedForAssableValue(this.info.aSplit[k].aSplit.acc))
                    {
                        if (flag)
                        {
                            flag = false;
                        }
                        str2 = str2 + OLManager.Accounts.GetName(this.info.aSplit[k].aSplit.acc) + "|";
                        str2 = str2 + str + (VouDef.def[this.info.hdr.type].isPartyDr ? ((0M - this.info.aSplit[k].aSplit.Amount).uAmt()) : (this.info.aSplit[k].aSplit.Amount.uAmt()));
                        num += this.info.aSplit[k].aSplit.Amount;
                        str2 = str2 + "\n";
                    }
                }
                // Grand total of raw amounts over item, account and tax rows, formatted with aAmt
                // rather than uAmt.
                str2 = str2 + "[vp_hdrftr] Total|" + str + num.aAmt() + "\n";
                return (str2 + ">endtable\n");
            }
            return (str2 + ">endtable\n");
        }
        
        /// <summary>
        /// Builds a preview with no highlighted split by passing Guid.Empty on.
        /// </summary>
        public VoucherPreview(VoucherInfo info, VoucherPreviewType type, VoucherInfo fldVisibilityVou) : this(info, type, fldVisibilityVou, Guid.Empty)
        {
        }

        /// <summary>
        /// Column visibility is read from fldVisibilityVou, which may differ from the voucher
        /// shown. The access check runs here once, so a later permission change only shows up in a
        /// new instance.
        /// </summary>
        public VoucherPreview(VoucherInfo info, VoucherPreviewType type, VoucherInfo fldVisibilityVou, Guid hlSplitId)
        {
            this.info = info;
            this.type = type;
            this.hlSplitId = hlSplitId;
            this.isRateAmtVisible = Options.splitFields.Get(fldVisibilityVou, 0) != 2;
            this.isSaleAccVisible = Options.splitFields.Get(fldVisibilityVou, 1) != 2;
            this.isVoucherVisible = OLManager.Users.access.CanViewVoucher(info, false);
        }

        /// <summary>
        /// Writes the centred title (type name and voucher number), the date line, and a reference
        /// line only when one is set. Two newlines and three blank rows then separate the header
        /// from the party or entry section.
        /// </summary>
        private string prevTop()
        {
            string str = "[center,vp_title]" + const_voutype.GetName(this.info.hdr.type) + " voucher - " + this.info.hdr.vounum + "\n";
            str = str + "[vp_dt_ref]Date: " + Util.DateToStringDisp(this.info.hdr.date) + "\n";
            if (!string.IsNullOrEmpty(this.info.hdr.refer))
            {
                str = str + "[vp_dt_ref,overwrite,right,nobackground]Referance: " + this.info.hdr.refer + "\n";
            }
            str = str + "\n\n>blank\n";
            str = str + ">blank\n";
            return (str + ">blank\n");
        }

        /// <summary>
        /// Joins "Name: value" pairs for the fields in cntxFldList, in list order, skipping fields
        /// with no entry in data or an empty value. For fields A, B, C with data A="x" and C="y",
        /// the result is "A: x, C: y". Returns "" when nothing qualifies.
        /// </summary>
        private string GetCusFldString(List<CFContextInfo> cntxFldList, Dictionary<Guid, string> data)
        {
            string str = "";
            if (cntxFldList.Count > 0)
            {
                for (int i = 0; i < cntxFldList.Count; i++)
                {
                    if (data.ContainsKey(cntxFldList[i].cfId) && (data[cntxFldList[i].cfId] != ""))
                    {
                        if (str != "")
                        {
                            str = str + ", ";
                        }
                        // Every listed field id must have a definition, since its name is read
                        // directly.
                        CusFldDefInfo info = (CusFldDefInfo) OLManager.CusFldDefs.gcGet(cntxFldList[i].cfId);
                        str = str + info.name + ": " + data[cntxFldList[i].cfId];
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Adds the footer: the header remark, the note, and the header custom fields for context
        /// 2. Each part is written only when non-empty.
        /// </summary>
        private string prevBottom()
        {
            string str = "";
            if (!string.IsNullOrEmpty(this.info.hdr.remark))
            {
                str = str + "Remark: " + this.info.hdr.remark + "\n";
            }
            if (!string.IsNullOrEmpty(this.info.hdr.note))
            {
                str = str + ">blank\n";
                str = str + ">blank\n";
                str = str + ">blank\n";
                // The note is split on '\n' and each line is trimmed, which also removes a
                // trailing '\r'. For "a\r\nb" the output is "Note: a" styled vp_note, then "b"
                // styled vp_note_2.
                string[] strArray = this.info.hdr.note.Split(new char[] { '\n' });
                bool flag = false;
                foreach (string str2 in strArray)
                {
                    if (!flag)
                    {
                        str = str + "[vp_note]Note: " + str2.Trim() + "\n";
                        flag = true;
                    }
                    else
                    {
                        str = str + "[vp_note_2]" + str2.Trim() + "\n";
                    }
                }
            }
            string str3 = this.GetCusFldString(OLManager.CFContexts.GetCFList(2, Guid.Empty, this.info.hdr.type), this.info.cusData.data);
            if (str3 != "")
            {
                str = str + "Custom Fields: " + str3 + "\n";
            }
            return str;
        }

        /// <summary>
        /// Builds a source-document adjustment table: item rows with quantity, rate and amount,
        /// then non-item rows with only an amount, then a total. Quantities and amounts are negated
        /// for display on party-debit voucher types.
        /// </summary>
        private string SrcDocAdjVouEntries()
        {
            string str = ">table ~~~~~~~~~~~~~~~~~|>~~~~~~~|>~~~~~~~~|>~~~~~~~~~~|>~~~~~~~~~~\n";
            str = str + "[hdrftr]Item|Qty|Rate|Amount|OS Qty\n";
            decimal num = 0M;
            for (int i = 1; i < this.info.aSplit.Count; i++)
            {
                if (this.info.aSplit[i].aSplit.entryType == 1)
                {
                    Guid guid;
                    if (!CompSettingManager.settings.IsIndiaGST && ((guid = this.FindTaxCalc(i)) != this.info.aSplit[i].aSplit.taxcalc))
                    {
                        this.TaxCalcError = true;
                    }
                    string str2 = "";
                    // Outstanding quantity is qty minus adjQty. In pullSrc mode a fully adjusted
                    // row (for example qty 10, adjQty 10) gets the dimmed style on each of its
                    // cells.
                    decimal num2 = this.info.aSplit[i].aSplit.qty - this.info.aSplit[i].aSplit.adjQty;
                    if (num2.eq(0M) && (this.type == VoucherPreviewType.pullSrc))
                    {
                        str2 = "[_st_vie_dim]";
                    }
                    str = str + str2 + ((this.info.aSplit[i].aSplit.item == Guid.Empty) ? OLManager.Accounts.GetName(this.info.aSplit[i].aSplit.acc) : OLManager.Items.GetName(this.info.aSplit[i].aSplit.item)) + "|";
                    // pullSrc rows gain two fixed text cells before the quantity.
                    if (this.type == VoucherPreviewType.pullSrc)
                    {
                        str = str + "Qty|";
                        str = str + "Numbers" + "|";
                    }
                    str = str + str2 + (VouDef.def[this.info.hdr.type].isPartyDr ? ((0M - this.info.aSplit[i].aSplit.qty).uAmt()) : (this.info.aSplit[i].aSplit.qty.uAmt())) + "|";
                    str = str + str2 + this.info.aSplit[i].aSplit.rate.uAmt() + "|";
                    str = str + str2 + (VouDef.def[this.info.hdr.type].isPartyDr ? ((0M - this.info.aSplit[i].aSplit.Amount).uAmt()) : (this.info.aSplit[i].aSplit.Amount.uAmt())) + "|";
                    num += this.info.aSplit[i].aSplit.Amount;
                    // Only srcDocAdj rows fill the OS Qty cell, recomputed from the same qty minus
                    // adjQty.
                    if (this.type == VoucherPreviewType.srcDocAdj)
                    {
                        num2 = this.info.aSplit[i].aSplit.qty - this.info.aSplit[i].aSplit.adjQty;
                        str = str + str2 + (VouDef.def[this.info.hdr.type].isPartyDr ? ((0M - num2).uAmt()) : (num2.uAmt()));
                    }
                    str = str + "\n";
                }
            }
            for (int j = 1; j < this.info.aSplit.Count; j++)
            {
                if (this.info.aSplit[j].aSplit.entryType != 1)
                {
                    // Non-item rows leave Qty and Rate empty so the amount lands in the fourth
                    // column, matching the total row below.
                    str = str + OLManager.Accounts.GetName(this.info.aSplit[j].aSplit.acc) + "|||";
                    str = str + (VouDef.def[this.info.hdr.type].isPartyDr ? ((0M - this.info.aSplit[j].aSplit.Amount).uAmt()) : (this.info.aSplit[j].aSplit.Amount.uAmt())) + "|";
                    num += this.info.aSplit[j].aSplit.Amount;
                    str = str + "\n";
                }
            }
            str = str + "[hdrftr] Total|||" + num.aAmt() + "\n";
            return (str + ">endtable\n");
        }
        
        /// <summary>
        /// Returns two cells, quantity then unit name, each prefixed with `style`. Account rows (no
        /// item) get two empty cells. With no unit on the split, the item's primary unit name is
        /// used; the item must then exist, since its prUnit is read directly.
        /// </summary>
        private string QtyUnit(decimal qty, Guid unit, Guid item, string style)
        {
            if (item == Guid.Empty)
            {
                return "||";
            }
            string name;
            if (unit == Guid.Empty)
            {
                ItemInfo info = (ItemInfo) OLManager.Items.gcGet(item);
                name = info.prUnit;
            }
            else
            {
                unitsInfo info2 = OLManager.unitss.Get(unit);
                name = info2.name;
            }
            return (style + qty.ToAbsStrTrim() + "|" + style + name + "|");
        }

        /// <summary>
        /// Builds the pull-source table. For each item row it shows the non-adjusted quantity, the
        /// entered quantity with its unit, the rate and the amount. Fully adjusted rows are dimmed.
        /// Non-item rows follow, dimmed, after a blank row. The table ends with a total of raw
        /// amounts.
        /// </summary>
        private string PullSrcVouEntries()
        {
            string str = ">table ~~~~~~~~~~~~~~~~~~~~~|>~~~~~~~~~~|~~~~~~~~~|>~~~~~~~~~~|~~~~~~~~|>~~~~~~~~~~|>~~~~~~~~~~~~|~~~~~~~~~~~~~~~~\n";
            str = str + "[hdrftr]Item|NNAmt|Unit|Total-Qty|Unit|Rate|Amount|Non-Adjusted Qty\n";
            decimal num = 0M;
            bool flag = false;
            for (int i = 1; i < this.info.aSplit.Count; i++)
            {
                Guid guid;
                if ((this.info.aSplit[i].aSplit.entryType == 1) && !CompSettingManager.settings.IsIndiaGST)
                {
                    guid = this.FindTaxCalc(i);
                    if (guid != this.info.aSplit[i].aSplit.taxcalc)
                    {
                        this.TaxCalcError = true;
                    }
                }
                if (this.info.aSplit[i].aSplit.entryType == 1)
                {
                    string str2 = "";
                    // Non-adjusted quantity; zero dims the row and leaves its first quantity and
                    // unit cells empty.
                    decimal x = this.info.aSplit[i].aSplit.qty - this.info.aSplit[i].aSplit.adjQty;
                    if (x.eq(0M))
                    {
                        str2 = "[_st_vie_dim]";
                    }
                    str = str + str2 + ((this.info.aSplit[i].aSplit.item == Guid.Empty) ? OLManager.Accounts.GetName(this.info.aSplit[i].aSplit.acc) : OLManager.Items.GetName(this.info.aSplit[i].aSplit.item)) + "|";
                    if (x.eq(0M))
                    {
                        str = str + "||";
                    }
                    else
                    {
                        decimal qty;
                        Guid empty;
                        // Shows the non-adjusted quantity in the split's unit only when it
                        // converts exactly. With ratio 12 and 0 digits, x=24 gives 2, and 2×12=24,
                        // so "2" is shown in that unit. With x=25 the trimmed value times 12
                        // cannot equal 25, so 25 is shown and QtyUnit falls back to the item's
                        // primary unit.
                        if (this.info.aSplit[i].aSplit.unit != Guid.Empty)
                        {
                            int digits = OLManager.unitss.Get(this.info.aSplit[i].aSplit.unit).digits;
                            decimal num3 = x / OLManager.unitss.Get(this.info.aSplit[i].aSplit.unit).ratio;
                            num3 = num3.trim(digits);
                            if ((num3 * OLManager.unitss.Get(this.info.aSplit[i].aSplit.unit).ratio).eq(x))
                            {
                                qty = num3;
                                empty = this.info.aSplit[i].aSplit.unit;
                            }
                            else
                            {
                                qty = x;
                                empty = Guid.Empty;
                            }
                        }
                        else
                        {
                            qty = x;
                            empty = Guid.Empty;
                        }
                        str = str + this.QtyUnit(VouDef.def[this.info.hdr.type].isPartyDr ? ((0M - qty)) : qty, empty, this.info.aSplit[i].aSplit.item, str2);
                    }
                    str = str + this.QtyUnit(VouDef.def[this.info.hdr.type].isPartyDr ? (0M - this.info.aSplit[i].aSplit.enteredQtyAses) : this.info.aSplit[i].aSplit.enteredQtyAses, this.info.aSplit[i].aSplit.unit, this.info.aSplit[i].aSplit.item, str2);
                    // Account rows have no rate, so the Rate cell is left empty.
                    if (this.info.aSplit[i].aSplit.item == Guid.Empty)
                    {
                        str = str + "|";
                    }
                    else
                    {
                        str = str + str2 + this.info.aSplit[i].aSplit.rate.uAmt() + "|";
                    }
                    str = str + str2 + (VouDef.def[this.info.hdr.type].isPartyDr ? ((0M - this.info.aSplit[i].aSplit.Amount).uAmt()) : (this.info.aSplit[i].aSplit.Amount.uAmt())) + "|";
                    num += this.info.aSplit[i].aSplit.Amount;
                    str = str + "\n";
                    flag = true;
                }
            }
            for (int j = 1; j < this.info.aSplit.Count; j++)
            {
                if (this.info.aSplit[j].aSplit.entryType != 1)
                {
                    if (flag)
                    {
                        str = str + ">blank\n";
                        flag = false;
                    }
                    // Six separators put the dimmed amount in the seventh cell, the Amount column,
                    // as in the total row.
                    str = str + "[_st_vie_dim]" + OLManager.Accounts.GetName(this.info.aSplit[j].aSplit.acc) + "||||||";
                    str = str + "[_st_vie_dim]" + (VouDef.def[this.info.hdr.type].isPartyDr ? ((0M - this.info.aSplit[j].aSplit.Amount).uAmt()) : (this.info.aSplit[j].aSplit.Amount.uAmt())) + "|";
                    num += this.info.aSplit[j].aSplit.Amount;
                    str = str + "\n";
                }
            }
            str = str + "[hdrftr] Total||||||" + num.aAmt() + "\n";
            return (str + ">endtable\n");
        }

        /// <summary>
        /// Returns the tax calculation currently active for the item's tax category, the voucher's
        /// spType and the voucher's date. It returns Guid.Empty when the split has no item, the
        /// item is not found, or it has no category. An item-less split with an empty taxcalc
        /// therefore never sets TaxCalcError.
        /// </summary>
        private Guid FindTaxCalc(int index)
        {
            if (this.info.aSplit[index].aSplit.item != Guid.Empty)
            {
                ItemInfo info = (ItemInfo) OLManager.Items.gcGet(this.info.aSplit[index].aSplit.item);
                if (info != null)
                {
                    Guid guid = info.taxCat;
                    if (guid != Guid.Empty)
                    {
                        return OLManager.TaxCats.GetActiveCalc(guid, this.info.hdr.spType, this.info.hdr.date);
                    }
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// First cell of an item row, for the split at `index`. For item "Bolt" with account
        /// "Sales" and sale accounts visible, it gives "Bolt (Sales)|". An account-only row gives "
        /// (Sales)|".
        /// </summary>
        private string szItem()
        {
            string str;
            if (this.info.aSplit[this.index].aSplit.item != Guid.Empty)
            {
                str = OLManager.Items.GetName(this.info.aSplit[this.index].aSplit.item);
            }
            else
            {
                str = "";
            }
            if ((this.info.aSplit[this.index].aSplit.acc != Guid.Empty) && this.isSaleAccVisible)
            {
                str = str + " (" + OLManager.Accounts.GetName(this.info.aSplit[this.index].aSplit.acc) + ")";
            }
            return (str + "|");
        }

        /// <summary>
        /// Always contributes no cells to the row.
        /// </summary>
        private string szUnAdjQtyUnit()
        {
            return "";
        }

        /// <summary>
        /// Quantity and unit cells for the entered quantity of the split at `index`, negated before
        /// formatting on party-debit voucher types.
        /// </summary>
        private string szEnteredQty()
        {
            return this.QtyUnit(VouDef.def[this.info.hdr.type].isPartyDr ? (0M - this.info.aSplit[this.index].aSplit.enteredQtyAses) : this.info.aSplit[this.index].aSplit.enteredQtyAses, this.info.aSplit[this.index].aSplit.unit, this.info.aSplit[this.index].aSplit.item, "");
        }

        /// <summary>
        /// With rate and amount hidden, returns a single separator. Otherwise it returns the rate
        /// cell (empty for account rows) followed by the amount, with no trailing separator; the
        /// caller ends the row with "\n".
        /// </summary>
        private string szRateAmount()
        {
            if (!this.isRateAmtVisible)
            {
                return "|";
            }
            string str = (this.info.aSplit[this.index].aSplit.item == Guid.Empty) ? "|" : (this.info.aSplit[this.index].aSplit.rate.ToAbsStrTrim() + "|");
            return (str + (VouDef.def[this.info.hdr.type].isPartyDr ? ((0M - this.info.aSplit[this.index].aSplit.Amount).uAmt()) : (this.info.aSplit[this.index].aSplit.Amount.uAmt())));
        }

        /// <summary>
        /// Follows the same party-name lookup and "To:"/"From:" choice as SPVouPartyDetails, for
        /// job work vouchers.
        /// </summary>
        private string JobVouPartyDetails()
        {
            string str = "";
            string partyname = "";
            AddressInfo info2 = null;
            if (this.info.hdr.billAddr != Guid.Empty)
            {
                info2 = OLManager.Addresss.Get(this.info.hdr.billAddr);
                partyname = info2.partyname;
            }
            if (partyname == "")
            {
                AccountInfo info = (AccountInfo) OLManager.Accounts.gcGet(this.info.aSplit[0].aSplit.acc);
                if (info != null)
                {
                    partyname = (info.prName.Trim() == "") ? info.name : info.prName;
                }
            }
            if (partyname != "")
            {
                if (VouDef.def[this.info.hdr.type].isPartyDr)
                {
                    str = "[vp_party_line]To: ";
                }
                else
                {
                    str = "[vp_party_line]From: ";
                }
                str = str + "[.vp_party_name " + partyname + "]\n";
                if (info2 != null)
                {
                    str = str + Util.FormatAddress(info2.addr1, info2.addr2, info2.city, info2.state, info2.country, info2.pincode) + "\n";
                }
            }
            return str;
        }

        /// <summary>
        /// Job work table with only Item, Qty and Unit. Rates, amounts and the rate visibility flag
        /// play no part in the output, and the footer row has empty cells.
        /// </summary>
        private string JobVouEntries()
        {
            decimal num = 0M;
            string str = "";
            str = str + ">table Item~~~~~~~~~~~~~|>Qty~~~~|Unit~~~~~\n";
            str = str + "[vp_hdrftr]Item|Qty|Unit\n";
            this.index = 1;
            while (this.index < this.info.aSplit.Count)
            {
                if (this.info.aSplit[this.index].aSplit.entryType == 1)
                {
                    str = str + this.szItem();
                    str = str + this.szEnteredQty();
                    str = str + "\n";
                    num += this.info.aSplit[this.index].aSplit.Amount;
                }
                this.index++;
            }
            str = str + "[vp_hdrftr]||\n";
            return (str + ">endtable\n");
        }

        /// <summary>
        /// Source godown comes from split 0 and destination from split 1. Both lines are written
        /// only when at least two splits exist, so a one-split voucher prints no godown lines.
        /// </summary>
        private string GtrGodowns()
        {
            string str = "";
            if (this.info.aSplit.Count > 1)
            {
                str = str + "Source Godown : " + OLManager.Godowns.GetName(this.info.aSplit[0].aSplit.godown) + "\n";
                str = str + "Destination Godown : " + OLManager.Godowns.GetName(this.info.aSplit[1].aSplit.godown) + "\n";
                str = str + "\n";
            }
            return str;
        }

        /// <summary>
        /// Adds detail lines under an entry row, each gated by a per-user setting: the split's
        /// remark when non-empty, and its custom fields for context `cntx`.
        /// </summary>
        private string DumpEntryRemarkAndCusFld(int index, int cntx)
        {
            string str = "";
            if (UserConfigManager.config.vouPrevEntryRemark && (this.info.aSplit[index].aSplit.remark != ""))
            {
                str = str + ">>[details]Remark: " + this.info.aSplit[index].aSplit.remark + "\n";
            }
            if (UserConfigManager.config.vouPrevEntryCusFld)
            {
                string str2 = this.GetCusFldString(OLManager.CFContexts.GetCFList(cntx, Guid.Empty, this.info.hdr.type), this.info.aSplit[index].cusData.data);
                if (str2 != "")
                {
                    str = str + ">>[details]Custom Fields: " + str2 + "\n";
                }
            }
            return str;
        }

        /// <summary>
        /// Lists every split, including split 0, as a production line. Negative quantities are
        /// labelled "Consumed" and zero or positive ones "Produced", and the custom-field context
        /// follows the same split (4 or 3).
        /// </summary>
        private string ProdVouEntries()
        {
            string str = ">table ~~~~~~~~~~~|~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~|>~~~~~~~~~~~\n";
            str = str + "[vp_hdrftr]|Item|Quantity\n";
            for (int i = 0; i < this.info.aSplit.Count; i++)
            {
                str = str + ((this.info.aSplit[i].aSplit.qty < 0M) ? "Consumed" : "Produced") + "|";
                str = str + OLManager.Items.GetName(this.info.aSplit[i].aSplit.item) + "|";
                str = str + this.info.aSplit[i].aSplit.qty.ToAbsStrTrim() + "\n";
                str = str + this.DumpEntryRemarkAndCusFld(i, (this.info.aSplit[i].aSplit.qty < 0M) ? 4 : 3);
            }
            str = str + "[vp_hdrftr]||\n";
            return (str + ">endtable\n");
        }

        /// <summary>
        /// Resets TaxCalcError so it reflects only this pass. Without view access it returns "NO
        /// ACCESS" with no header. Otherwise it appends the header, the section for the voucher's
        /// kind and the footer. Sale and purchase share one layout, and any kind not matched falls
        /// through to the debit/credit account layout.
        /// </summary>
        public string Get()
        {
            this.TaxCalcError = false;
            if (!this.isVoucherVisible)
            {
                return "NO ACCESS";
            }
            string str = this.prevTop();
            if ((VouDef.def[this.info.hdr.type].kind == VouKind.sale) || (VouDef.def[this.info.hdr.type].kind == VouKind.purc))
            {
                str = str + this.SPVouPartyDetails();
                str = str + this.SPVouEntries();
            }
            else if (VouDef.def[this.info.hdr.type].kind == VouKind.gtr)
            {
                str = str + this.GtrGodowns();
                str = str + this.GtrVouEntries();
            }
            else if (VouDef.def[this.info.hdr.type].kind == VouKind.prod)
            {
                str = str + this.ProdVouEntries();
            }
            else if (VouDef.def[this.info.hdr.type].kind == VouKind.jobwork)
            {
                str = str + this.JobVouPartyDetails();
                str = str + this.JobVouEntries();
            }
            else
            {
                str = str + this.AccVouEntries();
            }
            return (str + this.prevBottom());
        }
    }
}
