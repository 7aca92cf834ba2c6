/*
 * Builds a read-only grid that explains one AdjJV. The constructor stores the voucher, builds the
 * controls and then fills the grid. FillList walks jv.details and reads the header of each
 * contributing voucher once per detail. It then writes one row for each entry of that detail's
 * accamt, with the voucher's date, type name and number, the account and the signed amount.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.Core.GST
{
    /// <summary>
    /// Shows how an adjustment voucher was calculated: for every voucher that contributed, one
    /// row per account it moved an amount to, debits positive and credits negative.
    /// </summary>
    public class frmAdjJVDetails : af
    {
        private System.ComponentModel.IContainer components = null;
        private acEditGrid list;
        /// <summary>
        /// The voucher being explained. FillList reads it, so it is set before the grid is filled.
        /// </summary>
        private AdjJV jv;

        public frmAdjJVDetails(AdjJV jv)
        {
            this.jv = jv;
            InitializeComponent();
            // Must come after InitializeComponent, because FillList writes into list and
            // InitializeComponent is what creates it.
            FillList();
        }

        private void FillList()
        {
            EditGridData data = new EditGridData();
            data.Init(new List<GridColumn>()
            {
                new GridColumn() { Title = "t_date", Width = 80, type = ColumnType.CT_DATE },
                new GridColumn() { Title = "ct_vou_type", Width = 100, type = ColumnType.CT_STRING },
                new GridColumn() { Title = "t_vnum", Width = 80, type = ColumnType.CT_STRING },
                new GridColumn() { Title = "t_acc", Width = 200, type = ColumnType.CT_ACCOUNT },
                new GridColumn() { Title = "t_amt", Width = 110, type = ColumnType.CT_SAMT },
            });
            foreach (AdjJVDetails d in jv.details)
            {
                // Read once per detail, not once per row. If the voucher cannot be read (null),
                // its rows are still written with DataBase.MinDate and an empty type and number,
                // so the amounts stay visible.
                VoucherInfo vou = VoucherList.Read(d.vouId);
                foreach (KeyValuePair<Guid, decimal> aa in d.accamt)
                {
                    // Every row of one detail uses the voucher id as its key. A voucher that moved
                    // amounts to three accounts gives three rows with the same key.
                    data.BegingRow(d.vouId);
                    data.AddCell(vou == null ? DataBase.MinDate : vou.hdr.date);
                    data.AddCell(vou == null ? "" : const_voutype.GetName(vou.hdr.type));
                    data.AddCell(vou == null ? "" : vou.hdr.vounum);
                    // The cells are added in the order of the columns above: date, type, number,
                    // account, amount.
                    data.AddCell(aa.Key);
                    data.AddCell(aa.Value);
                    data.EndRow();
                }
            }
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
            this.panExHelp.Size = new System.Drawing.Size(715, 367);
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(620, 359);
            this.panButtons.Location = new System.Drawing.Point(628, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 359);
            this.list.aqHideToolbar = true;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Location = new System.Drawing.Point(8, 7);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(604, 344);
            this.list.TabIndex = 0;
            this.aqButtons = "b_close";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(715, 406);
            this.ControlBox = false;
            this.Name = "frmAdjJVDetails";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
