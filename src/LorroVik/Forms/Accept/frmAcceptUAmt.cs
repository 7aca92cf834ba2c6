/*
 * Asks for a single amount in an AqUAmt field. defval is shown on open, and ReadData leaves the
 * entered value in result. DlgTitleId and ListTitleId set the config id and field string id.
 */
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.Accept {
    public partial class frmAcceptUAmt : af {
        public decimal result;
        decimal defval;
        public frmAcceptUAmt(decimal defval, string DlgTitleId, string ListTitleId) {
            this.defval = defval;
            InitializeComponent();
			this._ConfigId = DlgTitleId;
            fldAmt.aqStrID = ListTitleId;
        }

        protected override void SetValues() {
            fldAmt.Set(defval);
        }

        public override void ReadData() {
            result = fldAmt.Get();
        }
   }
}
