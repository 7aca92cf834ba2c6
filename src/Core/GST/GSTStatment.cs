/*
 * Serves as a drill-in grid screen: the grid reads its size, its shared six-column layout and each
 * cell from data, and a drill on a list row opens that list as the next screen. Statements are
 * built either by Add calls, which filter the current DrillinListData.GSTDetails at call time, or
 * by the grouping constructor. The grouping constructor sorts a copy of the entries with the
 * static sort settings of GstrEntry and starts a new leaf each time the group text changes. Amount
 * cells are summed from a leaf's entries on each read instead of being stored.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;

namespace Gartevex.Core.GST
{
    /// <summary>
    /// A node of the GST screen's tree. Each row of data is null (an empty row), a title (string),
    /// or a list that the row drills into: a leaf GSTEntryList, a nested GSTStatment or a
    /// GSTHSNSummary. Leaves are filled when added, from DrillinListData.GSTDetails, and show
    /// their taxable value and tax totals unless NoTotals is set.
    /// </summary>
    public class GSTStatment : DrillinListData
    {
        /// <summary>
        /// Shown as the row text when this statement sits inside another one.
        /// </summary>
        public string name;
        public GSTRCommand[] cmds;
        public List<object> data;
        /// <summary>
        /// When set, every amount cell is blank, even for leaves.
        /// </summary>
        public bool NoTotals;

        /// <summary>
        /// A single list shared by every instance; its positions 0 to 5 match the column numbers
        /// handled in GetCellData.
        /// </summary>
        static List<GridColumn> columns = new List<GridColumn>()
        {
            new GridColumn() { Title = "t_descr", Width = 520, type = ColumnType.CT_STRING },
            new GridColumn() { Title = "t_ases_val", Width = 110, type = ColumnType.CT_SAMT },
            new GridColumn() { Title = "t_igst", Width = 100, type = ColumnType.CT_SAMT },
            new GridColumn() { Title = "t_cgst", Width = 100, type = ColumnType.CT_SAMT },
            new GridColumn() { Title = "t_sgst", Width = 100, type = ColumnType.CT_SAMT },
            new GridColumn() { Title = "t_cess", Width = 100, type = ColumnType.CT_SAMT },
        };

        public GSTStatment(string name)
            : this(name, null)
        {
        }

        public GSTStatment(string name, GSTRCommand[] cmds)
        {
            this.name = name;
            this.cmds = cmds;
            // Every row kind (title, leaf or nested list) goes into this one list, whose order is
            // the display order.
            data = new List<object>();
        }

        /// <summary>
        /// Groups entries by the value of one GstrEntry column (the ids of GstrEntry.CompareTo,
        /// e.g. 7 state, 11 HSN): one leaf per value, in the order of that column.
        /// </summary>
        public GSTStatment(List<GstrEntry> entries, int col)
            : this("", null)
        {
            // The copy is sorted, so the caller's list keeps its order, though the entries
            // themselves are shared.
            List<GstrEntry> sorted = new List<GstrEntry>(entries);
            // These are static, so they stay set for any later sort of GstrEntry objects; col is
            // the main key and -12 and -13 break ties.
            GstrEntry.sortCol = new int[] { col, -12, -13 };
            GstrEntry.isDescending = new bool[] { false, false, false };
            sorted.Sort();
            GSTEntryList cur = null;
            // Because equal values sort together, a new leaf is started whenever the group text
            // differs from the previous entry's.
            foreach (GstrEntry e in sorted)
            {
                string key = GetGroupName(e, col);
                if (cur == null || cur.title != key)
                {
                    cur = new GSTEntryList(key, new List<GstrEntry>(), null);
                    data.Add(cur);
                }
                cur.data.Add(e);
            }
        }

        /// <summary>
        /// Text of the column an entry list is grouped on.
        /// </summary>
        internal static string GetGroupName(GstrEntry e, int col)
        {
            // These column ids get a readable name; any other id falls back to GstrEntry.GetName.
            switch (col)
            {
                case 1: return const_voutype.GetName(e.vouType);
                case 5: return e.gstn;
                case 6: return iePartyLocatin.GetName(e.PartyLocatin);
                case 7: return e.state;
                case 9: return iePartyType.GetName(e.PartyType);
                case 11: return e.hsn;
                // With no rates, taxability shows empty and the rate column shows a rate of 0 with
                // "%".
                case 13: return e.rates == null ? "" : ieTaxability.GetName(e.rates.taxability);
                case 14: return (e.rates == null ? 0M : e.rates.igst).ToStrTrim() + "%";
            }
            return e.GetName(col);
        }

        public void Add(string title, GSTEntryFilter filter)
        {
            Add(title, new GSTEntryFilter[] { filter });
        }

        public void Add(string title, GSTEntryFilter[] filters)
        {
            // Filters whatever GSTDetails holds at this moment, so it must be loaded before the
            // statement is built.
            data.Add(new GSTEntryList(title, DrillinListData.GSTDetails.Filter(filters).data, null));
        }

        public void Add(string title, GSTFilter filter)
        {
            data.Add(new GSTEntryList(title, DrillinListData.GSTDetails.Filter(filter).data, null));
        }

        public void Add(string title, GSTFilter filter, GSTRCommand cmd)
        {
            data.Add(new GSTEntryList(title, DrillinListData.GSTDetails.Filter(filter).data, new GSTRCommand[] { cmd }));
        }

        /// <summary>
        /// Takes a nested GSTStatment or GSTHSNSummary, which shows a name in column 0 but no
        /// amounts.
        /// </summary>
        public void Add(DrillinListData list)
        {
            data.Add(list);
        }

        public void AddTitle(string title)
        {
            // A string row is highlighted by GetCellAttrib and cannot be drilled into.
            data.Add(title);
        }

        public override int GetVisibleCount() { return data.Count; }

        public override List<GridColumn> GetColumns() { return columns; }

        /// <summary>
        /// A null row is blank in every column, and column 0 is null for an item of an unlisted
        /// type.
        /// </summary>
        public override object GetCellData(int row, int col)
        {
            object item = data[row];
            if (item == null)
                return null;
            if (col == 0)
            {
                if (item is string) return item;
                if (item is GSTEntryList) return ((GSTEntryList)item).title;
                if (item is GSTStatment) return ((GSTStatment)item).name;
                if (item is GSTHSNSummary) return ((GSTHSNSummary)item).title;
                return null;
            }
            // Titles, nested statements and HSN summaries show no amounts; only leaves have
            // totals.
            if (NoTotals || !(item is GSTEntryList))
                return null;
            // For a leaf with two entries of assessable value 1000 and 500, column 1 gives 1500.
            decimal total = 0;
            foreach (GstrEntry e in ((GSTEntryList)item).data)
            {
                switch (col)
                {
                    case 1: total += e.asesAmt; break;
                    case 2: total += e.igst; break;
                    case 3: total += e.cgst; break;
                    case 4: total += e.sgst; break;
                    case 5: total += e.cess; break;
                }
            }
            return total;
        }

        public override int GetCellAttrib(int row, int col)
        {
            return data[row] is string ? EGCellAttributes.HIGHLIGHTED : 0;
        }

        public override DrillinAction GetDrillinAction(int index)
        {
            // Out-of-range indexes, empty rows and titles give null, so nothing opens.
            if (index < 0 || index >= data.Count)
                return null;
            DrillinListData next = data[index] as DrillinListData;
            if (next == null)
                return null;
            return new DrillinAction() { type = list_drillin_action_type.show_next_screen, nextScreen = next };
        }
    }
}
