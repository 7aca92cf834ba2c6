/*
 * Nets an entry's amount against pending amounts of opposite sign, either keeping every adjustment
 * or only the latest. Both classes lower the caller's pending value by reference, so the caller
 * sees what remains. FastBillDetails adds to running totals and logs each adjusting entry.
 * BillDetails keeps one result per call.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;

#endregion

namespace Gartevex.Core.Browsers.Logic
{
    /// <summary>
    /// against and same are running totals. Each pair of parallel lists records the adjusting entry
    /// and the amount taken from it, in call order. An entry is listed only when its adjustment is
    /// nonzero.
    /// </summary>
    public class FastBillDetails
    {
        public FastOSBLoopEntry entry;
        public decimal against = 0;
        public decimal same = 0;
        public List<FastOSBLoopEntry> agenstEntries = new List<FastOSBLoopEntry>();
        public List<Decimal> againstAmt = new List<decimal>();
        public List<FastOSBLoopEntry> sameEntries = new List<FastOSBLoopEntry>();
        public List<Decimal> sameAmt = new List<decimal>();

        public FastBillDetails(FastOSBLoopEntry entry){ this.entry = entry; }

        /// <summary>
        /// Acts only when the two values have opposite signs. It takes the smaller magnitude, gives
        /// it PendingAmt's sign and subtracts it, moving PendingAmt toward zero. E.g. Available 100
        /// and Pending -150 give -100 and leave Pending at -50. Same signs or a zero return 0 and
        /// leave Pending unchanged.
        /// </summary>
        private decimal  AdjustAmount(decimal AvailableAmt, ref decimal PendingAmt)
        {
            decimal adjustedAmt = 0;
            if (AvailableAmt < 0 && PendingAmt > 0 || AvailableAmt > 0 && PendingAmt < 0)
            {
                if (AvailableAmt.abs() > PendingAmt.abs())
                    adjustedAmt = PendingAmt.abs();
                else adjustedAmt = AvailableAmt.abs();
                if (PendingAmt < 0) adjustedAmt = (0 - adjustedAmt); 
                PendingAmt =  PendingAmt - adjustedAmt;
            }
            return adjustedAmt;
        }

        internal void  AdjustAgainst(ref decimal AgeainstBal, FastOSBLoopEntry adjustingEntry)
        {
            // The available amount shrinks as adjustments add up. With Amount 100 and a prior
            // against of -30, only 70 is left to offset the next pending amount.
            decimal adjustamount = AdjustAmount(entry.Amount + this.against, ref adjustingEntry.pending);
            if (adjustamount != 0)
            {
                this.againstAmt.Add(adjustamount);
                this.agenstEntries.Add(adjustingEntry);
                this.against += adjustamount;
            }
        }

        internal void AdjustSame(ref decimal AgeainstBal, FastOSBLoopEntry adjustingEntry)
        {
            // Takes the whole pending amount whatever its sign and zeroes it, so a second call
            // with the same entry records nothing.
            decimal adjustamount = adjustingEntry.pending;
            adjustingEntry.pending = 0;
            if (adjustamount != 0)
            {
                this.sameAmt.Add(adjustamount);
                this.sameEntries.Add(adjustingEntry);
                this.same += adjustamount;
            }
        }
    }

    public class BillDetails
    {

        public OSBDetailsEntry entry;
        public decimal against = 0;
        public decimal same = 0;

        public BillDetails(OSBDetailsEntry entry) { this.entry = entry; }

        private decimal AdjustAmount(decimal AvailableAmt, ref decimal PendingAmt)
        {
            decimal adjustedAmt = 0;
            if (AvailableAmt < 0 && PendingAmt > 0 || AvailableAmt > 0 && PendingAmt < 0)
            {
                if (AvailableAmt.abs() > PendingAmt.abs())  
                    adjustedAmt = PendingAmt.abs();
                else  
                    adjustedAmt = AvailableAmt.abs();
                if (PendingAmt < 0) adjustedAmt = (0 - adjustedAmt);
                PendingAmt = PendingAmt - adjustedAmt;
            }
            return adjustedAmt;
        }
   
        internal void AdjustAgainst(ref decimal PendingAmt)
        {
            // Overwrites against instead of adding to it, so only the last call's result is kept.
            this.against = AdjustAmount(entry.amt, ref PendingAmt);
        }

        internal void AdjustSame(ref decimal PendingAmt)
        {
            // Reads against, so it must follow AdjustAgainst; before that call against is 0 and
            // nothing is adjusted.
            this.same = AdjustAmount(this.against, ref PendingAmt);
        }
    }
}
