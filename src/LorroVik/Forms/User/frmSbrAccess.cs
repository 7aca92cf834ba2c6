/*
 * Edits which saved browses a user is granted or denied. On load it gets grid data for the given
 * UserAccess from OLManager.SavedBrows and shows it in an editable grid; the cell handler keeps
 * the Standard, Grant and Deny columns exclusive, and ReadData rebuilds the user's sets from them.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;

using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine;

using Gartevex.LorroVik.Engine.PanelFields;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.User
{
	public partial class frmSbrAccess : af
  {
    private UserAccess ua;
    /// <summary>
    /// Shared by the load handler, the cell handler and ReadData, so it must be loaded before
    /// either of the others runs.
    /// </summary>
    private EditGridData data;
    public frmSbrAccess(UserAccess ua)
    {
      InitializeComponent();
      this.ua = ua;
    }

    private void frmSbrAccess_Load(object sender, EventArgs e)
    {
      data = OLManager.SavedBrows.GetDataForUserAccess(ua);
      list.Init(data,null);
    }
  
    public override void ReadData()
    {
      // Both sets are replaced rather than merged: a row with Grant ticked goes to GrantedSbr,
      // else one with Deny ticked to DeniedSbr, and Standard rows go to neither.
      ua.DeniedSbr = new GuidSet();
      ua.GrantedSbr = new GuidSet();
      for (int i = 0; i < data.GetVisibleCount(); i++)
      {
        if ((bool)data.GetCellData(i, 2))
          ua.GrantedSbr.Add((Guid)data.GetKey(i));
        else if ((bool)data.GetCellData(i, 3))
          ua.DeniedSbr.Add((Guid)data.GetKey(i));        
      }
    }

    /// <summary>
    /// Ticking an unticked boolean cell in columns 1 to 3 clears the other two, e.g. Deny on a
    /// Grant row gives false, false, true; an already ticked cell is left as it is here.
    /// </summary>
    private bool list_aqSetData(int row, int col, object val)
    {
      if (data.GetCellData(row, col) is bool)
      {
        if (false == (bool)data.GetCellData(row, col))
        {
          switch(col)
          {
            case 1: //Standard
              data.SetCellData(row, 1, true);
              data.SetCellData(row, 2, false);
              data.SetCellData(row, 3, false);
              break;
            case 2: //Grant
              data.SetCellData(row, 1, false);
              data.SetCellData(row, 2, true);
              data.SetCellData(row, 3, false);
              break;
            case 3: //Deny
              data.SetCellData(row, 1, false);
              data.SetCellData(row, 2, false);
              data.SetCellData(row, 3, true);
              break;        
          }
      
        }
      }      
      return true;
    }
  }
}
