/*
 * Dialog for entering the stock value as on a date, with an option to compute it. Compute runs
 * BGComputeValue through eng.BGProc with the chosen pricing method, then puts the total in fldAmt
 * and lists items with negative levels; the caller reads the accepted value from result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Other
{
  public partial class frmStockEdit : af
  {
    private DateTime ason;
    public decimal result;
    private int method;
    private decimal computedValue;
    private CSVList lstNeg; 

    public frmStockEdit(DateTime ason, decimal val)
    {
      this.ason = ason;
      this.result = val;
      InitializeComponent ();
      fldAmt.aqStrID = "@Stock level as on " + Util.DateToStringDisp(ason);
    }

    protected override void SetValues()
    {
      fldAmt.Set(result);
    }

    public override void ReadData()
    {
      result = fldAmt.Get();
    }

    private void cmdCompute_Click(object sender, EventArgs e)
    {
      method = rlMethod.Get ();
      // -1 means no method is selected, so nothing is computed.
      if (method == -1)
        return;
      eng.BGProc("Computing", new string[] { "Computing Levels", "Computing Rates" }, null,
        new DoWorkEventHandler(BGComputeValue), false);
      // computedValue and lstNeg are read as soon as BGProc returns, so the worker must have
      // filled them by then.
      fldAmt.Set(computedValue);
      if (lstNeg.Count > 0)
      {
        lblError.Text = "Levels for following items were found negative, and hence are ignored.\r\n\r\n" +
          lstNeg.GetListString();
        lblError.Visible = true;
      }
      else
        lblError.Visible = false;
    }

    public void BGComputeValue(object sender, DoWorkEventArgs e)
    {
      computedValue = 0;
      AqProgress aqProgress = (AqProgress)sender;
      // Levels run from the first day of the accounting year containing ason up to ason itself.
      dateRange dr = new dateRange(Util.GetFirstDayInAccYear(Util.GetAccountingYear(ason)), ason);
      OLManager.Items.ComputeLevels(dr, aqProgress);
      lstNeg = new CSVList (10);
      aqProgress.BeginStep(OLManager.Items.GetCount());
      using (ItemsLoop log = new ItemsLoop())
      {
        while (log.Read())
        {
          ItemInfo item = (ItemInfo)OLManager.Items.gcGet(log.Id);
          // Closing quantity is opening plus debits minus credits: 10 + 5 - 3 = 12, and at a rate
          // of 4 this adds 48.
          decimal q = item.cmpt_op + item.cmpt_dr - item.cmpt_cr;
          decimal v = 0;
          switch (method)
          {
            case 0:
              v = VoucherList.GetLasetTransactionRate(log.Id, ason, false);
              break;
            case 1:
              v = VoucherList.GetLasetTransactionRate(log.Id, ason, true);
              break;
            case 2:
              v = OLManager.plHeaders.GetDefaultPurchasePrices(log.Id);
              break;
            case 3:
              v = OLManager.plHeaders.GetDefaultSalePrices(log.Id);
              break;
          }
          // A zero quantity adds nothing and is not reported; a negative one is left out of the
          // total and named in lstNeg.
          if (q > 0)
            computedValue += (v * q);
          else if (q < 0)
            lstNeg.Add(item.name);
        }
        aqProgress.DoneOneMore();
      }
    }
  }
}
