/*
 * Builds a report column from its definition and derives what the definition leaves open: a length
 * of 50 for a string column given none, a default character width, how the column is totalled and
 * its alignment. The constructor's order of steps matters, because GetDefCharWidth reads len and
 * type and the running totals are built from totalType. brConfig.SetDefaults also calls
 * GetDefCharWidth, multiplying it by 8 pixels, to size columns that have no saved settings.
 */
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// A column of a loaded report: its definition, where its cell sits in a line (ofs) and its
    /// running totals (all lines, the lines that pass the filter, and the set shown).
    /// </summary>
    public class brCol
    {
        public BrColId id;
        public string title;
        public ColumnType type;
        public int len;
        public columnFlags flags;
        public int numDecPoints;
        public int defCharWidth;
        /// <summary>
        /// Byte offset of this column's cell inside a line; brFilter.CanPass reads an int at this
        /// offset.
        /// </summary>
        public int ofs;
        public ColumnAlignment alignment;
        public int AppendAmtSrcCol = -1;
        public TotalType totalType;
        public RunningTotal allTotals;
        public RunningTotal filteredTotals;
        /// <summary>
        /// Points at one of the two sets above rather than holding its own; the constructor starts
        /// it at allTotals.
        /// </summary>
        public RunningTotal totals;

        public brCol(BrColId id, string title, ColumnType type, int len, columnFlags flags, int numDecPoints, int defCharWidth)
        {
            this.id = id;
            this.title = title;
            this.type = type;
            // Only a string column with a negative length gets 50; other types keep a negative
            // length as given.
            this.len = (len < 0 && type == ColumnType.CT_STRING) ? 50 : len;
            this.flags = flags;
            this.numDecPoints = numDecPoints;
            this.defCharWidth = defCharWidth;
            // defCharWidth has to be stored first, because GetDefCharWidth keeps it when positive
            // and otherwise picks from type and len, which are set above. For example, a string
            // column of len -1 becomes len 50 and then width 40.
            this.defCharWidth = this.GetDefCharWidth();
            this.totalType = GetTotalType(type, flags);
            this.alignment = GetDefaultAlignment(type);
            this.allTotals = new RunningTotal(this.totalType);
            this.filteredTotals = new RunningTotal(this.totalType);
            // This is the same object as allTotals, not a copy, so anything added to totals lands
            // in allTotals until totals is pointed elsewhere.
            this.totals = this.allTotals;
        }

        /// <summary>
        /// Integers, amounts and quantities are summed unless the column says NoTotals. Signed
        /// amounts and quantities keep debit and credit apart.
        /// </summary>
        public static TotalType GetTotalType(ColumnType type, columnFlags flags)
        {
            // NoTotals wins over the type, so a CT_SAMT column with that flag gets none.
            if ((flags & columnFlags.NoTotals) != 0)
            {
                return TotalType.none;
            }
            switch (type)
            {
                case ColumnType.CT_INT:
                    return TotalType.integer;
                case ColumnType.CT_UAMT:
                    return TotalType.uamt;
                case ColumnType.CT_UQTY:
                    return TotalType.uqty;
                case ColumnType.CT_SAMT:
                    return TotalType.samt;
                case ColumnType.CT_SQTY:
                    return TotalType.sqty;
                // Rates, fractions, flags, dates and strings are never summed, although rates and
                // fractions are right-aligned.
                default:
                    return TotalType.none;
            }
        }

        public static ColumnAlignment GetDefaultAlignment(ColumnType type)
        {
            switch (type)
            {
                case ColumnType.CT_INT:
                case ColumnType.CT_UAMT:
                case ColumnType.CT_SAMT:
                case ColumnType.CT_UQTY:
                case ColumnType.CT_SQTY:
                case ColumnType.CT_RATE:
                case ColumnType.CT_FRACT:
                    return ColumnAlignment.right;
                case ColumnType.CT_FLAG:
                    return ColumnAlignment.center;
                default:
                    return ColumnAlignment.left;
            }
        }

        /// <summary>
        /// Default width in characters when the report gives none.
        /// </summary>
        public int GetDefCharWidth()
        {
            // A width the report gave is kept as is, so only zero or a negative width falls
            // through to the choice by type.
            if (this.defCharWidth > 0)
            {
                return this.defCharWidth;
            }
            switch (this.type)
            {
                case ColumnType.CT_STRING:
                    // The length is clamped to 8..40: len 5 gives 8, len 25 gives 25 and len 50
                    // gives 40.
                    return (this.len > 40) ? 40 : ((this.len < 8) ? 8 : this.len);
                case ColumnType.CT_DATE:
                    return 11;
                case ColumnType.CT_DATETIME:
                    return 17;
                case ColumnType.CT_FLAG:
                    return 5;
                case ColumnType.CT_INT:
                    return 8;
                case ColumnType.CT_DRANGE:
                case ColumnType.CT_DRANGE_MONTH:
                    return 22;
                case ColumnType.CT_UAMT:
                case ColumnType.CT_SAMT:
                case ColumnType.CT_UQTY:
                case ColumnType.CT_SQTY:
                case ColumnType.CT_RATE:
                case ColumnType.CT_FRACT:
                    return 14;
                case ColumnType.CT_VOUTYPE:
                    return 16;
                default:
                    return 25;
            }
        }
    }
}
