/*
 * Renders one adjusted voucher as a 280-pixel card: a bordered panel with the voucher header's
 * type, number, date, reference, remark and first split amount, beside an arrow panel showing
 * either an amount or a Details button. The constructor fills it once, and the buttons then pass
 * the voucher id or the AdjDetEntry to delegates the caller sets, or open a modal preview.
 */
using System;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
namespace Gartevex.LorroVik.Forms.Other
{
    public partial class ucAdjDet : UserControl
    {
        VoucherInfo info;
        AdjDetEntry adj;
        public Gartevex.LorroVik.PanelControls.VoucherSelected ShowVouDetails;
        public EventHandler ShowItemDetails;
        public ucAdjDet(AdjDetEntry adj,VoucherInfo info, bool isOut, bool isItemAdj, decimal amt)
        {
            this.info = info;
            this.adj = adj;
            InitializeComponent();
            // Swaps the designer layout, which puts details at 0 and the arrow at 160: for
            // outgoing, the arrow goes to 0 and details to 120, the arrow's 120-pixel width.
            if (isOut) {
                panArrow.Left = 0;
                panVouDetails.Left = panArrow.Width;
            }
            lblVouType.Text = GARTEVEX.Core.ObjList.const_voutype.GetName(info.hdr.type);
            lblVNum.Text = "Vou.Num.: " + info.hdr.vounum;
            lblDate.Text = "Date: " + GARTEVEX.Core.Common.Util.DateToStringDisp(info.hdr.date);
            lblRef.Text = "ref: " + info.hdr.refer;
            lblRem.Text = "remark: " + info.hdr.remark;
            // Shows only the voucher-details button on the edge that faces the arrow.
            cmdDet1.Visible = isOut;
            cmdDet2.Visible = !isOut;
            if (isItemAdj)
            {
                cmdDetilas.Visible = true;
                lblAmount.Visible = false;
            }
            else {
                cmdDetilas.Visible = false;
                lblAmount.Visible =true;
                lblAmount.Text = amt.aAmt();
            }
            if (VouDef.def[info.hdr.type].kind == VouKind.sale)
            {
                lblAmt.Text = info.aSplit[0].aSplit.Amount.uAmt();
            }
            else {
                lblAmt.Text = info.aSplit[0].aSplit.Amount.uAmt();
            }
        }

        private void ShowDetails(object sender, EventArgs e)
        {
            ShowVouDetails(info.hdr.id);
        }

        private void cmdDetilas_Click(object sender, EventArgs e)
        {
            // Passes the adjustment entry itself as the sender, with no event args.
            ShowItemDetails(adj, null);
        }

        private void cmdPreview_Click(object sender, EventArgs e)
        {
            VoucherPreview vp = new VoucherPreview(info, VoucherPreviewType.none, info);
            frmSMLShow f = new frmSMLShow("t_vou_prev", vp.Get());
            f.ShowDialog(); 
        }
    }
}
