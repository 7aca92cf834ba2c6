/*
 * Static helpers that show an information or error message box and open a field-entry dialog;
 * Accept returns true only when that dialog closes with DialogResult.OK. AcceptItemInt tags its
 * field with ai_int, while a plain AcceptItemBase leaves type at its default.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.UI.dialogs.accept;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.Engine.AQScript {
	public static class SH {
		public static void ShowMessage(string str) {
			MsgBox.Show("i_str", str);
		}

		public static void ShowError(string str) {
			MsgBox.Show("e_str", str);
		}

		public static bool Accept(string title, Dictionary<string, object> values, params AcceptItemBase[] fields) {
			frmAcceptFields f = new frmAcceptFields(title, values, fields);
			return f.ShowDialog() == System.Windows.Forms.DialogResult.OK;
		}
	}

	public class AcceptItemBase {
		public AcceptItemType type;
		public string name;

		public AcceptItemBase(string name) {
			this.name = name;		
		}
	}

	public class AcceptItemInt : AcceptItemBase {
		public AcceptItemInt(string name) : base(name) {			
			this.type = AcceptItemType.ai_int;		
		}
	}



}
