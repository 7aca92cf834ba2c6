/*
 * Shows the groups that match a selection criteria as a checkbox list of name and parent, and
 * writes the checked group ids back into the caller's set. That set is both input and output. The
 * load handler pre-checks rows whose ids it already holds. ReadData clears it and refills it from
 * the list.
 */
using System;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.Accept {
	public partial class frmAcceptIGrpList: af {

		SelectionCriteria sc;
		IGroupSet checkedGrp;

		public frmAcceptIGrpList(SelectionCriteria sc, IGroupSet checkedGrp, string DlgTitleId) {
			this.sc = sc;
			this.checkedGrp = checkedGrp;
			InitializeComponent();
			this._ConfigId = DlgTitleId;
		}


		bool isChecked(Guid id) {
			return this.checkedGrp.Contains(id);
		}

		private void frmAcceptIGrpList_Load(object sender, EventArgs e) {
			// Enable(sc) runs before GetEnabledIDList, so the list holds only groups matching sc.
			OLManager.IGroups.Enable(sc);
			IGroupSet  items = OLManager.IGroups.GetEnabledIDList();
			foreach (Guid id in items.grpList) {
				System.Windows.Forms.ListViewItem I = new System.Windows.Forms.ListViewItem(((IGroupInfo)OLManager.IGroups.gcGet(id)).name);
				I.Tag = id;
				I.SubItems.Add(OLManager.IGroups.GetName(((IGroupInfo)OLManager.IGroups.gcGet(id)).parent));
				if (isChecked(id)) I.Checked = true;
				this.lstGroups.Items.Add(I);
			}
		}

		public override void ReadData() {
			// Clearing first makes unchecked rows drop out; CanAcceptData also calls this, so the
			// caller's set is rewritten even when acceptance is refused.
			checkedGrp.Clear();
			foreach (System.Windows.Forms.ListViewItem I in lstGroups.Items)
				if (I.Checked)
					checkedGrp.Add((Guid)I.Tag);
		}

		public override bool CanAcceptData() {
			ReadData();
			// An accepted dialog never leaves the set empty.
			if (checkedGrp.Count == 0) return false;
			return base.CanAcceptData();
		}

		public override void ProcessButton(string btn) {
			switch (btn) {
				case "b_chk_all":
					for (int i = 0; i < lstGroups.Items.Count; i++) lstGroups.Items[i].Checked = true; break;
				case "b_uchk_all":
					for (int i = 0; i < lstGroups.Items.Count; i++) lstGroups.Items[i].Checked = false; break;
				default: break;
			}
		}
	}
}
