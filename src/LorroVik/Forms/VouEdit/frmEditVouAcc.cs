/*
 * Provides a voucher-editing form that shows the voucher's debit and credit lines on accounts in a
 * grid, with Add, Edit and Delete buttons and a voucher-type button. A line's side comes from the
 * sign of its Amount: negative is a credit, zero or positive is a debit. FillList rebuilds the
 * grid from edInfo.visibleaSplits, which maps grid rows to indexes in vou.aSplit. It also
 * recomputes the drTotal and crTotal fields, which AddASplit uses to propose a balancing amount.
 * Each change through the line dialog, the delete button or a type change ends with FillList and
 * marks the form modified. CanAcceptData requires at least two lines, permitted accounts, a bank
 * or cash line for two voucher types, and equal debit and credit sums before deferring to the base
 * check.
 */
namespace Gartevex.LorroVik.Forms.VouEdit
{
    using GARTEVEX.Core;
    using GARTEVEX.Core.Common;
    using GARTEVEX.Core.ObjList;
    using GARTEVEX.Core.OLHelper;
    using Gartevex.LorroVik.Engine.Common;
    using Gartevex.LorroVik.Engine.Controls;
    using Gartevex.LorroVik.Engine.Controls.acEditGrid;
    using Gartevex.LorroVik.Engine.Panels;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Form for editing a voucher's account entries as a grid of lines, with a dialog for each
    /// line.
    /// </summary>
    public class frmEditVouAcc : VouEditForm
    {
        private acButton cmdAddASplit;
        private acButton cmdDelASplit;
        private acButton cmdEditASplit;
        private IContainer components;
        /// <summary>
        /// Running sums of credit and debit amounts for the visible lines, written only by
        /// FillList, so they stay correct only while FillList runs after every change.
        /// </summary>
        private decimal crTotal;
        private decimal drTotal;
        private acEditGrid aSplitsGrid;
        private pAutoWidthRightAline panListButtons;

        /// <summary>
        /// Adds a "ct_vou_type" button to the inherited button set and binds the A, E and D keys,
        /// with the given modifier flags, to the three list buttons by name.
        /// </summary>
        public frmEditVouAcc(VoucherInfo vou, bool CanNextPrev, bool HasPrev, bool HasNext, Guid pasteVouId) : base(vou, CanNextPrev, HasPrev, HasNext, pasteVouId)
        {
            this.InitializeComponent();
            aqButtons += "||ct_vou_type";
            this.hotkeys.Add(Keys.A, false, true, "cmdAddASplit");
            this.hotkeys.Add(Keys.E, false, true, "cmdEditASplit");
            this.hotkeys.Add(Keys.D, false, true, "cmdDelASplit");
        }

        public override void RearrangeControls()
        {
            base.RearrangeControls();
            // The buttons panel is placed before the grid because the grid's placement refers to
            // panListButtons.
            UITools.PlaceControl(this.panListButtons, null, this.panDetails, this.panDetails, this.panDetails, 0);
            UITools.PlaceControl(this.aSplitsGrid, this.panDetails, this.panDetails, this.panListButtons, this.panDetails, 0);
        }

        protected override void ReadOnlyChanged()
        {
            // Read-only mode disables the three list buttons and the type button together.
            this.cmdAddASplit.Enabled = !base.isReadOnly;
            this.cmdEditASplit.Enabled = !base.isReadOnly;
            this.cmdDelASplit.Enabled = !base.isReadOnly;
            if (base.isReadOnly)
            {
                this.DisableButton("ct_vou_type");
                return;
            }
            this.EnableButton("ct_vou_type");
        }

        /// <summary>
        /// Opens the line dialog on a new entry and adds it only if the dialog returns OK,
        /// reporting whether a line was added.
        /// </summary>
        private bool AddASplit()
        {
            CashedASplitInfo asplit = new CashedASplitInfo(new aSplitInfo());
            asplit.aSplit.SetDefaults();
            asplit.aSplit.id = Guid.NewGuid();
            // Proposes the amount that would balance the voucher: with credits of 500 and debits
            // of 300 it gives +200, a debit, and with debits larger than credits it gives a
            // negative credit.
            asplit.aSplit.Amount = this.crTotal - this.drTotal;
            // The current visible count is passed as the new line's position.
            frmASplit split = new frmASplit(this.vou, this.edInfo, this.edInfo.EditedDate, asplit, this.edInfo.visibleaSplits.Count, this.cvInfo, this.cvDef, true);
            if (split.ShowDialog() == DialogResult.OK)
            {
                this.edInfo.AddASplit(asplit);
                this.FillList();
                base.IsModified = true;
                return true;
            }
            return false;
        }

        private void aSplitsGrid_aqDoubleClick(object id)
        {
            this.cmdEditASplit_Click(null, null);
        }

        /// <summary>
        /// On entering the grid, keeps offering new lines while there are none or the totals
        /// differ, and stops as soon as the user cancels a dialog.
        /// </summary>
        private void aSplitsGrid_Enter(object sender, EventArgs e)
        {
            while ((this.edInfo.visibleaSplits.Count == 0) || (this.drTotal != this.crTotal))
            {
                if (!this.AddASplit())
                {
                    return;
                }
            }
        }

        public override bool CanAcceptData()
        {
            // Fewer than two visible lines is rejected before any other check.
            if (this.edInfo.visibleaSplits.Count < 2)
            {
                MsgBox.Show("e_vou_no_entry", new object[0]);
                return false;
            }
            for (int i = 0; i < this.edInfo.visibleaSplits.Count; i++)
            {
                SelectionCriteria list;
                // When the definition restricts accounts, the allowed group list depends on the
                // side and on whether the line is one of the first two. Otherwise criteria built
                // from side, position and voucher type are used.
                if ((this.cvDef != null) && ((this.cvDef.cvdAcc != null) && this.cvDef.cvdAcc.isRestrictAcc))
                {
                    list = new SelectionCriteria(scType.grplist) {
                        grplist = (this.vou.aSplit[this.edInfo.visibleaSplits[i]].aSplit.Amount < decimal.Zero) ? ((i < 2) ? this.cvDef.cvdAcc.crRistrictFirst : this.cvDef.cvdAcc.crRistrictRest) : ((i < 2) ? this.cvDef.cvdAcc.drRistrictFirst : this.cvDef.cvdAcc.drRistrictRest)
                    };
                }
                else
                {
                    list = new SelectionCriteria(scType.asplit) {
                        isCr = this.vou.aSplit[this.edInfo.visibleaSplits[i]].aSplit.Amount < decimal.Zero,
                        isFirst = i < 2,
                        vouType = this.vou.hdr.type
                    };
                }
                // Enable applies the criteria to the account list, so a Find result of -1 means
                // the line's account is not allowed in that position.
                OLManager.Accounts.Enable(list);
                if (OLManager.Accounts.Find(this.vou.aSplit[this.edInfo.visibleaSplits[i]].aSplit.acc) == -1)
                {
                    MsgBox.Show("e_bad_vouacc", new object[0]);
                    return false;
                }
            }
            // Type 5 needs at least one debit line whose account's parent is under the bank, bank
            // OD account or cash group.
            if (this.vou.hdr.type == 5)
            {
                bool hasDrBank = false;
                for (int j = 0; j < this.edInfo.visibleaSplits.Count; j++)
                {
                    if (this.vou.aSplit[this.edInfo.visibleaSplits[j]].aSplit.Amount > decimal.Zero)
                    {
                        Guid parent = OLManager.Accounts.GetParent(this.vou.aSplit[this.edInfo.visibleaSplits[j]].aSplit.acc);
                        if (((OLManager.Groups.IsUnder(parent, GroupList.PDG_BANK) || OLManager.Groups.IsUnder(parent, GroupList.PDG_BANKODACC)) || OLManager.Groups.IsUnder(parent, GroupList.PDG_CASH)))
                        {
                            hasDrBank = true;
                        }
                    }
                }
                if (!hasDrBank)
                {
                    MsgBox.Show("e_rcpt_nodrbank", new object[0]);
                    return false;
                }
            }
            // Type 3 needs the same, but on a credit line.
            if (this.vou.hdr.type == 3)
            {
                bool hasCrBank = false;
                for (int k = 0; k < this.edInfo.visibleaSplits.Count; k++)
                {
                    if (this.vou.aSplit[this.edInfo.visibleaSplits[k]].aSplit.Amount < decimal.Zero)
                    {
                        Guid parent = OLManager.Accounts.GetParent(this.vou.aSplit[this.edInfo.visibleaSplits[k]].aSplit.acc);
                        if (((OLManager.Groups.IsUnder(parent, GroupList.PDG_BANK) || OLManager.Groups.IsUnder(parent, GroupList.PDG_BANKODACC)) || OLManager.Groups.IsUnder(parent, GroupList.PDG_CASH)))
                        {
                            hasCrBank = true;
                        }
                    }
                }
                if (!hasCrBank)
                {
                    MsgBox.Show("e_pymt_nocrbank", new object[0]);
                    return false;
                }
            }
            // The sums are recomputed from the lines here instead of reading drTotal and crTotal.
            // For example, lines of +300, +200 and -500 give 500 on each side and pass.
            decimal drSum = decimal.Zero;
            decimal crSum = decimal.Zero;
            for (int m = 0; m < this.edInfo.visibleaSplits.Count; m++)
            {
                if (this.vou.aSplit[this.edInfo.visibleaSplits[m]].aSplit.Amount < decimal.Zero)
                {
                    crSum -= this.vou.aSplit[this.edInfo.visibleaSplits[m]].aSplit.Amount;
                }
                else
                {
                    drSum += this.vou.aSplit[this.edInfo.visibleaSplits[m]].aSplit.Amount;
                }
            }
            if (drSum != crSum)
            {
                MsgBox.Show("e_vou_entry_mismatch", new object[] { drSum.uAmt(), crSum.uAmt() });
                return false;
            }
            return base.CanAcceptData();
        }

        private void cmdAddASplit_Click(object sender, EventArgs e)
        {
            this.AddASplit();
        }

        private void cmdDelASplit_Click(object sender, EventArgs e)
        {
            // The grid's selected value is the row index, because FillList starts each row with
            // its position in visibleaSplits.
            int selectedInt = this.aSplitsGrid.GetSelectedInt();
            // Only rows after the first two can be deleted, so a voucher keeps its first two
            // lines.
            if (selectedInt > 1)
            {
                // Translates the grid row into the index of the entry in vou.aSplit.
                selectedInt = this.edInfo.visibleaSplits[selectedInt];
                this.edInfo.DeleteASplit(selectedInt);
                this.FillList();
                base.IsModified = true;
            }
        }

        private void cmdEditASplit_Click(object sender, EventArgs e)
        {
            if (!base.isReadOnly)
            {
                int index = this.aSplitsGrid.GetSelectedInt();
                if (index >= 0)
                {
                    int splitIndex = this.edInfo.visibleaSplits[index];
                    // The amount is read before the dialog so that, after OK, it can be compared
                    // with the entry's current amount; the comparison tells ModifiedASplit whether
                    // the amount changed.
                    decimal amount = this.vou.aSplit[splitIndex].aSplit.Amount;
                    frmASplit split = new frmASplit(this.vou, this.edInfo, this.edInfo.EditedDate, this.vou.aSplit[splitIndex], index, this.cvInfo, this.cvDef, false);
                    if (split.ShowDialog() == DialogResult.OK)
                    {
                        this.edInfo.ModifiedASplit(splitIndex, this.vou.aSplit[splitIndex].aSplit.Amount != amount);
                        this.FillList();
                        base.IsModified = true;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FillList()
        {
            // Totals are reset because the loop below adds every visible line to them again.
            this.drTotal = decimal.Zero;
            this.crTotal = decimal.Zero;
            EditGridData data = new EditGridData();
            data.Init(new List<GridColumn>
            {new GridColumn {Title="t_acc",Width = 200,type=ColumnType.CT_STRING},
            new GridColumn {Title="t_dr",Width=80,type=ColumnType.CT_UAMT},
            new GridColumn {Title="t_cr",Width=80,type=ColumnType.CT_UAMT} });
            for (int i = 0; i < this.edInfo.visibleaSplits.Count; i++)
            {
                int splitIndex = this.edInfo.visibleaSplits[i];
                data.BegingRow(i);
                data.AddCell(OLManager.Accounts.GetName(this.vou.aSplit[splitIndex].aSplit.acc));
                if (this.vou.aSplit[splitIndex].aSplit.Amount < decimal.Zero)
                {
                    data.AddCell(decimal.Zero);
                    // Credits are stored negative and shown as positive amounts in the credit
                    // column.
                    data.AddCell(decimal.Zero - this.vou.aSplit[splitIndex].aSplit.Amount);
                    this.crTotal -= this.vou.aSplit[splitIndex].aSplit.Amount;
                }
                else
                {
                    data.AddCell(this.vou.aSplit[splitIndex].aSplit.Amount);
                    data.AddCell(decimal.Zero);
                    this.drTotal += this.vou.aSplit[splitIndex].aSplit.Amount;
                }
                SelectionCriteria list;
                // Uses the same account criteria as CanAcceptData, so a row is marked with an
                // error here exactly when accepting would reject it.
                if ((this.cvDef != null) && ((this.cvDef.cvdAcc != null) && this.cvDef.cvdAcc.isRestrictAcc))
                {
                    list = new SelectionCriteria(scType.grplist) {
                        grplist = (this.vou.aSplit[splitIndex].aSplit.Amount < decimal.Zero) ? ((i < 2) ? this.cvDef.cvdAcc.crRistrictFirst : this.cvDef.cvdAcc.crRistrictRest) : ((i < 2) ? this.cvDef.cvdAcc.drRistrictFirst : this.cvDef.cvdAcc.drRistrictRest)
                    };
                }
                else
                {
                    list = new SelectionCriteria(scType.asplit) {
                        isCr = this.vou.aSplit[splitIndex].aSplit.Amount < decimal.Zero,
                        isFirst = i < 2,
                        vouType = this.vou.hdr.type
                    };
                }
                OLManager.Accounts.Enable(list);
                if (OLManager.Accounts.Find(this.vou.aSplit[splitIndex].aSplit.acc) == -1)
                {
                    data.SetRowError("e_bad_acc", new object[0]);
                }
                data.EndRow();
            }
            // The footer row shows the freshly summed totals under the debit and credit columns.
            data.BegingFooter();
            data.AddCell("Total");
            data.AddCell(this.drTotal);
            data.AddCell(this.crTotal);
            data.EndRow();
            this.aSplitsGrid.Init(data, null);
        }

        /// <summary>
        /// Fills the grid on first display, which also sets the totals that AddASplit and the
        /// grid's Enter handler depend on.
        /// </summary>
        private void frmEditVouAcc_Load(object sender, EventArgs e)
        {
            this.FillList();
        }

        /// <summary>
        /// Builds the grid and the buttons panel inside the inherited panDetails and wires the
        /// button clicks, the grid's double-click and Enter handlers, and the form's Load event.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdDelASplit = new acButton();
            this.cmdEditASplit = new acButton();
            this.cmdAddASplit = new acButton();
            this.aSplitsGrid = new acEditGrid();
            this.panListButtons = new pAutoWidthRightAline();
            this.panDetails.SuspendLayout();
            this.panExHelp.SuspendLayout();
            this.panListButtons.SuspendLayout();
            base.SuspendLayout();
            this.panDetails.Controls.Add(this.panListButtons);
            this.panDetails.Controls.Add(this.aSplitsGrid);
            this.panDetails.Location = new Point(0, 0x38);
            this.panDetails.Size = new Size(0x297, 0x154);
            this.panDetails.TabIndex = 5;
            this.panExHelp.Location = new Point(0, 0x27);
            this.panExHelp.Size = new Size(0x3bf, 0x1f2);
            this.panCtrls.Location = new Point(4, 4);
            this.panCtrls.Size = new Size(864, 0x1ea);
            this.panButtons.Location = new Point(0x368, 4);
            this.panButtons.Size = new Size(0x53, 0x1ea);
            this.cmdDelASplit.aqStrID = "b_del";
            this.cmdDelASplit.AutoSize = true;
            this.cmdDelASplit.BackColor = Color.Lavender;
            this.cmdDelASplit.FlatAppearance.BorderSize = 0;
            this.cmdDelASplit.FlatStyle = FlatStyle.Flat;
            this.cmdDelASplit.Location = new Point(4, 0x54);
            this.cmdDelASplit.Name = "cmdDelASplit";
            this.cmdDelASplit.Size = new Size(0x41, 0x19);
            this.cmdDelASplit.TabIndex = 0x68;
            this.cmdDelASplit.TabStop = false;
            this.cmdDelASplit.Text = "Delete";
            this.cmdDelASplit.UseVisualStyleBackColor = true;
            this.cmdDelASplit.Click += new EventHandler(this.cmdDelASplit_Click);
            this.cmdEditASplit.aqStrID = "b_edit";
            this.cmdEditASplit.AutoSize = true;
            this.cmdEditASplit.BackColor = Color.Lavender;
            this.cmdEditASplit.FlatAppearance.BorderSize = 0;
            this.cmdEditASplit.FlatStyle = FlatStyle.Flat;
            this.cmdEditASplit.Location = new Point(4, 0x37);
            this.cmdEditASplit.Name = "cmdEditASplit";
            this.cmdEditASplit.Size = new Size(0x41, 0x19);
            this.cmdEditASplit.TabIndex = 0x67;
            this.cmdEditASplit.TabStop = false;
            this.cmdEditASplit.Text = "Edit";
            this.cmdEditASplit.UseVisualStyleBackColor = true;
            this.cmdEditASplit.Click += new EventHandler(this.cmdEditASplit_Click);
            this.cmdAddASplit.aqStrID = "b_add";
            this.cmdAddASplit.AutoSize = true;
            this.cmdAddASplit.BackColor = Color.Lavender;
            this.cmdAddASplit.FlatAppearance.BorderSize = 0;
            this.cmdAddASplit.FlatStyle = FlatStyle.Flat;
            this.cmdAddASplit.Location = new Point(4, 0x1c);
            this.cmdAddASplit.Name = "cmdAddASplit";
            this.cmdAddASplit.Size = new Size(0x41, 0x19);
            this.cmdAddASplit.TabIndex = 0x66;
            this.cmdAddASplit.TabStop = false;
            this.cmdAddASplit.Text = "Add";
            this.cmdAddASplit.UseVisualStyleBackColor = true;
            this.cmdAddASplit.Click += new EventHandler(this.cmdAddASplit_Click);
            this.aSplitsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.aSplitsGrid.aqErrorColumn = true;
            this.aSplitsGrid.BorderStyle = BorderStyle.FixedSingle;
            this.aSplitsGrid.Location = new Point(4, 6);
            this.aSplitsGrid.Name = "aSplitsGrid";
            this.aSplitsGrid.numFooterLines = 1;
            this.aSplitsGrid.Size = new Size(0x240, 0x14a);
            this.aSplitsGrid.TabIndex = 2;
            this.aSplitsGrid.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.aSplitsGrid_aqDoubleClick);
            this.aSplitsGrid.Enter += new EventHandler(this.aSplitsGrid_Enter);
            this.panListButtons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.panListButtons.Controls.Add(this.cmdAddASplit);
            this.panListButtons.Controls.Add(this.cmdEditASplit);
            this.panListButtons.Controls.Add(this.cmdDelASplit);
            this.panListButtons.Location = new Point(0x24a, 6);
            this.panListButtons.Name = "panListButtons";
            this.panListButtons.Size = new Size(0x45, 0x14a);
            this.panListButtons.TabIndex = 0x6a;
            base.aqProfFeatureStrId = "none";
            this.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0x3bf, 0x219);
            base.FormBorderStyle = FormBorderStyle.Sizable;
            base.MaximizeBox = false;
            base.Name = "frmEditVouAcc";
            this.Load += new EventHandler(this.frmEditVouAcc_Load);
            this.panDetails.ResumeLayout(false);
            this.panExHelp.ResumeLayout(false);
            this.panListButtons.ResumeLayout(false);
            this.panListButtons.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Handles the type button and passes every other button to the base form.
        /// </summary>
        public override void ProcessButton(string btn)
        {
            string str = btn;
            if ((str != null) && (str == "ct_vou_type"))
            {
                frmVouType type = new frmVouType(this.vou, this.edInfo);
                // Nothing changes if the dialog is cancelled or the same type is chosen.
                if ((type.ShowDialog() != DialogResult.OK) || (type.result_newType == this.vou.hdr.type))
                {
                    return;
                }
                // A change from type 3 to type 14 or 15 goes through AcceptDialog with
                // vouTypeChangeTo set, and the field is reset to 0 right afterwards, so it is
                // non-zero only during that call.
                if ((this.vou.hdr.type == 3) && ((type.result_newType == 14) || (type.result_newType == 15)))
                {
                    this.edInfo.vouTypeChangeTo = type.result_newType;
                    this.AcceptDialog();
                    this.edInfo.vouTypeChangeTo = 0;
                    return;
                }
                // Between types 3 and 5 the signs of the lines are reversed. Otherwise the entries
                // are swapped when the two types disagree on whether the first entry is a credit.
                if (((this.vou.hdr.type == 3) && (type.result_newType == 5)) || ((this.vou.hdr.type == 5) && (type.result_newType == 3)))
                {
                    this.edInfo.ReverseSignsOnTypeChange();
                }
                else if (VouDef.def[this.vou.hdr.type].isFirstEntryCredit != VouDef.def[type.result_newType].isFirstEntryCredit)
                {
                    this.edInfo.SwapEntriesOnTypeChange();
                }
                // The type is stored only after the sign or swap step, because that step compares
                // definitions using the old type.
                this.vou.hdr.type = type.result_newType;
                this.FillList();
                base.IsModified = true;
            }
            else
            {
                base.ProcessButton(btn);
            }
        }
    }
}
