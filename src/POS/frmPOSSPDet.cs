/*
 * Edits a voucher's billing address, party registration type and force-IGST flag. The constructor
 * copies these from the voucher into the fields addrBiiling, idAddrBiiling and partyType, which
 * every handler then shares. Load settles which address object to edit and fills the controls.
 * Search and Change can replace the address or the party type. ReadData writes the working values
 * back into the voucher.
 */
using System;
using System.Windows.Forms;


using GARTEVEX.Core;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;

using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.POS
{
    public partial class frmPOSSPDet : af
    {
        VoucherInfo vou;
        VouEditInfo edInfo;
        /// <summary>
        /// Working copy of the header's party type; the header changes only in ReadData.
        /// </summary>
        int partyType;

        public AddressInfo addrBiiling;

        public Guid idAddrBiiling;


        public frmPOSSPDet(VoucherInfo vou, VouEditInfo edInfo)
        {
            this.vou = vou;
            this.edInfo = edInfo;

            InitializeComponent();

            // May be null here; frmPOSSPDet_Load resolves it before anything reads it.
            addrBiiling = vou.addrBiiling;
            idAddrBiiling = vou.hdr.billAddr;
            partyType = vou.hdr.partyType;

            fldPartyName.MaxLength = 60;
            fldCP.MaxLength = 60;
            fldPhone.MaxLength = 20;
            fldEmail.MaxLength = 255;
            fldAddr1.MaxLength = 120;
            fldAddr2.MaxLength = 120;
            fldCity.MaxLength = 30;
            fldStateOther.MaxLength = 30;
            fldCountry.MaxLength = 30;
            fldPin.MaxLength = 30;
            fldGSTN.MaxLength = 25;

            fldState.DataSource = IndianStates.GetIQList(true);

            // The party-type panel is shown only under India GST settings.
            if (!CompSettingManager.settings.IsIndiaGST)
            {
                panPartyType.Visible = false;
            }
             
                     
        }

        private void ShowFields()
        {
            // The heading names the account on the voucher's first split.
            lblParty.Text = OLManager.Accounts.GetName(vou.aSplit[0].aSplit.acc);
            lblPartyType.Text = iePartyType.GetName(partyType);
            ShowAddress();
            fldForceIgst.Set(vou.hdr.forceIgst);
        }
        private void frmPOSSPDet_Load(object sender, EventArgs e)
        {
            // Three cases: load the stored address by id; if none is found, start from a defaulted
            // new one; otherwise edit a copy of the voucher's address.
            if (addrBiiling == null)
            {
                addrBiiling = OLManager.Addresss.Get(idAddrBiiling);
                if (addrBiiling == null)
                {
                    addrBiiling = new AddressInfo();
                    addrBiiling.SetDefaults();
                }
            }
            else
            {
                // A copy keeps edits off the voucher's object until ReadData. Clearing parent
                // detaches it from any owning account.
                addrBiiling = addrBiiling.GetCopy();
                addrBiiling.parent = Guid.Empty;
            }
           
                ShowFields();
        }

        void ShowAddress()
        {

            fldPartyName.Set(addrBiiling.partyname);
            fldCP.Set(addrBiiling.cp);
            fldPhone.Set(addrBiiling.phone);
            fldEmail.Set(addrBiiling.email);
            fldAddr1.Set(addrBiiling.addr1);
            fldAddr2.Set(addrBiiling.addr2);
            fldCity.Set(addrBiiling.city);
            fldStateOther.Set(addrBiiling.state);
            fldCountry.Set(addrBiiling.country);
            fldPin.Set(addrBiiling.pincode);
            fldGSTN.Set(addrBiiling.gstnNum);

            // The combo is set by index. GetIndex gives -1 for a state not in the list, and that
            // case is handled by fldStateOther.
            fldState.Set((object)IndianStates.GetIndex(addrBiiling.state));
        }

        public override void ReadData()
        {
            // The working object goes onto the voucher before it is filled. Since it is one
            // reference, the field values set below also land on the voucher's address.
            vou.addrBiiling= addrBiiling;
            vou.hdr.partyType  = partyType;
            vou.hdr.billAddr = idAddrBiiling;

            addrBiiling.partyname = fldPartyName.Get();
            addrBiiling.cp = fldCP.Get();
            addrBiiling.phone = fldPhone.Get();
            addrBiiling.email = fldEmail.Get();
            addrBiiling.addr1 = fldAddr1.Get();
            addrBiiling.addr2 = fldAddr2.Get();
            addrBiiling.city = fldCity.Get();
            // -1 means no listed state is chosen, so the free-text field supplies the state.
            if (fldState.GetInt() == -1)
            {
                addrBiiling.state = fldStateOther.Get();
            }
            else
            {
                addrBiiling.state = fldState.GetName();
            }

            addrBiiling.country = fldCountry.Get();
            addrBiiling.pincode = fldPin.Get();
            addrBiiling.gstnNum = fldGSTN.Get();
            vou.hdr.forceIgst = fldForceIgst.Get();
        }
        public override bool ValidateValues()
        {
            string erMsg;
            // GSTIN is checked, against the state name from the combo, only for party types that
            // require it. An empty error message lets validation pass. A nonzero MsgBox result
            // blocks it.
            if (iePartyType.IsGSTINRequired(partyType))
            {
                if (!Util.ValidateGSTN(fldGSTN.Get(), fldState.GetName(), out erMsg))
                {
                    if (erMsg != "")
                    {
                        if (MsgBox.Show(erMsg) != 0)
                        {
                            return false;
                        }

                    }


                }
            }




            return true;
        }

        private void fldState_aqValueChanged()
        {
            // Free-text state is enabled and required only while the combo is at -1. Disabling it
            // clears the text so a stale value is not saved.
            fldStateOther.Enabled = (fldState.GetInt() == -1);
            if (!fldStateOther.Enabled)
            {
                fldStateOther.Set("");
                fldStateOther.IsFieldRequired = false;
            }
            else
            {
                fldStateOther.IsFieldRequired = true;
            }
        }

        private void cmdSearchAddr_Click(object sender, EventArgs e)
        {
            Gartevex.LorroVik.Forms.VouEdit.frmSearchAddr frm = new Gartevex.LorroVik.Forms.VouEdit.frmSearchAddr();

            if (frm.ShowDialog() == DialogResult.OK)
            {

                // For an address owned by an account, the party type follows that account.
                // ShowFields runs before addrBiiling is replaced, so ShowAddress below redraws
                // with the new address.
                if (frm.result.parent != Guid.Empty)
                {
                    AccountInfo acInfo = OLManager.Accounts.GetFromDatabase(frm.result.parent);
                    if (acInfo != null && acInfo.partyType != partyType)
                    {
                        partyType = acInfo.partyType;
                        ShowFields();
                    }
                }
                addrBiiling = frm.result;

                // The id goes to the voucher header's billAddr in ReadData.
                idAddrBiiling = addrBiiling.id;
                ShowAddress();
            }

        }

        private void cmdChangePartyType_Click(object sender, EventArgs e)
        {

            // The current party type is passed in so the list opens with it preselected.
            Gartevex.LorroVik.Forms.Accept.frmAccpetQIList frm = new Gartevex.LorroVik.Forms.Accept.frmAccpetQIList(iePartyType.GetQList(), partyType, "@Select Registration Type", "Registration Types");

            if (frm.ShowDialog() == DialogResult.OK)
            {
                partyType = frm.result;
                lblPartyType.Text = iePartyType.GetName(partyType);
            }

        }

        private void acGroupBox1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
