/*
 * Holds one tax calculation record with its tax lines in two forms: calc, the stored text, and
 * taxCalc, the decoded object. Code and Decode convert between them, so Code must run after
 * taxCalc changes and before the record is saved, and Decode must run before taxCalc is used after
 * calc is loaded. CompareTo lets List.Sort order records by the grid columns named in the static
 * sortCol, isDescending and sc fields, which must be set before sorting. GetPreviewSML turns the
 * record into preview text with one [li] line per tax entry.
 */
using System;
using GARTEVEX.Core.Common;

namespace GARTEVEX.Core.ObjList
{
    /// <summary>
    /// A tax calculation of one sale / purchase type: the tax lines it adds to a voucher line.
    /// The lines are kept as text (calc) and decoded into taxCalc.
    /// </summary>
    public class TaxCalcInfo : IComparable
    {
        public string name;
        public Guid id;
        public bool deleted;
        public bool inactive;
        public string descr;
        public Guid spType;
        public string calc;
        public TaxCalulator taxCalc;

        /// <summary>
        /// These sort settings are static, so they are shared by every TaxCalcInfo and every list
        /// that sorts them.
        /// </summary>
        static public int[] sortCol;
        static public bool[] isDescending;
        static public ComboSearchCondition sc;

        public int CompareTo(object obj)
        {
            TaxCalcInfo rhs = obj as TaxCalcInfo;
            int diff = 0;
            // Later columns only break ties left by earlier ones, and a -1 ends the column list. A
            // null sortCol makes every pair equal, and isDescending must be at least as long as
            // the part of sortCol in use. Example: with sortCol {1, 0, -1} and isDescending
            // {false, true}, rows go by type name ascending, then by name descending.
            for (int j = 0; diff == 0 && sortCol != null && j < sortCol.Length; j++)
            {
                if (sortCol[j] == -1)
                    break;
                diff = CompareColumns(rhs, sortCol[j]);
                if (isDescending[j])
                    diff = -diff;
            }
            return diff;
        }

        int CompareColumns(TaxCalcInfo info, int colId)
        {
            switch (colId)
            {
                // With no search condition, or an empty one, this column ranks every record as
                // equal.
                case OLManager.search_rank:
                    if (sc == null || sc.IsEmpty)
                        return 0;
                    return sc.GetRank(this.name).CompareTo(sc.GetRank(info.name));
                case OLManager.hidden_col_inactive: return this.inactive.CompareTo(info.inactive);
                case 0: return this.name.CompareTo(info.name);
                // The type column orders by the type's display name, not by its id.
                case 1: return OLManager.spTypes.GetName(this.spType).CompareTo(OLManager.spTypes.GetName(info.spType));
                case 2: return this.descr.CompareTo(info.descr);
            }
            return 0;
        }

        public override string ToString()
        {
            return name;
        }

        public void SetDefaults()
        {
            this.name = "";
            this.id = Guid.Empty;
            this.deleted = false;
            this.inactive = false;
            this.descr = "";
            this.spType = Guid.Empty;
            this.calc = "";
            this.taxCalc = new TaxCalulator();
        }

        /// <summary>
        /// Writes taxCalc into calc, as it is stored.
        /// </summary>
        public void Code()
        {
            calc = taxCalc.objtostr();
        }

        /// <summary>
        /// Rebuilds taxCalc from calc.
        /// </summary>
        public void Decode()
        {
            // A null calc is decoded as empty text.
            taxCalc = TaxCalulator.strtoobj(calc ?? "");
        }

        /// <summary>
        /// The calculation as a preview: its name, type and one line per tax.
        /// </summary>
        public string GetPreviewSML()
        {
            // Name, type and any description are separated by blank lines. The percent keeps at
            // most four decimals, so 12.5 shows as "12.5" and 7 as "7".
            string s = name + "\n\n" + OLManager.spTypes.GetName(spType) + "\n\n";
            if (!string.IsNullOrEmpty(descr))
                s += descr + "\n\n";
            foreach (TaxCalcEnrty e in taxCalc.entries)
            {
                s += "[li]" + OLManager.Accounts.GetName(e.acc) + " @ " + e.percent.ToString("0.####") + "%";
                // Guid.Empty in ascsValAcc is shown with the t_ases_val string-table text instead
                // of an account name.
                if (e.ascsValAcc != null && e.ascsValAcc.Count > 0)
                {
                    CSVList on = new CSVList();
                    foreach (Guid a in e.ascsValAcc)
                        on.Add(a == Guid.Empty ? Gartevex.Core.Common.StrTable.GetString("t_ases_val") : OLManager.Accounts.GetName(a));
                    s += " on " + on.GetListString();
                }
                if (e.isReverse)
                    s += " (reverse)";
                s += "\n";
            }
            return s;
        }
    }
}
