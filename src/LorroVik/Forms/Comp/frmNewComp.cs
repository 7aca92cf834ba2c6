/*
 * Collects the details of a new company into the CompanyInfo object handed in by the caller. The
 * constructor limits field lengths, fills the month and state lists and writes defaults into info,
 * which SetValues then copies into the fields. ValidateValues checks the passwords, the currency
 * digits, the GSTN and that the books start date falls inside the chosen accounting year. ReadData
 * copies every field back into info and records the GST choice in result_gst. The GST checkbox
 * swaps between the state list with the GSTN field and a free-text state field.
 */
using System;
using System.Data;
using System.Windows.Forms;

using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;


using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Database;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Forms.Comp
{
    public partial class frmNewComp : af
    {

        CompanyInfo info;
        /// <summary>
        /// Copy of the GST checkbox, set only in ReadData, so it stays false until the form's
        /// values have been read.
        /// </summary>
        public bool result_gst = false;

        public frmNewComp(CompanyInfo info)
        {
            this.info = info;
            HelpTag = "bg_comp";
            InitializeComponent();
            // The GSTN is forced to upper case as it is typed, so stored numbers never differ only
            // by letter case.
            fldGSTN.GetControl().CharacterCasing = CharacterCasing.Upper;

            //-- add the hotkey
            hotkeys.Add(Keys.N, false, true, "fldName");
            hotkeys.Add(Keys.D, false, true, "fldDescr");            
            hotkeys.Add(Keys.Y, false, true, "fldYear");
            hotkeys.Add(Keys.M, false, true, "fldMonth");
            hotkeys.Add(Keys.P, false, true, "fldPass1");
            hotkeys.Add(Keys.L, false, true, "fldAddrLine1");
            // P is bound twice; the two boolean flags differ from the Keys.P binding above, so the
            // two bindings do not clash.
            hotkeys.Add(Keys.P, true, false, "fldAddrPin");

            //--apply the field length
            fldPass1.MaxLength = 25;
            fldPass2.MaxLength = 25;
            fldName.MaxLength = 60;
            fldPrName.MaxLength = 60;
            fldDescr.MaxLength = 120;
            fldHigher.MaxLength = 30;
            fldLower.MaxLength = 30;

            fldAddrLine1.MaxLength = 120;
            fldAddrLine2.MaxLength = 120;
            fldAddrCity.MaxLength = 30;
            fldAddrPin.MaxLength = 30;
            fldAddrCountry.MaxLength = 30;

            fldGSTN.MaxLength = 25;
            fldStateOther.MaxLength = 30;

            //-- fill up the months combo
            fldMonth.DataSource = Util.GetMonthList();

            //--Set the default values.
            info.firstYear = DateTime.Now.Month < 4 ? DateTime.Now.Year - 1 : DateTime.Now.Year;
            // The month value is zero-based, as ValidateValues adds 1 before building a date, so 3
            // stands for April.
            info.startMonth = 3;
            info.currencyDigits = 2;
            info.currencyHigherr = "Rs.";
            info.currencyLower = "Paise";

            //--Set the states combo
            fldAddrState.DataSource = IndianStates.GetIQList(false);
        }

        protected override void SetValues()
        {
            fldYear.Set(info.firstYear);
            fldMonth.Set(info.startMonth);
            fldHigher.Set(info.currencyHigherr);
            fldLower.Set(info.currencyLower);
            fldDigits.Set(info.currencyDigits);
        }

        private void frmNewComp_Load(object sender, EventArgs e)
        {
            ShowCurrencyExample();
            // Called with null arguments, which the handler ignores, so visibility and required
            // state match the checkbox before the user changes anything.
            chkGST_CheckedChanged(null, null);
        }

        public override bool ValidateValues()
        {
            //-- check if password matches.
            if (fldPass1.Get() != fldPass2.Get())
            {
                fldPass1.Error = fldPass2.Error = "The two passwords are not same";
            }

            if (fldDigits.Get() < 0 || fldDigits.Get() > 4)
            {
                fldDigits.Error = StrTable.GetString("err_bad_dp");
            }

            string msg;
            //--check of valid gstn format
            if (chkGST.Checked)
            {
                // If the check fails with a message, the user is asked whether to continue, and
                // only a yes answer goes on. If it fails with an empty message, validation carries
                // on silently.
                if (!Util.ValidateGSTN(fldGSTN.Get(), fldAddrState.GetName(), out msg))
                {
                    if (msg != "")
                    {
                        if (MsgBox.Show(msg) != Gartevex.Core.UIProvider.MessageResponce.yes)
                            return false;
                    }
                       
                }
            }

            //--check that books start date is a valid date in the accounting period
            //--because this date can be used as the default book start date in all journal types.

            int month = fldMonth.GetInt();
            int year = fldYear.Get();

            DateTime accYearStart = new DateTime(year, month+1, 1);

            DateTime startdate = fldBookStart.Get();
            DateTime accYearEnd;
            int eyear, emon;

            // With a January start (0) the year ends in December of the same year. Otherwise the
            // year ends in the previous month of the next year. For example, month 3 in year Y
            // gives emon = ((3 + 11) % 12) + 1 = 3, so the year runs from 1 April Y to 31 March
            // Y+1.
            if (month == 0)
            {
                emon = 12;
                eyear = year;
            }
            else
            {
                emon = ((month + 11) % 12) + 1;
                eyear = year + 1;
            }

            accYearEnd = new DateTime(eyear, emon, DateTime.DaysInMonth(eyear, emon));

            //--if no date is entered, start date = accounting year start date.
            if (startdate == DataBase.MinDate)
            {
                // The field is updated as well as the local copy, so ReadData later stores the
                // same default date.
                fldBookStart.Set(accYearStart);
                startdate = accYearStart;
            }

            if (startdate > accYearEnd || startdate < accYearStart)
            {
                MsgBox.Show("e_bookstart_oor", Util.DateToStringDisp(accYearStart), Util.DateToStringDisp(accYearEnd));
                this.fldBookStart.Focus();
                return false;
            }

            return true;
        }

        public override void ReadData()
        {
            info.addrcountry = fldAddrCountry.Get();
            info.addrstate = fldAddrState.GetName();
            info.addrpin = fldAddrPin.Get();
            info.addrcity = fldAddrCity.Get();
            info.addrLine2 = fldAddrLine2.Get();
            info.addrLine1 = fldAddrLine1.Get();

            info.currencyDigits = fldDigits.Get();
            info.currencyLower = fldLower.Get();
            info.currencyHigherr = fldHigher.Get();

            info.startMonth = fldMonth.GetInt();
            info.firstYear = fldYear.Get();
            info.descr = fldDescr.Get();
            info.name = fldName.Get();
            info.prName = fldPrName.Get();
            info.bksStartDate = fldBookStart.Get();

            info.gstnNum = fldGSTN.Get();
            info.adminpw = Util.PasswordToInt(fldPass1.Get());

            // This overwrites the state read above. With GST on the state comes from the list, and
            // with GST off it comes from the free-text field.
            if (chkGST.Checked)
            {
                info.addrstate = fldAddrState.GetName();
            }
            else
            {
                info.addrstate = fldStateOther.Get();
            }


            result_gst = chkGST.Checked;
        }

        private void ShowCurrencyExample()
        {
            int digits = fldDigits.Get();
            // With 2 digits, "Rs." and "Paise" this builds "1 Rs. = 100 Paise", with one zero per
            // digit.
            lblCurrencyExample.Text = "1 " + fldHigher.Get() + " = 1";
            for (int i = 0; i < digits; i++)
            {
                lblCurrencyExample.Text += "0";
            }

            lblCurrencyExample.Text += " ";
            lblCurrencyExample.Text += fldLower.Get();
        }


        private void CurValChanged()
        {
            ShowCurrencyExample();
        }

        private void chkGST_CheckedChanged(object sender, EventArgs e)
        {
            // Both state controls sit at the same spot in the address box, so exactly one of them
            // is shown at a time.
            fldAddrState.IsFieldRequired = chkGST.Checked;
            fldGSTN.Visible = chkGST.Checked;
            fldStateOther.Visible = !chkGST.Checked;
            fldAddrState.Visible = chkGST.Checked;
        }

        private void fldMonth_Leave(object sender, EventArgs e)
        {
            int month = fldMonth.GetInt();
            int year = fldYear.Get();

            // The year must be non-zero because new DateTime rejects year 0. An existing books
            // start date is never overwritten here.
            if (fldBookStart.FldIsBlank() && year!=0 )
            {
                DateTime accYearStart = new DateTime(year, month+1, 1);
                fldBookStart.Set(accYearStart);
            }
        }
    }
}
