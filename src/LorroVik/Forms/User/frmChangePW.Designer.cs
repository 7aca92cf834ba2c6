using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Forms.User
{
    partial class frmChangePW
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
            this.fldOldPass = new AqString();
            this.fldNewPass1 = new AqString();
            this.fldNewPass2 = new AqString();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new Point(0, 39);
            this.panExHelp.Size = new Size(438, 151);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldNewPass2);
            this.panCtrls.Controls.Add(this.fldNewPass1);
            this.panCtrls.Controls.Add(this.fldOldPass);
            this.panCtrls.Location = new Point(4, 4);
            this.panCtrls.Size = new Size(343, 143);
            // 
            // panButtons
            // 
            this.panButtons.Location = new Point(351, 4);
            this.panButtons.Size = new Size(83, 143);
            // 
            // fldOldPass
            // 
            this.fldOldPass.aqStrID = "f_curpw";
            this.fldOldPass.BackColor = Color.Transparent;
            this.fldOldPass.Error = "";
            this.fldOldPass.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldOldPass.IsPassword = true;
            this.fldOldPass.LableAlignID = "1";
            this.fldOldPass.Location = new Point(6, 6);
            this.fldOldPass.Margin = new Padding(1);
            this.fldOldPass.MaxLength = 32767;
            this.fldOldPass.Name = "fldOldPass";
            this.fldOldPass.Size = new Size(331, 31);
            this.fldOldPass.TabIndex = 0;
            // 
            // fldNewPass1
            // 
            this.fldNewPass1.aqStrID = "f_newpw";
            this.fldNewPass1.BackColor = Color.Transparent;
            this.fldNewPass1.Error = "";
            this.fldNewPass1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldNewPass1.IsPassword = true;
            this.fldNewPass1.LableAlignID = "1";
            this.fldNewPass1.Location = new Point(6, 57);
            this.fldNewPass1.Margin = new Padding(1);
            this.fldNewPass1.MaxLength = 32767;
            this.fldNewPass1.Name = "fldNewPass1";
            this.fldNewPass1.Size = new Size(331, 31);
            this.fldNewPass1.TabIndex = 1;
            // 
            // fldNewPass2
            // 
            this.fldNewPass2.aqStrID = "f_cnfpw";
            this.fldNewPass2.BackColor = Color.Transparent;
            this.fldNewPass2.Error = "";
            this.fldNewPass2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.fldNewPass2.IsPassword = true;
            this.fldNewPass2.LableAlignID = "1";
            this.fldNewPass2.Location = new Point(6, 90);
            this.fldNewPass2.Margin = new Padding(1);
            this.fldNewPass2.MaxLength = 32767;
            this.fldNewPass2.Name = "fldNewPass2";
            this.fldNewPass2.Size = new Size(331, 31);
            this.fldNewPass2.TabIndex = 2;
            // 
            // frmChangePW
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(438, 190);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmChangePW";
            this.Load += new System.EventHandler(this.frmChangePW_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private AqString fldOldPass;
        private AqString fldNewPass2;
        private AqString fldNewPass1;
    }
}
