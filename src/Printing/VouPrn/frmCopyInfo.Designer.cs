namespace Gartevex.Printing.VouPrn
{
    partial class frmCopyInfo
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
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.chkAuto = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.chkManual = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.chkManual);
            this.panCtrls.Controls.Add(this.chkAuto);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(420, 110);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(428, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 110);
            // 
            // fldName
            // 
            this.fldName.aqStrID = "t_cp_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(6, 6);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 60;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(400, 31);
            this.fldName.TabIndex = 0;
            // 
            // chkAuto
            // 
            this.chkAuto.aqStrID = "t_autoPrint";
            this.chkAuto.Location = new System.Drawing.Point(6, 45);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new System.Drawing.Size(400, 24);
            this.chkAuto.TabIndex = 1;
            // 
            // chkManual
            // 
            this.chkManual.aqStrID = "t_manualPrint";
            this.chkManual.Location = new System.Drawing.Point(6, 75);
            this.chkManual.Name = "chkManual";
            this.chkManual.Size = new System.Drawing.Size(400, 24);
            this.chkManual.TabIndex = 2;
            // 
            // frmCopyInfo
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(515, 120);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmCopyInfo";
            this.Load += new System.EventHandler(this.frmCopyInfo_Load);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkAuto;
        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkManual;
    }
}
