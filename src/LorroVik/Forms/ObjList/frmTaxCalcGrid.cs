/*
 * Lists the tax calculation entries of OLManager.TaxCalcs and replaces the add button. A new entry
 * is tied to a sale type, taken from the selection criteria when the list is filtered by sale type
 * and otherwise picked in a dialog. The entry gets default values and is edited in frmTaxCalcInfo,
 * and it is added to the list only when that form closes with OK.
 */
using System;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Forms.ObjInfo;
using Gartevex.LorroVik.Forms.Accept;
using Gartevex.LorroVik.Forms.SpTax;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public class frmTaxCalcGrid : ObjListForm
    {
        private System.ComponentModel.IContainer components;

        public frmTaxCalcGrid(ObjListMode mode, Guid defValue, SelectionCriteria sc) :
            base(mode, OLManager.TaxCalcs, defValue, sc)
        {
            InitializeComponent();

        }
        public override void ProcessButton(string btn)
        {
            TaxCalcInfo info;
            frmTaxCalcInfo frm;
            // Stays Guid.Empty when the sale-type dialog is cancelled, which ends the add.
            Guid stID = Guid.Empty;
            switch (btn)
            {
                case "b_add":
                    // When the list is opened for one sale type, that type is used without asking.
                    if (sc.type == scType.tax_calc_saletype)
                        stID = sc.saletype;
                    else
                    {
                        frmAcceptSType frm2 = new frmAcceptSType(Guid.Empty, sc);
                        if (frm2.ShowDialog() == DialogResult.OK)
                            stID = frm2.result_stype;
                    }
                    if (stID == System.Guid.Empty)
                        break;
                    info = new TaxCalcInfo();
                    info.SetDefaults();
                    // id is cleared after SetDefaults; ListDataChanged reads info.id only after
                    // gcAdd has run.
                    info.id = Guid.Empty;
                    info.spType = stID;
                    frm = new frmTaxCalcInfo(info);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        objList.gcAdd(info);
                        ListDataChanged(info.id);
                    }
                    break;
                default:
                    base.ProcessButton(btn);
                    break;
            }
        }

        /// <summary>
        /// Overridden with an empty body, so an edited entry triggers nothing in this form.
        /// </summary>
        public override void EntryEdited(Guid id)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponents

        /// <summary>
        /// Only places and sizes the inherited list, with layout suspended around the change.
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
            // frmTaxCalcGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(743, 511);
            this.Name = "frmTaxCalcGrid";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
