/*
 * Lets the user pick items, load their combined tax-group history, queue additions and deletions
 * locally, and send them in one apply call. Selecting items fills SelectedItems, Show Details
 * loads calHist, and Add and the row delete toggles change only calHist entries. Apply hands the
 * list to the tax category manager and reloads it. A null calHist means no history is loaded, and
 * UpdateScreen sets what is visible from that. Reselecting items or closing the form asks before
 * pending edits are discarded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Forms.ObjList;

namespace Gartevex.LorroVik.Forms.SpTax
{
    public partial class frmEditTaxCalc : Engine.Forms.af
    {
        /// <summary>
        /// Ids of the items being edited; replaced as a whole on each confirmed selection and
        /// passed to every history row and every new entry.
        /// </summary>
        private List<Guid> SelectedItems = new List<Guid>();
        /// <summary>
        /// Loaded history; null until Show Details runs and null again after a new selection.
        /// </summary>
        private List<GARTEVEX.Core.ObjList.TCEditHistItem> calHist;

        public frmEditTaxCalc()
        {
            InitializeComponent();

            fldStartDate.ReferanceDate = GARTEVEX.Core.OLHelper.UserConfigManager.config.CurDate;
        }
    
        private void frmEditTaxCalc_Load(object sender, EventArgs e)
        {
            UpdateScreen();
        }

        /// <summary>
        /// Rebuilds every row control from calHist, so the index each row holds always matches its
        /// list position after an insert or removal.
        /// </summary>
        private void FillList()
        {
            if (calHist != null)
            {
                panHistory.Controls.Clear();

                DateTime lastDate = GARTEVEX.Core.Database.DataBase.MinDate;
                Guid lastTG = Guid.Empty;
                bool alternate = false;

                for (int t = 0; t < calHist.Count; t++)
                {
                    // Flips the shade flag whenever the date or tax group differs from the
                    // previous row, so rows that share both keep one shade; for example
                    // (D1,G1),(D1,G1),(D2,G1) gives true, true, false.
                    if (calHist[t].startdate != lastDate || calHist[t].tgrpInfo.id != lastTG)
                    {
                        lastDate = calHist[t].startdate;
                        lastTG = calHist[t].tgrpInfo.id;
                        alternate = !alternate;
                    }
                    ucTaxCalcHist item = new ucTaxCalcHist(calHist[t], t, alternate, SelectedItems);
                    item.Deleted += ItemDeleteToggle;
                    panHistory.Controls.Add(item);
                }
                cmdApply.Visible = HasHistChanged();
            }
            else
            {
                cmdApply.Visible = false;
            }

            cmdShowDetails.Visible = SelectedItems.Count > 0;
        }

        private void UpdateScreen()
        {
            // Show Details works only while no history is loaded; the history and add panels
            // appear only once it is.
            cmdShowDetails.Enabled = (calHist == null);

            panHistory.Visible = (calHist != null);
            panAdd.Visible = (calHist != null);


            FillList();
        }

        /// <summary>
        /// Handles a row's delete toggle: a pending delete is undone, a pending add is removed
        /// outright and the list rebuilt because later indices shift, and any other row is marked
        /// for deletion.
        /// </summary>
        private void ItemDeleteToggle(int index)
        {
            if (calHist[index].action == GARTEVEX.Core.ObjList.TCEditHistAction.delete)
            {
                calHist[index].action = GARTEVEX.Core.ObjList.TCEditHistAction.none;
            }
            else
            {
                if (calHist[index].action == GARTEVEX.Core.ObjList.TCEditHistAction.add)
                {
                    calHist.RemoveAt(index);
                    FillList();
                }
                else
                {
                    calHist[index].action = GARTEVEX.Core.ObjList.TCEditHistAction.delete;
                }
            }
            cmdApply.Visible = HasHistChanged();
        }
       
        /// <summary>
        /// True when at least one entry has an action other than none; false when nothing is loaded
        /// or the list is empty.
        /// </summary>
        private bool HasHistChanged()
        {
            if (calHist == null) return false;

            int t = 0;
            for (; t < calHist.Count; t++)
            {
                if (calHist[t].action != GARTEVEX.Core.ObjList.TCEditHistAction.none)
                {
                    break;
                }
            }
            if (t == calHist.Count) return false;

            return true;
        }

        private bool CanClearChanges()
        {
            if (!HasHistChanged()) return true;

            // With pending changes, clearing goes ahead only on a yes answer to the discard
            // prompt.
            if (MsgBox.Show("y_disc_tcalc_chg") == Gartevex.Core.UIProvider.MessageResponce.yes) return true;

            return false;
        }

        /// <summary>
        /// Closing is refused while the user declines to discard pending changes.
        /// </summary>
        protected override bool CanClose()
        {
            return CanClearChanges();
        }

        private void cmdSelectItems_Click(object sender, EventArgs e)
        {
            frmItemGrid f = new frmItemGrid(Engine.Forms.ObjListMode.multi_select, Guid.Empty, GARTEVEX.Core.ObjList.SelectionCriteria.all);

            // CanClearChanges runs first, so the grid dialog is not shown if the user keeps the
            // pending edits.
            if (CanClearChanges() && f.ShowDialog() == DialogResult.OK)
            {
                // A new selection drops any loaded history, so details must be loaded again for
                // the new items.
                calHist = null;
                SelectedItems = f.selectedValues;

                GARTEVEX.Core.Common.CSVList csv = new GARTEVEX.Core.Common.CSVList();

                foreach (Guid g in SelectedItems)
                {
                    csv.Add(GARTEVEX.Core.ObjList.OLManager.Items.GetName(g));
                }
                // The names are joined by CSVList and shown through the "@"-prefixed id, the same
                // prefix the designer gives the empty list.
                SMLItms.aqStrID = "@" + csv.GetListString();
                lblItemCount.Text = SelectedItems.Count + " item(s) selected";

                UpdateScreen();
            }
        }

        private void cmdShowDetails_Click(object sender, EventArgs e)
        {
            if (SelectedItems.Count > 0)
            {
                calHist = GARTEVEX.Core.ObjList.OLManager.TaxCats.GetTCEditHist(SelectedItems);
                UpdateScreen();
            }
        }

        /// <summary>
        /// Queues a new tax group entry for the selected items; reachable only while the add panel
        /// is visible, which needs calHist to be loaded.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            if (fldTaxGrp.FldIsBlank())
            {
                MsgBox.Show("e_no_blank", fldTaxGrp.GetLabelText());
                return;
            }

            if (fldStartDate.FldIsBlank())
            {
                MsgBox.Show("e_no_blank", fldStartDate.GetLabelText());
                return;
            }

            //Check for record already added...
            for (int t=0; t<calHist.Count;t++)
            {
                // Only queued additions are compared, so a repeat of a queued group and date is
                // silently ignored, while a match with an existing history row is still accepted.
                if (calHist[t].action == GARTEVEX.Core.ObjList.TCEditHistAction.add)
                {
                    if ((calHist[t].startdate == fldStartDate.Get()) && (calHist[t].tgrpInfo.id == fldTaxGrp.Get()))
                    {
                        //Already in the list...
                        return;
                    }
                }
            }

            GARTEVEX.Core.ObjList.TCEditHistItem newItem = new GARTEVEX.Core.ObjList.TCEditHistItem();

            newItem.tgrpInfo = (GARTEVEX.Core.ObjList.TaxGroupInfo)GARTEVEX.Core.ObjList.OLManager.TaxGroups.gcGet(fldTaxGrp.Get());
            newItem.startdate = fldStartDate.Get();
            newItem.action = GARTEVEX.Core.ObjList.TCEditHistAction.add;
            newItem.items = SelectedItems;
            newItem.idTaxCat = Guid.Empty;

            calHist.Add(newItem);
            // Orders the list by the history item's own comparison, so the new row lands among the
            // existing ones rather than at the end.
            calHist.Sort();

            FillList();

            fldTaxGrp.Clear();
            fldStartDate.Clear();
        }

        /// <summary>
        /// Sends the queued actions for the selected items, then reloads the history so the screen
        /// reflects the stored result instead of the local edits.
        /// </summary>
        private void cmdApply_Click(object sender, EventArgs e)
        {
            if (SelectedItems.Count > 0)
            {
                GARTEVEX.Core.ObjList.OLManager.TaxCats.ApplyChanges(SelectedItems, calHist);
                calHist = GARTEVEX.Core.ObjList.OLManager.TaxCats.GetTCEditHist(SelectedItems);
                UpdateScreen();
            }
        }             
    }
}
