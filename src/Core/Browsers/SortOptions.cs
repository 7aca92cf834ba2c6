/*
 * Keeps an ordered list of up to three sort keys for a browser. The most recently chosen column
 * sits at index 0 as the primary key, and older keys shift toward the end. AddColumn and
 * RemoveColumn maintain the list, and nCols counts how many leading entries of cols are live; the
 * lookup methods read only those entries. objtostr writes nCols and each live sortColumn through
 * Serializer, and strtoobj reads them back in the same order. GetFoldOptionList builds the fold
 * choices offered for a column type.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.Browsers
{
    /// <summary>
    /// Used to save Sorting options in Browser.
    /// </summary>
    public class SortOptions
    {
        /// <summary>
        /// Bounds both the length of cols and the largest value nCols reaches through AddColumn.
        /// </summary>
        public const int MAX_SORT_COLS = 3;
        public sortColumn[] cols;
        public int nCols; //number of columns on which sorting is required.

        public SortOptions()
        {
            // Every slot is filled with a Reset column, so later code can assign fields of any
            // cols[j] without creating it first.
            cols = new sortColumn[MAX_SORT_COLS];
            nCols = 0;

            for (int i = 0; i < MAX_SORT_COLS; i++)
            {
                cols[i] = new sortColumn();
                cols[i].Reset();
            }
        }

        public void AddColumn(int col)
        {
            // Each call clears foldtype in every slot, including unused ones, so any change to the
            // sort order drops folding.
            foreach (sortColumn c in cols)
            {
                c.foldtype = 0;
            }

            // Choosing the current primary column again only flips its direction and leaves the
            // other keys as they are.
            if ((nCols > 0) && (col == cols[0].col))
            {
                cols[0].isDesending= !cols[0].isDesending;
                return;
            }

            int i;
            // If col is not among the live entries, i ends equal to nCols.
            for (i = 0; i < nCols; i++)
            {
                if (cols[i].col == col)
                {
                    break;
                }
            }

            // Example: with [A,B,C], adding B gives i = 1, so A moves to slot 1 and B is then
            // written at slot 0, giving [B,A,C]; C is untouched.
            if (i < nCols)
            {
                //to be added col is already in list, so we start shifting previous columns one position forward
                //till first location freed. the newly added col will be placed at start of list at end of this loop
                for (int j = i; j > 0; j--)
                {
                    cols[j].col = cols[j - 1].col;
                    cols[j].isDesending = cols[j - 1].isDesending;
                }
            }
            else
            {
                // When the list is already full, nCols stays at 3 and the shift overwrites the
                // last key, so the oldest key is dropped: [A,B,C] plus D gives [D,A,B].
                if (nCols < MAX_SORT_COLS)
                {
                    nCols++;
                }
                for (int j = nCols - 1; j > 0; j--)
                {
                    cols[j].col = cols[j - 1].col;
                    cols[j].isDesending = cols[j - 1].isDesending;
                }
            }

            // Whether it is new or moved up, the column placed first always starts ascending.
            cols[0].col = col;
            cols[0].isDesending = false;
        }

        /// <summary>
        /// Places original foldtypes first.
        /// </summary>
        public static QList GetFoldOptionList(ColumnType type)
        {
            QList l = new QList();

            switch (type)
            {
                case ColumnType.CT_USER:
                case ColumnType.CT_TAX_GROUP:
                case ColumnType.CT_TAX_CALC:
                case ColumnType.CT_ACCOUNT:
                case ColumnType.CT_GROUP:
                case ColumnType.CT_ITEM:
                case ColumnType.CT_ITEM_GRP:
                case ColumnType.CT_STRING:
                    FoldType.AddStringValues(l);
                    break;
                case ColumnType.CT_VOUTYPE:
                    l.Add(FoldType.GetName(10), 10);
                    break;
                case ColumnType.CT_DATE:
                case ColumnType.CT_DATETIME:
                    l.Add(FoldType.GetName(8), 8);
                    break;
                case ColumnType.CT_CUSVTYPE:
                    break;
                case ColumnType.CT_FRACT:
                    break;
                case ColumnType.CT_FLAG:
                    break;
                case ColumnType.CT_DRANGE:
                    break;
                case ColumnType.CT_GODOWN:
                    break;
                default:
                    break;
            }

            // The entry for fold 0 is added only when the type produced other options, so types
            // with no folds return an empty list.
            if (l.data.Count > 0)
            {
                l.AddAtBegining(FoldType.GetName(0), 0);
            }
              
            return l;
        }

        public string objtostr()
        {
            Serializer sr = new Serializer();

            sr.Add("nCols",nCols);

            // Only live columns are written, so slots past nCols are not stored.
            for(int i=0; i<nCols;i++)
            {
                cols[i].ser(sr);
            }

            return sr.GetString();
        }

        public static SortOptions strtoobj(string str)
        {
            int i = 0;
            SortOptions p = new SortOptions();

            DeSerializer dsr = new DeSerializer(str);

            // Reads top-level items until an end marker; each nested sortColumn block is consumed
            // entirely by sortColumn.dser.
            while(dsr.GetNext())
            {
                if (dsr.IsEnd)
                {
                    break;
                }
                else if(dsr.IsBegin)
                {
                    switch(dsr.Tag)
                    {
                        case "sortColumn":
                            // Stored columns fill cols from index 0 in stored order, while nCols
                            // is taken from its own stored value rather than from this count.
                            p.cols[i++] = sortColumn.dser(dsr);
                        break;
                        default:
                        break;
                    }
                }
                else
                {
                    switch(dsr.Tag)
                    {
                        case "nCols":
                            p.nCols = dsr.NumVal;
                        break;
                        default:
                        break;
                    }
                }
            }

            return p;
        }

        /// <summary>
        /// Entries past nCols are ignored, so a stale col value in an unused slot never matches.
        /// </summary>
        internal bool IsSortColumn(int c)
        {
            for (int i = 0; i < nCols; i++)
            {
                if(cols[i].col == c)
                {
                    return true;
                }
            }
            return false;
        }

        internal bool IsFirstSortColumn(int c)
        {
            if ((nCols > 0) && (cols[0].col == c))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        internal void RemoveColumn(int c)
        {
            int i;
            for (i = 0; i < nCols; i++)
            {
                if (cols[i].col == c)
                {
                    break;
                }
            }
            if (i < nCols)
            {
                // Example: removing A from [A,B,C] copies B into slot 0 and C into slot 1, sets
                // slot 2's col to -1, and leaves nCols at 2.
                for (; i < nCols-1; i++)
                {
                    cols[i] = cols[i+1].GetCopy();
                }
                for (; i < MAX_SORT_COLS; i++)
                {
                    cols[i].col = -1;
                }
                nCols--;
            }
        }
    }

    /// <summary>
    /// One sort key: column index, direction and fold type, where a col of -1 marks an empty slot.
    /// </summary>
    public class sortColumn
    {
        public int col; 
        public bool isDesending;
        public int foldtype;

        public void Reset()
        {
            col = -1;
            isDesending = false;
            foldtype = 0;
        }

        public void ser(Serializer sr)
        {
            sr.Begin("sortColumn");
            sr.Add("col", col);
            sr.Add("isDesending", isDesending);
            sr.Add("foldtype",foldtype);
            sr.End();
        }

        public static sortColumn dser(DeSerializer dsr)
        {
            sortColumn p = new sortColumn();
            // Fields are read until the block's end marker, and unknown tags are skipped. The
            // object is not Reset, so a missing col field leaves it at 0 rather than -1.
            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                {
                    break;
                }
                if (!dsr.IsBegin)
                {
                    switch (dsr.Tag)
                    {
                        case "col":
                            p.col = dsr.NumVal;
                            break;
                        case "isDesending":
                            p.isDesending = dsr.BoolVal;
                            break;
                        case "foldtype":
                            p.foldtype = dsr.NumVal;
                            break;
                        default:
                            break;
                    }
                }
            }
            return p;
        }

        /// <summary>
        /// Copies the three fields into a new object, so the moved-up entries in RemoveColumn are
        /// new objects holding the values of the entries they replace.
        /// </summary>
        internal sortColumn GetCopy()
        {
            sortColumn p = new sortColumn();
            p.col = this.col;
            p.isDesending = this.isDesending;
            p.foldtype = this.foldtype;
            return p;
        }
    }
}
