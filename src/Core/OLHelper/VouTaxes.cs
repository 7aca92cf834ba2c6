using System;
using System.Collections.Generic;
using System.Linq;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;

namespace Gartevex.Core.OLHelper
{
    public static class VouTaxes
    {
        #region GSTR-1 - HSN Summary
        /// <summary>
        /// Get the GST summary grouped by HSN/SAC code and tax rates
        /// </summary>
        /// <param name="vou">Voucher whose splits give the HSN/SAC codes</param>
        /// <param name="splitTaxes">Tax calculation details of each split of the voucher</param>
        /// <returns></returns>
        internal static List<HSNSummary> GetHSNSummary(VoucherInfo vou, List<SplitTaxCalcDetails> splitTaxes)
        {
            List<HSNSummary> summary = new List<HSNSummary>();
            HSNSummary hsn;
            Dictionary<string, HSNSummary> lookup = new Dictionary<string, HSNSummary>();
            for (int splitIter = 0; splitIter < splitTaxes.Count; splitIter++)
            {
                if (splitTaxes[splitIter] != null)
                {
                    // Tax entries that go past the end of the voucher's lines are ignored. Index s
                    // in both lists must refer to the same line.
                    if (vou.aSplit.Count > splitIter)
                    {
                        hsn = new HSNSummary();
                        // Lines without an item take their HSN/SAC code from the account. When the
                        // account or item is missing, an empty code is used, and those lines are
                        // grouped together.
                        if (vou.aSplit[splitIter].aSplit.item == Guid.Empty)
                        {
                            AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(vou.aSplit[splitIter].aSplit.acc);
                            if (acc != null)
                                hsn.hsn = acc.hsnSac;
                            else
                                hsn.hsn = "";
                        }
                        else
                        {
                            ItemInfo item = (ItemInfo)OLManager.Items.gcGet(vou.aSplit[splitIter].aSplit.item);
                            if (item != null)
                                hsn.hsn = item.hsnSac;
                            else
                                hsn.hsn = "";


                        }
                        if (hsn != null)
                        {

                            // The rates are only read to build the grouping key. When a tax
                            // appears twice, the last rate read is the one that wins.
                            foreach (tcTaxDetails tax in splitTaxes[splitIter].taxDetails)
                            {
                                if (tax.taxAcc == GSTData.IGST)
                                    hsn.igst_rate = tax.rate;
                                if (tax.taxAcc == GSTData.CGST)
                                    hsn.cgst_rate = tax.rate;
                                if (tax.taxAcc == GSTData.SGST)
                                    hsn.sgst_rate = tax.rate;
                                if (tax.taxAcc == GSTData.CESS)
                                    hsn.cess_rate = tax.rate;
                            }
                            // Lines with the same code and the same four rates are merged. Only
                            // the first HSNSummary created for a key is added to the result, and
                            // later lines add to its totals.
                            string key = hsn.GetName();
                            if (!lookup.ContainsKey(key))
                            {
                                lookup[key] = hsn;
                                summary.Add(hsn);
                            }
                            lookup[key].taxableValue += splitTaxes[splitIter].asesAmt;
                            foreach (tcTaxDetails tax in splitTaxes[splitIter].taxDetails)
                            {
                                if (tax.taxAcc == GSTData.IGST)
                                    lookup[key].igst += tax.taxAmt;
                                if (tax.taxAcc == GSTData.CGST)
                                    lookup[key].cgst += tax.taxAmt;
                                if (tax.taxAcc == GSTData.SGST)
                                    lookup[key].sgst += tax.taxAmt;
                                if (tax.taxAcc == GSTData.CESS)
                                    lookup[key].cess += tax.taxAmt;
                            }
                        }
                    }
                }
            }
            return summary;
        }
        #endregion

        /// <summary>
        /// Compute the Gst tax calculation of given voucher
        /// </summary>
        /// <param name="spType">spType</param>
        /// <param name="ptype">partyType</param>
        /// <param name="isRevCharge">isReverseCharge</param>
        /// <param name="isOutsideState">isOutsideState</param>
        /// <param name="isForVou">isForVou</param>
        /// <returns></returns>
        private static GstTaxCalc GetGSTTaxCalc(Guid spType, int ptype, bool isRevCharge, bool isOutsideState, bool isForVou)
        {
            if (spType == GARTEVEX.Core.ObjList.spTypeList.spIdGstSale) //Sale
            {
                //if an unregistered party is selected in inter-state concerned user has to select one of the radio buttons UIN/Overseas
                //if none of these radio buttons is checked , then no tax calculation should be done
                if (isRevCharge)
                    return GstTaxCalc.none;

                switch (ptype)
                {
                    case 0: return GstTaxCalc.none;
                    case 1:
                        if (!isOutsideState)
                            return GstTaxCalc.local; //inside state
                        return GstTaxCalc.interstate; //inter state
                    case 2:
                        if (!isOutsideState)
                            return GstTaxCalc.local; //inside state
                        return GstTaxCalc.interstate; //inter state
                    case 3:
                        if (!isOutsideState)
                            return GstTaxCalc.local; //inside state
                        return GstTaxCalc.interstate; //inter state
                }
            }
            if (spType == GARTEVEX.Core.ObjList.spTypeList.spIdGstPurc) //Purchase
            {
                if (isRevCharge)
                {
                    //Rule modified on 02-jul-2018
                    if (isForVou)  //return none only when isForVou is true . in other cases return  Local or Interstate
                        return GstTaxCalc.none;
                }

                switch (ptype)
                {
                    case 0: return GstTaxCalc.none;
                    case 1:
                        if (!isOutsideState)
                            return GstTaxCalc.local; //inside state
                        return GstTaxCalc.interstate; //inter state
                    case 2:
                        //the rule is that on a unregistered tax-bill can only be entered through GST purchase register. 
                        //Then also  tax can be taken into account only if "This is a UIN Holder" or "This is an Overseas Party" is checked. 
                        //If none of these radio buttons is checked, then no tax is taken into account, 
                        //and rest of the flow will remain same as the flow when no tax is entered.
                        if (isForVou)
                            return GstTaxCalc.none;
                        else if (!isOutsideState)
                            return GstTaxCalc.local; //local
                        return GstTaxCalc.interstate; //inter state
                    case 3:
                        // Purchases from party type 3 are never taxed, while sales to type 3 are.
                        return GstTaxCalc.none;
                }
            }
            // Any other voucher type, or a party type not listed, gives no tax.
            return GstTaxCalc.none;
        }
        /// <summary>
        /// Create tax entry for GST taxes
        /// </summary>
        /// <param name="accId">Account id for tax type</param>
        /// <param name="asesAmt">Taxable amount. Either original or destributed amount</param>
        /// <param name="rate">Tax rate</param>
        /// <param name="det">The tax calculation details of the vouchers split for which taxes are being computed</param>
        /// <param name="splitTaxes">The list of taxes to which the computed tax entry has to be added</param>
        /// <param name="negateRates">Whether to negate the tax rates</param>
        /// <param name="isReverseCharge">whether it is reverse charge</param>
        private static void CreateGSTTaxEntry(Guid accId, decimal asesAmt, decimal rate, SplitTaxCalcDetails det, List<TaxEntry> splitTaxes, bool negateRates, bool isReverseCharge)
        {
            // A zero rate creates no entry at all, so the line gets no tax detail for that
            // account.
            if (rate == 0)
                return;
            decimal calcTaxAmt;
            tcTaxDetails taxdet;
            AccountInfo taxAcc = (AccountInfo)OLManager.Accounts.gcGet(accId);

            // A tax account that is not found is skipped without any notice.
            if (taxAcc != null)
            {
                taxdet = new tcTaxDetails();
                taxdet.taxAcc = taxAcc.id;
                taxdet.rate = rate;
                // For example, an amount of 1000 at 9% gives 90. The sign is flipped after
                // rounding, so the size of the amount is the same either way.
                calcTaxAmt = (asesAmt * rate / 100).RoundAmt(1);
                if (negateRates)
                    calcTaxAmt = 0 - calcTaxAmt;
                taxdet.isReverseCharge = isReverseCharge;
                taxdet.cmtpTaxAmt = calcTaxAmt;
                taxdet.taxAmt = calcTaxAmt;
                det.taxDetails.Add(taxdet);
                splitTaxes.Add(new TaxEntry(taxAcc, asesAmt, calcTaxAmt));
            }
        }
        /// <summary>
        /// These totals are static and shared across calls. Each public entry point resets the two
        /// flags first.
        /// </summary>
        private static bool amtTotaled = false;
        private static bool qtyTotaled = false;
        private static decimal amtTotal = 0;
        private static decimal qtyTotal = 0;

        //look up for ascs values
        private static Dictionary<Guid, TaxEntry> splitLookup = new Dictionary<Guid, TaxEntry>();
        /* Function computes the voucher spit tax calculations for a given split
         * params:
         * vou:voucher from where voucher split info will be obtained
         * s:index of the split for which computation is made
         * isForVou:. Used only in case od GST and unregistered dealer. Whenever a payment is done to unegistered dealer
         *          treat local or inter-state
         *          value is passed as true only in case when voucher is being used to account for the voucher
         *          value is false in other cases. This value is passed as false to prevent tax entry being created in 
         *          tax instalment in case of sales voucher
         * */
        private static List<TaxEntry> ComputeSplitTaxes(VoucherInfo vou, int s, bool isCalledFromVouTaxes, SplitTaxCalcDetails det, DateTime vouDate, bool isForVou, int partyType, bool isOutsideState, Guid spType)
        {
            decimal percAmt, taxAmt;
            AccountInfo tAcc;
            List<TaxEntry> splitTaxes = new List<TaxEntry>();

            GstTaxCalc gstCalc = GstTaxCalc.none;
            TaxCalcInfo tcalc = null;
            gstRatesInfo rates = null;

            //tax calc is calculated on sale or purchase
            if (CompSettingManager.settings.IsIndiaGST)
            {
                if (vou.aSplit[s].aSplit.item == Guid.Empty)
                {
                    rates = OLManager.gstRatess.GetRatesForItem(vou.aSplit[s].aSplit.acc, vouDate);
                }
                else
                {
                    rates = OLManager.gstRatess.GetRatesForItem(vou.aSplit[s].aSplit.item, vouDate);
                }
                if (rates == null)
                    return null;

                gstCalc = GetGSTTaxCalc(spType, partyType, rates.isReverseCharge, isOutsideState, isForVou);
                if (gstCalc == GstTaxCalc.none)
                    return null;

                det.isReversecharge = rates.isReverseCharge;
            }
            else
            {
                if (vou.aSplit[s].aSplit.taxcalc == Guid.Empty)
                    return null;
                //find the taxEntries for this calc
                tcalc = (TaxCalcInfo)OLManager.TaxCalcs.gcGet(vou.aSplit[s].aSplit.taxcalc);
                if (tcalc == null)
                    return null;
            }

            // The totalling flags are only reset when this is not called from the voucher-level
            // methods, because those methods reset the flags themselves.
            if (!isCalledFromVouTaxes)
            {
                amtTotaled = false;
                qtyTotaled = false;
            }

            // splitLookup is static and is cleared on every call, so a dependent tax can only
            // refer to taxes from the same line. Because it is shared state, calls must not run at
            // the same time.
            splitLookup.Clear();

            if (CompSettingManager.settings.IsIndiaGST)
            {
                // rates can only be null here if the GST setting changed between the two checks
                // above.
                if (rates == null)
                    return null;

                if (gstCalc == GstTaxCalc.local)
                {
                    CreateGSTTaxEntry(OLManager.Accounts.GetId("CGST"), det.asesAmt, rates.cgst, det, splitTaxes, false, rates.isReverseCharge);
                    CreateGSTTaxEntry(OLManager.Accounts.GetId("SGST"), det.asesAmt, rates.sgst, det, splitTaxes, false, rates.isReverseCharge);
                }

                if (gstCalc == GstTaxCalc.interstate)
                {
                    CreateGSTTaxEntry(OLManager.Accounts.GetId("IGST"), det.asesAmt, rates.igst, det, splitTaxes, false, rates.isReverseCharge);
                }

                // Cess is added for both local and interstate calculations, and an entry is
                // skipped when its rate is zero.
                CreateGSTTaxEntry(OLManager.Accounts.GetId("Cess"), det.asesAmt, rates.cess, det, splitTaxes, false, rates.isReverseCharge);
            }
            else
            {
                for (int i = 0; i < tcalc.taxCalc.entries.Count; i++)
                {
                    tAcc = (AccountInfo)OLManager.Accounts.gcGet(tcalc.taxCalc.entries[i].acc);
                    if (tAcc == null || tcalc.taxCalc.entries[i].percent == 0)
                        continue;

                    percAmt = 0;
                    // An empty Guid stands for the line's taxable amount. Any other id adds the
                    // tax already worked out for that account on this line, so an account must
                    // come before the entries that depend on it. An id not found yet adds nothing.
                    foreach (Guid ascsId in tcalc.taxCalc.entries[i].ascsValAcc)
                    {
                        if (ascsId == Guid.Empty)
                            percAmt = percAmt + det.asesAmt;
                        else if (splitLookup.ContainsKey(ascsId))
                            percAmt += splitLookup[ascsId].computedTaxAmt;
                    }

                    // For example, 10% of a base of 1234.56 gives 123.456, which is then rounded
                    // with RoundAmt.
                    taxAmt = (percAmt * tcalc.taxCalc.entries[i].percent / 100).RoundAmt(1);     //no rounding specified
                    if (tcalc.taxCalc.entries[i].isReverse)
                        taxAmt = 0 - taxAmt;

                    tcTaxDetails taxdet = new tcTaxDetails();
                    taxdet.taxAcc = tcalc.taxCalc.entries[i].acc;
                    taxdet.rate = tcalc.taxCalc.entries[i].percent;
                    taxdet.cmtpTaxAmt = taxAmt;
                    det.taxDetails.Add(taxdet);
                    splitTaxes.Add(new TaxEntry(tAcc, percAmt, taxAmt));
                    splitLookup[tcalc.taxCalc.entries[i].acc] = splitTaxes[splitTaxes.Count - 1];
                }
            }

            return splitTaxes;
        }
        /// <summary>
        /// Gets the gst rates to be used at the given date.
        /// If the accounting party gst is not maintained, the item's gst is taken.
        /// The item gst is returned only if the item is checked as gst applicable
        /// </summary>
        /// <param name="split"></param>
        /// <param name="date">date for which gst rates have to be obtained</param>
        /// <returns></returns>
        private static gstRatesInfo GetGSTRates(aSplitInfo split, DateTime date)
        {
            if (split.item == Guid.Empty)
            {
                AccountInfo acc = (AccountInfo)OLManager.Accounts.gcGet(split.acc);

                // These calls assume the account or item exists. A null from gcGet is not checked
                // here.
                if (!acc.gstApplicable)
                    return null;

                return OLManager.gstRatess.GetRatesForItem(split.acc, date);
            }
            else
            {
                ItemInfo itm = (ItemInfo)OLManager.Items.gcGet(split.item);

                if (!itm.gstApplicable)
                    return null;

                return OLManager.gstRatess.GetRatesForItem(split.item, date);
            }
        }
        /// <summary>
        /// Computes taxes for account during release of account. ie for sav, srv, pav, prv vouchers
        /// </summary>
        /// <param name="vou">Voucher for which tax has to be computed</param>
        /// <param name="vouDate">Date of the voucher</param>
        /// <param name="partyType">returns the partyType stored at the time of calling return xxx</param>
        /// <param name="isOutsideState">returns the isOutsideState stored at the time of calling return xxx</param>
        /// <param name="errNoState">returns the errNoState stored at the time of calling return xxx</param>
        /// <param name="errNoPartyType">returns the errNoPartyType stored at the time of calling return xxx</param>
        /// <param name="errNoGstn">returns the errNoGstn stored at the time of calling return xxx</param>
        /// <returns></returns>
        public static VouTaxCalcDetails GetVoucherTaxesForAccVou(VoucherInfo vou, DateTime vouDate, out int partyType, out bool isOutsideState, out bool errNoState, out bool errNoPartyType, out bool errNoGstn)
        {
            VouTaxCalcDetails det = new VouTaxCalcDetails();
            List<List<TaxEntry>> taxLists = new List<List<TaxEntry>>();
            Dictionary<Guid, TaxEntry> taxLookup = new Dictionary<Guid, TaxEntry>();
            amtTotaled = false;
            qtyTotaled = false;

            //get tcDetails for each split. Ignore this for a split that has negative amount
            for (int s = 0; s < vou.aSplit.Count; s++)
            {
                // Negative lines add a null entry instead of being dropped, so det.details stays
                // the same length as vou.aSplit.
                if (vou.aSplit[s].aSplit.Amount < 0)
                {
                    det.details.Add(null);
                    continue;
                }

                gstRatesInfo rates = GetGSTRates(vou.aSplit[s].aSplit, vouDate);
                if (rates == null)
                {
                    det.details.Add(null);
                    continue;
                }

                SplitTaxCalcDetails split = new SplitTaxCalcDetails();
                split.amt = vou.aSplit[s].aSplit.Amount;
                split.rates = rates;
                split.asesAmt = vou.aSplit[s].aSplit.Amount;
                det.details.Add(split);
            }

            //find the tax entries for each split
            partyType = 2;
            isOutsideState = false;
            Guid spType = spTypeList.spIdGstPurc;
            errNoState = false;
            errNoPartyType = false;
            errNoGstn = false;
            for (int s = 0; s < vou.aSplit.Count; s++)
            {
                if (det.details[s] != null)
                {
                    List<TaxEntry> lst = ComputeSplitTaxes(vou, s, true, det.details[s], vouDate, false, partyType, isOutsideState, spType);
                    if (lst != null)
                    {
                        taxLists.Add(lst);
                        foreach (TaxEntry entry in lst)
                        {
                            if (!taxLookup.ContainsKey(entry.accInfo.id))
                            {
                                // A copy is stored here so that adding further lines does not
                                // change the TaxEntry objects held in the per-line lists.
                                det.taxes.Add(new TaxEntry(entry.accInfo, entry.asesAmt, entry.computedTaxAmt));
                                taxLookup[entry.accInfo.id] = det.taxes[det.taxes.Count - 1];
                            }
                            else
                            {
                                taxLookup[entry.accInfo.id].asesAmt += entry.asesAmt;
                                taxLookup[entry.accInfo.id].computedTaxAmt += entry.computedTaxAmt;

                            }
                        }
                    }
                }
            }
            return det;
        }
        /// <summary>
        /// Computes taxes for splits and return the computed details for a voucher. used for agent vouchers and account vouchers where tax ded is used
        /// </summary>
        /// <param name="vou">voucher for which calculation is done</param>
        /// <param name="vouDate">date of the voucher</param>
        /// <param name="taxes">list of input tax entries</param>
        /// <param name="aSplitActions">an array that tells for each split whether it was modified, deleted or added. This is used only for versioning purpose.
        /// Not used on input vouchers. Used only for account vouchers</param>
        /// <param name="isForVou">Used only in case of GST and unregistered dealer. See ComputeSplitTaxes for more details </param>
        /// <param name="partyType">returns the partyType stored at the time of calling return xxx</param>
        /// <param name="isOutsideState">returns the isOutsideState stored at the time of calling return xxx</param>
        /// <param name="errNoState">returns the errNoState stored at the time of calling return xxx</param>
        /// <param name="errNoPartyType">returns the errNoPartyType stored at the time of calling return xxx</param>
        /// <param name="errNoGstn">returns the errNoGstn stored at the time of calling return xxx</param>
        /// <returns></returns>
        public static VouTaxCalcDetails GetVoucherTaxes(VoucherInfo vou, DateTime vouDate, List<TaxEntry> taxes, List<UserAction> aSplitActions, bool isForVou, out int partyType, out bool isOutsideState, out bool errNoState, out bool errNoPartyType, out bool errNoGstn)
        {
            VouTaxCalcDetails det = new VouTaxCalcDetails();
            List<List<TaxEntry>> taxLists = new List<List<TaxEntry>>();
            Dictionary<Guid, TaxEntry> taxLookup = new Dictionary<Guid, TaxEntry>();
            amtTotaled = false;
            qtyTotaled = false;

            //get tcDetails for each splt
            List<SplitTaxCalcDetails> splits = new List<SplitTaxCalcDetails>();
            decimal amt = 0;
            decimal qty = 0;
            for (int s = 0; s < vou.aSplit.Count; s++)
            {
                // Lines that are not taxable, or that are marked deleted, still add a null entry.
                // This keeps det.details aligned with vou.aSplit by index, which the tax loop
                // below relies on.
                if (vou.aSplit[s].aSplit.entryType != EntryType.ASSESABLE || (aSplitActions != null && aSplitActions.Count > s && aSplitActions[s] == UserAction.delete))
                {
                    det.details.Add(null);
                    continue;
                }

                gstRatesInfo rates = GetGSTRates(vou.aSplit[s].aSplit, vouDate);
                if (rates == null)
                {
                    det.details.Add(null);
                    continue;
                }

                SplitTaxCalcDetails split = new SplitTaxCalcDetails();
                split.rates = rates;
                split.amt = vou.aSplit[s].aSplit.Amount;
                amt += vou.aSplit[s].aSplit.Amount;
                qty += vou.aSplit[s].aSplit.enteredQtyAses;
                split.asesAmt = vou.aSplit[s].aSplit.Amount;
                splits.Add(split);
                det.details.Add(split);
            }

            //destributed taxable amounts
            if (amt != 0)
            {
                // Only account lines count as charges, and index 0 is skipped because it holds the
                // party. Charge amounts are added on top of asesAmt, so the tax below is worked
                // out on the increased base.
                for (int s = 1; s < vou.aSplit.Count; s++) //starting with s=1 becoz s=0 is party account
                {
                    if (vou.aSplit[s].aSplit.entryType == EntryType.Generic && OLManager.Accounts.IsDistributedForAssableValueByValue(vou.aSplit[s].aSplit.acc))
                    {
                        decimal distAmt = 0;
                        int i = 0;
                        for (; i < splits.Count - 1; i++)
                        {
                            tcDestrDetails d = new tcDestrDetails();
                            d.acc = vou.aSplit[s].aSplit.acc;
                            d.byQty = false;
                            // Each taxable line gets a share of the charge in proportion to its
                            // own amount, rounded. For example, a charge of 10 spread over lines
                            // of 100 and 200 gives the first line 3.33.
                            d.amt = (splits[i].amt * vou.aSplit[s].aSplit.Amount / amt).RoundAmt(1);     //no rounding specified
                            distAmt += d.amt;
                            splits[i].destrDetails.Add(d);
                            splits[i].asesAmt += d.amt;
                        }
                        {
                            tcDestrDetails d = new tcDestrDetails();
                            d.acc = vou.aSplit[s].aSplit.acc;
                            d.byQty = false;
                            // The last taxable line takes the remainder, so the charge is spread
                            // out in full. In the 10 over 100/200 example that remainder is 6.67.
                            // This code expects at least one taxable line, because it always
                            // indexes splits[i].
                            d.amt = vou.aSplit[s].aSplit.Amount - distAmt;
                            splits[i].destrDetails.Add(d);
                            splits[i].asesAmt += d.amt;
                        }
                    }
                }
            }


            if (qty != 0)
            {
                for (int s = 1; s < vou.aSplit.Count; s++) //starting with s=1 becoz s=0 is party account
                {
                    if (vou.aSplit[s].aSplit.entryType == EntryType.Generic && OLManager.Accounts.IsDistributedForAssableValueByQty(vou.aSplit[s].aSplit.acc))
                    {
                        decimal distAmt = 0;
                        int i = 0;
                        for (; i < splits.Count - 1; i++)
                        {
                            tcDestrDetails d = new tcDestrDetails();
                            d.acc = vou.aSplit[s].aSplit.acc;
                            d.byQty = false;
                            // Here the charge is split by the voucher-wide quantity rather than by
                            // amount. The numerator still uses this line's amount together with
                            // the charge line's quantity, while the remainder below is taken from
                            // the charge line's amount.
                            d.amt = (splits[i].amt * vou.aSplit[s].aSplit.enteredQtyAses / qty).RoundAmt(1);     //no rounding specified
                            distAmt += d.amt;
                            splits[i].destrDetails.Add(d);
                            splits[i].asesAmt += d.amt;
                        }
                        {
                            tcDestrDetails d = new tcDestrDetails();
                            d.acc = vou.aSplit[s].aSplit.acc;
                            d.byQty = false;
                            d.amt = vou.aSplit[s].aSplit.Amount - distAmt;
                            splits[i].destrDetails.Add(d);
                            splits[i].asesAmt += d.amt;
                        }
                    }
                }
            }

            //find the tax entries for each split
            partyType = vou.hdr.partyType;
            Guid spType;
            //gst tax calcs is available only in sale and purchase. Not available in debit, credit voucher
            if (VouDef.def[vou.hdr.type].kind == VouKind.sale || VouDef.def[vou.hdr.type].kind == VouKind.purc)
            {
                // When the voucher has no lines, there is no party account to read the attributes
                // from, so neutral values are set instead.
                if (vou.aSplit.Count == 0)
                {
                    partyType = 0;
                    isOutsideState = false;
                    errNoState = false;
                    errNoPartyType = false;
                    errNoGstn = false;
                    spType = vou.hdr.spType;
                }
                else
                {
                    // Line 0 is taken to be the party account. The partyType read from the header
                    // is passed in, and the attributes found come back through the out parameters.
                    OLManager.Accounts.GetPartyAttribs(vou.aSplit[0].aSplit.acc, vou.hdr.billAddr, partyType, out isOutsideState, out errNoState,out errNoPartyType, out errNoGstn);
                    spType = vou.hdr.spType;
                }
            }
            else
            {
                // Vouchers that are neither sales nor purchases are always treated as a local
                // purchase from a registered party.
                partyType = 2;
                isOutsideState = false;
                spType = spTypeList.spIdGstPurc;
                errNoState = false;
                errNoPartyType = false;
                errNoGstn = false;
            }
            for (int s = 0; s < vou.aSplit.Count; s++)
            {
                if (det.details[s] != null)
                {
                    List<TaxEntry> lst = ComputeSplitTaxes(vou, s, true, det.details[s], vouDate, isForVou, partyType, isOutsideState, spType);
                    if (lst != null)
                    {
                        taxLists.Add(lst);
                        foreach (TaxEntry entry in lst)
                        {
                            if (!taxLookup.ContainsKey(entry.accInfo.id))
                            {
                                det.taxes.Add(new TaxEntry(entry.accInfo, entry.asesAmt, entry.computedTaxAmt));
                                taxLookup[entry.accInfo.id] = det.taxes[det.taxes.Count - 1];
                            }
                            else
                            {
                                taxLookup[entry.accInfo.id].asesAmt += entry.asesAmt;
                                taxLookup[entry.accInfo.id].computedTaxAmt += entry.computedTaxAmt;

                            }
                        }
                    }
                }
            }

            //the following code needs to be executed only when there is user entered tax
            if (taxes != null)
            {
                //These tax entries wont be saved in db. The taxEntries passed in taxes parameter will be saved in db. This computation is
                //done only to get the taxableamount of each split and the messages that can be displayed in tax entries grid in the UI
                //The purpose of following code is to destribute the user entered taxes amount to each split
                //setting enteredTax=0 in tax enteries queried in the current slip which will be overwritten later
                Dictionary<Guid, decimal> cmptotals = new Dictionary<Guid, decimal>();
                for (int i = 0; i < det.details.Count; i++)
                {
                    SplitTaxCalcDetails split = det.details[i];
                    if (split != null)
                    {
                        foreach (tcTaxDetails taxdet in split.taxDetails)
                        {
                            if (!cmptotals.ContainsKey(taxdet.taxAcc))
                                cmptotals[taxdet.taxAcc] = 0;
                            // Non reverse-charge amounts are zeroed here so the entered totals can
                            // take their place below. A tax account that the user did not enter
                            // stays at zero.
                            if (!taxdet.isReverseCharge) //when gst is auto calc we destribute user enterd tax for other tax accounts excluding gst tax accounts. Otherwise,as gst tax marked as reverse charge, error is thrown stating that the tax for the accounting party has not been entered and taxcal is shown after selecting accounting party
                            {
                                cmptotals[taxdet.taxAcc] += taxdet.cmtpTaxAmt;
                                taxdet.taxAmt = 0; //user entered
                            }
                            else
                                taxdet.taxAmt = taxdet.cmtpTaxAmt;
                        }
                    }
                }

                Dictionary<Guid, decimal> totals = new Dictionary<Guid, decimal>();
                foreach (TaxEntry tax in taxes)
                {
                    if (!totals.ContainsKey(tax.accInfo.id))
                        totals[tax.accInfo.id] = 0;
                    totals[tax.accInfo.id] += tax.enteredTaxAmt;
                }
                foreach (KeyValuePair<Guid, decimal> total in totals)
                {
                    if (cmptotals.ContainsKey(total.Key))
                    {
                        if (cmptotals[total.Key] != 0)
                        {
                            // This ratio is only worked out when the computed total is not zero,
                            // which keeps the division safe. A tax account that was entered but
                            // never computed for any line is not spread at all.
                            decimal chg = total.Value / cmptotals[total.Key];
                            List<tcTaxDetails> taxdetails = new List<tcTaxDetails>();
                            for (int i = 0; i < det.details.Count; i++)
                            {
                                SplitTaxCalcDetails split = det.details[i];
                                if (split != null)
                                {
                                    foreach (tcTaxDetails taxdet in split.taxDetails)
                                    {
                                        // Lines with zero computed tax are left out, so they never
                                        // receive part of the entered amount. Reverse-charge lines
                                        // are left out as well, since they keep their computed
                                        // amount.
                                        if (taxdet.cmtpTaxAmt != 0 && taxdet.taxAcc == total.Key && taxdet.isReverseCharge == false)
                                            taxdetails.Add(taxdet);
                                    }
                                }
                            }
                            //add amount to entries in dTaxes
                            if (taxdetails.Count > 0)
                            {
                                decimal amt1 = 0;
                                int i = 0;
                                for (; i < taxdetails.Count - 1; i++)
                                {
                                    // Each of these tax lines takes its own computed tax scaled by
                                    // the ratio of entered to computed total, rounded. For
                                    // example, computed 30 and 70 with 99 entered gives ratio
                                    // 0.99, so the first line gets 29.70.
                                    taxdetails[i].taxAmt = (taxdetails[i].cmtpTaxAmt * chg).RoundAmt(1);     //no rounding specified
                                    amt1 += taxdetails[i].taxAmt;
                                }
                                // The last line takes whatever is left, so the spread always adds
                                // up to the entered total. In the 30/70 example with 99 entered,
                                // the last line gets 99 - 29.70 = 69.30 even though the rounded
                                // figures may differ.
                                taxdetails[taxdetails.Count - 1].taxAmt = total.Value - amt1;
                            }
                        }
                    }
                }
            }
            return det;
        }
    }

    /// <summary>
    /// Taxable value and tax amounts for one HSN/SAC code and set of rates
    /// </summary>
    public class HSNSummary
    {
        public string hsn;
        public decimal taxableValue;
        public decimal igst;
        public decimal cgst;
        public decimal sgst;
        public decimal cess;
        public decimal igst_rate;
        public decimal cgst_rate;
        public decimal sgst_rate;
        public decimal cess_rate;

        public string GetName()
        {
            // The key joins the code and the four rates with colons. For example, code 1001 with
            // CGST 9 and SGST 9 gives "1001:0:9:9:0".
            return hsn + ":" + igst_rate.ToStrTrim() + ":" + cgst_rate.ToStrTrim() + ":" + sgst_rate.ToStrTrim() + ":" + cess_rate.ToStrTrim();
        }
    }

    /// <summary>
    /// A class containing tax calculation information at a standard global level
    /// </summary>
    public class VouTaxCalcDetails
    {
        public List<TaxEntry> taxes;
        public List<SplitTaxCalcDetails> details;

        public VouTaxCalcDetails()
        {
            taxes = new List<TaxEntry>();
            details = new List<SplitTaxCalcDetails>();
        }
    }
    /// <summary>
    /// A class containing tax and destributing details for one split
    /// </summary>
    public class SplitTaxCalcDetails
    {
        /// <summary>
        /// original amt of the split
        /// </summary>
        public decimal amt;
        /// <summary>
        /// Amount on which taxes are to be calculated. original amt plus amt selected for additional distribution
        /// </summary>
        public decimal asesAmt;
        /// <summary>
        /// tax rates that apply for this amount asesAmt
        /// </summary>
        public gstRatesInfo rates;
        /// <summary>
        /// This field is used in GST. True if reverse charge mechanism is applicable. In VAT always false
        /// </summary>
        public bool isReversecharge;

        public List<tcDestrDetails> destrDetails; //items as in asesAmt
        public List<tcTaxDetails> taxDetails;  //items as in taxInfo.entries tauCalc.entry
        public SplitTaxCalcDetails()
        {
            destrDetails = new List<tcDestrDetails>();
            taxDetails = new List<tcTaxDetails>();
        }
        public override string ToString()
        {
            string str = amt.sAmt();
            foreach (tcDestrDetails s in destrDetails)
                str += s;
            str += " taxes:";
            foreach (tcTaxDetails t in taxDetails)
                str += t;
            return str;
        }
    }
    public class tcDestrDetails
    {
        public Guid acc;
        public decimal amt;
        public bool byQty;

        public override string ToString()
        {
            return " dest:" + OLManager.Accounts.GetName(acc) + ";" + amt.sAmt();
        }
    }
    public class tcTaxDetails
    {
        public Guid taxAcc;

        /// <summary>
        /// when destributing calculated amounts to splits as proportion of user entered amount. The user entered amount may not match this computed amount
        /// </summary>
        public decimal cmtpTaxAmt;   //calculated

        /// <summary>
        /// when destributing calculated amounts to splits as proportion of user entered amount. The user entered amount may not match this computed amount
        /// </summary>
        public decimal taxAmt;            //entered or taken from cmpt if the amount was not entered by the user.
        public decimal rate;
        public bool isReverseCharge;
        public override string ToString()
        {
            string str = OLManager.Accounts.GetName(taxAcc) + "@" + rate.sAmt() + ":" + taxAmt.sAmt();
            // The computed amount is only shown when it differs from the amount actually used, for
            // example after an entered tax has been spread.
            if (taxAmt != cmtpTaxAmt)
                str += "(Cmpt:" + cmtpTaxAmt.sAmt()+ ")";
            return str;
        }
    }
}
