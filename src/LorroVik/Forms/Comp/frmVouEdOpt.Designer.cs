using Gartevex.LorroVik.Engine.Fields;
namespace Gartevex.LorroVik.Forms.Comp
{
    partial class frmVouEdOpt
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmdISplitFld13 = new AqQComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmdISplitFld06 = new AqQComboBox();
            this.cmdISplitFld08 = new AqQComboBox();
            this.cmdISplitFld07 = new AqQComboBox();
            this.cmdISplitFld01 = new AqQComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdISplitFld04 = new AqQComboBox();
            this.cmdISplitFld10 = new AqQComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmdISplitFld03 = new AqQComboBox();
            this.cmdISplitFld14 = new AqQComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmdISplitFld15 = new AqQComboBox();
            this.cmdISplitFld12 = new AqQComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmdISplitFld11 = new AqQComboBox();
            this.cmdISplitFld05 = new AqQComboBox();
            this.cmdISplitFld02 = new AqQComboBox();
            this.cmdISplitFld09 = new AqQComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(644, 344);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.groupBox1);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(549, 336);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(557, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 336);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cmdISplitFld13);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cmdISplitFld06);
            this.groupBox1.Controls.Add(this.cmdISplitFld08);
            this.groupBox1.Controls.Add(this.cmdISplitFld07);
            this.groupBox1.Controls.Add(this.cmdISplitFld01);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmdISplitFld04);
            this.groupBox1.Controls.Add(this.cmdISplitFld10);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.cmdISplitFld03);
            this.groupBox1.Controls.Add(this.cmdISplitFld14);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmdISplitFld15);
            this.groupBox1.Controls.Add(this.cmdISplitFld12);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cmdISplitFld11);
            this.groupBox1.Controls.Add(this.cmdISplitFld05);
            this.groupBox1.Controls.Add(this.cmdISplitFld02);
            this.groupBox1.Controls.Add(this.cmdISplitFld09);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(8, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(533, 317);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fields During Vouchar Entry";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(16, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 15);
            this.label6.TabIndex = 42;
            this.label6.Text = "Quotation Out";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(16, 201);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 15);
            this.label3.TabIndex = 36;
            this.label3.Text = "Purchase Order Out";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(155, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 15);
            this.label12.TabIndex = 37;
            this.label12.Text = "Rate / Amount";
            // 
            // cmdISplitFld13
            // 
            this.cmdISplitFld13.aqLabelPos = LabelPos.None;
            this.cmdISplitFld13.aqStrID = "t_date_fmt";
            this.cmdISplitFld13.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld13.DataSource = null;
            this.cmdISplitFld13.Error = "";
            this.cmdISplitFld13.LableAlignID = null;
            this.cmdISplitFld13.Location = new System.Drawing.Point(263, 216);
            this.cmdISplitFld13.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld13.Name = "cmdISplitFld13";
            this.cmdISplitFld13.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld13.TabIndex = 24;
            this.cmdISplitFld13.Tag = "8:1";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(16, 143);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 15);
            this.label9.TabIndex = 34;
            this.label9.Text = "Sales";
            // 
            // cmdISplitFld06
            // 
            this.cmdISplitFld06.aqLabelPos = LabelPos.None;
            this.cmdISplitFld06.aqStrID = "t_date_fmt";
            this.cmdISplitFld06.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld06.DataSource = null;
            this.cmdISplitFld06.Error = "";
            this.cmdISplitFld06.LableAlignID = null;
            this.cmdISplitFld06.Location = new System.Drawing.Point(263, 100);
            this.cmdISplitFld06.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld06.Name = "cmdISplitFld06";
            this.cmdISplitFld06.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld06.TabIndex = 29;
            this.cmdISplitFld06.Tag = "7:1";
            // 
            // cmdISplitFld08
            // 
            this.cmdISplitFld08.aqLabelPos = LabelPos.None;
            this.cmdISplitFld08.aqStrID = "t_date_fmt";
            this.cmdISplitFld08.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld08.DataSource = null;
            this.cmdISplitFld08.Error = "";
            this.cmdISplitFld08.LableAlignID = null;
            this.cmdISplitFld08.Location = new System.Drawing.Point(263, 158);
            this.cmdISplitFld08.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld08.Name = "cmdISplitFld08";
            this.cmdISplitFld08.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld08.TabIndex = 30;
            this.cmdISplitFld08.Tag = "12:1";
            // 
            // cmdISplitFld07
            // 
            this.cmdISplitFld07.aqLabelPos = LabelPos.None;
            this.cmdISplitFld07.aqStrID = "t_date_fmt";
            this.cmdISplitFld07.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld07.DataSource = null;
            this.cmdISplitFld07.Error = "";
            this.cmdISplitFld07.LableAlignID = null;
            this.cmdISplitFld07.Location = new System.Drawing.Point(389, 129);
            this.cmdISplitFld07.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld07.Name = "cmdISplitFld07";
            this.cmdISplitFld07.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld07.TabIndex = 28;
            this.cmdISplitFld07.Tag = "6:2";
            // 
            // cmdISplitFld01
            // 
            this.cmdISplitFld01.aqLabelPos = LabelPos.None;
            this.cmdISplitFld01.aqStrID = "t_date_fmt";
            this.cmdISplitFld01.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld01.DataSource = null;
            this.cmdISplitFld01.Error = "";
            this.cmdISplitFld01.LableAlignID = null;
            this.cmdISplitFld01.Location = new System.Drawing.Point(263, 42);
            this.cmdISplitFld01.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld01.Name = "cmdISplitFld01";
            this.cmdISplitFld01.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld01.TabIndex = 18;
            this.cmdISplitFld01.Tag = "11:1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(17, 172);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 15);
            this.label2.TabIndex = 35;
            this.label2.Text = "Quotation In";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(17, 288);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 15);
            this.label1.TabIndex = 38;
            this.label1.Text = "Godown Transfer";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(17, 259);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 15);
            this.label5.TabIndex = 41;
            this.label5.Text = "Purchase";
            // 
            // cmdISplitFld04
            // 
            this.cmdISplitFld04.aqLabelPos = LabelPos.None;
            this.cmdISplitFld04.aqStrID = "t_date_fmt";
            this.cmdISplitFld04.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld04.DataSource = null;
            this.cmdISplitFld04.Error = "";
            this.cmdISplitFld04.LableAlignID = null;
            this.cmdISplitFld04.Location = new System.Drawing.Point(389, 71);
            this.cmdISplitFld04.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld04.Name = "cmdISplitFld04";
            this.cmdISplitFld04.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld04.TabIndex = 17;
            this.cmdISplitFld04.Tag = "9:2";
            // 
            // cmdISplitFld10
            // 
            this.cmdISplitFld10.aqLabelPos = LabelPos.None;
            this.cmdISplitFld10.aqStrID = "t_date_fmt";
            this.cmdISplitFld10.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld10.DataSource = null;
            this.cmdISplitFld10.Error = "";
            this.cmdISplitFld10.LableAlignID = null;
            this.cmdISplitFld10.Location = new System.Drawing.Point(263, 187);
            this.cmdISplitFld10.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld10.Name = "cmdISplitFld10";
            this.cmdISplitFld10.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld10.TabIndex = 26;
            this.cmdISplitFld10.Tag = "10:1";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(260, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(139, 15);
            this.label11.TabIndex = 39;
            this.label11.Text = "Sale / Purchase Account";
            // 
            // cmdISplitFld03
            // 
            this.cmdISplitFld03.aqLabelPos = LabelPos.None;
            this.cmdISplitFld03.aqStrID = "t_date_fmt";
            this.cmdISplitFld03.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld03.DataSource = null;
            this.cmdISplitFld03.Error = "";
            this.cmdISplitFld03.LableAlignID = null;
            this.cmdISplitFld03.Location = new System.Drawing.Point(263, 71);
            this.cmdISplitFld03.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld03.Name = "cmdISplitFld03";
            this.cmdISplitFld03.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld03.TabIndex = 20;
            this.cmdISplitFld03.Tag = "9:1";
            // 
            // cmdISplitFld14
            // 
            this.cmdISplitFld14.aqLabelPos = LabelPos.None;
            this.cmdISplitFld14.aqStrID = "t_date_fmt";
            this.cmdISplitFld14.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld14.DataSource = null;
            this.cmdISplitFld14.Error = "";
            this.cmdISplitFld14.LableAlignID = null;
            this.cmdISplitFld14.Location = new System.Drawing.Point(389, 245);
            this.cmdISplitFld14.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld14.Name = "cmdISplitFld14";
            this.cmdISplitFld14.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld14.TabIndex = 21;
            this.cmdISplitFld14.Tag = "4:2";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(16, 114);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 15);
            this.label8.TabIndex = 40;
            this.label8.Text = "Challan Out";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(16, 85);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 15);
            this.label7.TabIndex = 31;
            this.label7.Text = "Purchase Order In";
            // 
            // cmdISplitFld15
            // 
            this.cmdISplitFld15.aqLabelPos = LabelPos.None;
            this.cmdISplitFld15.aqStrID = "t_date_fmt";
            this.cmdISplitFld15.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld15.DataSource = null;
            this.cmdISplitFld15.Error = "";
            this.cmdISplitFld15.LableAlignID = null;
            this.cmdISplitFld15.Location = new System.Drawing.Point(137, 274);
            this.cmdISplitFld15.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld15.Name = "cmdISplitFld15";
            this.cmdISplitFld15.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld15.TabIndex = 23;
            this.cmdISplitFld15.Tag = "13:0";
            // 
            // cmdISplitFld12
            // 
            this.cmdISplitFld12.aqLabelPos = LabelPos.None;
            this.cmdISplitFld12.aqStrID = "t_date_fmt";
            this.cmdISplitFld12.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld12.DataSource = null;
            this.cmdISplitFld12.Error = "";
            this.cmdISplitFld12.LableAlignID = null;
            this.cmdISplitFld12.Location = new System.Drawing.Point(137, 216);
            this.cmdISplitFld12.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld12.Name = "cmdISplitFld12";
            this.cmdISplitFld12.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld12.TabIndex = 22;
            this.cmdISplitFld12.Tag = "8:0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(423, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 15);
            this.label10.TabIndex = 32;
            this.label10.Text = "Godown";
            // 
            // cmdISplitFld11
            // 
            this.cmdISplitFld11.aqLabelPos = LabelPos.None;
            this.cmdISplitFld11.aqStrID = "t_date_fmt";
            this.cmdISplitFld11.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld11.DataSource = null;
            this.cmdISplitFld11.Error = "";
            this.cmdISplitFld11.LableAlignID = null;
            this.cmdISplitFld11.Location = new System.Drawing.Point(389, 187);
            this.cmdISplitFld11.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld11.Name = "cmdISplitFld11";
            this.cmdISplitFld11.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld11.TabIndex = 16;
            this.cmdISplitFld11.Tag = "10:2";
            // 
            // cmdISplitFld05
            // 
            this.cmdISplitFld05.aqLabelPos = LabelPos.None;
            this.cmdISplitFld05.aqStrID = "t_date_fmt";
            this.cmdISplitFld05.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld05.DataSource = null;
            this.cmdISplitFld05.Error = "";
            this.cmdISplitFld05.LableAlignID = null;
            this.cmdISplitFld05.Location = new System.Drawing.Point(137, 100);
            this.cmdISplitFld05.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld05.Name = "cmdISplitFld05";
            this.cmdISplitFld05.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld05.TabIndex = 19;
            this.cmdISplitFld05.Tag = "7:0";
            // 
            // cmdISplitFld02
            // 
            this.cmdISplitFld02.aqLabelPos = LabelPos.None;
            this.cmdISplitFld02.aqStrID = "t_date_fmt";
            this.cmdISplitFld02.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld02.DataSource = null;
            this.cmdISplitFld02.Error = "";
            this.cmdISplitFld02.LableAlignID = null;
            this.cmdISplitFld02.Location = new System.Drawing.Point(389, 42);
            this.cmdISplitFld02.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld02.Name = "cmdISplitFld02";
            this.cmdISplitFld02.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld02.TabIndex = 25;
            this.cmdISplitFld02.Tag = "11:2";
            // 
            // cmdISplitFld09
            // 
            this.cmdISplitFld09.aqLabelPos = LabelPos.None;
            this.cmdISplitFld09.aqStrID = "t_date_fmt";
            this.cmdISplitFld09.BackColor = System.Drawing.Color.DarkGray;
            this.cmdISplitFld09.DataSource = null;
            this.cmdISplitFld09.Error = "";
            this.cmdISplitFld09.LableAlignID = null;
            this.cmdISplitFld09.Location = new System.Drawing.Point(389, 158);
            this.cmdISplitFld09.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld09.Name = "cmdISplitFld09";
            this.cmdISplitFld09.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld09.TabIndex = 27;
            this.cmdISplitFld09.Tag = "12:2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(17, 230);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 15);
            this.label4.TabIndex = 33;
            this.label4.Text = "Challan In";
            // 
            // frmVouEdOpt
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(644, 383);
            this.ControlBox = false;
            this.Name = "frmVouEdOpt";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label12;
        private AqQComboBox cmdISplitFld13;
        private System.Windows.Forms.Label label9;
        private AqQComboBox cmdISplitFld06;
        private AqQComboBox cmdISplitFld08;
        private AqQComboBox cmdISplitFld07;
        private AqQComboBox cmdISplitFld01;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private AqQComboBox cmdISplitFld04;
        private AqQComboBox cmdISplitFld10;
        private System.Windows.Forms.Label label11;
        private AqQComboBox cmdISplitFld03;
        private AqQComboBox cmdISplitFld14;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private AqQComboBox cmdISplitFld15;
        private AqQComboBox cmdISplitFld12;
        private System.Windows.Forms.Label label10;
        private AqQComboBox cmdISplitFld11;
        private AqQComboBox cmdISplitFld05;
        private AqQComboBox cmdISplitFld02;
        private AqQComboBox cmdISplitFld09;
        private System.Windows.Forms.Label label4;
    }
}
