/*
 * Shows a QList in a list box with defval preselected and returns the chosen item as an int in
 * result. A double-click on an item accepts the dialog.
 */
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.Accept {
    public partial class frmAccpetQIList : af {
        public int result;

        public frmAccpetQIList(QList data, int defval, string DlgTitleId, string ListTitleId) {
            InitializeComponent();
            list.DataSource = data;
			this._ConfigId  = DlgTitleId;
            list.aqStrID = ListTitleId;
            // Runs after DataSource is assigned, so the default is matched against the loaded
            // items.
            list.Set(defval);
        }

        public override void ReadData() {
            result = list.GetInt();
        }
        private void list_aqDoubleClick(object id) { AcceptDialog(); }
   }
}
