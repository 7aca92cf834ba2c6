/*
 * Dialog for checking the voucher types of the mixed tabular register. SetValues offers eight
 * const_voutype types in a fixed order and keeps only those the user may open. It then checks the
 * types passed to the constructor. ReadData turns the checked items back into result_types, which
 * reg_tbl reads only after DialogResult.OK.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.Core.Browsers.Logic.UI
{
    public class frmTblRegVouTypes : Gartevex.LorroVik.Engine.Forms.af
    {
        public int[] result_types;
        private System.ComponentModel.IContainer components = null;
        private AqCheckedList fldLst;

        private int[] types;

        public frmTblRegVouTypes(int[] types)
        {
            this.types = types;
            this.InitializeComponent();
        }

        protected override void SetValues()
        {
            QList ql = new QList();
            AddToList(ql, const_voutype.sales);
            AddToList(ql, const_voutype.saleRet);
            AddToList(ql, const_voutype.purchase);
            AddToList(ql, const_voutype.purcRet);
            AddToList(ql, const_voutype.crexp);
            AddToList(ql, const_voutype.crexpRet);
            AddToList(ql, const_voutype.crast);
            AddToList(ql, const_voutype.crastRet);
            fldLst.DataSource = ql;
            fldLst.FillList();
            // Each passed type is boxed to object so it can match the int values stored in the
            // list. An empty array, as AcceptUserInput passes, checks nothing.
            fldLst.Set(new List<object>(System.Array.ConvertAll(types, t => (object)t)));
        }
        private void AddToList(QList lst, int voutype)
        {
            // The command id is "br:" plus the same short name plus "_reg" that InitReg uses as a
            // single-type register's accessId. A type is therefore offered only when its own
            // register is allowed.
            if (OLManager.Users.access.HasAccessToCommand("br:" +
                const_voutype.GetShortName(voutype) + "_reg"))
            {
                lst.Add(const_voutype.GetName(voutype), voutype);
            }
        }

        public override void ReadData()
        {
            List<object> lst = fldLst.Get();
            result_types = new int[lst.Count];
            for (int i=0; i<lst.Count; i++)
            {
                // Each checked item's stored value is the int given to lst.Add, so the cast
                // unboxes it back to a voucher type.
                result_types[i] = (int)lst[i];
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

        private void InitializeComponent()
        {
            this.fldLst = new AqCheckedList();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(422, 381);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldLst);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(327, 373);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(335, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 310);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(335, 318);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldLst
            // 
            this.fldLst.aqLabelPos = LabelPos.Top;
            this.fldLst.aqStrID = "t_vou_types";
            this.fldLst.BackColor = System.Drawing.Color.Transparent;
            this.fldLst.DataSource = null;
            this.fldLst.Error = "";
            this.fldLst.FillingItems = false;
            this.fldLst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldLst.LableAlignID = null;
            this.fldLst.Location = new System.Drawing.Point(8, 6);
            this.fldLst.Margin = new System.Windows.Forms.Padding(0);
            this.fldLst.Name = "fldLst";
            this.fldLst.Size = new System.Drawing.Size(314, 290);
            this.fldLst.TabIndex = 0;
            // 
            // frmTblRegVouTypes
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 420);
            this.ControlBox = false;
            this.Name = "frmTblRegVouTypes";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
