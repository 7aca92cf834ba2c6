/*
 * Dialog that asks for one date. The constructor stores the default and sets up the field,
 * SetValues writes that default into the field, and ReadData copies the field's value into result.
 */
using System;
using System.Windows.Forms;

using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Accept {
	public partial class frmAcceptDate : Engine.Forms.af {
		/// <summary>
		/// Holds default(DateTime) until ReadData runs.
		/// </summary>
		public DateTime result;
		private DateTime defval;

		public frmAcceptDate(DateTime defval, string DlgTitleId, string ListTitleId, bool IsNonAccounting, bool IsFieldRequired) {
			InitializeComponent();
			this._ConfigId = DlgTitleId;
			fldDate.aqStrID = ListTitleId;
			fldDate.IsNonAccounting = IsNonAccounting;
			fldDate.IsFieldRequired = IsFieldRequired;
			this.defval = defval;
		}

		protected override void SetValues() {
			this.fldDate.Set(defval);
		}

		public override void ReadData() {
			result = fldDate.Get();
		}
	}
}
