/*
 * Holds company-wide accounting and GST settings and round-trips them through the
 * Serializer/DeSerializer tag format. CompSettings owns a list of GST registration periods, a list
 * of LUT/bond periods and per-account debit and credit interest rates. The registration list is
 * kept newest-first by GstRegDetails.CompareTo, and the date lookups, rate bands and
 * single-registration-type check all depend on that order. Each nested block is written by its
 * type's ser and read back by the matching dser, which reads tokens up to its own End so the outer
 * loop carries on after the block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.Common;


namespace Gartevex.Core.OLHelper
{
    #region GstRegDetails
    /// <summary>
    /// Settings object whose collections are created in the constructor and filled either by dser
    /// or by the internal setters below.
    /// </summary>
    public class CompSettings
    {
        /// <summary>
        /// Interest rate per account id; SetIntRate and DsrRate store only nonzero rates, so a
        /// missing key and a zero rate mean the same thing to GetIntRate.
        /// </summary>
        Dictionary<Guid, decimal> drIntRate;
        Dictionary<Guid, decimal> crIntRate;

        public bool IsIndiaGST;
        public int IndiaGSTVersion;
        public List<GstRegDetails> gstRegDet;
        public List<LUTBondDetails> lutBondDet;
        public bool CashBankInJV;

        public Guid homeStateAddr;
        public bool ZeroEntrySP;
        public bool RebuildDone;
        public bool ZeroEntryAcc;
        public bool PrintVouNoAsk;
        public bool URDRCM;
        public int deprFullYearDays;

        public int invoiceRoundMethod;
        public decimal invoiceRoundTo;
        public Guid roundingAcc;

        public Guid posSaleAcc;
        public posPaymentMethod posDefPayment;
        public List<posPaymentMethod> posAltPayments;

        /// <summary>
        /// Returns the composition rate of the first entry starting on or before dt; because
        /// gstRegDet is sorted newest-first, that is the registration in force on dt. For entries
        /// starting on day 1 and day 20, a date of day 15 skips the day-20 entry and returns the
        /// day-1 rate. Dates before every entry, or an empty list, give 0.
        /// </summary>
        public decimal GetRateForDate(DateTime dt)
        {
            for (int i = 0; i < gstRegDet.Count; ++i)
            {
                if (dt >= gstRegDet[i].startDate)
                {
                    return gstRegDet[i].compGstRate;
                }
            }

            return 0;
        }
        /// <summary>
        /// Same newest-first search as GetRateForDate, returning the registration type instead; 0
        /// means no registration covers dt, and ValidateDateRangeForSingleRegType treats 0 that
        /// way.
        /// </summary>
        public int GetRegTypeForDate(DateTime dt)
        {
            for (int i = 0; i < gstRegDet.Count; ++i)
            {
                if (dt >= gstRegDet[i].startDate)
                {
                    return gstRegDet[i].regType;
                }
            }

            return 0;
        }

        /// <summary>
        /// Creates every collection and a default posDefPayment so that ser, dser and the lookups
        /// can use them without null checks; fields missing from stored data keep these defaults.
        /// </summary>
        public CompSettings()
        {
            drIntRate = new Dictionary<Guid, decimal>();
            crIntRate = new Dictionary<Guid, decimal>();

            IndiaGSTVersion = 0;
            gstRegDet = new List<GstRegDetails>();
            lutBondDet = new List<LUTBondDetails>();

            homeStateAddr = Guid.Empty;

            posDefPayment = new posPaymentMethod();
            posAltPayments = new List<posPaymentMethod>();

            deprFullYearDays = 0;
        }

        /// <summary>
        /// Writes scalars as tagged values and each list element as its own Begin/End block. dser
        /// matches by tag, so the write order does not matter for reading back.
        /// </summary>
        public void ser(Serializer sr)
        {
            sr.Add("IsIndiaGST", IsIndiaGST);
            sr.Add("PrintVouNoAsk", PrintVouNoAsk);
            sr.Add("IndiaGSTVersion", IndiaGSTVersion);
            sr.Add("CashBankInJV", CashBankInJV);

            sr.Add("homeStateAddr", homeStateAddr);
            sr.Add("ZeroEntrySP", ZeroEntrySP);
            sr.Add("RebuildDone", RebuildDone);
            sr.Add("invoiceRoundMethod", invoiceRoundMethod);
            sr.Add("invoiceRoundTo", invoiceRoundTo);
            sr.Add("roundingAcc", roundingAcc);
            sr.Add("posSaleAcc", posSaleAcc);

            // A list is stored as repeated blocks under one tag, so dser adds one posPaymentMethod
            // for each "posAltPayment" block it meets.
            posDefPayment.ser(sr, "posDefPayment");
            foreach (posPaymentMethod pm in posAltPayments)
            {
                pm.ser(sr, "posAltPayment");
            }

            sr.Add("ZeroEntryAcc", ZeroEntryAcc);
            sr.Add("deprFullYearDays", deprFullYearDays);
            sr.Add("URDRCM", URDRCM);

            foreach (GstRegDetails grd in gstRegDet)
            {
                grd.ser(sr);
            }
            foreach (LUTBondDetails lbd in lutBondDet)
            {
                lbd.ser(sr);
            }

            // Each dictionary entry becomes its own block holding "acc" and "rate", which DsrRate
            // reads back one block at a time.
            foreach (KeyValuePair<Guid, decimal> p in drIntRate)
            {
                sr.Begin("drIntRate");
                sr.Add("acc", p.Key);
                sr.Add("rate", p.Value);
                sr.End();
            }
            foreach (KeyValuePair<Guid, decimal> p in crIntRate)
            {
                sr.Begin("crIntRate");
                sr.Add("acc", p.Key);
                sr.Add("rate", p.Value);
                sr.End();
            }
        }

        /// <summary>
        /// Reads one rate block whose opening Begin the caller has already consumed, stopping at
        /// the block's End. The entry is stored only when both an account and a nonzero rate were
        /// read, mirroring the zero-removal rule in SetIntRate.
        /// </summary>
        static void DsrRate(DeSerializer dsr, Dictionary<Guid, decimal> rates)
        {
            Guid acc = Guid.Empty;
            decimal rate = 0;

            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                    break;
                if (dsr.IsBegin) continue;

                switch (dsr.Tag)
                {
                    case "acc":
                        acc = dsr.GuidVal;
                        break;
                    case "rate":
                        rate = dsr.DecVal;
                        break;
                }
            }

            if (acc != Guid.Empty && rate != 0)
            {
                rates[acc] = rate;
            }
        }

        /// <summary>
        /// Builds settings from the stream until the enclosing End. Begin tokens are passed to the
        /// nested readers, which consume their whole block; other tokens are scalar settings
        /// matched by tag.
        /// </summary>
        public static CompSettings dser(DeSerializer dsr)
        {
            CompSettings cs = new CompSettings();

            while (dsr.GetNext())
            {
                if (dsr.IsEnd) break;

                if (dsr.IsBegin)
                {
                    switch (dsr.Tag)
                    {
                        case "drIntRate":
                            DsrRate(dsr, cs.drIntRate);
                            break;
                        case "crIntRate":
                            DsrRate(dsr, cs.crIntRate);
                            break;

                        // The tag must match the one GstRegDetails.ser writes, or registrations
                        // would not load.
                        case "getRegDet":
                            cs.gstRegDet.Add(GstRegDetails.dser(dsr));
                            break;
                        case "lutBondDet":
                            cs.lutBondDet.Add(LUTBondDetails.dser(dsr));
                            break;
                        case "posDefPayment":
                            cs.posDefPayment = posPaymentMethod.dser(dsr);
                            break;
                        case "posAltPayment":
                            cs.posAltPayments.Add(posPaymentMethod.dser(dsr));
                            break;
                    }
                }
                else
                {
                    // Unknown scalar tags fall through the switch and are ignored.
                    switch (dsr.Tag)
                    {
                        case "IsIndiaGST":
                            cs.IsIndiaGST = dsr.BoolVal;
                            break;
                        case "IndiaGSTVersion":
                            cs.IndiaGSTVersion = dsr.NumVal;
                            break;
                        case "PrintVouNoAsk":
                            cs.PrintVouNoAsk = dsr.BoolVal;
                            break;
                        case "CashBankInJV":
                            cs.CashBankInJV = dsr.BoolVal;
                            break;
                            
                        case "homeStateAddr":
                            cs.homeStateAddr = dsr.GuidVal;
                            break;
                        case "ZeroEntrySP":
                            cs.ZeroEntrySP = dsr.BoolVal;
                            break;
                        case "RebuildDone":
                            cs.RebuildDone = dsr.BoolVal;
                            break;
                        case "invoiceRoundMethod":
                            cs.invoiceRoundMethod = dsr.NumVal;
                            break;
                        case "invoiceRoundTo":
                            cs.invoiceRoundTo = dsr.DecVal;
                            break;
                        case "roundingAcc":
                            cs.roundingAcc = dsr.GuidVal;
                            break;
                        case "posSaleAcc":
                            cs.posSaleAcc = dsr.GuidVal;
                            break;
                        case "URDRCM":
                            cs.URDRCM = dsr.BoolVal;
                            break;
                        case "ZeroEntryAcc":
                            cs.ZeroEntryAcc = dsr.BoolVal;
                            break;
                        case "deprFullYearDays":
                            cs.deprFullYearDays = dsr.NumVal;
                            break;
                    }
                }
            }

            // Stored order is not relied on; sorting restores the newest-first order that
            // GetRateForDate and GetRegTypeForDate need.
            cs.gstRegDet.Sort();
            return cs;
        }

        /// <summary>
        /// A zero rate removes the account's entry instead of storing 0, which keeps the
        /// dictionaries holding only accounts that have a real rate.
        /// </summary>
        void SetIntRate(Guid accId, decimal rate, Dictionary<Guid, decimal> lookup)
        {
            if (rate == 0)
            {
                if (lookup.ContainsKey(accId))
                    lookup.Remove(accId);
            }
            else
            {
                lookup[accId] = rate;
            }
        }
        internal void SetDrIntRate(Guid accId, decimal rate)
        {
            SetIntRate(accId, rate, drIntRate);
        }
        internal void SetCrIntRate(Guid accId, decimal rate)
        {
            SetIntRate(accId, rate, crIntRate);
        }

        /// <summary>
        /// Unknown accounts read as 0, the same result a zero rate would give.
        /// </summary>
        decimal GetIntRate(Guid accId, Dictionary<Guid, decimal> lookup)
        {
            if (lookup.ContainsKey(accId))
                return lookup[accId];
            else
                return 0;
        }
        internal decimal GetDrIntRate(Guid accId)
        {
            return GetIntRate(accId, drIntRate);
        }
        internal decimal GetCrIntRate(Guid accId)
        {
            return GetIntRate(accId, crIntRate);
        }

        /// <summary>
        /// Re-sorting after each add keeps the newest-first order the date lookups depend on.
        /// </summary>
        internal void AddGstRegDet(GstRegDetails det)
        {
            gstRegDet.Add(det);
            gstRegDet.Sort();
        }

        /// <summary>
        /// Splits dr into runs of consecutive days that share one composition rate, testing each
        /// day. With a rate change on day 5 and a range of days 1 to 9, it returns two bands: days
        /// 1–4 at the old rate and days 5–9 at the new one. The result always holds at least one
        /// band, even when From is after To.
        /// </summary>
        internal List<dateRangeFraction> GetCompositionRateBands(dateRange dr)
        {
            List<dateRangeFraction> ret = new List<dateRangeFraction>();
            decimal lastRate = 0;
            DateTime tmp;

            tmp = dr.From;
            dateRangeFraction prevFract = null;
            decimal rate = GetRateForDate(tmp);

            // The seed band covers dr.From; the loop then starts at dr.From again, finds the same
            // rate and only stretches this band, so no one-day duplicate is made.
            prevFract = new dateRangeFraction();
            prevFract.from = tmp;
            prevFract.to = tmp;
            prevFract.rate = rate;
            lastRate = rate;
            ret.Add(prevFract);

            for (; tmp <= dr.To; tmp = tmp.AddDays(1))
            {
                rate = GetRateForDate(tmp);
                if (rate != lastRate)
                {
                    prevFract = new dateRangeFraction();
                    ret.Add(prevFract);
                    prevFract.from = tmp;
                    prevFract.to = tmp;
                    prevFract.rate = rate;
                    lastRate = rate;
                }
                else
                {
                    prevFract.to = tmp;
                }
            }

            return ret;
        }

        /// <summary>
        /// Picks the part of dr covered by one GST registration type. Days are grouped by type, and
        /// runs of type 0 (no registration) are dropped. Several runs ask the user to choose one,
        /// and a single run is returned directly. func is passed to the messages and the dialog.
        /// </summary>
        internal bool ValidateDateRangeForSingleRegType(dateRange dr, out dateRange drout, out int regtype, string func)
        {
            regtype = 0;
            drout = null;
            // Without GST switched on or any registration there is nothing to pick from, so the
            // user is told and false is returned.
            if (!IsIndiaGST || gstRegDet.Count == 0)
            {
                Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_no_gst", func);
                return false;
            }
            // The last entry is the earliest registration, so a range ending before it has no
            // registered day at all.
            if (dr.To < gstRegDet[gstRegDet.Count-1].startDate)
            {
                Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_no_gst_dr", Util.DateTimeToStringDisp(gstRegDet[gstRegDet.Count - 1].startDate), func);
                return false;
            }

            DateTime tmp;
            tmp = dr.From;
            dateRangeFraction prevFract = null;
            List<dateRangeFraction> fracts = new List<dateRangeFraction>();
            int last = -1;

            // Runs are split on regtype only, so two neighbouring registrations of the same type
            // become one run even if their rates differ.
            for (; tmp <= dr.To; tmp = tmp.AddDays(1))
            {
                int tregtype = GetRegTypeForDate(tmp);
                if (tregtype != last)
                {
                    // A run is stored only when it ends, that is when the next day's type differs;
                    // type-0 runs are dropped here.
                    if (prevFract != null && prevFract.regtype != 0)
                        fracts.Add(prevFract);

                    prevFract = new dateRangeFraction();
                    prevFract.from = tmp;
                    prevFract.to = tmp;
                    prevFract.regtype = tregtype;
                    last = tregtype;
                }
                else
                {
                    prevFract.to = tmp;
                }
            }
            // The final run never meets a type change inside the loop, so it has to be stored
            // here.
            if (prevFract != null && prevFract.regtype != 0)
                fracts.Add(prevFract);

            // Cancelling the choice returns false, leaving drout null and regtype 0.
            if (fracts.Count > 1)
            {
                Gartevex.Core.GST.frmSelDRFract frm = new Gartevex.Core.GST.frmSelDRFract(fracts, func);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    drout = new dateRange(frm.result.from, frm.result.to);
                    regtype = frm.result.regtype;
                    return true;
                }
                else
                    return false;
            }
            else if (fracts.Count == 1)
            {
                // With one run the result may be narrower than dr, for example starting on the
                // registration date when dr begins earlier.
                drout = new dateRange(fracts[0].from, fracts[0].to);
                regtype = fracts[0].regtype;
            }

            // This point is also reached with no runs at all, and true is then returned with drout
            // still null and regtype 0.
            return true;
        }

        /// <summary>
        /// Returns the details of the first bond whose inclusive start-to-end range holds date, or
        /// an empty string. lutBondDet is not sorted on load, so list order decides between
        /// overlapping bonds.
        /// </summary>
        public string GetLutBondDetails(DateTime date)
        {
            foreach (LUTBondDetails bond in lutBondDet)
            {
                if (date >= bond.startDate && date <= bond.endDate)
                {
                    return bond.details;
                }
            }
            return "";
        }
    }

    /// <summary>
    /// One GST registration period, in force from startDate until the next later entry starts.
    /// </summary>
    public class GstRegDetails : IComparable
    {
        public DateTime startDate;
        public int regType;
        public decimal compGstRate;

        public void ser(Serializer sr)
        {
            sr.Begin("getRegDet");
            sr.Add("regType", regType);
            sr.Add("startDate", startDate);
            sr.Add("compGstRate", compGstRate);
            sr.End();
        }
        public static GstRegDetails dser(DeSerializer dsr)
        {
            GstRegDetails ret = new GstRegDetails();

            while (dsr.GetNext())
            {
                if (dsr.IsEnd) break;

                switch (dsr.Tag)
                {
                    case "regType":
                        ret.regType = dsr.NumVal;
                        break;
                    case "startDate":
                        ret.startDate = dsr.DateVal;
                        break;
                    case "compGstRate":
                        ret.compGstRate = dsr.DecVal;
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Compares the other object's date with this one's, reversing the usual order, so
        /// List.Sort puts the newest startDate first.
        /// </summary>
        public int CompareTo(object obj)
        {
            return ( (GstRegDetails) obj).startDate.CompareTo(startDate);
        }
        /// <summary>
        /// The composition rate is shown in parentheses only when regType is 3.
        /// </summary>
        public override string ToString()
        {
            return GARTEVEX.Core.ObjList.iePartyType.GetName(regType) + (regType == 3 ? " (" + GARTEVEX.Core.Common.DecimalExtentions.sQty(compGstRate, 3) + ")" : "");
        }
    }
    #endregion
    #region LutBondDetails
    public class LUTBondDetails:IComparable
    {
        public DateTime startDate, endDate;
        public string details;

        /// <summary>
        /// Both dates default to DataBase.MinDate, so a new bond covers only that one day until its
        /// dates are set.
        /// </summary>
        public LUTBondDetails()
        {
            startDate = GARTEVEX.Core.Database.DataBase.MinDate;
            endDate = GARTEVEX.Core.Database.DataBase.MinDate;
            details = "";
        }

        public void ser(Serializer sr)
        {
            sr.Begin("lutBondDet");
            sr.Add("startDate", startDate);
            sr.Add("endDate", endDate);
            sr.Add("details", details);
            sr.End();
        }
        public static LUTBondDetails dser(DeSerializer dsr)
        {
            LUTBondDetails ret = new LUTBondDetails();

            while (dsr.GetNext())
            {
                if (dsr.IsEnd) break;

                switch (dsr.Tag)
                {
                    case "startDate":
                        ret.startDate = dsr.DateVal;
                        break;
                    case "endDate":
                        ret.endDate = dsr.DateVal;
                        break;
                    case "details":
                        ret.details = dsr.StrVal;
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Reversed like GstRegDetails.CompareTo, sorting bonds newest-first.
        /// </summary>
        public int CompareTo(object obj)
        {
            return ( (LUTBondDetails) obj).startDate.CompareTo(startDate);
        }
        public override string ToString()
        {
            return Util.DateToStringDisp(startDate) + " to " + Util.DateToStringDisp(endDate)+" : "+details;
        }

        /// <summary>
        /// Inclusive overlap test between this bond and from–to; ranges of days 1–10 and days 10–15
        /// overlap because they share day 10.
        /// </summary>
        internal bool HasOverlap(DateTime from, DateTime to)
        {
            return from <= endDate && startDate <= to;
        }
    }
    #endregion
    #region date range fractions
    /// <summary>
    /// One run of consecutive days. GetCompositionRateBands fills rate and
    /// ValidateDateRangeForSingleRegType fills regtype, so only one of the two is meaningful in a
    /// given result.
    /// </summary>
    public class dateRangeFraction
    {
        #region have from to and regtype
        public DateTime from;
        public DateTime to;
        public int regtype;
        public decimal rate;
        #endregion
        public dateRangeFraction()
        {
        }
    }
    #endregion
    #region POS
    public class posPaymentMethod
    {
        public Guid account;
        public string name;

        /// <summary>
        /// beginTag lets the same layout be written as the default payment or as one of the
        /// alternates.
        /// </summary>
        internal void ser(Serializer sr, string beginTag)
        {
            sr.Begin(beginTag);
            sr.Add("account", account);
            sr.Add("name", name);
            sr.End();
        }

        /// <summary>
        /// Reads account and name until the block's End; a missing tag leaves its field at the
        /// default, so name can stay null.
        /// </summary>
        internal static posPaymentMethod dser(DeSerializer dsr)
        {
            posPaymentMethod method = new posPaymentMethod();

            while (dsr.GetNext())
            {
                if (dsr.IsEnd) break;

                switch (dsr.Tag)
                {
                    case "account":
                        method.account = dsr.GuidVal;
                        break;
                    case "name":
                        method.name = dsr.StrVal;
                        break;
                }
            }

            return method;
        }

        /// <summary>
        /// Two methods match when the accounts are equal and the names are equal after trimming and
        /// lower-casing, so " Cash" and "cash" count as the same.
        /// </summary>
        internal bool IsSame(posPaymentMethod altMethod)
        {
            return altMethod.account == this.account && altMethod.name.Trim().ToLower()==this.name.Trim().ToLower();
        }
    }
    #endregion
}
