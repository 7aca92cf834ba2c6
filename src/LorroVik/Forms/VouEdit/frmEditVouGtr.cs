/*
 * Edits a goods transfer voucher as a list of paired splits. In each pair, the even index is the
 * source side and the next index is its mirror, with the same item, unit and entry type and
 * negated quantities and amount. The constructor checks that the voucher's pairs agree on source
 * and destination godowns. FillList repairs broken pairing, then rebuilds the grid from
 * edInfo.visibleSPSplits. The add, edit and delete buttons change splits through edInfo and then
 * call FillList again. ReadData writes the two godown fields into every pair before the base form
 * reads the rest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmEditVouGtr : VouEditForm
    {
        List<GtrEditSplit> gtrEntries;


        /// <summary>
        /// Godowns of the first pair as the constructor reads them: src comes from index 0 and targ
        /// from index 1; both stay Guid.Empty when the check stops early.
        /// </summary>
        Guid src = Guid.Empty, targ = Guid.Empty;
        /// <summary>
        /// Set by the constructor when the split count is odd, any split has an empty godown, or an
        /// even or odd index carries a godown different from the first pair's.
        /// </summary>
        bool hasError = false;

        /// <summary>
        /// Extra grid columns restored from the "lccItems" dialog attribute; FillList adds one
        /// column and one cell per row for each entry.
        /// </summary>
        protected List<LccDef> lcc;

        /// <summary>
        /// The constructor checks godowns. With four splits, indexes 0 and 2 must share src and 1
        /// and 3 must share targ; a mismatch at index 2 sets hasError and stops the loop.
        /// </summary>
        public frmEditVouGtr(VoucherInfo vou, bool CanNextPrev, bool HasPrev, bool HasNext, Guid pasteVouId)
            : base(vou, CanNextPrev, HasPrev, HasNext, pasteVouId)
        {
            InitializeComponent();

            if (lcc == null)
                lcc = new List<LccDef>();

            gtrEntries = new List<GtrEditSplit>();

            src = Guid.Empty; targ = Guid.Empty; hasError = false;
            // An odd count cannot form source and destination pairs, so the godown loop is
            // skipped.
            if ((vou.aSplit.Count % 2) != 0)
            {
                hasError = true;
            }
            else
            {
                for (int i = 0; i < vou.aSplit.Count; i++)
                {
                    if (vou.aSplit[i].aSplit.godown == Guid.Empty)
                    {
                        hasError = true;
                        break;
                    }
                    if ((i % 2) == 0)
                    {
                        if (i == 0)
                        {
                            src = vou.aSplit[i].aSplit.godown;
                        }
                        else if (src != vou.aSplit[i].aSplit.godown)
                        {
                            hasError = true;
                            break;
                        }
                    }
                    else
                    {
                        if (i == 1)
                        {
                            targ = vou.aSplit[i].aSplit.godown;
                        }
                        else if (targ != vou.aSplit[i].aSplit.godown)
                        {
                            hasError = true;
                            break;
                        }
                    }
                }
            }

            hotkeys.Add(Keys.A, false, true, "cmdAddISplit");
            hotkeys.Add(Keys.E, false, true, "cmdEditISplit");
            hotkeys.Add(Keys.D, false, true, "cmdDelISplit");
        }

        /// <summary>
        /// Replaces lcc only when the attribute is present; otherwise the list from the
        /// constructor, possibly empty, is kept.
        /// </summary>
        protected override void SetDlgAttribs(Dictionary<string, string> attribs)
        {
            if (attribs.ContainsKey("lccItems"))
                lcc = LccDef.strtoobj(attribs["lccItems"]);
        }

        /// <summary>
        /// An empty or null list removes the key, so a stale column layout is not saved back.
        /// </summary>
        protected override void GetDlgAttribs(Dictionary<string, string> attribs)
        {
            if ((lcc == null) || (lcc.Count == 0))
            {
                if (attribs.ContainsKey("lccItems"))
                    attribs.Remove("lccItems");
            }
            else attribs["lccItems"]=LccDef.objtostr(lcc);
        }

        /// <summary>
        /// Checks pairs (0,1), (2,3) and so on. The partner must have the same item and unit, and
        /// its enteredQtyAses, Amount and qty must be exact negations. For example, qty -5 with 5
        /// passes, but -5 with 4 fails.
        /// </summary>
        bool IsGTRVouValid()
        {
            if ((vou.aSplit.Count % 2) != 0)
                return false;
            for (int i = 0; i < vou.aSplit.Count; i += 2)
            {
                if ((vou.aSplit[i].aSplit.item != vou.aSplit[i + 1].aSplit.item) ||
                    (vou.aSplit[i].aSplit.enteredQtyAses != (-vou.aSplit[i + 1].aSplit.enteredQtyAses)) ||
                    (vou.aSplit[i].aSplit.unit != vou.aSplit[i + 1].aSplit.unit) ||
                    (vou.aSplit[i].aSplit.Amount != (-vou.aSplit[i + 1].aSplit.Amount)) ||
                    (vou.aSplit[i].aSplit.qty != (-vou.aSplit[i + 1].aSplit.qty)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the list from the splits with negative enteredQtyAses only, each followed by a
        /// fresh mirror from GetNewAlternameEntry. Splits with zero or positive entered quantity
        /// are dropped, so one split of 0 disappears completely.
        /// </summary>
        void RepairGTRVou()
        {
            List<CashedASplitInfo> spSplits = new List<CashedASplitInfo>();
            for (int i = 0; i < vou.aSplit.Count; i++)
            {
                if (vou.aSplit[i].aSplit.enteredQtyAses < 0)
                    spSplits.Add(vou.aSplit[i]);
            }

            vou.aSplit.Clear();
            for (int i = 0; i < spSplits.Count; i++)
            {
                vou.aSplit.Add(spSplits[i]);
                vou.aSplit.Add(GetNewAlternameEntry(spSplits[i]));
            }
        }

        /// <summary>
        /// Builds the grid columns from the split-field option and lcc, then one row per visible
        /// split and a footer. The displayed quantity and amount are negated, so a source split
        /// with Amount -250 shows 250.
        /// </summary>
        void FillList()
        {
            EditGridData table;
            int i, j;
            decimal sum, osum, qtsum;
            

            List<GridColumn> headers = new List<GridColumn>();
            GridColumn temp;
            CachedCustomFields item = new CachedCustomFields();

            // After the repair, the visible list is rebuilt before any row is read, because the
            // split indexes have changed; the message tells the user the voucher was rewritten.
            if (!IsGTRVouValid())
            {
                RepairGTRVou();
                edInfo.BuildASplitVisibleList(true,false);
                MsgBox.Show("i_bad_gtr");
            }

            headers.Add(new GridColumn() { Title = "t_item_acc", Width = 200, type = ColumnType.CT_STRING });
            headers.Add(new GridColumn() { Title = "t_qty", Width = 80, type = ColumnType.CT_UQTY });
            headers.Add(new GridColumn() { Title = "t_unit", Width = 80, type = ColumnType.CT_STRING });
            if (GARTEVEX.Core.Common.Options.splitFields.Get(vou, 0) != const_split_fields_visibality.hide)
            {
                headers.Add(new GridColumn() { Title = "t_rate", Width = 80, type = ColumnType.CT_UAMT });
                headers.Add(new GridColumn() { Title = "t_amt", Width = 80, type = ColumnType.CT_UAMT });
            }

            // Types 2 and 3 become custom-field columns, added only when a column definition is
            // found; types 4 and 8 are amount columns titled with an account or group name.
            foreach (LccDef l in lcc)
            {
                switch (l.type)
                {
                    case 2:
                        temp = GridColumn.GetColumnDefFromCustomField((CusFldDefInfo)OLManager.CusFldDefs.gcGet(l.id));
                        if (temp != null)
                            headers.Add(temp);
                        break;

                    case 3:
                        temp = GridColumn.GetColumnDefFromCustomField((CusFldDefInfo)OLManager.CusFldDefs.gcGet(l.id));
                        if (temp != null)
                            headers.Add(temp);
                        break;

                    case 4:
                        headers.Add(new GridColumn() { Title = "@" + OLManager.Accounts.GetName(l.id), Width = 80, type = ColumnType.CT_UAMT });
                        break;

                    case 8:
                        headers.Add(new GridColumn() { Title = "@" + OLManager.Groups.GetName(l.id), Width = 80, type = ColumnType.CT_UAMT });
                        break;
                }
            }

            #region grid Values
            table = new EditGridData();
            table.Init(headers);

            sum = 0;osum=0; qtsum = 0;
            bool itemLoaded;
            Gartevex.Core.OLHelper.OtherUnits ou;
            List<GARTEVEX.Core.OLHelper.TaxEntry> tx;
            // visibleSPSplits maps each grid row to an index in vou.aSplit; j is that index.
            for (i = 0; i < edInfo.visibleSPSplits.Count; i++)
            {
                itemLoaded = false;
                tx= new List<GARTEVEX.Core.OLHelper.TaxEntry>();
                j = edInfo.visibleSPSplits[i];

                table.BegingRow(i);

                // An item split shows the item name followed by its account in brackets; otherwise
                // only the account name is shown.
                if (vou.aSplit[j].aSplit.item == Guid.Empty)
                    table.AddCell(OLManager.Accounts.GetName(vou.aSplit[j].aSplit.acc));
                else
                    table.AddCell(OLManager.Items.GetName(vou.aSplit[j].aSplit.item) + " (" + OLManager.Accounts.GetName(vou.aSplit[j].aSplit.acc)+")");

                if (vou.aSplit[j].aSplit.item == Guid.Empty)
                {
                    table.AddCell(null);
                    table.AddCell("");
                }
                else
                {
                    // When the item cannot be loaded, its quantity and unit cells are left blank,
                    // as for an account line, so the row keeps its column count.
                    ItemInfo it = (ItemInfo)OLManager.Items.gcGet(vou.aSplit[j].aSplit.item);
                    if(it==null)
                    {
                        table.AddCell(null);
                        table.AddCell("");
                    }
                    else
                    {
                        ou = new Core.OLHelper.OtherUnits(it);
                        table.AddCell(new QtyDecPt(-vou.aSplit[j].aSplit.enteredQtyAses, ou.GetUnitDecPlaces(vou.aSplit[j].aSplit.unit)));
                        table.AddCell(ou.GetUnitName(vou.aSplit[j].aSplit.unit));
                    }
                }

                if (GARTEVEX.Core.Common.Options.splitFields.Get(vou, 0) != const_split_fields_visibality.hide)
                {
                    table.AddCell(vou.aSplit[j].aSplit.rate);
                    table.AddCell(-vou.aSplit[j].aSplit.Amount);
                }
                // osum adds the raw, still negative amounts; the footer shows osum.abs(), so rows
                // of -100 and -150 total 250.
                sum += vou.aSplit[j].aSplit.Amount;
                osum += vou.aSplit[j].aSplit.Amount;
                qtsum += vou.aSplit[j].aSplit.qty;

                foreach (LccDef l in lcc)
                {
                    switch (l.type)
                    {
                        case 2:
                            if (vou.aSplit[j].aSplit.item == Guid.Empty)
                                table.AddCell(null);
                            else
                            {
                                // The item's custom fields are read at most once per row, on the
                                // first type 2 column, and reused for later type 2 columns.
                                if (!itemLoaded)
                                {
                                    itemLoaded = true;
                                    item.Read(vou.aSplit[j].aSplit.item);
                                }
                                if (item.data.ContainsKey(l.id))
                                    table.AddCell(GridColumn.GetCellDataFromCustomField(item, l.id));
                                else
                                    table.AddCell(null);
                            }
                            break;

                        // Type 3 values come from the split's own custom data rather than from the
                        // item.
                        case 3:
                            table.AddCell(vou.aSplit[j].cusData.GetValue(l.id));
                            break;

                        // Account and group columns have no per-row value; their cells stay empty.
                        case 4:
                            table.AddCell(null);
                            break;

                        case 8:
                            table.AddCell(null);
                            break;
                    }
                }

                table.EndRow();
            }

            // The footer cells line up with the headers: a label, blank quantity and unit, then
            // the amount total when rate and amount are shown.
            table.BegingFooter();
            table.AddCell("Total");
            table.AddCell(null);
            table.AddCell(null);
            if (GARTEVEX.Core.Common.Options.splitFields.Get(vou, 0) != const_split_fields_visibality.hide)
            {
                table.AddCell(null);
                table.AddCell(osum.abs());
            }
            // Custom columns follow the fixed columns (five with rate and amount, three without),
            // so lcc entry i is totalled from the grid column just after them.
            int fixedCols = (GARTEVEX.Core.Common.Options.splitFields.Get(vou, 0) != const_split_fields_visibality.hide) ? 5 : 3;
            for (i = 0; i < lcc.Count; i++)
                table.AddCell(table.GetTotal(i + fixedCols));

            table.EndRow();
            #endregion

            iSplitsGrid.Init(table);
        }


        /// <summary>
        /// Builds the destination partner for a source split: a new id, the same item, unit and
        /// entryType, and negated qty, enteredQtyAses and Amount. The godown is left at its default
        /// until ReadData sets it.
        /// </summary>
        CashedASplitInfo GetNewAlternameEntry(CashedASplitInfo entry)
        {
            CashedASplitInfo newEntry = new CashedASplitInfo(new aSplitInfo());
            newEntry.aSplit.SetDefaults();
            newEntry.aSplit.id = Guid.NewGuid();
            newEntry.aSplit.item = entry.aSplit.item;
            newEntry.aSplit.qty = -entry.aSplit.qty;
            newEntry.aSplit.enteredQtyAses = -entry.aSplit.enteredQtyAses;
            newEntry.aSplit.unit = entry.aSplit.unit;
            newEntry.aSplit.Amount = -entry.aSplit.Amount;
            newEntry.aSplit.entryType = entry.aSplit.entryType;

            return newEntry;
        }

        /// <summary>
        /// Opens the split dialog on a fresh entry with entryType 1. On OK, the entry and its
        /// mirror are appended in that order to keep the pairing. Any exception, or a cancelled
        /// dialog, returns false with no change.
        /// </summary>
        bool AddISplit()
        {
            if (isReadOnly)
                return false;

            CashedASplitInfo entry = new CashedASplitInfo(new aSplitInfo());
            entry.aSplit.SetDefaults();
            entry.aSplit.id = Guid.NewGuid();
            entry.aSplit.entryType = 1;
            try
            {
                frmGtrSplit frm = new frmGtrSplit(vou, edInfo.EditedDate, entry, edInfo.visibleSPSplits.Count, true, null, 0, null, cvDef);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    edInfo.AddASplit(entry);
                    edInfo.AddASplit(GetNewAlternameEntry(entry));
                    FillList();
                    IsModified = true;
                    return true;
                }
                else return false;
            }
            catch (Exception)
            {
            }
            return false;
        }

        private void cmdAddISplit_Click(object sender, EventArgs e)
        {
            AddISplit();
        }

        /// <summary>
        /// Copies the edited source split at index onto its partner at index + 1, with the
        /// quantities and amount negated. The caller must pass the even index of a pair.
        /// </summary>
        void UpdateNextEntryAfterEdit(int index)
        {
            CashedASplitInfo newEntry = new CashedASplitInfo(new aSplitInfo());
            newEntry.aSplit.SetDefaults();
            newEntry.aSplit.id = Guid.NewGuid();
            vou.aSplit[index + 1].aSplit.item = vou.aSplit[index].aSplit.item;
            vou.aSplit[index + 1].aSplit.qty = -vou.aSplit[index].aSplit.qty;
            vou.aSplit[index + 1].aSplit.enteredQtyAses = -vou.aSplit[index].aSplit.enteredQtyAses;
            vou.aSplit[index + 1].aSplit.unit = vou.aSplit[index].aSplit.unit;
            vou.aSplit[index + 1].aSplit.Amount = -vou.aSplit[index].aSplit.Amount;
            vou.aSplit[index + 1].aSplit.entryType = vou.aSplit[index].aSplit.entryType;
        }

        /// <summary>
        /// Maps the selected grid row to its split index and keeps the old amount. After OK, both
        /// halves of the pair are flagged as modified, with a flag that tells whether the amount
        /// changed.
        /// </summary>
        private void cmdEditISplit_Click(object sender, EventArgs e)
        {
            if (isReadOnly)
                return;

            frmGtrSplit frm;
            int sel = iSplitsGrid.GetSelectedInt();
            if (sel >= 0)
            {
                sel= edInfo.visibleSPSplits[sel];
                decimal crSplitMod = vou.aSplit[sel].aSplit.Amount;
                frm = new frmGtrSplit(vou, edInfo.EditedDate, vou.aSplit[sel], sel, false,null,0,null,cvDef);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    edInfo.ModifiedASplit(sel,(vou.aSplit[sel].aSplit.Amount != crSplitMod));
                    // The mirror must be updated before index + 1 is flagged, so the flag covers
                    // its new values.
                    UpdateNextEntryAfterEdit(sel);
                    edInfo.ModifiedASplit(sel + 1,(vou.aSplit[sel].aSplit.Amount != crSplitMod));
                    FillList();
                    IsModified = true;
                }
            }
        }

        /// <summary>
        /// The grid row is mapped to a split index, and DeleteGTRSplit receives that index, not the
        /// row number.
        /// </summary>
        private void cmdDelISplit_Click(object sender, EventArgs e)
        {
            int sel = iSplitsGrid.GetSelectedInt();
            if (sel >= 0)
            {
                sel = edInfo.visibleSPSplits[sel];
                edInfo.DeleteGTRSplit(sel);
                FillList();
                IsModified = true;
            }
        }

        /// <summary>
        /// The godown fields are filled from the first pair only when at least two splits exist; a
        /// new voucher leaves them blank.
        /// </summary>
        private void frmEditVouGtr_Load(object sender, EventArgs e)
        {
            if (lcc == null)
                lcc = new List<LccDef>();

            if (vou.aSplit.Count > 1)
            {
                fldGodownSrc.Set(vou.aSplit[0].aSplit.godown);
                fldGodownDest.Set(vou.aSplit[1].aSplit.godown);
            }

            FillList();
        }

        /// <summary>
        /// Refuses a voucher with no visible rows or with equal source and destination godowns; for
        /// example, two blank fields compare equal and are rejected.
        /// </summary>
        public override bool CanAcceptData()
        {
            if (edInfo.visibleSPSplits.Count < 1)
            {
                MsgBox.Show("e_vou_gtr_entry");
                return false;
            }

            if (fldGodownSrc.Get() == fldGodownDest.Get())
            {
                MsgBox.Show("e_gtr_same_sd");
                return false;
            }

            return base.CanAcceptData();
        }

        /// <summary>
        /// The source godown goes to every even index and the destination godown to every odd one,
        /// so one pair of fields controls the whole voucher.
        /// </summary>
        public override void ReadData()
        {
            for (int i = 0; i < vou.aSplit.Count; i += 2)
            {
                vou.aSplit[i].aSplit.godown = fldGodownSrc.Get();
                vou.aSplit[i + 1].aSplit.godown = fldGodownDest.Get();
            }
            base.ReadData();
        }

        /// <summary>
        /// A godown change affects every pair, so each split not marked for deletion is flagged as
        /// modified, with false passed as the second argument.
        /// </summary>
        void GodownChanged()
        {
            for (int i = 0; i < vou.aSplit.Count; i++)
            {
                if (edInfo.aSplitActions[i]!=UserAction.delete)
                    edInfo.ModifiedASplit(i,false);
            }
            IsModified = true;
        }
    }

    /// <summary>
    /// Holds one transfer line's item, unit, quantities and rate as plain public fields, with no
    /// logic.
    /// </summary>
    public class GtrEditSplit
    {
        public Guid item;
        public decimal qty;
        public decimal rate;
        public decimal enteredQtyAses;
        public Guid unit;
        public decimal crqty;
    }
}
