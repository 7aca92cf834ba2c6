namespace Gartevex.LorroVik.Forms.ObjInfo
{
    partial class ucTaxDetails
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
            this.panRate2 = new System.Windows.Forms.Panel();
            this.lblGstDate2 = new System.Windows.Forms.Label();
            this.lblGstRate2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panRate1 = new System.Windows.Forms.Panel();
            this.lblGstDate1 = new System.Windows.Forms.Label();
            this.lblGstRate1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panRate0 = new System.Windows.Forms.Panel();
            this.lblGstDate0 = new System.Windows.Forms.Label();
            this.lblGstRate0 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panRate2.SuspendLayout();
            this.panRate1.SuspendLayout();
            this.panRate0.SuspendLayout();
            this.SuspendLayout();
            // 
            // panRate2
            // 
            this.panRate2.Controls.Add(this.lblGstDate2);
            this.panRate2.Controls.Add(this.lblGstRate2);
            this.panRate2.Controls.Add(this.label9);
            this.panRate2.Controls.Add(this.label10);
            this.panRate2.Location = new System.Drawing.Point(1, 48);
            this.panRate2.Name = "panRate2";
            this.panRate2.Size = new System.Drawing.Size(273, 23);
            this.panRate2.TabIndex = 128;
            this.panRate2.Visible = false;
            // 
            // lblGstDate2
            // 
            this.lblGstDate2.AutoSize = true;
            this.lblGstDate2.Location = new System.Drawing.Point(45, 3);
            this.lblGstDate2.Name = "lblGstDate2";
            this.lblGstDate2.Size = new System.Drawing.Size(30, 13);
            this.lblGstDate2.TabIndex = 0;
            this.lblGstDate2.Text = "From";
            // 
            // lblGstRate2
            // 
            this.lblGstRate2.AutoSize = true;
            this.lblGstRate2.Location = new System.Drawing.Point(127, 3);
            this.lblGstRate2.Name = "lblGstRate2";
            this.lblGstRate2.Size = new System.Drawing.Size(10, 13);
            this.lblGstRate2.TabIndex = 0;
            this.lblGstRate2.Text = ":";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(111, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(10, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = ":";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "From";
            // 
            // panRate1
            // 
            this.panRate1.Controls.Add(this.lblGstDate1);
            this.panRate1.Controls.Add(this.lblGstRate1);
            this.panRate1.Controls.Add(this.label5);
            this.panRate1.Controls.Add(this.label6);
            this.panRate1.Location = new System.Drawing.Point(1, 24);
            this.panRate1.Name = "panRate1";
            this.panRate1.Size = new System.Drawing.Size(273, 23);
            this.panRate1.TabIndex = 127;
            this.panRate1.Visible = false;
            // 
            // lblGstDate1
            // 
            this.lblGstDate1.AutoSize = true;
            this.lblGstDate1.Location = new System.Drawing.Point(45, 3);
            this.lblGstDate1.Name = "lblGstDate1";
            this.lblGstDate1.Size = new System.Drawing.Size(30, 13);
            this.lblGstDate1.TabIndex = 0;
            this.lblGstDate1.Text = "From";
            // 
            // lblGstRate1
            // 
            this.lblGstRate1.AutoSize = true;
            this.lblGstRate1.Location = new System.Drawing.Point(127, 3);
            this.lblGstRate1.Name = "lblGstRate1";
            this.lblGstRate1.Size = new System.Drawing.Size(10, 13);
            this.lblGstRate1.TabIndex = 0;
            this.lblGstRate1.Text = ":";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(111, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = ":";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "From";
            // 
            // panRate0
            // 
            this.panRate0.Controls.Add(this.lblGstDate0);
            this.panRate0.Controls.Add(this.lblGstRate0);
            this.panRate0.Controls.Add(this.label2);
            this.panRate0.Controls.Add(this.label1);
            this.panRate0.Location = new System.Drawing.Point(0, 0);
            this.panRate0.Name = "panRate0";
            this.panRate0.Size = new System.Drawing.Size(273, 23);
            this.panRate0.TabIndex = 126;
            this.panRate0.Visible = false;
            // 
            // lblGstDate0
            // 
            this.lblGstDate0.AutoSize = true;
            this.lblGstDate0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGstDate0.Location = new System.Drawing.Point(45, 3);
            this.lblGstDate0.Name = "lblGstDate0";
            this.lblGstDate0.Size = new System.Drawing.Size(40, 15);
            this.lblGstDate0.TabIndex = 0;
            this.lblGstDate0.Text = "From";
            // 
            // lblGstRate0
            // 
            this.lblGstRate0.AutoSize = true;
            this.lblGstRate0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGstRate0.Location = new System.Drawing.Point(127, 3);
            this.lblGstRate0.Name = "lblGstRate0";
            this.lblGstRate0.Size = new System.Drawing.Size(11, 15);
            this.lblGstRate0.TabIndex = 0;
            this.lblGstRate0.Text = ":";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(111, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = ":";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "From";
            // 
            // ucTaxDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panRate2);
            this.Controls.Add(this.panRate1);
            this.Controls.Add(this.panRate0);
            this.Name = "ucTaxDetails";
            this.Size = new System.Drawing.Size(277, 77);
            this.panRate2.ResumeLayout(false);
            this.panRate2.PerformLayout();
            this.panRate1.ResumeLayout(false);
            this.panRate1.PerformLayout();
            this.panRate0.ResumeLayout(false);
            this.panRate0.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panRate2;
        private System.Windows.Forms.Label lblGstDate2;
        private System.Windows.Forms.Label lblGstRate2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panRate1;
        private System.Windows.Forms.Label lblGstDate1;
        private System.Windows.Forms.Label lblGstRate1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panRate0;
        private System.Windows.Forms.Label lblGstDate0;
        private System.Windows.Forms.Label lblGstRate0;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
