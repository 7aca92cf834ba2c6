/*
 * Shows the stored addresses of one party in a list and returns the one picked as addr when the
 * dialog is accepted. Double-clicking an entry accepts at once.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.VouEdit {
	public partial class frmSelPartyAddr : af {
		Guid party;
		public Guid addr;

		#region 'Private Methods'.

		//---------------------------------------------------------------
		/// <summary>
		///     Constructor.
		/// </summary>
		//---------------------------------------------------------------
		public frmSelPartyAddr(Guid party) {
			InitializeComponent();
			Guid ret;
			// The out value from GetList is not used here.
			QList list=GARTEVEX.Core.ObjList.OLManager.Addresss.GetList(party,out ret);
			fldAddr.DataSource=list;
			fldAddr.FillList();
		}

		//---------------------------------------------------------------
		/// <summary>
		///     Called just before accepting the selection, to save the 
		///     selected address in 'addr'.
		/// </summary>
		//---------------------------------------------------------------
		public override void ReadData() {
			// Stores the Guid of the list entry selected when the dialog is accepted.
			addr=fldAddr.GetGuid();
		}
		#endregion 'Private Methods'.

		private void fldAddr_aqDoubleClick(object id) {
			AcceptDialog();
		}
	}
}
