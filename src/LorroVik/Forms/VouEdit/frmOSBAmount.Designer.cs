namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmOSBAmount
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldAmt;
        private System.Windows.Forms.Label lblOS;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSplitName;
        private System.Windows.Forms.Label lblSplit;
        private System.Windows.Forms.Label lblAdj;
        private System.Windows.Forms.Label lblBal;
        private Engine.Panels.pVertStack pVertStack1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblUnAdjAmt;
        private System.Windows.Forms.Label lblVouName;
        private System.Windows.Forms.Label amtVou;
        private System.Windows.Forms.Label amtUnAdjAmt;
        private Engine.Controls.acButton cmdAmt1;
        private Engine.Controls.acButton cmdAmt2;
        private Engine.Controls.acGroupBox acGroupBox1;
        private Engine.Controls.acButton cmdAdjust;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fldAmt = new Engine.Fields.AqUAmt();
            this.lblSplitName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblOS = new System.Windows.Forms.Label();
            this.lblBal = new System.Windows.Forms.Label();
            this.lblAdj = new System.Windows.Forms.Label();
            this.lblSplit = new System.Windows.Forms.Label();
            this.pVertStack1 = new Gartevex.LorroVik.Engine.Panels.pVertStack();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUnAdjAmt = new System.Windows.Forms.Label();
            this.lblVouName = new System.Windows.Forms.Label();
            this.amtUnAdjAmt = new System.Windows.Forms.Label();
            this.amtVou = new System.Windows.Forms.Label();
            this.cmdAmt1 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdAmt2 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.acGroupBox1 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.cmdAdjust = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.pVertStack1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.acGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(600, 326);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.pVertStack1);
            this.panCtrls.Controls.Add(this.lblSplit);
            this.panCtrls.Controls.Add(this.lblAdj);
            this.panCtrls.Controls.Add(this.lblBal);
            this.panCtrls.Controls.Add(this.label2);
            this.panCtrls.Controls.Add(this.label1);
            this.panCtrls.Controls.Add(this.lblSplitName);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(505, 318);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(513, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 318);
            // 
            // fldAmt
            // 
            this.fldAmt.aqStrID = "t_amt_adj";
            this.fldAmt.BackColor = System.Drawing.Color.Transparent;
            this.fldAmt.Error = "";
            this.fldAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAmt.LableAlignID = null;
            this.fldAmt.Location = new System.Drawing.Point(7, 28);
            this.fldAmt.Margin = new System.Windows.Forms.Padding(1);
            this.fldAmt.Name = "fldAmt";
            this.fldAmt.Size = new System.Drawing.Size(257, 31);
            this.fldAmt.TabIndex = 0;
            // 
            // lblSplitName
            // 
            this.lblSplitName.AutoSize = true;
            this.lblSplitName.BackColor = System.Drawing.Color.Transparent;
            this.lblSplitName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSplitName.Location = new System.Drawing.Point(20, 437);
            this.lblSplitName.Name = "lblSplitName";
            this.lblSplitName.Size = new System.Drawing.Size(51, 16);
            this.lblSplitName.TabIndex = 1;
            this.lblSplitName.Text = "label1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 457);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Already Adusted";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 482);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Balance Amount";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(174, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(211, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "Outstanding Amount for Referance";
            // 
            // lblOS
            // 
            this.lblOS.BackColor = System.Drawing.Color.Transparent;
            this.lblOS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOS.Location = new System.Drawing.Point(8, 42);
            this.lblOS.Name = "lblOS";
            this.lblOS.Size = new System.Drawing.Size(141, 16);
            this.lblOS.TabIndex = 1;
            this.lblOS.Text = "amt";
            this.lblOS.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblBal
            // 
            this.lblBal.BackColor = System.Drawing.Color.Transparent;
            this.lblBal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBal.Location = new System.Drawing.Point(271, 482);
            this.lblBal.Name = "lblBal";
            this.lblBal.Size = new System.Drawing.Size(141, 16);
            this.lblBal.TabIndex = 1;
            this.lblBal.Text = "amt";
            this.lblBal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAdj
            // 
            this.lblAdj.BackColor = System.Drawing.Color.Transparent;
            this.lblAdj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdj.Location = new System.Drawing.Point(271, 457);
            this.lblAdj.Name = "lblAdj";
            this.lblAdj.Size = new System.Drawing.Size(141, 16);
            this.lblAdj.TabIndex = 1;
            this.lblAdj.Text = "amt";
            this.lblAdj.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSplit
            // 
            this.lblSplit.BackColor = System.Drawing.Color.Transparent;
            this.lblSplit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSplit.Location = new System.Drawing.Point(271, 437);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(141, 16);
            this.lblSplit.TabIndex = 1;
            this.lblSplit.Text = "amt";
            this.lblSplit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pVertStack1
            // 
            this.pVertStack1.AutoScroll = true;
            this.pVertStack1.BackColor = System.Drawing.Color.Transparent;
            this.pVertStack1.Controls.Add(this.panel1);
            this.pVertStack1.Controls.Add(this.cmdAmt1);
            this.pVertStack1.Controls.Add(this.cmdAmt2);
            this.pVertStack1.Controls.Add(this.acGroupBox1);
            this.pVertStack1.Location = new System.Drawing.Point(5, 5);
            this.pVertStack1.Name = "pVertStack1";
            this.pVertStack1.Size = new System.Drawing.Size(500, 307);
            this.pVertStack1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblUnAdjAmt);
            this.panel1.Controls.Add(this.lblVouName);
            this.panel1.Controls.Add(this.amtUnAdjAmt);
            this.panel1.Controls.Add(this.amtVou);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblOS);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(494, 67);
            this.panel1.TabIndex = 0;
            // 
            // lblUnAdjAmt
            // 
            this.lblUnAdjAmt.AutoSize = true;
            this.lblUnAdjAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblUnAdjAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnAdjAmt.Location = new System.Drawing.Point(174, 24);
            this.lblUnAdjAmt.Name = "lblUnAdjAmt";
            this.lblUnAdjAmt.Size = new System.Drawing.Size(125, 16);
            this.lblUnAdjAmt.TabIndex = 4;
            this.lblUnAdjAmt.Text = "Unadjusted Amount";
            // 
            // lblVouName
            // 
            this.lblVouName.AutoSize = true;
            this.lblVouName.BackColor = System.Drawing.Color.Transparent;
            this.lblVouName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVouName.Location = new System.Drawing.Point(174, 6);
            this.lblVouName.Name = "lblVouName";
            this.lblVouName.Size = new System.Drawing.Size(45, 16);
            this.lblVouName.TabIndex = 3;
            this.lblVouName.Text = "label1";
            // 
            // amtUnAdjAmt
            // 
            this.amtUnAdjAmt.BackColor = System.Drawing.Color.Transparent;
            this.amtUnAdjAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.amtUnAdjAmt.Location = new System.Drawing.Point(8, 24);
            this.amtUnAdjAmt.Name = "amtUnAdjAmt";
            this.amtUnAdjAmt.Size = new System.Drawing.Size(141, 16);
            this.amtUnAdjAmt.TabIndex = 2;
            this.amtUnAdjAmt.Text = "amt";
            this.amtUnAdjAmt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // amtVou
            // 
            this.amtVou.BackColor = System.Drawing.Color.Transparent;
            this.amtVou.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.amtVou.Location = new System.Drawing.Point(8, 6);
            this.amtVou.Name = "amtVou";
            this.amtVou.Size = new System.Drawing.Size(141, 16);
            this.amtVou.TabIndex = 2;
            this.amtVou.Text = "amt";
            this.amtVou.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmdAmt1
            // 
            this.cmdAmt1.aqStrID = null;
            this.cmdAmt1.BackColor = System.Drawing.Color.Transparent;
            this.cmdAmt1.FlatAppearance.BorderSize = 0;
            this.cmdAmt1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAmt1.Location = new System.Drawing.Point(3, 76);
            this.cmdAmt1.Name = "cmdAmt1";
            this.cmdAmt1.Size = new System.Drawing.Size(494, 75);
            this.cmdAmt1.TabIndex = 0;
            this.cmdAmt1.Text = "<NULL>";
            this.cmdAmt1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAmt1.UseVisualStyleBackColor = true;
            this.cmdAmt1.Click += new System.EventHandler(this.AmtButton_Clicked);
            // 
            // cmdAmt2
            // 
            this.cmdAmt2.aqStrID = null;
            this.cmdAmt2.BackColor = System.Drawing.Color.Transparent;
            this.cmdAmt2.FlatAppearance.BorderSize = 0;
            this.cmdAmt2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAmt2.Location = new System.Drawing.Point(3, 157);
            this.cmdAmt2.Name = "cmdAmt2";
            this.cmdAmt2.Size = new System.Drawing.Size(494, 75);
            this.cmdAmt2.TabIndex = 1;
            this.cmdAmt2.Text = "<NULL>";
            this.cmdAmt2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAmt2.UseVisualStyleBackColor = true;
            this.cmdAmt2.Click += new System.EventHandler(this.AmtButton_Clicked);
            // 
            // acGroupBox1
            // 
            this.acGroupBox1.aqStrID = "b_adj_diff";
            this.acGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox1.Controls.Add(this.fldAmt);
            this.acGroupBox1.Controls.Add(this.cmdAdjust);
            this.acGroupBox1.Location = new System.Drawing.Point(3, 238);
            this.acGroupBox1.Name = "acGroupBox1";
            this.acGroupBox1.Size = new System.Drawing.Size(494, 63);
            this.acGroupBox1.TabIndex = 3;
            this.acGroupBox1.Text = "Adjust Different Amount";
            // 
            // cmdAdjust
            // 
            this.cmdAdjust.aqStrID = "t_adjust";
            this.cmdAdjust.BackColor = System.Drawing.Color.Transparent;
            this.cmdAdjust.FlatAppearance.BorderSize = 0;
            this.cmdAdjust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdjust.Location = new System.Drawing.Point(268, 30);
            this.cmdAdjust.Name = "cmdAdjust";
            this.cmdAdjust.Size = new System.Drawing.Size(95, 25);
            this.cmdAdjust.TabIndex = 1;
            this.cmdAdjust.Text = "Adjust";
            this.cmdAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAdjust.UseVisualStyleBackColor = true;
            this.cmdAdjust.Click += new System.EventHandler(this.cmdAdjust_Click);
            // 
            // frmOSBAmount
            // 
            this.aqButtons = "b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(600, 365);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmOSBAmount";
            this.Load += new System.EventHandler(this.frmOSBAmount_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.pVertStack1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.acGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
