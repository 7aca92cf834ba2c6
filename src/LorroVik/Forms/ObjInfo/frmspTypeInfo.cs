/*
 * Edits the name and description of a spTypeInfo through an ObjEditForm bound to
 * OLManager.spTypes. SetValues fills the fields and ReadData copies them back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Forms.ObjInfo {
    public class frmspTypeInfo : ObjEditForm {
        spTypeInfo pt;
        private IContainer components;
        private AqString fldName;
        private AqString fldDescr;

        public frmspTypeInfo(Object obj)
            : base(OLManager.spTypes, obj) {
            // Picks one of two config ids from isPurc before InitializeComponent runs.
            _ConfigId = (((spTypeInfo)obj).isPurc) ? "frmPurcTypeInfo" : "frmSaleTypeInfo";
            InitializeComponent();
            pt = (spTypeInfo)obj;
            // Applied after InitializeComponent, which sets both limits to 32767.
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;
        }

        protected override void SetValues() {
            fldName.Set(pt.name);
            fldDescr.Set(pt.descr);
        }

        public override void ReadData() {
            pt.name = fldName.Get();
            pt.descr = fldDescr.Get();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            fldName = new AqString();
            fldDescr = new AqString();
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            this.SuspendLayout();
            panExHelp.Size = new Size(461, 125);
            panCtrls.Controls.Add(fldName);
            panCtrls.Controls.Add(fldDescr);
            panCtrls.Size = new Size(366, 117);
            panButtons.Location = new Point(374, 4);
            panButtons.Size = new Size(83, 117);
            fldName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            fldName.AqIsTrimed = true;
            fldName.aqStrID = "t_name";
            fldName.BackColor = Color.Transparent;
            fldName.Error = "";
            fldName.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            fldName.IsFieldRequired = true;
            fldName.LableAlignID = "1";
            fldName.Location = new Point(9, 10);
            fldName.Margin = new Padding(1);
            fldName.MaxLength = 32767;
            fldName.Name = "fldName";
            fldName.Size = new Size(346, 31);
            fldName.TabIndex = 110;
            fldDescr.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            fldDescr.aqStrID = "t_descr";
            fldDescr.BackColor = Color.Transparent;
            fldDescr.Error = "";
            fldDescr.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            fldDescr.LableAlignID = "1";
            fldDescr.Location = new Point(9, 38);
            fldDescr.Margin = new Padding(1);
            fldDescr.MaxLength = 32767;
            fldDescr.Name = "fldDescr";
            fldDescr.Size = new Size(346, 31);
            fldDescr.TabIndex = 111;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(461, 164);
            this.Name = "frmpartytypeInfo";
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
