/*
 * Backs a dialog that edits a voucher's billing and shipping addresses for one party. The
 * constructor stores the incoming addresses, ids and flags, then sets field lengths, fills the
 * state lists and adapts the state and GSTN fields to the company's India GST setting. SetValues
 * copies the two AddressInfo objects into the fields, and ReadData writes the fields back into
 * them and into shipAddrIsBillAddr, where the caller can read them as public fields. The search
 * and copy buttons replace an address object and its id, then redraw that side.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmEditVouAddr : af
    {
        /// <summary>
        /// Replaced wholesale by the search and copy handlers, so a caller should read these fields
        /// after the dialog closes instead of keeping its own references.
        /// </summary>
        public AddressInfo addrBiiling;
        public AddressInfo addrShipping;
        int partyType;
        Guid party;
        public bool shipAddrIsBillAddr;
        public Guid idAddrBiiling;
        public Guid idAddrShipping;

        /// <summary>
        /// Fields are assigned before InitializeComponent, and the party id is then used to decide
        /// whether the copy buttons are shown.
        /// </summary>
        public frmEditVouAddr(AddressInfo addrBiiling, AddressInfo addrShipping,  
           int partyType, Guid party, bool shipAddrIsBillAddr, Guid idAddrBiiling, Guid idAddrShipping)
        {
            this.addrBiiling = addrBiiling;
            this.addrShipping = addrShipping;
            this.partyType = partyType;
            this.party = party;
            this.shipAddrIsBillAddr = shipAddrIsBillAddr;
            this.idAddrBiiling = idAddrBiiling;
            this.idAddrShipping = idAddrShipping;

            InitializeComponent();

            // The copy buttons appear only when at least one cached address is read for this
            // party.
            CachedAddresses addrs = new CachedAddresses();
            addrs.Read(party);

            cmdCpShipping.Visible = addrs.list.Count > 0;
            cmdCpBilling.Visible = addrs.list.Count > 0;


           // Only the billing side has a GSTN field, and it forces upper case as it is typed.
           fldGSTN.GetControl().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;

           fldPartyName.MaxLength = 60;
           fldAddr1.MaxLength = 120;
           fldAddr2.MaxLength = 120;
           fldCity.MaxLength = 30;
           fldStateOther.MaxLength = 30;
           fldCountry.MaxLength = 30;
           fldPin.MaxLength = 30;
           fldGSTN.MaxLength = 25;

           fldState.DataSource = IndianStates.GetIQList(true);

           fldCP.MaxLength = 60;
           fldPhone.MaxLength = 20;
           fldEmail.MaxLength = 255;

           fldPartyName_s.MaxLength = 60;
           fldAddr1_s.MaxLength = 120;
           fldAddr2_s.MaxLength = 120;
           fldCity_s.MaxLength = 30;
           fldStateOther_s.MaxLength = 30;
           fldCountry_s.MaxLength = 30;
           fldPin_s.MaxLength = 30;

           fldState_s.DataSource = IndianStates.GetIQList(true);

           fldCP_s.MaxLength = 60;
           fldPhone_s.MaxLength = 20;
           fldEmail_s.MaxLength = 255;

           // Without India GST the state combos are hidden, cleared and disabled, and each
           // free-text state field moves into its combo's place and takes on its label settings.
           if (!CompSettingManager.settings.IsIndiaGST)
           {
               fldState.Visible = false;
               fldState.Clear();
               fldState.Enabled = false;

               fldStateOther.Left = fldState.Left;
               fldStateOther.aqStrID = fldState.aqStrID;
               fldStateOther.Width = fldState.Width;
               fldStateOther.LableAlignID = fldState.LableAlignID;
               fldStateOther.aqLabelPos = fldState.aqLabelPos;

               fldState_s.Visible = false;
               fldState_s.Clear();
               fldState_s.Enabled = false;

               fldStateOther_s.Left = fldState_s.Left;
               fldStateOther_s.aqStrID = fldState_s.aqStrID;
               fldStateOther_s.Width = fldState_s.Width;
               fldStateOther_s.LableAlignID = fldState_s.LableAlignID;
               fldStateOther_s.aqLabelPos = fldState_s.aqLabelPos;

           }

           fldGSTN.Visible = CompSettingManager.settings.IsIndiaGST;
        }

        /// <summary>
        /// The stored state goes into both the free-text field and the combo, whose selection is
        /// found by looking up the state name.
        /// </summary>
        private void ShowBillingAddress()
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
            fldState.Set(IndianStates.GetIndex(addrBiiling.state));
        }

        private void ShowShippingAddress()
        {
            // Every redraw of the shipping side first unticks the same-as-billing box; SetValues
            // sets it again from shipAddrIsBillAddr afterwards.
            chkShippingIsBilling.Set(false);

            fldPartyName_s.Set(addrShipping.partyname);
            fldCP_s.Set(addrShipping.cp);
            fldPhone_s.Set(addrShipping.phone);
            fldEmail_s.Set(addrShipping.email);
            fldAddr1_s.Set(addrShipping.addr1);
            fldAddr2_s.Set(addrShipping.addr2);
            fldCity_s.Set(addrShipping.city);
            fldStateOther_s.Set(addrShipping.state);
            fldCountry_s.Set(addrShipping.country);
            fldPin_s.Set(addrShipping.pincode);

            fldState_s.Set(IndianStates.GetIndex(addrShipping.state));

        }

        protected override void SetValues()
        {

            ShowBillingAddress();

            ShowShippingAddress();

            // The handlers are called directly after setting the box so the shipping panel and its
            // free-text state field match the loaded values.
            chkShippingIsBilling.Set(shipAddrIsBillAddr);

            chkShippingIsBilling_aqValueChanged();

            fldState_s_aqValueChanged();
        }

        /// <summary>
        /// A combo value of -1 makes the state come from the free-text field; otherwise the
        /// selected list name is used. GSTN is read only for billing.
        /// </summary>
        public override void ReadData()
        {
            addrBiiling.partyname = fldPartyName.Get();
            addrBiiling.cp = fldCP.Get();
            addrBiiling.phone = fldPhone.Get();
            addrBiiling.email = fldEmail.Get();
            addrBiiling.addr1 = fldAddr1.Get();
            addrBiiling.addr2 = fldAddr2.Get();
            addrBiiling.city = fldCity.Get();
            // For example, an unlisted state typed as free text is read with the combo at -1, so
            // the typed text becomes the state.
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

            // The shipping fields are still read when the box is ticked, so addrShipping always
            // gets whatever those fields hold.
            shipAddrIsBillAddr = chkShippingIsBilling.Get();

            addrShipping.partyname = fldPartyName_s.Get();
            addrShipping.cp = fldCP_s.Get();
            addrShipping.phone = fldPhone_s.Get();
            addrShipping.email = fldEmail_s.Get();
            addrShipping.addr1 = fldAddr1_s.Get();
            addrShipping.addr2 = fldAddr2_s.Get();
            addrShipping.city = fldCity_s.Get();
            if (fldState_s.GetInt() == -1)
            {
                addrShipping.state = fldStateOther_s.Get();
            }
            else
            {
                addrShipping.state = fldState_s.GetName();
            }
            addrShipping.country = fldCountry_s.Get();
            addrShipping.pincode = fldPin_s.Get();

        }
        /// <summary>
        /// The GSTN is checked against the billing state only when the party type requires one. A
        /// failure with an empty message passes; otherwise the result of MsgBox.Show, cast to int,
        /// decides, and any nonzero value rejects the form.
        /// </summary>
        public override bool ValidateValues()
        {
            string msg;

            if (iePartyType.IsGSTINRequired(partyType) &&
                !Util.ValidateGSTN(fldGSTN.Get(), fldState.GetName(), out msg))
            {
                if (msg != "" && (int)MsgBox.Show(msg) != 0)
                {
                    return false;
                }
            }

            return true;
        }



        /// <summary>
        /// Ticking the box hides the whole shipping panel and rechecks the shipping free-text state
        /// field, which depends on the box too.
        /// </summary>
        private void chkShippingIsBilling_aqValueChanged()
        {
            panShAddr.Visible = !chkShippingIsBilling.Get();
            fldState_s_aqValueChanged();
        }

        /// <summary>
        /// The free-text billing state is usable and required only while the combo is at -1; any
        /// other choice empties it so a stale typed state cannot be read later.
        /// </summary>
        private void fldState_aqValueChanged()
        {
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

        /// <summary>
        /// Like the billing rule, but the field is also disabled when shipping matches billing.
        /// With the box ticked and the combo at -1 it is cleared, so ReadData then stores an empty
        /// shipping state.
        /// </summary>
        private void fldState_s_aqValueChanged()
        {
            fldStateOther_s.Enabled = ((fldState_s.GetInt() == -1) && !chkShippingIsBilling.Get());
            if (!fldStateOther_s.Enabled)
            {
                fldStateOther_s.Set("");
                fldStateOther_s.IsFieldRequired = false;
            }
            else
            {
                fldStateOther_s.IsFieldRequired = !chkShippingIsBilling.Get(); 
            }
        }

        /// <summary>
        /// On OK the search result replaces the billing object and its id, then the fields are
        /// redrawn from it.
        /// </summary>
        private void cmdSearchAddrBilling_Click(object sender, EventArgs e)
        {

            frmSearchAddr f = new frmSearchAddr();
            if (f.ShowDialog() ==  DialogResult.OK)
            {
                addrBiiling = f.result;
                idAddrBiiling = addrBiiling.id;
                ShowBillingAddress();
            }

        }

        private void cmdSearchAddrShipping_Click(object sender, EventArgs e)
        {

            frmSearchAddr f = new frmSearchAddr();
            if (f.ShowDialog() == DialogResult.OK)
            {
                addrShipping = f.result;
                idAddrShipping = addrShipping.id;
                ShowShippingAddress();
            }

        }

        /// <summary>
        /// The chosen id is kept even when no address is found for it; in that case a new
        /// AddressInfo with defaults is shown instead.
        /// </summary>
        private void cmdCpBilling_Click(object sender, EventArgs e)
        {
            frmSelPartyAddr f = new frmSelPartyAddr(party);

            if (f.ShowDialog() == DialogResult.OK)
            {
                  idAddrBiiling = f.addr;
                    addrBiiling = OLManager.Addresss.Get(idAddrBiiling);

                    if (addrBiiling == null)
                    {
                        addrBiiling = new AddressInfo();
                        addrBiiling.SetDefaults();
                    }

                    ShowBillingAddress();
            }

        }

        /// <summary>
        /// Same flow as the billing copy, and ShowShippingAddress also unticks the same-as-billing
        /// box.
        /// </summary>
        private void cmdCpShipping_Click(object sender, EventArgs e)
        {
            frmSelPartyAddr f = new frmSelPartyAddr(party);

            if (f.ShowDialog() == DialogResult.OK)
            {
                  idAddrShipping = f.addr;
                    addrShipping = OLManager.Addresss.Get(idAddrShipping);

                    if (addrShipping == null)
                    {
                        addrShipping = new AddressInfo();
                        addrShipping.SetDefaults();
                    }

                    ShowShippingAddress();  
            }

        }
    }
}
