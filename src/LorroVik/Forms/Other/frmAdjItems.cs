/*
 * Dialog that displays a prepared EditGridData, such as an adjustment's item list, in its grid.
 */
using System.Windows.Forms;
using GARTEVEX.Core.Common;
namespace Gartevex.LorroVik.Forms.Other {
	public partial class frmAdjItems : Gartevex.LorroVik.Engine.Forms.af {
		public frmAdjItems(EditGridData data) {
			InitializeComponent();
            list.Init(data, null);
        }
    }
}
