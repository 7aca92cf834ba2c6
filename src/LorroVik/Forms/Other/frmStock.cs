/*
 * Lets the user pick an account from a stock-group list and edit its dated stock balances in a
 * grid. Choosing an account saves the grid of the account shown before, then loads the new one
 * with its opening balance through OLManager.StockBals. Column 1 of each row holds a balance, and
 * bit 1 of its cell attribute marks a value the user entered. RecomputeList carries the last
 * marked value, or the opening balance, down into every unmarked row. The current grid is saved
 * again when the dialog's data is accepted.
 */
using System;
using System.Windows.Forms;
using Gartevex.Core.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Other
{
    public partial class frmStock : Engine.Forms.af
    {
        public frmStock()
        {
            InitializeComponent();
            // Limits the account picker to accounts in a group set that holds only PDG_STOCK.
            fldAcc.sc = new SelectionCriteria(scType.grplist);
            fldAcc.sc.grplist = new GroupSet();
            fldAcc.sc.grplist.Add(GroupList.PDG_STOCK);
        }

        /// <summary>
        /// gdata and opBal belong to the account in curAcc; curAcc is Guid.Empty while no account
        /// is shown, which blocks saving and editing.
        /// </summary>
        EditGridData gdata = null;
        decimal opBal = 0;
        Guid curAcc = Guid.Empty;
        private void frmStock_Load(object sender, EventArgs e)
        {
            fldOpBal.Set(opBal.sAmt());
            // Clearing curAcc first makes the change handler skip its save step, since no grid has
            // been loaded yet.
            curAcc = Guid.Empty;
            fldAcc_aqValueChanged();
        }
        private void fldAcc_aqValueChanged()
        {
            // curAcc still names the previous account here, so its edits are written back before
            // they are replaced.
            if (curAcc != Guid.Empty)
            {
                OLManager.StockBals.SaveListAfterEditing(curAcc, gdata);
            }
            curAcc = fldAcc.Get();
            // With no account chosen, the grid and opening balance are hidden; gdata keeps the old
            // rows, but the empty curAcc stops them from being saved again.
            if (curAcc == Guid.Empty)
            {
                this.editGrid.Visible = false;
                this.fldOpBal.Visible = false;
                return;
            }
            else
            {
                this.editGrid.Visible = true;
                this.fldOpBal.Visible = true;
                gdata = OLManager.StockBals.GetEGListForEditing(curAcc, out opBal);
                fldOpBal.Set(opBal.sAmt());
                editGrid.Init(gdata, null);
            }
        }
        /// <summary>
        /// Example: with opBal 100 and rows unmarked, marked 250, unmarked, the rows end as 100,
        /// 250, 250; only visible rows are walked.
        /// </summary>
        private void RecomputeList()
        {
            decimal l = opBal;
            for (int i = 0; i < gdata.GetVisibleCount(); i++)
            {
                if ((gdata.GetCellAttrib(i, 1) & 1) != 0)
                {
                    l = (decimal)gdata.GetCellData(i, 1);
                }
                else
                {
                    gdata.SetCellData(i, 1, l);
                }
            }
            editGrid.DataChanged(null);
        }
        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_edit":
                    {
                        if (curAcc == Guid.Empty)
                            return;
                        // -1 means no row is selected.
                        int rn = editGrid.GetSelectedInt();
                        if (rn == -1) return;
                        frmStockEdit frmSE = new frmStockEdit((DateTime)gdata.GetCellData(rn, 0), (decimal)gdata.GetCellData(rn, 1));
                        if (frmSE.ShowDialog() != DialogResult.OK) return;
                        // Storing the entered value and setting bit 1 marks the row as fixed, so
                        // RecomputeList carries it to the rows below instead of overwriting it.
                        gdata.SetCellData(rn, 1, frmSE.result);
                        gdata.SetCellAttrib(rn, 1, gdata.GetCellAttrib(rn, 1) | 1);
                        RecomputeList(); break;
                    }
                case "b_del":
                    {
                        if (curAcc == Guid.Empty)
                            return;
                        int rn = editGrid.GetSelectedInt();
                        if (rn == -1) return;
                        // Clearing bit 1 keeps the row but lets RecomputeList overwrite it with
                        // the balance carried from above.
                        gdata.SetCellAttrib(rn, 1, gdata.GetCellAttrib(rn, 1) & ~1);
                        RecomputeList();
                        break;
                    }
            }
        }

        public override void AfterAcceptData()
        {
            if (curAcc != Guid.Empty)
            {
                OLManager.StockBals.SaveListAfterEditing(curAcc, gdata);
            }
        }

        /// <summary>
        /// Double-clicking a row runs the same path as the edit button.
        /// </summary>
        private void editGrid_aqDoubleClick(object id)
        {
            ProcessButton("b_edit");
        }
    }

}
