/*
 * Lists the statistics of one accounting year, with one grid row for each voucher-type entry. The
 * constructor keeps the given year, sorts its entries in place, then builds the grid, so rows
 * appear in sorted order. Counts are shown as stored, except the not-locked column, which is
 * computed.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.Comp
{
    public class frmVouCountDetails : Gartevex.LorroVik.Engine.Forms.af
    {
        #region Members

        VouCountYear counts;
        private System.ComponentModel.IContainer components;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid list;

        #endregion
        public frmVouCountDetails(VouCountYear counts)
        {
            this.counts = counts;

            // InitializeComponent creates the grid, so it has to run before FillList.
            InitializeComponent();
            // Sorts by the entries' default ordering, in place on the list held by the year that
            // was passed in.
            counts.counts.Sort();
            FillList();
        }

        private void FillList()
        {
            EditGridData gridData = new EditGridData();
            List<GARTEVEX.Core.Common.GridColumn> cols = new List<GARTEVEX.Core.Common.GridColumn>();

            cols.Add(new GARTEVEX.Core.Common.GridColumn() { Title = "ct_vou_type", Width = 150, type = GARTEVEX.Core.Common.ColumnType.CT_STRING });
            cols.Add(new GARTEVEX.Core.Common.GridColumn() { Title = "t_vous", Width = 100, type = GARTEVEX.Core.Common.ColumnType.CT_INT });
            cols.Add(new GARTEVEX.Core.Common.GridColumn() { Title = "t_locked", Width = 100, type = GARTEVEX.Core.Common.ColumnType.CT_INT });
            cols.Add(new GARTEVEX.Core.Common.GridColumn() { Title = "t_nlocked", Width = 100, type = GARTEVEX.Core.Common.ColumnType.CT_INT });
            cols.Add(new GARTEVEX.Core.Common.GridColumn() { Title = "t_unposted", Width = 100, type = GARTEVEX.Core.Common.ColumnType.CT_INT });
            cols.Add(new GARTEVEX.Core.Common.GridColumn() { Title = "t_canceled", Width = 100, type = GARTEVEX.Core.Common.ColumnType.CT_INT });

            gridData.Init(cols);

            // Row index i matches the entry's position after the sort.
            for (int i = 0; i < counts.counts.Count; i++)
            {
                gridData.BegingRow(i);
                // The type column shows the name that const_voutype.GetName returns for the stored
                // type value.
                gridData.AddCell(GARTEVEX.Core.ObjList.const_voutype.GetName(counts.counts[i].vouType));
                gridData.AddCell(counts.counts[i].count);
                gridData.AddCell(counts.counts[i].locked);
                // Not locked is count minus locked; for example, 10 vouchers with 4 locked show 6.
                gridData.AddCell(counts.counts[i].count - counts.counts[i].locked);
                gridData.AddCell(counts.counts[i].unposted);
                gridData.AddCell(counts.counts[i].canceled);
                gridData.EndRow();
            }

            list.Init(gridData, null);
        }

		#region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal and only if it exists,
            // then lets the base form clean up its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.list = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(761, 504);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(666, 496);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(674, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 496);
            // 
            // list
            // 
            this.list.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Location = new System.Drawing.Point(6, 6);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(655, 483);
            this.list.TabIndex = 6;
            // 
            // frmVouCountDetails
            // 
            this.aqButtons = "b_close";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(761, 543);
            this.ControlBox = false;
            this.Name = "frmVouCountDetails";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

    }
}
