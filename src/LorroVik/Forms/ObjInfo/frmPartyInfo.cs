/*
 * Edits a party account and its default address: the constructor loads the account's cached
 * addresses and picks the default one, SetValues copies account and address values into the
 * fields, and ReadData writes them back into the same objects. A new default address is created
 * only when none existed and the checkbox is ticked. PreAcceptData rejects a name held by another
 * account, and ValidateValues checks location names and the GSTIN. When IsIndiaGST is off, the
 * state combo is hidden and the free-text state field takes its place and label.
 */
using System;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmPartyInfo : af
    {
        /// <summary>
        /// Edited in place: ReadData writes the field values straight into this object.
        /// </summary>
        AccountInfo acc = null;
        public CachedAddresses chchedAddr;
        public frmPartyInfo(AccountInfo acc)
        {
            this.acc = acc;
            InitializeComponent();
            fldGSTN.GetControl().CharacterCasing = CharacterCasing.Upper;
            chchedAddr = new CachedAddresses();
            // acc must not be null here, since its id is read to load the addresses.
            chchedAddr.Read(acc.id);
            // These limits replace the designer's MaxLength of 32767.
            fldName.MaxLength = 60;
            fldPrName.MaxLength = 60;
            fldDescr.MaxLength = 120;
            fldAddrName.MaxLength = 60;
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

            ca = null;
            // If several addresses are flagged default, the last one in list order wins; ca stays
            // null when none is.
            foreach (CachedAddressesInfo addr in chchedAddr.list)
            {
                if (addr.addr.isDefault)
                {
                    ca = addr;
                }
            }

            // The free-text state field is moved onto the hidden combo's position, width and label
            // so it stands in for it.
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
            fldPartType.Visible = Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST;
        }
        /// <summary>
        /// The default address being edited; stays null until ReadData creates one.
        /// </summary>
        CachedAddressesInfo ca;
        protected override void SetValues()
        {
            fldName.Set(acc.name);
            fldPrName.Set(acc.prName);
            fldDescr.Set(acc.descr);
            fldTrackOSB.Set(acc.trackBills);
            fldPriceList.Set(acc.prList);
            fldCreditPeriod.Set(acc.creditperiod);
            // The list is bound and filled before Set so the stored partyType can be selected.
            fldPartType.DataSource = iePartyType.GetQList();
            fldPartType.FillList();
            fldPartType.Set(acc.partyType);
            if (ca != null)
            {
                fldAddrName.Set(ca.addr.name);
                fldCP.Set(ca.addr.cp);
                fldPhone.Set(ca.addr.phone);
                fldEmail.Set(ca.addr.email);
                fldAddr1.Set(ca.addr.addr1);
                fldAddr2.Set(ca.addr.addr2);
                fldCity.Set(ca.addr.city);
                // The state text goes into the free-text field in both modes; under GST the combo
                // is also set to the matching index.
                fldStateOther.Set(ca.addr.state);
                fldCountry.Set(ca.addr.country);
                fldPin.Set(ca.addr.pincode);
                fldGSTN.Set(ca.addr.gstnNum);
                if (Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST)
                {
                    fldState.Set(IndianStates.GetIndex(ca.addr.state));
                }
                // With an existing default address the checkbox is forced on and hidden, so the
                // address fields stay editable and ReadData updates that address.
                chkDefAddr.Set(true);
                chkDefAddr.Visible = false;
            }
            else
            {
                chkDefAddr.Visible = true;
                // Applies the enabled and required state that matches the checkbox's current
                // value.
                chkDefAddr_aqValueChangedByUser();
            }
        }
        public override void ReadData()
        {
            acc.name = fldName.Get();
            acc.prName = fldPrName.Get();
            acc.descr = fldDescr.Get();
            acc.trackBills = fldTrackOSB.Get();
            acc.prList = fldPriceList.Get();
            acc.creditperiod = fldCreditPeriod.Get();
            acc.partyType = fldPartType.GetInt();
            // The new address is appended to chchedAddr.list with defaults and isDefault set, so
            // callers reach it through chchedAddr.
            if (ca == null && chkDefAddr.Get())
            {
                ca = new CachedAddressesInfo(); 
                ca.addr.SetDefaults();
                ca.addr.isDefault = true;
                chchedAddr.list.Add(ca);
            }
            if (ca != null)
            {
                ca.addr.name = fldAddrName.Get();
                ca.addr.cp = fldCP.Get();
                ca.addr.phone = fldPhone.Get();
                ca.addr.email = fldEmail.Get();
                ca.addr.addr1 = fldAddr1.Get();
                ca.addr.addr2 = fldAddr2.Get();
                ca.addr.city = fldCity.Get();
                // -1 is the combo value for which fldState_aqValueChanged enables free text, so
                // the typed state is stored instead of the combo's name.
                if (fldState.GetInt() == -1)
                {
                    ca.addr.state = fldStateOther.Get();
                }
                else
                {
                    ca.addr.state = fldState.GetName();
                }
                ca.addr.country = fldCountry.Get();
                ca.addr.pincode = fldPin.Get();
                ca.addr.gstnNum = fldGSTN.Get();
            }
        }

        private void chkDefAddr_aqValueChangedByUser()
        {
            // All twelve address fields follow the checkbox.
            fldAddrName.Enabled = fldCP.Enabled = fldPhone.Enabled = fldEmail.Enabled =
                fldAddr1.Enabled = fldAddr2.Enabled = fldCity.Enabled = fldStateOther.Enabled =
                fldCountry.Enabled = fldPin.Enabled = fldGSTN.Enabled = fldState.Enabled = chkDefAddr.Get();
            fldAddrName.IsFieldRequired = fldAddrName.Enabled;
            if (Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST)
            {
                // Free-text state is required only under GST.
                fldStateOther.IsFieldRequired = fldStateOther.Enabled;
            }
        }
        public override bool PreAcceptData()
        {
            // gId comes from the cached list and gad from the database; a name known only to the
            // database is loaded into the cache with gcGet.
            Guid gId = OLManager.Accounts.GetId(fldName.Get());
            Guid gad = OLManager.Accounts.GetIdFromDatabase(fldName.Get());
            if (gId == Guid.Empty && gad != Guid.Empty)
            {
                OLManager.Accounts.gcGet(gad);
            }
            // Keeping the account's own name passes, because gad then equals acc.id.
            if (gad != Guid.Empty && gad != acc.id)
            {
                MsgBox.Show("e_dup", "account", fldName.Get());
                fldName.Focus();
                return false;
            }
            return base.PreAcceptData();
        }

        public override bool ValidateValues()
        {
            if (!chkDefAddr.Get())
            {
                return true;
            }
            // Compares names case-insensitively against non-default addresses, so "Main" clashes
            // with "MAIN".
            for (int i = 0; i < chchedAddr.list.Count; i++)
            {
                if (!chchedAddr.list[i].addr.isDefault && chchedAddr.list[i].addr.name.ToUpper() == fldAddrName.Get().ToUpper())
                {
                    fldAddrName.Error = "Location name " + fldAddrName.Get() + " already used.";
                }
            }
            string err;
            // Checked only for party types that require a GSTIN; when MsgBox.Show returns
            // non-zero, acceptance stops.
            if (iePartyType.IsGSTINRequired(fldPartType.GetInt()) && !Util.ValidateGSTN(fldGSTN.Get(), fldState.GetName(), out err) && err != "") 
            {
                if (MsgBox.Show(err) != 0)
                {
                    return false;
                }
            }
            return true;
        }
        private void fldState_aqValueChanged()
        {
            // Any real selection clears the free-text state and makes it optional; -1 makes it
            // editable and required.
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
    }
}
