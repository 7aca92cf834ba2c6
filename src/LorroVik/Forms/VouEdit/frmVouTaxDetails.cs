/*
 * Builds the grid of the voucher's tax computation once, in the constructor. Each entry of
 * det.splitTaxes is paired by index with the voucher split at the same position. That split names
 * the line by its item, or by its account when it has no item. A line with taxes gets one row per
 * tax, each repeating the name, HSN and assessable value. A line with no taxes gets a single row
 * of zeros, and a null entry gets no row at all. When det is null, the grid holds only its
 * headers.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.GST;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    /// <summary>
    /// Shows how the taxes of the voucher being edited were worked out: for every taxed line its
    /// assessable value (with the charges distributed onto it) and, one row per tax account, the
    /// rate, the computed tax and the share of the entered tax.
    /// </summary>
    public class frmVouTaxDetails : af
    {
        private System.ComponentModel.IContainer components = null;
        private acEditGrid list;
        private VTDetails det;
        private VoucherInfo vou;

        public frmVouTaxDetails(VTDetails det, VoucherInfo vou)
        {
            this.det = det;
            this.vou = vou;
            InitializeComponent();
            FillList();
        }

        private void FillList()
        {
            EditGridData data = new EditGridData();
            data.Init(new List<GridColumn>()
            {
                new GridColumn() { Title = "t_item_acc", Width = 170, type = ColumnType.CT_STRING },
                new GridColumn() { Title = "t_hsn", Width = 70, type = ColumnType.CT_STRING },
                new GridColumn() { Title = "t_ases_val", Width = 100, type = ColumnType.CT_SAMT },
                new GridColumn() { Title = "t_acc", Width = 120, type = ColumnType.CT_ACCOUNT },
                new GridColumn() { Title = "t_rate", Width = 60, type = ColumnType.CT_RATE },
                new GridColumn() { Title = "@Computed Tax", Width = 100, type = ColumnType.CT_SAMT },
                new GridColumn() { Title = "@Entered Tax", Width = 100, type = ColumnType.CT_SAMT },
            });
            if (det != null)
            {
                // The loop stops at the shorter of the two lists, so extra entries in either list
                // are not shown.
                for (int i = 0; i < det.splitTaxes.Count && i < vou.aSplit.Count; i++)
                {
                    STDetails std = det.splitTaxes[i];
                    // A null entry is skipped and produces no row.
                    if (std == null)
                        continue;
                    aSplitInfo split = vou.aSplit[i].aSplit;
                    string name = split.item == Guid.Empty ? OLManager.Accounts.GetName(split.acc) : OLManager.Items.GetName(split.item);
                    if (std.taxes.Count == 0)
                    {
                        // All rows of one line share that line's split index as their row id.
                        data.BegingRow(i);
                        data.AddCell(name);
                        data.AddCell(std.hsn);
                        data.AddCell(std.asesAmt);
                        // The empty account and zero rate and taxes keep an untaxed line visible
                        // with its assessable value.
                        data.AddCell(Guid.Empty);
                        data.AddCell(0M);
                        data.AddCell(0M);
                        data.AddCell(0M);
                        data.EndRow();
                    }
                    foreach (STaxInfo sti in std.taxes)
                    {
                        data.BegingRow(i);
                        data.AddCell(name);
                        data.AddCell(std.hsn);
                        data.AddCell(std.asesAmt);
                        data.AddCell(sti.taxacc);
                        data.AddCell(sti.rate);
                        data.AddCell(sti.cmptTaxamt);
                        data.AddCell(sti.enteredTaxamt);
                        data.EndRow();
                        // The reverse-charge warning is set after each tax row of an RCM line is
                        // ended. The zero row of an untaxed line gets no warning.
                        if (std.isRCM)
                            data.SetRowWaning("@Reverse charge");
                    }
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
            this.panExHelp.Size = new System.Drawing.Size(855, 397);
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(760, 389);
            this.panButtons.Location = new System.Drawing.Point(768, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 389);
            this.list.aqHideToolbar = true;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Location = new System.Drawing.Point(8, 7);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(744, 374);
            this.list.TabIndex = 0;
            this.aqButtons = "b_close";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(855, 436);
            this.ControlBox = false;
            this.Name = "frmVouTaxDetails";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
