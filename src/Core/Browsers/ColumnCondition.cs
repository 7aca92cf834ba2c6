/*
 * Holds one column's filter condition and tests cell values against it. IsMet handles the kinds in
 * a fixed order: text and blank kinds on the upper-cased shown text, then amount kinds on decimal
 * values (int cells are widened to decimal), then date kinds by day, and last voucher types by set
 * membership and group lists through the group tree in OLManager. ToString builds the caption
 * shown beside the column. GetCopy returns a copy whose group and voucher-type sets are separate
 * objects, so editing the copy's sets leaves the original unchanged.
 */
using System;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.Common;
using Gartevex.Core.ObjList;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// The filter condition set on one column: its kind and the values it compares with. Text
    /// is kept as typed (valStrDisp) and in capitals for matching (valStrCheck).
    /// </summary>
    public class ColumnCondition
    {
        /// <summary>
        /// With none, IsMet passes every value and ToString gives "".
        /// </summary>
        public FilterCondition type = FilterCondition.none;
        public string valStrDisp = "";
        /// <summary>
        /// valStrCheck must already be in capitals: IsMet upper-cases only the cell text, so a
        /// check value holding lower-case letters would never match.
        /// </summary>
        public string valStrCheck = "";
        /// <summary>
        /// Single kinds use only valAmt1; range kinds use valAmt1 as the lower bound and valAmt2 as
        /// the upper. valDate1 and valDate2 work the same way.
        /// </summary>
        public decimal valAmt1;
        public decimal valAmt2;
        public DateTime valDate1;
        public DateTime valDate2;
        /// <summary>
        /// grpSet is read only by grplist and intSet only by voutype.
        /// </summary>
        public GroupSet grpSet = new GroupSet();
        public IntSet intSet = new IntSet();

        public ColumnCondition GetCopy()
        {
            // MemberwiseClone copies the kind, texts, amounts and dates, but the two set
            // references would still be shared, so both are replaced next.
            ColumnCondition c = (ColumnCondition)this.MemberwiseClone();
            c.grpSet = this.grpSet.GetCopy();
            // The new IntSet is filled from intList one value at a time, so it holds the same
            // numbers without sharing the list.
            c.intSet = new IntSet();
            foreach (int i in this.intSet.intList)
            {
                c.intSet.Add(i);
            }
            return c;
        }

        /// <summary>
        /// The condition as the filter dialog lists it beside its column, e.g. "> 50,000.00" or
        /// "Contains "rent""; no condition gives "".
        /// </summary>
        public override string ToString()
        {
            switch (this.type)
            {
                // Captions quote valStrDisp, the text as typed, not the upper-cased match text.
                case FilterCondition.str_contains: return StrTable.GetString("t_contains") + " \"" + this.valStrDisp + "\"";
                case FilterCondition.str_notcontains: return StrTable.GetString("t_not_contain") + " \"" + this.valStrDisp + "\"";
                case FilterCondition.str_begins: return StrTable.GetString("t_begins") + " \"" + this.valStrDisp + "\"";
                case FilterCondition.str_ends: return StrTable.GetString("t_ends") + " \"" + this.valStrDisp + "\"";
                case FilterCondition.str_eq: return "= \"" + this.valStrDisp + "\"";
                case FilterCondition.blank: return StrTable.GetString("t_blank");
                case FilterCondition.notblank: return StrTable.GetString("t_not_blank");
                case FilterCondition.amt_eq: return "= " + this.valAmt1.uAmt();
                case FilterCondition.amt_gt: return "> " + this.valAmt1.uAmt();
                case FilterCondition.amt_ge: return ">= " + this.valAmt1.uAmt();
                case FilterCondition.amt_lt: return "< " + this.valAmt1.uAmt();
                case FilterCondition.amt_le: return "<= " + this.valAmt1.uAmt();
                // A range caption joins its two bounds with " and ". For example, amt_gtle gives
                // "> ", then valAmt1, then " and <= ", then valAmt2.
                case FilterCondition.amt_gtlt: return "> " + this.valAmt1.uAmt() + " and < " + this.valAmt2.uAmt();
                case FilterCondition.amt_gtle: return "> " + this.valAmt1.uAmt() + " and <= " + this.valAmt2.uAmt();
                case FilterCondition.amt_gelt: return ">= " + this.valAmt1.uAmt() + " and < " + this.valAmt2.uAmt();
                case FilterCondition.amt_gele: return ">= " + this.valAmt1.uAmt() + " and <= " + this.valAmt2.uAmt();
                case FilterCondition.date_eq: return "= " + this.valDate1.DateToStringDisp();
                case FilterCondition.date_gt: return "> " + this.valDate1.DateToStringDisp();
                case FilterCondition.date_ge: return ">= " + this.valDate1.DateToStringDisp();
                case FilterCondition.date_lt: return "< " + this.valDate1.DateToStringDisp();
                case FilterCondition.date_le: return "<= " + this.valDate1.DateToStringDisp();
                case FilterCondition.date_gtlt: return "> " + this.valDate1.DateToStringDisp() + " and < " + this.valDate2.DateToStringDisp();
                case FilterCondition.date_gtle: return "> " + this.valDate1.DateToStringDisp() + " and <= " + this.valDate2.DateToStringDisp();
                case FilterCondition.date_gelt: return ">= " + this.valDate1.DateToStringDisp() + " and < " + this.valDate2.DateToStringDisp();
                case FilterCondition.date_gele: return ">= " + this.valDate1.DateToStringDisp() + " and <= " + this.valDate2.DateToStringDisp();
                case FilterCondition.grplist: return StrTable.GetString("t_under_grp") + ": " + this.grpSet.ToString();
                case FilterCondition.voutype: return StrTable.GetString("t_vou_types") + ": " + this.intSet.ToVouTypeList();
                // none, and any kind without a case above, give an empty caption.
                default: return "";
            }
        }

        /// <summary>
        /// Whether one cell value meets the condition. val is the cell as LoadedBrowser decodes
        /// it, text is what the cell shows (names for id columns); an unwritten cell is null and
        /// meets only the "blank" conditions.
        /// </summary>
        public bool IsMet(object val, string text, ColumnType colType)
        {
            // Upper-casing the shown text, with null taken as "", makes every text kind
            // case-insensitive against valStrCheck. It also means a text kind on an id column
            // matches the name shown, not the id.
            string t = (text ?? "").ToUpper();
            switch (this.type)
            {
                // Text and blank kinds are decided here for every column type, before val is
                // looked at.
                case FilterCondition.none:
                    return true;
                case FilterCondition.str_contains:
                    // Every string contains "", so an empty valStrCheck lets str_contains pass
                    // every line and str_notcontains pass none.
                    return t.Contains(this.valStrCheck);
                case FilterCondition.str_notcontains:
                    return !t.Contains(this.valStrCheck);
                case FilterCondition.str_begins:
                    // Both sides are already in capitals, so an ordinal comparison is enough and
                    // culture rules play no part.
                    return t.StartsWith(this.valStrCheck, StringComparison.Ordinal);
                case FilterCondition.str_ends:
                    return t.EndsWith(this.valStrCheck, StringComparison.Ordinal);
                case FilterCondition.str_eq:
                    return t == this.valStrCheck;
                case FilterCondition.blank:
                    // Trim makes a cell of only spaces count as blank.
                    return t.Trim() == "";
                case FilterCondition.notblank:
                    return t.Trim() != "";
            }
            // Amount kinds are reached only for decimal cells. Any other kind on a decimal cell,
            // such as date_eq, falls through to false.
            if (val is decimal)
            {
                decimal d = (decimal)val;
                switch (this.type)
                {
                    case FilterCondition.amt_eq: return d == this.valAmt1;
                    case FilterCondition.amt_gt: return d > this.valAmt1;
                    case FilterCondition.amt_ge: return d >= this.valAmt1;
                    case FilterCondition.amt_lt: return d < this.valAmt1;
                    case FilterCondition.amt_le: return d <= this.valAmt1;
                    case FilterCondition.amt_gtlt: return d > this.valAmt1 && d < this.valAmt2;
                    case FilterCondition.amt_gtle: return d > this.valAmt1 && d <= this.valAmt2;
                    case FilterCondition.amt_gelt: return d >= this.valAmt1 && d < this.valAmt2;
                    case FilterCondition.amt_gele: return d >= this.valAmt1 && d <= this.valAmt2;
                }
                return false;
            }
            // Int cells other than voucher types are tested as amounts. A temporary condition
            // carrying only the kind and the two amounts is checked against the value as a
            // decimal; for example, 7 with amt_gt 5 becomes 7m > 5m, which is true. Voucher-type
            // ints skip this step so the voutype check below can see them.
            if (val is int && colType != ColumnType.CT_VOUTYPE)
            {
                return new ColumnCondition() { type = this.type, valAmt1 = this.valAmt1, valAmt2 = this.valAmt2 }.IsMet((decimal)(int)val, text, colType);
            }
            if (val is DateTime)
            {
                // Dates compare by day; a date-time cell counts on the day it falls.
                DateTime d = ((DateTime)val).Date;
                // The bounds are cut to their day as well, so a cell at 18:00 on the bound's day
                // passes date_le and date_eq.
                DateTime d1 = this.valDate1.Date;
                DateTime d2 = this.valDate2.Date;
                switch (this.type)
                {
                    case FilterCondition.date_eq: return d == d1;
                    case FilterCondition.date_gt: return d > d1;
                    case FilterCondition.date_ge: return d >= d1;
                    case FilterCondition.date_lt: return d < d1;
                    case FilterCondition.date_le: return d <= d1;
                    case FilterCondition.date_gtlt: return d > d1 && d < d2;
                    case FilterCondition.date_gtle: return d > d1 && d <= d2;
                    case FilterCondition.date_gelt: return d >= d1 && d < d2;
                    case FilterCondition.date_gele: return d >= d1 && d <= d2;
                }
                // Non-date kinds set on a date cell fail.
                return false;
            }
            // Only voucher-type ints get this far, because every other int returned above.
            if (this.type == FilterCondition.voutype && val is int)
            {
                return this.intSet.intList.Contains((int)val);
            }
            if (this.type == FilterCondition.grplist && val is Guid)
            {
                return this.IsUnderGroups((Guid)val, colType);
            }
            // Any other pairing of kind and value fails, including a null val under an amount,
            // date, group or voucher-type kind.
            return false;
        }

        /// <summary>
        /// A group passes when it is one of the chosen groups or under one; an account passes
        /// when its parent group does.
        /// </summary>
        private bool IsUnderGroups(Guid id, ColumnType colType)
        {
            // An empty id, as from an unset cell, is under no group.
            if (id == Guid.Empty)
            {
                return false;
            }
            // On account columns the account's parent group is tested; on any other id column the
            // id itself is treated as a group. For example, an account whose parent is a sub-group
            // of a chosen group passes through the IsUnder check.
            Guid grp = (colType == ColumnType.CT_ACCOUNT) ? OLManager.Accounts.GetParent(id) : id;
            foreach (Guid g in this.grpSet.grpList)
            {
                // The first chosen group that matches returns true, so an empty grpList fails
                // every id.
                if (grp == g || OLManager.Groups.IsUnder(grp, g))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
