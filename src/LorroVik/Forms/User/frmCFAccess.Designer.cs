using System.Drawing;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Forms.User
{
    partial class frmCFAccess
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
            this.list = new Engine.Controls.acEditGrid.acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new Point(0, 39);
            this.panExHelp.Size = new Size(584, 389);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new Point(4, 4);
            this.panCtrls.Size = new Size(489, 381);
            // 
            // panButtons
            // 
            this.panButtons.Location = new Point(497, 4);
            this.panButtons.Size = new Size(83, 381);
            // 
            // list
            // 
            this.list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.list.aqEGType = Engine.Controls.acEditGrid.EGridType.edit;
            this.list.BorderStyle = BorderStyle.FixedSingle;
            this.list.Location = new Point(6, 8);
            this.list.Name = "list";
            this.list.Size = new Size(475, 364);
            this.list.TabIndex = 3;
            this.list.aqSetData += new Engine.Fields.CanSetEDData(this.list_aqSetData);
            // 
            // frmCFAccess
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(584, 428);
            this.ControlBox = false;
            this.Name = "frmCFAccess";
            this.Load += new System.EventHandler(this.frmCFAccess_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected Engine.Controls.acEditGrid.acEditGrid list;
    }
}
