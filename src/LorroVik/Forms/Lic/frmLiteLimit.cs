/*
 * Shows a message passed to the constructor, rendered as SML in smlRender when the form loads,
 * with a button opening online help on getting the professional version.
 */
using System;
using Gartevex.LorroVik.Forms.Other;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.Lic
{
	public partial class frmLiteLimit : Gartevex.LorroVik.Engine.Forms.af
	{
		private string msg;

		public frmLiteLimit(string msg):base() {
			InitializeComponent();
			this.msg = msg;
		}

		private void frmLiteLimit_Load(object sender, EventArgs e) {
			this.smlRender.SMLText = this.msg;
		}

		private void cmdHowToUpgrade_Click(object sender, EventArgs e) {
			frmOnlineHelp frm = new frmOnlineHelp("msg_upgread_how", "How to Upgrade to Proffessional Version");
			frm.ShowDialog();
		}
	}
}
