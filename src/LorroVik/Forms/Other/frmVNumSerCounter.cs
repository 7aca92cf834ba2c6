/*
 * Shows a voucher number series' counter for each of the twelve months of the current accounting
 * year and lets the user edit one. Edit opens frmEdirCtr for the selected month, saves the
 * accepted value with SetCounter and rebuilds the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Other
{
  public partial class frmVNumSerCounter : af 
  {
    vnumSerInfo info;

    public frmVNumSerCounter(vnumSerInfo info)
    {
      this.info = info;
      InitializeComponent ();
    }

    void FillList()
    {
      EditGridData gd = new EditGridData();
      gd.Init(new List<GridColumn> {
        new GridColumn { Title = "t_field", type = ColumnType.CT_STRING, Width = 120 },
        new GridColumn { Title = "t_column", type = ColumnType.CT_INT, Width = 60 },
      });
      for (int i = 0; i < 12; i++)
      {
        // The row id is the month index 0 to 11, and Edit maps the selected value back to the same
        // month.
        gd.BegingRow(i);
        gd.AddCell(Util.GetNthMonthInAccYear(i, UserConfigManager.config.curYear).ToString());
        // Looked up at the month's first day, the same date Edit passes to frmEdirCtr and
        // SetCounter.
        gd.AddCell(OLManager.vnumSers.GetCounter(info, Util.GetNthMonthInAccYear(i, UserConfigManager.config.curYear).From));
        gd.EndRow();
      }
      this.list.Init(gd, null);
    }

    void Edit()
    {
      int i = list.GetSelectedInt();
      // A selection outside the twelve rows, such as -1, opens no dialog.
      if (i < 0 || i >= 12)
        return;
      DateTime dt = Util.GetNthMonthInAccYear(i, UserConfigManager.config.curYear).From;
      frmEdirCtr f = new frmEdirCtr(info, dt);
      if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        OLManager.vnumSers.SetCounter(info, dt, f.result_counter);
        this.FillList();
      }
    }

    private void frmVNumSerCounter_Load(object sender, EventArgs e)
    {
      FillList();
    }

    private void list_aqDoubleClick(object id)
    {
      Edit();
    }

    public override void ProcessButton(string btn)
    {
      switch (btn)
      {
        case "b_edit":
          Edit();
          break;
      }
      // The base handler runs for every button, b_edit included.
      base.ProcessButton(btn);
    }
  }
}
