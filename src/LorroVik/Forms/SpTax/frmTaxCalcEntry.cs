/*
 * Edits one entry of a shared list of tax calculation entries in place. The constructor keeps the
 * list and a position in it. SetValues copies that entry's fields into the controls, and ReadData
 * writes the controls back into the same list object, so the caller sees the changes through its
 * own list. The assessable-amount list offers only "Assessable Value" plus entries placed before
 * this one. ValidateValues rejects an empty selection, and CanAcceptData rejects a zero
 * percentage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.SpTax {
    public partial class frmTaxCalcEntry : af {
        private List<TaxCalcEnrty> entries;
        private int index;
        private bool isSetingCtrls = false;
        public frmTaxCalcEntry(List<TaxCalcEnrty> entries, int index) {
            this.entries = entries;
            this.index = index;
            InitializeComponent();
            // Limits the account search to the group list holding PDG_DUTIES_TAXES.
            fldAccount.sc = new SelectionCriteria(scType.grplist);
            fldAccount.sc.grplist = new GroupSet();
            fldAccount.sc.grplist.Add(GroupList.PDG_DUTIES_TAXES);
        }
        private void frmTaxCalcEntry_Load(object sender, EventArgs e) {
        }
        protected override void SetValues() {
            fldAccount.Set(entries[index].acc);
            //Assessable Amount for Tax / Duty
            isSetingCtrls = true;
            lstAscsAcc.Items.Clear();
            lstAscsAcc.Items.Add(new StringGuid("Assessable Value", Guid.Empty));
            // Only earlier entries can be chosen as a base. For index 2, the list holds
            // "Assessable Value" (empty Guid) and the accounts of entries 0 and 1, three items in
            // all.
            for (int i = 0; i < index; i++ ) {
                lstAscsAcc.Items.Add(new StringGuid(OLManager.Accounts.GetName(entries[i].acc), entries[i].acc));
            }
            // A stored Guid with no matching item stays unselected, and ReadData later drops it
            // because it rebuilds the list from the selection alone.
            for (int i = 0; i < entries[index].ascsValAcc.Count; i++) {
                Guid s = entries[index].ascsValAcc[i];
                for (int j = 0; j < lstAscsAcc.Items.Count; j++) {
                    Object o = lstAscsAcc.Items[j];
                    if (((StringGuid)o).id == s) { lstAscsAcc.SelectedItems.Add(o); }
                }
            }
            //percenatge
            fldPercent.Set(entries[index].percent);
            // The data source is set and filled before Set, so the stored rounding method can
            // match a list entry.
            fldRoundMethod.DataSource = const_rounding.GetQList();
            fldRoundMethod.FillList();
            fldRoundMethod.Set(entries[index].roundMethod);
            fldRoundTo.Set(entries[index].roundTo);
            chkReverse.Checked = entries[index].isReverse;
            isSetingCtrls = false;
        }
        public override bool ValidateValues() {
            if (lstAscsAcc.SelectedItems.Count == 0) { MsgBox.Show("e_ases_no_blank"); lstAscsAcc.Focus(); return false; }
            return true;
        }
        public override bool CanAcceptData() {
            if (fldPercent.Get() == 0) { fldPercent.Error = "The percentage cannot be zero"; fldPercent.Focus(); return false; }
            return true;
        }
        public override void ReadData() {
            entries[index].acc = fldAccount.Get();
            // The stored Guids are replaced in list order rather than in their previous order.
            entries[index].ascsValAcc.Clear();
            foreach (Object o in lstAscsAcc.SelectedItems) {
                entries[index].ascsValAcc.Add(((StringGuid)o).id);
            }
            entries[index].percent = fldPercent.Get();
            entries[index].roundMethod = fldRoundMethod.GetInt();
            entries[index].roundTo = fldRoundTo.Get();
            entries[index].isReverse = chkReverse.Checked;
        }
        /// <summary>
        /// Method 0 clears round-to to 0, disables it and makes it optional. Any other method
        /// enables it and makes it required.
        /// </summary>
        private void fldRoundMethod_aqValueChanged() {
            fldRoundTo.IsFieldRequired = (fldRoundMethod.GetInt() != 0);
            if (fldRoundMethod.GetInt() == 0) { fldRoundTo.Set(0); fldRoundTo.Enabled = false; }
            else fldRoundTo.Enabled = true;
        }
        /// <summary>
        /// A list item that displays its name through ToString while carrying the account Guid.
        /// </summary>
        public class StringGuid {
            public string name;
            public Guid id;
            public StringGuid(string name, Guid id) { this.name = name; this.id = id; }
            public override string ToString() { return name; }
        }
        private void lstAscsAcc_SelectedIndexChanged(object sender, EventArgs e) { }
    }
}
