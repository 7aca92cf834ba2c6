/*
 * Asks for a text value limited to maxLen characters. defval is shown on open, and ReadData stores
 * the entered text in result. DlgTitleId becomes the config id and fldStrId the field label id.
 */
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.Accept {
    public partial class frmAcceptString : af {
        public string result;
        string defval;
        public frmAcceptString(string defval, string DlgTitleId, string fldStrId, int maxLen) {
            InitializeComponent();
			this._ConfigId = DlgTitleId;
            fldStr.aqStrID = fldStrId;
            // Overrides the designer's 32767 limit.
            fldStr.MaxLength = maxLen;
            this.defval = defval;
        }

        protected override void SetValues() {
            fldStr.Set(defval);
        }

        public override void ReadData() {
            result = fldStr.Get();
        }
    }
}
