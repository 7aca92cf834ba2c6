/*
 * Lets the user choose one or more source vouchers from a grid and previews the selected one. On
 * load, FillList builds a grid of date, type name and number from vouList, with each row id set to
 * its list index. Changing the selection renders that voucher as SML into the preview pane, using
 * fldVisibilityVou. ReadData maps the selected row ids back to vouList entries in result_srcdoc,
 * and a double-click accepts the dialog.
 */
using System;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmSelOSDoc : af
    {
        /// <summary>
        /// The list order fixes the row ids, so grid row i is vouList[i].
        /// </summary>
        List<VoucherInfo> vouList;
        /// <summary>
        /// Set only by ReadData and null until it runs.
        /// </summary>
        public List<VoucherInfo> result_srcdoc;
        VoucherInfo fldVisibilityVou;

        public frmSelOSDoc(List<VoucherInfo> vouList, VoucherInfo fldVisibilityVou)
        {
            this.vouList = vouList;
            this.fldVisibilityVou = fldVisibilityVou;
            InitializeComponent();
        }

        void FillList()
        {
            EditGridData data = new EditGridData();
            data.Init(new List<GridColumn>()
                                {
                                    new GridColumn{Title = "t_date",Width = 150,type = ColumnType.CT_DATE},
                                    new GridColumn{Title = "ct_type",Width = 150,type = ColumnType.CT_STRING},
                                    new GridColumn{Title = "t_vnum",Width = 150,type = ColumnType.CT_STRING}
                                });

            for (int i = 0; i < vouList.Count; i++)
            {
                data.BegingRow(i);
                data.AddCell(vouList[i].hdr.date);
                data.AddCell(const_voutype.GetName(vouList[i].hdr.type));
                data.AddCell(vouList[i].hdr.vounum);
                data.EndRow();
            }
            OSDocsGrid.Init(data, null);
            // Called directly so the preview matches the initial selection, or is cleared when
            // nothing is selected.
            OSDocsGrid_aqValueChangedByUser();
        }

        private void frmSelOSDoc_Load(object sender, EventArgs e)
        {
            FillList();
        }

        public override void ReadData()
        {
            // The selected ids are the indices passed to BegingRow, so they index vouList
            // directly.
            List<int> lst = OSDocsGrid.GetSelectedIntList();
            result_srcdoc = new List<VoucherInfo>();
            foreach (int i in lst)
            {
                result_srcdoc.Add(vouList[i]);
            }
        }

        void OSDocsGrid_aqValueChangedByUser()
        {
            int pos = OSDocsGrid.GetSelectedInt();
            // -1 means no row is selected.
            if (pos == -1)
            {
                smlPreview.Clear();
                return ;
            }
            smlPreview.SMLText = new VoucherPreview(vouList[pos], VoucherPreviewType.none, fldVisibilityVou).Get();
        }

        private void OSDocsGrid_aqDoubleClick(object id)
        {
            AcceptDialog();
        }

    }
}
