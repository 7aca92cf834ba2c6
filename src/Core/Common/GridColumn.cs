/*
 * Describes grid columns and the custom-field metadata they are built from. GridColumn holds one
 * column's display settings. Its static helpers turn a custom field definition into a column,
 * convert a field's stored text into a typed cell value, and append user-chosen extra columns
 * (LccDef entries) to a grid's base column list. LccDef lists are kept as "type:guid|..." text.
 * ieCusFldType names each field type and validates user input into the stored form that
 * GetCellDataFromCustomField later parses back.
 */
using System;
using System.Collections.Generic;
using Gartevex.Core.Common;

namespace GARTEVEX.Core.Common
{
    #region UI part
    /// <summary>
    /// Per-column display settings; the fields are public and are filled directly by the builders
    /// below or by object initializers.
    /// </summary>
    public class GridColumn
    {
        public string Title;
        public ColumnType type;
        /// <summary>
        /// Content length in characters; for custom-field columns GetColumnDefFromCustomField sets
        /// Width to twelve times this value.
        /// </summary>
        public int StringLength = 0;
        public bool IsEditable = false;
        public int Width;
        public string falsetext;
        public string truetext;
        public bool ShowZeroValues;
        public int dp; // for qty and amt types, deciamal points
        public bool noTotals;

        public bool gstOnlyColumn;

        /// <summary>
        /// How many columns a grid sorts on at most (the length of its sort column list).
        /// </summary>
        public const int nMaxCols = 8;

        /// <summary>
        /// Builds a column for one custom field, or returns null when info is null or its type has
        /// no case here, ieCusFldType.unknown included. The title is the field name with an "@"
        /// prefix. StringLength is a per-type width, for example 50 for str and 12 for num. Every
        /// fractN type becomes CT_UAMT with dp set to N, while all other types keep dp 4.
        /// </summary>
        public static GridColumn GetColumnDefFromCustomField(GARTEVEX.Core.ObjList.CusFldDefInfo info)
        {
            if (info == null)
            {
                return null;
            }
            string colName = null;
            ColumnType type = ColumnType.CT_STRING;
            int width = 0;
            int dp = 4; // for amt and qty columns.

            colName = "@" + info.name;
            switch (info.type)
            {
                case ieCusFldType.str:
                case ieCusFldType.list:
                    type = ColumnType.CT_STRING;
                    width = 50;
                    break;
                case ieCusFldType.samt:
                    type = ColumnType.CT_SAMT;
                    width = 16;
                    break;
                case ieCusFldType.uamt:
                    type = ColumnType.CT_UAMT;
                    width = 16;
                    break;
                case ieCusFldType.fract0:
                    type = ColumnType.CT_UAMT;
                    dp = 0;
                    width = 16;
                    break;
                case ieCusFldType.fract1:
                    type = ColumnType.CT_UAMT;
                    dp = 1;
                    width = 16;
                    break;
                case ieCusFldType.fract2:
                    type = ColumnType.CT_UAMT;
                    dp = 2;
                    width = 16;
                    break;
                case ieCusFldType.fract3:
                    type = ColumnType.CT_UAMT;
                    dp = 3;
                    width = 16;
                    break;
                case ieCusFldType.fract4:
                    type = ColumnType.CT_UAMT;
                    dp = 4;
                    width = 16;
                    break;
                case ieCusFldType.date:
                    type = ColumnType.CT_DATE;
                    width = 16;
                    break;
                case ieCusFldType.flag:
                    type = ColumnType.CT_CHECKBOX;
                    width = 16;
                    break;
                case ieCusFldType.num:
                    type = ColumnType.CT_INT;
                    width = 12;
                    break;
                default:
                    // Clearing the name is what makes the check below return null for an unmapped
                    // type.
                    colName = null;
                    break;
            }
            if (colName != null)
            {
                // Width is StringLength times 12: a str field gives 50 and 600, a date or amount
                // field 16 and 192, a num field 12 and 144.
                return new GridColumn() { Title = colName, type = type, StringLength = width, Width = width * 12, dp = dp };
            }
            return null;
        }

        /// <summary>
        /// Converts the stored text of field fldId in CusData into a value typed by the field's
        /// definition: string for str and list, DateTime for date, bool for flag, decimal for
        /// amounts and fractional numbers, and int for num. Returns null when the field has no
        /// stored value, when parsing fails, or when the type has no case.
        /// </summary>
        public static object GetCellDataFromCustomField(GARTEVEX.Core.ObjList.CachedCustomFields CusData, Guid fldId)
        {
            if (CusData.data.ContainsKey(fldId))
            {
                // The type comes from the cached definition, not from the stored text, so the same
                // text is read according to whatever type the definition currently has.
                GARTEVEX.Core.ObjList.CusFldDefInfo info = (GARTEVEX.Core.ObjList.CusFldDefInfo)GARTEVEX.Core.ObjList.OLManager.CusFldDefs.gcGet(fldId);
                switch (info.type)
                {
                    case ieCusFldType.str:
                    case ieCusFldType.list:
                        return CusData.data[fldId];
                    case ieCusFldType.date:
                        return Util.StoreFmtToDate(CusData.data[fldId]);
                    case ieCusFldType.flag:
                        // Only the exact text "Yes", the form IsValid writes for a true flag,
                        // gives true; anything else, including "yes", gives false.
                        return CusData.data[fldId] == "Yes" ? true : false;
                    case ieCusFldType.fract0:
                    case ieCusFldType.fract1:
                    case ieCusFldType.fract2:
                    case ieCusFldType.fract3:
                    case ieCusFldType.fract4:
                        decimal qty;
                        // Decimal.TryParse uses the current culture; text that does not parse
                        // falls out of the switch to the null return instead of throwing.
                        if (Decimal.TryParse(CusData.data[fldId], out qty))
                        {
                            return qty;
                        }
                        break;
                    case ieCusFldType.samt:
                    case ieCusFldType.uamt:
                        decimal amt;
                        if (Decimal.TryParse(CusData.data[fldId], out amt))
                        {
                            return amt;
                        }
                        break;
                    case ieCusFldType.num:
                        int n;
                        if (Int32.TryParse(CusData.data[fldId], out n))
                        {
                            return n;
                        }
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// When there are no extra column definitions, returns cols itself rather than a copy.
        /// Otherwise returns a new list holding the same column objects, followed by one column per
        /// usable LccDef in lcc order. A custom-field entry whose definition is not found, or whose
        /// type has no mapping, adds nothing. LccDef types without a case here, such as the SP
        /// codes, are skipped.
        /// </summary>
        public static List<GridColumn> GetAllCols(List<GridColumn> cols,List<LccDef> lcc)
        {
            if (lcc == null || lcc.Count == 0)
            {
                return cols;
            }
            List<GridColumn> ncols = new List<GridColumn>();
            // The base columns go into a new list so appending the extra columns leaves the
            // caller's cols unchanged.
            foreach (GridColumn ocol in cols)
            {
                ncols.Add(ocol);
            }

            // User Columns.
            foreach (LccDef lcdf in lcc)
            {
                switch (lcdf.type)
                {
                    case LccType.AccCusField:
                    case LccType.BatchCusField:
                    case LccType.ItemCusField:
                        {
                            // Account, batch and item custom fields all resolve through the same
                            // definition cache by lcdf.id.
                            GARTEVEX.Core.ObjList.CusFldDefInfo info = (GARTEVEX.Core.ObjList.CusFldDefInfo)GARTEVEX.Core.ObjList.OLManager.CusFldDefs.gcGet(lcdf.id);
                            if (info != null)
                            {
                                GridColumn gcol = GridColumn.GetColumnDefFromCustomField(info);
                                if (gcol != null)
                                {
                                    ncols.Add(gcol);
                                }
                            }
                            break;
                        }
                    // Built by hand rather than from a field definition, so StringLength stays 0
                    // and Width is fixed at 30.
                    case LccType.prevTaxDate: // show prev date snapshot
                        {
                            GridColumn gcol = new GridColumn();
                            gcol.type = ColumnType.CT_DATE;
                            gcol.Width = 30;
                            gcol.Title = "@Applied on";
                            ncols.Add(gcol);
                            break;
                        }
                    case LccType.prevTaxCalc:
                    case LccType.asonTaxCalc:
                        {
                            GridColumn gcol = new GridColumn();
                            gcol.type = ColumnType.CT_STRING;
                            gcol.Width = 80;
                            // prevTaxCalc gives the title "@Previous Taxes"; asonTaxCalc gives
                            // "@Taxes from " followed by lcdf.date in display format.
                            gcol.Title = "@" + ((lcdf.type == LccType.prevTaxCalc) ? "Previous Taxes" : string.Format("Taxes from {0}", Util.DateToStringDisp(lcdf.date)));
                            ncols.Add(gcol);
                            break;
                        }
                }
            }
            return ncols;
        }

        /// <summary>
        /// Amount, rate, quantity and integer types align right; string, date, time, group and
        /// checkbox types align left, as does any type not listed.
        /// </summary>
        public bool IsRightAlligned()
        {
     
            switch (type)
            {
                case ColumnType.CT_SAMT:
                case ColumnType.CT_UAMT:
                case ColumnType.CT_RATE:
                case ColumnType.CT_SQTY:
                case ColumnType.CT_UQTY:
                case ColumnType.CT_INT:
                case ColumnType.CT_SQTY_NULBL:

                    return true;
                case ColumnType.CT_STRING:
                case ColumnType.CT_DATE:
                case ColumnType.CT_GROUP:
                case ColumnType.CT_DATETIME:
                case ColumnType.CT_TIME:
                case ColumnType.CT_CHECKBOX:
                    return false;                
            }
            return false;
        }
      
    }
    #endregion // UI part.

    /// <summary>
    /// Codes stored in LccDef.type; GetAllCols builds columns for AccCusField, ItemCusField,
    /// BatchCusField, prevTaxCalc, asonTaxCalc and prevTaxDate.
    /// </summary>
    public static class LccType
    {
        public const int AccCusField = 0;
        public const int ItemCusField = 1;
        public const int SPItemCusField = 2;
        public const int SPEntryCusField = 3;
        public const int SPTaxesAcc = 4;
        public const int prevTaxCalc = 5;
        public const int asonTaxCalc = 6;
        public const int prevTaxDate = 7;
        public const int SPTaxesGrp = 8;
        public const int BatchCusField = 9;


        /// <summary>
        /// The three plain custom-field codes share one name. The tax calculation and tax date
        /// codes, like any unlisted value, give "unknown".
        /// </summary>
        public static string GetName(int type)
        {
            switch (type)
            {
                case AccCusField:
                case ItemCusField:
                case BatchCusField:
                    return "Custom Field";
                case SPItemCusField:
                    return "Item Custom Field";
                case SPEntryCusField:
                    return "Item Entry Custom Field";
                case SPTaxesAcc:
                    return "Taxes (Account)";
                case SPTaxesGrp:
                    return "Taxes (Group)";
            }
            return "unknown";
        }
    }

    /// <summary>
    /// One extra column: its kind as an LccType code, the id of the object it refers to, and a date
    /// that asonTaxCalc titles show.
    /// </summary>
    public class LccDef
    {
        public int type;
        public Guid id;
        public DateTime date;

        /// <summary>
        /// Parses "type:guid|type:guid" text as written by objtostr. A piece is dropped silently
        /// when it does not split into exactly two parts, its type is not an integer, or its GUID
        /// does not parse; an empty string therefore gives an empty list. date is not part of the
        /// text, so parsed entries keep the default DateTime.
        /// </summary>
        public static List<LccDef> strtoobj(string str)
        {
            List<LccDef> lstlcc = new List<LccDef>();
            string[] sa = str.Split('|');
            foreach (string ssa in sa)
            {
                string[] sp = ssa.Split(':');
                int it;
                if (sp.Length == 2 && int.TryParse(sp[0], out it))
                {
                    Guid gt;
                    try
                    {
                        // The Guid constructor throws on text it cannot read, and the empty catch
                        // turns that into skipping the entry.
                        gt = new Guid(sp[1]);
                        lstlcc.Add(new LccDef() { type = it, id = gt });
                    }
                    catch
                    {
                    }
                }
            }
            return lstlcc;
        }
        /// <summary>
        /// Joins entries with '|' and no trailing separator; two entries give
        /// "0:&lt;guid&gt;|9:&lt;guid&gt;", with each GUID in the default hyphenated form that
        /// strtoobj reads back. An empty list gives "".
        /// </summary>
        public static string objtostr(List<LccDef> lcc)
        {
            string s = "";
            Boolean first = true;
            foreach (LccDef lccobj in lcc)
            {
                if (first) first = false;
                else s += '|';
                s += lccobj.type + ":" + lccobj.id;
            }
            return s;
        }
    }

    /// <summary>
    /// Custom field type codes; Count is one past the last code and sizes SortOrder.
    /// </summary>
    public static class ieCusFldType
    {
        public const int unknown = 0;
        public const int str = 1;
        public const int date = 2;
        public const int samt = 3;
        public const int uamt = 4;
        public const int list = 5;
        public const int num = 6;
        public const int fract0 = 7;
        public const int fract1 = 8;
        public const int fract2 = 9;
        public const int fract3 = 10;
        public const int fract4 = 11;
        public const int flag = 12;
        public const int Count = 13;

        /// <summary>
        /// Rank of each type, indexed by type code; filled once in the static constructor.
        /// </summary>
        public static int[] SortOrder;


        /// <summary>
        /// Codes not assigned here, such as the fractN and flag codes, keep the array default 0 and
        /// so rank equal with samt.
        /// </summary>
        static ieCusFldType()
        {
            SortOrder = new int[ieCusFldType.Count];
            SortOrder[ieCusFldType.samt] = 0;
            SortOrder[ieCusFldType.uamt] = 1;

            SortOrder[ieCusFldType.date] = 2;
            SortOrder[ieCusFldType.list] = 3;

            SortOrder[ieCusFldType.str] = 4;
            SortOrder[ieCusFldType.num] = 5;
            SortOrder[ieCusFldType.num] = 6;

            SortOrder[ieCusFldType.unknown] = 7;
        }


        /// <summary>
        /// Readable type name, also used as the choice text in GetIQList; unmatched codes give
        /// "unknown".
        /// </summary>
        public static string GetName(int id)
        {
            switch (id)
            {
                case fract0:
                    return "Number (0 digits after decilal point)";
                case fract1:
                    return "Number (1 digits after decilal point)";
                case fract2:
                    return "Number (2 digits after decilal point)";
                case fract3:
                    return "Number (3 digits after decilal point)";
                case fract4:
                    return "Number (4 digits after decilal point)";
                case num:
                    return "Number (Integer)";
                case str:
                    return "String";
                case date:
                    return "Date";
                case flag:
                    return "Flag (Yes/No)";
                case samt:
                    return "Signed Amount (with Dr / Cr)";
                case uamt:
                    return "Unsigned Amount";
                case list:
                    return "List";
            }
            return "unknown";
        }

        /// <summary>
        /// Builds a choice list for codes 1 to Count-1, twelve entries, leaving out unknown (0).
        /// </summary>
        public static QList GetIQList()
        {
            QList ql = new QList();
            for (int i = 1; i < Count; i++)
            {
                // Each entry's id is its type code, so QList.GetId maps a chosen name back to that
                // code.
                ql.Add(ieCusFldType.GetName(i), i);
            }
            return ql;
        }

        /// <summary>
        /// Checks user text istr for field cusFldId of the given type and returns it through ostr
        /// in stored form. Flags become "Yes" or "No", list values take the item's own spelling,
        /// and dates are rewritten in store format. Numbers and amounts are only checked, and ostr
        /// keeps istr unchanged. On failure, err holds a message naming fldName and the result is
        /// false; a type without a case, such as str, always passes.
        /// </summary>
        public static bool IsValid(Guid cusFldId, int type, string istr, string fldName, out String ostr, out String err)
        {
            ostr = istr;
            err = "";
            decimal amt;
            switch (type)
            {
                case ieCusFldType.flag:
                    // Case-insensitive, so "y", "Yes" and "1" all give "Yes", and "n", "NO" and
                    // "0" all give "No".
                    if (istr.ToUpper() == "Y" || istr.ToUpper() == "YES" || istr == "1")
                    {
                        ostr = "Yes";
                    }
                    else if (istr.ToUpper() == "N" || istr.ToUpper() == "NO" || istr == "0")
                    {
                        ostr = "No";
                    }
                    else
                    {
                        err = string.Format(StrTable.GetString("e_bad_cf_flag"), istr, fldName);
                        return false;
                    }
                    break;
                case ieCusFldType.list:
                    GARTEVEX.Core.ObjList.CusFldDefInfo info = (GARTEVEX.Core.ObjList.CusFldDefInfo)GARTEVEX.Core.ObjList.OLManager.CusFldDefs.gcGet(cusFldId);
                    // ostr is blanked first so a failed list match does not hand back the raw
                    // input.
                    ostr = "";
                    foreach (string s in info.lstitems.items)
                    {
                        if (istr.ToUpper() == s.ToUpper())
                        {
                            ostr = s;
                            return true;
                        }
                    }
                    // When nothing matches, the error shows every allowed item, joined through
                    // CSVList.
                    CSVList csvlst = new CSVList();
                    foreach (string s in info.lstitems.items)
                    {
                        csvlst.Add(s);
                    }
                    err = string.Format(StrTable.GetString("e_bad_cf_list"), istr, fldName, csvlst.GetListString());
                    return false;
                case ieCusFldType.num:
                    int i;
                    if (!int.TryParse(istr, out i))
                    {
                        err = string.Format(StrTable.GetString("e_bad_cf_num"), istr, fldName);
                        return false;
                    }
                    break;
                case ieCusFldType.date:
                    DateTime dt;
                    if (!Util.TryParseDate(istr, out dt, System.DateTime.Now))
                    {
                        err = string.Format(StrTable.GetString("e_bad_cf_date"),istr,fldName);
                        return false;
                    }
                    // Rewriting the parsed date keeps stored dates in the store format that
                    // StoreFmtToDate reads back for grid cells.
                    ostr = Util.DateTimeToStoreFmt(dt);
                    break;
                case ieCusFldType.samt:
                case ieCusFldType.uamt:
                    // Signed and unsigned amounts both use the company's currency digit count; an
                    // empty string back from ValidateAmount means the value is accepted.
                    err = Util.ValidateAmount(istr, GARTEVEX.Core.OLHelper.Company.info.currencyDigits, out amt, false);
                    if (err != "")
                    {
                        // The message reads "Invalid '" plus the field name plus "'. " plus
                        // ValidateAmount's own text.
                        err = "Invalid '" + fldName + "'. " + err;
                        return false;
                    }
                    break;
                // Each fractN case passes N as the digit count to ValidateAmount, matching the dp
                // that GetColumnDefFromCustomField gives its column.
                case ieCusFldType.fract0:
                    err = Util.ValidateAmount(istr, 0, out amt, false);
                    if (err != "")
                    {
                        err = "Invalid '" + fldName + "'. " + err;
                        return false;
                    }
                    break;
                case ieCusFldType.fract1:
                    err = Util.ValidateAmount(istr, 1, out amt, false);
                    if (err != "")
                    {
                        err = "Invalid '" + fldName + "'. " + err;
                        return false;
                    }
                    break;
                case ieCusFldType.fract2:
                    err = Util.ValidateAmount(istr, 2, out amt, false);
                    if (err != "")
                    {
                        err = "Invalid '" + fldName + "'. " + err;
                        return false;
                    }
                    break;
                case ieCusFldType.fract3:
                    err = Util.ValidateAmount(istr, 3, out amt, false);
                    if (err != "")
                    {
                        err = "Invalid '" + fldName + "'. " + err;
                        return false;
                    }
                    break;
                case ieCusFldType.fract4:
                    err = Util.ValidateAmount(istr, 4, out amt, false);
                    if (err != "")
                    {
                        err = "Invalid '" + fldName + "'. " + err;
                        return false;
                    }
                    break;
            }
            return true;
        }
    }

    /// <summary>
    /// Context type codes with Count one past the last code.
    /// </summary>
    public static class ieCFCotextType
    {
        public const int unknown = 0;
        public const int group = 1;
        public const int voucher = 2;
        public const int drEntry = 3;
        public const int crEntry = 4;
        public const int igroup = 5;
        public const int ientry = 6;
        public const int address = 7;
        public const int batch = 8;
        public const int Count = 9;

        /// <summary>
        /// True only for group and igroup; every other code, unknown included, gives false.
        /// </summary>
        public static bool IsIndexGuid(int type)
        {
            if (type == ieCFCotextType.group ||
                type == ieCFCotextType.igroup)
                return true;
            return false;
        }

    }

}
