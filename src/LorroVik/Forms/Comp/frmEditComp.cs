/*
 * Edits one company's details and its shared company settings in a four-tab dialog, loading from
 * the CompanyInfo passed in and from CompSettingManager.settings, then writing both back.
 * SetValues fills the fields that do not depend on a tab; the Voucher Entry and Options tabs, and
 * the month on Details, are filled in tabs_TabChanged only the first time that tab is selected.
 * The pageXxxShown flags record which tabs were filled, and ReadData writes back only those tabs'
 * values, so settings on tabs never opened stay as stored. The GST checkbox changes the shared
 * settings as soon as it is toggled, not when the form is accepted. ReadData sets
 * result_rebuidRequired when the books start date ends up different from the one loaded.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.Common;
using Gartevex.Core.OLHelper;
using Gartevex.LorroVik.Engine.Controls.acTabs;
using Gartevex.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.Comp
{
    public partial class frmEditComp : af
    {
        /// <summary>
        /// The company record being edited; ReadData writes every edited detail back into this
        /// object's fields.
        /// </summary>
        CompanyInfo info;
        /// <summary>
        /// The fifteen split-field combo boxes. Each Tag string (such as "11:1") is the key into
        /// Options.splitFields, both when the tab is loaded and when ReadData saves it.
        /// </summary>
        AqQComboBox[] itemEntryFields;

        public frmEditComp(CompanyInfo info)
        {
            this.info = info;
            HelpTag = "bg_comp";
            InitializeComponent();
            this.fldGSTN.GetControl().CharacterCasing = CharacterCasing.Upper;

            // These limits must come after InitializeComponent, which sets MaxLength to 32767 on
            // every string field.
            this.fldName.MaxLength = 60;
            this.fldPrName.MaxLength = 60;
            this.fldDescr.MaxLength = 120;
            this.fldHigher.MaxLength = 30;
            this.fldLower.MaxLength = 30;
            this.fldAddrLine1.MaxLength = 120;
            this.fldAddrLine2.MaxLength = 120;
            this.fldAddrCity.MaxLength = 30;
            this.fldAddrPin.MaxLength = 30;
            this.fldAddrCountry.MaxLength = 30;
            this.fldGSTN.MaxLength = 25;
            this.fldStateOther.MaxLength = 30;

            // Only the month list is bound here; the selected month is set when the Details tab is
            // first shown.
            fldMonth.DataSource = Util.GetMonthList();
            this.fldAddrState.DataSource = IndianStates.GetIQList(false);
            this.itemEntryFields = new AqQComboBox[] { cmdISplitFld01, cmdISplitFld02, cmdISplitFld03, cmdISplitFld04, cmdISplitFld05, cmdISplitFld06, cmdISplitFld07, cmdISplitFld08, cmdISplitFld09, cmdISplitFld10, cmdISplitFld11, cmdISplitFld12, cmdISplitFld13, cmdISplitFld14, cmdISplitFld15 };
        }

        protected override void SetValues()
        {
            //General
            this.fldAddrCountry.Set(info.addrcountry);
            // Country can be edited only while India GST is off; chkGST_aqValueChanged applies the
            // same rule when the flag is toggled.
            this.fldAddrCountry.Enabled = !CompSettingManager.settings.IsIndiaGST;
            // Both state controls are loaded from the same stored text: the combo by its index in
            // the Indian state list, the free-text field as raw text. EnaDisGST shows one of them,
            // and ReadData reads from the matching one.
            this.fldAddrState.Set(IndianStates.GetIndex(info.addrstate));
            this.fldStateOther.Set(info.addrstate);
            this.fldAddrPin.Set(info.addrpin);
            this.fldAddrCity.Set(info.addrcity);
            this.fldAddrLine2.Set(info.addrLine2);
            this.fldAddrLine1.Set(info.addrLine1);
            this.fldDigits.Set(info.currencyDigits);
            this.fldLower.Set(info.currencyLower);
            this.fldHigher.Set(info.currencyHigherr);
            this.fldYear.Set(info.firstYear);
            this.fldDescr.Set(info.descr);
            this.fldName.Set(info.name);
            this.fldPrName.Set(info.prName);
            // The radio list's buttons are purchase price then sale price, so index 1 means sale
            // price; ReadData maps any value above 0 back to true.
            this.fldGrtSalePurc.Set(info.gtrUseSale ? 1 : 0);
            this.fldGrtPriceList.Set(info.gtrPrList);
            this.fldDeprRoundTo.Set(info.deprpRoundTo);
            this.fldGSTN.Set(info.gstnNum);
            this.fldBookStart.Set(info.bksStartDate);

            // The checkboxes show the inverse of the stored "no" flags, and ReadData inverts them
            // back.
            this.fldUseCC.Set(!info.noCostCenter);
            this.fldUserInv.Set(!info.noInventory);

            this.fldPrnNoAsk.Set(CompSettingManager.settings.PrintVouNoAsk);
            this.fldCBinJV.Set(CompSettingManager.settings.CashBankInJV);

            // A day count outside 1..365 is stored as 0, which selects the six-month rule. For
            // example, 400 becomes 0 and the six-month radio is checked. This writes to the shared
            // settings while the values are only being loaded.
            if (CompSettingManager.settings.deprFullYearDays < 1 || CompSettingManager.settings.deprFullYearDays > 365)
            {
                CompSettingManager.settings.deprFullYearDays = 0;
                rbHalfDeprDays.Checked = false;
                rbHalfDeprSixMonth.Checked = true;
            }
            else
            {
                rbHalfDeprDays.Checked = true;
                rbHalfDeprSixMonth.Checked = false;
                this.fldHalfDeprDays.Set(CompSettingManager.settings.deprFullYearDays);
            }

            this.fldZeroEntrySP.Set(CompSettingManager.settings.ZeroEntrySP);
            this.fldZeroEntryAcc.Set(CompSettingManager.settings.ZeroEntryAcc);
            this.chkURDRCM.Set(CompSettingManager.settings.URDRCM);

            // Raising the flag makes chkGST_aqValueChanged return at once, so loading the stored
            // value does not trigger the on/off prompts.
            isSettingCtrls = true;
            this.chkGST.Set(CompSettingManager.settings.IsIndiaGST);
            isSettingCtrls = false;

            

            // Refreshes the currency sample, the visibility of the GST controls, and whether the
            // day field is enabled, all from the values just loaded.
            ShowCurrencyExample();
            this.EnaDisGST();
            this.DeprDaysChanged(null, null);
            
        }

        public override bool ValidateValues()
        {
            // Stores an error text on the field when the value is outside 0..4; this branch does
            // not return, so the checks below still run.
            if (this.fldDigits.Get() < 0 || this.fldDigits.Get() > 4)
            {
                this.fldDigits.Error = StrTable.GetString("err_bad_dp");
            }

            int digits = this.fldDigits.Get();
            // Decimal places can only stay the same or increase. For example, with 2 stored,
            // entering 1 shows the message and rejects the form, while 3 passes.
            if (digits < this.info.currencyDigits)
            {
                this.ConfirmFieldVisibility(this.fldDigits);
                this.fldDigits.Focus();
                MsgBox.Show("e_dp_no_decr", this.info.currencyDigits);
                return false;
            }

            if (rbHalfDeprDays.Checked)
            {
                if (fldHalfDeprDays.Get() < 1 || fldHalfDeprDays.Get() > 365)
                {
                    fldHalfDeprDays.Focus();
                    MsgBox.Show("e_bad_halfyear_depr", this.info.currencyDigits);
                    return false;
                }
            }

            string allowedStates;
            // The GSTN is checked against the selected state only when GST is on. When the check
            // fails with a non-empty message, the form is accepted only if the user picks the
            // first button. A failure with an empty message passes.
            if (CompSettingManager.settings.IsIndiaGST && !Util.ValidateGSTN(fldGSTN.Get(), this.fldAddrState.GetName(), out allowedStates))
            {
                if (allowedStates != "")
                {
                    if (MsgBox.Show(allowedStates) != MsgBox.P1)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public override void ReadData()
        {
            // Kept so the end of ReadData can detect whether the start date changed, including
            // through its own reset.
            DateTime oldBooksStart = this.info.bksStartDate;

            this.info.addrcountry = this.fldAddrCountry.Get();
            // The state is read from the control that EnaDisGST showed for the current GST flag.
            if (CompSettingManager.settings.IsIndiaGST)
            {
                this.info.addrstate = this.fldAddrState.GetName();
            }
            else
            {
                this.info.addrstate = this.fldStateOther.Get();
            }
            this.info.addrpin = this.fldAddrPin.Get();
            this.info.addrcity = this.fldAddrCity.Get();
            this.info.addrLine2 = this.fldAddrLine2.Get();
            this.info.addrLine1 = this.fldAddrLine1.Get();
            this.info.currencyDigits = this.fldDigits.Get();
            this.info.currencyLower = this.fldLower.Get();
            this.info.currencyHigherr = this.fldHigher.Get();
            this.info.firstYear = this.fldYear.Get();
            this.info.bksStartDate = this.fldBookStart.Get();
            this.info.descr = this.fldDescr.Get();
            this.info.name = this.fldName.Get();
            this.info.prName = this.fldPrName.Get();
            this.info.gtrUseSale = this.fldGrtSalePurc.Get() > 0;
            this.info.gtrPrList = this.fldGrtPriceList.Get();
            this.info.deprpRoundTo = this.fldDeprRoundTo.Get();
            this.info.gstnNum = fldGSTN.Get();

            this.info.noCostCenter = !this.fldUseCC.Get();
            this.info.noInventory = !this.fldUserInv.Get();

            // The six-month rule is stored as 0. A day count is stored as entered and then reset
            // to 0 if it is outside 1..365; for example, 0 or 366 become 0.
            if (rbHalfDeprSixMonth.Checked)
            {
                CompSettingManager.settings.deprFullYearDays = 0;
            }
            else
            {
                CompSettingManager.settings.deprFullYearDays = fldHalfDeprDays.Get();
            }

            if (CompSettingManager.settings.deprFullYearDays < 1 || CompSettingManager.settings.deprFullYearDays > 365)
            {
                CompSettingManager.settings.deprFullYearDays = 0;
            }

            CompSettingManager.settings.PrintVouNoAsk = fldPrnNoAsk.Get();
            CompSettingManager.settings.CashBankInJV = fldCBinJV.Get();
            CompSettingManager.settings.ZeroEntrySP = fldZeroEntrySP.Get();
            CompSettingManager.settings.ZeroEntryAcc = fldZeroEntryAcc.Get();
            CompSettingManager.settings.URDRCM = this.chkURDRCM.Get();
            
            

            // Lazily filled tabs are saved only if they were shown. Until then their controls
            // never received the stored values and would overwrite them with blanks.
            if (this.pageDetailsShown)
                this.info.startMonth = this.fldMonth.GetInt();

            if (this.pageVouEntryShown)
            {
                foreach (AqQComboBox cmb in itemEntryFields)
                {
                    Options.splitFields.Set((string)cmb.Tag, cmb.GetInt());
                }
            }

            if (this.pageOptionsShown)
            {
                info.deprpRoundMethod = fldDeprRoundMethod.GetInt();

                CompSettingManager.settings.invoiceRoundMethod = fldInvRoundMethod.GetInt();
                CompSettingManager.settings.invoiceRoundTo = fldInvRoundTo.Get();
                CompSettingManager.settings.roundingAcc = fldRoundAccount.Get();
            }

            // After writing, the menu, voucher definitions and group attributes are rebuilt so the
            // rest of the program sees the new settings.
            EngineEvents.MainMenuChanged();
            VouDef.ChangeDefAfterCompanyOpen();
            OLManager.Groups.BuildAttribs();

            //Update home addr if required
            Company.VerifyHomeStateAddr();

            //Switch to valid month
            if (!Company.IsBookStartDateValid(info.firstYear, info.bksStartDate, info.startMonth))
            {
                // startMonth is zero-based here, hence the +1. For example, first year Y with
                // startMonth 3 resets the date to day 1 of month 4 of Y.
                info.bksStartDate = new DateTime(info.firstYear, info.startMonth + 1, 1);
            }

            // Compared after the possible reset above, so a reset on its own also asks the caller
            // to rebuild.
            if (info.bksStartDate != oldBooksStart)
                result_rebuidRequired = true;
        }
        /// <summary>
        /// Read by the caller after ReadData; this form only ever sets it to true.
        /// </summary>
        public bool result_rebuidRequired;
        private bool oldUseServInDC;

        /// <summary>
        /// Builds "1 &lt;higher&gt; = 1" followed by one zero per decimal digit, then the lower
        /// name. For example, digits 2 with names A and B gives "1 A = 100 B". A value of 0 or less
        /// adds no zeros.
        /// </summary>
        private void ShowCurrencyExample()
        {
            int i;
            int noOfZeros = this.fldDigits.Get();
            this.lblCurrencyExample.Text = "1 " + this.fldHigher.Get() + " = 1";
            for (i = 0; i < noOfZeros; i++)
            {
                this.lblCurrencyExample.Text += "0";
            }
            this.lblCurrencyExample.Text += " ";
            this.lblCurrencyExample.Text += this.fldLower.Get();
        }

        /// <summary>
        /// Wired to value changes of both currency name fields.
        /// </summary>
        private void CurValChanged()
        {
            this.ShowCurrencyExample();
        }

        /// <summary>
        /// Each is set the first time its tab is filled and is read by ReadData to decide what to
        /// save.
        /// </summary>
        private bool pageDetailsShown;
        private bool pageVouEntryShown;
        private bool pageOptionsShown;
        /// <summary>
        /// Suppresses the GST prompts while this code itself sets chkGST.
        /// </summary>
        private bool isSettingCtrls;

        /// <summary>
        /// Method 0 means no rounding: round-to is set to 0, disabled and made optional. Any other
        /// method enables round-to and makes it required.
        /// </summary>
        private void fldDeprRoundMethod_aqValueChanged()
        {
            this.fldDeprRoundTo.IsFieldRequired = fldDeprRoundMethod.GetInt() != 0;

            if (fldDeprRoundMethod.GetInt() == 0)
            {
                fldDeprRoundTo.Set(0);
                fldDeprRoundTo.Enabled = false;
            }
            else
            {
                fldDeprRoundTo.Enabled = true;
            }
        }

        /// <summary>
        /// Makes both round-to amount fields take up their current entry before the data is
        /// accepted; it always returns true, so it never blocks acceptance.
        /// </summary>
        public override bool PreAcceptData()
        {
            fldDeprRoundTo.ForceFieldRead();
            fldInvRoundTo.ForceFieldRead();
            return true;
        }

        /// <summary>
        /// Fills each tab only on its first selection. Later selections keep what the user has
        /// edited rather than reloading stored values.
        /// </summary>
        private void tabs_TabChanged(object sender, EventArgs e)
        {
            if (this.tabs.SelectedTab == this.pageDetails)
            {
                if (!this.pageDetailsShown)
                {
                    this.fldMonth.Set(this.info.startMonth);
                    this.pageDetailsShown = true;
                }
            }
            else if (this.tabs.SelectedTab == this.pageVouEntry)
            {
                if (!this.pageVouEntryShown)
                {
                    // One list of visibility choices is shared by all fifteen combos, and each
                    // combo is then set from its Tag key.
                    QList ql = const_split_fields_visibality.GetQList();
                    foreach (AqQComboBox cmb in itemEntryFields)
                    {
                        cmb.DataSource = ql;
                        cmb.FillList();
                        cmb.Set(Options.splitFields.Get((string)cmb.Tag));
                    }

                    this.pageVouEntryShown = true;
                }
            }

            if (this.tabs.SelectedTab == this.pageOptions)
            {
                if (!this.pageOptionsShown)
                {
                    this.fldDeprRoundMethod.DataSource = const_rounding.GetQList();
                    this.fldDeprRoundMethod.FillList();
                    this.fldDeprRoundMethod.Set(this.info.deprpRoundMethod);

                    this.pageOptionsShown = true;

                    
                    // The invoice rounding combo uses the same rounding list as depreciation, but
                    // its values come from the shared settings rather than the company record.
                    fldInvRoundMethod.DataSource = const_rounding.GetQList();
                    fldInvRoundMethod.FillList();
                    fldInvRoundMethod.Set(CompSettingManager.settings.invoiceRoundMethod);
                    fldInvRoundTo.Set(CompSettingManager.settings.invoiceRoundTo);

                    // Limits the rounding account search to sundry-entry accounts for journal
                    // vouchers, before the stored account is set.
                    fldRoundAccount.sc = new SelectionCriteria(scType.sundry_entry) { vouType = const_voutype.journal };
                    fldRoundAccount.Set(CompSettingManager.settings.roundingAcc);
                }
            }
        }

        /// <summary>
        /// Called with nulls so that the tab selected during Load is filled even if selecting it
        /// raised no TabChanged.
        /// </summary>
        private void frmEditComp_Shown(object sender, EventArgs e)
        {
            this.tabs_TabChanged(null, null);
        }

        /// <summary>
        /// Turning GST on asks for confirmation and, if no registration details exist yet, collects
        /// one through frmRegDet. A refusal at either step re-sets the box silently. Turning it off
        /// also asks, and a refusal re-checks the box. An accepted change is written to the shared
        /// settings and marks the company dirty at once, even if the form is later cancelled.
        /// </summary>
        private void chkGST_aqValueChanged()
        {
            if (isSettingCtrls)
            {
                return;
            }

            if (chkGST.Get())
            {
                bool cancelled = false;

                if (MsgBox.Show("n_gst_on") != MsgBox.P1)
                {
                    cancelled = true;
                }
                else if (CompSettingManager.settings.gstRegDet.Count == 0)
                {
                    frmRegDet frm = new frmRegDet();
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        cancelled = true;
                    }
                    else
                    {
                        CompSettingManager.settings.AddGstRegDet(frm.result);
                    }
                }

                if (cancelled)
                {
                    isSettingCtrls = true;
                    this.chkGST.Set(false);
                    isSettingCtrls = false;
                }
                else
                {
                    // The GST objects are created before the flag is raised.
                    GSTData.VerifyAndCreateGSTObjects();
                    CompSettingManager.settings.IsIndiaGST = true;
                    Company.MarkDirty();
                }
            }
            else
            {
                if (MsgBox.Show("n_gst_off") == MsgBox.P1)
                {
                    CompSettingManager.settings.IsIndiaGST = false;
                    Company.MarkDirty();
                }
                else
                {
                    isSettingCtrls = true;
                    this.chkGST.Set(true);
                    isSettingCtrls = false;
                }
            }


            
            // Country is reloaded from the stored value because GST on makes it read-only, which
            // discards any unsaved edit.
            fldAddrCountry.Set(info.addrcountry);
            fldAddrCountry.Enabled = !CompSettingManager.settings.IsIndiaGST;

            EnaDisGST();
        }

        /// <summary>
        /// Chooses the state combo (required) or the free-text state from the settings flag. The
        /// other GST controls follow the checkbox, which the handler above keeps in step with the
        /// flag.
        /// </summary>
        void EnaDisGST()
        {
            fldAddrState.IsFieldRequired = CompSettingManager.settings.IsIndiaGST;
            fldStateOther.Visible = !CompSettingManager.settings.IsIndiaGST;
            fldAddrState.Visible = CompSettingManager.settings.IsIndiaGST;
            
            if (chkGST.Get())
            {
                chkURDRCM.Visible = true;
                panRegType.Visible = true;
                fldGSTN.Visible = true;
                ShowRegTypeList();
                ShowLutDet();
                panLUTBond.Visible = true;
            }
            else
            {
                chkURDRCM.Visible = false;
                panRegType.Visible = false;
                fldGSTN.Visible = false;
                panLUTBond.Visible = false;
            }
        }

        private void ShowLutDet()
        {
            if(CompSettingManager.settings.lutBondDet.Count>0)
            {
                // Only the first LUT/bond entry is shown, through its ToString.
                lblLUTBondDet.Text = CompSettingManager.settings.lutBondDet[0].ToString();
            }
            else
            {
                lblLUTBondDet.Text = "<NOT SET>";
            }
        }

        /// <summary>
        /// Shows up to the first three registration entries in the three fixed panels, one entry
        /// per panel, and hides any panel without an entry. Further entries are not displayed.
        /// </summary>
        private void ShowRegTypeList()
        {
            if (CompSettingManager.settings.gstRegDet.Count == 0)
            {
                panRate0.Visible = false;
                panRate1.Visible = false;
                panRate2.Visible = false;
                return;
            }

            if (CompSettingManager.settings.gstRegDet.Count > 0)
            {
                panRate0.Visible = true;
                lblGstDate0.Text = Util.DateToStringDisp(CompSettingManager.settings.gstRegDet[0].startDate);
                lblGstRate0.Text = CompSettingManager.settings.gstRegDet[0].ToString();
            }
            else
            {
                panRate0.Visible = false;
            }

            if (CompSettingManager.settings.gstRegDet.Count > 1)
            {
                panRate1.Visible = true;
                lblGstDate1.Text = Util.DateToStringDisp(CompSettingManager.settings.gstRegDet[1].startDate);
                lblGstRate1.Text = CompSettingManager.settings.gstRegDet[1].ToString();
            }
            else
            {
                panRate1.Visible = false;
            }

            if (CompSettingManager.settings.gstRegDet.Count > 2)
            {
                panRate2.Visible = true;
                lblGstDate2.Text = Util.DateToStringDisp(CompSettingManager.settings.gstRegDet[2].startDate);
                lblGstRate2.Text = CompSettingManager.settings.gstRegDet[2].ToString();
            }
            else
            {
                panRate2.Visible = false;
            }

            return;
        }

        private void cmdChangeGSTRates_Click(object sender, EventArgs e)
        {
            // The dialog receives the shared list itself, and the labels are refreshed whatever
            // the dialog returns.
            frmRegTypeList frm = new frmRegTypeList(CompSettingManager.settings.gstRegDet);
            frm.ShowDialog();

            ShowRegTypeList();
        }

        /// <summary>
        /// Both radio buttons share this handler. The day field is enabled only for the day-count
        /// rule and is cleared otherwise; ReadData reads it only when that radio is checked.
        /// </summary>
        private void DeprDaysChanged(object sender, EventArgs e)
        {
            fldHalfDeprDays.Enabled = rbHalfDeprDays.Checked;

            if (!fldHalfDeprDays.Enabled)
            {
                fldHalfDeprDays.Clear();
            }
        }

        /// <summary>
        /// Invoice method 0 sets round-to to 0 and clears the account, and disables both and makes
        /// them optional. Any other method enables both and makes them required.
        /// </summary>
        private void fldInvRoundMethod_aqValueChanged()
        {
            fldInvRoundTo.IsFieldRequired = fldInvRoundMethod.GetInt() != 0;
            fldRoundAccount.IsFieldRequired = fldInvRoundMethod.GetInt() != 0;

            if (fldInvRoundMethod.GetInt() == 0)
            {
                fldInvRoundTo.Set(0);
                fldInvRoundTo.Enabled = false;

                fldRoundAccount.Clear();
                fldRoundAccount.Enabled = false;
            }
            else
            {
                fldInvRoundTo.Enabled = true;
                fldRoundAccount.Enabled = true;
            }
        }

        private void cmdLUTBondDet_Click(object sender, EventArgs e)
        {
            // Like the GST rates button, the dialog receives the shared list, and the label is
            // refreshed afterwards.
            frmLutBondList frm = new frmLutBondList(CompSettingManager.settings.lutBondDet);
            frm.ShowDialog();

            ShowLutDet();
        }

        private void frmEditComp_Load(object sender, EventArgs e)
        {
            // Selects Details on load; frmEditComp_Shown then fills whichever tab is selected.
            tabs.SelectedTab = pageDetails;
        }

    }
}
