/*
 * Splits one account line's amount across cost centers in a grid. The constructor records the sign
 * and absolute total; GetGridData rebuilds the rows from split.cSplit.cSplit, summing the
 * allocated amount and collecting used cost center ids; UpdateScreen shows that result, hides used
 * centers from the picker, reports the remainder and disables OK when over-allocated. Adds and
 * deletes change the split list in place and then call UpdateScreen. UpdateMode keeps the amount
 * and percent inputs in step according to the user's saved entry mode.
 */
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmCsSplit : af
    {
        /// <summary>
        /// Its cSplit.cSplit list is edited directly by add and delete.
        /// </summary>
        private CashedASplitInfo split;
        private bool isCredit;//Original split was -ve
        /// <summary>
        /// Sum of the entries already allocated, with sign flipped for credits so it compares with
        /// amtTotal.
        /// </summary>
        private decimal amtAdjusted;
        private decimal amtTotal;

        /// <summary>
        /// Cost center ids already in the grid, rebuilt by each GetGridData call.
        /// </summary>
        private HashSet<Guid> usedIds;

        /// <summary>
        /// Working amount and percent of the entry being typed, shared across UpdateMode calls.
        /// </summary>
        decimal amount;
        decimal percent;

        public frmCsSplit(CashedASplitInfo split) 
        {
            this.split = split;
            this.InitializeComponent();
            

            isCredit = split.aSplit.Amount < 0;
            // Held positive so comparisons and percentages work the same for debits and credits;
            // for example -200 gives isCredit true and amtTotal 200.
            amtTotal = isCredit? -split.aSplit.Amount : split.aSplit.Amount;
        }

        public EditGridData GetGridData()
        {
            EditGridData grid = new EditGridData();
            grid.Init(new List<GridColumn>() { 
                new GridColumn() {Title="t_ccent", type = ColumnType.CT_STRING, Width=150}, 
                new GridColumn() {Title="l_percent", Width=100, type = ColumnType.CT_UAMT}, 
                new GridColumn() {Title="t_amt", Width=100, type = ColumnType.CT_UAMT},
            });
            amtAdjusted = 0;
            OLManager.csDefs.EnableAll(false);
            usedIds = new HashSet<Guid>();

            // Row i matches list index i, which lets delete use the selected row index directly.
            for (int i = 0; i < split.cSplit.cSplit.Count; i++)
            {
                decimal amt = split.cSplit.cSplit[i].Amount < 0 ? -split.cSplit.cSplit[i].Amount : split.cSplit.cSplit[i].Amount;
                grid.BegingRow(i);
                grid.AddCell(OLManager.csDefs.GetName(split.cSplit.cSplit[i].csId));
                // Example: entry -50 on total 200 shows 25 percent and amount 50; a zero total
                // shows 0 to avoid dividing by zero.
                grid.AddCell(amtTotal == 0 ? 0 : amt * 100/amtTotal);
                grid.AddCell(amt);

                usedIds.Add(split.cSplit.cSplit[i].csId);
                // Uses the entry's sign relative to the original, so an entry of opposite sign
                // reduces the allocated sum.
                amtAdjusted += isCredit? -split.cSplit.cSplit[i].Amount : split.cSplit.cSplit[i].Amount;
                grid.EndRow();
            }
            return grid;
        }

        
        private void UpdateScreen()
        {
            this.grid.Init(this.GetGridData());
            // Excludes centers already used so the same center cannot be added twice.
            fldCCenter.sc = new SelectionCriteria(scType.obj_hash_not) { idHash = usedIds };
            fldCCenter.SetFilter(fldCCenter.sc);

            this.EnableButton("b_ok");

            // With nothing to split, no message is shown.
            if (amtTotal == 0)
            {
                this.smlInfo.SMLText = "";
            }
            else if (amtAdjusted > amtTotal)
            {
                this.smlInfo.SMLText = string.Format(StrTable.GetString("sml_css_more"), amtTotal.aAmt(), amtAdjusted.aAmt(), (amtAdjusted - amtTotal).aAmt());
                this.DisableButton("b_ok");
            }
            else if (amtAdjusted == amtTotal)
            {
                this.smlInfo.SMLText = string.Format(StrTable.GetString("sml_css_all"), amtAdjusted.aAmt());
            }
            else
            {
                this.smlInfo.SMLText = string.Format(StrTable.GetString("sml_css_less"), amtAdjusted.aAmt(), amtTotal.aAmt(), (amtTotal - amtAdjusted).aAmt());
            }

            // Prefills the amount field with the unallocated remainder, e.g. 200 total and 150
            // allocated gives 50.
            if (amtAdjusted <= amtTotal){
                this.fldAmount.Set(amtTotal - amtAdjusted);
                this.UpdateMode(true);
            } else{
                this.fldAmount.Clear();
            }

            this.UpdateMode(true);
        }

        private void frmCsSplit_Load(object sender, EventArgs e)
        {
            this.lblAcc.Set(OLManager.Accounts.GetName(split.aSplit.acc));
            this.lblAmt.Set(split.aSplit.Amount.aAmt());
            this.UpdateScreen();
        }

        public override void ProcessButton(string btn)
        {
            int selected;
            switch (btn)
            {
                case "b_del":
                    // Returns -1 when no row is selected.
                    selected = this.grid.GetSelectedInt();
                    if (selected != -1)
                    {
                        this.split.cSplit.cSplit.RemoveAt(selected);
                        this.UpdateScreen();
                        this.fldCCenter.Focus();
                    }
                    break;
            }
        }

        private bool AddEntry()
        {
            // An entry needs a cost center and a non-zero amount; when no center is chosen focus
            // returns to the picker.
            if (this.fldCCenter.Get() != Guid.Empty)
            {
                if (this.fldAmount.Get() != 0)
                {
                    // Stored with the original split's sign restored.
                    this.split.cSplit.cSplit.Add(new cSplitInfo() { Amount = isCredit? -fldAmount.Get() : fldAmount.Get(), csId = fldCCenter.Get()});
                    this.UpdateScreen();
                    return true;
                }
            }
            else
            {
                this.fldCCenter.Focus();
            }

            return false;
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            AddEntry();
        }

        /// <summary>
        /// Pressing on from either value field tries to add the entry and, if it succeeds, returns
        /// to the cost center picker for the next one.
        /// </summary>
        protected override bool GetNextControl(Control focusedCtrl)
        {
            if (focusedCtrl == this.fldPercent || focusedCtrl == this.fldAmount)
            {
                if (AddEntry())
                {
                    this.fldCCenter.Focus();
                    return true;
                }
            }
            return false;
        }

        private void UpdateMode(bool OnInit)
        {
            // OnInit forces amount mode so the remainder set in fldAmount drives the percent;
            // otherwise the saved mode decides which field is the source.
            int mode = OnInit ? 1 : UserConfigManager.config.csSplitEntryMode;
            switch (mode)
            {
                case 1:
                    amount = this.fldAmount.Get();
                    // Example: total 200 and amount 50 gives percent 25.
                    percent = this.amtTotal == 0 ? 0 : amount / this.amtTotal * 100;
                    break;
                case 0:
                    percent = this.fldPercent.Get();
                    // Example: total 200 and percent 25 gives amount 50.
                    amount = this.amtTotal * percent / 100;
                    break;
            }
            // Only the derived field is overwritten, so the field being typed in keeps its value.
            if(mode != 1){
                this.fldAmount.Set(this.amount);
            }
            if (mode != 0)
            {
                this.fldPercent.Set(this.percent);
            }

            this.cmdAmount.Text = this.amount.uAmt();
            this.cmdPercent.Text = this.percent.uAmt();

            // Only the field for the current mode is editable; the other value appears on a button
            // that switches mode.
            this.fldAmount.Visible = UserConfigManager.config.csSplitEntryMode == 1;
            this.cmdAmount.Visible = UserConfigManager.config.csSplitEntryMode != 1;
            this.fldPercent.Visible = UserConfigManager.config.csSplitEntryMode == 0;
            this.cmdPercent.Visible = UserConfigManager.config.csSplitEntryMode != 0;
        }

        private void fldPercent_aqValueChanged()
        {
            // Ignores changes made by UpdateMode itself while this field is the derived one.
            if (UserConfigManager.config.csSplitEntryMode == 0)
            {
                this.UpdateMode(false);
            }
        }

        private void fldAmount_aqValueChanged()
        {
            if (UserConfigManager.config.csSplitEntryMode == 1)
            {
                this.UpdateMode(false);
            }
        }

        private void cmdPercent_Click(object sender, EventArgs e)
        {
            // Saves the mode in user config, so later calls and forms open in percent entry.
            UserConfigManager.config.csSplitEntryMode = 0;
            this.UpdateMode(false);
            this.fldPercent.Focus();
        }

        private void cmdAmount_Click(object sender, EventArgs e)
        {
            UserConfigManager.config.csSplitEntryMode = 1;
            this.UpdateMode(false);
            this.fldAmount.Focus();
        }
    }
}
