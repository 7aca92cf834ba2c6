/*
 * Shows voucher statistics for each accounting year in a grid and opens a breakdown form for a
 * chosen year. The constructor loads the year list once, and FillList turns each year into one row
 * by summing that year's entries for each voucher type. Grid rows follow the order of counts, so
 * ShowDetails can map the selected row index back to a year. SetValues fills the labels under the
 * grid with the last voucher date and the company lock date.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.Comp
{
    public class frmVouCount : Gartevex.LorroVik.Engine.Forms.af
    {
        #region Members

        /// <summary>
        /// Row i of the grid is built from counts[i], so ShowDetails depends on this list's order
        /// staying the same after FillList runs.
        /// </summary>
        List<VouCountYear> counts;
        private System.ComponentModel.IContainer components;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid list;
        private Gartevex.LorroVik.Engine.Fields.AqLabel lblEntered;
        private Gartevex.LorroVik.Engine.Fields.AqLabel lblLocked;

        #endregion

        public frmVouCount()
        {
            // InitializeComponent creates the grid, so it has to run before FillList calls
            // list.Init.
            InitializeComponent();
            counts = VoucherList.GetVoucherCountStat();
            FillList();
        }

        protected override void SetValues()
        {
            DateTime d = DataBase.DateQuery(HCSQL.LastVoucherDate());
            // DataBase.MinDate counts as no date and leaves the label empty instead of showing a
            // formatted minimum date.
            lblEntered.Set(d == DataBase.MinDate ? "" : d.ToString(Options.dateDispForamt));

            lblLocked.Set(Company.info.lockdate == DataBase.MinDate ? "" : Company.info.lockdate.ToString(Options.dateDispForamt));
        }

        private void FillList()
        {
            EditGridData gridData = new EditGridData();
            List<GARTEVEX.Core.Common.GridColumn> cols = new List<GARTEVEX.Core.Common.GridColumn>();

            cols.Add(new GARTEVEX.Core.Common.GridColumn() { Title = "t_year", Width = 150, type = GARTEVEX.Core.Common.ColumnType.CT_STRING });
            cols.Add(new GARTEVEX.Core.Common.GridColumn() { Title = "t_vous", Width = 100, type = GARTEVEX.Core.Common.ColumnType.CT_INT });
            cols.Add(new GARTEVEX.Core.Common.GridColumn() { Title = "t_locked", Width = 100, type = GARTEVEX.Core.Common.ColumnType.CT_INT });
            cols.Add(new GARTEVEX.Core.Common.GridColumn() { Title = "t_nlocked", Width = 100, type = GARTEVEX.Core.Common.ColumnType.CT_INT });
            cols.Add(new GARTEVEX.Core.Common.GridColumn() { Title = "t_unposted", Width = 100, type = GARTEVEX.Core.Common.ColumnType.CT_INT });
            cols.Add(new GARTEVEX.Core.Common.GridColumn() { Title = "t_canceled", Width = 100, type = GARTEVEX.Core.Common.ColumnType.CT_INT });

            gridData.Init(cols);

            // A null result leaves the grid with its columns but no rows.
            if (counts != null)
            for (int i = 0; i < counts.Count; i++)
            {
                int count = 0;
                int locked = 0;
                int unlocked = 0;
                int unposted = 0;
                foreach (VouCounts vc in counts[i].counts)
                {
                    count += vc.count;
                    locked += vc.locked;
                    // The variable unlocked adds up canceled counts, which go in the last column;
                    // the not-locked column is count minus locked.
                    unlocked += vc.canceled;
                    unposted += vc.unposted;
                }

                gridData.BegingRow(i);
                gridData.AddCell(Util.GetAccYearString(counts[i].accYear));
                gridData.AddCell(count);
                gridData.AddCell(locked);
                // For example, two voucher types with counts 10 and 5 and locked 4 and 5 give 15
                // vouchers, 9 locked and 6 not locked.
                gridData.AddCell(count - locked);
                gridData.AddCell(unposted);
                gridData.AddCell(unlocked);
                gridData.EndRow();
            }

            list.Init(gridData, null);
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                // Button ids come from aqButtons; this override handles only t_show_details.
                case "t_show_details": ShowDetails(); break;
            }
        }

        private void ShowDetails()
        {
            int i = list.GetSelectedIndex();

            // -1 means no row is selected; the upper bound keeps the index inside counts.
            if (i != -1 && i < counts.Count)
            {
                frmVouCountDetails f = new frmVouCountDetails(counts[i]);
                f.ShowDialog();
            }
        }

        private void list_aqDoubleClick(object id)
        {
            // A double-click does the same as the details button and ignores the id.
            ShowDetails();
        }

		#region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal and only if it exists.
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
            this.lblEntered = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.lblLocked = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(681, 441);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblLocked);
            this.panCtrls.Controls.Add(this.lblEntered);
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(572, 433);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(580, 4);
            this.panButtons.Size = new System.Drawing.Size(97, 433);
            // 
            // list
            // 
            this.list.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Location = new System.Drawing.Point(6, 5);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(561, 392);
            this.list.TabIndex = 5;
            this.list.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.list_aqDoubleClick);
            // 
            // lblEntered
            // 
            this.lblEntered.aqStrID = "t_enterdupto";
            this.lblEntered.BackColor = System.Drawing.Color.Transparent;
            this.lblEntered.Error = "";
            this.lblEntered.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEntered.LableAlignID = null;
            this.lblEntered.Location = new System.Drawing.Point(7, 402);
            this.lblEntered.Margin = new System.Windows.Forms.Padding(0);
            this.lblEntered.Name = "lblEntered";
            this.lblEntered.Size = new System.Drawing.Size(232, 29);
            this.lblEntered.TabIndex = 6;
            this.lblEntered.TabStop = false;
            // 
            // lblLocked
            // 
            this.lblLocked.aqStrID = "ct_lockupto";
            this.lblLocked.BackColor = System.Drawing.Color.Transparent;
            this.lblLocked.Error = "";
            this.lblLocked.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocked.LableAlignID = null;
            this.lblLocked.Location = new System.Drawing.Point(265, 402);
            this.lblLocked.Margin = new System.Windows.Forms.Padding(0);
            this.lblLocked.Name = "lblLocked";
            this.lblLocked.Size = new System.Drawing.Size(232, 29);
            this.lblLocked.TabIndex = 6;
            this.lblLocked.TabStop = false;
            // 
            // frmVouCount
            // 
            this.aqButtons = "b_close||t_show_details";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(681, 480);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmVouCount";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
