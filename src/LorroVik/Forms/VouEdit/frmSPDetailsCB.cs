/*
 * Edits a voucher's billing party details: the party type, the billing address with its GSTIN, and
 * the force-IGST flag. The constructor takes the voucher's address, address id and party type into
 * form state. Load then settles which address object to edit and fills the fields. The search and
 * change-party-type buttons replace that state. ReadData writes the state and the field values
 * back to the voucher, and ValidateValues checks the GSTIN when the party type needs one.
 */
using System;
using System.Windows.Forms;

using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Forms.Accept;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmSPDetailsCB : Gartevex.LorroVik.Engine.Forms.af
    {
        /// <summary>
        /// Voucher whose header and billing address ReadData writes back to.
        /// </summary>
        private VoucherInfo vou;
        private VouEditInfo edInfo;

        /// <summary>
        /// Working party type; it reaches vou.hdr only in ReadData. It changes through the Change
        /// button, or through a search that picks an address whose parent account has a different
        /// type.
        /// </summary>
        private int partyType;
        /// <summary>
        /// Starts as the voucher's own address reference (possibly null). Load swaps it for a
        /// looked-up, default or GetCopy result before any field is shown.
        /// </summary>
        public AddressInfo addrBiiling;
        public Guid idAddrBiiling;

        public frmSPDetailsCB(VoucherInfo vou, VouEditInfo edInfo)
        {
            this.vou = vou;
            this.edInfo = edInfo;
            // Must precede the MaxLength settings below, because the field controls are created
            // here.
            InitializeComponent();

            this.addrBiiling = vou.addrBiiling;
            this.idAddrBiiling = vou.hdr.billAddr;
            this.partyType = vou.hdr.partyType;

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

            fldState.DataSource = GARTEVEX.Core.Common.IndianStates.GetIQList(true);

            // Without India GST the state combo is hidden, cleared and disabled. The free-text
            // state field takes over its position, label and width, and the GSTIN field is hidden.
            if (!Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST)
            {
                fldState.Visible = false;
                fldState.Clear();
                fldState.Enabled = false;
                fldStateOther.Left = fldState.Left;
                fldStateOther.aqStrID = fldState.aqStrID;
                fldStateOther.Width = fldState.Width;
                fldStateOther.LableAlignID = fldState.LableAlignID;
                fldStateOther.aqLabelPos = fldState.aqLabelPos;
            }

            fldGSTN.Visible = Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST;
        }

        /// <summary>
        /// Throws if vou.aSplit is empty, since the party label reads element 0. It also refreshes
        /// the party type label, which is why the search calls it when the type changes.
        /// </summary>
        private void ShowFields()
        {
            lblParty.Text = OLManager.Accounts.GetName(vou.aSplit[0].aSplit.acc);
            lblPartyType.Text =  iePartyType.GetName(partyType);

            fldCP.Set(addrBiiling.cp);
            fldPhone.Set(addrBiiling.phone);
            fldEmail.Set(addrBiiling.email);
            fldAddr1.Set(addrBiiling.addr1);
            fldAddr2.Set(addrBiiling.addr2);
            fldCity.Set(addrBiiling.city);
            // State-other, country and party name come from the address.
            fldPartyName.Set(addrBiiling.partyname);
            fldStateOther.Set(addrBiiling.state);
            fldCountry.Set(addrBiiling.country);
            fldPin.Set(addrBiiling.pincode);
            fldGSTN.Set(addrBiiling.gstnNum);
            // The same state text feeds both the combo index lookup and the free-text field above.
            fldState.Set((object)GARTEVEX.Core.Common.IndianStates.GetIndex(addrBiiling.state));

            fldForceIgst.Set(vou.hdr.forceIgst);
        }

        /// <summary>
        /// When the voucher has no address object, it is loaded by idAddrBiiling; if that lookup
        /// finds nothing, a new address with defaults is used. An existing object is replaced by
        /// its GetCopy with parent set to Guid.Empty.
        /// </summary>
        private void frmSPDetailsCB_Load(object sender, EventArgs e)
        {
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
                addrBiiling = addrBiiling.GetCopy();
                addrBiiling.parent = Guid.Empty;
            }
            
            ShowFields();
        }

        /// <summary>
        /// Like ShowFields but without the party labels and force-IGST flag.
        /// </summary>
        private void ShowAddress()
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
            fldState.Set((object)GARTEVEX.Core.Common.IndianStates.GetIndex(addrBiiling.state));
        }

        public override void ReadData()
        {
            // The reference is assigned first, and the same object is then filled below, so the
            // voucher receives the edited values.
            vou.addrBiiling = addrBiiling;
            vou.hdr.partyType = partyType;
            vou.hdr.billAddr = idAddrBiiling;

            addrBiiling.partyname = fldPartyName.Get();
            addrBiiling.cp = fldCP.Get();
            addrBiiling.phone = fldPhone.Get();
            addrBiiling.email = fldEmail.Get();
            addrBiiling.addr1 = fldAddr1.Get();
            addrBiiling.addr2 = fldAddr2.Get();
            addrBiiling.city = fldCity.Get();
            // -1 from the combo means no listed state, so the free-text state is stored; otherwise
            // the combo's state name is stored.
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
            string errormsg;
            // Only a failed check for a party type that needs a GSTIN can stop the form. An empty
            // error message passes, and a non-empty one blocks unless the user answers yes.
            if (iePartyType.IsGSTINRequired(partyType) && !GARTEVEX.Core.Common.Util.ValidateGSTN(fldGSTN.Get(), fldState.GetName(), out errormsg))
            {
                if (errormsg != "")
                {
                    if (MsgBox.Show(errormsg) != Gartevex.Core.UIProvider.MessageResponce.yes)
                        return false;
                }
            }

            return true;
        }

        private void fldState_aqValueChanged()
        {
            // The free-text state is enabled and required only when the combo gives -1; otherwise
            // it is cleared and made optional.
            fldStateOther.Enabled = fldState.GetInt() == -1;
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
            frmSearchAddr f = new frmSearchAddr();
            if (f.ShowDialog() == DialogResult.OK)
            {
                // An address with a parent account takes that account's party type when it
                // differs.
                if (f.result.parent != Guid.Empty)
                {
                    AccountInfo a =  OLManager.Accounts.GetFromDatabase(f.result.parent);
                    if (a != null && a.partyType != partyType)
                    {
                        partyType = a.partyType;
                        ShowFields();
                    }
                }

                addrBiiling = f.result;
                // Stored so that ReadData writes the picked address id to vou.hdr.billAddr.
                idAddrBiiling = addrBiiling.id;
                // Must run after ShowFields, which fills fields from the old address, so the
                // picked address wins.
                ShowAddress();
            }
        }

        private void cmdChangePartyType_Click(object sender, EventArgs e)
        {
            // Opens the list preselected on the current type. On OK only the type and its label
            // change; the address fields are left as they are.
            frmAccpetQIList f = new frmAccpetQIList(iePartyType.GetQList(), partyType, "@Select Registration Type", "Registration Types");
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                partyType = f.result;
                lblPartyType.Text = iePartyType.GetName(partyType);
            }
        }
    }
}
