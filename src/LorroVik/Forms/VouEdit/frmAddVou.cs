/*
 * Lets the user start new vouchers in several ways: the standard voucher-type buttons, the custom
 * voucher list, a cash/bank account dialog, pasting a copied voucher, or a multi-voucher dialog.
 * Load checks the voucher-count limit, fills the custom and copied-voucher grids, collects the
 * buttons into a list and subscribes to their click event. Paths that call
 * ObjDataHelper.AddVoucher set hasAddedVouchers on success, and the multi-voucher dialog's flag is
 * folded in, so the caller can read it after the form closes. Key presses go to every button's
 * ProcessKey, and Return runs the custom-list Add action.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.Engine;
using Gartevex.Core.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmAddVou : af
    {
        /// <summary>
        /// Becomes true after any successful add from this form or from the multi-voucher dialog;
        /// the cash/bank dialog path does not change it.
        /// </summary>
        public bool hasAddedVouchers;
        /// <summary>
        /// Filled in Load and walked by the KeyPress handler, so a button left out of this list
        /// gets neither the click subscription nor key handling.
        /// </summary>
        List<ucVouBtn> voubuttons = new List<ucVouBtn>();
        /// <summary>
        /// Return adds the voucher selected in the custom list; returning true marks the key as
        /// handled.
        /// </summary>
        protected override bool ProcessReturnKey()
        {
            cmdAdd_Click(null, null);
            return true;
        }

        public frmAddVou()
        {
            hasAddedVouchers = false;
            InitializeComponent();
            // Limits the account search to cash/bank accounts, which cmdCashBankVou_Click needs.
            fldCBVouAcc.sc = new SelectionCriteria(scType.cash_bank);
        }

        /// <summary>
        /// Rebuilds the custom voucher grid with two string columns; it runs on load and again
        /// whenever the user toggles the show-inactive checkbox, whose value is passed to the fill
        /// call.
        /// </summary>
        void Filllist()
        {
            EditGridData egd = new EditGridData();
            egd.Init(new List<GridColumn>
            {
                new GridColumn
                {
                    Title = "t_vou", type = ColumnType.CT_STRING, Width = 130
                },
                new GridColumn
                {
                    Title = "t_basedon", type = ColumnType.CT_STRING, Width = 130
                }
            });

            OLManager.cusVous.FillAddVouList(egd, fldShowInactive.Get());
            CusVouList.Init(egd, null);
        }
        private void dlgAddVou_Load(object sender, EventArgs e)
        {
            // When the voucher-count limit check fails, a message is shown and Close is called.
            if (!LiteLimits.Check(LiteLimitTypes.VoucherCount))
            {
                EngineUIProvider.ShowLiteLimitMessage(LiteLimits.GetErrorText(LiteLimitTypes.VoucherCount));
                Close();
            }
            Filllist();
            OLManager.cpVous.EnableAll(true);
            gridCPVou.Init(OLManager.cpVous, null);
            voubuttons.Add(vb_contra); voubuttons.Add(vb_journal); voubuttons.Add(vb_payment);
            voubuttons.Add(vb_purchase); voubuttons.Add(vb_receipt); voubuttons.Add(vb_sales);
            voubuttons.Add(vb_dcout); voubuttons.Add(vb_dcin);
            voubuttons.Add(vb_poin); voubuttons.Add(vb_poout);
            voubuttons.Add(vb_quotout); voubuttons.Add(vb_quotin);
            voubuttons.Add(vb_gtr); 
            voubuttons.Add(vb_crexp); voubuttons.Add(vb_crast);

            voubuttons.Add(vb_saleRet); voubuttons.Add(vb_purcRet);
            voubuttons.Add(vb_saleRetDC); voubuttons.Add(vb_purcRetDC);
            voubuttons.Add(vb_prod);
            voubuttons.Add(vb_jgOut); voubuttons.Add(vb_jgIn); voubuttons.Add(vb_jrIn); voubuttons.Add(vb_jrOut);
            voubuttons.Add(vb_crexpRet); voubuttons.Add(vb_crastRet);
            foreach (ucVouBtn vb in voubuttons)
            {
                vb.VouButtonClicked += new dVouButtonClicked(this.VouButtonClicked);
            }
            // The four job-work buttons are shown only when that feature is available.
            vb_jgOut.Visible = Util.IsAvailable(URF.jobwork);
            vb_jgIn.Visible = Util.IsAvailable(URF.jobwork);
            vb_jrIn.Visible = Util.IsAvailable(URF.jobwork);
            vb_jrOut.Visible = Util.IsAvailable(URF.jobwork);
            // Enabled only when some voucher id has been copied, since pasting uses
            // Util.copiedVoucherId.
            cmdPasteVouRec.Enabled = Util.copiedVoucherId != Guid.Empty;
        }

        /// <summary>
        /// Keeps opening a new voucher of the same type while each add succeeds and repeatVouEntry
        /// is on, and stops at the first add that returns false. Example: with repeat on, two saves
        /// then a cancel make three AddVoucher calls and leave the flag true.
        /// </summary>
        void VouButtonClicked(int voutype)
        {
            bool cancel = false;
            while (!cancel)
            {
                if (ObjDataHelper.AddVoucher(new VoucherType(voutype, Guid.Empty), null, Guid.Empty, Guid.Empty))
                {
                    hasAddedVouchers = true;

                    if (!UserConfigManager.config.repeatVouEntry)                      
                        cancel = true;
                }
                else
                    cancel = true;
            }
        }

        private void frmAddVou_KeyPress(object sender, KeyPressEventArgs e)
        {
            foreach (ucVouBtn vb in voubuttons)
                vb.ProcessKey(e.KeyChar);
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            Guid id = CusVouList.GetSelectedGuid();
            AddVoucher(id);
        }

        private void fldShowInactive_aqValueChangedByUser()
        {
            Filllist();
        }

        private void VouList_aqDoubleClick(object id)
        {
            cmdAdd_Click(null, null);
        }

        private void cmdCashBankVou_Click(object sender, EventArgs e)
        {
            // An empty account puts focus back on the field instead of opening the dialog.
            Guid id = fldCBVouAcc.Get();
            if (id != Guid.Empty)
            {
                frmCBVou cbvou = new frmCBVou(id);
                cbvou.ShowDialog();
            }
            else
            {
                fldCBVouAcc.Focus();
            }
        }

        /// <summary>
        /// Maps a custom-list row id to its VoucherType; an empty id or an unknown type adds
        /// nothing.
        /// </summary>
        private void AddVoucher(Guid id)
        {
            if (id != Guid.Empty)
            {
                VoucherType vt = VoucherType.GetFromGuid(id);
                if (vt != null)
                {
                    if (ObjDataHelper.AddVoucher(vt, null, Guid.Empty, Guid.Empty))
                        hasAddedVouchers = true;
                }
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            AcceptDialog();
        }

        void PasteVou(Guid id)
        {
            // The new voucher takes the copied header's type and cvId, and the source voucher id
            // is passed as the last argument.
            VouHeaderInfo vhi = OLManager.VouHeaders.Get(id);
            if (vhi != null)
            {
                if (ObjDataHelper.AddVoucher(new VoucherType(vhi.type, vhi.cvId), null, Guid.Empty, id))
                    hasAddedVouchers = true;
            }
        }

        private void cmdPasteVouRec_Click(object sender, EventArgs e)
        {
            PasteVou(Util.copiedVoucherId);
        }

        private void cmdPasteVou_Click(object sender, EventArgs e)
        {
            Guid id = gridCPVou.GetSelectedGuid();
            if (id != Guid.Empty)
            {
                // The grid row id keys the cpVouInfo entry, whose vouId is the voucher to paste.
                cpVouInfo cpvi = (cpVouInfo)OLManager.cpVous.gcGet(id);
                if (cpvi != null)
                    PasteVou(cpvi.vouId);
            }
        }

        private void gridCPVou_aqDoubleClick(object id)
        {
            cmdPasteVou_Click(null, null);
        }

        private void cmdDelCpVou_Click(object sender, EventArgs e)
        {
            Guid id = gridCPVou.GetSelectedGuid();
            if (id != Guid.Empty)
            {
                cpVouInfo cpvi = (cpVouInfo)OLManager.cpVous.gcGet(id);
                if (cpvi != null)
                {
                    // After deleting, the list is re-enabled and the grid refreshed so the removed
                    // row disappears.
                    OLManager.cpVous.gcDel(cpvi);
                    OLManager.cpVous.EnableAll(true);
                    gridCPVou.DataChanged(null);
                }
            }
        }

        private void cmdMultVou_Click(object sender, EventArgs e)
        {
            frmMultiVou mv = new frmMultiVou();
            mv.ShowDialog();
            if (mv.hasAddedVouchers)
                hasAddedVouchers = true;
        }
    }
}
