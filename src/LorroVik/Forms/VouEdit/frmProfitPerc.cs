/*
 * Read-only profit report for a voucher being edited. FillList walks the voucher's splits and
 * keeps those with entryType 1 that edInfo does not mark for deletion. For each kept split it
 * builds a grid row: the item or account name, quantity, unit, sale rate and amount, a purchase
 * rate from the chosen price list, and the resulting profit, margin and markup. Sale and purchase
 * totals go into a footer row and two large labels. SetValues selects the default price list and
 * fills the grid, and each later price list change refills it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public class frmProfitPerc : af
    {
        /// <summary>
        /// Voucher whose splits are reported; this form only reads it.
        /// </summary>
        private VoucherInfo vou;
        /// <summary>
        /// Its aSplitActions list is indexed in step with vou.aSplit. A split whose action is
        /// delete is left out of the report.
        /// </summary>
        private VouEditInfo edInfo;
        IContainer components = null;
        acEditGrid grid;
        AqObjSearch fldPriceList;
        private Label lblTotalProfitMarkup;
        private Label lblTotalProfitMargin;
        private Label label2;
        private Label label1;

        public frmProfitPerc(VoucherInfo vou, VouEditInfo edInfo)
        {
            this.vou = vou;
            this.edInfo = edInfo;

            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the whole grid on each call. The totals are locals, so a refill never adds to
        /// an earlier run. total1 sums sale amounts and total2 sums purchase amounts, counting only
        /// rows whose purchase rate was found.
        /// </summary>
        private void FillList()
        {
            EditGridData dg = new EditGridData();
            decimal total1 = 0;
            decimal total2 = 0;
            // An empty selection falls back to the default price list, so the lookups below use
            // the default list rather than no list.
            Guid priceListId = fldPriceList.Get();
            if (priceListId == Guid.Empty)
                priceListId = plHeaderList.defaultPrListId;

            // Ten columns. Each row and the footer add cells in exactly this order, so moving or
            // adding a column means changing every AddCell sequence below.
            List<GridColumn> cols = new List<GridColumn>
            {
                        new GridColumn
                                {
                                    Title = "t_item_acc",
                                    Width = 200,
                                    type = ColumnType.CT_STRING
                                },
                        new GridColumn
                                {
                                    Title = "t_qty",
                                    Width = 80,
                                    type = ColumnType.CT_UQTY
                                },
                        new GridColumn
                                {
                                    Title = "t_unit",
                                    Width = 80,
                                    type = ColumnType.CT_STRING
                                },
                        new GridColumn
                                {
                                    Title = "t_sale_rate",
                                    Width = 80,
                                    type =ColumnType.CT_UAMT 
                                },
                        new GridColumn
                                {
                                    Title = "t_sale_amt",
                                    Width = 80,
                                    type =ColumnType.CT_UAMT 
                                },
                        new GridColumn
                                {
                                    Title = "t_purc_rate",
                                    Width = 80,
                                    type =ColumnType.CT_UAMT 
                                },
                        new GridColumn
                                {
                                    Title = "t_purc_amt",
                                    Width = 80,
                                    type =ColumnType.CT_UAMT 
                                },
                        new GridColumn
                                {
                                    Title = "t_profit",
                                    Width = 80,
                                    type =ColumnType.CT_UAMT 
                                },
                        new GridColumn
                                {
                                    Title = "t_prf_margin",
                                    Width = 80,
                                    type =ColumnType.CT_UAMT 
                                },
                        new GridColumn
                                {
                                    Title = "t_prf_markup",
                                    Width = 80,
                                    type =ColumnType.CT_UAMT 
                                },
                    };

            dg.Init(cols);

            for (int i = 0; i < vou.aSplit.Count; i++)
            {
                // Only splits with entryType 1 are shown. When the action list is null or shorter
                // than aSplit, the split counts as not deleted.
                if (vou.aSplit[i].aSplit.entryType == 1)
                    if (edInfo.aSplitActions == null || edInfo.aSplitActions.Count <= i || edInfo.aSplitActions[i] != UserAction.delete)
                    {
                        // The row is keyed by the split's index i, not by a count of shown rows.
                        dg.BegingRow(i);
                        decimal amount;

                        // When the voucher type has isPartyDr set, the split amount is negated;
                        // for example, a stored -500 is shown and totalled as 500.
                        if (VouDef.def[vou.hdr.type].isPartyDr == true)
                            amount = (0 - vou.aSplit[i].aSplit.Amount);
                        else
                            amount = vou.aSplit[i].aSplit.Amount;

                        // Rows without an item show just the account name; item rows show "item
                        // (account)".
                        if (vou.aSplit[i].aSplit.item == Guid.Empty)
                            dg.AddCell(OLManager.Accounts.GetName(vou.aSplit[i].aSplit.acc));
                        else
                            dg.AddCell(OLManager.Items.GetName(vou.aSplit[i].aSplit.item)
                                + " (" + OLManager.Accounts.GetName(vou.aSplit[i].aSplit.acc) + ")");


                        // Without an item, only blank quantity, unit and sale-rate cells are
                        // added. The row gets an error and adds nothing to the totals.
                        if (vou.aSplit[i].aSplit.item == Guid.Empty)
                        {
                            dg.AddCell(null);
                            dg.AddCell("");
                            dg.AddCell(null);
                            dg.SetRowError("e_pp_noitem");
                        }
                        else
                        {
                            ItemInfo iInfo = (ItemInfo)OLManager.Items.gcGet(vou.aSplit[i].aSplit.item);
                            OtherUnits ou = new OtherUnits(iInfo);

                            // Quantity gets the same sign handling as the amount, and its decimal
                            // places come from the split's unit.
                            if (VouDef.def[vou.hdr.type].isPartyDr == true)
                                dg.AddCell(new QtyDecPt((0 - vou.aSplit[i].aSplit.enteredQtyAses), ou.GetUnitDecPlaces(vou.aSplit[i].aSplit.unit)));
                            else
                                dg.AddCell(new QtyDecPt(vou.aSplit[i].aSplit.enteredQtyAses, ou.GetUnitDecPlaces(vou.aSplit[i].aSplit.unit)));

                            dg.AddCell(ou.GetUnitName(vou.aSplit[i].aSplit.unit));

                            decimal saleRate = vou.aSplit[i].aSplit.rate;

                            dg.AddCell(saleRate);
                            dg.AddCell(amount);
                            // The purchase price is looked up first for the split's own unit.
                            decimal purcRate = OLManager.plHeaders.GetPurchasePrice(priceListId, vou.aSplit[i].aSplit.item, vou.aSplit[i].aSplit.unit);
                            // If the split's own unit has no price, the main-unit price is tried
                            // and scaled by the unit's ratio. For example, a main-unit price of 10
                            // with a ratio of 12 gives 120. The row then carries a warning naming
                            // the split's unit and the item's prUnit.
                            if (purcRate == 0 && vou.aSplit[i].aSplit.unit != Guid.Empty)
                            {
                                // try with main unit
                                purcRate = OLManager.plHeaders.GetPurchasePrice(priceListId, vou.aSplit[i].aSplit.item, Guid.Empty);
                                if (purcRate != 0)
                                {
                                    decimal ratio = ou.Get(vou.aSplit[i].aSplit.unit).ratio;
                                    purcRate *= ratio;

                                    dg.SetRowWaning("e_pp_cmptrate", ou.Get(vou.aSplit[i].aSplit.unit).name, iInfo.prUnit);
                                }
                            }
                            if (purcRate != 0)
                            {
                                dg.AddCell(purcRate);
                                // abs() makes the purchase amount positive whatever the sign of
                                // the raw quantity, matching the sign-corrected sale amount.
                                decimal purchaseAmount = (purcRate * vou.aSplit[i].aSplit.enteredQtyAses).abs();
                                dg.AddCell(purchaseAmount);
                                // Margin is profit as a percentage of the sale amount, and markup
                                // is profit as a percentage of the purchase amount. For example,
                                // sale 150 and purchase 100 give profit 50, margin 33.33 and
                                // markup 50. A zero divisor leaves the cell null.
                                decimal profitAmount = amount - purchaseAmount;
                                // A loss marks all three profit cells with the ERROR attribute.
                                if (profitAmount < 0)
                                {
                                    dg.AddCell(profitAmount, EGCellAttributes.ERROR);
                                    dg.AddCell(amount != 0 ? (object)(profitAmount / amount * 100) : null, EGCellAttributes.ERROR);
                                    dg.AddCell(purchaseAmount != 0 ? (object)(profitAmount / purchaseAmount * 100) : null, EGCellAttributes.ERROR);
                                }
                                else
                                {
                                    dg.AddCell(profitAmount);
                                    dg.AddCell(amount != 0 ? (object)(profitAmount / amount * 100) : null);
                                    dg.AddCell(purchaseAmount != 0 ? (object)(profitAmount / purchaseAmount * 100) : null);
                                }
                                // Totals grow only inside this branch, so rows with no price found
                                // are left out of both sums.
                                total1 += amount;
                                total2 += purchaseAmount;
                            }
                            else
                            {
                                // No price in either the split's unit or the main unit: the row is
                                // flagged with the price list's name, and its sale-rate and later
                                // cells are not added.
                                dg.SetRowError("e_pp_noprrate", OLManager.plHeaders.GetName(priceListId));
                            }
                        }
                        dg.EndRow();
                    }
            }
            // The footer follows the same column order: the label, three blanks, the sale total, a
            // blank, the purchase total, then profit.
            dg.BegingFooter();
            dg.AddCell("Total");
            dg.AddCell(null);
            dg.AddCell(null);
            dg.AddCell(null);
            dg.AddCell(total1);
            dg.AddCell(null);
            dg.AddCell(total2);
            dg.AddCell(total1 - total2);
            // The label is cleared first so a refill with a zero sale total does not keep the
            // previous percentage. The margin footer cell is only added when total1 is non-zero.
            lblTotalProfitMargin.Text = "";
            if (total1 != 0)
            {
                dg.AddCell((total1 - total2) / total1 * 100);
                lblTotalProfitMargin.Text = ((total1 - total2) / total1 * 100).aAmt() + "%";
                // Red when the overall profit is negative, green otherwise, including zero.
                lblTotalProfitMargin.ForeColor = total1 - total2 < 0 ? Color.Red : Color.Green;
            }
            lblTotalProfitMarkup.Text = "";
            // Markup is guarded separately on total2, since purchase totals can be zero while
            // sales are not.
            if (total2 != 0)
            {
                dg.AddCell((total1 - total2) / total2 * 100);
                lblTotalProfitMarkup.Text = ((total1 - total2) / total2 * 100).aAmt() + "%";
                lblTotalProfitMarkup.ForeColor = total1 - total2 < 0 ? Color.Red : Color.Green;
            }
            dg.EndRow();
            // The grid takes the finished data in one call after all rows and the footer are
            // complete.
            grid.Init(dg);
        }

        /// <summary>
        /// Starts on the default price list; FillList then reads the selection back from the field.
        /// </summary>
        protected override void SetValues()
        {
            fldPriceList.Set(plHeaderList.defaultPrListId);
            FillList();

        }


        /// <summary>
        /// Each price list change rebuilds the whole grid and both total labels against the new
        /// list.
        /// </summary>
        private void fldPriceList_aqValueChanged()
        {

            FillList();


        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The grid is disabled so it only displays, and numFooterLines = 1 matches the single
        /// footer row built by FillList. The labels' design-time text is replaced on every FillList
        /// call.
        /// </summary>
        private void InitializeComponent()
        {
            this.grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.fldPriceList = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.lblTotalProfitMarkup = new System.Windows.Forms.Label();
            this.lblTotalProfitMargin = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(837, 503);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.label2);
            this.panCtrls.Controls.Add(this.label1);
            this.panCtrls.Controls.Add(this.lblTotalProfitMargin);
            this.panCtrls.Controls.Add(this.lblTotalProfitMarkup);
            this.panCtrls.Controls.Add(this.fldPriceList);
            this.panCtrls.Controls.Add(this.grid);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(742, 495);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(750, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 432);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(750, 440);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.aqCusPaintWidht = 0;
            this.grid.aqErrorColumn = true;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.Enabled = false;
            this.grid.Location = new System.Drawing.Point(8, 50);
            this.grid.Name = "grid";
            this.grid.numFooterLines = 1;
            this.grid.Size = new System.Drawing.Size(726, 437);
            this.grid.TabIndex = 1;
            // 
            // fldPriceList
            // 
            this.fldPriceList.aqStrID = "t_price_list";
            this.fldPriceList.BackColor = System.Drawing.Color.Transparent;
            this.fldPriceList.DataSource = "plHeader";
            this.fldPriceList.Error = "";
            this.fldPriceList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPriceList.IsFieldRequired = true;
            this.fldPriceList.LableAlignID = "3";
            this.fldPriceList.Location = new System.Drawing.Point(8, 15);
            this.fldPriceList.Margin = new System.Windows.Forms.Padding(1);
            this.fldPriceList.Name = "fldPriceList";
            this.fldPriceList.Size = new System.Drawing.Size(277, 31);
            this.fldPriceList.TabIndex = 2;
            this.fldPriceList.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldPriceList_aqValueChanged);
            // 
            // lblTotalProfitMarkup
            // 
            this.lblTotalProfitMarkup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalProfitMarkup.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalProfitMarkup.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalProfitMarkup.Location = new System.Drawing.Point(587, 23);
            this.lblTotalProfitMarkup.Name = "lblTotalProfitMarkup";
            this.lblTotalProfitMarkup.Size = new System.Drawing.Size(147, 23);
            this.lblTotalProfitMarkup.TabIndex = 3;
            this.lblTotalProfitMarkup.Text = "12.33";
            this.lblTotalProfitMarkup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalProfitMargin
            // 
            this.lblTotalProfitMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalProfitMargin.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalProfitMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalProfitMargin.Location = new System.Drawing.Point(434, 23);
            this.lblTotalProfitMargin.Name = "lblTotalProfitMargin";
            this.lblTotalProfitMargin.Size = new System.Drawing.Size(147, 23);
            this.lblTotalProfitMargin.TabIndex = 3;
            this.lblTotalProfitMargin.Text = "12.33";
            this.lblTotalProfitMargin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(535, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Margin";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(688, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Markup";
            // 
            // aqButtons
            // 
            this.aqButtons = "b_close";
            // 
            // frmProfitPerc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 542);
            this.ControlBox = false;
            this.Name = "frmProfitPerc";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
