using System;

namespace GARTEVEX.Core.Common
{
    /// <summary>
    /// Steps through a date range one day or one calendar month at a time. After each successful
    /// Read, curRange is that period's part of the range, so the first and last months may be
    /// partial.
    /// </summary>
    public class DateLoop
    {
        private readonly dateRange range;
        private readonly DateLoopMode mode;
        private DateTime next;

        public dateRange curRange;

        public DateLoop(dateRange range, DateLoopMode mode)
        {
            this.range = range;
            this.mode = mode;
            // The time of day is dropped, so the loop steps in whole days.
            this.next = range.From.Date;
        }

        public bool Read()
        {
            // A range whose From is after To gives no period at all.
            if (next > range.To.Date)
            {
                return false;
            }
            // For example, in month mode, a range from the 20th of a 31-day month to the 10th two
            // months later gives 20–31, the whole middle month, and 1–10.
            DateTime end = mode == DateLoopMode.month ? Util.GetMonthsLastDay(next) : next;
            if (end > range.To.Date)
            {
                end = range.To.Date;
            }
            curRange = new dateRange(next, end);
            // The next period starts the day after this one ends. Once that day is past To, Read
            // returns false.
            next = end.AddDays(1);
            return true;
        }
    }
}
