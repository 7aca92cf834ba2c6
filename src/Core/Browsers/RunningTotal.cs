/*
 * Keeps running totals for a browser column and defines the integer fold choices with their
 * display labels. RunningTotal holds a decimal total, two further decimal totals named drTotal and
 * crTotal, an integer total and the TotalType it was built with. Reset clears the numbers but
 * keeps the type, and CopyTo carries every field across. FoldType maps each fold id to a label
 * through GetName and fills a QList with the six string-based choices.
 */
using System;

namespace GARTEVEX.Core.Browsers
{
    public class RunningTotal 
    {
        public decimal total;
        public decimal drTotal;
        public decimal crTotal;
        public int itotal;
        public TotalType totalType;

        /// <summary>
        /// Overwrites all five fields of the target, totalType included, so the target ends up
        /// matching this instance whatever type it had before; a null target throws
        /// NullReferenceException.
        /// </summary>
        public void CopyTo(RunningTotal to)
        {
            to.total = this.total;
            to.drTotal = this.drTotal;
            to.crTotal = this.crTotal;
            to.itotal = this.itotal;
            to.totalType = this.totalType;
        }

        /// <summary>
        /// Only the type is set here; the numeric fields start at their default of zero, which is
        /// the same state Reset produces.
        /// </summary>
        public RunningTotal(TotalType totalType)
        {
            this.totalType = totalType;
        }

        /// <summary>
        /// Zeroes itotal and the three decimals but leaves totalType untouched, so one instance can
        /// start counting again without losing its type.
        /// </summary>
        public void Reset()
        {
            this.itotal = 0;
            this.total = new decimal(0);
            this.drTotal = new decimal(0);
            this.crTotal = new decimal(0);
        }
    }
    /// <summary>
    /// Fold choices are plain int ids rather than an enum: ids 1 to 5 mean the first N letters with
    /// N equal to the id, 6 is the whole value, 7 to 9 are date parts and 10 is voucher type.
    /// </summary>
    public static class FoldType
    {
        public const int none = 0;
        public const int str_char1 = 1;
        public const int str_char2 = 2;
        public const int str_char3 = 3;
        public const int str_char4 = 4;
        public const int str_char5 = 5;
        public const int str_fullstr = 6;
        public const int date_day = 7;
        public const int date_month = 8;
        public const int date_year = 9;
        public const int voutype = 10;
        /// <summary>
        /// The names the fold readers use for the string choices.
        /// </summary>
        public const int FT_U1CHAR = str_char1;
        /// <summary>
        /// Each alias has the same value as its str_ counterpart, so either name selects the same
        /// case in GetName and in the fold readers' switches.
        /// </summary>
        public const int FT_U2CHAR = str_char2;
        public const int FT_U3CHAR = str_char3;
        public const int FT_U4CHAR = str_char4;
        public const int FT_U5CHAR = str_char5;
        public const int FT_FULL = str_fullstr;

        /// <summary>
        /// Any id outside 0 to 10, for example -1 or 11, falls to the default branch and returns
        /// "Unknown" rather than throwing.
        /// </summary>
        public static string GetName(int id)
        {
            switch (id)
            {
                case FoldType.none:
                    return "<None>";

                case FoldType.str_char1:
                    return "On the first letter";
                
                case FoldType.str_char2:
                    return "On the first 2 letters";
                
                case FoldType.str_char3:
                    return "On the first 3 letters";
                
                case FoldType.str_char4:
                    return "On the first 4 letters";
                
                case FoldType.str_char5:
                    return "On the first 5 letters";
               
                case FoldType.str_fullstr:
                    return "On the distinct value";
                
                case FoldType.date_day:
                    return "On every day";
                
                case FoldType.date_month:
                    return "On month";
                
                case FoldType.date_year:
                    return "On year";

                case FoldType.voutype:
                    return "Voucher Type";
                
                default:
                    return "Unknown";
            }
        }


        /// <summary>
        /// Adds only ids 1 to 6, in ascending order, each paired with its GetName label; the none,
        /// date and voucher ids are not offered.
        /// </summary>
        public static void AddStringValues(Common.QList list)
        {
            list.Add(GetName(FoldType.str_char1), FoldType.str_char1);
            list.Add(GetName(FoldType.str_char2), FoldType.str_char2);
            list.Add(GetName(FoldType.str_char3), FoldType.str_char3);
            list.Add(GetName(FoldType.str_char4), FoldType.str_char4);
            list.Add(GetName(FoldType.str_char5), FoldType.str_char5);
            list.Add(GetName(FoldType.str_fullstr), FoldType.str_fullstr);
        }
    }
}
