using Gartevex.LorroVik.Engine.Controls;
namespace Gartevex.LorroVik.Forms.SpTax {
    partial class ucTaxCalcHist {
        private global::System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.lblDate = new System.Windows.Forms.Label();
            this.lblTaCalc = new System.Windows.Forms.Label();
            this.panOddEven = new System.Windows.Forms.Panel();
            this.cmdDel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.acLabel2 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.lnkItemCount = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(130, 28);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(35, 13);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "label1";
            // 
            // lblTaCalc
            // 
            this.lblTaCalc.AutoSize = true;
            this.lblTaCalc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaCalc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblTaCalc.Location = new System.Drawing.Point(21, 6);
            this.lblTaCalc.Name = "lblTaCalc";
            this.lblTaCalc.Size = new System.Drawing.Size(47, 15);
            this.lblTaCalc.TabIndex = 1;
            this.lblTaCalc.Text = "label1";
            // 
            // panOddEven
            // 
            this.panOddEven.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panOddEven.Location = new System.Drawing.Point(0, 0);
            this.panOddEven.Name = "panOddEven";
            this.panOddEven.Size = new System.Drawing.Size(14, 78);
            this.panOddEven.TabIndex = 3;
            // 
            // cmdDel
            // 
            this.cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDel.aqStrID = null;
            this.cmdDel.BackColor = System.Drawing.Color.Transparent;
            this.cmdDel.FlatAppearance.BorderSize = 0;
            this.cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDel.Location = new System.Drawing.Point(220, 52);
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.Size = new System.Drawing.Size(109, 23);
            this.cmdDel.TabIndex = 4;
            this.cmdDel.Text = "acButton1";
            this.cmdDel.UseVisualStyleBackColor = true;
            this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
            // 
            // acLabel2
            // 
            this.acLabel2.aqStrID = "@Number of Items";
            this.acLabel2.AutoSize = true;
            this.acLabel2.Location = new System.Drawing.Point(24, 47);
            this.acLabel2.Name = "acLabel2";
            this.acLabel2.Size = new System.Drawing.Size(84, 13);
            this.acLabel2.TabIndex = 0;
            this.acLabel2.Text = "Number of Items";
            // 
            // acLabel1
            // 
            this.acLabel1.aqStrID = "@Applied On";
            this.acLabel1.AutoSize = true;
            this.acLabel1.Location = new System.Drawing.Point(24, 28);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(59, 13);
            this.acLabel1.TabIndex = 0;
            this.acLabel1.Text = "Applied On";
            // 
            // lnkItemCount
            // 
            this.lnkItemCount.AutoSize = true;
            this.lnkItemCount.Location = new System.Drawing.Point(130, 47);
            this.lnkItemCount.Name = "lnkItemCount";
            this.lnkItemCount.Size = new System.Drawing.Size(55, 13);
            this.lnkItemCount.TabIndex = 5;
            this.lnkItemCount.TabStop = true;
            this.lnkItemCount.Text = "linkLabel1";
            this.lnkItemCount.Click += new System.EventHandler(this.lnkItemCount_Click);
            // 
            // ucTaxCalcHist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lnkItemCount);
            this.Controls.Add(this.cmdDel);
            this.Controls.Add(this.panOddEven);
            this.Controls.Add(this.lblTaCalc);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.acLabel2);
            this.Controls.Add(this.acLabel1);
            this.Name = "ucTaxCalcHist";
            this.Size = new System.Drawing.Size(333, 77);
            this.Load += new System.EventHandler(this.ucTaxCalcHist_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private acLabel acLabel1;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblTaCalc;
        private acLabel acLabel2;
        private System.Windows.Forms.Panel panOddEven;
        private acButton cmdDel;
        private System.Windows.Forms.LinkLabel lnkItemCount;
    }
}
