namespace Gartevex.LorroVik.Engine.Fields
{
    partial class AqColorPicker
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panColor = new System.Windows.Forms.Panel();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.panColor);
            this.panControl.Size = new System.Drawing.Size(38, 23);
            // 
            // panColor
            // 
            this.panColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panColor.Location = new System.Drawing.Point(2, 1);
            this.panColor.Name = "panColor";
            this.panColor.Size = new System.Drawing.Size(34, 21);
            this.panColor.TabIndex = 34;
            this.panColor.Click += new System.EventHandler(this.panColor_Click);
            // 
            // AqColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AqColor";
            this.Size = new System.Drawing.Size(100, 24);
            this.panControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panColor;
    }
}
