/*
 * Lets the user pick one object from the given list and returns its id in result_id. The field
 * starts on defValue, and a double-click on an item accepts the dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Gartevex.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.Accept {
    public partial class frmAcceptObj : af {
        IObjList list;
        SelectionCriteria sc;
        Guid defValue;
        public Guid result_id;

        public frmAcceptObj(IObjList list, SelectionCriteria sc, Guid defValue) {
            this.list = list;
            this.sc = sc;
            this.defValue = defValue;
            InitializeComponent();
            // The lowercased object name drives the prompt, config id and data source; for ObjName
            // "Account" they use on_account, onp_account and account.
            lblPrompt.Text = string.Format(StrTable.GetString("t_obj_sel"),StrTable.GetString("on_" + list.ObjName.ToLower()));
            this._ConfigId = "onp_"+list.ObjName.ToLower();
            fldAcc.DataSource = list.ObjName.ToLower();
            fldAcc.sc = sc;
        }
        
        public override void ReadData() {
            result_id = fldAcc.Get();
        }

        protected override void SetValues() {
           fldAcc.Set(defValue);
        }

        private void fldAcc_aqDoubleClick(object id) {
            AcceptDialog();
        }
    }
}
