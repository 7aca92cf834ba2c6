/*
 * Imports inventory items from tab-separated rows pasted from the clipboard. Reading the clipboard
 * fills ImportItemRawData, which the grid shows through IGridData, and loads four column pickers.
 * UpdateScreen copies the chosen columns into the static ImpItemEntry.dp and runs BGFindErrors,
 * which calls CanCreateItem on each row to parse and check it. CanCreateItem and GetColString both
 * read dp, so they depend on UpdateScreen having set it first. Only a pass with zero errors
 * enables creation, and BGCreateItems then stores one item and one opening-quantity record per
 * non-ignored row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;

using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmImpItem : af
    {
        /// <summary>
        /// The data object starts empty, so the UpdateScreen call from the Load handler stops at
        /// the no-data status until the clipboard is read.
        /// </summary>
        public frmImpItem()
        {
            InitializeComponent();
            data = new ImportItemRawData();
        }
        /// <summary>
        /// Single row store for the form's lifetime, handed to both background workers and to
        /// frmImpItemLine for editing a row.
        /// </summary>
        ImportItemRawData data;

        /// <summary>
        /// These counters are static so the static worker can fill them. UpdateScreen reads them
        /// right after its BGProc call, so they describe the latest check pass.
        /// </summary>
        static int errCount;
        static int itemCount;
        static int firstErrorLine;

        /// <summary>
        /// Background worker that receives the AqProgress as sender and the row store as argument.
        /// It relies on the parsed values that the last CanCreateItem pass left on each entry, read
        /// through GetName, GetParent, GetOpbal and GetOpval.
        /// </summary>
        static void BGCreateItems(object sender, DoWorkEventArgs e)
        {
            AqProgress p = (AqProgress)sender;
            ImportItemRawData data = (ImportItemRawData)e.Argument;

            p.BeginStep(data.list.Count);

            GARTEVEX.Core.ObjList.ItemInfo item;
            GARTEVEX.Core.ObjList.ItemOpQtyInfo iobal;

            foreach (ImpItemEntry iie in data.list)
            {
                item = new GARTEVEX.Core.ObjList.ItemInfo();
                if (!iie.isIgnored)
                {
                    item.SetDefaults();
                    item.name = iie.GetName();
                    item.parent = iie.GetParent();
                    // The id must be assigned before the quantity record is built, because
                    // iobal.item links to it.
                    item.id = Guid.NewGuid();

                    iobal = new GARTEVEX.Core.ObjList.ItemOpQtyInfo();
                    iobal.SetDefaults();
                    iobal.item = item.id;
                    iobal.opbal = iie.GetOpbal();
                    iobal.opval = iie.GetOpval();
                    // Every opening quantity goes to the godown found by this fixed name.
                    iobal.godown = GARTEVEX.Core.ObjList.OLManager.Godowns.GetId("Main Godown");

                    GARTEVEX.Core.ObjList.OLManager.ItemOpQtys.gcAdd(iobal);
                    GARTEVEX.Core.ObjList.OLManager.Items.gcAdd(item, item.id);
                }
                // Progress advances for ignored rows as well, so the step count matches the
                // list.Count given to BeginStep.
                p.DoneOneMore();
            }
        }
        /// <summary>
        /// Resets the counters, then validates each non-ignored row. For example, rows ok, ignored,
        /// bad, bad give itemCount 1, errCount 2 and firstErrorLine 2.
        /// </summary>
        static void BGFindErrors(object sender, DoWorkEventArgs e)
        {
            AqProgress p = (AqProgress)sender;
            ImportItemRawData data = (ImportItemRawData)e.Argument;

            p.BeginStep(data.list.Count);

            firstErrorLine = -1;
            errCount = 0;
            itemCount = 0;
            for (int i = 0; i < data.list.Count; i++)
            {
                if (!data.list[i].isIgnored)
                {
                    // Besides the verdict, this stores the parsed values and error texts on the
                    // entry, which the grid and BGCreateItems read later.
                    if (data.list[i].CanCreateItem(i, data.list))
                    {
                        itemCount++;
                    }
                    else
                    {
                        errCount++;
                        if (firstErrorLine == -1)
                            firstErrorLine = i;
                    }
                }
                p.DoneOneMore();
            }
        }

        /// <summary>
        /// Only the create button is handled here. It can only be pressed after a check pass with
        /// zero errors, and the form then closes with OK.
        /// </summary>
        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "t_crea_item":
                    eng.BGProc("Creating Items", new string[] { "Creating Items" }, data, BGCreateItems, false);
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
            }
        }
        /// <summary>
        /// Runs on load, after a clipboard read, on each column-picker change and after a row edit
        /// is confirmed. The create button is disabled first, so every early return leaves it
        /// disabled.
        /// </summary>
        void UpdateScreen()
        {
            DisableButton("t_crea_item");
            if (data.IsEmpty) { pfInfo.aqStrID = "sml_itemimp_nodata"; return; }

            // The pickers list the entries from GetColumnQIList, where the blank entry carries -1,
            // meaning not mapped.
            ImpItemEntry.dp.colName = cmbName.GetInt();
            ImpItemEntry.dp.colParent = cmbParent.GetInt();
            ImpItemEntry.dp.colOpbal = cmbOpBal.GetInt();
            ImpItemEntry.dp.colOpval = cmbOpVal.GetInt();

            bool allSelected = ((ImpItemEntry.dp.colName != -1) &&
                (ImpItemEntry.dp.colParent != -1) &&
                (ImpItemEntry.dp.colOpbal != -1) &&
                (ImpItemEntry.dp.colOpval != -1));

            // True only when all four columns differ from each other; the six comparisons cover
            // every pair. For example, name and parent both set to column A gives false.
            bool repeated = (ImpItemEntry.dp.colName != ImpItemEntry.dp.colParent) &&
                (ImpItemEntry.dp.colName != ImpItemEntry.dp.colOpbal) &&
                (ImpItemEntry.dp.colParent != ImpItemEntry.dp.colOpbal) &&
                (ImpItemEntry.dp.colOpval != ImpItemEntry.dp.colParent) &&
                (ImpItemEntry.dp.colOpval != ImpItemEntry.dp.colOpbal) &&
                (ImpItemEntry.dp.colOpval != ImpItemEntry.dp.colName);

            // This guard also ensures every dp column is non-negative before CanCreateItem indexes
            // cells with them.
            if (!(allSelected && repeated))
                { pfInfo.aqStrID = "sml_itemimp_selcol"; return; }

            eng.BGProc("Ditecting Errors", new string[] { "Ditecting Errors" }, data, BGFindErrors, false);

            if (errCount == 0)
            {
                EnableButton("t_crea_item");
                pfInfo.aqStrID = "@" + string.Format(StrTable.GetString("sml_itemimp_crea"), itemCount);
            }
            else
            {
                pfInfo.aqStrID = "@" + string.Format(StrTable.GetString("sml_itemimp_err"), errCount);
                if (firstErrorLine != -1)
                {
                    // Moves the grid selection to the lowest-index row that failed.
                    listRaw.SetSelectedIndex(firstErrorLine);
                }
            }
            // Refreshes the grid so cell text and attributes show the newly parsed values and
            // errors.
            listRaw.DataChanged(null);
        }

        private void frmImpItem_Load(object sender, EventArgs e)
        {
            UpdateScreen();
        }

        /// <summary>
        /// All four pickers share one column list built from the widest row, then the mapping is
        /// checked again.
        /// </summary>
        private void cmdReadCB_Click(object sender, EventArgs e)
        {
            data.ReadClipboard();
            listRaw.Init(data, null);
            var lc = data.GetColumnQIList();
            cmbName.DataSource = lc;
            cmbName.FillList();
            cmbParent.DataSource = lc;
            cmbParent.FillList();
            cmbOpBal.DataSource = lc;
            cmbOpBal.FillList();
            cmbOpVal.DataSource = lc;
            cmbOpVal.FillList();
            UpdateScreen();
        }

        /// <summary>
        /// Grid keys are row indices (see GetKey), so the id is the list index of the clicked row.
        /// Rows are checked again only if the editor returns OK.
        /// </summary>
        private void listRaw_aqDoubleClick(object id)
        {
            if (id == null) return;
            if (!(id is int)) return;
            int i = (int)id;
            if (i == -1) return;

            frmImpItemLine f = new frmImpItemLine(data, (int)id);
            if (f.ShowDialog() == DialogResult.OK)
            {
                UpdateScreen();
            }
        }
    }

    #region IMPORT ITEM DETECT
    /// <summary>
    /// Column indexes chosen for each field, where -1 means not mapped.
    /// </summary>
    public class itemDetectParam
    {
        public int colName;
        public int colParent;
        public int colOpbal;
        public int colOpval;
        public itemDetectParam()
        {
            colName = -1;
            colParent = -1;
            colOpbal = 1;
            colOpval = 1;
        }
    }
    #endregion

    #region IGRID DATA
    /// <summary>
    /// Grid source for the pasted rows. A row's key is its list index, and ColCount is the cell
    /// count of the widest row.
    /// </summary>
    public class ImportItemRawData : IGridData
    {

        #region constructor
        public ImportItemRawData()
        {
            list = new List<ImpItemEntry>();
            ColCount = 0;
        }
        #endregion

        #region IGridData Implementation
        public bool IsEmpty
        { get { return (list.Count == 0); } }

        /// <summary>
        /// Splits the clipboard text on line feeds and adds one entry per non-blank line. A
        /// whitespace-only line becomes an entry with no cells and is dropped.
        /// </summary>
        internal void ReadClipboard()
        {
            string clip = Clipboard.GetText();
            // Only the '\r' of CRLF line ends is dropped, so a blank first or last cell keeps its
            // column; lines that yield no columns are not added.
            string[] rows = clip.Split('\n');
            ImpItemEntry iie;
            foreach (string row in rows)
            {
                iie = new ImpItemEntry(row.Trim() == "" ? "" : row.TrimEnd('\r'));
                if (iie.cols.Count > 0)
                {
                    list.Add(iie);
                    if (iie.cols.Count > ColCount)
                        ColCount = iie.cols.Count;
                }
            }
        }

        /// <summary>
        /// Builds the picker entries: a blank one with -1, then one per column. For ColCount 3 this
        /// gives "", Column A (0), Column B (1) and Column C (2).
        /// </summary>
        internal QList GetColumnQIList()
        {
            QList q = new QList();
            q.Add("", -1);
            for (int i = 0; i < ColCount; i++)
            {
                q.Add("Column " + (char)('A' + i), i);
            }
            return q;
        }
        public int GetVisibleCount()
        {
            return list.Count;
        }

        /// <summary>
        /// Builds one string grid column per column of the widest row.
        /// </summary>
        public List<GridColumn> GetColumns()
        {
            GridColumn gc;
            List<GridColumn> cols = new List<GridColumn>();

            for (int i = 0; i < ColCount; i++)
            {
                gc = new GridColumn();
                gc.type = ColumnType.CT_STRING;
                gc.StringLength = 100;
                gc.Width = 120;
                gc.Title = "@Column " + (char)('A' + i);
                cols.Add(gc);
            }
            return cols;
        }

        public void SetLlc(List<LccDef> lcc)
        {
        }

        public string GetRowError(int row)
        {
            if (list[row].HasError)
                return "e_badrow";
            else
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

        /// <summary>
        /// Rows shorter than ColCount show an empty string in their missing cells.
        /// </summary>
        public object GetCellData(int row, int col)
        {
            if (row < list.Count && col < list[row].cols.Count)
                return list[row].GetColString(col);
            return "";
        }

        public object GetFooterData(int row, int col)
        {
            return null;
        }

        /// <summary>
        /// The ignored check comes first, so an ignored row gets attribute 2 and never attribute 8.
        /// </summary>
        public int GetCellAttrib(int row, int col)
        {
            if (row < list.Count)
            {
                if (list[row].isIgnored)
                    return 2;
                if (list[row].HasError)
                    return 8;
            }
            return 0;
        }

        /// <summary>
        /// Keys and indices are the same value, since rows are never reordered.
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
        /// Sorting does nothing, so rows stay in clipboard order and the index keys and
        /// firstErrorLine stay valid.
        /// </summary>
        public void Sort(int[] sortCol, bool[] isDescending)
        {
        }

        public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
        {
            Sort(sortCol, isDescending);
        }
        #endregion

        #region internal vars

        public List<ImpItemEntry> list;
        public int ColCount;

        #endregion
    }
    #endregion



    /// <summary>
    /// One pasted row: its trimmed raw cells, manual override values used when isManual is set, the
    /// values parsed by CanCreateItem, and one error text per field.
    /// </summary>
    public class ImpItemEntry
    {
        #region IMPORT ITEM DETECT STATIC
        /// <summary>
        /// Shared by every entry. UpdateScreen writes it, and CanCreateItem and GetColString read
        /// it.
        /// </summary>
        public static itemDetectParam dp;
        static ImpItemEntry()
        {
            dp = new itemDetectParam();
        }
        #endregion
        #region data
        public List<string> cols;
        public bool isIgnored, isManual;
        public string manName;
        public Guid manParent;
        public decimal manOpBal;
        public decimal manOpVal;

        public string name;
        public Guid parent;
        public decimal opbal;
        public decimal opval;

        /// <summary>
        /// An empty string means no error for that field; HasError and CanCreateItem both test for
        /// "".
        /// </summary>
        public string errAcc;
        public string errGrp;
        public string errOpBal;
        public string errOpVal;
        #endregion

        #region properties
        public bool HasError
        {
            get
            {
                return !isIgnored &&
                    ((errAcc != "") ||
                    (errGrp != "") ||
                    (errOpBal != "") ||
                    (errOpVal != ""));
            }
        }

        /// <summary>
        /// Each getter returns the manual value when isManual is set, otherwise the value parsed by
        /// CanCreateItem.
        /// </summary>
        public string GetName()
        {
            if (isManual) return manName ?? "";
            else return name ?? "";
        }
        public Guid GetParent()
        {
            if (isManual) return manParent;
            else return parent;
        }
        public decimal GetOpbal()
        {
            if (isManual) return manOpBal;
            else return opbal;
        }
        public decimal GetOpval()
        {
            if (isManual) return manOpVal;
            else return opval;
        }
        #endregion

        #region constructor
        /// <summary>
        /// Splits on tabs and trims each cell, so "Bolt\tHardware\t10\t500" gives four cells. A
        /// blank line returns with no cells, and ReadClipboard drops such entries.
        /// </summary>
        public ImpItemEntry(string line)
        {
            string[] vals = line.Split('\t');
            errAcc = "";
            errGrp = "";
            errOpBal = "";
            errOpVal = "";
            cols = new List<string>();

            if (vals.Length == 0 || (vals.Length == 1 && vals[0].Trim() == ""))
                return;

            foreach (string val in vals)
                cols.Add(val.Trim());

            isIgnored = false;
            isManual = false;
        }
        #endregion

        #region Methods
        /// <summary>
        /// An index past the last cell yields "", so a short row reads as blank in an unmapped
        /// position.
        /// </summary>
        string GetColumn(int c)
        {
            if (c >= cols.Count) return "";
            if (cols[c] == null) return "";
            return cols[c].Trim();
        }

        /// <summary>
        /// Checks and parses the four fields in order, clearing each field's error first so a new
        /// pass replaces old results. Manual rows skip the parent and amount checks and keep their
        /// man* values.
        /// </summary>
        internal bool CanCreateItem(int index, List<ImpItemEntry> list)
        {
            #region item
            errAcc = "";
            if (isManual)
            {
                if (manName == null)
                    manName = "";
                name = manName;
            }
            else
                name = GetColumn(dp.colName);

            // Comparisons use upper case, so "bolt" and "BOLT" count as duplicates.
            string newName = name.ToUpper();

            //  check its empty or not
            if (newName == "")
            {
                errAcc = "e_ii_no_name";
            }
            else
            {
                //  check with earlier list
                for (int i = 0; i < list.Count; i++)
                {
                    // Every other row is compared, earlier or later and ignored or not, so both
                    // rows of a duplicate pair are flagged.
                    if (i != index)
                    {
                        if (list[i].isManual)
                        {
                            if (!string.IsNullOrEmpty(list[i].manName) && list[i].manName.ToUpper() == newName)
                                errAcc = string.Format(StrTable.GetString("e_ii_dup_name"), name);
                        }
                        else
                        {
                            if (list[i].GetColumn(dp.colName).ToUpper() == newName)
                                errAcc = string.Format(StrTable.GetString("e_ii_dup_name"), name);
                        }
                    }
                }
            }

            //  check with items table
            if (errAcc == "")
            {
                var id = GARTEVEX.Core.ObjList.OLManager.Items.GetIdFromDatabase(newName);
                if (id != Guid.Empty)
                {
                    errAcc = string.Format(StrTable.GetString("e_ii_exsists"), name);
                }
            }
            #endregion

            #region parent
            errGrp = "";
            if (!isManual)
            {
                var pid = GARTEVEX.Core.ObjList.OLManager.IGroups.GetIdFromDatabase(GetColumn(dp.colParent));
                if (pid == Guid.Empty)
                    errGrp = string.Format(StrTable.GetString("e_badarent"), GetColumn(dp.colParent));
                // The looked-up id is stored even when it is Guid.Empty, alongside the error text.
                parent = pid;
            }
            #endregion

            #region opbal
            errOpBal = "";
            if (!isManual)
            {
            var sopbal = GetColumn(dp.colOpbal).ToUpper();
            if (!Util.CanGetAmount(sopbal, out opbal))
            {
                errOpBal = string.Format(StrTable.GetString("e_badopbal"), GetColumn(dp.colOpbal));
            }
            // The amount from CanGetAmount is negated when the text contains CR or a minus sign.
            if (sopbal.Contains("CR") || sopbal.Contains("-"))
                opbal = -opbal;
            }
            #endregion

            #region opval
            errOpVal = "";
            if (!isManual)
            {
            var sopval = GetColumn(dp.colOpval).ToUpper();
            if (!Util.CanGetAmount(sopval, out opval))
            {
                errOpVal = string.Format(StrTable.GetString("e_badopval"), GetColumn(dp.colOpval));
            }
            if (sopval.Contains("CR") || sopval.Contains("-"))
                opval = -opval;
            }
            #endregion

            // True only when all four error texts are empty.
            return (errAcc == "" && errGrp == "" && errOpBal == "" && errOpVal == "");
        }

        /// <summary>
        /// For a mapped column this shows the manual value, or the parsed value when that field has
        /// no error. For example, an opening-balance cell with no error shows opbal.sAmt() instead
        /// of the raw text.
        /// </summary>
        internal string GetColString(int col)
        {
            if (col == dp.colName)
            {
                if (isManual) return manName;
                if (errAcc == "") return name;
            }
            if (col == dp.colParent)
            {
                if (isManual) return GARTEVEX.Core.ObjList.OLManager.IGroups.GetName(manParent);
                if (errGrp == "") return GARTEVEX.Core.ObjList.OLManager.IGroups.GetName(parent);
            }
            if (col == dp.colOpbal)
            {
                if (isManual) return manOpBal.sAmt();
                if (errOpBal == "") return opbal.sAmt();
            }
            if (col == dp.colOpval)
            {
                if (isManual) return manOpVal.sAmt();
                if (errOpVal == "") return opval.sAmt();
            }
            // Unmapped columns, and mapped fields whose check failed, show the raw cell text.
            // GetCellData has already checked that col is within range.
            return cols[col];
        }
        #endregion
    }
}
