/*
 * Lets the user choose one of several copies of a company to open, or delete the others. Load
 * shows the count message and calls FillList, which adds one ucCompVer per entry and wires its
 * delete and open events back with that entry's index. Opening stores the path in selectedcompany
 * and closes the form with DialogResult.Yes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.Database;

namespace Gartevex.LorroVik.Forms.Comp
{
	public partial class frmSelectWC : af
	{

    public string selectedcompany;
    private List<GARTEVEX.Core.OLHelper.CompanyListInfo> verlist;
		public frmSelectWC(List<GARTEVEX.Core.OLHelper.CompanyListInfo> verlist)
		{
      this.verlist = verlist;
			InitializeComponent();
		}

    private void FillList()
    {
      panVersions.Controls.Clear();
      // With one copy left, only a message is shown and no rows are built, replacing the count
      // message.
      if (verlist.Count == 1)
      {
        smlMessage.SMLText = Gartevex.Core.Common.StrTable.GetString("sml_wc_one_left");
        return;
      }
      
      for (int i = 0; i < verlist.Count; i++)
      {
        ucCompVer version = new ucCompVer(verlist[i], i);
        version.DeleteClicked += new GARTEVEX.Core.Common.dVoidInt(DeleteClicked);
        version.OpenClicked += new GARTEVEX.Core.Common.dVoidInt(OpenClicked);
        panVersions.Controls.Add(version);
      }
    }

    private void DeleteClicked(int index)
    {
      // Only copies whose BackedupOn equals DataBase.MinDate ask for confirmation; answering no
      // cancels the delete.
      if (verlist[index].BackedupOn == DataBase.MinDate && MsgBox.Show("n_del_working_copy", new object[0]) == Gartevex.Core.UIProvider.MessageResponce.no)
        return;
      if (Company.DeleteCompany(verlist[index].path, verlist[index].id))
      {
        // verlist is the caller's list, so the removal is visible to the caller, and FillList
        // renumbers the remaining rows.
        verlist.RemoveAt(index);
        FillList();
      }
    }

    private void OpenClicked(int index)
    {
      selectedcompany = verlist[index].path;
      this.DialogResult = DialogResult.Yes;
      this.Close();
    }

    private void frmSelectWC_Load(object sender, EventArgs e)
    {
      smlMessage.SMLText = string.Format(Gartevex.Core.Common.StrTable.GetString("sml_sel_wc"), verlist.Count);
      FillList();
    }

    private void frmSelectWC_FormClosing(object sender, FormClosingEventArgs e)
    {

    }
	}
}
