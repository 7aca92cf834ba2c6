/*
 * Lists the given vouchers in a grid of date, type and number, and shows beside it a preview of
 * the selected row. Each grid row is tagged with its index in vouList, and the selection handler
 * reads that index back to pick the voucher to preview; vouList is only read. isTarget changes
 * only the title text, which also becomes the window caption on load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.PanelFields;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    /// <summary>
    /// Shows the source documents a voucher was pulled from, or the target documents that pulled
    /// from it (isTarget), with a preview of the selected one.
    /// </summary>
    public class frmShowOSDList : af
    {
        private readonly List<VoucherInfo> vouList;
        private readonly bool isTarget;
        private Engine.Controls.acEditGrid.acEditGrid grid;
        private Label lblTitle;
        private pfSML smlPreview;

        public frmShowOSDList(List<VoucherInfo> vouList, bool isTarget)
        {
            this.vouList = vouList;
            this.isTarget = isTarget;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            grid = new Engine.Controls.acEditGrid.acEditGrid();
            lblTitle = new Label();
            smlPreview = new pfSML();
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            SuspendLayout();
            panExHelp.Location = new Point(0, 39);
            panExHelp.Size = new Size(885, 413);
            panCtrls.Controls.Add(lblTitle);
            panCtrls.Controls.Add(grid);
            panCtrls.Controls.Add(smlPreview);
            panCtrls.Location = new Point(4, 4);
            panCtrls.Size = new Size(790, 405);
            panButtons.Location = new Point(798, 4);
            panButtons.Size = new Size(83, 405);
            lblTitle.AutoSize = true;
            lblTitle.Location = new Point(3, 6);
            lblTitle.Text = Gartevex.Core.Common.StrTable.GetString(isTarget ? "frmTargDocs" : "frmShowOSDList");
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            grid.BorderStyle = BorderStyle.FixedSingle;
            grid.Location = new Point(0, 24);
            grid.Size = new Size(325, 381);
            grid.TabIndex = 0;
            grid.aqValueChangedByUser += new Engine.Fields.ValueChanged(grid_aqValueChangedByUser);
            smlPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            smlPreview.BackColor = Color.White;
            smlPreview.BorderStyle = BorderStyle.FixedSingle;
            smlPreview.IsMsgParsing = true;
            smlPreview.Location = new Point(329, 0);
            smlPreview.Size = new Size(461, 405);
            smlPreview.SMLText = "";
            smlPreview.TabIndex = 1;
            aqButtons = "b_close";
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(885, 452);
            ControlBox = false;
            Name = "frmShowOSDList";
            Load += new EventHandler(frmShowOSDList_Load);
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            ResumeLayout(false);
        }

        private void frmShowOSDList_Load(object sender, EventArgs e)
        {
            Text = lblTitle.Text;
            EditGridData data = new EditGridData();
            data.Init(new List<GridColumn>()
            {
                new GridColumn{Title = "t_date", Width = 90, type = ColumnType.CT_DATE},
                new GridColumn{Title = "ct_type", Width = 130, type = ColumnType.CT_STRING},
                new GridColumn{Title = "t_vnum", Width = 100, type = ColumnType.CT_STRING}
            });
            for (int i = 0; i < vouList.Count; i++)
            {
                // Each row begins with its index in vouList, the number the preview handler reads
                // back.
                data.BegingRow(i);
                data.AddCell(vouList[i].hdr.date);
                data.AddCell(const_voutype.GetName(vouList[i].hdr.type));
                data.AddCell(vouList[i].hdr.vounum);
                data.EndRow();
            }
            grid.Init(data, null);
            // Called once after filling, so a preview shows for the initial selection without any
            // user change.
            grid_aqValueChangedByUser();
        }

        private void grid_aqValueChangedByUser()
        {
            int pos = grid.GetSelectedInt();
            // A selection outside vouList, as with an empty list, clears the preview instead of
            // indexing the list.
            if (pos < 0 || pos >= vouList.Count)
            {
                smlPreview.Clear();
                return;
            }
            smlPreview.SMLText = new VoucherPreview(vouList[pos], VoucherPreviewType.none, vouList[pos]).Get();
        }
    }
}
