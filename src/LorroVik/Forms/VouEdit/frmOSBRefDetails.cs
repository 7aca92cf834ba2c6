/*
 * Shows the vouchers held in an OSBDetails object in a grid, with a preview of the selected one
 * beside it. On load, FillList builds one grid row per entry of refDetails.list, keyed by its list
 * position, and preselects refDetails.selectedIndex. The selection handler then runs once so the
 * preview matches that first selection. Each later change re-renders the preview from the list
 * entry at the selected index.
 */
using System;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmOSBRefDetails : af
    {
        private OSBDetails refDetails;

        public frmOSBRefDetails(OSBDetails refDetails)
        {
            this.refDetails = refDetails;
            InitializeComponent();
        }

        private void FillList()
        {
            EditGridData eg = new EditGridData();
            eg.Init(new List<GridColumn>{
                new GridColumn{Title = "t_date", Width = 150, type = ColumnType.CT_DATE},
                new GridColumn{Title = "ct_type", Width = 150, type = ColumnType.CT_STRING},
                new GridColumn{Title = "t_vnum", Width = 150, type = ColumnType.CT_STRING},
                });
            for (int i = 0; i < refDetails.list.Count; i++)
            {
                // The row key is the list position i, which is why the selection handler can index
                // refDetails.list directly with GetSelectedInt.
                eg.BegingRow(i);
                eg.AddCell(refDetails.list[i].vou.hdr.date);
                eg.AddCell(const_voutype.GetName(refDetails.list[i].vou.hdr.type));
                eg.AddCell(refDetails.list[i].vou.hdr.vounum);
                eg.EndRow();
            }
            OSDocsGrid.Init(eg, null);
            if (refDetails.selectedIndex != -1)
            {
                OSDocsGrid.SelectRow(refDetails.selectedIndex);
            }
        }

        private void frmOSBRefDetails_Load(object sender, EventArgs e)
        {
            FillList();
            // Run once after filling so the preview shows the preselected row as soon as the form
            // opens.
            OSDocsGrid_aqValueChangedByUser();
        }

        private void OSDocsGrid_aqValueChangedByUser()
        {
            int ind = OSDocsGrid.GetSelectedInt();
            // -1 means no row is selected, and the preview is emptied.
            if (ind == -1)
            {
                smlPreview.Clear();
                return;
            }
            smlPreview.SMLText = new VoucherPreview(refDetails.list[ind].vou, VoucherPreviewType.none, refDetails.list[ind].vou).Get();
        }

        public override void ProcessButton(string btn)
        {
            if (btn == "Close")
            {
                Close();
                return;
            }
            base.ProcessButton(btn);
        }
    }
}
