/*
 * Builds a batch of simple two-account vouchers of one accounting voucher type from a date pattern
 * and an amount rule, lets the user adjust the list, and then posts it. Picking a voucher type
 * updates the debit and credit account filters and the remark list. Generate validates the inputs,
 * fills the shared entries list with dates from one of four generators, fills in amounts, and
 * redraws the grid through FillList. Add, Edit and Delete change the same list by grid row. Add
 * Vouchers then runs BGAddVou as a background job that turns each entry into a balanced voucher,
 * and clears the list afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;


namespace Gartevex.LorroVik.Forms.VouEdit
{

    #region Class definition

    public class frmMultiVou : af
    {
        /// <summary>
        /// Set to true after a batch of at least one voucher has been posted, so code holding the
        /// form can tell whether anything was added.
        /// </summary>
        public bool hasAddedVouchers = false;
        /// <summary>
        /// Pending entries shared by the generators, the grid and the posting step. It is null
        /// until the first Generate or Add, and after FillList sorts it, list index and grid row
        /// index match.
        /// </summary>
        List<multVouEntry> entries = null;
        private IContainer components;

        public frmMultiVou()
        {
            InitializeComponent();
            // These limits are set after InitializeComponent so they replace the designer's 32767.
            fldRef.MaxLength = 30;
            fldRemark.MaxLength = 500;
        }

        #endregion
        #region Form Load
        private void frmMultiVou_Load(object sender, EventArgs e)
        {
            QList vt = new QList();

            // Index 0 is never offered, and only accounting voucher kinds are listed.
            for (int i = 1; i < VouDef.def.Length; i++)
            {
                if (VouDef.def[i].kind == VouKind.acc) vt.Add(const_voutype.GetName(i), i);
            }

            fldVouType.DataSource = vt;
            fldVouType.FillList();

            // The weekday combo is filled here; GetnerateWeeklyDates later reads its selected
            // value as a DayOfWeek number.
            fldDay.DataSource = GARTEVEX.Core.Common.Util.GetDayQList();
            fldDay.FillList();
        }

        #endregion

        #region Events

        /// <summary>
        /// Last voucher type whose filters were applied. Starting at -1 makes the first real
        /// selection always apply them.
        /// </summary>
        int curVouType = -1;

        /// <summary>
        /// Rebuilds the account filters and the remark list only when the selected type actually
        /// changes. A blank selection (-1) is still recorded but keeps the old filters.
        /// </summary>
        private void fldVouType_aqValueChanged()
        {
            int vt = fldVouType.GetInt();
            if (curVouType != vt)
            {
                if (vt != -1)
                {
                    // The debit field gets a filter with isCr false and the credit field one with
                    // isCr true, both for the first split of the chosen type.
                    SelectionCriteria crit = new SelectionCriteria(scType.asplit);
                    crit.vouType = vt;
                    crit.isCr = false;
                    crit.isFirst = true;
                    fldDrAcc.SetFilter(crit);

                    crit = new SelectionCriteria(scType.asplit);
                    crit.vouType = vt;
                    crit.isCr = true;
                    crit.isFirst = true;
                    fldCrAcc.SetFilter(crit);

                    fldRemark.DataSource = OLManager.StdRems.GetListForVouEdit(new VoucherType(vt, Guid.Empty));
                }
                curVouType = vt;
            }
        }

        /// <summary>
        /// Form defaults are the whole current year, monthly dates on days 1 to 5, and round-to 1.
        /// The two handler calls at the end make the enabled state of the vary fields and the
        /// date-mode fields match these defaults.
        /// </summary>
        protected override void SetValues()
        {
            dateRange thisYear = dateRange.WholeYear();

            fldRoundTo.Set(1M);

            fldFrom.Set(thisYear.From);
            fldTo.Set(thisYear.To);
            rbMonthly.Checked = true;

            fldMonFromDay.Set(1);
            fldMonToDay.Set(5);

            chkVary_aqValueChanged();
            DateOptChanged(null, null);
        }

        #endregion

        /// <summary>
        /// Redraws the grid from entries and shows the sum of all amounts in the total label.
        /// Sorting before the rows are built is what keeps grid row numbers equal to list indexes
        /// for Edit and Delete.
        /// </summary>
        private void FillList()
        {
            EditGridData gridData = new EditGridData();

            gridData.Init(new List<GridColumn> {
                new GridColumn { Title="t_date", Width=150, type=ColumnType.CT_DATE}
                , new GridColumn { Title="t_amt", Width=150, type=ColumnType.CT_UAMT}
            });

            cmdAdd.Enabled = true;

            entries.Sort();

            if (entries == null)
                entries = new List<multVouEntry>();

            decimal total = 0;
            for (int i = 0; i < entries.Count; i++)
            {
                gridData.BegingRow(i);
                gridData.AddCell(entries[i].dt);
                gridData.AddCell(entries[i].amt);

                total += entries[i].amt;

                gridData.EndRow();
            }

            lstVou.Init(gridData, null);
            fldTotal.Set(total.uAmt());
        }

        /// <summary>
        /// Checks that a voucher type and two different non-empty accounts are chosen, setting the
        /// error text on and focusing the first field that fails. Generate and Add Vouchers both
        /// call it first.
        /// </summary>
        private bool CanAddVouchers()
        {
            int vt = fldVouType.GetInt();
            if (vt == -1)
            {
                fldVouType.Error = string.Format(StrTable.GetString("err_blank_fld"), fldVouType.GetLabelText());
                fldVouType.Focus();
                return false;
            }

            Guid drAcc = fldDrAcc.Get();
            if (drAcc == Guid.Empty)
            {
                fldDrAcc.Error = string.Format(StrTable.GetString("err_blank_fld"), fldDrAcc.GetLabelText());
                fldDrAcc.Focus();
                return false;
            }

            Guid crAcc = fldCrAcc.Get();
            if (crAcc == Guid.Empty)
            {
                fldCrAcc.Error = string.Format(StrTable.GetString("err_blank_fld"), fldCrAcc.GetLabelText());
                fldCrAcc.Focus();
                return false;
            }

            if (drAcc == crAcc)
            {
                fldDrAcc.Error = "Debit and Credit accounts cannot be same";
                fldCrAcc.Error = "Debit and Credit accounts cannot be same";
                fldCrAcc.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the amount and date range, rebuilds entries with the generator for the checked
        /// date mode, then sets amounts and redraws. The amount must be non-zero and From must not
        /// be after To.
        /// </summary>
        private void cmdGenerate_Click(object sender, EventArgs e)
        {
            if (!CanAddVouchers()) return;

            decimal amt = fldAmount.Get();
            if (amt == 0)
            {
                fldAmount.Error = StrTable.GetString("e_amt_no_zero");
                fldAmount.Focus();
                return;
            }

            // A date equal to DataBase.MinDate is treated as a blank field.
            if (fldFrom.Get() == DataBase.MinDate)
            {
                fldFrom.Error = string.Format(StrTable.GetString("err_blank_fld"), fldFrom.GetLabelText());
                fldFrom.Focus();
                return;
            }
            if (fldTo.Get() == DataBase.MinDate)
            {
                fldTo.Error = string.Format(StrTable.GetString("err_blank_fld"), fldTo.GetLabelText());
                fldTo.Focus();
                return;
            }

            if (fldFrom.Get() > fldTo.Get())
            {
                fldFrom.Error = StrTable.GetString("err_form_to");
                fldTo.Error = StrTable.GetString("err_form_to");
                fldTo.Focus();
                return;
            }

            bool vary = chkVary.Get();
            decimal varyBy;
            if (vary)
            {
                varyBy = fldVary.Get();
                if (varyBy == 0) vary = false;
            }

            decimal roundTo = fldRoundTo.Get();

            int fromDay = 0;
            int toDay = 0;

            fromDay = fldMonFromDay.Get();
                toDay = fldMonToDay.Get();

            int monEndDay = 0;

            monEndDay = fldMonEndDay.Get();

            // The list is replaced here, before the per-mode checks below.
            entries = new List<multVouEntry>();

            // Monthly needs both day bounds in 1..31 with from not after to. For example, 40 in
            // the to-day field stops here with the between-range message.
            if (rbMonthly.Checked)
            {
                if (fldMonFromDay.Get() < 1 || fldMonFromDay.Get() > 31)
                {
                    fldMonFromDay.Error = string.Format(StrTable.GetString("err_between"), fldMonFromDay.GetLabelText(), 1, 31);
                    fldMonFromDay.Focus();
                    return;
                }

                if (fldMonToDay.Get() < 1 || fldMonToDay.Get() > 31)
                {
                    fldMonToDay.Error = string.Format(StrTable.GetString("err_between"), fldMonToDay.GetLabelText(), 1, 31);
                    fldMonToDay.Focus();
                    return;
                }

                if (fldMonFromDay.Get() > fldMonToDay.Get())
                {
                    fldMonFromDay.Error = StrTable.GetString("err_form_to");
                    fldMonToDay.Error = StrTable.GetString("err_form_to");
                    fldMonToDay.Focus();
                    return;
                }

                // Each generator reads its own inputs from the form fields and appends to entries
                // in date order.
                GetnerateMonthlyDates(fromDay, toDay);
            }
            else if (rbMonthEnd.Checked)
            {
                if (fldMonEndDay.Get() < 0 || fldMonEndDay.Get() > 31)
                {
                    fldMonEndDay.Error = string.Format(StrTable.GetString("err_blank_fld"), fldMonEndDay.GetLabelText(), 1, 31);
                    fldMonEndDay.Focus();
                    return;
                }

                GetnerateMonthEndDates(fromDay, toDay);
            }
            else if (rbWeekly.Checked)
            {
                if (fldDay.GetInt() == -1)
                {
                    fldDay.Error = string.Format(StrTable.GetString("err_blank_fld"), fldDay.GetLabelText());
                    fldDay.Focus();
                    return;
                }

                GetnerateWeeklyDates();
            }
            else if (rbDaily.Checked)
            {
                GetnerateDailyDates();
            }

            // Amounts are filled only after all dates exist, because GenerateAmounts walks the
            // finished list.
            GenerateAmounts();

            FillList();
        }

        /// <summary>
        /// Gives every entry the base amount. With vary on and a non-zero vary value, each entry
        /// instead gets the base plus a random offset that is then rounded.
        /// </summary>
        private void GenerateAmounts()
        {
            int deltaX10K = 0;
            bool vary = false;
            decimal varyBy;

            Random rnd = new Random();

            {
                decimal amt = fldAmount.Get();
                if (amt == 0)
                {
                    fldAmount.Focus();
                    return;
                }

                vary = chkVary.Get();
                if (vary)
                {
                    varyBy = fldVary.Get();
                    if (varyBy == 0) vary = false;

                    // The vary value is scaled by 20000 so that half the spread is the vary value
                    // in units of 1/10000. For example, a vary value of 5 gives 100000.
                    deltaX10K = (int)(varyBy * 20000);
                }

                decimal roundTo = fldRoundTo.Get();
                for (int i = 0; i < entries.Count; i++)
                {
                    if (vary)
                    {
                        // Continuing the example, rnd.Next(100000) is 0..99999. Subtracting 50000
                        // and dividing by 10000 gives an offset from -5 to just under +5, so a
                        // base of 1000 becomes 995 to 1004.9999 before trim and RoundAmt with the
                        // round-to value.
                        entries[i].amt = amt + ((decimal)(rnd.Next(deltaX10K) - (deltaX10K / 2)) / 10000).trim();

                        entries[i].amt = entries[i].amt.RoundAmt(1, roundTo);
                    }
                    else
                        entries[i].amt = amt;
                }
            }
        }

        /// <summary>
        /// Adds one entry for each calendar day from From to To, both inclusive.
        /// </summary>
        private void GetnerateDailyDates()
        {
            DateTime dt = fldFrom.Get();

            while (dt <= fldTo.Get())
            {
                entries.Add(new multVouEntry { dt = dt });

                dt = dt.AddDays(1);
            }
        }
        /// <summary>
        /// Steps day by day through the range and keeps only days whose DayOfWeek equals the
        /// selected value. A blank selection adds nothing.
        /// </summary>
        private void GetnerateWeeklyDates()
        {
            DateTime dt = fldFrom.Get();
            int day = fldDay.GetInt();
            if (day == -1) return;

            DayOfWeek weekDay = (DayOfWeek)day;

            while (dt <= fldTo.Get())
            {

                if (dt.DayOfWeek == weekDay)
                {
                    entries.Add(new multVouEntry { dt = dt});
                }

                dt = dt.AddDays(1);
            }
        }

        /// <summary>
        /// For each month in the range, takes the day that is the chosen count before the month's
        /// last day (0 gives the last day itself). That day is added only if it falls inside the
        /// part of the month covered by the range.
        /// </summary>
        private void GetnerateMonthEndDates(int fromDay, int toDay)
        {
            int daysInMonth;

            int fromEnd = fldMonEndDay.Get();

            DateTime mon = fldFrom.Get();
            DateTime monToDate = new DateTime(mon.Year, mon.Month, DateTime.DaysInMonth(mon.Year, mon.Month));

            if (monToDate > fldTo.Get())
                monToDate = fldTo.Get();

            while (mon <= fldTo.Get())
            {
                // For example, from 15 Jan to 20 Mar with a count of 2 in a non-leap year: Jan
                // gives 29, which is between 15 and 31 and is kept. Feb gives 26 and is kept. Mar
                // gives 29, which is after the clamped end of 20, so it is skipped.
                daysInMonth = DateTime.DaysInMonth(monToDate.Year, monToDate.Month) - fromEnd;

                // Because mon.Day is at least 1, this check also skips months where the count is
                // larger than the month, so no invalid day is passed to the DateTime constructor.
                if (daysInMonth >= mon.Day && daysInMonth <= monToDate.Day)
                {
                    entries.Add(new multVouEntry { dt = new DateTime(mon.Year, mon.Month, daysInMonth)});
                }

                mon = mon.AddMonths(1);

                // Because even if we add a month to first day, there's a chance this day not exists in next month, thus setting it to 1st. Else we'll skip one month
                mon = new DateTime(mon.Year, mon.Month, 1);
                monToDate = new DateTime(mon.Year, mon.Month, DateTime.DaysInMonth(mon.Year, mon.Month));
                if (monToDate > fldTo.Get())
                    monToDate = fldTo.Get();
            }
        }
        /// <summary>
        /// For each month in the range, picks one random day between the from and to day fields,
        /// after narrowing that window to the part of the month inside the range. A month with no
        /// day left in the window is skipped.
        /// </summary>
        private void GetnerateMonthlyDates(int fromDay, int toDay)
        {
            int curFromDay;
            int curToDay;
            Random rnd = new Random();

            int extraDay;

            DateTime mon = fldFrom.Get();
            DateTime monToDate = new DateTime(mon.Year, mon.Month, DateTime.DaysInMonth(mon.Year, mon.Month));

            if (monToDate > fldTo.Get())
                monToDate = fldTo.Get();

            while (mon <= fldTo.Get())
            {
                curFromDay = fldMonFromDay.Get();
                curToDay = fldMonToDay.Get();

                // For example, with a range starting 10 Jan and days 1 to 5, January's window
                // becomes 10..5 and is skipped. February keeps 1..5, and a to-day of 31 is cut to
                // the month's last day or to the range end.
                if (mon.Day > curFromDay)
                    curFromDay = mon.Day;

                if (monToDate.Day < curToDay)
                    curToDay = monToDate.Day;

                if (curFromDay <= curToDay)
                {
                    // Next(n) returns 0..n-1, so adding curFromDay gives a day in
                    // curFromDay..curToDay inclusive.
                    extraDay = rnd.Next(curToDay - curFromDay + 1) + curFromDay;

                    entries.Add(new multVouEntry { dt = new DateTime(mon.Year, mon.Month, extraDay) });
                }

                mon = mon.AddMonths(1);

                // Because even if we add a month to first day, there's a chance this day not exists in next month, thus setting it to 1st. Else we'll skip one month
                mon = new DateTime(mon.Year, mon.Month, 1);
                monToDate = new DateTime(mon.Year, mon.Month, DateTime.DaysInMonth(mon.Year, mon.Month));
                if (monToDate > fldTo.Get())
                    monToDate = fldTo.Get();
            }
        }

        /// <summary>
        /// Background work for Add Vouchers. For each entry it builds one voucher with the form's
        /// type, reference and remark and two splits, posts it with VoucherList.Add, and advances
        /// the progress by one step.
        /// </summary>
        private void BGAddVou(object sender, DoWorkEventArgs e)
        {
            AqProgress aq = (AqProgress)sender;
            aq.BeginStep(entries.Count);

            foreach (multVouEntry entry in entries)
            {
                VoucherInfo vi = new VoucherInfo(fldVouType.GetInt(), Guid.Empty);
                vi.hdr.date = entry.dt;
                vi.hdr.refer = fldRef.Get();
                vi.hdr.remark = fldRemark.Get();

                vi.aSplit.Add(new CashedASplitInfo(new aSplitInfo()));
                vi.aSplit.Add(new CashedASplitInfo(new aSplitInfo()));
                vi.aSplit[0].aSplit.SetDefaults();
                vi.aSplit[1].aSplit.SetDefaults();

                vi.aSplit[0].aSplit.id = Guid.NewGuid();
                vi.aSplit[1].aSplit.id = Guid.NewGuid();

                // The type definition decides which account goes on the first split. The two
                // amounts are always opposite in sign, so each voucher balances: for 100 with
                // credit first, split 0 is the credit account at -100 and split 1 is the debit
                // account at +100.
                if (VouDef.def[vi.hdr.type].isFirstEntryCredit)
                {
                    vi.aSplit[0].aSplit.acc = fldCrAcc.Get();
                    vi.aSplit[1].aSplit.acc = fldDrAcc.Get();

                    vi.aSplit[0].aSplit.Amount = 0 - entry.amt;
                    vi.aSplit[1].aSplit.Amount = entry.amt;
                }
                else
                {
                    vi.aSplit[0].aSplit.acc = fldDrAcc.Get();
                    vi.aSplit[1].aSplit.acc = fldCrAcc.Get();

                    vi.aSplit[0].aSplit.Amount = entry.amt;
                    vi.aSplit[1].aSplit.Amount = 0 - entry.amt;
                }

                VoucherList.Add(vi, true, false, false, false,false);

                aq.DoneOneMore();
            }
        }

        /// <summary>
        /// Posts all pending entries after the same checks as Generate, and refuses an empty or
        /// never-built list.
        /// </summary>
        private void cmdAddVou_Click(object sender, EventArgs e)
        {
            if (!CanAddVouchers()) return;

            if (entries == null || entries.Count == 0)
            {
                MsgBox.Show("e_no_entry_multvou");
                return;
            }

            // UI updates are suspended while the background job posts the vouchers and are resumed
            // once BGProc returns.
            EngineEvents.SuspendUIUpdates();

            GARTEVEX.Core.Common.eng.BGProc("Adding Vouchers",
                                                new string[] { "Adding Vouchers" }, null,
                                                new DoWorkEventHandler(BGAddVou), false);
            
            EngineEvents.ResumeUIUpdates();

            // The count is shown before the list is cleared. Clearing and redrawing empties the
            // grid, and it also means CanClose no longer asks for confirmation.
            MsgBox.Show("i_vou_added", entries.Count);
            if (entries.Count > 0) hasAddedVouchers = true;
            entries.Clear();
            FillList();
        }

        /// <summary>
        /// Turning vary off resets the vary value to 0 and round-to to 1 and disables both fields,
        /// so GenerateAmounts then gives every entry the plain base amount.
        /// </summary>
        private void chkVary_aqValueChanged()
        {
            if (chkVary.Get())
            {
                fldVary.Enabled = true;
                fldRoundTo.Enabled = true;
            }
            else
            {
                fldVary.Set(0);
                fldVary.Enabled = false;
                fldRoundTo.Set(1);
                fldRoundTo.Enabled = false;
            }
        }
        /// <summary>
        /// Enables only the inputs that belong to the checked date mode. Daily uses only the From
        /// and To dates, so it disables all four mode fields.
        /// </summary>
        private void DateOptChanged(object sender, EventArgs e)
        {
            if (rbMonthly.Checked)
            {
                fldMonFromDay.Enabled = true;
                fldMonToDay.Enabled = true;
                fldMonEndDay.Enabled = false;
                fldDay.Enabled = false;
            }
            else if (rbMonthEnd.Checked)
            {
                fldMonFromDay.Enabled = false;
                fldMonToDay.Enabled = false;
                fldMonEndDay.Enabled = true;
                fldDay.Enabled = false;
            }
            else if (rbWeekly.Checked)
            {
                fldMonFromDay.Enabled = false;
                fldMonToDay.Enabled = false;
                fldMonEndDay.Enabled = false;
                fldDay.Enabled = true;
            }
            else if (rbDaily.Checked)
            {
                fldMonFromDay.Enabled = false;
                fldMonToDay.Enabled = false;
                fldMonEndDay.Enabled = false;
                fldDay.Enabled = false;
            }
        }

        /// <summary>
        /// Asks for confirmation before closing while pending entries exist, and keeps the form
        /// open unless the answer is yes.
        /// </summary>
        protected override bool CanClose()
        {
            if (entries != null && entries.Count > 0)
            {
                if (MsgBox.Show("n_close_mult_vou") != Gartevex.Core.UIProvider.MessageResponce.yes) return false;
            }
            return true;
        }

        #region Edit Grid
        /// <summary>
        /// Edit and Delete need a selected row and an existing list, and Add needs only the list.
        /// </summary>
        private void lstVou_aqValueChanged()
        {
            int row = lstVou.GetSelectedInt();

            cmdEdit.Enabled = row != -1 && entries != null;
            cmdDel.Enabled = row != -1 && entries != null;
            cmdAdd.Enabled = entries != null;
        }
        /// <summary>
        /// The new entry is added only if the dialog returns OK. The list is created here if
        /// neither Generate nor Add has run yet.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            multVouEntry entry = new multVouEntry();

            frmMultiVouEntry entryForm = new frmMultiVouEntry(entry);
            if (entryForm.ShowDialog() == DialogResult.OK)
            {
                if (entries == null) entries = new List<multVouEntry>();
                entries.Add(entry);
                FillList();
            }
        }
        private void cmdEdit_Click(object sender, EventArgs e)
        {
            int row = lstVou.GetSelectedInt();
            if (row != -1)
            {
                // The dialog is given the list's own entry object. FillList then re-sorts and
                // redraws, so a changed date can move the row.
                frmMultiVouEntry entryForm = new frmMultiVouEntry(entries[row]);
                if (entryForm.ShowDialog() == DialogResult.OK)
                {
                    FillList();
                }
            }
        }
        private void cmdDel_Click(object sender, EventArgs e)
        {
            int row = lstVou.GetSelectedInt();
            if (row != -1 && MsgBox.Show("n_delvou") == Gartevex.Core.UIProvider.MessageResponce.yes)
            {
                // The row index can be used on the list directly because FillList keeps the grid
                // in list order.
                entries.RemoveAt(row);
                FillList();
            }
        }
        #endregion

        #region Designer generated code

        #region Dispose
        /// <summary>
        /// Releases the designer component container when it exists, then lets the base form
        /// dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Creates and lays out the form's controls and attaches the change and click handlers. The
        /// aqStrID values are string-table keys, and those starting with @ carry literal text.
        /// </summary>
        private void InitializeComponent()
        {
            this.fldVouType = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldRef = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.cmdAddStdRem = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldRemark = new Gartevex.LorroVik.Engine.Fields.AqEditCombo();
            this.fldDrAcc = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldCrAcc = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.acGroupBox1 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.fldDay = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.acLabel2 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.fldMonToDay = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.fldMonEndDay = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.fldMonFromDay = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.fldTo = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.fldFrom = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.rbDaily = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.rbWeekly = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.rbMonthEnd = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.rbMonthly = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.acGroupBox2 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkVary = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldRoundTo = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldVary = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldAmount = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.acGroupBox3 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.fldTotal = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.cmdAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdEdit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lstVou = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.cmdAddVou = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdGenerate = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.acGroupBox1.SuspendLayout();
            this.acGroupBox2.SuspendLayout();
            this.acGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(792, 520);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.acGroupBox3);
            this.panCtrls.Controls.Add(this.acGroupBox2);
            this.panCtrls.Controls.Add(this.acGroupBox1);
            this.panCtrls.Controls.Add(this.fldCrAcc);
            this.panCtrls.Controls.Add(this.fldDrAcc);
            this.panCtrls.Controls.Add(this.cmdAddStdRem);
            this.panCtrls.Controls.Add(this.fldRemark);
            this.panCtrls.Controls.Add(this.fldRef);
            this.panCtrls.Controls.Add(this.fldVouType);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(697, 512);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(705, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 449);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(705, 457);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldVouType
            // 
            this.fldVouType.aqStrID = "f_vou_type";
            this.fldVouType.BackColor = System.Drawing.Color.Transparent;
            this.fldVouType.DataSource = null;
            this.fldVouType.Error = "";
            this.fldVouType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldVouType.LableAlignID = "1";
            this.fldVouType.Location = new System.Drawing.Point(8, 5);
            this.fldVouType.Margin = new System.Windows.Forms.Padding(0);
            this.fldVouType.Name = "fldVouType";
            this.fldVouType.Size = new System.Drawing.Size(261, 33);
            this.fldVouType.TabIndex = 111;
            this.fldVouType.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldVouType_aqValueChanged);
            // 
            // fldRef
            // 
            this.fldRef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldRef.aqStrID = "t_ref";
            this.fldRef.BackColor = System.Drawing.Color.Transparent;
            this.fldRef.Error = "";
            this.fldRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRef.LableAlignID = null;
            this.fldRef.Location = new System.Drawing.Point(484, 6);
            this.fldRef.Margin = new System.Windows.Forms.Padding(1);
            this.fldRef.MaxLength = 32767;
            this.fldRef.Name = "fldRef";
            this.fldRef.Size = new System.Drawing.Size(205, 31);
            this.fldRef.TabIndex = 112;
            // 
            // cmdAddStdRem
            // 
            this.cmdAddStdRem.aqStrID = "@";
            this.cmdAddStdRem.BackColor = System.Drawing.Color.Transparent;
            this.cmdAddStdRem.FlatAppearance.BorderSize = 0;
            this.cmdAddStdRem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddStdRem.Image = global::Gartevex.Properties.Resources.iPlus;
            this.cmdAddStdRem.Location = new System.Drawing.Point(663, 43);
            this.cmdAddStdRem.Name = "cmdAddStdRem";
            this.cmdAddStdRem.Size = new System.Drawing.Size(26, 25);
            this.cmdAddStdRem.TabIndex = 505;
            this.cmdAddStdRem.TabStop = false;
            this.cmdAddStdRem.UseVisualStyleBackColor = true;
            // 
            // fldRemark
            // 
            this.fldRemark.aqStrID = "t_rem";
            this.fldRemark.BackColor = System.Drawing.Color.Transparent;
            this.fldRemark.DataSource = null;
            this.fldRemark.Error = "";
            this.fldRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRemark.LableAlignID = "1";
            this.fldRemark.Location = new System.Drawing.Point(8, 39);
            this.fldRemark.Margin = new System.Windows.Forms.Padding(1);
            this.fldRemark.MaxLength = 32767;
            this.fldRemark.Name = "fldRemark";
            this.fldRemark.Size = new System.Drawing.Size(649, 33);
            this.fldRemark.TabIndex = 504;
            // 
            // fldDrAcc
            // 
            this.fldDrAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDrAcc.aqStrID = "drAcc";
            this.fldDrAcc.BackColor = System.Drawing.Color.Transparent;
            this.fldDrAcc.DataSource = "account";
            this.fldDrAcc.Error = "";
            this.fldDrAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDrAcc.IsFieldRequired = true;
            this.fldDrAcc.LableAlignID = "1";
            this.fldDrAcc.Location = new System.Drawing.Point(8, 74);
            this.fldDrAcc.Margin = new System.Windows.Forms.Padding(1);
            this.fldDrAcc.Name = "fldDrAcc";
            this.fldDrAcc.Size = new System.Drawing.Size(461, 31);
            this.fldDrAcc.TabIndex = 506;
            // 
            // fldCrAcc
            // 
            this.fldCrAcc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCrAcc.aqStrID = "crAcc";
            this.fldCrAcc.BackColor = System.Drawing.Color.Transparent;
            this.fldCrAcc.DataSource = "account";
            this.fldCrAcc.Error = "";
            this.fldCrAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCrAcc.IsFieldRequired = true;
            this.fldCrAcc.LableAlignID = "1";
            this.fldCrAcc.Location = new System.Drawing.Point(8, 107);
            this.fldCrAcc.Margin = new System.Windows.Forms.Padding(1);
            this.fldCrAcc.Name = "fldCrAcc";
            this.fldCrAcc.Size = new System.Drawing.Size(461, 31);
            this.fldCrAcc.TabIndex = 506;
            // 
            // acGroupBox1
            // 
            this.acGroupBox1.aqStrID = "t_date";
            this.acGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox1.Controls.Add(this.fldDay);
            this.acGroupBox1.Controls.Add(this.acLabel2);
            this.acGroupBox1.Controls.Add(this.acLabel1);
            this.acGroupBox1.Controls.Add(this.fldMonToDay);
            this.acGroupBox1.Controls.Add(this.fldMonEndDay);
            this.acGroupBox1.Controls.Add(this.fldMonFromDay);
            this.acGroupBox1.Controls.Add(this.fldTo);
            this.acGroupBox1.Controls.Add(this.fldFrom);
            this.acGroupBox1.Controls.Add(this.rbDaily);
            this.acGroupBox1.Controls.Add(this.rbWeekly);
            this.acGroupBox1.Controls.Add(this.rbMonthEnd);
            this.acGroupBox1.Controls.Add(this.rbMonthly);
            this.acGroupBox1.Location = new System.Drawing.Point(8, 280);
            this.acGroupBox1.Name = "acGroupBox1";
            this.acGroupBox1.Size = new System.Drawing.Size(319, 187);
            this.acGroupBox1.TabIndex = 507;
            this.acGroupBox1.Text = "Date";
            // 
            // fldDay
            // 
            this.fldDay.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldDay.aqStrID = "t__day_week";
            this.fldDay.BackColor = System.Drawing.Color.Transparent;
            this.fldDay.DataSource = null;
            this.fldDay.Error = "";
            this.fldDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDay.LableAlignID = null;
            this.fldDay.Location = new System.Drawing.Point(122, 127);
            this.fldDay.Margin = new System.Windows.Forms.Padding(0);
            this.fldDay.Name = "fldDay";
            this.fldDay.Size = new System.Drawing.Size(154, 33);
            this.fldDay.TabIndex = 4;
            // 
            // acLabel2
            // 
            this.acLabel2.aqStrID = "@days before the last day";
            this.acLabel2.AutoSize = true;
            this.acLabel2.Location = new System.Drawing.Point(142, 107);
            this.acLabel2.Name = "acLabel2";
            this.acLabel2.Size = new System.Drawing.Size(134, 15);
            this.acLabel2.TabIndex = 3;
            this.acLabel2.Text = "days before the last day";
            // 
            // acLabel1
            // 
            this.acLabel1.aqStrID = "t_and";
            this.acLabel1.AutoSize = true;
            this.acLabel1.Location = new System.Drawing.Point(230, 82);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(28, 15);
            this.acLabel1.TabIndex = 3;
            this.acLabel1.Text = "And";
            // 
            // fldMonToDay
            // 
            this.fldMonToDay.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldMonToDay.aqStrID = "t_to";
            this.fldMonToDay.BackColor = System.Drawing.Color.Transparent;
            this.fldMonToDay.Error = "";
            this.fldMonToDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMonToDay.LableAlignID = null;
            this.fldMonToDay.Location = new System.Drawing.Point(261, 75);
            this.fldMonToDay.Margin = new System.Windows.Forms.Padding(0);
            this.fldMonToDay.Name = "fldMonToDay";
            this.fldMonToDay.Size = new System.Drawing.Size(43, 31);
            this.fldMonToDay.TabIndex = 2;
            // 
            // fldMonEndDay
            // 
            this.fldMonEndDay.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldMonEndDay.aqStrID = "t_days";
            this.fldMonEndDay.BackColor = System.Drawing.Color.Transparent;
            this.fldMonEndDay.Error = "";
            this.fldMonEndDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMonEndDay.LableAlignID = null;
            this.fldMonEndDay.Location = new System.Drawing.Point(96, 100);
            this.fldMonEndDay.Margin = new System.Windows.Forms.Padding(0);
            this.fldMonEndDay.Name = "fldMonEndDay";
            this.fldMonEndDay.Size = new System.Drawing.Size(43, 31);
            this.fldMonEndDay.TabIndex = 2;
            // 
            // fldMonFromDay
            // 
            this.fldMonFromDay.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldMonFromDay.aqStrID = "t_from";
            this.fldMonFromDay.BackColor = System.Drawing.Color.Transparent;
            this.fldMonFromDay.Error = "";
            this.fldMonFromDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMonFromDay.LableAlignID = null;
            this.fldMonFromDay.Location = new System.Drawing.Point(188, 75);
            this.fldMonFromDay.Margin = new System.Windows.Forms.Padding(0);
            this.fldMonFromDay.Name = "fldMonFromDay";
            this.fldMonFromDay.Size = new System.Drawing.Size(43, 31);
            this.fldMonFromDay.TabIndex = 2;
            // 
            // fldTo
            // 
            this.fldTo.aqStrID = "t_to";
            this.fldTo.BackColor = System.Drawing.Color.Transparent;
            this.fldTo.Error = "";
            this.fldTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTo.LableAlignID = null;
            this.fldTo.Location = new System.Drawing.Point(153, 27);
            this.fldTo.Margin = new System.Windows.Forms.Padding(1);
            this.fldTo.Name = "fldTo";
            this.fldTo.Size = new System.Drawing.Size(132, 31);
            this.fldTo.TabIndex = 1;
            // 
            // fldFrom
            // 
            this.fldFrom.aqStrID = "t_from";
            this.fldFrom.BackColor = System.Drawing.Color.Transparent;
            this.fldFrom.Error = "";
            this.fldFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldFrom.LableAlignID = null;
            this.fldFrom.Location = new System.Drawing.Point(8, 27);
            this.fldFrom.Margin = new System.Windows.Forms.Padding(1);
            this.fldFrom.Name = "fldFrom";
            this.fldFrom.Size = new System.Drawing.Size(143, 31);
            this.fldFrom.TabIndex = 1;
            // 
            // rbDaily
            // 
            this.rbDaily.aqStrID = "@Daily";
            this.rbDaily.AutoSize = true;
            this.rbDaily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbDaily.Location = new System.Drawing.Point(8, 153);
            this.rbDaily.Name = "rbDaily";
            this.rbDaily.Size = new System.Drawing.Size(51, 19);
            this.rbDaily.TabIndex = 0;
            this.rbDaily.TabStop = true;
            this.rbDaily.Text = "Daily";
            this.rbDaily.UseVisualStyleBackColor = true;
            this.rbDaily.CheckedChanged += new System.EventHandler(this.DateOptChanged);
            // 
            // rbWeekly
            // 
            this.rbWeekly.aqStrID = "@Weekly on every";
            this.rbWeekly.AutoSize = true;
            this.rbWeekly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbWeekly.Location = new System.Drawing.Point(8, 128);
            this.rbWeekly.Name = "rbWeekly";
            this.rbWeekly.Size = new System.Drawing.Size(111, 19);
            this.rbWeekly.TabIndex = 0;
            this.rbWeekly.TabStop = true;
            this.rbWeekly.Text = "Weekly on every";
            this.rbWeekly.UseVisualStyleBackColor = true;
            this.rbWeekly.CheckedChanged += new System.EventHandler(this.DateOptChanged);
            // 
            // rbMonthEnd
            // 
            this.rbMonthEnd.aqStrID = "@Monthly on ";
            this.rbMonthEnd.AutoSize = true;
            this.rbMonthEnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbMonthEnd.Location = new System.Drawing.Point(8, 103);
            this.rbMonthEnd.Name = "rbMonthEnd";
            this.rbMonthEnd.Size = new System.Drawing.Size(87, 19);
            this.rbMonthEnd.TabIndex = 0;
            this.rbMonthEnd.TabStop = true;
            this.rbMonthEnd.Text = "Monthly on ";
            this.rbMonthEnd.UseVisualStyleBackColor = true;
            this.rbMonthEnd.CheckedChanged += new System.EventHandler(this.DateOptChanged);
            // 
            // rbMonthly
            // 
            this.rbMonthly.aqStrID = "@Monthly on any day between";
            this.rbMonthly.AutoSize = true;
            this.rbMonthly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbMonthly.Location = new System.Drawing.Point(8, 78);
            this.rbMonthly.Name = "rbMonthly";
            this.rbMonthly.Size = new System.Drawing.Size(178, 19);
            this.rbMonthly.TabIndex = 0;
            this.rbMonthly.TabStop = true;
            this.rbMonthly.Text = "Monthly on any day between";
            this.rbMonthly.UseVisualStyleBackColor = true;
            this.rbMonthly.CheckedChanged += new System.EventHandler(this.DateOptChanged);
            // 
            // acGroupBox2
            // 
            this.acGroupBox2.aqStrID = "t_amt";
            this.acGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox2.Controls.Add(this.label1);
            this.acGroupBox2.Controls.Add(this.chkVary);
            this.acGroupBox2.Controls.Add(this.fldRoundTo);
            this.acGroupBox2.Controls.Add(this.fldVary);
            this.acGroupBox2.Controls.Add(this.fldAmount);
            this.acGroupBox2.Location = new System.Drawing.Point(8, 145);
            this.acGroupBox2.Name = "acGroupBox2";
            this.acGroupBox2.Size = new System.Drawing.Size(319, 129);
            this.acGroupBox2.TabIndex = 507;
            this.acGroupBox2.Text = "Amount";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(217, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 15);
            this.label1.TabIndex = 509;
            this.label1.Text = "%";
            // 
            // chkVary
            // 
            this.chkVary.aqStrID = "t_vary";
            this.chkVary.BackColor = System.Drawing.Color.Transparent;
            this.chkVary.Error = "";
            this.chkVary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkVary.LableAlignID = null;
            this.chkVary.Location = new System.Drawing.Point(8, 61);
            this.chkVary.Margin = new System.Windows.Forms.Padding(0);
            this.chkVary.Name = "chkVary";
            this.chkVary.Size = new System.Drawing.Size(143, 29);
            this.chkVary.TabIndex = 508;
            this.chkVary.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkVary_aqValueChanged);
            // 
            // fldRoundTo
            // 
            this.fldRoundTo.aqStrID = "t_rnd_to";
            this.fldRoundTo.BackColor = System.Drawing.Color.Transparent;
            this.fldRoundTo.Error = "";
            this.fldRoundTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRoundTo.LableAlignID = null;
            this.fldRoundTo.Location = new System.Drawing.Point(8, 91);
            this.fldRoundTo.Margin = new System.Windows.Forms.Padding(1);
            this.fldRoundTo.Name = "fldRoundTo";
            this.fldRoundTo.Size = new System.Drawing.Size(147, 31);
            this.fldRoundTo.TabIndex = 3;
            // 
            // fldVary
            // 
            this.fldVary.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldVary.aqStrID = "t_amt";
            this.fldVary.BackColor = System.Drawing.Color.Transparent;
            this.fldVary.Error = "";
            this.fldVary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldVary.LableAlignID = null;
            this.fldVary.Location = new System.Drawing.Point(153, 59);
            this.fldVary.Margin = new System.Windows.Forms.Padding(1);
            this.fldVary.Name = "fldVary";
            this.fldVary.Size = new System.Drawing.Size(61, 31);
            this.fldVary.TabIndex = 3;
            // 
            // fldAmount
            // 
            this.fldAmount.aqStrID = "t_amt";
            this.fldAmount.BackColor = System.Drawing.Color.Transparent;
            this.fldAmount.Error = "";
            this.fldAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAmount.LableAlignID = null;
            this.fldAmount.Location = new System.Drawing.Point(8, 29);
            this.fldAmount.Margin = new System.Windows.Forms.Padding(1);
            this.fldAmount.Name = "fldAmount";
            this.fldAmount.Size = new System.Drawing.Size(174, 31);
            this.fldAmount.TabIndex = 3;
            // 
            // acGroupBox3
            // 
            this.acGroupBox3.aqStrID = "t_vous";
            this.acGroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox3.Controls.Add(this.fldTotal);
            this.acGroupBox3.Controls.Add(this.cmdAdd);
            this.acGroupBox3.Controls.Add(this.cmdDel);
            this.acGroupBox3.Controls.Add(this.cmdEdit);
            this.acGroupBox3.Controls.Add(this.lstVou);
            this.acGroupBox3.Controls.Add(this.cmdAddVou);
            this.acGroupBox3.Controls.Add(this.cmdGenerate);
            this.acGroupBox3.Location = new System.Drawing.Point(338, 145);
            this.acGroupBox3.Name = "acGroupBox3";
            this.acGroupBox3.Size = new System.Drawing.Size(351, 360);
            this.acGroupBox3.TabIndex = 507;
            this.acGroupBox3.Text = "Vouchers";
            // 
            // fldTotal
            // 
            this.fldTotal.aqStrID = "t_total";
            this.fldTotal.BackColor = System.Drawing.Color.Transparent;
            this.fldTotal.Error = "";
            this.fldTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTotal.LableAlignID = null;
            this.fldTotal.Location = new System.Drawing.Point(5, 289);
            this.fldTotal.Margin = new System.Windows.Forms.Padding(0);
            this.fldTotal.Name = "fldTotal";
            this.fldTotal.Size = new System.Drawing.Size(232, 29);
            this.fldTotal.TabIndex = 13;
            this.fldTotal.TabStop = false;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.aqStrID = "b_add";
            this.cmdAdd.AutoSize = true;
            this.cmdAdd.BackColor = System.Drawing.Color.Lavender;
            this.cmdAdd.FlatAppearance.BorderSize = 0;
            this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdd.Location = new System.Drawing.Point(278, 89);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(65, 25);
            this.cmdAdd.TabIndex = 11;
            this.cmdAdd.TabStop = false;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdDel
            // 
            this.cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDel.aqStrID = "b_del";
            this.cmdDel.AutoSize = true;
            this.cmdDel.BackColor = System.Drawing.Color.Lavender;
            this.cmdDel.Enabled = false;
            this.cmdDel.FlatAppearance.BorderSize = 0;
            this.cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDel.Location = new System.Drawing.Point(278, 147);
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.Size = new System.Drawing.Size(65, 25);
            this.cmdDel.TabIndex = 10;
            this.cmdDel.TabStop = false;
            this.cmdDel.Text = "Delete";
            this.cmdDel.UseVisualStyleBackColor = true;
            this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEdit.aqStrID = "b_edit";
            this.cmdEdit.AutoSize = true;
            this.cmdEdit.BackColor = System.Drawing.Color.Lavender;
            this.cmdEdit.Enabled = false;
            this.cmdEdit.FlatAppearance.BorderSize = 0;
            this.cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEdit.Location = new System.Drawing.Point(278, 118);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(65, 25);
            this.cmdEdit.TabIndex = 12;
            this.cmdEdit.TabStop = false;
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // lstVou
            // 
            this.lstVou.aqCusPaintWidht = 0;
            this.lstVou.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstVou.Location = new System.Drawing.Point(5, 59);
            this.lstVou.Name = "lstVou";
            this.lstVou.Size = new System.Drawing.Size(264, 225);
            this.lstVou.TabIndex = 1;
            this.lstVou.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.lstVou_aqValueChanged);
            // 
            // cmdAddVou
            // 
            this.cmdAddVou.aqStrID = "b_addvou";
            this.cmdAddVou.BackColor = System.Drawing.Color.Transparent;
            this.cmdAddVou.FlatAppearance.BorderSize = 0;
            this.cmdAddVou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddVou.Location = new System.Drawing.Point(5, 326);
            this.cmdAddVou.Name = "cmdAddVou";
            this.cmdAddVou.Size = new System.Drawing.Size(193, 25);
            this.cmdAddVou.TabIndex = 0;
            this.cmdAddVou.Text = "Add Vouchers";
            this.cmdAddVou.UseVisualStyleBackColor = true;
            this.cmdAddVou.Click += new System.EventHandler(this.cmdAddVou_Click);
            // 
            // cmdGenerate
            // 
            this.cmdGenerate.aqStrID = "@Generate Dates and Amounts";
            this.cmdGenerate.BackColor = System.Drawing.Color.Transparent;
            this.cmdGenerate.FlatAppearance.BorderSize = 0;
            this.cmdGenerate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdGenerate.Location = new System.Drawing.Point(5, 28);
            this.cmdGenerate.Name = "cmdGenerate";
            this.cmdGenerate.Size = new System.Drawing.Size(193, 25);
            this.cmdGenerate.TabIndex = 0;
            this.cmdGenerate.Text = "Generate Dates and Amounts";
            this.cmdGenerate.UseVisualStyleBackColor = true;
            this.cmdGenerate.Click += new System.EventHandler(this.cmdGenerate_Click);
            // 
            // frmMultiVou
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.aqButtons = "b_close";
            this.ClientSize = new System.Drawing.Size(792, 559);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmMultiVou";
            this.Load += new System.EventHandler(this.frmMultiVou_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.acGroupBox1.ResumeLayout(false);
            this.acGroupBox1.PerformLayout();
            this.acGroupBox2.ResumeLayout(false);
            this.acGroupBox2.PerformLayout();
            this.acGroupBox3.ResumeLayout(false);
            this.acGroupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Controls created in InitializeComponent. The form code reads user input only through
        /// their Get and GetInt methods.
        /// </summary>
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldVouType;
        private Gartevex.LorroVik.Engine.Fields.AqString fldRef;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAddStdRem;
        private Gartevex.LorroVik.Engine.Fields.AqEditCombo fldRemark;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldCrAcc;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldDrAcc;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox acGroupBox1;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox acGroupBox2;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldAmount;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldRoundTo;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldVary;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkVary;
        private System.Windows.Forms.Label label1;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbMonthly;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldTo;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldFrom;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbDaily;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbWeekly;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbMonthEnd;
        private Gartevex.LorroVik.Engine.Controls.acLabel acLabel1;
        private Gartevex.LorroVik.Engine.Fields.AqInteger fldMonToDay;
        private Gartevex.LorroVik.Engine.Fields.AqInteger fldMonFromDay;
        private Gartevex.LorroVik.Engine.Fields.AqInteger fldMonEndDay;
        private Gartevex.LorroVik.Engine.Controls.acLabel acLabel2;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox acGroupBox3;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdGenerate;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid lstVou;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAddVou;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldDay;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAdd;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDel;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdEdit;
        private Gartevex.LorroVik.Engine.Fields.AqLabel fldTotal;
    }
}
