/*
 * Turns tab-separated clipboard text into account rows that are shown in an edit grid and checked
 * before the accounts are created. ImportAccRawData reads the clipboard and builds one ImpAccEntry
 * per non-blank line, widening ColCount to the longest row. It then serves those rows to the grid
 * as plain "Column A", "Column B" string columns, with each row's index as its key. Every
 * ImpAccEntry reads name, parent group and opening balance through the one static column mapping
 * in ImpAccEntry.dp. CanCreateAcc fills three error strings, and the grid uses them both to colour
 * rows and to pick between computed and raw text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;

using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public class ImportAccRawData : GARTEVEX.Core.Common.IGridData
    {
        /// <summary>
        /// Rows accumulate across ReadClipboard calls, since nothing here clears the list.
        /// </summary>
        public List<ImpAccEntry> list;
        public int ColCount;

        /// <summary>
        /// Character sum of the last text read, kept per instance; zero means nothing has been read
        /// yet.
        /// </summary>
        private ulong prevcs;

        public ImportAccRawData()
        {
            list = new List<ImpAccEntry>();
            ColCount = 0;
        }

        public bool IsEmpty
        {
            get
            {
                return (list.Count == 0);
            }
        }

        internal void ReadClipboard()
        {
            string txt = Clipboard.GetText();

            if (txt == "")
            {
                return;
            }
            {
                // Checksum is the sum of the character codes, masked to 60 bits so it cannot
                // overflow (for example "AB" gives 65 + 66 = 131).
                ulong cs = 0;
                char c;
                foreach(char cc in txt) 
                {
                    c = cc;
                    cs += c;
                    cs &= 0x0fffffffffffffff;
                }
                // Pasting the same text twice prompts first, and a nonzero result from the prompt
                // abandons the read without adding rows.
                if (prevcs != 0 && cs == prevcs)
                {
                    if (MsgBox.Show("n_impsametext") != 0)
                    {
                        return;
                    }
                }
                prevcs = cs;
            }
            foreach (string str in txt.Split(new char[] { '\n' }))
            {
                // A whitespace-only line is passed as "" and yields no columns, so it is dropped;
                // other lines only lose a trailing '\r' left by "\r\n" line endings.
                ImpAccEntry itm = new ImpAccEntry(str.Trim() == "" ? "" : str.TrimEnd('\r'));
                if (itm.cols.Count > 0)
                {
                    list.Add(itm);
                    if (itm.cols.Count > ColCount)
                    {
                        ColCount = itm.cols.Count;
                    }
                }
            }
        }

        internal QList GetColumnQIList()
        {
            QList ql = new QList();
            // The first choice, with value -1, is blank and stands for no column; each real column
            // follows as "Column A", "Column B" and so on, with its zero-based index.
            ql.Add("", -1);
            for (int i = 0; i < ColCount; i++)
            {
                ql.Add("Column " + (char)('A' + i), i);
            }
            return ql;
        }
        public int GetVisibleCount()
        {
            return list.Count;
        }
        public List<GridColumn> GetColumns()
        {
            List<GridColumn> cols = new List<GridColumn>();
            for (int i = 0; i < ColCount; i++)
            {
                GridColumn col = new GridColumn();
                col.type = ColumnType.CT_STRING;
                col.StringLength = 100;
                col.Width = 120;
                col.Title = "@Column " + (char)('A' + i);
                cols.Add(col);
            }
            return cols;
        }
        public void SetLlc(List<GARTEVEX.Core.Common.LccDef> lcc)
        {
        }
        public string GetRowError(int row)
        {
            if (list[row].HasError)
            {
                return "e_badrow";
            }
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
        public object[]  GetRowWarningArgs(int row)
        {
            return null;
        }
        public object GetCellData(int row, int col)
        {
            // Short rows return "" for columns past their end, so ragged pasted lines still fill
            // every grid column.
            if (row < list.Count && col < list[row].cols.Count)
            {
                return list[row].GetColString(col);
            }
            return "";
        }
        public object GetFooterData(int row, int col)
        {
            return null;
        }
        public int GetCellAttrib(int row, int col)
        {
            if (row < list.Count)
            {
                // An ignored row is shown disabled; HasError is already false for ignored rows, so
                // they never show as errors.
                if (list[row].isIgnored)
                {
                    return Gartevex.LorroVik.Engine.Controls.acEditGrid.EGCellAttributes.DISABLED;
                }
                if (list[row].HasError)
                {
                    return Gartevex.LorroVik.Engine.Controls.acEditGrid.EGCellAttributes.ERROR;
                }
            }
            return 0;
        }
        /// <summary>
        /// A key is simply the row index, so Find casts it straight back.
        /// </summary>
        public int Find(object id)
        {
            return (int)id;
        }
        public object GetKey(int index)
        {
            return index;
        }

        /// <summary>
        /// Leaves the rows in read order, which keeps each index key and the index passed to
        /// CanCreateAcc pointing at the same row.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending)
        {
        }
        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            Sort(sortCol, isDescending);
        }
    }

    public class ImpAccEntry
    {
        /// <summary>
        /// One mapping of column indexes and the blank-as-zero option, shared by every entry.
        /// </summary>
        public static accDetectParam dp = new accDetectParam();
        public List<string> cols;
        public bool isIgnored;
        //manual info
        public bool isManual;
        public string manName;
        public Guid manParent;
        public decimal manAmt;
        //detected info
        public string name;
        public Guid parent;
        public decimal amt;
        //error info
        public string errAcc;
        public string errGrp;
        public string errOpBal;

        /// <summary>
        /// Any non-empty error string marks the row, unless the row is ignored.
        /// </summary>
        public bool HasError
        {
            get
            {
                return !isIgnored && (errAcc != "" || errGrp != "" || errOpBal != "");
            }
        }

        public string GetName()
        {
            if (isManual)
            {
                return manName ?? "";
            }
            return name ?? "";
        }
        public Guid GetParent()
        {
            if (isManual)
            {
                return manParent;
            }
            return parent;
        }
        public decimal GetOpbal()
        {
            if (isManual)
            {
                return manAmt;
            }
            return amt;
        }

        /// <summary>
        /// Splits on tabs and trims each cell; an empty or blank line leaves cols empty, and
        /// ReadClipboard uses that to drop the row.
        /// </summary>
        public ImpAccEntry(string line)
        {
            string[] arr = line.Split(new char[]{'\t'});
            // Error strings start as "" rather than null because HasError and CanCreateAcc compare
            // them against "".
            errAcc = "";
            errGrp = "";
            errOpBal = "";
            cols = new List<string>();
            if (arr.Length == 0 || (arr.Length == 1 && arr[0].Trim() == ""))
            {
                return;
            }
            foreach (string str in arr)
            {
                cols.Add(str.Trim());
            }
            isIgnored = false;
            isManual = false;
        }

        /// <summary>
        /// Returns "" for a column past the end of a short row, so a missing cell reads as blank.
        /// </summary>
        private string GetColumn(int c)
        {
            if (c >= cols.Count)
            {
                return "";
            }
            if (cols[c] == null)
            {
                return "";
            }

            return cols[c].Trim();
        }

        //index - index in import list
        //list - import list
        internal bool CanCreateAcc(int index, List<ImpAccEntry> list)
        {
            errAcc = "";
            //create acc
            if (isManual)
            {
                if (manName == null)
                {
                    manName = ""; //for direct access
                }
                name = manName;
            }
            else
            {
                name = GetColumn(dp.colName);
            }

            int r;
            Guid tmp;
            // Names are compared in upper case, so "Cash" and "CASH" count as duplicates.
            string xname = name.ToUpper();
            if (xname == "")
            {
                errAcc = "e_ai_no_name";
            }
            else
            {
                // Compares against every other row, using manName for manual rows and the raw name
                // column for the rest; a later match overwrites an earlier message.
                for (r = 0; r < list.Count; r++)
                {
                    if (r != index)
                    {
                        if (list[r].isManual)
                        {
                            if (!string.IsNullOrEmpty(list[r].manName)
                                && list[r].manName.ToUpper() == xname)
                            {
                                errAcc = string.Format(StrTable.GetString("e_ai_dup_name"), name);
                            }
                        }
                        else
                        {
                            if (list[r].GetColumn(dp.colName).ToUpper() == xname)
                            {
                                errAcc = string.Format(StrTable.GetString("e_ai_dup_name"), name);
                            }
                        }
                    }
                }
            }
            if (errAcc == "")
            {
                // The database is queried only when the name is non-empty and unique within the
                // import.
                tmp = OLManager.Accounts.GetIdFromDatabase(xname);
                if (tmp != Guid.Empty)
                {
                    errAcc = string.Format(StrTable.GetString("e_ai_exsists"), name);
                }
            }

            errGrp = "";
            // Manual rows skip the group and balance checks, because those values come from the
            // line dialog instead of the columns.
            if (!isManual)
            {
                tmp = OLManager.Groups.GetIdFromDatabase(GetColumn(dp.colParent));
                if (tmp == Guid.Empty)
                {
                    errGrp = string.Format(StrTable.GetString("e_badarent"), GetColumn(dp.colParent));
                }
                // On a failed lookup parent holds Guid.Empty.
                parent = tmp;
            }

            errOpBal = "";
            if (!isManual)
            {
                string oa = GetColumn(dp.colOpbal).ToUpper();
                if (dp.isBlankZero && oa == "")
                {
                    amt = 0;
                }
                else
                {
                    if (!(Util.CanGetAmount(oa, out amt)))
                    {
                        errOpBal = string.Format(StrTable.GetString("e_badopbal"), GetColumn(dp.colOpbal));
                    }
    //Done manually cr+ opbal if cr OR -
                    if (oa.Contains("CR") || oa.Contains("-"))
                    {
                        amt = 0 - amt;
                    }
                }
            }

            return (errAcc == "" && errGrp == "" && errOpBal == "");
        }
        /// <summary>
        /// Shows the computed value for a mapped column when that part has no error, and otherwise
        /// the raw cell text, so a bad cell shows exactly what was pasted.
        /// </summary>
        internal string GetColString(int col)
        {
            if (col == dp.colName)
            {
                if (isManual)
                {
                    return manName;
                }
                if (errAcc == "")
                {
                    return name;
                }
            }
            if (col == dp.colParent)
            {
                if (isManual)
                {
                    return OLManager.Groups.GetName(manParent);
                }
                if (errGrp == "")
                {
                    return OLManager.Groups.GetName(parent);
                }
            }
            if (col == dp.colOpbal)
            {
                if (isManual)
                {
                    // Manual rows always show their entered values, whatever the error state.
                    return manAmt.sAmt();
                }
                if (errOpBal == "")
                {
                    return amt.sAmt();
                }
            }
            // Callers must keep col below cols.Count; GetCellData checks this before calling.
            return cols[col];
        }
    }
}
