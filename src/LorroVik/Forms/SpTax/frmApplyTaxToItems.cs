/*
 * Assigns tax calculations as of a start date to the items selected in a grid, either by one tax
 * group or, when the company uses India GST, through a GST rates dialog. The constructor builds
 * the column list lcc and Load calls ApplyTaxInit before filling the grid. Apply and clear actions
 * change the selected items in OLManager.Items and repaint the grid. Accepting calls
 * ApplyTaxAccept, and closing always calls ApplyTaxClosed and releases the custom field buffers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Forms.Other;
using Gartevex.Core.Common;
using Gartevex.Core.OLHelper;
using Gartevex.Core.UIProvider;

namespace Gartevex.LorroVik.Forms.SpTax
{
    public partial class frmApplyTaxToItems : af
    {
        private DateTime startDate;
        protected List<LccDef> lcc;
        private bool fldCGSTEdited = false;
        private bool fldSGSTEdited = false;

        public frmApplyTaxToItems(DateTime startDate)
        {
            // The buffer is created here so that FillList's SetLCC and the closing ReleaseBuffers
            // always have one to work on.
            if (OLManager.Items.cfBuffer == null)
                OLManager.Items.cfBuffer = new CusFldDataBuffer();

            this.startDate = startDate;
            InitializeComponent();
            lcc = new List<LccDef>();
            // These three fixed entries must stay first: list_EditColumns copies lcc[0] to lcc[2]
            // unchanged and treats entries from index nonCufFldCols (3) on as the editable custom
            // field columns.
            lcc.Add(new LccDef { type = LccType.prevTaxCalc, date = startDate });
            lcc.Add(new LccDef { type = LccType.asonTaxCalc, date = startDate });
            lcc.Add(new LccDef { type = LccType.prevTaxDate, date = startDate });
        }

        private void FillList()
        {
            // The inactive filter is set before the grid reads the items, and the buffer gets the
            // same column list afterwards, so the grid and buffer stay in step.
            OLManager.Items.EnableAll(chkShowInactive.Checked);
            list.Init(OLManager.Items, lcc);
            OLManager.Items.cfBuffer.SetLCC(lcc);
        }

        private void frmApplyTaxToItems_Load(object sender, EventArgs e)
        {
            OLManager.Items.ApplyTaxInit(startDate);
            // The designer already checks this box, so no CheckedChanged fires here and FillList
            // must be called explicitly.
            chkShowInactive.Checked = true;
            FillList();
            lblDate.Set(Util.DateToStringDisp(startDate));

            // Only one of the two apply panels is ever shown, chosen by the GST setting.
            panGST.Visible = CompSettingManager.settings.IsIndiaGST;
            panDefTax.Visible = !CompSettingManager.settings.IsIndiaGST;
        }

        private void list_EditColumns()
        {
            List<LccDef> showCols = new List<LccDef>();
            List<LccDef> nCols = new List<LccDef>();

            // The first nonCufFldCols entries of lcc are the fixed tax columns, so only the
            // entries after them are offered for editing.
            for (int i = nonCufFldCols; i < lcc.Count; i++)
                showCols.Add(lcc[i]);

            frmGridCols d = new frmGridCols(new List<int> { LccType.ItemCusField }, showCols, 0);
            if (d.ShowDialog() == DialogResult.OK)
            {
                nCols.Add(lcc[0]);
                nCols.Add(lcc[1]);
                nCols.Add(lcc[2]);

                for (int i = 0; i < showCols.Count; i++)
                    nCols.Add(showCols[i]);

                // lcc is replaced with the fixed columns followed by showCols as it stands after
                // the dialog, then FillList pushes it to the grid and buffer.
                lcc = nCols;

                FillList();
            }
        }

        public override bool CanAcceptData()
        {
            // A tax group left in the field but not applied prompts the user; answering no keeps
            // the form open and skips ApplyTaxAccept.
            if ((!this.fldTaxGrp.FldIsBlank()) && (MsgBox.Show("n_tax_app_pending") == MessageResponce.no))
                return false;

            OLManager.Items.ApplyTaxAccept();
            return true;
        }

        private void frmApplyTaxToItems_FormClosing(object sender, FormClosingEventArgs e)
        {
            OLManager.Items.ApplyTaxClosed();
            OLManager.Items.cfBuffer.ReleaseBuffers();
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            List<Guid> guidList = list.GetSelectedGuidList();

            if (guidList.Count == 0)
            {
                MsgBox.Show("e_taxcal_no_items");
                return;
            }

            OLManager.Items.ClearTaxCalcs(guidList);
            list.Invalidate(true);
        }

        private void chkShowInactive_CheckedChanged(object sender, EventArgs e)
        {
            FillList();
        }

        private void cmdApply_Click(object sender, EventArgs e)
        {
            List<Guid> guidList = list.GetSelectedGuidList();

            // A blank tax group is checked before the selection, so it is reported first.
            if (fldTaxGrp.FldIsBlank())
            {
                fldTaxGrp.Error = string.Format(StrTable.GetString("err_blank_fld"), fldTaxGrp.GetLabelText());
                fldTaxGrp.Focus();
                return;
            }

            if (guidList.Count == 0)
            {
                MsgBox.Show("e_taxcal_no_items");
                return;
            }

            OLManager.Items.SetTaxCalcs(guidList, fldTaxGrp.Get());
            // Clearing the field after applying stops CanAcceptData from prompting about a pending
            // group.
            fldTaxGrp.Clear();
            list.Invalidate(true);
        }

        private void cmdApplyGST_Click(object sender, EventArgs e)
        {
            List<Guid> guidList = list.GetSelectedGuidList();

            if (guidList.Count == 0)
            {
                MsgBox.Show("e_taxcal_no_items");
                return;
            }

            frmGSTRates d = new frmGSTRates(startDate);
            // Rates are applied only on OK with a non-null result; otherwise the items are left
            // unchanged.
            if (d.ShowDialog() == DialogResult.OK && d.GstRates != null)
            {
                OLManager.Items.SetGSTRates(guidList, d.GstRates);
                list.Invalidate(true);
            }
        }

        /// <summary>
        /// A non-zero IGST is split evenly: 18 sets CGST and SGST to 9 each, unless the user has
        /// typed into that field. A zero IGST leaves both unchanged.
        /// </summary>
        private void fldIGST_Leave(object sender, EventArgs e)
        {
            decimal gstRate = fldIGST.Get();

            if (gstRate != 0)
            {
                if (!fldCGSTEdited)
                {
                    fldCGST.Error = "";
                    fldCGST.Set(gstRate / 2);
                }

                if (!fldSGSTEdited)
                {
                    fldSGST.Error = "";
                    fldSGST.Set(gstRate / 2);
                }
            }
        }

        private void fldCGST_aqValueChangedByUser()
        {
            fldCGSTEdited = true;
        }

        private void fldSGST_aqValueChangedByUser()
        {
            fldSGSTEdited = true;
        }
    }
}
