/*
 * Edits a plHeaderInfo through an ObjEditForm bound to OLManager.plHeaders. SetValues fills the
 * name, description and learn checkbox, and ReadData copies them back.
 */
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.ObjInfo {
    public class frmplHeaderInfo : ObjEditForm {
        plHeaderInfo plHdr;
        private System.ComponentModel.IContainer components;
        private AqString fldDescr;
        private AqString fldName;
        private AqCheckBox fldLearn;

        public frmplHeaderInfo(object obj)
            : base(OLManager.plHeaders, obj) {
            InitializeComponent();
            plHdr = (plHeaderInfo)obj;
            // Set after InitializeComponent, which would otherwise leave both limits at 32767.
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;
        }

        protected override void SetValues() {
            fldName.Set(plHdr.name);
            fldDescr.Set(plHdr.descr);
            // The checkbox shows the inverse of noLearn, and ReadData inverts it back.
            fldLearn.Set(!plHdr.noLearn);
            // Name and description lock only for a saved header that plHeaderList reports as the
            // default; an empty id is never locked.
            if (plHdr.id != System.Guid.Empty && plHeaderList.IsDefaultPriceList(plHdr.id)) {
                fldName.Disable("dm_defpl_edit");
                fldDescr.Disable("dm_defpl_edit");
            }
        }

        public override void ReadData() {
            plHdr.name = fldName.Get();
            plHdr.descr = fldDescr.Get();
            plHdr.noLearn = !fldLearn.Get();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            fldDescr = new AqString();
            fldName = new AqString();
            fldLearn = new AqCheckBox();
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            this.SuspendLayout();
            panExHelp.Size = new System.Drawing.Size(513, 151);
            panCtrls.Controls.Add(fldLearn);
            panCtrls.Controls.Add(fldDescr);
            panCtrls.Controls.Add(fldName);
            panCtrls.Size = new System.Drawing.Size(418, 143);
            panButtons.Location = new System.Drawing.Point(426, 4);
            panButtons.Size = new System.Drawing.Size(83, 143);
            fldDescr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            fldDescr.aqStrID = "ct_descr";
            fldDescr.BackColor = System.Drawing.Color.Transparent;
            fldDescr.Error = "";
            fldDescr.LableAlignID = "1";
            fldDescr.Location = new System.Drawing.Point(7, 47);
            fldDescr.Margin = new System.Windows.Forms.Padding(1);
            fldDescr.MaxLength = 32767;
            fldDescr.Name = "fldDescr";
            fldDescr.Size = new System.Drawing.Size(400, 26);
            fldDescr.TabIndex = 107;
            fldName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            fldName.AqIsTrimed = true;
            fldName.aqStrID = "t_name";
            fldName.BackColor = System.Drawing.Color.Transparent;
            fldName.Error = "";
            fldName.IsFieldRequired = true;
            fldName.LableAlignID = "1";
            fldName.Location = new System.Drawing.Point(7, 19);
            fldName.Margin = new System.Windows.Forms.Padding(1);
            fldName.MaxLength = 32767;
            fldName.Name = "fldName";
            fldName.Size = new System.Drawing.Size(400, 26);
            fldName.TabIndex = 106;
            fldLearn.aqLabelPos = LabelPos.None;
            fldLearn.aqStrID = "t_learn_price";
            fldLearn.BackColor = System.Drawing.Color.Transparent;
            fldLearn.Error = "";
            fldLearn.LableAlignID = null;
            fldLearn.Location = new System.Drawing.Point(7, 85);
            fldLearn.Margin = new System.Windows.Forms.Padding(1);
            fldLearn.Name = "fldLearn";
            fldLearn.Size = new System.Drawing.Size(321, 26);
            fldLearn.TabIndex = 108;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(513, 190);
            this.Name = "frmplHeaderInfo";
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
