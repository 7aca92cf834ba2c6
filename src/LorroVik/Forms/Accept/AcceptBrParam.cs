/*
 * Opens the account grid in single-select mode and reports the chosen id; on any dialog result but
 * OK, accId stays curValue and false is returned.
 */
using System;
using System.Windows.Forms;


using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;

using Gartevex.LorroVik.Forms;
using Gartevex.LorroVik.Forms.ObjList;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.PanelFields;

namespace Gartevex.LorroVik.Forms.Accept
{
public static class AcceptBrParam
	{
	#region Account
	public static bool Account(SelectionCriteria sc, Guid curValue, out Guid accId)
		{
		frmAccountGrid frm = new frmAccountGrid(ObjListMode.single_select, curValue, sc);
		accId = curValue;
		if (frm.ShowDialog() != DialogResult.OK) return false;
		accId = frm.selectedValue;
		return true;
		}
	#endregion
	}
}
