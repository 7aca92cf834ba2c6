/*
 * Turns pasted or stored bank-statement text into voucher candidates. Each tab-separated line
 * becomes an ImpStatEntry. Its cells are read through an ImpStatParams column template to detect
 * the date, amount, deposit or withdrawal side, reference, narration and counter account, with the
 * account coming from AccDetectRuleList text rules. ImpStatList holds the entries for a grid,
 * showing either the raw cells with the used ones in bold or a five-column voucher view, and
 * tallies which entries are ready, ignored or in error. The expected order is: load lines, run
 * Ditect, optionally apply user overrides, then use CanCreateVoucher and CreateVoucher per entry;
 * overrides marked userentered survive later detection passes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Database;
using System.Text.RegularExpressions;

namespace GARTEVEX.Core.OLHelper
{
    /// <summary>
    /// Grid source for the statement lines imported for one bank account; every entry is read with
    /// the same template isp.
    /// </summary>
    public class ImpStatList : IGridData
    {
        /// <summary>
        /// Entries in load order; the row index in this list is also the grid key (see Find and
        /// GetKey).
        /// </summary>
        public List<ImpStatEntry> list;
        /// <summary>
        /// Width of the widest line loaded so far, in cells. It sets how many raw-mode columns the
        /// grid shows and only grows, so rows shorter than it show blank cells.
        /// </summary>
        public int ColCount;
        public ImpStatParams isp;

        /// <summary>
        /// False shows raw cells, true shows the fixed five-column voucher view; it is set only
        /// through SetVouMode.
        /// </summary>
        private bool isVouMode;
        /// <summary>
        /// These tallies are filled by ComputeCounts and keep their last values until it is called
        /// again.
        /// </summary>
        public int nVouCount;
        public int nIgnoreCount;
        public int nErrCount;
        public void SetLlc(List<LccDef> lcc) { }

        public ImpStatList(Guid bankacc)
        {
            list = new List<ImpStatEntry>();

            // The column template is looked up per bank account, so each bank can map its own
            // statement layout.
            isp = OLManager.StatImps.GetTemplate(bankacc);

            ColCount = 0;
        }

        public bool IsEmpty
        {
            get
            {
                return this.list.Count == 0;
            }
        }

        /// <summary>
        /// Appends stored pending lines for the bank account without clearing list first. Each
        /// row's first field is one tab-joined line, trimmed of spaces and line breaks before
        /// splitting. Blank lines give zero cells and are dropped. Returns true only if at least
        /// one entry was added.
        /// </summary>
        public bool ReadPendingEntries(Guid bankacc)
        {
            ImpStatEntry entry;
            bool isDataLoaded = false;

            // The using block disposes the reader even if building an entry throws.
            using (System.Data.Common.DbDataReader dr = DataBase.Reader(HCSQL.GetImpStatPending(bankacc)))
            {
                while (dr.Read())
                {
                    entry = new ImpStatEntry(((string)dr[0]).Trim(' ', '\r', '\n'));
                    if (entry.cols.Count > 0)
                    {
                        isDataLoaded = true;
                        list.Add(entry);
                        // Keeps ColCount at the widest line so far; for example, lines of 4, 6 and
                        // 5 cells leave it at 6.
                        if (entry.cols.Count > this.ColCount)
                        {
                            this.ColCount = entry.cols.Count;
                        }
                    }
                }
            }

            return isDataLoaded;
        }

        public void ClearData()
        {
            list.Clear();
        }
        /// <summary>
        /// Out-of-range indexes are ignored. Later rows move up by one, so their index keys change.
        /// </summary>
        public void DeleteRow(int index)
        {
            if(index>= 0 && index < list.Count)
            {
                list.RemoveAt(index);
            }
        }

        /// <summary>
        /// Adds one entry per non-blank line of pasted text, after any entries already loaded.
        /// Splitting on '\n' and trimming '\r' handles both LF and CRLF text, so "a\tb\r\nc" gives
        /// the entries [a,b] and [c].
        /// </summary>
        public void ReadClipboard(string str)
        {
            string[] refStrArray = str.Split('\n');

            ImpStatEntry line;

            foreach (string st in refStrArray)
            {
                line = new ImpStatEntry(st.Trim(' ', '\r'));

                if (line.cols.Count > 0)
                {
                    this.list.Add(line);

                    if (line.cols.Count > this.ColCount)
                    {
                        this.ColCount = line.cols.Count;
                    }
                }
            }
        }

        public int GetVisibleCount() { return list.Count; }
        public string GetRowError(int row) 
        {
            return null;
        }
        public object[] GetRowErrorArgs(int row)
        {
            return null;
        }
        public string GetRowWarning(int row)
        {
            return null;
        }
        public object[] GetRowWarningArgs(int row)
        {
            return null;
        }

        public List<GridColumn> GetColumns()
        {
            // These five titles line up with cases 0 to 4 in ImpStatEntry.GetVouModeCell and
            // GetVouModeCellAttrib; adding or reordering one means changing those switches too.
            if (isVouMode)
            {
                return new List<GridColumn>
                {
                    new GridColumn{Title="t_date", type=ColumnType.CT_STRING, Width=60},
                    new GridColumn{Title="f_vou_type", type=ColumnType.CT_STRING, Width=60},
                    new GridColumn{Title="t_acc", type=ColumnType.CT_STRING, Width=120},
                    new GridColumn{Title="t_side", type=ColumnType.CT_STRING, Width=60},
                    new GridColumn{Title="t_amt", type=ColumnType.CT_STRING, Width=60},
                };
            }
            else
            {
                List<GridColumn> cols = new List<GridColumn>();
                GridColumn col;
                // One text column per cell position, lettered from 'A': i = 0 gives "A" and i = 2
                // gives "C".
                for (int i = 0; i < this.ColCount; i++)
                {
                    col = new GridColumn();
                    col.type = ColumnType.CT_STRING;
                    col.StringLength = 100;
                    col.Width = 120;
                    col.Title = "@Column " + ((char)('A' + i));
                    cols.Add(col);
                }

                return cols;
            }
        }
        /// <summary>
        /// Rows past the end, and cells beyond the end of a short line, give an empty string
        /// instead of throwing.
        /// </summary>
        public object GetCellData(int row, int col) 
        {
            if (row < this.list.Count)
            {
                if (isVouMode)
                {
                    return list[row].GetVouModeCell(isp, col);
                }
                else if (col < this.list[row].cols.Count)
                {
                    return this.list[row].cols[col];
                }
            }

            return "";
        }
        public object GetFooterData(int row, int col) { return null; }
        /// <summary>
        /// Ignored rows show grey in every column, ahead of any other attribute. In raw mode a cell
        /// is bold when the last detection pass used it; in voucher mode, undetected fields come
        /// back red from the entry.
        /// </summary>
        public int GetCellAttrib(int row, int col) 
        {
            if (row < this.list.Count)
            {
                if (this.list[row].isIgnored)
                {
                    return CellAttrib.ATR_GRYTXT;
                }
                else if (isVouMode)
                {
                    return list[row].GetVouModeCellAttrib(isp, col);
                }
                else if (col < this.list[row].cols.Count)
                {
                    // isbold holds a flag for every cell from construction on, so col < cols.Count
                    // is also a valid index into it.
                    return this.list[row].isbold[col] ? CellAttrib.ATR_BOLD : CellAttrib.ATR_NORMAL;
                }
            }

            return CellAttrib.ATR_NORMAL;
        }
        /// <summary>
        /// Keys are plain row indexes, so a key no longer points to the same row once DeleteRow or
        /// ClearData changes the list.
        /// </summary>
        public int Find(object id) { return (int)id; }
        public object GetKey(int index) { return index; }
        public void Sort(int[] sortCol, bool[] isDescending) { }
        public void Sort(ComboSearchCondition sc,int[] sortCol, bool[] isDescending) { Sort(sortCol, isDescending); }

        /// <summary>
        /// Pick-list for choosing a template column. The first entry, blank with value -1, matches
        /// the -1 that ImpStatParams uses for an unset column; then "Column A" maps to 0, "Column
        /// B" to 1, and so on up to ColCount.
        /// </summary>
        public QList GetColumnQIList()
        {
            QList LCL = new QList();
            LCL.Add("", -1);
            for (int i = 0; i < this.ColCount; i++)
            {
                LCL.Add("Column " + ((char)('A' + i)), i);
            }

            return LCL;
        }
        /// <summary>
        /// Runs detection on every entry with the shared template. Run it again after changing isp
        /// so that statuses and bold marks follow the new mapping.
        /// </summary>
        public void Ditect()
        {
            foreach (ImpStatEntry entry in list)
            {
                entry.Ditect(this.isp);
            }
        }

        public void SetVouMode(bool isVouMode)
        {
            this.isVouMode = isVouMode;
        }

        /// <summary>
        /// Puts each entry into exactly one bucket, checking ignored first, then ready for a
        /// voucher, otherwise error, so the three counts add up to list.Count. For example, 10
        /// lines with 2 ignored and 7 complete give 7 vouchers, 2 ignored and 1 error.
        /// </summary>
        public void ComputeCounts()
        {
            this.nVouCount = 0;
            this.nIgnoreCount = 0;
            this.nErrCount = 0;

            foreach (ImpStatEntry entry in list)
            {
                if (entry.isIgnored)
                {
                    this.nIgnoreCount++;
                }
                else if (entry.CanCreateVoucher())
                {
                    this.nVouCount++;
                }
                else
                {
                    this.nErrCount++;
                }
            }
        }

    }

    /// <summary>
    /// One statement line: its raw cells, the values detected from them, a status per field, and
    /// the voucher built from it.
    /// </summary>
    public class ImpStatEntry
    {
        /// <summary>
        /// Cells are stored trimmed of whitespace, in their tab order; Ditect reads them by the
        /// template's column indexes.
        /// </summary>
        public List<string> cols;   //original data
        /// <summary>
        /// Parallel to cols; an entry is true where the last detection pass used that cell.
        /// </summary>
        public List<bool> isbold;

        //date
        public DateTime valDate;
        /// <summary>
        /// Ditect sets found or notfound; the Set methods set userentered, and Ditect then leaves
        /// those fields untouched.
        /// </summary>
        public DitectionStatus dDate;

        //account
        public Guid valAcc;
        public DitectionStatus dAcc;

        //amt
        public decimal valAmt;

        //side
        public bool valIsWD;
        /// <summary>
        /// Raw side flags; valIsWD takes the resolved side only when exactly one of IsDP and IsWD
        /// is true.
        /// </summary>
        public bool IsDP;
        public bool IsWD;

        //remarks
        public string valRef;
        public string valRem;


        //statuses
        public DitectionStatus dAmt;      //amt
        public DitectionStatus dSide;      //deposit/withdrawal,
        public DitectionStatus dRef;      //ref
        public DitectionStatus dRem;      //narration

        //intermadiate processing
        public List<AccDetectRuleInfo> valAccList;

        //output
        public VoucherInfo vou;
        /// <summary>
        /// Ignored lines are counted apart, shown grey, and make both HasError and CanCreateVoucher
        /// return false.
        /// </summary>
        public bool isIgnored;


        /// <summary>
        /// Fills values and statuses from the cells using the template. Each field marked
        /// userentered is skipped, so manual edits survive a re-run. The side is worked out only
        /// when an amount was found, and amount cells are bolded only when both amount and side
        /// were found.
        /// </summary>
        public void Ditect(ImpStatParams isp)
        {
            bool isDP = false;
            bool isWD = false;

            // Clears every bold mark first and extends isbold to match cols, so marks from an
            // earlier pass or template do not linger.
            ResetBold();

            if (dDate != DitectionStatus.userentered)
            {
                dDate = DitectionStatus.notfound;

                // A date column that is -1 (unset) or past the end of this line counts as missing.
                if (isp.date_col >= 0 && isp.date_col < this.cols.Count)
                {
                    if (!Util.TryParseDate(this.cols[isp.date_col], out valDate, DateTime.Now))
                    {
                        valDate = DataBase.MinDate;
                    }
                    else
                    {
                        this.MarkBold(isp.date_col);
                        dDate = DitectionStatus.found;
                    }
                }
                else
                {
                    valDate = DataBase.MinDate;
                }
            }

            if (dAmt != DitectionStatus.userentered)
            {
                dAmt = DitectionStatus.notfound;

                // Two-column layout: separate deposit and withdrawal amount cells, where zero or
                // an unparsable cell means no amount on that side. A value in both leaves valAmt
                // as the withdrawal amount and, below, leaves the side undetermined.
                if(isp.is_two_col_amt)
                {
                    decimal dp = new decimal(0);
                    decimal wd = new decimal(0);
                    // For example, a deposit cell holding a non-zero amount and a blank withdrawal
                    // cell give isDP true and isWD false, so the side is found as deposit.
                    if (this.CanGetAmount(isp.amt_DP_col, out dp) && dp!=0)
                    {
                        this.valAmt = dp;
                        dAmt = DitectionStatus.found;
                        isDP = true;
                    }

                    if (this.CanGetAmount(isp.amt_WD_col, out wd) && wd != 0)
                    {
                        this.valAmt = wd;
                        dAmt = DitectionStatus.found;
                        isWD = true;
                    }
                }
                else
                {
                    // Single-column layout: the amount comes from amt_col, and the side is found
                    // separately from text in other cells.
                    if (this.CanGetAmount(isp.amt_col, out valAmt))
                    {
                        dAmt = DitectionStatus.found;
                    }
                }
            }


            if (dAmt == DitectionStatus.found && dSide != DitectionStatus.userentered)
            {
                dSide = DitectionStatus.notfound;

                // In two-column mode the side follows from which amount cell held a value; the
                // flags are copied to IsDP and IsWD for the shared check below.
                if (isp.is_two_col_amt)
                {
                    if (isDP || isWD)
                    {
                        if (isDP != isWD)
                        {
                            dSide = DitectionStatus.found;
                        }
                    }
                    this.IsDP = isDP;
                    this.IsWD = isWD;
                }
                else
                {
                    // Single-column mode tests the deposit and withdrawal text rules separately,
                    // each on its own column and string. For example, "contains CR" for deposit
                    // and "contains DR" for withdrawal on a cell reading "DR" give IsDP false and
                    // IsWD true.
                    this.DitectSide(isp.amt_DP_ditect_col, isp.amt_DP_sidetype, isp.amt_DP_ditect_str, out this.IsDP);
                    this.DitectSide(isp.amt_WD_ditect_col, isp.amt_WD_sidetype, isp.amt_WD_ditect_str, out this.IsWD);
                }

                // The side is resolved only when exactly one flag is set; both set or neither set
                // keeps dSide at notfound.
                if (IsDP || IsWD)
                {
                    if (IsDP != IsWD)
                    {
                        dSide = DitectionStatus.found;
                        this.valIsWD = IsWD;
                    }
                }
            }
            if (dAmt == DitectionStatus.found && dSide == DitectionStatus.found)
            {
                if(isp.is_two_col_amt)
                {
                    if(IsDP)
                    {
                        this.MarkBold(isp.amt_DP_col);
                    }
                    if(IsWD)
                    {
                        this.MarkBold(isp.amt_WD_col);
                    }
                }
                else
                {
                    this.MarkBold(isp.amt_col);
                }
            }

            // Reference and remark are optional: an unset column or an empty cell gives blank
            // rather than notfound, so they never count toward errors.
            if (dRef != DitectionStatus.userentered)
            {
                dRef = DitectionStatus.blank;
                if (isp.ref_col >= 0 && isp.ref_col < this.cols.Count)
                {
                    valRef = this.cols[isp.ref_col];
                    if (valRef!="")
                    {
                        dRef = DitectionStatus.found;
                    }
                }
            }

            if (dRem != DitectionStatus.userentered)
            {
                dRem = DitectionStatus.blank;
                if (isp.rem_col >= 0 && isp.rem_col < this.cols.Count)
                {
                    valRem = this.cols[isp.rem_col];
                    if (valRem != "")
                    {
                        dRem = DitectionStatus.found;
                    }
                }
            }

            // The account is found only when exactly one rule matches the detail cell. No match or
            // several matches leave it notfound, and valAccList keeps whatever rules matched.
            if (dAcc != DitectionStatus.userentered)
            {
                dAcc = DitectionStatus.notfound;
                this.valAccList = null;

                if (isp.det_col >= 0 && isp.det_col < this.cols.Count)
                {
                    this.valAccList = isp.adRules.Ditect(this.cols[isp.det_col]);
                }

                if (this.valAccList!=null && this.valAccList.Count == 1)
                {
                    dAcc = DitectionStatus.found;
                    MarkBold(isp.det_col);
                    this.valAcc = this.valAccList[0].acc;
                }
            }
        }

        /// <summary>
        /// Two passes: the first clears the existing flags, and the second appends false flags
        /// until isbold has one per cell.
        /// </summary>
        private void ResetBold()
        {
            int i = 0;
            for (; i < this.isbold.Count; i++)
            {
                this.isbold[i] = false;
            }
            for (; i < this.cols.Count; i++)
            {
                this.isbold.Add(false);
            }
        }
        /// <summary>
        /// Out-of-range columns, such as -1 for unset, are ignored.
        /// </summary>
        private void MarkBold(int col)
        {
            if (col >= 0 && col < this.isbold.Count)
            {
                isbold[col] = true;
            }
        }

        /// <summary>
        /// Sets val when cell col passes the text test: "contain" is a case-insensitive substring
        /// check, and "not contain" is its opposite. An unset column, an empty test string or an
        /// unknown type gives false.
        /// </summary>
        private void DitectSide(int col, int type, string str, out bool val)
        {
            val = false;

            if (col >= 0 && col < this.cols.Count && str != "")
            {
                switch (type)
                {
                    case ImpStatParams.side_type_contain:
                        val = cols[col].ToUpper().Contains(str.ToUpper());
                        break;
                    case ImpStatParams.side_type_not_contain:
                        val = !cols[col].ToUpper().Contains(str.ToUpper());
                        break;
                }
            }
        }

        /// <summary>
        /// Keeps only digits and '.' from the cell before parsing, so "$1,234.50" is reduced to
        /// "1234.50", and a leading minus is dropped, so the amount is never negative and its side
        /// comes from elsewhere. Returns false for an unset column, a cell with no digits, or text
        /// such as "1.2.3" that does not parse.
        /// </summary>
        private bool CanGetAmount(int col, out decimal amt)
        {
            string str = "";
            amt = new decimal(0);
            if (col >= 0 && col < this.cols.Count)
            {
                for (int i = 0; i < cols[col].Length; i++)
                {
                    if ((cols[col][i] >= '0' && cols[col][i] <= '9') || cols[col][i] == '.')
                    {
                        str += cols[col][i];
                    }
                }

            }

            if (decimal.TryParse(str, out amt))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Splits one line on tabs into trimmed cells, each with a false bold flag. A blank line
        /// leaves cols empty, which is how callers skip it. The date starts at DataBase.MinDate and
        /// the reference and remark start as empty strings until detection.
        /// </summary>
        public ImpStatEntry(string line)
        {
            string[] refStrArray = line.Split('\t');

            //date
            this.valDate = DataBase.MinDate;

            //remarks
            this.valRef = "";
            this.valRem = "";

            this.cols = new List<string>();
            this.isbold = new List<bool>();

            if (refStrArray.Length == 0 || line.Trim() == "")
            {
                return;
            }
            
            foreach (string st in refStrArray)
            {
                this.cols.Add(st.Trim());
                this.isbold.Add(false);
            }

            vou = null;
        }

        /// <summary>
        /// Text for one voucher-view column, in the column order of ImpStatList.GetColumns. An
        /// undetected field shows its raw cell so the user can see what failed, or "ERROR" when the
        /// template column is unset or beyond this line.
        /// </summary>
        public string GetVouModeCell(ImpStatParams isp, int col)
        {
            switch (col)
            {
                case 0: //t_date
                    if (this.dDate == DitectionStatus.notfound)
                    {
                        if (isp.date_col >= 0 && isp.date_col < cols.Count)
                        {
                            return cols[isp.date_col];
                        }
                        else
                        {
                            return "ERROR";
                        }
                    }
                    else
                    {
                        return Util.DateToStringDisp(this.valDate);
                    }
                case 1: //f_voctype
                    // The voucher type depends on the account's group, so it is computed only when
                    // both account and side are known.
                    if (this.dAcc == DitectionStatus.notfound || this.dSide == DitectionStatus.notfound || this.valAcc == Guid.Empty)
                    {
                        return "Unknown";
                    }
                    else
                    {
                        return (const_voutype.GetName(GetVoucherType()));
                    }
                case 2: // t_acc
                    if (this.dAcc == DitectionStatus.notfound)
                    {
                        if (isp.det_col >= 0 && isp.det_col < cols.Count)
                        {
                            return cols[isp.det_col];
                        }
                        else
                        {
                            return "ERROR";
                        }
                    }
                    else
                    {
                        return OLManager.Accounts.GetName(valAcc);
                    }
                case 3: // t_side
                    if (this.dSide == DitectionStatus.notfound)
                    {
                        return Gartevex.Core.Common.StrTable.GetString("t_unknown");
                    }
                    else
                    {
                        return valIsWD ? Gartevex.Core.Common.StrTable.GetString("t_withdraw") : Gartevex.Core.Common.StrTable.GetString("t_deposited");
                    }
                case 4: // t_amt
                    if (this.dAmt == DitectionStatus.notfound)
                    {
                        // In two-column mode there is no single raw amount cell to show, so an
                        // undetected amount there shows "ERROR".
                        if (!isp.is_two_col_amt && isp.amt_col >= 0 && isp.amt_col < cols.Count)
                        {
                            return cols[isp.amt_col];
                        }
                        else
                        {
                            return "ERROR";
                        }
                    }
                    else
                    {
                        return valAmt.aAmt();
                    }
            }

            return "";
        }

        /// <summary>
        /// Red marks fields still at notfound; column 1 is derived from the account and side, so it
        /// has no colour of its own.
        /// </summary>
        public int GetVouModeCellAttrib(ImpStatParams isp, int col)
        {
            switch (col)
            {
                case 0: //t_date
                    if (this.dDate == DitectionStatus.notfound)
                    {
                        return CellAttrib.ATR_REDTXT;
                    }
                    break;
                case 2: // t_acc
                    if (this.dAcc == DitectionStatus.notfound)
                    {
                        return CellAttrib.ATR_REDTXT;
                    }
                    break;
                case 3: // t_side
                    if (this.dSide == DitectionStatus.notfound)
                    {
                        return CellAttrib.ATR_REDTXT;
                    }
                    break;
                case 4: // t_amt
                    if (this.dAmt == DitectionStatus.notfound)
                    {
                        return CellAttrib.ATR_REDTXT;
                    }
                    break;
            }

            return CellAttrib.ATR_NORMAL;
        }

        /// <summary>
        /// Each Set method records a manual value and marks it userentered, so later Ditect passes
        /// keep it.
        /// </summary>
        public void SetDate(DateTime val)
        {
            this.valDate = val;
            this.dDate = DitectionStatus.userentered;
        }
        public void SetAccount(Guid acc)
        {
            this.valAcc = acc;
            this.dAcc = DitectionStatus.userentered;
        }
        /// <summary>
        /// Fills the account only when detection left it notfound; detected and user-set accounts
        /// stay as they are.
        /// </summary>
        public void SetAccountIfMissing(Guid acc)
        {
            if (this.dAcc == DitectionStatus.notfound)
            {
                this.valAcc = acc;
                this.dAcc = DitectionStatus.userentered;
            }
        }
        public void SetSide(bool isWd)
        {
            this.valIsWD = isWd;
            this.dSide = DitectionStatus.userentered;
        }
        public void SetAmount(decimal amt)
        {
            this.valAmt = amt;
            this.dAmt = DitectionStatus.userentered;
        }

        /// <summary>
        /// True when a non-ignored line lacks a required field or has an empty account. For
        /// non-ignored lines it is the opposite of CanCreateVoucher, and for ignored lines both
        /// return false. Reference and remark are not checked.
        /// </summary>
        public bool HasError()
        {
            return (this.dDate == DitectionStatus.notfound || this.dAcc == DitectionStatus.notfound || this.valAcc == Guid.Empty || this.dSide == DitectionStatus.notfound || this.dAmt == DitectionStatus.notfound) && !isIgnored;
        }
        public bool CanCreateVoucher()
        {
            return this.dDate != DitectionStatus.notfound && this.dAcc != DitectionStatus.notfound && this.valAcc != Guid.Empty && this.dSide != DitectionStatus.notfound && this.dAmt != DitectionStatus.notfound && !isIgnored;
        }

        /// <summary>
        /// Appends one split with a fresh id to vou, which must already exist; CreateVoucher
        /// creates it before calling this.
        /// </summary>
        private void AddASplit(Guid acc, decimal amt)
        {
            aSplitInfo spl = new aSplitInfo();
            spl.SetDefaults();
            spl.id = Guid.NewGuid();
            spl.acc = acc;
            spl.Amount = amt;

            vou.aSplit.Add(new CashedASplitInfo(spl));
        }
        /// <summary>
        /// Builds a two-split voucher that sums to zero, with the bank account on one side and the
        /// detected account on the other. Each account gets the same sign whatever the type: for a
        /// withdrawal of 100 the bank split is -100 and the other account's is +100, and for a
        /// deposit the signs swap. Journal and payment or receipt differ only in split order. It
        /// expects an entry for which CanCreateVoucher holds, since GetVoucherType looks up valAcc.
        /// </summary>
        public void CreateVoucher(Guid bankacc)
        {
            this.vou = new VoucherInfo(this.GetVoucherType(), Guid.Empty);

            this.vou.hdr.date = valDate;
            this.vou.hdr.remark = valRem;
            this.vou.hdr.refer = valRef;

            if (this.vou.hdr.type == const_voutype.journal) //jv
            {
                this.AddASplit(this.valIsWD ? bankacc : this.valAcc, new decimal(0) - this.valAmt);
                this.AddASplit(this.valIsWD ? this.valAcc : bankacc, this.valAmt);
            }
            else //pyt or rcp
            {
                if (this.valIsWD)
                {
                    this.AddASplit(bankacc, new decimal(0) - this.valAmt);
                    this.AddASplit(this.valAcc, this.valAmt);
                }
                else
                {
                    this.AddASplit(bankacc, this.valAmt);
                    this.AddASplit(this.valAcc, new decimal(0) - this.valAmt);
                }
            }
        }

        /// <summary>
        /// Transfers to or from an account under the bank, bank overdraft or cash groups become a
        /// journal. Any other account gives a payment for a withdrawal and a receipt for a deposit.
        /// </summary>
        private int GetVoucherType()
        {
            if (OLManager.Groups.IsUnder(((AccountInfo)OLManager.Accounts.gcGet(this.valAcc)).parent, GroupList.PDG_BANK) ||
                   OLManager.Groups.IsUnder(((AccountInfo)OLManager.Accounts.gcGet(this.valAcc)).parent, GroupList.PDG_BANKODACC) ||
                   OLManager.Groups.IsUnder(((AccountInfo)OLManager.Accounts.gcGet(this.valAcc)).parent, GroupList.PDG_CASH))
            {
                return const_voutype.journal;
            }
            else if (this.valIsWD)
            {
                return const_voutype.payment;
            }

            return const_voutype.receipt;
        }
        /// <summary>
        /// One cell per line, each followed by CRLF, including the last.
        /// </summary>
        public string GetRawoData()
        {
            string str = "";
            foreach (string st in cols)
            {
                str += st + "\r\n";
            }

            return str;
        }

        public void SetRef(string refr)
        {
            this.valRef = refr;
            this.dRef = DitectionStatus.userentered;
        }
        public void SetRem(string rem)
        {
            this.valRem = rem;
            this.dRem = DitectionStatus.userentered;
        }
        /// <summary>
        /// Rejoins the cells with tabs, the same format the constructor splits, so the stored line
        /// loads back into the same cells.
        /// </summary>
        public string GetLineForPendingEntry()
        {
            string str = "";

            bool isFirst = true;
            foreach (string st in cols)
            {
                if (!isFirst)
                {
                    str += "\t";
                }
                isFirst = false;
                str += st;
            }

            return str;
        }
    }

    /// <summary>
    /// Grid source and container for the text rules that map statement detail to accounts; it is
    /// saved as part of ImpStatParams.
    /// </summary>
    public class AccDetectRuleList : IGridData
    {
        public List<AccDetectRuleInfo> list;

        /// <summary>
        /// Shared by all instances; the three columns line up with the cases in GetCellData.
        /// </summary>
        private static List<GridColumn> cols = new List<GridColumn>
        {
            new GridColumn{Title="f_match_text",   type=ColumnType.CT_STRING, Width=140, StringLength = 60},
            new GridColumn{Title="f_match_type",    type=ColumnType.CT_STRING, Width=140, StringLength = 60},
            new GridColumn{Title="t_acc",    type=ColumnType.CT_STRING, Width=140, StringLength = 60}
        };
        public void SetLlc(List<LccDef> lcc) { }
        public AccDetectRuleList()
        {
            list = new List<AccDetectRuleInfo>();
        }
        public string GetRowError(int row) 
        {
            return null;
        }
        public object[] GetRowErrorArgs(int row)
        {
            return null;
        }
        public string GetRowWarning(int row)
        {
            return null;
        }
        public object[] GetRowWarningArgs(int row)
        {
            return null;
        }
        public int GetVisibleCount(){ return list.Count; }
        public List<GridColumn> GetColumns() { return cols; }
        public object GetCellData(int row, int col) 
        {
            if (row < this.list.Count)
            {
                switch (col)
                {
                    case 0: //matchstr
                        return this.list[row].GetString();
                    case 1: //matchtype
                        // The match type is shown through the string table; an unknown value falls
                        // through to the empty string at the end.
                        switch (this.list[row].GetMatchType())
                        {
                            case AccDetectRuleInfo.ad_match_type_literal:
                                return Gartevex.Core.Common.StrTable.GetString("f_mt_literal");
                            case AccDetectRuleInfo.ad_match_type_and:
                                return Gartevex.Core.Common.StrTable.GetString("f_mt_and");
                            case AccDetectRuleInfo.ad_match_type_or:
                                return Gartevex.Core.Common.StrTable.GetString("f_mt_or");
                            case AccDetectRuleInfo.ad_match_type_regx:
                                return Gartevex.Core.Common.StrTable.GetString("f_mt_regx");
                        }
                        break;
                    case 2: //account
                        return OLManager.Accounts.GetName(this.list[row].acc);
                }
            }

            return "";
        }
        public object GetFooterData(int row, int col) { return null; }
        public int GetCellAttrib(int row, int col) { return CellAttrib.ATR_NORMAL; }
        public int Find(object id) { return (int)id; }
        public object GetKey(int index) { return index; }
        public void Sort(int[] sortCol, bool[] isDescending) { }
        public void Sort(ComboSearchCondition sc,int[] sortCol, bool[] isDescending) { Sort(sortCol, isDescending); }

        //application specifics...
        public List<AccDetectRuleInfo> Ditect(string det)
        {
            // Returns every rule matching the detail text, in list order. ImpStatEntry accepts the
            // result only when there is exactly one, so overlapping rules leave an account
            // undetected.
            List<AccDetectRuleInfo> list = new List<AccDetectRuleInfo>();

            foreach (AccDetectRuleInfo info in this.list)
            {
                if (info.IsMatch(det))
                {
                    list.Add(info);
                }
            }

            return list;
        }

        /// <summary>
        /// Writes an "adRules" block holding one "rule" block per entry, which dser reads back.
        /// </summary>
        public void ser(Serializer sr)
        {
            sr.Begin("adRules");
            foreach (AccDetectRuleInfo info in this.list)
            {
                info.ser(sr);
            }
            sr.End();
        }
        /// <summary>
        /// Reads rule blocks until the end of the enclosing block, ignoring unknown tags. It
        /// consumes that end marker, so the caller's loop continues after the block.
        /// </summary>
        public static AccDetectRuleList dser(DeSerializer dsr)
        {
            AccDetectRuleList list = new AccDetectRuleList();

            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                {
                    break;
                }

                switch (dsr.Tag)
                {
                    case "rule":
                        list.list.Add(AccDetectRuleInfo.dser(dsr));
                        break;
                }
            }

            return list;
        }
    }

    /// <summary>
    /// One matching rule: the pattern text, how to apply it, and the account it points to.
    /// SetString precomputes the cooked fields that IsMatch uses, so a rule must go through
    /// SetString before it is matched.
    /// </summary>
    public class AccDetectRuleInfo
    {
        private string _str;
        public const int ad_match_type_literal = 0;
        public const int ad_match_type_and = 1;
        public const int ad_match_type_or = 2;
        public const int ad_match_type_regx = 3;
        private int _matchType;
        public Guid acc;

        private string cookedStr;
        private string[] cookedWords;
        private Regex cookedRgx;

        public string GetString()
        {
            return this._str;
        }
        public int GetMatchType()
        {
            return this._matchType;
        }

        public AccDetectRuleInfo()
        {
            this._str = "";
            this._matchType = ad_match_type_literal;
            acc = Guid.Empty;
        }

        /// <summary>
        /// Literal, AND and OR compare upper-cased detail text with the upper-cased pattern, so
        /// they ignore case; the regex runs on the text as is, with default options, so it is
        /// case-sensitive. For example, with words "ACME FUEL", "Acme fuel depot" matches both AND
        /// and OR, while "Fuel depot" matches only OR. An unknown type never matches.
        /// </summary>
        public bool IsMatch(string det)
        {
            switch (this._matchType)
            {
                case ad_match_type_literal:
                    return det.ToUpper().Contains(cookedStr);
                // AND needs every word present, in any position; with no words it matches
                // everything.
                case ad_match_type_and:
                    foreach (string word in this.cookedWords)
                    {
                        if (!det.ToUpper().Contains(word))
                        {
                            return false;
                        }
                    }
                    return true;
                // OR needs any one word; with no words it matches nothing.
                case ad_match_type_or:
                    foreach (string word in this.cookedWords)
                    {
                        if (det.ToUpper().Contains(word))
                        {
                            return true;
                        }
                    }

                    return false;
                case ad_match_type_regx:
                    return cookedRgx.IsMatch(det);
            }

            return false;
        }

        public void ser(Serializer sr)
        {
            sr.Begin("rule");
            sr.Add("str", this._str);
            sr.Add("matchType", this._matchType);
            sr.Add("acc", this.acc);
            sr.End();
        }

        /// <summary>
        /// Stores the pattern and type and precomputes what IsMatch needs: upper-case text for
        /// literal, trimmed upper-case words for AND and OR, and a compiled Regex for regex. An
        /// invalid regex makes the Regex constructor throw here rather than at match time.
        /// </summary>
        public void SetString(string str, int matchType)
        {
            this._str = str;
            this._matchType = matchType;

            switch (this._matchType)
            {
                case ad_match_type_literal:
                    this.cookedStr = this._str.ToUpper();
                    break;
                case ad_match_type_and:
                case ad_match_type_or:
                    // Splitting on single spaces leaves empty strings for repeated spaces. The
                    // first pass counts the non-blank words to size the array and the second fills
                    // it, so "acme  fuel" gives ["ACME","FUEL"].
                    string[] words = this._str.Split(' ');
                    int p = 0;
                    for (int i = 0; i < words.Length; i++)
                    {
                        if (words[i].Trim() != "")
                        {
                            p++;
                        }
                    }
                    this.cookedWords = new string[p];
                    p = 0;
                    for (int i = 0; i < words.Length; i++)
                    {
                        if (words[i].Trim() != "")
                        {
                            this.cookedWords[p] = words[i].Trim().ToUpper();
                            p++;
                        }
                    }
                    break;
                case ad_match_type_regx:
                    this.cookedRgx = new Regex(this._str);
                    break;
            }
        }

        /// <summary>
        /// Reads the tags of one rule in any order and builds its cooked pattern only on reaching
        /// the end marker, once both text and type are known.
        /// </summary>
        public static AccDetectRuleInfo dser(DeSerializer dsr)
        {
            AccDetectRuleInfo info = new AccDetectRuleInfo();

            string str = "";
            int matchType = 0;

            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                {
                    info.SetString(str, matchType);
                    break;
                }

                switch (dsr.Tag)
                {
                    case "str":
                        str = dsr.StrVal;
                        break;
                    case "matchType":
                        matchType = dsr.NumVal;
                        break;
                    case "acc":
                        info.acc = dsr.GuidVal;
                        break;
                }
            }

            return info;
        }
    }

    /// <summary>
    /// Column template for one bank's statement layout. Column indexes are zero-based, with -1
    /// meaning unset, and every reader here treats unset or out-of-range columns as missing.
    /// </summary>
    public class ImpStatParams
    {
        public int date_col;
        public int ref_col;
        public int rem_col;
        public int det_col;

        /// <summary>
        /// Chooses between one amount column with side text rules and separate deposit and
        /// withdrawal amount columns.
        /// </summary>
        public bool is_two_col_amt;
        public int amt_col;

        public int amt_DP_col;
        public int amt_WD_col;
        /// <summary>
        /// Side rules for single-column mode: each side checks its own column for containing, or
        /// not containing, its own string.
        /// </summary>
        public int amt_DP_sidetype;
        public int amt_WD_sidetype;

        public int amt_DP_ditect_col;
        public int amt_WD_ditect_col;

        public string amt_DP_ditect_str;
        public string amt_WD_ditect_str;

        public AccDetectRuleList adRules;

        public const int side_type_contain = 0;
        public const int side_type_not_contain = 1;

        /// <summary>
        /// Every column starts unset, the layout starts as single-column, the side tests start as
        /// "contain" with empty strings, and the rule list starts empty.
        /// </summary>
        private void InitDefaults()
        {
            this.date_col = -1;
            this.ref_col = -1;
            this.rem_col = -1;
            this.det_col = -1;

            this.is_two_col_amt = false;
            this.amt_col = -1;

            this.amt_DP_col = -1; 
            this.amt_WD_col = -1; 
            this.amt_DP_sidetype = side_type_contain; 
            this.amt_WD_sidetype = side_type_contain;

            this.amt_DP_ditect_col = -1; 
            this.amt_WD_ditect_col = -1;

            this.amt_DP_ditect_str = ""; 
            this.amt_WD_ditect_str = "";

            this.adRules = new AccDetectRuleList();
        }

        public ImpStatParams()
        {
            this.InitDefaults();
        }

        /// <summary>
        /// Pick-list of the two side test types, with labels from the string table.
        /// </summary>
        public static QList GetAmtSideTypeList()
        {
            QList LCL = new QList();
            LCL.Add(Gartevex.Core.Common.StrTable.GetString("cv_amt_st_contain"), side_type_contain);
            LCL.Add(Gartevex.Core.Common.StrTable.GetString("cv_amt_st_notcontain"), side_type_not_contain);

            return LCL;
        }

        /// <summary>
        /// Writes each field as a tagged value, then the rules block; strtoobj reads the same tag
        /// names.
        /// </summary>
        public string objtostr()
        {
            Serializer sr = new Serializer();
            sr.Add("date_col", this.date_col);
            sr.Add("ref_col", this.ref_col);
            sr.Add("rem_col", this.rem_col);
            sr.Add("det_col", this.det_col);

            sr.Add("is_two_col_amt",this.is_two_col_amt);
            sr.Add("amt_col",this.amt_col);

            sr.Add("amt_DP_col",this.amt_DP_col);
            sr.Add("amt_WD_col",this.amt_WD_col);
            sr.Add("amt_DP_sidetype",this.amt_DP_sidetype);
            sr.Add("amt_WD_sidetype",this.amt_WD_sidetype);

            sr.Add("amt_DP_ditect_col",this.amt_DP_ditect_col);
            sr.Add("amt_WD_ditect_col",this.amt_WD_ditect_col);

            sr.Add("amt_DP_ditect_str",this.amt_DP_ditect_str);
            sr.Add("amt_WD_ditect_str", this.amt_WD_ditect_str);

            this.adRules.ser(sr);

            return sr.GetString();
        }

        /// <summary>
        /// Starts from defaults and overwrites only the tags present, in any order, skipping
        /// unknown ones, so a string missing a tag keeps -1 or the other default for that field.
        /// </summary>
        public static ImpStatParams strtoobj(string str)
        {
            ImpStatParams isp = new ImpStatParams();
            DeSerializer dsr = new DeSerializer(str);
            while (dsr.GetNext())
            {
                if (dsr.IsEnd)
                {
                    break;
                }

                switch (dsr.Tag)
                {
                    case "date_col":
                        isp.date_col = dsr.NumVal;
                        break;
                    case "ref_col":
                        isp.ref_col = dsr.NumVal;
                        break;
                    case "rem_col":
                        isp.rem_col = dsr.NumVal;
                        break;
                    case "det_col":
                        isp.det_col = dsr.NumVal;
                        break;
                    case "is_two_col_amt":
                        isp.is_two_col_amt = dsr.BoolVal;
                        break;
                    case "amt_col":
                        isp.amt_col = dsr.NumVal;
                        break;
                    case "amt_DP_col":
                        isp.amt_DP_col = dsr.NumVal;
                        break;
                    case "amt_WD_col":
                        isp.amt_WD_col = dsr.NumVal;
                        break;
                    case "amt_DP_sidetype":
                        isp.amt_DP_sidetype = dsr.NumVal;
                        break;
                    case "amt_WD_sidetype":
                        isp.amt_WD_sidetype = dsr.NumVal;
                        break;
                    case "amt_DP_ditect_col":
                        isp.amt_DP_ditect_col = dsr.NumVal;
                        break;
                    case "amt_WD_ditect_col":
                        isp.amt_WD_ditect_col = dsr.NumVal;
                        break;
                    case "amt_DP_ditect_str":
                        isp.amt_DP_ditect_str = dsr.StrVal;
                        break;
                    case "amt_WD_ditect_str":
                        isp.amt_WD_ditect_str = dsr.StrVal;
                        break;
                    case "adRules":
                        isp.adRules = AccDetectRuleList.dser(dsr);
                        break;
                }
            }

            return isp;
        }
    }

}
