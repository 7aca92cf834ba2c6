/*
 * Dialog that fills one VPFApplyInfo entry from a voucher type choice and an optional
 * sale/purchase type, and refuses the entry if applyList already holds one with the same four
 * fields. On load the voucher list is filled, and each voucher change shows or hides the
 * sale/purchase-type controls according to the voucher's kind. The checkbox enables or clears the
 * type list. PreAcceptData checks that the required selections exist, ReadData copies them into
 * info, and CanAcceptData compares info with the existing entries.
 */
namespace Gartevex.Printing.VouPrn
{
    public partial class frmVPFApplyEntry: Gartevex.LorroVik.Engine.Forms.af
    {
        /// <summary>
        /// info receives the values in ReadData and is the entry checked for duplicates; applyList
        /// is only read, for that check.
        /// </summary>
        GARTEVEX.Core.ObjList.VPFApplyInfo info;
        GARTEVEX.Core.ObjList.VPFApplyList applyList;

        // ---------------------------------------------------------------
        public frmVPFApplyEntry(GARTEVEX.Core.ObjList.VPFApplyInfo info,
            GARTEVEX.Core.ObjList.VPFApplyList applyList)
        {
            this.info = info;
            this.applyList = applyList;

            InitializeComponent();
        }

        // ---------------------------------------------------------------
        protected override void SetValues()
        {
        }

        // ---------------------------------------------------------------
        public override void ReadData()
        {
            // If nothing is selected, or the guid does not resolve to a voucher type, vouType,
            // cvId and cumChallan keep whatever values info already had.
            System.Guid vid = VouList.GetSelectedGuid();
            if (vid != System.Guid.Empty)
            {
                bool isTmpl;
                GARTEVEX.Core.OLHelper.VoucherType vou = GARTEVEX.Core.OLHelper.VoucherType.GetFromGuid(vid, out isTmpl);
                if (vou != null)
                {
                    info.vouType = vou.vouType;
                    info.cvId = vou.cvId;
                    info.cumChallan = isTmpl;
                }
            }

            // The type list is enabled only while the checkbox is checked, so an unchecked box
            // always stores Guid.Empty as the type.
            if (spTypeList.Enabled)
            {
                info.spType = spTypeList.GetSelectedGuid();
            }
            else
            {
                info.spType = System.Guid.Empty;
            }
        }

        // ---------------------------------------------------------------
        public override bool CanAcceptData()
        {
            // The loop variable shadows the field, hence this.info. All four fields must match: an
            // entry with the same vouType and cvId but a different spType is accepted. The
            // comparison uses whatever info holds, so it reflects the current selection only once
            // ReadData has run.
            foreach (GARTEVEX.Core.ObjList.VPFApplyInfo info in applyList.lst)
            {
                if (
                    info.vouType == this.info.vouType
                    && info.cvId == this.info.cvId
                    && info.spType == this.info.spType
                    && info.cumChallan == this.info.cumChallan)
                {
                    Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_dup_entry");
                    return false;
                }
            }

            return base.CanAcceptData();
        }
        // ---------------------------------------------------------------
        public override bool PreAcceptData()
        {
            // check for valid vou
            System.Guid vid = VouList.GetSelectedGuid();
            // A voucher must be selected, and a sale/purchase type is required only while the
            // checkbox is checked; focus moves to the list that is missing a selection.
            if (vid == System.Guid.Empty)
            {
                VouList.Focus();
                return false;
            }
            
            // sp type 
            if (chkHasSPType.Checked)
            {
                if (spTypeList.GetSelectedGuid() == System.Guid.Empty)
                {
                    spTypeList.Focus();
                    return false;
                }
            }

            return base.PreAcceptData();
        }

        // ---------------------------------------------------------------
        private void frmVPFApplyEntry_Load(object sender, System.EventArgs e)
        {
            // The handler is called directly after Init so that the sale/purchase controls match
            // the initial selection.
            GARTEVEX.Core.Common.EditGridData vEG = GARTEVEX.Core.OLHelper.VouDef.GetEGList(false, true);
            VouList.Init(vEG);
            VouList_aqValueChanged();
        }

        // ---------------------------------------------------------------
        private void VouList_aqValueChanged()
        {
            // Does nothing unless the selection resolves to a voucher type whose vouType is not
            // -1; in that case the controls stay as they were.
            System.Guid vid = VouList.GetSelectedGuid();
            if (vid != System.Guid.Empty)
            {
                GARTEVEX.Core.OLHelper.VoucherType vtype = GARTEVEX.Core.OLHelper.VoucherType.GetFromGuid(vid);
                if (vtype != null && vtype.vouType != -1)
                {
                    if (
                        GARTEVEX.Core.OLHelper.VouDef.def[vtype.vouType].kind == GARTEVEX.Core.OLHelper.VouKind.purc
                        || GARTEVEX.Core.OLHelper.VouDef.def[vtype.vouType].kind == GARTEVEX.Core.OLHelper.VouKind.sale)
                    {
                        if (GARTEVEX.Core.OLHelper.VouDef.def[vtype.vouType].kind == GARTEVEX.Core.OLHelper.VouKind.purc)
                        {
                            // The shared OLManager.spTypes list is filtered to purchase types for
                            // purchase vouchers and to sale types otherwise.
                            GARTEVEX.Core.ObjList.OLManager.spTypes.Enable(new GARTEVEX.Core.ObjList.SelectionCriteria(GARTEVEX.Core.ObjList.scType.spType)
                                {
                                    isPurc = true
                                });
                        }
                        else
                        {
                            GARTEVEX.Core.ObjList.OLManager.spTypes.Enable(new GARTEVEX.Core.ObjList.SelectionCriteria(GARTEVEX.Core.ObjList.scType.spType)
                                {
                                    isPurc = false
                                });
                        }

                        chkHasSPType.Visible = true;
                        spTypeList.Visible = true;

                        // Init runs after the filter is set, and the selection is cleared so a
                        // type chosen for the previous voucher does not carry over.
                        spTypeList.Init(GARTEVEX.Core.ObjList.OLManager.spTypes);
                        spTypeList.ClearSelection();
                    }
                    else
                    {
                        // For other voucher kinds the box is unchecked before the controls are
                        // hidden, so ReadData stores an empty type.
                        chkHasSPType.Checked = false;
                        chkHasSPType.Visible = false;
                        spTypeList.Visible = false;
                    }

                    // Called directly because CheckedChanged is raised only when Checked actually
                    // changes, and in the sale/purchase branch it does not.
                    chkHasSPType_CheckedChanged(null,null);
                }
            }
        }

        // ---------------------------------------------------------------
        private void chkHasSPType_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkHasSPType.Checked)
            {
                spTypeList.Enabled = true;
            }
            else
            {
                // Clearing here means a later recheck starts with no type chosen, so PreAcceptData
                // asks for a fresh pick.
                spTypeList.Enabled = false;
                spTypeList.ClearSelection();
            }
        }
    }
}
