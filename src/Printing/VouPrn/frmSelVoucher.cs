/*
 * Lets the user pick one voucher, one accounting year at a time. Each year change loads that
 * year's vouchers for vpf into the grid. Selecting a row previews that voucher and enables OK, and
 * ReadData returns the voucher's id in result_vouid. Double-clicking a row accepts the dialog at
 * once.
 */
using System;
using System.Collections.Generic;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Common;
using Gartevex.Core.Common;

namespace Gartevex.Printing.VouPrn
{
    public partial class frmSelVoucher : Gartevex.LorroVik.Engine.Forms.af
    {
        public Guid result_vouid;
        List<VouListInfo> vouList = null;
        /// <summary>
        /// Starts at the user's current year; the allowed range is firstYear to firstYear +
        /// numYears - 1.
        /// </summary>
        int curAccYear = UserConfigManager.config.curYear;
        VPFmtInfo vpf;
        public frmSelVoucher(VPFmtInfo vpf)
        {
            this.vpf = vpf;
            InitializeComponent();
        }

        private void FillList()
        {
            EditGridData ldata = new EditGridData();
            ldata.Init(new List<GridColumn>() 
			{
				new GridColumn(){ Title="t_date",Width=150,type =ColumnType.CT_DATE},
				new GridColumn(){ Title="t_vnum",Width=150,type =ColumnType.CT_STRING},
				new GridColumn(){ Title="t_ref",Width=150,type =ColumnType.CT_STRING},
			});
            //---------------------------------------------------------
            if (vouList != null)
                for (int i = 0; i < vouList.Count; i++)
                {
                    // Row i is keyed by i, which GetSelectedInt returns and which indexes back
                    // into vouList.
                    ldata.BegingRow(i);
                    ldata.AddCell(vouList[i].date);
                    ldata.AddCell(vouList[i].vouNum);
                    ldata.AddCell(vouList[i].szRef);
                    ldata.EndRow();
                }
            lstVouList.Init(ldata, null);
        }

        private void dlgSelVoucher_Load(object sender, EventArgs e)
        {
            AccountigYearChanged();
        }

        private void AccountigYearChanged()
        {
            lblCurYear.Text = GARTEVEX.Core.Common.Util.GetAccYearString(curAccYear);
            cmdPrevYear.Enabled = curAccYear > Company.info.firstYear;
            // Example: firstYear 5 and numYears 3 allow years 5 to 7; next is enabled only while
            // curAccYear + 1 < 8, that is, for years 5 and 6.
            cmdNextYear.Enabled = (curAccYear + 1) < (Company.info.firstYear + Company.info.numYears);
            // The list covers the whole accounting year that starts on that year's first day.
            vouList = GARTEVEX.Core.OLHelper.VoucherList.GetVoucherList(GARTEVEX.Core.Common.dateRange.WholeYear(GARTEVEX.Core.Common.Util.GetFirstDayInAccYear(curAccYear)), vpf);
            FillList();
        }

        private void cmdPrevYear_Click(object sender, EventArgs e)
        {
            // The bounds are checked again here, not only through the disabled buttons.
            if (curAccYear > Company.info.firstYear)
            {
                curAccYear--;
                AccountigYearChanged();
            }
        }

        private void cmdNextYear_Click(object sender, EventArgs e)
        {
            if ((curAccYear + 1) < (Company.info.firstYear + Company.info.numYears))
            {
                curAccYear++;
                AccountigYearChanged();
            }
        }

        private void lstVouList_aqValueChanged()
        {
            int idx = lstVouList.GetSelectedInt();
            // With no selection, the preview is cleared and OK is disabled.
            if (idx == -1)
            {
                smlPreview.Clear();
                DisableButton("b_ok");
                return;
            }
            // The full voucher is read on each selection change to build the preview text.
            VoucherInfo v = VoucherList.Read(vouList[idx].id);
            smlPreview.SMLText = new VoucherPreview(v, VoucherPreviewType.none, v).Get();
            EnableButton("b_ok");
        }

        public override void ReadData()
        {
            int idx = lstVouList.GetSelectedInt();
            if (idx == -1)
            {
                // Guid.Empty marks that no voucher was selected.
                result_vouid = Guid.Empty;
                return;
            }
            result_vouid = vouList[idx].id;
        }

        private void lstVouList_aqDoubleClick(object id)
        {
            AcceptDialog();
        }
    }
}
