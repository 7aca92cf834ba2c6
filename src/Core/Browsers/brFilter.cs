/*
 * Holds one condition per report column and decides, record by record, whether a record of a
 * loaded report is shown; it also writes itself to text and reads it back. The static constructor
 * builds the table of conditions the filter dialog offers for each column type. Conditions are
 * positional: ConfirmColumnCount pads or trims condList to br.cols, and CanPass and objtostr stop
 * at the shorter of the two. strtoobj matches saved conditions to columns by column id, so a saved
 * filter finds its columns again after they are reordered.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// The filter of a report: one condition per column (condList is indexed like
    /// LoadedBrowser.cols), whether any or all set conditions must hold, whether matching or
    /// non-matching records are shown, and which voucher states (posted, unposted, cancelled,
    /// locked, unlocked) the report writes at all.
    /// </summary>
    public class brFilter
    {
        /// <summary>
        /// objtostr does not write this field, so a filter read back by strtoobj always has actual.
        /// </summary>
        public FilterType type = FilterType.actual;
        public List<ColumnCondition> condList;
        public bool isOr;
        public bool findMatchingRecords = true;
        public bool showPosted = true;
        public bool showUnposted;
        public bool showCancelled;
        public bool showLocked = true;
        public bool showUnLocked = true;
        /// <summary>
        /// The report whose cols set the number of conditions and supply the values they test; its
        /// cols must be set before the constructor runs ConfirmColumnCount.
        /// </summary>
        private LoadedBrowser br;

        /// <summary>
        /// The conditions the filter dialog offers for each column type, in the order shown.
        /// </summary>
        public static Dictionary<ColumnType, List<FilterEditParam>> FilterLookup;

        static brFilter()
        {
            List<FilterEditParam> str = new List<FilterEditParam>
            {
                P(FilterEditType.singlestr, FilterCondition.str_contains, "t_contains", null),
                P(FilterEditType.singlestr, FilterCondition.str_notcontains, "t_not_contain", null),
                P(FilterEditType.singlestr, FilterCondition.str_begins, "t_begins", null),
                P(FilterEditType.singlestr, FilterCondition.str_ends, "t_ends", null),
                P(FilterEditType.singlestr, FilterCondition.str_eq, "t_eq", null),
                P(FilterEditType.none, FilterCondition.blank, "t_blank", null),
                P(FilterEditType.none, FilterCondition.notblank, "t_not_blank", null)
            };
            List<FilterEditParam> amt = new List<FilterEditParam>
            {
                P(FilterEditType.singleamt, FilterCondition.amt_eq, "t_eq", "t_amt"),
                P(FilterEditType.singleamt, FilterCondition.amt_gt, "t_gt", "t_amt"),
                P(FilterEditType.singleamt, FilterCondition.amt_ge, "t_gte", "t_amt"),
                P(FilterEditType.singleamt, FilterCondition.amt_lt, "t_lt", "t_amt"),
                P(FilterEditType.singleamt, FilterCondition.amt_le, "t_lte", "t_amt"),
                P(FilterEditType.amtrange, FilterCondition.amt_gele, "t_within_range", "t_amt")
            };
            List<FilterEditParam> date = new List<FilterEditParam>
            {
                P(FilterEditType.singledate, FilterCondition.date_eq, "t_eq", "t_date"),
                P(FilterEditType.singledate, FilterCondition.date_gt, "t_gt", "t_date"),
                P(FilterEditType.singledate, FilterCondition.date_ge, "t_gte", "t_date"),
                P(FilterEditType.singledate, FilterCondition.date_lt, "t_lt", "t_date"),
                P(FilterEditType.singledate, FilterCondition.date_le, "t_lte", "t_date"),
                P(FilterEditType.daterange, FilterCondition.date_gele, "t_within_range", "t_date")
            };
            // A copy of the string list with the group condition put first, so account and group
            // columns offer it ahead of the string tests while str itself stays unchanged.
            List<FilterEditParam> grouped = new List<FilterEditParam>(str);
            grouped.Insert(0, P(FilterEditType.grplist, FilterCondition.grplist, "t_under_grp", null));

            FilterLookup = new Dictionary<ColumnType, List<FilterEditParam>>();
            // Several types share one list instance, so a change to that list shows up for every
            // type that uses it; the same holds for amt and date.
            FilterLookup[ColumnType.CT_STRING] = str;
            FilterLookup[ColumnType.CT_ITEM] = str;
            FilterLookup[ColumnType.CT_ITEM_GRP] = str;
            FilterLookup[ColumnType.CT_GODOWN] = str;
            FilterLookup[ColumnType.CT_USER] = str;
            FilterLookup[ColumnType.CT_COSTCENTER] = str;
            FilterLookup[ColumnType.CT_TAX_GROUP] = str;
            FilterLookup[ColumnType.CT_TAX_CALC] = str;
            FilterLookup[ColumnType.CT_MIXED] = str;
            FilterLookup[ColumnType.CT_ACCOUNT] = grouped;
            FilterLookup[ColumnType.CT_GROUP] = grouped;
            FilterLookup[ColumnType.CT_SAMT] = amt;
            FilterLookup[ColumnType.CT_UAMT] = amt;
            FilterLookup[ColumnType.CT_SQTY] = amt;
            FilterLookup[ColumnType.CT_UQTY] = amt;
            FilterLookup[ColumnType.CT_RATE] = amt;
            // Integer columns get the amount conditions too, as do quantities and rates.
            FilterLookup[ColumnType.CT_INT] = amt;
            FilterLookup[ColumnType.CT_DATE] = date;
            FilterLookup[ColumnType.CT_DATETIME] = date;
            // CT_FLAG, CT_FRACT, CT_DRANGE and CT_DRANGE_MONTH get no entry, so looking them up
            // with the indexer throws KeyNotFoundException.
            FilterLookup[ColumnType.CT_VOUTYPE] = new List<FilterEditParam>
            {
                P(FilterEditType.voutype, FilterCondition.voutype, "t_vou_types", null)
            };
        }

        private static FilterEditParam P(FilterEditType type, FilterCondition condition, string title, string prompt1)
        {
            return new FilterEditParam { type = type, condition = condition, title = title, prompt1 = prompt1 };
        }

        public brFilter(LoadedBrowser br, List<ColumnCondition> condList, bool isOr, bool findMatchingRecords, bool showPosted, bool showUnposted, bool showCancelled, bool showLocked, bool showUnLocked)
        {
            this.br = br;
            this.condList = condList;
            this.isOr = isOr;
            this.findMatchingRecords = findMatchingRecords;
            this.showPosted = showPosted;
            this.showUnposted = showUnposted;
            this.showCancelled = showCancelled;
            this.showLocked = showLocked;
            this.showUnLocked = showUnLocked;
            // Runs last so condList ends with exactly one entry per column, whatever list the
            // caller passed, null included.
            this.ConfirmColumnCount();
        }

        /// <summary>
        /// Keeps one condition per column of the report, after its columns were rebuilt.
        /// </summary>
        public void ConfirmColumnCount()
        {
            if (this.condList == null)
            {
                this.condList = new List<ColumnCondition>();
            }
            // Pads at the end and trims from the end: 3 conditions for 5 columns gain two new
            // ones, and 7 lose the last two. Entries are positional, so a column inserted in the
            // middle shifts the conditions after it.
            while (this.condList.Count < this.br.cols.Length)
            {
                this.condList.Add(new ColumnCondition());
            }
            if (this.condList.Count > this.br.cols.Length)
            {
                this.condList.RemoveRange(this.br.cols.Length, this.condList.Count - this.br.cols.Length);
            }
        }

        /// <summary>
        /// Whether the record of lineCount lines at pData is shown. A condition holds for the
        /// record when it holds on any of its lines. With no condition set every record passes;
        /// otherwise all set conditions (any, with isOr) must hold, and the answer is turned
        /// round when non-matching records are asked for.
        /// </summary>
        public unsafe bool CanPass(sbyte* pData, int lineCount, int recLength)
        {
            bool anySet = false;
            // This is the neutral start. It is true when all conditions must hold, so one miss
            // turns it false, and false when any may hold, so one hit turns it true.
            bool result = !this.isOr;
            for (int c = 0; c < this.condList.Count && c < this.br.cols.Length; c++)
            {
                ColumnCondition cond = this.condList[c];
                if (cond == null || cond.type == FilterCondition.none)
                {
                    continue;
                }
                anySet = true;
                bool met = false;
                // Stops at the first line that meets the condition; a record with lineCount 0
                // never meets any.
                for (int l = 0; l < lineCount && !met; l++)
                {
                    // The lines of a record lie recLength bytes apart; the cast keeps the product
                    // from overflowing int.
                    sbyte* line = pData + (long)l * recLength;
                    object val = this.br.GetDataFromLine(line, c);
                    // A null value is tested as empty text. Otherwise the int stored at the cell's
                    // offset is passed to GetTextOfValue as unsigned.
                    string text = (val == null) ? "" : this.br.GetTextOfValue(c, val, (uint)(*(int*)(line + this.br.cols[c].ofs)));
                    met = cond.IsMet(val, text, this.br.cols[c].type);
                }
                if (this.isOr)
                {
                    result |= met;
                }
                else
                {
                    result &= met;
                }
            }
            // With nothing set, the record passes even when non-matching records are asked for,
            // since the inversion below is skipped.
            if (!anySet)
            {
                return true;
            }
            // For example, take two conditions that must both hold, the first met on some line and
            // the second on none. result is false, so the record is hidden, or shown when
            // findMatchingRecords is false.
            return this.findMatchingRecords ? result : !result;
        }

        public string objtostr()
        {
            Serializer sr = new Serializer();
            // The filter-wide flags come first, outside any block, which is where strtoobj looks
            // for them.
            sr.Add("isOr", this.isOr);
            sr.Add("match", this.findMatchingRecords);
            sr.Add("posted", this.showPosted);
            sr.Add("unposted", this.showUnposted);
            sr.Add("cancelled", this.showCancelled);
            sr.Add("locked", this.showLocked);
            sr.Add("unlocked", this.showUnLocked);
            for (int c = 0; c < this.condList.Count && c < this.br.cols.Length; c++)
            {
                ColumnCondition cond = this.condList[c];
                // Unset conditions are not written; on reading back, their columns keep the empty
                // conditions ConfirmColumnCount adds.
                if (cond == null || cond.type == FilterCondition.none)
                {
                    continue;
                }
                // Tagged with the column id rather than its index, so the condition finds its
                // column again after the columns change.
                sr.Begin("cond", this.br.cols[c].id.ToString());
                sr.Add("type", (int)cond.type);
                sr.Add("str", cond.valStrDisp);
                sr.Add("amt1", cond.valAmt1);
                sr.Add("amt2", cond.valAmt2);
                sr.Add("date1", cond.valDate1);
                sr.Add("date2", cond.valDate2);
                // Every set condition needs non-null grpSet and intSet here, whatever its type,
                // since both are written for all.
                sr.Add("grps", cond.grpSet.objtostr());
                // Each int is its own entry; strtoobj adds them back one at a time.
                foreach (int i in cond.intSet.intList)
                {
                    sr.Add("int", i);
                }
                sr.End();
            }
            return sr.GetString();
        }

        /// <summary>
        /// Rebuilds a filter for br from objtostr's text. Conditions are matched to columns by
        /// column id; a condition on a column the report no longer has is dropped.
        /// </summary>
        public static brFilter strtoobj(string str, LoadedBrowser br)
        {
            if (string.IsNullOrEmpty(str))
            {
                // Empty text gives null, not an empty filter.
                return null;
            }
            // These are the same defaults as the field initializers. The empty list is padded to
            // one condition per column, so condList[col] below is in range.
            brFilter f = new brFilter(br, new List<ColumnCondition>(), false, true, true, false, false, true, true);
            DeSerializer dsr = new DeSerializer(str);
            ColumnCondition cur = null;
            while (dsr.GetNext())
            {
                if (dsr.IsBegin)
                {
                    // Any block start is taken as a condition whose name is the column id.
                    int col = br.FindColumnIndex(new BrColId(dsr.StrVal));
                    cur = new ColumnCondition();
                    // For an unknown column cur is still made, so that block's entries go into a
                    // throwaway condition and not into the filter-wide switch below. A second
                    // block for the same column replaces the first.
                    if (col != -1)
                    {
                        f.condList[col] = cur;
                    }
                    continue;
                }
                if (dsr.IsEnd)
                {
                    cur = null;
                    continue;
                }
                if (cur != null)
                {
                    switch (dsr.Tag)
                    {
                        case "type": cur.type = (FilterCondition)dsr.NumVal; break;
                        // Only the display text is saved; the upper-case copy in valStrCheck is
                        // rebuilt from it.
                        case "str": cur.valStrDisp = dsr.StrVal; cur.valStrCheck = dsr.StrVal.ToUpper(); break;
                        case "amt1": cur.valAmt1 = dsr.DecVal; break;
                        case "amt2": cur.valAmt2 = dsr.DecVal; break;
                        case "date1": cur.valDate1 = dsr.DateVal; break;
                        case "date2": cur.valDate2 = dsr.DateVal; break;
                        case "grps": cur.grpSet = GARTEVEX.Core.ObjList.GroupSet.strtoobj(dsr.StrVal); break;
                        case "int": cur.intSet.Add(dsr.NumVal); break;
                    }
                    continue;
                }
                // Entries outside any block are the filter-wide flags; unknown tags are ignored,
                // and a missing flag keeps its default.
                switch (dsr.Tag)
                {
                    case "isOr": f.isOr = dsr.BoolVal; break;
                    case "match": f.findMatchingRecords = dsr.BoolVal; break;
                    case "posted": f.showPosted = dsr.BoolVal; break;
                    case "unposted": f.showUnposted = dsr.BoolVal; break;
                    case "cancelled": f.showCancelled = dsr.BoolVal; break;
                    case "locked": f.showLocked = dsr.BoolVal; break;
                    case "unlocked": f.showUnLocked = dsr.BoolVal; break;
                }
            }
            return f;
        }
    }
}
