namespace Gartevex.Internal
{
    partial class ucSkinConstCol
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.lblR = new System.Windows.Forms.Label();
            this.lblG = new System.Windows.Forms.Label();
            this.lblB = new System.Windows.Forms.Label();
            this.numR = new System.Windows.Forms.NumericUpDown();
            this.numG = new System.Windows.Forms.NumericUpDown();
            this.numB = new System.Windows.Forms.NumericUpDown();
            this.panSample = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numB)).BeginInit();
            this.SuspendLayout();
            // 
            // lblR
            // 
            this.lblR.Location = new System.Drawing.Point(3, 6);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(40, 20);
            this.lblR.Text = "Red";
            // 
            // lblG
            // 
            this.lblG.Location = new System.Drawing.Point(3, 32);
            this.lblG.Name = "lblG";
            this.lblG.Size = new System.Drawing.Size(40, 20);
            this.lblG.Text = "Green";
            // 
            // lblB
            // 
            this.lblB.Location = new System.Drawing.Point(3, 58);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(40, 20);
            this.lblB.Text = "Blue";
            // 
            // numR
            // 
            this.numR.Location = new System.Drawing.Point(49, 4);
            this.numR.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numR.Name = "numR";
            this.numR.Size = new System.Drawing.Size(60, 20);
            this.numR.TabIndex = 0;
            this.numR.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // numG
            // 
            this.numG.Location = new System.Drawing.Point(49, 30);
            this.numG.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numG.Name = "numG";
            this.numG.Size = new System.Drawing.Size(60, 20);
            this.numG.TabIndex = 1;
            this.numG.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // numB
            // 
            this.numB.Location = new System.Drawing.Point(49, 56);
            this.numB.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numB.Name = "numB";
            this.numB.Size = new System.Drawing.Size(60, 20);
            this.numB.TabIndex = 2;
            this.numB.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            // 
            // panSample
            // 
            this.panSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panSample.Location = new System.Drawing.Point(121, 4);
            this.panSample.Name = "panSample";
            this.panSample.Size = new System.Drawing.Size(72, 72);
            // 
            // ucSkinConstCol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblR);
            this.Controls.Add(this.lblG);
            this.Controls.Add(this.lblB);
            this.Controls.Add(this.numR);
            this.Controls.Add(this.numG);
            this.Controls.Add(this.numB);
            this.Controls.Add(this.panSample);
            this.Name = "ucSkinConstCol";
            this.Size = new System.Drawing.Size(200, 82);
            this.Load += new System.EventHandler(this.ucSkinConstCol_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblR;
        private System.Windows.Forms.Label lblG;
        private System.Windows.Forms.Label lblB;
        private System.Windows.Forms.NumericUpDown numR;
        private System.Windows.Forms.NumericUpDown numG;
        private System.Windows.Forms.NumericUpDown numB;
        private System.Windows.Forms.Panel panSample;
    }
}
