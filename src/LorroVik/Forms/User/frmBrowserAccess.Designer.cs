using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Forms.User
{
    partial class frmBrowserAccess
    {
        private System.ComponentModel.IContainer components = null;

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
            this.fldAccess = new AqTree();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new Point(0, 39);
            this.panExHelp.Size = new Size(450, 457);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldAccess);
            this.panCtrls.Location = new Point(4, 4);
            this.panCtrls.Size = new Size(355, 449);
            // 
            // panButtons
            // 
            this.panButtons.Location = new Point(363, 4);
            this.panButtons.Size = new Size(83, 449);
            // 
            // fldAccess
            // 
            this.fldAccess.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fldAccess.aqHasCheckBoxes = true;
            this.fldAccess.aqIdType = global::Gartevex.Engine.UniqueIDType.stringId;
            this.fldAccess.aqLabelPos = LabelPos.Top;
            this.fldAccess.aqStrID = "f_rpt_access";
            this.fldAccess.BackColor = Color.Transparent;
            this.fldAccess.Error = "";
            this.fldAccess.LableAlignID = null;
            this.fldAccess.Location = new Point(8, 8);
            this.fldAccess.Margin = new Padding(1);
            this.fldAccess.Name = "fldAccess";
            this.fldAccess.Size = new Size(336, 433);
            this.fldAccess.TabIndex = 1;
            // 
            // frmBrowserAccess
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(450, 496);
            this.ControlBox = false;
            this.Name = "frmBrowserAccess";
            this.Load += new System.EventHandler(this.frmBrowserAccess_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private AqTree fldAccess;
    }
}
