namespace Gartevex.LorroVik.Engine.Fields
{
    partial class AqIncDec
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
            this.cmdMinus = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdPlus = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblVal = new System.Windows.Forms.Label();
            this.panControl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.panel1);
            this.panControl.Size = new System.Drawing.Size(88, 23);
            // 
            // cmdMinus
            // 
            this.cmdMinus.aqStrID = "@-";
            this.cmdMinus.BackColor = System.Drawing.Color.Transparent;
            this.cmdMinus.FlatAppearance.BorderSize = 0;
            this.cmdMinus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMinus.Location = new System.Drawing.Point(1, 0);
            this.cmdMinus.Name = "cmdMinus";
            this.cmdMinus.Size = new System.Drawing.Size(20, 20);
            this.cmdMinus.TabIndex = 29;
            this.cmdMinus.Text = "-";
            this.cmdMinus.UseVisualStyleBackColor = false;
            this.cmdMinus.Click += new System.EventHandler(this.cmdMinus_Click);
            // 
            // cmdPlus
            // 
            this.cmdPlus.aqStrID = "@+";
            this.cmdPlus.BackColor = System.Drawing.Color.Transparent;
            this.cmdPlus.FlatAppearance.BorderSize = 0;
            this.cmdPlus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPlus.Location = new System.Drawing.Point(63, 0);
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.Size = new System.Drawing.Size(20, 20);
            this.cmdPlus.TabIndex = 30;
            this.cmdPlus.Text = "+";
            this.cmdPlus.UseVisualStyleBackColor = false;
            this.cmdPlus.Click += new System.EventHandler(this.cmdPlus_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblVal);
            this.panel1.Controls.Add(this.cmdPlus);
            this.panel1.Controls.Add(this.cmdMinus);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(86, 22);
            this.panel1.TabIndex = 31;
            // 
            // lblVal
            // 
            this.lblVal.Location = new System.Drawing.Point(23, 0);
            this.lblVal.Name = "lblVal";
            this.lblVal.Size = new System.Drawing.Size(36, 18);
            this.lblVal.TabIndex = 31;
            this.lblVal.Text = "101";
            this.lblVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AqIncDec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AqIncDec";
            this.Size = new System.Drawing.Size(150, 24);
            this.panControl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acButton cmdMinus;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdPlus;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblVal;
    }
}
