/*
 * Base grid data that does nothing: every getter returns null or 0, and SetLlc and both Sort
 * overloads are empty. GetCellAttrib is the only virtual member, so it is the only one a subclass
 * can override.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
namespace Gartevex.Core.Common
{
	public class GridDataBase
	{
		public void SetLlc(List<LccDef> lcc)
		{
		}

		public string GetRowError(int row)
		{
			return null;
		}

		public object[] GetRowErrorArgs(int row)
		{
			return null;
		}

		public string GetRowWarning(int row)
		{
			return null;
		}

		public object[] GetRowWarningArgs(int row)
		{
			return null;
		}

		public object GetFooterData(int row, int col)
		{
			return null;
		}

		public virtual int GetCellAttrib(int row, int col)
		{
			return 0;
		}

		public void Sort(int[] sortCol, bool[] isDescending)
		{
		}

		public void Sort(ComboSearchCondition sc, int[] sortCol, bool[] isDescending)
		{
		}
	}
}
