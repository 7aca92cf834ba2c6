/*
 * A dialog for picking one account. The list is limited by the given selection criteria and starts
 * on defValue through SetValues. On acceptance, ReadData stores the chosen id in result_acc, and
 * double-clicking an item accepts at once.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Accept 
{
    public partial class frmAcceptAccount : af
    {
        private Guid defValue;
        public Guid result_acc;

        public frmAcceptAccount(Guid defValue, SelectionCriteria sc, string DlgTitleId)
        {
            this.defValue = defValue;
            InitializeComponent();
            fldAcc.sc = sc;
            _ConfigId = DlgTitleId;
        }

        public override void ReadData()
        {
            result_acc = fldAcc.Get();
        }

        protected override void SetValues()
        {
            fldAcc.Set(defValue);
        }

        private void fldAcc_aqDoubleClick(object id)
        {
            AcceptDialog();
        }
    }
}
