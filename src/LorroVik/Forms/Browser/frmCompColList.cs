/*
 * Lists the browser's computed columns and lets the user add, edit or delete them through
 * frmCompColInfo, changing br.compCols.list directly. Computed columns follow the ordinary ones in
 * br.cols, so nonCompCols converts a list position into a column position. The grid is refilled
 * after each change.
 */
using System;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.Browsers;

namespace Gartevex.LorroVik.Forms.Browser
{
  public partial class frmCompColList : af
  {
    LoadedBrowser br;
    int nonCompCols;

    public frmCompColList(LoadedBrowser br)
    {
      this.br = br;
      InitializeComponent();
      // For example, 12 columns of which 3 are computed give 9, so computed entry 1 is column 10.
      nonCompCols = br.cols.Length - br.compCols.list.Count;
    }

    private void FillList()
    {
      list.Init(br.compCols.GetList(), null);
    }
     
    private void frmCompCol_Load(object sender, EventArgs e)
    {
      FillList();
    }

    public override void ProcessButton(String btn)
    {
      switch (btn)
      {
        case "b_add":
          compColDef col = new compColDef();
          // A new column gets index list.Count, one past the end, and is appended only when the
          // dialog returns OK.
          frmCompColInfo frmCI = new frmCompColInfo(nonCompCols, br.compCols.list.Count, col, br);
          if (frmCI.ShowDialog() == DialogResult.OK)
          {
            br.compCols.list.Add(col);
            FillList();
          }
          break;
        case "b_edit":
          if (list.GetSelectedIndex() == -1)
            break;
          // The grid is refilled whatever the dialog returns.
          frmCompColInfo frmCI1 = new frmCompColInfo(nonCompCols, list.GetSelectedIndex(), br.compCols.list[list.GetSelectedIndex()], br);
          frmCI1.ShowDialog();
          FillList();
          break;
        case "b_del":
          if (list.GetSelectedIndex() == -1)
            break;
          // GetUsage takes a position in br.cols, hence the offset. Empty usage text allows
          // removal; otherwise the column's title and usage text are shown instead.
          String s = br.compCols.GetUsage(list.GetSelectedIndex() + nonCompCols);
          if (s == "")
          {
            br.compCols.list.RemoveAt(list.GetSelectedIndex());
            FillList();
          }
          else
            Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_no_del_compcol", new object[] { br.compCols.list[list.GetSelectedIndex()].title, s });
          break;
      }
    }

    private void list_aqValueChanged()
    {
      // Edit and delete are enabled only while a row is selected.
      if (list.GetSelectedIndex() == -1)
      {
        DisableButton("b_edit");
        DisableButton("b_del");
      }
      else
      {
        EnableButton("b_edit");
        EnableButton("b_del");
      }
    }

  }
}
