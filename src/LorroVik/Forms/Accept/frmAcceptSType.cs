/*
 * Picks an sptype id, filtered by the given selection criteria. The field starts on defValue,
 * ReadData stores the choice in result_stype, and a double-click accepts.
 */
using System;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.Accept {
    public partial class frmAcceptSType : af {
        Guid defValue;
        public Guid result_stype;

        public frmAcceptSType(Guid defValue, SelectionCriteria sc) {
            this.defValue = defValue;
            InitializeComponent();
            fldSType.sc = sc;
        }

        public override void ReadData() {
            result_stype = fldSType.Get();
        }

        protected override void SetValues() {
            fldSType.Set(defValue);
        }

        /// <summary>
        /// Despite its name, the designer wires this handler to fldSType's double-click.
        /// </summary>
        private void fldAcc_aqDoubleClick(object id) { AcceptDialog(); }
    }
}
