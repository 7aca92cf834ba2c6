/*
 * Edits one account line (split) of a voucher in a dialog. The constructor picks an account-entry
 * or sale/purchase sundry-entry mode, and the Load handler fills the fields from the split in a
 * fixed order: side, then account filter, amount, account, custom fields, then the bill and
 * cost-centre panels. ValidateValues briefly writes the new amount and account into the split so
 * the bill-adjustment and cost-centre editors can run on them, then restores the old values;
 * ReadData makes the final write. The two Change buttons set a public flag and accept the dialog
 * so that validation opens the matching editor.
 */
using System;
using System.Text;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.Common;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    public partial class frmASplit : Gartevex.LorroVik.Engine.Forms.af
    {
        CashedASplitInfo split;
        VoucherInfo vou;
        int index;
        EntryType type;
        cusVouInfo cvInfo;
        CusVouDet cvDef;
        DateTime EditedDate;
        private bool isNew;
        /// <summary>
        /// Amount and account of the split as they were when the dialog opened; the cost-centre
        /// editor compares against these.
        /// </summary>
        private decimal prevAmt;
        private Guid prevAcc;
        /// <summary>
        /// Set only in sundry mode; when true, the meaning of the side radio is flipped between
        /// display and the signed amount.
        /// </summary>
        private bool isDefaultCrEntry;
        /// <summary>
        /// Public flags set by the Change buttons; ValidateValues reads them to force the bill or
        /// cost-centre editor to open.
        /// </summary>
        public bool isOSBCheangeRequeted;
        public bool isCSSplitEditRequired;
        /// <summary>
        /// True only for accounts under a group named "GST", where a zero rate is rejected.
        /// </summary>
        bool IsRateRequired = false;
        VouEditInfo edInfo;
        private bool HasOSBDetails;
        
        public frmASplit(VoucherInfo vou, VouEditInfo edInfo, DateTime EditedDate, CashedASplitInfo split, int index, GARTEVEX.Core.ObjList.cusVouInfo cvInfo, GARTEVEX.Core.ObjList.CusVouDet cvDef, bool isNew)
        {
            this.vou = vou;
            this.edInfo = edInfo;
            this.EditedDate = EditedDate;
            this.split = split;
            this.index = index;
            this.cvInfo = cvInfo;
            this.cvDef = cvDef;
            this.isNew = isNew;
            InitializeComponent();
            this.isOSBCheangeRequeted = false;
            this.isCSSplitEditRequired = false;
            this.prevAmt = split.aSplit.Amount;
            this.prevAcc = split.aSplit.acc;
            // Sale and purchase vouchers get the sundry-entry layout and config id; every other
            // voucher kind edits a plain account entry.
            if (VouDef.def[vou.hdr.type].kind == VouKind.sale ||
                VouDef.def[vou.hdr.type].kind == VouKind.purc)
            {
                this.type = EntryType.SPSundryEntry;
                this._ConfigId = "frmSundryEntry";
                isDefaultCrEntry = VouDef.def[vou.hdr.type].isPartyDr;
            }
            else
            {
                this.type = EntryType.AccEntry;
                this._ConfigId = "frmAccEntry";
            }
            // Overrides the designer limit of 32767 characters.
            fldRemark.MaxLength = 500;
        }

        /// <summary>
        /// Shows the cost-centre panel only when the selected account exists and sits under the
        /// revenue group; an empty or unknown account hides it.
        /// </summary>
        private void ShowCSSplitDetails()
        {
            AccountInfo acc=null;
            if (fldAccount.Get() != Guid.Empty)
                acc = (AccountInfo)OLManager.Accounts.gcGet(fldAccount.Get());
            if (acc == null)
            {
                panCsSplit.Visible = false;
                return;
            }
            if (OLManager.Groups.IsUnder(acc.parent, GroupList.PDG_REVENUE))
            {
                panCsSplit.Visible = true;
                lblCSplitDetails.Text = VouEditForm.GetCSSplitDetails(split, vou.hdr.id);
            }
            else
                panCsSplit.Visible = false;
        }

        /// <summary>
        /// Picks which bill-adjustment panel to show for sundry creditor or debtor accounts: new
        /// entries get a radio choice, existing entries get a summary with a Change button. Other
        /// accounts hide all three panels.
        /// </summary>
        private void ShowOSBDetails()
        {
            Guid id = fldAccount.Get();
            if (id == Guid.Empty)
            {
                panOsb.Visible = false;
                panOsbOld.Visible = false;
                panOsbNew.Visible = false;
                return;
            }
            Guid parent = ((AccountInfo)OLManager.Accounts.gcGet(id)).parent;
            bool canShow = (OLManager.Groups.IsUnder(parent, GroupList.PDG_SUNDRY_CRED) || OLManager.Groups.IsUnder(parent, GroupList.PDG_SUNDRY_DEBT));
            if (isNew)
            {
                panOsbOld.Visible = false;
                if (canShow)
                {
                    panOsbNew.Visible = true;
                    // Bill-tracking accounts default to option 1; others default to option 2,
                    // which ValidateValues maps to an on-account entry.
                    if(((AccountInfo)OLManager.Accounts.gcGet(id)).trackBills)
                        rdOsbNew.Set(1);
                    else
                        rdOsbNew.Set(2);
                    panOsb.Visible = true;
                }
                else
                {
                    panOsb.Visible = false;
                    panOsbNew.Visible = false;
                }
            }
            else
            {
                panOsbNew.Visible = false;
                if (canShow)
                {
                    panOsbOld.Visible = true;
                    lblOsbDetails.Text = VouEditForm.GetOSBDetails(split, vou.hdr.id);
                    panOsb.Visible = true;
                }
                else
                {
                    panOsb.Visible = false;
                    panOsbOld.Visible = false;
                }
            }
        }

        /// <summary>
        /// Order matters here: the side must be set before SetSelectionCriteria and the
        /// custom-field context, since both depend on it.
        /// </summary>
        private void dlgASplit_Load(object sender, EventArgs e)
        {
            // Default only; ShowOSBDetails below replaces it when the new-entry panel is shown.
            rdOsbNew.Set(0);
            switch (type)
            {
                case EntryType.SPSundryEntry:
                    // In sundry mode the side buttons are relabelled as add or less.
                    fldSide.aqButtons = "b_add|t_less";
                    break;
            }
            switch (type)
            {
                case EntryType.AccEntry:
                    // Side 0 means a positive amount and side 1 a negative one. A blank line takes
                    // the voucher's first-entry default.
                    if (this.split.aSplit.Amount == 0)
                        fldSide.Set(VouDef.def[this.vou.hdr.type].isFirstEntryCredit ? 1 : 0);
                    else
                        fldSide.Set(this.split.aSplit.Amount > 0 ? 0 : 1);
                    // The side can be changed only for lines past index 1.
                    fldSide.Enabled = this.index > 1;
                    break;
                case EntryType.SPSundryEntry:
                    // Reverses ReadAmount: with isDefaultCrEntry true, a stored amount of 100
                    // shows as side 1, and −100 shows as side 0.
                    if (this.split.aSplit.Amount == 0)
                        fldSide.Set(0);
                    else
                        fldSide.Set(this.split.aSplit.Amount > 0 ?
                            (this.isDefaultCrEntry ? 1 : 0) :
                            (this.isDefaultCrEntry ? 0 : 1));
                    break;
            }
            SetSelectionCriteria();
            // The field always shows the absolute value; the sign lives in the side radio.
            fldAmount.Set(this.split.aSplit.Amount < 0 ? 0 - this.split.aSplit.Amount : this.split.aSplit.Amount);
            fldAccount.Set(this.split.aSplit.acc);
            fldAccount.ValidateCurrentValue();
            // Side 1 uses custom-field context 4 and the credit hidden list; side 0 uses context 3
            // and the debit list.
            fldCusFld.SetContext((this.fldSide.Get() == 1 ? 
                new GARTEVEX.Core.ObjList.CFContextId(4, Guid.Empty, vou.hdr.type) :
                new GARTEVEX.Core.ObjList.CFContextId(3, Guid.Empty, vou.hdr.type))
                , this.split.cusData.data, this.cvDef == null ? null :
                (this.fldSide.Get() == 1 ? this.cvDef.GetCrCFHidden() : this.cvDef.GetDrCFHidden()));
            fldRemark.Set(this.split.aSplit.remark);
            fldRate.Set(this.split.aSplit.rate);
            ShowOSBDetails();
            ShowCSSplitDetails();
            // Called directly so the rate field and balance label reflect the loaded account.
            fldAccount_aqValueChanged();
            if (fldAccount.HasFocus)
                fldAccount.SelectAll();
        }

        /// <summary>
        /// Limits which accounts can be picked. Index below 2 counts as the first line of the
        /// voucher.
        /// </summary>
        private void SetSelectionCriteria()
        {
            switch (type)
            {
                case EntryType.AccEntry:
                    {
                        // When the voucher definition restricts accounts, the allowed group list
                        // depends on the side (credit or debit) and on whether this is the first
                        // line.
                        if (cvDef != null && cvDef.cvdAcc != null && cvDef.cvdAcc.isRestrictAcc)
                        {
                            fldAccount.sc = new SelectionCriteria(scType.grplist)
                              {
                                  grplist = (fldSide.Get() == 1 ?
                                            (index < 2 ? cvDef.cvdAcc.crRistrictFirst : cvDef.cvdAcc.crRistrictRest) :
                                            (index < 2 ? cvDef.cvdAcc.drRistrictFirst : cvDef.cvdAcc.drRistrictRest))
                              };
                        }
                        else
                        {
                            fldAccount.sc = new SelectionCriteria(scType.asplit)
                            {
                                isCr = (fldSide.Get() == 1),
                                isFirst = (index < 2),
                                vouType = vou.hdr.type
                            };
                        }
                        break;
                    }
                case EntryType.SPSundryEntry:
                    {
                        fldAccount.sc = new SelectionCriteria(scType.sundry_entry)
                        {
                            vouType = vou.hdr.type
                        };
                        break;
                    }
            }
        }

        /// <summary>
        /// Turns the unsigned amount and the side into a signed value. Example: amount 250, side 1
        /// gives −250 for an account entry; in sundry mode with isDefaultCrEntry true it gives
        /// +250.
        /// </summary>
        private decimal ReadAmount()
        {
            decimal value = fldAmount.Get();
            bool isNegative = false;
            switch (type)
            {
                case EntryType.AccEntry:
                    {
                        isNegative = fldSide.Get() == 1;
                        break;
                    }
                case EntryType.SPSundryEntry:
                    {
                        isNegative = fldSide.Get() == 1;
                        if (isDefaultCrEntry)
                                isNegative = !isNegative;
                        break;
                    }
            }
            if (isNegative)
                value = 0 - value;
            return value;
        }

        /// <summary>
        /// Final write of the field values into the split once validation has passed.
        /// </summary>
        public override void ReadData()
        {
            this.split.aSplit.Amount = ReadAmount();
            this.split.aSplit.acc = fldAccount.Get();
            this.split.aSplit.remark = fldRemark.Get();
            this.split.aSplit.rate = fldRate.Get();
            fldCusFld.ReadValues();
        }

        /// <summary>
        /// Writes the new amount and account into the split so the bill and cost-centre editors see
        /// them, then restores the earlier values on every path, whether the editors succeed or
        /// fail.
        /// </summary>
        public override bool ValidateValues()
        {
            // These locals hold the split's values at validation time, which can differ from the
            // fields captured by the constructor.
            decimal prevA = this.split.aSplit.Amount;
            Guid prevAcc = this.split.aSplit.acc;
            VouEditOSBAction Action = VouEditOSBAction.add_entry;
            this.split.aSplit.Amount = ReadAmount();
            this.split.aSplit.acc = fldAccount.Get();
            if (fldAccount.Get() != Guid.Empty)
            {
                if (isNew)
                {
                    if (panOsbNew.Visible)
                    {
                        // Option 0 means a new reference and option 2 an on-account entry. Option
                        // 1, or a hidden panel, keeps add_entry.
                        switch (rdOsbNew.Get())
                        {
                            case 0:
                                Action = VouEditOSBAction.add_sp_newref;
                                break;
                            case 2:
                                Action = VouEditOSBAction.add_sp_onacc;
                                break;
                        }
                    }
                    if (!OLManager.osbRefs.EditOSBDetails(vou.hdr, split, true, Action))
                    {
                        this.split.aSplit.Amount = prevA;
                        this.split.aSplit.acc = prevAcc;
                        return false;
                    }
                }
                else
                {
                    bool dummy = false;
                    // For an existing line, the bill editor opens if the user pressed Change or
                    // the amount change needs it; the third argument tells it whether the amount
                    // differs.
                    if (this.isOSBCheangeRequeted || OLManager.osbRefs.NeedToEditOSBAfterVouEdit(
                        this.prevAmt, this.split, ref dummy))
                    {
                        if (!OLManager.osbRefs.EditOSBDetails(vou.hdr, split, (prevA != this.split.aSplit.Amount), VouEditOSBAction.edit_entry_change))
                        {
                            this.split.aSplit.Amount = prevA;
                            this.split.aSplit.acc = prevAcc;
                            return false;
                        }
                    }
                }
                // Runs for new and existing lines. On failure the flag is cleared so the next
                // accept does not force the editor again.
                if (!VouEditForm.EditCSplit(this.split, isNew, this.prevAcc, this.prevAmt, this.isCSSplitEditRequired))
                {
                    this.split.aSplit.Amount = prevA;
                    this.split.aSplit.acc = prevAcc;
                    this.isCSSplitEditRequired = false;
                    return false;
                }
            }
            this.split.aSplit.Amount = prevA;
            this.split.aSplit.acc = prevAcc;
            // A zero amount is rejected unless the company setting allows zero entries.
            if(!CompSettingManager.settings.ZeroEntryAcc && fldAmount.Get() == 0)
                fldAmount.Error = "The amount cannot be zero";
            if (IsRateRequired && fldRate.Get() == 0)
                fldRate.Error = Gartevex.Core.Common.StrTable.GetString("e_rate_no_zero");
            // Error texts are set on the fields before the base validation runs.
            return base.ValidateValues();
        }

        /// <summary>
        /// Re-filters the account list and reads the custom fields before switching to the other
        /// side's context and hidden list.
        /// </summary>
        private void fldSide_aqValueChangedByUser()
        {
            SetSelectionCriteria();
            this.fldCusFld.ReadValues();
            this.fldCusFld.SetContext((this.fldSide.Get() == 1 ? 
                new GARTEVEX.Core.ObjList.CFContextId(4, Guid.Empty, vou.hdr.type) :
                new GARTEVEX.Core.ObjList.CFContextId(3, Guid.Empty, vou.hdr.type))
                , this.split.cusData.data, this.cvDef == null ? null :
                (this.fldSide.Get() == 1 ? this.cvDef.GetCrCFHidden() : this.cvDef.GetDrCFHidden()));

        }

        private void fldAccount_aqValueChangedByUser()
        {
            // Warns, without blocking, when the voucher date is on or before the account's lock
            // date.
            SetWarning("");
            if (fldAccount.Get() != Guid.Empty)
            {
                Object NewVal = (Object)OLManager.Accounts.gcGetDeep(fldAccount.Get());
                if (NewVal is AccountInfo)
                {
                    AccountInfo acc = (AccountInfo)NewVal;
                    if (EditedDate <= acc.lockdate)
                        SetWarning("'" + acc.name + "' is locked upto " + Util.DateToStringDisp(acc.lockdate));
                }
            }
            // Changing the party of a line that already has bill splits needs confirmation.
            // Declining puts the stored account back; accepting clears the bill splits.
            if (split.osbSplit.osbSplit.Count > 0)
            {
                if (MsgBox.Show("y_osb_party_change") != Gartevex.Core.UIProvider.MessageResponce.yes)
                {
                    fldAccount.Set(split.aSplit.acc);
                }
                else
                    split.osbSplit.osbSplit.Clear();
            }
            ShowOSBDetails();
            this.ShowCSSplitDetails();
        }

        /// <summary>
        /// Accepting from here sends ValidateValues down the path that opens the bill editor.
        /// </summary>
        private void cmdChangeOSB_Click(object sender, EventArgs e)
        {
            this.isOSBCheangeRequeted = true;
            this.AcceptDialog();
        }

        /// <summary>
        /// Same pattern, but it forces the cost-centre editor to open.
        /// </summary>
        private void cmdChangeCsSplit_Click(object sender, EventArgs e)
        {
            this.isCSSplitEditRequired = true;
            this.AcceptDialog();
        }

        /// <summary>
        /// Runs on every account change, including the direct call from Load. It shows the rate
        /// field only for duties and taxes accounts and clears the rate when it is hidden.
        /// </summary>
        private void fldAccount_aqValueChanged()
        {
            Guid id = fldAccount.Get();
            if (id != Guid.Empty)
            {
                fldRate.Visible = OLManager.Groups.IsUnder(OLManager.Accounts.GetParent(id), GroupList.PDG_DUTIES_TAXES);
                if (fldRate.Visible)
                {
                    Guid GSTId = OLManager.Groups.GetId("GST");
                    // If no "GST" group exists, no account needs a rate.
                    if (GSTId == Guid.Empty)
                    {
                        IsRateRequired = false;
                    }
                    else
                    {
                        IsRateRequired = OLManager.Groups.IsUnder(OLManager.Accounts.GetParent(id), GSTId);
                    }
                }
                else
                {
                    IsRateRequired = false;
                    fldRate.Set(0);
                }
                // The balance leaves out this split itself and turns red when negative.
                decimal cbal = edInfo.GetAccBalExcept(id,split.aSplit.id);
                lblAccBal.Text = cbal.sAmt();
                lblAccBal.ForeColor = cbal < 0 ? System.Drawing.Color.Red : System.Drawing.Color.Blue;
            }
            else
            {
                fldRate.Visible = false;
                fldRate.Set(0);
                lblAccBal.Text = "";
            }
        }

        private void panCtrls_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
