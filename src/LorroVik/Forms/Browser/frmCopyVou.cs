/*
 * Sets the given voucher as the copied voucher. When the checkbox is ticked, it also saves the
 * voucher under a name in the copied-voucher list.
 */
using System;
using System.Windows.Forms;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Browser {
	public partial class frmCopyVou : Engine.Forms.af { 
		VouHeaderInfo hdr;
		Guid vouid;

		public frmCopyVou(Guid vouid) {
			this.vouid = vouid;
			this.hdr = OLManager.VouHeaders.Get(vouid);

            InitializeComponent();

            this.fldName.MaxLength = 60;
		}

		private void chkAddList_CheckedChanged(object sender, EventArgs e) {
			this.fldName.Enabled = this.chkAddList.Checked;
			this.fldName.IsFieldRequired = this.chkAddList.Checked;
		}

		private void frmCopyVou_Load(object sender, EventArgs e) {
			// Called with null arguments so the name field's state matches the checkbox's initial
			// state.
			chkAddList_CheckedChanged(null, null);
		}

		public override void ReadData() {
			if (chkAddList.Checked) {
				Guid copiedVou = OLManager.cpVous.FindByName(fldName.Get());
				if (copiedVou != Guid.Empty) {
					// A non-zero answer to the overwrite prompt returns before AddNew and before
					// copiedVoucherId is set.
					if ((int)Engine.Common.MsgBox.Show("n_cpvou_ow", fldName.Get()) != 0) {
						return;
					}
				}
				OLManager.cpVous.AddNew(fldName.Get(), vouid);
			}

			Util.copiedVoucherId = vouid;
		}
	}
}
