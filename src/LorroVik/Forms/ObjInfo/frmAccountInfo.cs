/*
 * Edits one account record in a form built on ObjEditForm, keeping the account object plus side
 * data for custom fields, addresses, cost-split definitions and either GST rates or tax groups.
 * The constructor loads that side data for an existing account or creates empty lists for a new
 * one. SetValues copies the account into the fields and ends with EnaDis, which shows or hides
 * whole panels and sets opening-balance rules from the parent group's place in the group tree.
 * ReadData copies the fields back, and CanAcceptData then checks the result. A parent change,
 * typed by the user or picked through cmdChangeGrp, re-targets the custom fields and reruns
 * EnaDis.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Forms.ObjList;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.Core.UIProvider;
using Gartevex.LorroVik.Forms.Accept;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;
using Gartevex.Core.Common;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmAccountInfo : ObjEditForm
    {
        /// <summary>
        /// The object passed to the constructor, cast to AccountInfo. ReadData writes into it, and
        /// CanAcceptData, ProcessButton and cmdChangeGrp_Click also change it directly.
        /// </summary>
        AccountInfo acc;
        public CachedCustomFields CusData;
        public List<csDefSplitInfo> cachedCsDef;
        public CachedAddresses chchedAddr;
        public ReminderInfo remind;
        /// <summary>
        /// Only one of GstRateList and taxGroupList is created, chosen by IsIndiaGST; the other
        /// stays null, so code that touches either must check the same setting first.
        /// </summary>
        public List<gstRatesInfo> GstRateList;
        public List<TaxCalcListEntry> taxGroupList;
        public string remindComment;
        /// <summary>
        /// Group selection criteria, used both for the parent field and by cmdChangeGrp_Click when
        /// the account has no usage.
        /// </summary>
        SelectionCriteria grpSc;
        /// <summary>
        /// Parent as it was when the form opened. CanAcceptData compares against it to confirm a
        /// group change; for a new account it is Guid.Empty, so no confirmation is asked.
        /// </summary>
        Guid originalParent;
        /// <summary>
        /// Working copy of acc.inactive, toggled by the set-active and set-inactive buttons and
        /// written back only in ReadData.
        /// </summary>
        bool isInavtive;

        public frmAccountInfo(object obj, SelectionCriteria grpSc)
            : base(OLManager.Accounts, obj)
        {
            InitializeComponent();
            this.grpSc = grpSc;
            CusData = new CachedCustomFields();
            chchedAddr = new CachedAddresses();
            acc = (AccountInfo)obj;
            isInavtive = acc.inactive;
            // A non-empty id means an existing account: its side data is read and the parent field
            // is locked, so its group can change only through cmdChangeGrp.
            if (acc.id != Guid.Empty)
            {
                CusData.Read(acc.id);
                chchedAddr.Read(acc.id);
                cachedCsDef = OLManager.csDefSplits.LoadList(acc.id);
                if (CompSettingManager.settings.IsIndiaGST)
                {
                    GstRateList = OLManager.gstRatess.GetRateList(acc.id);
                }
                else
                {
                    taxGroupList = OLManager.TaxCats.GetGroupList(acc.taxCat);
                }
                fldParent.Disable();
            }
            else
            {
                cachedCsDef = new List<csDefSplitInfo>();
                // A new account picks its group in the editable parent field, so the separate
                // change-group button is hidden.
                cmdChangeGrp.Visible = false;
                if (CompSettingManager.settings.IsIndiaGST)
                {
                    GstRateList = new List<gstRatesInfo>();
                }
                else
                {
                    taxGroupList = new List<TaxCalcListEntry>();
                }
            }
            // These limits replace the 32767 set in the designer.
            fldName.MaxLength = 60;
            fldPrName.MaxLength = 60;
            fldDescr.MaxLength = 120;
            fldHSN.MaxLength = 25;

            fldParent.sc = grpSc;
            originalParent = acc.parent;
            // The GST-only fields are hidden when the company does not use Indian GST, and the
            // rates label is renamed to match the tax-group list shown instead.
            fldPartType.Visible = CompSettingManager.settings.IsIndiaGST;
            fldIsECom.Visible = CompSettingManager.settings.IsIndiaGST;
            fldHSN.Visible = CompSettingManager.settings.IsIndiaGST;
            if (CompSettingManager.settings.IsIndiaGST == false)
            {
                lblTaxRates.Text = "Tax Groups";
            }
        }

        public frmAccountInfo(object obj) : this(obj, SelectionCriteria.all) { }

        private void ShowGSTRates()
        {
            // The two lists have different types, so one branch is cast to object to give the
            // conditional expression a single type.
            fldTaxDetails.ShowDetails(CompSettingManager.settings.IsIndiaGST ? GstRateList : (object)taxGroupList);
        }

        void EnaDisInactive()
        {
            // Exactly one of the two buttons is enabled: activate when inactive, deactivate when
            // active.
            EnaDisButton("b_set_active", isInavtive);
            EnaDisButton("b_set_inactive", !isInavtive);
        }

        protected override void SetValues()
        {
            // Both combo lists are filled before any Set call so the stored values have an entry
            // to select.
            fldPartType.DataSource = iePartyType.GetQList();
            fldPartType.FillList();
            fldDistTarget.DataSource = ieDistTarget.GetQList();
            fldDistTarget.FillList();

            // Booleans map to radio indexes 0 and 1, matching the button order set in the
            // designer.
            fldIsService.Set(acc.isService ? 1 : 0);
            fldIsECom.Set(acc.isECom ? 1 : 0);
            fldName.Set(acc.name);
            fldPrName.Set(acc.prName);
            fldDescr.Set(acc.descr);
            fldOpBal.Set(acc.openingbalance);
            fldParent.Set(acc.parent);
            fldTrackOSB.Set(acc.trackBills);

            fldPriceList.Set(acc.prList);
            fldPartType.Set(acc.partyType);
            fldCreditPeriod.Set(acc.creditperiod);
            ShowGSTRates();
            EnaDisInactive();
            fldHSN.Set(acc.hsnSac);

            // With GST applicable, distribution is forced to index 0 and the stored target is not
            // loaded; ReadData applies the same rule in reverse.
            if (acc.gstApplicable)
            {
                fldDistr.Set(0);
            }
            else
            {
                fldDistr.Set(acc.distType);
                fldDistTarget.Set(acc.distTarget);
            }
            fldGstApplicable.Set(acc.gstApplicable ? 1 : 0);
            UpdateGSTDerails();
            fldDeprPercYear.Set(acc.deprpercYear);
            fldDeprPercHalfYear.Set(acc.deprpercHalfYear);

            // Custom fields are keyed by the parent group id, so the fields offered depend on the
            // group.
            fldCusFld.SetContext(new CFContextId(ieCFCotextType.group, acc.parent, -1),
                CusData.data, null);

            fldRmdNote.Initialize(ReminderInfo.AttachedTo.account, acc.id, acc.note);

            // Internal accounts keep name and opening balance locked; EnaDis skips its
            // opening-balance branch for them, so this Disable stays in effect.
            if (OLManager.Accounts.IsInternal(acc.id))
            {
                fldName.Disable("dm_acc_edit_internal", acc.name, StrTable.GetString("t_name"));
                fldOpBal.Disable("dm_acc_edit_internal", acc.name, StrTable.GetString("t_opbal"));
            }
            // Runs last because it reads the parent and price-list fields set above and may clear
            // or overwrite several of them.
            EnaDis();
        }

        public override void ReadData()
        {
            acc.name = fldName.Get();
            acc.prName = fldPrName.Get();
            acc.descr = fldDescr.Get();
            acc.openingbalance = fldOpBal.Get();
            acc.parent = fldParent.Get();
            acc.trackBills = fldTrackOSB.Get();
            acc.prList = fldPriceList.Get();
            acc.partyType = fldPartType.GetInt();
            acc.creditperiod = fldCreditPeriod.Get();
            acc.isService = fldIsService.Get() == 1;
            acc.isECom = fldIsECom.Get() == 1;
            acc.hsnSac = fldHSN.Get();

            // When GST is applicable, distType is stored as 0 and distTarget keeps whatever value
            // acc already had.
            acc.gstApplicable = fldGstApplicable.Get() == 1 ? true : false;
            if (acc.gstApplicable)
            {
                acc.distType = 0;
            }
            else
            {
                acc.distType = fldDistr.Get();
                acc.distTarget = fldDistTarget.GetInt();
            }

            acc.deprpercYear = fldDeprPercYear.Get();
            acc.deprpercHalfYear = fldDeprPercHalfYear.Get();

            // Reads the current custom-field values back through the panel.
            fldCusFld.ReadValues();

            // The reminder to add and its comment come back separately and are stored in the
            // public fields remind and remindComment.
            remind = fldRmdNote.GetReminderToAdd(out remindComment);
            acc.note = fldRmdNote.note;
            acc.inactive = isInavtive;
        }

        /// <summary>
        /// Sorts the parent group into sundry, fixed-asset, expense-like and GST-capable kinds; an
        /// empty parent leaves all four false, so panDetails is hidden.
        /// </summary>
        private void EnaDis()
        {
            bool isUnderSundry = false;
            bool isUnderFA = false;

            bool isUnderExp = false; bool groupCanTax = false;

            Guid parent = fldParent.Get();

            if (parent != Guid.Empty)
            {
                isUnderSundry = OLManager.Groups.IsUnder(parent, GroupList.PDG_SUNDRY_CRED)
                                            || OLManager.Groups.IsUnder(parent, GroupList.PDG_SUNDRY_DEBT);
                isUnderFA = OLManager.Groups.IsUnder(parent, GroupList.PDG_FASS);

                // Fixed assets are also counted here, so a fixed-asset account always takes the
                // isUnderExp branch below, where panFAss is shown.
                isUnderExp = OLManager.Groups.IsUnder(parent, GroupList.PDG_DIRECT_EXP) ||
                             OLManager.Groups.IsUnder(parent, GroupList.PDG_INDIRECT_EXP) ||
                                              OLManager.Groups.IsUnder(parent, GroupList.PDG_FASS) ||
                                                OLManager.Groups.IsUnder(parent, GroupList.PDG_DUTIES_TAXES) ||
                                                OLManager.Groups.IsUnder(parent, GroupList.PDG_SALE) ||
                                                OLManager.Groups.IsUnder(parent, GroupList.PDG_PURCHASE);

                groupCanTax = OLManager.Groups.CanApplyGSTTaxes(parent);

            }

            panDetails.Visible = isUnderSundry || isUnderFA || isUnderExp || groupCanTax;
            
            // For sundry groups the price list becomes optional and falls back to the default
            // list. A group that is also expense-like or GST-capable is switched to the rate panel
            // by the later block.
            if (isUnderSundry)
            {
                fldPriceList.IsFieldRequired = false;
                if (fldPriceList.Get() == Guid.Empty) fldPriceList.Set(plHeaderList.defaultPrListId);
                detSundry.Visible = true;
                detDestrRate.Visible = false;
                ShowAddressDetails();
            }
            else
            {
                // Outside sundry groups the bill-tracking, price-list and credit-period values are
                // cleared, so ReadData stores them empty.
                fldTrackOSB.Clear();
                fldPriceList.Clear();
                fldCreditPeriod.Clear();
                fldPriceList.IsFieldRequired = false;
            }

            // Outside fixed-asset groups both depreciation rates are reset to 0.
            if (!isUnderFA)
            {
                panFAss.Visible = false;
                fldDeprPercYear.Set(0.0m);
                fldDeprPercHalfYear.Set(0.0m);
            }
            
            if (isUnderExp || groupCanTax)
            {
                detSundry.Visible = false;
                detDestrRate.Visible = true;
                // If the group cannot carry GST, GST is forced to "no" and the choice is hidden.
                if (!groupCanTax)
                {
                    fldGstApplicable.Set(0);
                    fldGstApplicable.Visible = false;
                }
                else
                {
                    fldGstApplicable.Visible = true;
                }

                if (isUnderFA)
                {
                    fldDeprPercYear.Enable();
                    fldDeprPercHalfYear.Enable();
                    panFAss.Visible = true;
                }
            }

            // Opening balance for non-internal accounts: disabled for revenue groups, then for any
            // year but the first accounting year, then when the account has a lock date, then when
            // the company has one; otherwise enabled. Each case shows its own message id.
            if (!OLManager.Accounts.IsInternal(acc.id))
            {
                if (OLManager.Groups.IsUnder(parent, GroupList.PDG_REVENUE))
                {
                    fldOpBal.Disable("dm_ob_rev");
                }
                else
                {
                    if (!GARTEVEX.Core.OLHelper.Company.IsFirstAccountingYear())
                    {
                        fldOpBal.Disable("dm_ob_nextyr");
                    }
                    else
                    {
                        if (acc.lockdate != DataBase.MinDate)
                        {
                            fldOpBal.Disable("dm_ob_lock");
                        }
                        else
                        {
                            if (GARTEVEX.Core.OLHelper.Company.lockdate != DataBase.MinDate)
                            {
                                fldOpBal.Disable("dm_ob_cmplock");
                            }
                            else
                            {
                                fldOpBal.Enable();
                            }
                        }
                    }
                }
            }

            // The cost-split button appears only for accounts under the revenue group.
            if (parent != Guid.Empty && OLManager.Groups.IsUnder(parent, GroupList.PDG_REVENUE))
            {
                ShowButton("t_cs_split");
            }
            else
            {
                HideButton("t_cs_split");
            }
        }

        /// <summary>
        /// "Yes" shows the GST panel; "no" hides it and shows the distribution panel. The designer
        /// places both at the same point, so these visibility flags decide which one is seen.
        /// </summary>
        private void UpdateGSTDerails()
        {
            if (fldGstApplicable.Get() == 1)
            {
                panGST.Visible = true;
            }
            else
            {
                panDistr.Visible = true;
                panGST.Visible = false;
            }
        }

        private void fldParent_aqValueChangedByUser()
        {
            // Values typed so far are read before the context switches to the new group, so they
            // are not lost.
            fldCusFld.ReadValues();
            fldCusFld.SetContext(new CFContextId(ieCFCotextType.group, fldParent.Get(), -1),
                CusData.data, null);
            EnaDis();
        }

        /// <summary>
        /// Checks acc rather than the fields for isECom and parent, so it relies on acc already
        /// holding the edited values. An e-commerce account needs a default address with a
        /// non-blank GSTIN; the first default found is used.
        /// </summary>
        public override bool CanAcceptData()
        {
            AddressInfo addr = null;
            if (acc.isECom)
            {
                if (chchedAddr.list.Count == 0)
                {
                    MsgBox.Show("e_ecom_gstn");
                    return false;
                }
                
                foreach (CachedAddressesInfo ad in chchedAddr.list)
                {
                    if (ad.addr.isDefault)
                    {
                        addr = ad.addr;
                        break;
                    }
                }

                if (addr == null)
                {
                    MsgBox.Show("e_ecom_gstn");
                    return false;
                }

                if (addr.gstnNum.Trim() == "")
                {
                    MsgBox.Show("e_ecom_gstn");
                    return false;
                }
            }

            // Asks before moving an existing account to another group; answering no rejects the
            // save.
            if (originalParent != Guid.Empty && originalParent != acc.parent)
            {
                if (MsgBox.Show("y_change_grp", OLManager.Groups.GetName(originalParent), OLManager.Groups.GetName(acc.parent))
                    == MessageResponce.no)
                {
                    return false;
                }
            }

            // A revenue account cannot keep an opening balance: if the user agrees, it is set to
            // zero in both the field and acc, otherwise the save is rejected.
            if (fldOpBal.Get() != 0.0m && OLManager.Groups.IsUnder(acc.parent, GroupList.PDG_REVENUE))
            {
                if (MsgBox.Show("y_cgrp_opbal_zero", OLManager.Groups.GetName(acc.parent)) == MessageResponce.no)
                {
                    return false;
                }
                fldOpBal.Set(0.0m);
                acc.openingbalance = 0.0m;
            }

            // Add permission on the parent group is required even when editing an existing
            // account.
            AccountAccess aa = OLManager.Users.access.GetAccAccess(acc.parent);
            if (!aa.CanAdd)
            {
                MsgBox.Show("e_na_add_acc");
                return false;
            }

            return base.CanAcceptData();
        }

        private void frmAccountInfo_Load(object sender, EventArgs e)
        {
            // Both detail panels fill panDetails; EnaDis sets their visibility to choose which one
            // is seen.
            detDestrRate.Dock = DockStyle.Fill;
            detSundry.Dock = DockStyle.Fill;
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "t_cs_split":
                    // The dialog gets the cached split list itself, and noInheritCsSplit is copied
                    // back whatever the dialog result.
                    frmCsDef frm = new frmCsDef(cachedCsDef, acc.noInheritCsSplit, fldParent.Get());
                    frm.ShowDialog();
                    acc.noInheritCsSplit = frm.noInheritCsSplit;
                    break;
                case "b_set_active":
                    isInavtive = false;
                    EnaDisInactive();
                    break;
                case "b_set_inactive":
                    isInavtive = true;
                    EnaDisInactive();
                    break;
            }
        }

        public override bool PreAcceptData()
        {

            return base.PreAcceptData();
        }

        /// <summary>
        /// Finds the default address; because the loop does not stop at the first match, the last
        /// default wins. Example: three addresses with one default show that one plus "2 additional
        /// address(es)".
        /// </summary>
        private void ShowAddressDetails()
        {
            int i;
            int def = -1;
            for (i = 0; i < chchedAddr.list.Count; i++)
            {
                if (chchedAddr.list[i].addr.isDefault)
                {
                    def = i;
                }
            }
            if (def == -1)
            {
                lblDefAddr.Text = "No default address set.";
                lblAdditionalAddr.Text = "";
                lblGstin.Text = "";
            }
            else
            {
                lblDefAddr.Text = chchedAddr.list[def].addr.name + ": " + chchedAddr.list[def].addr.city + ", " +
                    chchedAddr.list[def].addr.state;
                if (CompSettingManager.settings.IsIndiaGST)
                {
                    if (chchedAddr.list[def].addr.gstnNum.Trim() == "") lblGstin.Text = "No GSTIN specified.";
                    else lblGstin.Text = "GSTIN: " + chchedAddr.list[def].addr.gstnNum;
                }
                else
                {
                    lblGstin.Text = "";
                }
                if (chchedAddr.list.Count > 1) lblAdditionalAddr.Text = (chchedAddr.list.Count - 1).ToString() + " additional address(es)";
                else lblAdditionalAddr.Text = "";
            }
            // The Add and Edit buttons share one position; Add appears only while there are no
            // addresses.
            if (chchedAddr.list.Count == 0)
            {
                cmdAddAddr.Visible = true;
                cmdAddresses.Visible = false;
            }
            else
            {
                cmdAddAddr.Visible = false;
                cmdAddresses.Visible = true;
            }
        }

        private void cmdAddresses_Click(object sender, EventArgs e)
        {
            // The print name is passed as the party name, falling back to the plain name when
            // blank.
            frmAddressGrid frm = new frmAddressGrid(chchedAddr, fldPartType.GetInt(),
                    fldPrName.Get().Trim() == "" ? fldName.Get() : fldPrName.Get());
            frm.ShowDialog();
            ShowAddressDetails();
        }

        private void cmdAddAddr_Click(object sender, EventArgs e)
        {
            CachedAddressesInfo cac = new CachedAddressesInfo();
            cac.addr.SetDefaults();
            cac.addr.partyname = fldPrName.Get().Trim() == "" ? fldName.Get() : fldPrName.Get();
            frmAddressInfo frm = new frmAddressInfo(chchedAddr, -1, cac, fldPartType.GetInt());
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Only an address confirmed with OK is added, and the first one added becomes the
                // default.
                if (chchedAddr.list.Count == 0) cac.addr.isDefault = true;
                chchedAddr.list.Add(cac);
                ShowAddressDetails();
            }
        }

        private void fldGstApplicable_aqValueChanged()
        {
            UpdateGSTDerails();
        }

        private void frmAccountInfo_Shown(object sender, EventArgs e)
        {
            // After the form is shown, the stored price list is set again, replacing the default
            // EnaDis may have put in.
            fldPriceList.Set(acc.prList);
        }

        private void fldDistr_aqValueChanged()
        {
            // Choosing no distribution resets the target to 0.
            if (fldDistr.Get() == 0) fldDistTarget.Set(0);
        }

        private void cmdChangeGSTRates_Click(object sender, EventArgs e)
        {
            // Both dialogs edit the list passed to them, and the summary is redrawn whatever the
            // dialog result.
            if (CompSettingManager.settings.IsIndiaGST)
            {
                frmGstRateList frm = new frmGstRateList(GstRateList);
                frm.ShowDialog();
                ShowGSTRates();
            }
            else
            {
                frmTaxGrpList frm = new frmTaxGrpList(taxGroupList);
                frm.ShowDialog();
                ShowGSTRates();
            }
        }

        private void cmdChangeGrp_Click(object sender, EventArgs e)
        {
            // An unused account may go to any group allowed by grpSc; once used, the choice is
            // limited to groups similar to its current parent.
            IdCount usage = new IdCount(acc.id);
            AccountList.GetUsage(usage);
            SelectionCriteria sc;
            if (usage.count == 0) sc = grpSc;
            else
            {
                sc = new SelectionCriteria(scType.grp_similar);
                sc.grpid = acc.parent; 
            }
            frmAcceptObj frm = new frmAcceptObj(OLManager.Groups, sc, acc.parent);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // originalParent is unchanged, so CanAcceptData will still ask to confirm this
                // move; the handler call refreshes custom fields and panels.
                acc.parent = frm.result_id;
                fldParent.Set(acc.parent);
                fldParent_aqValueChangedByUser();
            }
        }
    }

}
