namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmImpVou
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
            this.panExHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(837, 503);
            // 
            // panCtrls
            // 
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(755, 495);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(763, 4);
            this.panButtons.Size = new System.Drawing.Size(70, 432);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(763, 440);
            this.panAnch.Size = new System.Drawing.Size(70, 59);
            // 
            // frmImpVou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 542);
            this.ControlBox = false;
            this.Name = "frmImpVou";
            this.panExHelp.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
