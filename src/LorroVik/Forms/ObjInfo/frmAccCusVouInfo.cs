/*
 * Edits a cusVouInfo through ObjEditForm. The constructor parses info.def into det, or builds a
 * fresh CusVouDet for the voucher type when def is empty, and then builds the fields. SetValues
 * fills the fields from info and det, and EnaDis ties each restriction check box to its group of
 * buttons. Those buttons edit det's group sets and hidden field lists in place through child
 * dialogs, and ReadData serialises det back into info.def. The virtual members let a subclass swap
 * in another voucher kind. RestrictButtons must have an entry for every entry of RestrictStrIds,
 * since check box i enables button group i.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Forms.Accept;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    /// <summary>
    /// A custom voucher based on an accounting voucher type: its name, description and numbering
    /// series, the groups whose accounts each side of the entries may take (when restricted), and
    /// the custom fields it hides. The definition is kept in info.def (CusVouDet.objtostr).
    /// </summary>
    public class frmAccCusVouInfo : ObjEditForm
    {
        protected readonly cusVouInfo info;
        /// <summary>
        /// Parsed once in the constructor; the child dialogs opened from the buttons change it
        /// directly, before any OK.
        /// </summary>
        protected readonly CusVouDet det;

        private AqString fldName;
        private AqString fldDescr;
        private AqObjSearch fldVnumSer;
        /// <summary>
        /// One check box per entry of RestrictStrIds, created in InitializeComponent.
        /// </summary>
        private AqCheckBox[] chkRestrict;

        public frmAccCusVouInfo(cusVouInfo info)
            : base(OLManager.cusVous, info)
        {
            this.info = info;
            // A null or empty def gives a new definition for info.vouType; anything else is
            // parsed.
            det = String.IsNullOrEmpty(info.def) ? new CusVouDet(info.vouType) : CusVouDet.strtoobj(info.def);
            // A virtual call from the constructor still reaches the override, so frmInvCusVouInfo
            // creates cvdInv here, before any button can touch it.
            EnsureDefPart();
            InitializeComponent();
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;
            // The series search offers only series meant for this voucher type.
            fldVnumSer.sc = new SelectionCriteria(scType.vnumSer_for_type) { vouType = info.vouType };
        }

        /// <summary>
        /// Ids of the text of the restriction check box, the buttons it enables and the custom
        /// field buttons.
        /// </summary>
        protected virtual string[] RestrictStrIds { get { return new string[] { "f_ristrict_acc" }; } }
        /// <summary>
        /// Each entry is a '|'-separated group of button names, matched by index to a check box;
        /// InitializeComponent joins the groups into aqButtons, which here becomes
        /// "b_ok|b_cancel||b_dr_acc_f|b_cr_acc_f|b_dr_acc_r|b_cr_acc_r||t_cf_vou|t_cf_dr|t_cf_cr".
        /// </summary>
        protected virtual string[] RestrictButtons { get { return new string[] { "b_dr_acc_f|b_cr_acc_f|b_dr_acc_r|b_cr_acc_r" }; } }
        protected virtual string CustomFieldButtons { get { return "t_cf_vou|t_cf_dr|t_cf_cr"; } }
        /// <summary>
        /// The definition holds only the part of its voucher kind (the other stays null).
        /// </summary>
        protected virtual void EnsureDefPart() { if (det.cvdAcc == null) det.cvdAcc = new CusVouDetAcc(); }
        /// <summary>
        /// i is ignored because the accounting kind has a single check box.
        /// </summary>
        protected virtual bool GetRestricted(int i) { return det.cvdAcc.isRestrictAcc; }
        protected virtual void SetRestricted(int i, bool value) { det.cvdAcc.isRestrictAcc = value; }

        /// <summary>
        /// Fields are stacked 30 px apart from y = 10, at 10, 40 and 70. Check boxes follow at y +
        /// 6, so the first one sits at 106 and each further one 30 px lower.
        /// </summary>
        private void InitializeComponent()
        {
            fldName = new AqString();
            fldDescr = new AqString();
            fldVnumSer = new AqObjSearch();
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            SuspendLayout();
            panExHelp.Size = new Size(560, 200);
            panCtrls.Size = new Size(430, 192);
            panButtons.Location = new Point(438, 4);
            panButtons.Size = new Size(118, 192);
            int y = 10;
            foreach (BaseField f in new BaseField[] { fldName, fldDescr, fldVnumSer })
            {
                f.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                f.BackColor = Color.Transparent;
                f.LableAlignID = "1";
                f.Location = new Point(9, y);
                f.Margin = new Padding(1);
                f.Size = new Size(410, 31);
                panCtrls.Controls.Add(f);
                y += 30;
            }
            fldName.Name = "fldName";
            fldName.AqIsTrimed = true;
            fldName.aqStrID = "t_name";
            fldName.IsFieldRequired = true;
            fldDescr.aqStrID = "t_descr";
            fldVnumSer.aqStrID = "t_vnum_ser";
            fldVnumSer.DataSource = "vnumSer";
            fldVnumSer.IsFieldRequired = true;
            string[] ids = RestrictStrIds;
            chkRestrict = new AqCheckBox[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                chkRestrict[i] = new AqCheckBox();
                chkRestrict[i].aqStrID = ids[i];
                chkRestrict[i].BackColor = Color.Transparent;
                chkRestrict[i].Location = new Point(9, y + 6);
                chkRestrict[i].Size = new Size(410, 26);
                chkRestrict[i].aqValueChanged += new ValueChanged(EnaDis);
                panCtrls.Controls.Add(chkRestrict[i]);
                y += 30;
            }
            aqButtons = "b_ok|b_cancel||" + string.Join("|", RestrictButtons) + "||" + CustomFieldButtons;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(560, 420);
            Name = GetType().Name;
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// For each check box, every button of its group is looked up by control name and enabled
        /// only while the box is ticked; names with no control are skipped.
        /// </summary>
        private void EnaDis()
        {
            string[] buttons = RestrictButtons;
            for (int i = 0; i < chkRestrict.Length; i++)
            {
                foreach (string b in buttons[i].Split('|'))
                {
                    Control c = FindControlByName(this, b);
                    if (c != null) c.Enabled = chkRestrict[i].Get();
                }
            }
        }

        protected override void SetValues()
        {
            fldName.Set(info.name);
            fldDescr.Set(info.descr);
            // With no saved series (Guid.Empty), the default series of the voucher type from
            // VouDef.def is shown instead.
            fldVnumSer.Set(info.serId != Guid.Empty ? info.serId : VouDef.def[info.vouType].vnumSerId);
            for (int i = 0; i < chkRestrict.Length; i++)
                chkRestrict[i].Set(GetRestricted(i));
            // Run after the boxes are set, so that the buttons match the loaded state.
            EnaDis();
        }

        public override void ReadData()
        {
            info.name = fldName.Get();
            info.descr = fldDescr.Get();
            info.serId = fldVnumSer.Get();
            for (int i = 0; i < chkRestrict.Length; i++)
                SetRestricted(i, chkRestrict[i].Get());
            // Serialises det, including every group and hidden-field change made through the
            // buttons.
            info.def = det.objtostr();
        }

        public override void ProcessButton(string btn)
        {
            // Definition buttons are handled here; any name they don't claim, such as b_ok, goes
            // to the base form.
            if (!ProcessDefButton(btn))
                base.ProcessButton(btn);
        }

        /// <summary>
        /// The group and custom field buttons edit det in place; it reaches info on OK.
        /// </summary>
        protected virtual bool ProcessDefButton(string btn)
        {
            CusVouDetAcc a = det.cvdAcc;
            switch (btn)
            {
                // The button name doubles as the string id of the dialog's title.
                case "b_dr_acc_f": EditGroups(a.drRistrictFirst, btn); return true;
                case "b_cr_acc_f": EditGroups(a.crRistrictFirst, btn); return true;
                case "b_dr_acc_r": EditGroups(a.drRistrictRest, btn); return true;
                case "b_cr_acc_r": EditGroups(a.crRistrictRest, btn); return true;
                case "t_cf_vou": EditHiddenFields(ieCFCotextType.voucher, a.hiddenCFVou); return true;
                case "t_cf_dr": EditHiddenFields(ieCFCotextType.drEntry, a.hiddenCFDr); return true;
                case "t_cf_cr": EditHiddenFields(ieCFCotextType.crEntry, a.hiddenCFCr); return true;
            }
            return false;
        }

        protected void EditGroups(GroupSet groups, string titleId)
        {
            // The dialog result is not read; whatever frmAcceptGrpList does to the set it is given
            // stays in det.
            frmAcceptGrpList f = new frmAcceptGrpList(new SelectionCriteria(scType.all), groups, titleId);
            f.ShowDialog();
        }

        /// <summary>
        /// Replaces the contents of hidden with the fields the user unticked.
        /// </summary>
        protected void EditHiddenFields(int contextType, List<Guid> hidden)
        {
            // The field context uses Guid.Empty as its middle id together with the voucher type;
            // the current hidden list is passed in.
            frmCusVouCF f = new frmCusVouCF(new CFContextId(contextType, Guid.Empty, info.vouType), hidden);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The same list object is refilled, so det, which holds it, sees the change. When
                // the dialog is not accepted, the list is left untouched.
                hidden.Clear();
                hidden.AddRange(f.result);
            }
        }
    }
}
