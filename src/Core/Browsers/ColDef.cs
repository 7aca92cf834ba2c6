using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Definition of one report column as a report lays it out. len is the number of characters
    /// of a string column; for other types a given len is the width shown, in characters (-1:
    /// the type's own width).
    /// </summary>
    public class ColDef
    {
        public BrColId id;
        public string title;
        public ColumnType type;
        public int len;
        public columnFlags flags;
        public int numDecPoints;
        public int defCharWidth;
        public ColCFSrcDef cfSource;
        public AttrSrcType attrSrcType;
        public string attrSrcName;
        public ColumnAlignment? alignment;
        /// <summary>
        /// Index of a column whose amount is shown after this one's value (-1: none).
        /// </summary>
        public int AppendAmtSrcCol = -1;

        /// <summary>
        /// Every overload chains to the last one, defaulting len to -1, flags to None, no
        /// custom-field source and attrSrcType none.
        /// </summary>
        public ColDef(BrColId id, string title, ColumnType type)
            : this(id, title, type, -1, columnFlags.None, null, AttrSrcType.none)
        {
        }

        public ColDef(BrColId id, string title, ColumnType type, int len)
            : this(id, title, type, len, columnFlags.None, null, AttrSrcType.none)
        {
        }

        public ColDef(BrColId id, string title, ColumnType type, columnFlags flags)
            : this(id, title, type, -1, flags, null, AttrSrcType.none)
        {
        }

        public ColDef(BrColId id, string title, ColumnType type, int len, columnFlags flags)
            : this(id, title, type, len, flags, null, AttrSrcType.none)
        {
        }

        public ColDef(BrColId id, string title, ColumnType type, columnFlags flags, ColCFSrcDef cfSource)
            : this(id, title, type, -1, flags, cfSource, AttrSrcType.none)
        {
        }

        public ColDef(BrColId id, string title, ColumnType type, columnFlags flags, AttrSrcType attrSrcType)
            : this(id, title, type, -1, flags, null, attrSrcType)
        {
        }

        public ColDef(BrColId id, string title, ColumnType type, ColCFSrcDef cfSource)
            : this(id, title, type, -1, columnFlags.None, cfSource, AttrSrcType.none)
        {
        }

        public ColDef(BrColId id, string title, ColumnType type, ColCFSrcDef cfSource, AttrSrcType attrSrcType)
            : this(id, title, type, -1, columnFlags.None, cfSource, attrSrcType)
        {
        }

        public ColDef(BrColId id, string title, ColumnType type, columnFlags flags, ColCFSrcDef cfSource, AttrSrcType attrSrcType)
            : this(id, title, type, -1, flags, cfSource, attrSrcType)
        {
        }

        public ColDef(BrColId id, string title, ColumnType type, int len, columnFlags flags, ColCFSrcDef cfSource)
            : this(id, title, type, len, flags, cfSource, AttrSrcType.none)
        {
        }

        public ColDef(BrColId id, string title, ColumnType type, int len, columnFlags flags, ColCFSrcDef cfSource, AttrSrcType attrSrcType)
        {
            this.id = id;
            this.title = title;
            this.type = type;
            // Strings need a length to lay out their cell; 50 characters when none is given.
            this.len = (len < 0 && type == ColumnType.CT_STRING) ? 50 : len;
            this.flags = flags;
            this.cfSource = cfSource;
            this.attrSrcType = attrSrcType;
            // Every column starts with 2 decimal places; set numDecPoints after construction for
            // another precision.
            this.numDecPoints = 2;
            // This uses the len argument, not this.len, so a string column always gets -1 here. An
            // amount column given len 12 gets len 12 and defCharWidth 12; given no len, both are
            // -1.
            this.defCharWidth = (type != ColumnType.CT_STRING && len > 0) ? len : -1;
        }
    }
}
