namespace Gartevex.LorroVik.Engine.Fields
{
    partial class AqLabel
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
            this.vallabel = new System.Windows.Forms.Label();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.vallabel);
            // 
            // vallabel
            // 
            this.vallabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.vallabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vallabel.ForeColor = System.Drawing.Color.Blue;
            this.vallabel.Location = new System.Drawing.Point(0, 4);
            this.vallabel.Name = "vallabel";
            this.vallabel.Size = new System.Drawing.Size(170, 15);
            this.vallabel.TabIndex = 0;
            this.vallabel.Text = "acLabel1";
            // 
            // AqLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AqLabel";
            this.panControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label vallabel;
    }
}
