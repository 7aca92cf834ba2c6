/*
 * Lists voucher print formats from OLManager.VPFmts, with extra buttons for properties and for
 * turning a format into a script. Entries are fetched with gcGetDeep, and Decode is called before
 * their content is used. Converting sets isScripted, replaces def with the output of
 * VPFScriptGenerator.Generate and stores the entry with gcSet. SelectionChanged then hides the
 * convert button for formats that are already scripted.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Forms.Other;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;

using Gartevex.Printing.VouPrn;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public class frmVPFmtGrid : ObjListForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The extra ids b_prop and b_ena_scr are separated by "|", and ProcessButton answers both.
        /// </summary>
        public frmVPFmtGrid(ObjListMode mode, Guid defValue, SelectionCriteria sc) :
            base(mode, OLManager.VPFmts, defValue, sc, true, true, true, "b_prop|b_ena_scr")
        {
            InitializeComponent();

        }
        public override void ProcessButton(string btn)
        {
            Guid vpfID;
            VPFmtInfo info;
            switch (btn)
            {
                case "b_add":
                    // AddNewFormat reports whether a format was created and returns its id, which
                    // goes to ListDataChanged.
                    if (OLManager.VPFmts.AddNewFormat(null, out vpfID))
                        ListDataChanged(vpfID);
                    break;
                case "b_prop":
                    vpfID = list.GetSelectedGuid();
                    if (vpfID == Guid.Empty) break;
                    // The deep copy goes to the property dialog and is stored back with gcSet only
                    // on OK.
                    info = (VPFmtInfo)objList.gcGetDeep(vpfID);
                    frmEditVPProp frm = new frmEditVPProp(info);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        OLManager.VPFmts.gcSet(info);
                        ListDataChanged(info.id);
                    }
                    break;
                case "b_ena_scr":
                    vpfID = list.GetSelectedGuid();
                    if (vpfID == Guid.Empty) break;
                    info = (VPFmtInfo)objList.gcGetDeep(vpfID);
                    info.Decode();  // Note: Not encoded after this, anyway
                    // isScripted is set before Generate is called with the entry, and def is then
                    // overwritten with the generated result.
                    info.isScripted = true;
                    info.def = VPFScriptGenerator.Generate(info);
                    OLManager.VPFmts.gcSet(info);
                    ListDataChanged(info.id);
                    break;
                default:
                    base.ProcessButton(btn);
                    break;
            }
        }

        /// <summary>
        /// Decodes the entry before opening frmEditVPFmt and returns true only when that form
        /// closes with OK.
        /// </summary>
        protected override bool EditObject(object obj)
        {
            VPFmtInfo info = (VPFmtInfo)obj;
            info.Decode();
            frmEditVPFmt frm = new frmEditVPFmt(info);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Since this is within eform, changes are saved only from within the form
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs on each selection change and fetches and decodes the selected format to set the
        /// b_ena_scr state. For example, a scripted format hides the button, while a non-scripted
        /// one shows and enables it.
        /// </summary>
        public override void SelectionChanged()
        {
            Guid vID = list.GetSelectedGuid();
            if (vID == Guid.Empty)
            {
                // With nothing selected, the button is disabled. With a selection it is hidden, or
                // shown and enabled again.
                DisableButton("b_ena_scr");
                return;
            }
            VPFmtInfo info = (VPFmtInfo)OLManager.VPFmts.gcGetDeep(vID);
            info.Decode();
            if (info.isScripted)
            {
                HideButton("b_ena_scr");
            }
            else
            {
                ShowButton("b_ena_scr");
                EnableButton("b_ena_scr");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "frmVPFmtGrid";
        }

        #endregion

    }
}
