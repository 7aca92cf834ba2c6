/*
 * Multi-select dialog over a QList. Items whose integer id is in the given IntSet start checked,
 * and ReadData rewrites that same IntSet from the checked items, so the caller reads the choice
 * back through the object it passed in.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Accept { 
	public partial class frmAcceptQIListMult : Engine.Forms.af {
		Gartevex.Core.ObjList.IntSet intSet;

		public frmAcceptQIListMult(QList dataSource, Gartevex.Core.ObjList.IntSet intSet, string DlgTitleId, string ListTitleId) {
			this.intSet = intSet;

			InitializeComponent();
			this.FillList(dataSource);
			this._ConfigId = DlgTitleId;

			lblList.Text = Gartevex.Core.Common.StrTable.GetString(ListTitleId);
			// An item is checked only when its id is a boxed int equal to a set member, so items
			// whose ids are of other types are never pre-checked.
			for (int i = 0; i < intSet.intList.Count; i++) {
				for (int j = 0; j < listbox.Items.Count; j++) {
					QListItem item = listbox.Items[j] as QListItem;
					if (item != null && item.id is int && (int)item.id == intSet.intList[i] ) {
						listbox.SetItemChecked(j, true);
					}
				}
			}
		}

		public void FillList(QList dataSource) {
			this.listbox.Items.Clear();

			if (dataSource != null) {
				for (int i = 0; i < dataSource.data.Count; i++) {
					this.listbox.Items.Add(dataSource.data[i]);
				}
			}
		}

		public override void ReadData() {
			// Clearing first means that unchecking everything leaves the set empty.
			intSet.Clear();

			foreach (var item in this.listbox.CheckedItems) {
				var val = item as QListItem;
				if (val != null && val.id is int) {
					intSet.Add((int)val.id);
				}
			}
		}
	}
}
