/*
 * Edits a production voucher as a grid of splits, each with an item, a quantity and a godown,
 * where a negative quantity is shown as consumed and a positive one as produced. A voucher that
 * starts with no splits and is not being pasted can be pre-filled from the entries of a record
 * picked from OLManager.ProdProcs. The Add, Edit and Delete buttons (Edit is also reached by
 * double-click) change splits through edInfo, then FillList rebuilds the grid from
 * edInfo.visibleaSplits and IsModified is set. Changing one quantity can rescale every other split
 * by the same ratio once the user confirms. CanAcceptData requires at least one produced and one
 * consumed visible split before it calls the base check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Forms.Accept;
using Gartevex.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    /// <summary>
    /// Voucher edit form for Production
    /// </summary>
    public partial class frmEditVouProd : VouEditForm
    {
        /// <summary>
        /// Shared by all instances; FillList adds exactly four cells per row in this order, so a
        /// new column needs a matching AddCell call.
        /// </summary>
        private static List<GridColumn> cols = new List<GridColumn>
        {
            new GridColumn {Title = "@", type = ColumnType.CT_STRING, Width = 30 },
            new GridColumn {Title = "t_item", type = ColumnType.CT_STRING, Width = 130 },
            new GridColumn {Title = "t_qntty", type = ColumnType.CT_UQTY, Width = 80 },
            new GridColumn {Title = "t_godown", type = ColumnType.CT_STRING, Width = 30 }
        };
        /// <summary>
        /// Constuctor
        /// </summary>
        /// <param name="vou">Voucher object</param>
        /// <param name="CanNextPrev">True if voucher has next and previous within the filter range</param>
        /// <param name="HasPrev">True if voucher has previous within the filter range</param>
        /// <param name="HasNext">True if voucher has next within the filter range</param>
        /// <param name="pasteVouId">Guid of voucher object </param>
        public frmEditVouProd(VoucherInfo vou, bool CanNextPrev, bool HasPrev, bool HasNext, Guid pasteVouId)
            : base(vou, CanNextPrev, HasPrev, HasNext, pasteVouId)
        {
            InitializeComponent();

            // Pre-filling runs only for an empty voucher with no paste source, so existing or
            // pasted splits are never overwritten.
            if (vou.aSplit.Count == 0 && pasteVouId == Guid.Empty)
            {
                OLManager.ProdProcs.EnableAll(true);
                if (OLManager.ProdProcs.GetVisibleCount() != 0)
                {
                    frmAcceptObj frm = new frmAcceptObj(OLManager.ProdProcs, SelectionCriteria.all, Guid.Empty);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        CashedASplitInfo cachedASplit;

                        // Each entry of the picked record becomes a new split with a fresh id,
                        // entryType 1, and the entry's item, qty and godown, so the sign of each
                        // quantity carries over unchanged.
                        ProdProcInfo ProdProc = (ProdProcInfo)OLManager.ProdProcs.gcGet(frm.result_id);
                        foreach (ProdProcEntryInfo entry in ProdProc.entries)
                        {
                            cachedASplit = new CashedASplitInfo(new aSplitInfo());
                            cachedASplit.aSplit.SetDefaults();
                            cachedASplit.aSplit.id = Guid.NewGuid();
                            cachedASplit.aSplit.entryType = 1;

                            cachedASplit.aSplit.item = entry.item;
                            cachedASplit.aSplit.qty = entry.qty;
                            cachedASplit.aSplit.godown = entry.godown;

                            edInfo.AddASplit(cachedASplit);
                        }
                    }
                }
            }

            hotkeys.Add(Keys.A, false, true, "cmdAdd");
            hotkeys.Add(Keys.E, false, true, "cmdEdit");
            hotkeys.Add(Keys.D, false, true, "cmdDel");
        }

        /// <summary>
        /// Rearrange the controls when parent form resized
        /// To be called always
        /// </summary>
        public override void RearrangeControls()
        {
            base.RearrangeControls();

            // lstEntries is placed against panListButtons, so the button panel has to be
            // positioned first.
            UITools.PlaceControl(panListButtons, null, panDetails, panDetails, panDetails, 0);
            UITools.PlaceControl(lstEntries, panDetails, panDetails, panListButtons, panDetails, 0);
        }

        private void FillList()
        {
            EditGridData data = new EditGridData();
            data.Init(cols);
            // Grid row i shows split visibleaSplits[i], and that split index j is used as the row
            // id.
            for (int i = 0; i < edInfo.visibleaSplits.Count; i++)
            {
                int j = edInfo.visibleaSplits[i];
                data.BegingRow(j);
                // The sign picks the label: a qty of -5 shows "Consumed" with 5 in the next cell,
                // and a qty of zero counts as "Produced".
                data.AddCell(vou.aSplit[j].aSplit.qty < 0 ? "Consumed" : "Produced");
                data.AddCell(OLManager.Items.GetName(vou.aSplit[j].aSplit.item));
                Gartevex.Core.OLHelper.OtherUnits unitInfo = new Gartevex.Core.OLHelper.OtherUnits(vou.aSplit[j].aSplit.item);
                data.AddCell(new QtyDecPt(vou.aSplit[j].aSplit.qty < 0 ? -vou.aSplit[j].aSplit.qty : vou.aSplit[j].aSplit.qty, unitInfo.GetUnitDecPlaces(Guid.Empty)));
                data.AddCell(OLManager.Godowns.GetName(vou.aSplit[j].aSplit.godown));
                data.EndRow();
            }
            lstEntries.Init(data, null);
        }


        private void frmEditVouProd_Load(object sender, EventArgs e)
        {
            FillList();
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            CashedASplitInfo cachedASplit = new CashedASplitInfo(new aSplitInfo());
            cachedASplit.aSplit.SetDefaults();
            cachedASplit.aSplit.id = Guid.NewGuid();
            cachedASplit.aSplit.entryType = 1;
            frmProdSplit frm = new frmProdSplit(vou, cachedASplit, edInfo, -1);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                edInfo.AddASplit(cachedASplit);
                IsModified = true;
                FillList();
            }
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            // Double-click also comes here, so read-only vouchers reject both paths.
            if (isReadOnly)
                return;

            // This is a row position, not a split index, and a negative value means no row is
            // selected.
            int i = lstEntries.GetSelectedInt();
            if (i >= 0)
            {
                i = edInfo.visibleaSplits[i];
                // frmProdSplit edits this split in place, so the old quantity is captured first to
                // derive the ratio and to allow a revert.
                decimal oldQty = vou.aSplit[i].aSplit.qty;
                frmProdSplit frm = new frmProdSplit(vou, vou.aSplit[i], edInfo, i);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    edInfo.ModifiedASplit(i, false);
                    decimal newQty;
                    // Example: old 10 and new 15 give a ratio of 1.5, so another split of -20
                    // would become -30. An old quantity of 0 gives a ratio of 1, which skips
                    // rescaling.
                    decimal ratio = oldQty != 0 ? vou.aSplit[i].aSplit.qty / oldQty : 1;
                    // The prompt appears only when the quantity changed and other splits exist,
                    // and a MsgBox result of 0 is taken as agreement.
                    if (ratio != 1 && vou.aSplit.Count > 1 && (int)MsgBox.Show("y_prod_auto_recomp") == 0)
                    {
                        CSVList errors = new CSVList();
                        // This first pass only checks values and changes nothing. Each scaled
                        // quantity is rounded to 4 places, and its decimal count is compared with
                        // the item's puDigits. For example, 3 × 1.5 = 4.5 needs one digit and
                        // fails when puDigits is 0.
                        for (int j = 0; j < vou.aSplit.Count; j++)
                        {
                            if (j == i) continue;
                            newQty = vou.aSplit[j].aSplit.qty * ratio;
                            int newQtyDigits = Util.GetEnteredDP(newQty.aQty(4));
                            ItemInfo iInfo = OLManager.Items.gcGet(vou.aSplit[j].aSplit.item) as ItemInfo;
                            if (iInfo != null && iInfo.puDigits < newQtyDigits)
                                errors.Add(iInfo.name + " (" + newQty.aQty() + ")");
                        }
                        if (errors.Count == 0)
                        {
                            // This runs only if every split passed, so splits are rescaled all
                            // together or not at all.
                            for (int j = 0; j < vou.aSplit.Count; j++)
                            {
                                if (j == i) continue;
                                vou.aSplit[j].aSplit.qty *= ratio;
                                edInfo.ModifiedASplit(j, false);
                            }
                        }
                        else
                        {
                            // On failure, only the edited split goes back to its old quantity. The
                            // grid is still refreshed and IsModified is still set below.
                            vou.aSplit[i].aSplit.qty = oldQty;
                            MsgBox.Show("e_no_prod_recomp", errors.GetListString());
                        }
                    }
                    FillList();
                    IsModified = true;
                }
            }
        }

        private void cmdDel_Click(object sender, EventArgs e)
        {
            if (isReadOnly)
                return;

            int i = lstEntries.GetSelectedInt();
            if (i >= 0)
            {
                // The row position is mapped to the split index before deletion, and the grid is
                // rebuilt right after, so positions never go stale.
                i = edInfo.visibleaSplits[i];
                edInfo.DeleteASplit(i);
                FillList();
                IsModified = true;
            }
        }

        /// <summary>
        /// Checks all data entered are valid and complete
        /// </summary>
        public override bool CanAcceptData()
        {
            // This searches for any visible produced split with qty > 0. Zero quantities satisfy
            // neither this check nor the consumed check.
            int i = 0;
            for (; i < edInfo.visibleaSplits.Count; i++)
            {
                if (vou.aSplit[edInfo.visibleaSplits[i]].aSplit.qty > 0)
                    break;
            }
            if (i >= edInfo.visibleaSplits.Count)
            {
                MsgBox.Show("e_vou_prod_no_dr");
                return false;
            }

            i = 0;
            for (; i < edInfo.visibleaSplits.Count; i++)
            {
                if (vou.aSplit[edInfo.visibleaSplits[i]].aSplit.qty < 0)
                    break;
            }
            if (i >= edInfo.visibleaSplits.Count)
            {
                MsgBox.Show("e_vou_prod_no_cr");
                return false;
            }

            // The base validation runs only after both sign checks pass.
            return base.CanAcceptData();
        }

        private void lstEntries_aqDoubleClick(object id)
        {
            cmdEdit_Click(null, null);
        }
    }
}
