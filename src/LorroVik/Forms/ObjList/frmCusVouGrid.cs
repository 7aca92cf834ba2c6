/*
 * Lists custom vouchers from OLManager.cusVous and replaces the base add flow with a typed one.
 * Adding first asks for a base voucher type, limited to the acc, sale and purc kinds. It then
 * builds a default definition string for that type and opens the account editor or the other
 * editor, depending on the kind of the chosen type. A voucher is stored and the list refreshed
 * only when both dialogs close with OK. Editing an existing voucher picks its editor by the same
 * kind check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using System.Windows.Forms;
using Gartevex.LorroVik.Forms.Accept;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Forms.ObjInfo;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public class frmcusVouGrid : ObjListForm
    {
        private IContainer components = null;
        public frmcusVouGrid(LorroVik.Engine.Forms.ObjListMode mode, Guid defValue, SelectionCriteria sc)
            : base(mode, OLManager.cusVous, defValue, sc)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only "b_add" is handled here; every other button goes to ObjListForm.
        /// </summary>
        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_add":
                    cusVouInfo i = new cusVouInfo();
                    i.SetDefaults();
                    // Guid.Empty marks the voucher as not yet stored.
                    i.id = Guid.Empty;
                    frmAccpetQIList vf = new frmAccpetQIList(const_voutype.GetQList(new HashSet<VouKind>() { VouKind.acc, VouKind.sale, VouKind.purc }), -1, "t_sel_vou_type", "t_base_vou");
                    if (vf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        i.vouType = vf.result;
                        // The definition is built from the selected type, so it must come after
                        // vouType is assigned on the line above.
                        i.def = new CusVouDet(i.vouType).objtostr();

                        // The picker offered only the acc, sale and purc kinds, so acc opens the
                        // account editor and sale or purc falls to the else branch.
                        if (VouDef.def[i.vouType].kind == VouKind.acc)
                        {
                            frmAccCusVouInfo fi = new frmAccCusVouInfo(i);
                            if (fi.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                // If either dialog is cancelled, nothing is added. After an add,
                                // ListDataChanged refreshes the grid with the new voucher's id.
                                objList.gcAdd(i);
                                ListDataChanged(i.id);
                            }
                        }
                        else
                        {
                            frmInvCusVouInfo fi = new frmInvCusVouInfo(i);
                            if (fi.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                objList.gcAdd(i);
                                ListDataChanged(i.id);
                            }
                        }
                    }
                    break;
                default:
                    base.ProcessButton(btn);
                    break;
            }
        }
        /// <summary>
        /// Used for an existing voucher. Returns true only when the editor chosen by the voucher
        /// type's kind closes with OK; any other dialog result gives false and the object is left
        /// as the dialog left it.
        /// </summary>
        protected override bool EditObject(object obj)
        {
            cusVouInfo i = (cusVouInfo)obj;
            if (VouDef.def[i.vouType].kind == VouKind.acc)
            {
                frmAccCusVouInfo fi = new frmAccCusVouInfo(i);
                if (fi.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    return true;
            }
            else
            {
                frmInvCusVouInfo fi = new frmInvCusVouInfo(i);
                if (fi.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    return true;
            }

            return false;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // list
            // 
            this.list.Location = new System.Drawing.Point(5, 25);
            this.list.Size = new System.Drawing.Size(651, 389);
            this.list.TabIndex = 3;
            // 
            // panButtons
            // 
            this.panButtons.Size = new System.Drawing.Size(70, 401);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(669, 409);
            this.panAnch.Size = new System.Drawing.Size(70, 59);
            // 
            // frmcusVouGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(743, 511);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "frmcusVouGrid";
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
