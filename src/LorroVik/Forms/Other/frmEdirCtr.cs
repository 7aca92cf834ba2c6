/*
 * Dialog for editing one counter of a voucher number series at a given date. The constructor loads
 * the stored counter into result_counter, SetValues shows it in fldNum, and ReadData copies the
 * edited number back so the caller can read result_counter and save it. On load, the message panel
 * names the period the counter covers, chosen by the series' reset type.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Core.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Other
{
  public partial class frmEdirCtr : af
  {
    private vnumSerInfo info;
    private DateTime dt;
    public int result_counter;

    public frmEdirCtr(vnumSerInfo info, DateTime dt)
    {
      this.info = info;
      this.dt = dt;
      // Loaded before InitializeComponent, so the value is ready when SetValues fills the field.
      result_counter = OLManager.vnumSers.GetCounter(info, dt);
      InitializeComponent ();
      smlMessage.SMLText = StrTable.GetString("sml_err_rpt");
    }

    protected override void SetValues()
    {
      this.fldNum.Set (result_counter);
    }

    public override void ReadData()
    {
      result_counter = this.fldNum.Get();
    }

    private void frmEdirCtr_Load(object sender, EventArgs e)
    {
      string msg = "";
      dateRange dr;
      // Type 1 never resets, 3 covers the calendar month of dt, and 2 covers the accounting year
      // containing dt; any other value leaves msg empty and clears the text set in the
      // constructor.
      switch (info.resetType)
      {
        case 1:
          msg = string.Format(StrTable.GetString("sml_vnctr_never"), info.name);
          break;
        case 3:
          // Runs from day 1 to the month's last day; a date in February of a non-leap year gives
          // day 1 to day 28.
          dr = new dateRange(new DateTime(dt.Year, dt.Month, 1),
            new DateTime(dt.Year, dt.Month, DateTime.DaysInMonth(dt.Year, dt.Month)));
          msg = string.Format(StrTable.GetString("sml_vnctr_month"), info.name, dr);
          break;
        case 2:
          int year = Util.GetAccountingYear(dt);
          dr = new dateRange(Util.GetFirstDayInAccYear(year), Util.GetLastDayInAccYear(year));
          msg = string.Format(StrTable.GetString("sml_vnctr_year"), info.name, dr);
          break;
      }
      smlMessage.SMLText = msg;
    }
  }
}
