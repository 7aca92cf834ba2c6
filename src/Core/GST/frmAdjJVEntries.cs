/*
 * Lists the calculated entries of one AdjJV in a debit/credit grid with a totals footer. FillList
 * puts each signed amount into the debit or the credit column and sums both sides in the same
 * pass. The footer row is added only after all entries are written.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.Core.GST
{
    /// <summary>
    /// Shows the entries of an adjustment voucher as calculated: one row per account, a positive
    /// amount in the debit column and a negative one in the credit column, with their totals.
    /// </summary>
    public class frmAdjJVEntries : af
    {
        private System.ComponentModel.IContainer components = null;
        private acEditGrid list;
        private AdjJV jv;

        public frmAdjJVEntries(AdjJV jv)
        {
            this.jv = jv;
            InitializeComponent();
            FillList();
        }

        private void FillList()
        {
            EditGridData data = new EditGridData();
            data.Init(new List<GridColumn>()
            {
                new GridColumn() { Title = "t_acc", Width = 250, type = ColumnType.CT_ACCOUNT },
                new GridColumn() { Title = "t_dr", Width = 110, type = ColumnType.CT_SAMT },
                new GridColumn() { Title = "t_cr", Width = 110, type = ColumnType.CT_SAMT },
            });
            // Running totals for the footer, both kept positive.
            decimal dr = 0, cr = 0;
            foreach (AccAmt e in jv.entries)
            {
                data.BegingRow(e.acc);
                data.AddCell(e.acc);
                data.AddCell(e.amt > 0 ? e.amt : 0M);
                // An amount of -250 gives 0 in the debit cell and 250 in the credit cell; an
                // amount of zero gives 0 in both.
                data.AddCell(e.amt < 0 ? -e.amt : 0M);
                data.EndRow();
                // A zero amount falls into the else branch, but subtracting 0 leaves cr as it is,
                // so it counts on neither side. Example: entries of 300 and -300 give dr 300 and
                // cr 300.
                if (e.amt > 0) dr += e.amt; else cr -= e.amt;
            }
            data.BegingFooter();
            // The footer's account cell stays empty, but one cell per column is still added so the
            // totals fall under debit and credit.
            data.AddCell(null);
            data.AddCell(dr);
            data.AddCell(cr);
            data.EndRow();
            list.Init(data, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.list = new acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(615, 367);
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(520, 359);
            this.panButtons.Location = new System.Drawing.Point(528, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 359);
            this.list.aqHideToolbar = true;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Location = new System.Drawing.Point(8, 7);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(504, 344);
            this.list.TabIndex = 0;
            this.aqButtons = "b_close";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(615, 406);
            this.ControlBox = false;
            this.Name = "frmAdjJVEntries";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
