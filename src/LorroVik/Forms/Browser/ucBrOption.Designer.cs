namespace Gartevex.LorroVik.Forms.Browser
{
    partial class ucBrOption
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
            this.SuspendLayout();
            // 
            // ucBrOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "ucBrOption";
            this.Size = new System.Drawing.Size(395, 94);
            this.Load += new System.EventHandler(this.ucBrOption_Load);
            this.ResumeLayout(false);
        }
    }
}
