namespace Gartevex.Internal
{
    partial class ucSkinColOpr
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
            this.lblL = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.lblS = new System.Windows.Forms.Label();
            this.lblG = new System.Windows.Forms.Label();
            this.lblH = new System.Windows.Forms.Label();
            this.lblR = new System.Windows.Forms.Label();
            this.hsL = new System.Windows.Forms.HScrollBar();
            this.hsS = new System.Windows.Forms.HScrollBar();
            this.hsB = new System.Windows.Forms.HScrollBar();
            this.hsH = new System.Windows.Forms.HScrollBar();
            this.hsG = new System.Windows.Forms.HScrollBar();
            this.hsR = new System.Windows.Forms.HScrollBar();
            this.chkR = new System.Windows.Forms.CheckBox();
            this.chkG = new System.Windows.Forms.CheckBox();
            this.chkB = new System.Windows.Forms.CheckBox();
            this.chkH = new System.Windows.Forms.CheckBox();
            this.chkS = new System.Windows.Forms.CheckBox();
            this.chkL = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblL
            // 
            this.lblL.AutoSize = true;
            this.lblL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblL.ForeColor = System.Drawing.Color.Black;
            this.lblL.Location = new System.Drawing.Point(46, 192);
            this.lblL.Name = "lblL";
            this.lblL.Size = new System.Drawing.Size(29, 13);
            this.lblL.TabIndex = 10;
            this.lblL.Text = "lblR";
            // 
            // lblB
            // 
            this.lblB.AutoSize = true;
            this.lblB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblB.ForeColor = System.Drawing.Color.Blue;
            this.lblB.Location = new System.Drawing.Point(46, 77);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(29, 13);
            this.lblB.TabIndex = 14;
            this.lblB.Text = "lblR";
            // 
            // lblS
            // 
            this.lblS.AutoSize = true;
            this.lblS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblS.ForeColor = System.Drawing.Color.Black;
            this.lblS.Location = new System.Drawing.Point(46, 155);
            this.lblS.Name = "lblS";
            this.lblS.Size = new System.Drawing.Size(29, 13);
            this.lblS.TabIndex = 15;
            this.lblS.Text = "lblR";
            // 
            // lblG
            // 
            this.lblG.AutoSize = true;
            this.lblG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblG.ForeColor = System.Drawing.Color.Green;
            this.lblG.Location = new System.Drawing.Point(46, 40);
            this.lblG.Name = "lblG";
            this.lblG.Size = new System.Drawing.Size(29, 13);
            this.lblG.TabIndex = 12;
            this.lblG.Text = "lblR";
            // 
            // lblH
            // 
            this.lblH.AutoSize = true;
            this.lblH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblH.ForeColor = System.Drawing.Color.Black;
            this.lblH.Location = new System.Drawing.Point(46, 119);
            this.lblH.Name = "lblH";
            this.lblH.Size = new System.Drawing.Size(29, 13);
            this.lblH.TabIndex = 13;
            this.lblH.Text = "lblR";
            // 
            // lblR
            // 
            this.lblR.AutoSize = true;
            this.lblR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblR.ForeColor = System.Drawing.Color.Red;
            this.lblR.Location = new System.Drawing.Point(46, 4);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(29, 13);
            this.lblR.TabIndex = 18;
            this.lblR.Text = "lblR";
            // 
            // hsL
            // 
            this.hsL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hsL.Location = new System.Drawing.Point(5, 207);
            this.hsL.Maximum = 300;
            this.hsL.Name = "hsL";
            this.hsL.Size = new System.Drawing.Size(337, 16);
            this.hsL.TabIndex = 4;
            this.hsL.ValueChanged += new System.EventHandler(this.hsL_ValueChanged);
            // 
            // hsS
            // 
            this.hsS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hsS.Location = new System.Drawing.Point(5, 170);
            this.hsS.Maximum = 300;
            this.hsS.Name = "hsS";
            this.hsS.Size = new System.Drawing.Size(337, 16);
            this.hsS.TabIndex = 3;
            this.hsS.ValueChanged += new System.EventHandler(this.hsL_ValueChanged);
            // 
            // hsB
            // 
            this.hsB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hsB.Location = new System.Drawing.Point(5, 92);
            this.hsB.Maximum = 300;
            this.hsB.Name = "hsB";
            this.hsB.Size = new System.Drawing.Size(337, 16);
            this.hsB.TabIndex = 2;
            this.hsB.ValueChanged += new System.EventHandler(this.hsL_ValueChanged);
            // 
            // hsH
            // 
            this.hsH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hsH.Location = new System.Drawing.Point(5, 134);
            this.hsH.Maximum = 300;
            this.hsH.Name = "hsH";
            this.hsH.Size = new System.Drawing.Size(337, 16);
            this.hsH.TabIndex = 5;
            this.hsH.ValueChanged += new System.EventHandler(this.hsL_ValueChanged);
            // 
            // hsG
            // 
            this.hsG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hsG.Location = new System.Drawing.Point(5, 55);
            this.hsG.Maximum = 300;
            this.hsG.Name = "hsG";
            this.hsG.Size = new System.Drawing.Size(337, 16);
            this.hsG.TabIndex = 7;
            this.hsG.ValueChanged += new System.EventHandler(this.hsL_ValueChanged);
            // 
            // hsR
            // 
            this.hsR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.hsR.Location = new System.Drawing.Point(5, 19);
            this.hsR.Maximum = 300;
            this.hsR.Name = "hsR";
            this.hsR.Size = new System.Drawing.Size(337, 16);
            this.hsR.TabIndex = 6;
            this.hsR.ValueChanged += new System.EventHandler(this.hsL_ValueChanged);
            // 
            // chkR
            // 
            this.chkR.AutoSize = true;
            this.chkR.Location = new System.Drawing.Point(3, 3);
            this.chkR.Name = "chkR";
            this.chkR.Size = new System.Drawing.Size(34, 17);
            this.chkR.TabIndex = 19;
            this.chkR.Text = "R";
            this.chkR.UseVisualStyleBackColor = true;
            this.chkR.CheckedChanged += new System.EventHandler(this.chkR_CheckedChanged);
            // 
            // chkG
            // 
            this.chkG.AutoSize = true;
            this.chkG.Location = new System.Drawing.Point(3, 36);
            this.chkG.Name = "chkG";
            this.chkG.Size = new System.Drawing.Size(34, 17);
            this.chkG.TabIndex = 19;
            this.chkG.Text = "G";
            this.chkG.UseVisualStyleBackColor = true;
            this.chkG.CheckedChanged += new System.EventHandler(this.chkR_CheckedChanged);
            // 
            // chkB
            // 
            this.chkB.AutoSize = true;
            this.chkB.Location = new System.Drawing.Point(3, 73);
            this.chkB.Name = "chkB";
            this.chkB.Size = new System.Drawing.Size(33, 17);
            this.chkB.TabIndex = 19;
            this.chkB.Text = "B";
            this.chkB.UseVisualStyleBackColor = true;
            this.chkB.CheckedChanged += new System.EventHandler(this.chkR_CheckedChanged);
            // 
            // chkH
            // 
            this.chkH.AutoSize = true;
            this.chkH.Location = new System.Drawing.Point(3, 115);
            this.chkH.Name = "chkH";
            this.chkH.Size = new System.Drawing.Size(34, 17);
            this.chkH.TabIndex = 19;
            this.chkH.Text = "H";
            this.chkH.UseVisualStyleBackColor = true;
            this.chkH.CheckedChanged += new System.EventHandler(this.chkR_CheckedChanged);
            // 
            // chkS
            // 
            this.chkS.AutoSize = true;
            this.chkS.Location = new System.Drawing.Point(3, 151);
            this.chkS.Name = "chkS";
            this.chkS.Size = new System.Drawing.Size(33, 17);
            this.chkS.TabIndex = 19;
            this.chkS.Text = "S";
            this.chkS.UseVisualStyleBackColor = true;
            this.chkS.CheckedChanged += new System.EventHandler(this.chkR_CheckedChanged);
            // 
            // chkL
            // 
            this.chkL.AutoSize = true;
            this.chkL.Location = new System.Drawing.Point(3, 188);
            this.chkL.Name = "chkL";
            this.chkL.Size = new System.Drawing.Size(32, 17);
            this.chkL.TabIndex = 19;
            this.chkL.Text = "L";
            this.chkL.UseVisualStyleBackColor = true;
            this.chkL.CheckedChanged += new System.EventHandler(this.chkR_CheckedChanged);
            // 
            // ucSkinColOpr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkL);
            this.Controls.Add(this.chkS);
            this.Controls.Add(this.chkH);
            this.Controls.Add(this.chkB);
            this.Controls.Add(this.chkG);
            this.Controls.Add(this.chkR);
            this.Controls.Add(this.lblL);
            this.Controls.Add(this.lblB);
            this.Controls.Add(this.lblS);
            this.Controls.Add(this.lblG);
            this.Controls.Add(this.lblH);
            this.Controls.Add(this.lblR);
            this.Controls.Add(this.hsL);
            this.Controls.Add(this.hsS);
            this.Controls.Add(this.hsB);
            this.Controls.Add(this.hsH);
            this.Controls.Add(this.hsG);
            this.Controls.Add(this.hsR);
            this.Name = "ucSkinColOpr";
            this.Size = new System.Drawing.Size(348, 234);
            this.Load += new System.EventHandler(this.ucSkinColOpr_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblL;
        private System.Windows.Forms.Label lblB;
        private System.Windows.Forms.Label lblS;
        private System.Windows.Forms.Label lblG;
        private System.Windows.Forms.Label lblH;
        private System.Windows.Forms.Label lblR;
        private System.Windows.Forms.HScrollBar hsL;
        private System.Windows.Forms.HScrollBar hsS;
        private System.Windows.Forms.HScrollBar hsB;
        private System.Windows.Forms.HScrollBar hsH;
        private System.Windows.Forms.HScrollBar hsG;
        private System.Windows.Forms.HScrollBar hsR;
        private System.Windows.Forms.CheckBox chkR;
        private System.Windows.Forms.CheckBox chkG;
        private System.Windows.Forms.CheckBox chkB;
        private System.Windows.Forms.CheckBox chkH;
        private System.Windows.Forms.CheckBox chkS;
        private System.Windows.Forms.CheckBox chkL;
    }
}
