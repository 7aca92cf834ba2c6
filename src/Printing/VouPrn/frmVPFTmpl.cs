/*
 * Dialog for choosing a voucher type, with the voucher of the given VoucherInfo preselected when
 * one is supplied. Acceptance requires a selection that resolves to a voucher type, through OK or
 * a double-click. ReadData then places the resolved type in result_voutype for the caller to read.
 */
namespace Gartevex.Printing.VouPrn
{
    public partial class frmVPFTmpl : Gartevex.LorroVik.Engine.Forms.af
    {
        GARTEVEX.Core.OLHelper.VoucherInfo vInfo;
        /// <summary>
        /// Stays null unless ReadData runs with a selection that resolves to a voucher type.
        /// </summary>
        public GARTEVEX.Core.OLHelper.VoucherType result_voutype;

        // ---------------------------------------------------------------
        public frmVPFTmpl(GARTEVEX.Core.OLHelper.VoucherInfo vInfo)
        {
            this.vInfo = vInfo;
            InitializeComponent();
        }

        // ---------------------------------------------------------------
        protected override void SetValues()
        {
        }

        // ---------------------------------------------------------------
        public override bool CanAcceptData()
        {
            // Accepts only a non-empty selection that GetFromGuid resolves; the out flag is
            // discarded and the base check is not called.
            bool ok = false;

            System.Guid newVType = VouList.GetSelectedGuid();
            if (newVType != System.Guid.Empty)
            {
                bool isCum;
                if (GARTEVEX.Core.OLHelper.VoucherType.GetFromGuid(newVType, out isCum) != null)
                {
                    ok = true;
                }
            }

            if (!ok)
            {
                VouList.Focus();
                return false;
            }

            return true;
        }

        // ---------------------------------------------------------------
        public override void ReadData()
        {
            System.Guid vid = VouList.GetSelectedGuid();
            if (vid != System.Guid.Empty)
            {
                bool isTmpl;
                // The template flag is discarded, and this assignment can store null if the guid
                // no longer resolves.
                result_voutype = GARTEVEX.Core.OLHelper.VoucherType.GetFromGuid(vid, out isTmpl);
            }
        }

        // ---------------------------------------------------------------
        private void frmVPFTmpl_Load(object sender, System.EventArgs e)
        {
            GARTEVEX.Core.Common.EditGridData vEG = GARTEVEX.Core.OLHelper.VouDef.GetEGList(false,false);
            VouList.Init(vEG);

            if (vInfo != null)
            {
                System.Guid activeVou;
                // An empty cvId means the header's type index selects the id from VouDef.def;
                // otherwise cvId itself is the row to select.
                if (vInfo.hdr.cvId == System.Guid.Empty)
                {
                    activeVou = GARTEVEX.Core.OLHelper.VouDef.def[vInfo.hdr.type].id;
                }
                else
                {
                    activeVou = vInfo.hdr.cvId;
                }

                VouList.SelectRow(activeVou);
            }

            VouList.Focus();
        }

        // ---------------------------------------------------------------
        private void VouList_aqDoubleClick(object id)
        {
            // A double-click goes through the same accept path as OK, so CanAcceptData still
            // applies.
            AcceptDialog();
        }
    }
}
