/*
 * Reads cells out of a loaded report's raw records for sorting, filtering and display. Each cell
 * starts with a 4-byte attribute word whose lowest bit marks the cell as written, and the value
 * follows at offset 4 in a layout set by the column type. CompareColumn reads two records through
 * pointers to order lines. GetIdName turns id cells into names through the OLManager lists, and
 * both the sort and the shown text use it, so the two agree. GetTextOfValue gives the filter the
 * text of a value that is already decoded, and GetAbsCellString formats a cell for display using
 * user settings and percentage mode.
 */
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using System;
using System.Runtime.InteropServices;

namespace GARTEVEX.Core.Browsers
{
    public partial class LoadedBrowser
    {
        /// <summary>
        /// Orders two lines on one column for sorting. A cell that was never written comes
        /// first. Id columns compare by the name they show, so records of one account, item or
        /// group end up next to each other in name order, as the folds need; text compares
        /// without regard to case; numbers, dates and voucher types by value.
        /// </summary>
        internal unsafe int CompareColumn(sbyte* rec1, sbyte* rec2, int col)
        {
            // The attribute word sits at the column's offset within the record. The value bytes
            // are read only after both cells prove to be written.
            bool has1 = (*(int*)(rec1 + this.cols[col].ofs) & 1) != 0;
            bool has2 = (*(int*)(rec2 + this.cols[col].ofs) & 1) != 0;
            if (!has1 || !has2)
            {
                // false orders before true, so an unwritten cell is less than a written one, and
                // two unwritten cells compare equal.
                return has1.CompareTo(has2);
            }
            sbyte* p1 = rec1 + this.cols[col].ofs + 4;
            sbyte* p2 = rec2 + this.cols[col].ofs + 4;
            switch (this.cols[col].type)
            {
                // CT_GUID shows no name, so it is ordered by the raw Guid.
                case ColumnType.CT_GUID:
                    return (*(Guid*)p1).CompareTo(*(Guid*)p2);
                case ColumnType.CT_COSTCENTER:
                case ColumnType.CT_MIXED:
                case ColumnType.CT_CUSVTYPE:
                case ColumnType.CT_ITEM:
                case ColumnType.CT_ITEM_GRP:
                case ColumnType.CT_USER:
                case ColumnType.CT_TAX_GROUP:
                case ColumnType.CT_TAX_CALC:
                case ColumnType.CT_GODOWN:
                case ColumnType.CT_ACCOUNT:
                case ColumnType.CT_GROUP:
                {
                    // The full attribute word is passed on because a mixed column holds both
                    // groups and accounts, which BsplHelper marks 0x0400 and 0x0800.
                    string s1 = this.GetIdName(col, *(Guid*)p1, (uint)(*(int*)(rec1 + this.cols[col].ofs)));
                    string s2 = this.GetIdName(col, *(Guid*)p2, (uint)(*(int*)(rec2 + this.cols[col].ofs)));
                    return CompareText(s1, s2);
                }
                case ColumnType.CT_DATE:
                case ColumnType.CT_DATETIME:
                case ColumnType.CT_DRANGE:
                case ColumnType.CT_DRANGE_MONTH:
                    // These types are compared on the first eight bytes of their value, read as a
                    // long.
                    return (*(long*)p1).CompareTo(*(long*)p2);
                case ColumnType.CT_FLAG:
                    // Any non-zero byte counts as true, and false sorts first.
                    return (*(byte*)p1 != 0).CompareTo(*(byte*)p2 != 0);
                case ColumnType.CT_FRACT:
                case ColumnType.CT_SAMT:
                case ColumnType.CT_UAMT:
                case ColumnType.CT_RATE:
                case ColumnType.CT_SQTY:
                case ColumnType.CT_UQTY:
                    return (*(decimal*)p1).CompareTo(*(decimal*)p2);
                case ColumnType.CT_INT:
                case ColumnType.CT_VOUTYPE:
                case ColumnType.CT_REMLFA:
                    return (*(int*)p1).CompareTo(*(int*)p2);
                case ColumnType.CT_STRING:
                    // String cells are stored as zero-terminated UTF-16 characters inside the
                    // record, and new string(char*) reads up to the first zero character.
                    return CompareText(new string((char*)p1), new string((char*)p2));
                default:
                    return 0;
            }
        }

        private static int CompareText(string s1, string s2)
        {
            // When two texts differ only in case, the ordinal tie-break gives them a fixed order:
            // "ABC" comes before "abc" because 'A' is less than 'a'.
            int r = string.Compare(s1, s2, StringComparison.OrdinalIgnoreCase);
            return (r != 0) ? r : string.CompareOrdinal(s1, s2);
        }

        /// <summary>
        /// The name shown for an id cell of the given column.
        /// </summary>
        private string GetIdName(int col, Guid id, uint cellAttr)
        {
            // An empty id has no name, so among written cells it sorts first and shows blank.
            if (id == Guid.Empty)
            {
                return "";
            }
            switch (this.cols[col].type)
            {
                case ColumnType.CT_MIXED:
                    return this.GetMixedString(id, cellAttr);
                case ColumnType.CT_ACCOUNT:
                    return OLManager.Accounts.GetNameForBrowser(id);
                case ColumnType.CT_GROUP:
                    return OLManager.Groups.GetName(id);
                case ColumnType.CT_ITEM:
                    return OLManager.Items.GetNameForBrowser(id);
                case ColumnType.CT_ITEM_GRP:
                    return OLManager.IGroups.GetName(id);
                case ColumnType.CT_USER:
                    return OLManager.Users.GetName(id);
                case ColumnType.CT_GODOWN:
                    return OLManager.Godowns.GetName(id);
                case ColumnType.CT_TAX_GROUP:
                    return OLManager.TaxGroups.GetName(id);
                case ColumnType.CT_TAX_CALC:
                    return OLManager.TaxCalcs.GetName(id);
                case ColumnType.CT_COSTCENTER:
                    return OLManager.csDefs.GetName(id);
                case ColumnType.CT_CUSVTYPE:
                    return OLManager.cusVous.GetName(id);
                default:
                    // Guid columns of any other type fall back to the Guid's own text.
                    return id.ToString();
            }
        }

        /// <summary>
        /// Text shown for a decoded cell value of column col (names for id columns), as the
        /// filter matches it.
        /// </summary>
        internal string GetTextOfValue(int col, object val, uint cellAttr)
        {
            // Id values become names so the filter's text kinds match what the user sees.
            if (val is Guid)
            {
                return this.GetIdName(col, (Guid)val, cellAttr);
            }
            // Ints are named only in voucher-type columns; other ints use their number.
            if (val is int && this.cols[col].type == ColumnType.CT_VOUTYPE)
            {
                return const_voutype.GetName((int)val);
            }
            if (val is DateTime)
            {
                // Dates use the display format with no time, even for CT_DATETIME columns.
                return ((DateTime)val).ToString(Options.dateDispForamt);
            }
            // val is expected to be non-null here; all remaining types use their own ToString.
            return val.ToString();
        }

        /// <summary>
        /// Text of a cell as the report shows it. A cell never written, or one carrying
        /// attribute bit 4, is blank; so is a date never set (DataBase.MinDate) and a date or
        /// voucher type cell given Guid.Empty, which reports write to keep a cell empty, as
        /// lists show such values. Zero amounts and quantities are blank when the user asked
        /// for that. Amounts are shown as a percentage of percRef in percentage mode.
        /// </summary>
        public string GetAbsCellString(int row, int col, out uint lineAttr, out uint cellAttr)
        {
            object val = this.GetAbsCellData(row, col, out lineAttr, out cellAttr);
            if ((cellAttr & 1u) == 0u || (cellAttr & 4u) != 0u || val == null)
            {
                return "";
            }
            // A DateTime with zero ticks, the default value, is also treated as unset. The int
            // cast relies on voucher-type cells decoding to int.
            if ((val is DateTime && ((DateTime)val == DataBase.MinDate || ((DateTime)val).Ticks == 0L))
                || (this.cols[col].type == ColumnType.CT_VOUTYPE && (int)val == const_voutype.unknown))
            {
                return "";
            }
            // When no user config is loaded, zero amounts and quantities are shown rather than
            // blanked.
            bool zeroAsBlank = UserConfigManager.config != null && UserConfigManager.config.zeroAsBlank;
            brCol c = this.cols[col];
            switch (c.type)
            {
                case ColumnType.CT_GUID:
                    // A CT_GUID column carries an id that is never shown.
                    return "";
                case ColumnType.CT_COSTCENTER:
                case ColumnType.CT_MIXED:
                case ColumnType.CT_CUSVTYPE:
                case ColumnType.CT_ITEM:
                case ColumnType.CT_ITEM_GRP:
                case ColumnType.CT_USER:
                case ColumnType.CT_TAX_GROUP:
                case ColumnType.CT_TAX_CALC:
                case ColumnType.CT_GODOWN:
                case ColumnType.CT_ACCOUNT:
                case ColumnType.CT_GROUP:
                    return this.GetIdName(col, (Guid)val, cellAttr);
                case ColumnType.CT_DATE:
                    return ((DateTime)val).ToString(Options.dateDispForamt);
                case ColumnType.CT_DATETIME:
                    // Date-time cells add the time in 24-hour hours and minutes.
                    return ((DateTime)val).ToString(Options.dateDispForamt + " HH:mm");
                case ColumnType.CT_FLAG:
                    // Flags show "Yes" or nothing, never a word for false.
                    return ((bool)val) ? "Yes" : "";
                case ColumnType.CT_SAMT:
                {
                    decimal d = (decimal)val;
                    // In percentage mode the amount is shown as a share of percRef. For example,
                    // 50,000 against a percRef of 200,000 becomes 25. A percRef of 0 leaves the
                    // amount as it is, so nothing is divided by zero.
                    if (this.isPercMode && this.percRef != 0)
                    {
                        d = d / this.percRef * 100;
                    }
                    return d.sAmt(0, true, zeroAsBlank);
                }
                case ColumnType.CT_UAMT:
                {
                    decimal d = (decimal)val;
                    if (this.isPercMode && this.percRef != 0)
                    {
                        d = d / this.percRef * 100;
                    }
                    return d.uAmt(true, zeroAsBlank);
                }
                case ColumnType.CT_RATE:
                    // Rates and fractions ignore both zeroAsBlank and percentage mode.
                    return ((decimal)val).aRate();
                case ColumnType.CT_FRACT:
                    return ((decimal)val).ToStrTrim();
                case ColumnType.CT_SQTY:
                    // Quantities use the column's own numDecPoints.
                    return ((decimal)val).sQty(c.numDecPoints, 0, true, zeroAsBlank);
                case ColumnType.CT_UQTY:
                    return ((decimal)val).uQty(c.numDecPoints, true, zeroAsBlank);
                case ColumnType.CT_INT:
                    return ((int)val).ToString();
                case ColumnType.CT_VOUTYPE:
                    return const_voutype.GetName((int)val);
                case ColumnType.CT_STRING:
                    return (string)val;
                case ColumnType.CT_DRANGE:
                {
                    dateRange dr = (dateRange)val;
                    // A date range shows both ends in the display format; a month range shows only
                    // its From month as the abbreviated month name and a four-digit year.
                    return dr.From.ToString(Options.dateDispForamt) + " - " + dr.To.ToString(Options.dateDispForamt);
                }
                case ColumnType.CT_DRANGE_MONTH:
                    return ((dateRange)val).From.ToString("MMM yyyy");
                default:
                    return val.ToString();
            }
        }
    }
}
