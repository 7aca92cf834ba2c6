/*
 * Lets the user choose which custom fields appear as browser columns, with a separate choice for
 * each custom-field source, each shown as one vertical tab. Selections for each source live in
 * curCustFields. They are copied out of the checked list whenever the tab changes, and ReadData
 * writes them back to br.cfList. fldUsage holds the br.compCols.GetUsage text for fields already
 * in the browser, and lstFields_ItemCheck refuses to uncheck a field whose text is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Browser
{
  public partial class frmBrCusFld : af
  {
    LoadedBrowser br;

    /// <summary>
    /// Index into cfSrcList of the tab being shown. It is -1 while no tab is selected, and
    /// ReadDataFromList does nothing in that state.
    /// </summary>
    int curList = -1;

    /// <summary>
    /// Set while ShowDataIntoList fills the list, so its own SetItemChecked calls bypass the
    /// unchecking guard in lstFields_ItemCheck.
    /// </summary>
    bool showingData = false;

    /// <summary>
    /// One dictionary per source, indexed like cfSrcList. A key present with the value true means
    /// the custom field is selected for that source.
    /// </summary>
    Dictionary<Guid, bool>[] curCustFields;
    
    /// <summary>
    /// Per source, the usage text of each custom field that was in br.cfList when the form opened.
    /// </summary>
    Dictionary<Guid, string>[] fldUsage;

    /// <summary>
    /// Maps a source's colId to its position in cfSrcList, so cfList entries, which store only the
    /// column, can find their slot.
    /// </summary>
    Dictionary<int, int> cfListIndex;

    public frmBrCusFld(LoadedBrowser br)
    {
      this.br = br;
      InitializeComponent();
      this.curCustFields = new Dictionary<Guid, bool>[br.cfSrcList.Count];
      this.fldUsage = new Dictionary<Guid, string>[br.cfSrcList.Count];

      this.cfListIndex = new Dictionary<int, int>();

      // Custom-field columns sit just before the computed columns at the end of br.cols. With 20
      // columns, 3 custom fields and 2 computed columns, custom field i is column 15 + i.
      int firstCFColIndex = br.cols.Length - br.cfList.list.Count - br.compCols.list.Count;
      for (int i = 0; i < curCustFields.Length; i++)
      {
        curCustFields[i] = new Dictionary<Guid, bool>();
        fldUsage[i] = new Dictionary<Guid, string>();
      }

      for (int i = 0; i < br.cfSrcList.Count; i++)
      {
        cfListIndex[br.cfSrcList[i].colId] = i;
      }

      for (int i = 0; i < br.cfList.list.Count; i++)
      {
        // Every docIdColIndex in cfList must be the colId of some source; otherwise this
        // dictionary lookup throws KeyNotFoundException.
        curCustFields[cfListIndex[br.cfList.list[i].docIdColIndex]][br.cfList.list[i].cusFldId] = true;
        fldUsage[cfListIndex[br.cfList.list[i].docIdColIndex]][br.cfList.list[i].cusFldId] = br.compCols.GetUsage(firstCFColIndex + i);
      }

    }

    private void frmBrCusFld_Load(object sender, EventArgs e)
    {
      int i;
      String s = "";
      for (i = 0; i < br.cfSrcList.Count; i++)
      {
        if (s != "")
        {
          s += "|";
        }
        s += br.cfSrcList[i].src.name;
      }

      fldCVSrc.aqTabs = s;

      // With no sources, curList stays -1 and the list stays empty.
      if (br.cfSrcList.Count > 0)
      {
        curList = 0;
        fldCVSrc.Set(0);

        ShowDataIntoList();
      }
    }

    private void ReadDataFromList()
    {
      if (curList != -1)
      {
        // The slot is replaced, not merged, so any field not checked in the list at this moment is
        // dropped from the selection.
        curCustFields[curList] = new Dictionary<Guid, bool>();
        for (int i = 0; i < lstFields.CheckedItems.Count; i++)
        {
          curCustFields[curList][((CusFldDefInfo)lstFields.CheckedItems[i]).id] = true;
        }
      }
    }

    private void ShowDataIntoList()
    {
      showingData = true;
      OLManager.CusFldDefs.Enable(SelectionCriteria.all);

      lstFields.Items.Clear();

      for (int i = 0; i < OLManager.CusFldDefs.List.Count; i++)
      {
        if (OLManager.Users.access.CanViewCF(OLManager.CusFldDefs.List[i].id))
        {
          // Fields already selected are added checked. Other viewable fields are offered only when
          // used in the context of this source's src.type and src.vouType.
          if (curCustFields[curList].ContainsKey(OLManager.CusFldDefs.List[i].id))
          {
            lstFields.Items.Add(OLManager.CusFldDefs.List[i]);
            lstFields.SetItemChecked(lstFields.Items.Count - 1, true);
          }
          else if (OLManager.CFContexts.IsUsedInContext(OLManager.CusFldDefs.List[i].id, br.cfSrcList[curList].src.type, br.cfSrcList[curList].src.vouType))
                lstFields.Items.Add(OLManager.CusFldDefs.List[i]);
        }
      }
      showingData = false;
    }

    public override void ReadData()
    {
      // Saves the visible tab first; the other tabs were saved when the user left them.
      ReadDataFromList();

      OLManager.CusFldDefs.Enable(SelectionCriteria.all);

      // cfList is rebuilt from scratch, ordered by source and then by position in CusFldDefs.List,
      // not by the order in which fields were checked.
      br.cfList.list = new List<BrCusFldDef>();

      for (int i = 0; i < curCustFields.Length; i++)
      {
        for (int j = 0; j < OLManager.CusFldDefs.List.Count; j++)
        {
          if (curCustFields[i].ContainsKey(OLManager.CusFldDefs.List[j].id) &&
              curCustFields[i][OLManager.CusFldDefs.List[j].id])
          {
            BrCusFldDef cf = new BrCusFldDef();
            cf.docIdColIndex = br.cfSrcList[i].colId;
            cf.cusFldId = OLManager.CusFldDefs.List[j].id;
            cf.cfType = OLManager.CusFldDefs.List[j].type;
            br.cfList.list.Add(cf);
          }
        }
      }
    }

    public override void ProcessButton(string btn)
    {
      switch (btn)
      {
        case "b_chk_all":
          for (int i = 0; i < lstFields.Items.Count; i++)
            lstFields.SetItemChecked(i, true);
          break;
        case "b_uchk_all":
          // Each SetItemChecked raises ItemCheck, so fields that are in use stay checked and show
          // their message one by one.
          for (int i = 0; i < lstFields.Items.Count; i++)
            lstFields.SetItemChecked(i, false);
          break;
      }
    }

    private void fldCVSrc_aqValueChanged()
    {
      // Saves the tab being left before curList moves to the new one. Swapping these two lines
      // would store the old list under the new tab.
      ReadDataFromList();
      curList = fldCVSrc.Get();

      if (curList == -1)
      {
        lstFields.Visible = false;
        return;
      }

      lstFields.Visible = true;
      ShowDataIntoList();
    }

    private void lstFields_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      if (showingData)
        return;

      Guid cfId = ((CusFldDefInfo)lstFields.Items[e.Index]).id;
      // Only unchecking is guarded. Usage text is captured in the constructor alone, so fields
      // that were not in br.cfList when the form opened can be unchecked freely.
      if (fldUsage[curList].ContainsKey(cfId) && fldUsage[curList][cfId] != "" && e.NewValue != CheckState.Checked)
      {
        Gartevex.LorroVik.Engine.Common.MsgBox.Show("e_no_del_cusfld", new object[] { fldUsage[curList][cfId] });
        // Restoring CurrentValue cancels the change.
        e.NewValue = e.CurrentValue;
      }
    }
  }
}
