/*
 * Counts down to expiry and to the next validation, both as dates (ExpDate, and ValidatedOn plus
 * ValFreq days) and as minutes left. The constructor parses the minutes from a four-part
 * ';'-separated string, ComputeMinutes lowers them to match the dates, UpdateMinutes subtracts
 * elapsed time, and objtostr writes the four parts back in the same order. int.MaxValue in a count
 * means no limit has been set yet.
 */
namespace GARTEVEX.Core.Common
{
    using GARTEVEX.Core.Database;
    using System;
    using System.Runtime.CompilerServices;

    public class DownCounter
    {
        public int ValFreq;
        private bool isStarted;
        public DateTime ExpDate;
        public DateTime ValidatedOn;
        public int minutesToVal;
        public int minutesToExp;

        /// <summary>
        /// Used when date parsing fails; resets both dates to DataBase.MinDate and both counts to
        /// unlimited.
        /// </summary>
        private void SetDefaultValues()
        {
            this.ExpDate = DataBase.MinDate;
            this.ValidatedOn = DataBase.MinDate;
            this.minutesToVal = 0x7fffffff;
            this.minutesToExp = 0x7fffffff;
        }

        public DownCounter(int ValFreq, bool isStarted, string szDef)
        {
            this.isStarted = isStarted;
            this.ValFreq = ValFreq;
            // A string that does not split into exactly four parts, such as the empty string used
            // for fresh counters, leaves the fields at their language defaults: zero minutes and a
            // default DateTime.
            string[] strArray = szDef.Split(new char[] { ';' });
            if (strArray.Length == 4)
            {
                try
                {
                    this.ExpDate = Util.StoreFmtToDate(strArray[0]);
                    this.ValidatedOn = Util.StoreFmtToDate(strArray[1]);
                    // A count that cannot be parsed becomes int.MaxValue, so ComputeMinutes can
                    // take the value from the dates instead.
                    if (!int.TryParse(strArray[2], out this.minutesToVal))
                    {
                        this.minutesToVal = 0x7fffffff;
                    }
                    if (!int.TryParse(strArray[3], out this.minutesToExp))
                    {
                        this.minutesToExp = 0x7fffffff;
                    }
                }
                catch (Exception)
                {
                    this.SetDefaultValues();
                }
            }
            if (DataPath.IsSQLCE)
            {
                this.ComputeMinutes();
            }
        }

        /// <summary>
        /// Counts only shrink here: each is replaced by the date-based value when that value is
        /// smaller. Expiry runs to the end of ExpDate (one day is added). A negative expiry count
        /// gets one day (1440 minutes) added back before clamping at 0, so -100 becomes 1340 and
        /// -2000 becomes 0.
        /// </summary>
        public void ComputeMinutes()
        {
            TimeSpan span = this.ExpDate.AddDays(1.0) - DateTime.Now;
            int num = (int) span.TotalMinutes;
            if (num < this.minutesToExp)
            {
                this.minutesToExp = num;
            }
            if (this.minutesToExp < 0)
            {
                this.minutesToExp += 0x5a0;
            }
            if (this.minutesToExp < 0)
            {
                this.minutesToExp = 0;
            }
            // Validation gets no extra day; for example, ValidatedOn ten days ago with ValFreq 30
            // gives about 20 × 1440 = 28800 minutes.
            num = (int) (this.NextValidationDate - DateTime.Now).TotalMinutes;
            if (num < this.minutesToVal)
            {
                this.minutesToVal = num;
            }
            if (this.minutesToVal < 0)
            {
                this.minutesToVal = 0;
            }
        }

        /// <summary>
        /// Both counts are reset to int.MaxValue first, so ComputeMinutes sets them from the new
        /// dates alone and not from the old, smaller counts.
        /// </summary>
        public void LicValidated(DateTime serverDate, DateTime expDate)
        {
            this.ValidatedOn = DateTime.Now;
            this.ExpDate = expDate;
            this.minutesToExp = 0x7fffffff;
            this.minutesToVal = 0x7fffffff;
            this.ComputeMinutes();
        }

        public string objtostr()
        {
            return string.Concat(new object[] { Util.DateToStoreFmt(this.ExpDate), ";", Util.DateToStoreFmt(this.ValidatedOn), ";", this.minutesToVal, ";", this.minutesToExp });
        }

        public DateTime NextValidationDate
        {
            get
            {
                return this.ValidatedOn.AddDays((double) this.ValFreq);
            }
        }

        /// <summary>
        /// Clears both dates to DataBase.MinDate, which the licence code reads as never validated;
        /// the minute counts are left as they are.
        /// </summary>
        public void Started()
        {
            this.isStarted = true;
            this.ExpDate = DataBase.MinDate;
            this.ValidatedOn = DataBase.MinDate;
        }

        /// <summary>
        /// Only positive counts are reduced, so a count can go below zero by the last step at most;
        /// 5 minus 10 gives -5, and it stays there. Unlimited (int.MaxValue) counts are reduced
        /// too.
        /// </summary>
        public void UpdateMinutes(int minutes)
        {
            if (this.minutesToExp > 0)
            {
                this.minutesToExp -= minutes;
            }
            if (this.minutesToVal > 0)
            {
                this.minutesToVal -= minutes;
            }
        }
    }
}
