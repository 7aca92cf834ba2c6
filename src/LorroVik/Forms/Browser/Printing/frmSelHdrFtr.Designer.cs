namespace Gartevex.LorroVik.Forms.Browser.Printing
{
    partial class frmSelHdrFtr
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
            this.chkFtrEven = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.cmdFtrEven = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdFtr = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label2 = new System.Windows.Forms.Label();
            this.chkHdrFirst = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.cmdHdrFirst = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.chkHdrEven = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.cmdHdrEven = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdHdr = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cGroupBox1 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.cGroupBox2 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.cGroupBox3 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Logo5 = new System.Windows.Forms.PictureBox();
            this.cmdDelLogo5 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.Logo4 = new System.Windows.Forms.PictureBox();
            this.cmdDelLogo4 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.Logo3 = new System.Windows.Forms.PictureBox();
            this.cmdDelLogo3 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.Logo2 = new System.Windows.Forms.PictureBox();
            this.cmdSetLogo5 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDelLogo2 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdSetLogo4 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.Logo1 = new System.Windows.Forms.PictureBox();
            this.cmdSetLogo3 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDelLogo1 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdSetLogo2 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.Logo0 = new System.Windows.Forms.PictureBox();
            this.cmdSetLogo1 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDelLogo0 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdSetLogo0 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.cGroupBox1.SuspendLayout();
            this.cGroupBox2.SuspendLayout();
            this.cGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Logo5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo0)).BeginInit();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(612, 490);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.cGroupBox2);
            this.panCtrls.Controls.Add(this.cGroupBox3);
            this.panCtrls.Controls.Add(this.cGroupBox1);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(517, 482);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(525, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 482);
            // 
            // chkFtrEven
            // 
            this.chkFtrEven.aqStrID = "b_diff_oe_ftr";
            this.chkFtrEven.AutoSize = true;
            this.chkFtrEven.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkFtrEven.Location = new System.Drawing.Point(14, 59);
            this.chkFtrEven.Name = "chkFtrEven";
            this.chkFtrEven.Size = new System.Drawing.Size(229, 17);
            this.chkFtrEven.TabIndex = 1;
            this.chkFtrEven.Text = "Use different footer for odd and even pages";
            this.chkFtrEven.UseVisualStyleBackColor = true;
            this.chkFtrEven.CheckedChanged += new System.EventHandler(this.CheckboxChanged);
            // 
            // cmdFtrEven
            // 
            this.cmdFtrEven.aqStrID = "b_cus_even_ftr";
            this.cmdFtrEven.BackColor = System.Drawing.Color.Lavender;
            this.cmdFtrEven.FlatAppearance.BorderSize = 0;
            this.cmdFtrEven.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFtrEven.Location = new System.Drawing.Point(283, 56);
            this.cmdFtrEven.Name = "cmdFtrEven";
            this.cmdFtrEven.Size = new System.Drawing.Size(176, 23);
            this.cmdFtrEven.TabIndex = 1;
            this.cmdFtrEven.Text = "Customize Even Page Footer";
            this.cmdFtrEven.UseVisualStyleBackColor = false;
            this.cmdFtrEven.Click += new System.EventHandler(this.cmdFtrEven_Click);
            // 
            // cmdFtr
            // 
            this.cmdFtr.aqStrID = "b_cus_ftr";
            this.cmdFtr.BackColor = System.Drawing.Color.Lavender;
            this.cmdFtr.FlatAppearance.BorderSize = 0;
            this.cmdFtr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFtr.Location = new System.Drawing.Point(283, 27);
            this.cmdFtr.Name = "cmdFtr";
            this.cmdFtr.Size = new System.Drawing.Size(176, 23);
            this.cmdFtr.TabIndex = 1;
            this.cmdFtr.Text = "Customize Footer";
            this.cmdFtr.UseVisualStyleBackColor = false;
            this.cmdFtr.Click += new System.EventHandler(this.cmdFtr_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(220, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Footers are printed at the bottom of the page.";
            // 
            // chkHdrFirst
            // 
            this.chkHdrFirst.aqStrID = "b_diff_first_hdr";
            this.chkHdrFirst.AutoSize = true;
            this.chkHdrFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkHdrFirst.Location = new System.Drawing.Point(10, 90);
            this.chkHdrFirst.Name = "chkHdrFirst";
            this.chkHdrFirst.Size = new System.Drawing.Size(198, 17);
            this.chkHdrFirst.TabIndex = 1;
            this.chkHdrFirst.Text = "Use different header for the first page";
            this.chkHdrFirst.UseVisualStyleBackColor = true;
            this.chkHdrFirst.CheckedChanged += new System.EventHandler(this.CheckboxChanged);
            // 
            // cmdHdrFirst
            // 
            this.cmdHdrFirst.aqStrID = "b_cus_first_hdr";
            this.cmdHdrFirst.BackColor = System.Drawing.Color.Lavender;
            this.cmdHdrFirst.FlatAppearance.BorderSize = 0;
            this.cmdHdrFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHdrFirst.Location = new System.Drawing.Point(283, 87);
            this.cmdHdrFirst.Name = "cmdHdrFirst";
            this.cmdHdrFirst.Size = new System.Drawing.Size(176, 23);
            this.cmdHdrFirst.TabIndex = 1;
            this.cmdHdrFirst.Text = "Customize First Page Header";
            this.cmdHdrFirst.UseVisualStyleBackColor = false;
            this.cmdHdrFirst.Click += new System.EventHandler(this.cmdHdrFirst_Click);
            // 
            // chkHdrEven
            // 
            this.chkHdrEven.aqStrID = "b_diff_oe_hdr";
            this.chkHdrEven.AutoSize = true;
            this.chkHdrEven.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkHdrEven.Location = new System.Drawing.Point(10, 61);
            this.chkHdrEven.Name = "chkHdrEven";
            this.chkHdrEven.Size = new System.Drawing.Size(235, 17);
            this.chkHdrEven.TabIndex = 1;
            this.chkHdrEven.Text = "Use different header for odd and even pages";
            this.chkHdrEven.UseVisualStyleBackColor = true;
            this.chkHdrEven.CheckedChanged += new System.EventHandler(this.CheckboxChanged);
            // 
            // cmdHdrEven
            // 
            this.cmdHdrEven.aqStrID = "b_cus_even_hdr";
            this.cmdHdrEven.BackColor = System.Drawing.Color.Lavender;
            this.cmdHdrEven.FlatAppearance.BorderSize = 0;
            this.cmdHdrEven.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHdrEven.Location = new System.Drawing.Point(283, 58);
            this.cmdHdrEven.Name = "cmdHdrEven";
            this.cmdHdrEven.Size = new System.Drawing.Size(176, 23);
            this.cmdHdrEven.TabIndex = 1;
            this.cmdHdrEven.Text = "Customize Even Page Header";
            this.cmdHdrEven.UseVisualStyleBackColor = false;
            this.cmdHdrEven.Click += new System.EventHandler(this.cmdHdrEven_Click);
            // 
            // cmdHdr
            // 
            this.cmdHdr.aqStrID = "b_cus_hdr";
            this.cmdHdr.BackColor = System.Drawing.Color.Lavender;
            this.cmdHdr.FlatAppearance.BorderSize = 0;
            this.cmdHdr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHdr.Location = new System.Drawing.Point(283, 29);
            this.cmdHdr.Name = "cmdHdr";
            this.cmdHdr.Size = new System.Drawing.Size(176, 23);
            this.cmdHdr.TabIndex = 1;
            this.cmdHdr.Text = "Customize Header";
            this.cmdHdr.UseVisualStyleBackColor = false;
            this.cmdHdr.Click += new System.EventHandler(this.cmdHdr_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(208, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Headers are printed at the top of the page.";
            // 
            // cGroupBox1
            // 
            this.cGroupBox1.aqStrID = "t_footer";
            this.cGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.cGroupBox1.Controls.Add(this.chkFtrEven);
            this.cGroupBox1.Controls.Add(this.label2);
            this.cGroupBox1.Controls.Add(this.cmdFtrEven);
            this.cGroupBox1.Controls.Add(this.cmdFtr);
            this.cGroupBox1.Location = new System.Drawing.Point(7, 139);
            this.cGroupBox1.Name = "cGroupBox1";
            this.cGroupBox1.Size = new System.Drawing.Size(471, 90);
            this.cGroupBox1.TabIndex = 3;
            this.cGroupBox1.Text = "Footer";
            // 
            // cGroupBox2
            // 
            this.cGroupBox2.aqStrID = "t_header";
            this.cGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.cGroupBox2.Controls.Add(this.chkHdrFirst);
            this.cGroupBox2.Controls.Add(this.label1);
            this.cGroupBox2.Controls.Add(this.cmdHdrFirst);
            this.cGroupBox2.Controls.Add(this.cmdHdr);
            this.cGroupBox2.Controls.Add(this.chkHdrEven);
            this.cGroupBox2.Controls.Add(this.cmdHdrEven);
            this.cGroupBox2.Location = new System.Drawing.Point(7, 9);
            this.cGroupBox2.Name = "cGroupBox2";
            this.cGroupBox2.Size = new System.Drawing.Size(471, 122);
            this.cGroupBox2.TabIndex = 3;
            this.cGroupBox2.Text = "Header";
            // 
            // cGroupBox3
            // 
            this.cGroupBox3.aqStrID = "t_logos";
            this.cGroupBox3.BackColor = System.Drawing.Color.Transparent;
            this.cGroupBox3.Controls.Add(this.label8);
            this.cGroupBox3.Controls.Add(this.label9);
            this.cGroupBox3.Controls.Add(this.label7);
            this.cGroupBox3.Controls.Add(this.label6);
            this.cGroupBox3.Controls.Add(this.label5);
            this.cGroupBox3.Controls.Add(this.label4);
            this.cGroupBox3.Controls.Add(this.label3);
            this.cGroupBox3.Controls.Add(this.Logo5);
            this.cGroupBox3.Controls.Add(this.cmdDelLogo5);
            this.cGroupBox3.Controls.Add(this.Logo4);
            this.cGroupBox3.Controls.Add(this.cmdDelLogo4);
            this.cGroupBox3.Controls.Add(this.Logo3);
            this.cGroupBox3.Controls.Add(this.cmdDelLogo3);
            this.cGroupBox3.Controls.Add(this.Logo2);
            this.cGroupBox3.Controls.Add(this.cmdSetLogo5);
            this.cGroupBox3.Controls.Add(this.cmdDelLogo2);
            this.cGroupBox3.Controls.Add(this.cmdSetLogo4);
            this.cGroupBox3.Controls.Add(this.Logo1);
            this.cGroupBox3.Controls.Add(this.cmdSetLogo3);
            this.cGroupBox3.Controls.Add(this.cmdDelLogo1);
            this.cGroupBox3.Controls.Add(this.cmdSetLogo2);
            this.cGroupBox3.Controls.Add(this.Logo0);
            this.cGroupBox3.Controls.Add(this.cmdSetLogo1);
            this.cGroupBox3.Controls.Add(this.cmdDelLogo0);
            this.cGroupBox3.Controls.Add(this.cmdSetLogo0);
            this.cGroupBox3.Location = new System.Drawing.Point(7, 235);
            this.cGroupBox3.Name = "cGroupBox3";
            this.cGroupBox3.Size = new System.Drawing.Size(471, 249);
            this.cGroupBox3.TabIndex = 3;
            this.cGroupBox3.Text = "Logos";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(404, 91);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Logo 6";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(301, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "You can use images to place on the stationary hearer / footers";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(328, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Logo 5";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(252, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Logo 4";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(176, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Logo 3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(101, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Logo 2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Logo 1";
            // 
            // Logo5
            // 
            this.Logo5.BackColor = System.Drawing.Color.White;
            this.Logo5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Logo5.Location = new System.Drawing.Point(389, 107);
            this.Logo5.Name = "Logo5";
            this.Logo5.Size = new System.Drawing.Size(70, 70);
            this.Logo5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Logo5.TabIndex = 0;
            this.Logo5.TabStop = false;
            this.Logo5.Tag = "5";
            this.Logo5.Click += new System.EventHandler(this.SetLogo_Clicked);
            // 
            // cmdDelLogo5
            // 
            this.cmdDelLogo5.aqStrID = "b_clear";
            this.cmdDelLogo5.BackColor = System.Drawing.Color.Lavender;
            this.cmdDelLogo5.FlatAppearance.BorderSize = 0;
            this.cmdDelLogo5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelLogo5.Location = new System.Drawing.Point(389, 212);
            this.cmdDelLogo5.Name = "cmdDelLogo5";
            this.cmdDelLogo5.Size = new System.Drawing.Size(70, 23);
            this.cmdDelLogo5.TabIndex = 1;
            this.cmdDelLogo5.Tag = "5";
            this.cmdDelLogo5.Text = "Clear";
            this.cmdDelLogo5.UseVisualStyleBackColor = false;
            this.cmdDelLogo5.Click += new System.EventHandler(this.DelLogo_Clicked);
            // 
            // Logo4
            // 
            this.Logo4.BackColor = System.Drawing.Color.White;
            this.Logo4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Logo4.Location = new System.Drawing.Point(313, 107);
            this.Logo4.Name = "Logo4";
            this.Logo4.Size = new System.Drawing.Size(70, 70);
            this.Logo4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Logo4.TabIndex = 0;
            this.Logo4.TabStop = false;
            this.Logo4.Tag = "4";
            this.Logo4.Click += new System.EventHandler(this.SetLogo_Clicked);
            // 
            // cmdDelLogo4
            // 
            this.cmdDelLogo4.aqStrID = "b_clear";
            this.cmdDelLogo4.BackColor = System.Drawing.Color.Lavender;
            this.cmdDelLogo4.FlatAppearance.BorderSize = 0;
            this.cmdDelLogo4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelLogo4.Location = new System.Drawing.Point(313, 212);
            this.cmdDelLogo4.Name = "cmdDelLogo4";
            this.cmdDelLogo4.Size = new System.Drawing.Size(70, 23);
            this.cmdDelLogo4.TabIndex = 1;
            this.cmdDelLogo4.Tag = "4";
            this.cmdDelLogo4.Text = "Clear";
            this.cmdDelLogo4.UseVisualStyleBackColor = false;
            this.cmdDelLogo4.Click += new System.EventHandler(this.DelLogo_Clicked);
            // 
            // Logo3
            // 
            this.Logo3.BackColor = System.Drawing.Color.White;
            this.Logo3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Logo3.Location = new System.Drawing.Point(237, 107);
            this.Logo3.Name = "Logo3";
            this.Logo3.Size = new System.Drawing.Size(70, 70);
            this.Logo3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Logo3.TabIndex = 0;
            this.Logo3.TabStop = false;
            this.Logo3.Tag = "3";
            this.Logo3.Click += new System.EventHandler(this.SetLogo_Clicked);
            // 
            // cmdDelLogo3
            // 
            this.cmdDelLogo3.aqStrID = "b_clear";
            this.cmdDelLogo3.BackColor = System.Drawing.Color.Lavender;
            this.cmdDelLogo3.FlatAppearance.BorderSize = 0;
            this.cmdDelLogo3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelLogo3.Location = new System.Drawing.Point(237, 212);
            this.cmdDelLogo3.Name = "cmdDelLogo3";
            this.cmdDelLogo3.Size = new System.Drawing.Size(70, 23);
            this.cmdDelLogo3.TabIndex = 1;
            this.cmdDelLogo3.Tag = "3";
            this.cmdDelLogo3.Text = "Clear";
            this.cmdDelLogo3.UseVisualStyleBackColor = false;
            this.cmdDelLogo3.Click += new System.EventHandler(this.DelLogo_Clicked);
            // 
            // Logo2
            // 
            this.Logo2.BackColor = System.Drawing.Color.White;
            this.Logo2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Logo2.Location = new System.Drawing.Point(161, 107);
            this.Logo2.Name = "Logo2";
            this.Logo2.Size = new System.Drawing.Size(70, 70);
            this.Logo2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Logo2.TabIndex = 0;
            this.Logo2.TabStop = false;
            this.Logo2.Tag = "2";
            this.Logo2.Click += new System.EventHandler(this.SetLogo_Clicked);
            // 
            // cmdSetLogo5
            // 
            this.cmdSetLogo5.aqStrID = "b_set";
            this.cmdSetLogo5.BackColor = System.Drawing.Color.Lavender;
            this.cmdSetLogo5.FlatAppearance.BorderSize = 0;
            this.cmdSetLogo5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSetLogo5.Location = new System.Drawing.Point(389, 183);
            this.cmdSetLogo5.Name = "cmdSetLogo5";
            this.cmdSetLogo5.Size = new System.Drawing.Size(70, 23);
            this.cmdSetLogo5.TabIndex = 1;
            this.cmdSetLogo5.Tag = "5";
            this.cmdSetLogo5.Text = "Set";
            this.cmdSetLogo5.UseVisualStyleBackColor = false;
            this.cmdSetLogo5.Click += new System.EventHandler(this.SetLogo_Clicked);
            // 
            // cmdDelLogo2
            // 
            this.cmdDelLogo2.aqStrID = "b_clear";
            this.cmdDelLogo2.BackColor = System.Drawing.Color.Lavender;
            this.cmdDelLogo2.FlatAppearance.BorderSize = 0;
            this.cmdDelLogo2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelLogo2.Location = new System.Drawing.Point(161, 212);
            this.cmdDelLogo2.Name = "cmdDelLogo2";
            this.cmdDelLogo2.Size = new System.Drawing.Size(70, 23);
            this.cmdDelLogo2.TabIndex = 1;
            this.cmdDelLogo2.Tag = "2";
            this.cmdDelLogo2.Text = "Clear";
            this.cmdDelLogo2.UseVisualStyleBackColor = false;
            this.cmdDelLogo2.Click += new System.EventHandler(this.DelLogo_Clicked);
            // 
            // cmdSetLogo4
            // 
            this.cmdSetLogo4.aqStrID = "b_set";
            this.cmdSetLogo4.BackColor = System.Drawing.Color.Lavender;
            this.cmdSetLogo4.FlatAppearance.BorderSize = 0;
            this.cmdSetLogo4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSetLogo4.Location = new System.Drawing.Point(313, 183);
            this.cmdSetLogo4.Name = "cmdSetLogo4";
            this.cmdSetLogo4.Size = new System.Drawing.Size(70, 23);
            this.cmdSetLogo4.TabIndex = 1;
            this.cmdSetLogo4.Tag = "4";
            this.cmdSetLogo4.Text = "Set";
            this.cmdSetLogo4.UseVisualStyleBackColor = false;
            this.cmdSetLogo4.Click += new System.EventHandler(this.SetLogo_Clicked);
            // 
            // Logo1
            // 
            this.Logo1.BackColor = System.Drawing.Color.White;
            this.Logo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Logo1.Location = new System.Drawing.Point(86, 107);
            this.Logo1.Name = "Logo1";
            this.Logo1.Size = new System.Drawing.Size(70, 70);
            this.Logo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Logo1.TabIndex = 0;
            this.Logo1.TabStop = false;
            this.Logo1.Tag = "1";
            this.Logo1.Click += new System.EventHandler(this.SetLogo_Clicked);
            // 
            // cmdSetLogo3
            // 
            this.cmdSetLogo3.aqStrID = "b_set";
            this.cmdSetLogo3.BackColor = System.Drawing.Color.Lavender;
            this.cmdSetLogo3.FlatAppearance.BorderSize = 0;
            this.cmdSetLogo3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSetLogo3.Location = new System.Drawing.Point(237, 183);
            this.cmdSetLogo3.Name = "cmdSetLogo3";
            this.cmdSetLogo3.Size = new System.Drawing.Size(70, 23);
            this.cmdSetLogo3.TabIndex = 1;
            this.cmdSetLogo3.Tag = "3";
            this.cmdSetLogo3.Text = "Set";
            this.cmdSetLogo3.UseVisualStyleBackColor = false;
            this.cmdSetLogo3.Click += new System.EventHandler(this.SetLogo_Clicked);
            // 
            // cmdDelLogo1
            // 
            this.cmdDelLogo1.aqStrID = "b_clear";
            this.cmdDelLogo1.BackColor = System.Drawing.Color.Lavender;
            this.cmdDelLogo1.FlatAppearance.BorderSize = 0;
            this.cmdDelLogo1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelLogo1.Location = new System.Drawing.Point(86, 212);
            this.cmdDelLogo1.Name = "cmdDelLogo1";
            this.cmdDelLogo1.Size = new System.Drawing.Size(70, 23);
            this.cmdDelLogo1.TabIndex = 1;
            this.cmdDelLogo1.Tag = "1";
            this.cmdDelLogo1.Text = "Clear";
            this.cmdDelLogo1.UseVisualStyleBackColor = false;
            this.cmdDelLogo1.Click += new System.EventHandler(this.DelLogo_Clicked);
            // 
            // cmdSetLogo2
            // 
            this.cmdSetLogo2.aqStrID = "b_set";
            this.cmdSetLogo2.BackColor = System.Drawing.Color.Lavender;
            this.cmdSetLogo2.FlatAppearance.BorderSize = 0;
            this.cmdSetLogo2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSetLogo2.Location = new System.Drawing.Point(161, 183);
            this.cmdSetLogo2.Name = "cmdSetLogo2";
            this.cmdSetLogo2.Size = new System.Drawing.Size(70, 23);
            this.cmdSetLogo2.TabIndex = 1;
            this.cmdSetLogo2.Tag = "2";
            this.cmdSetLogo2.Text = "Set";
            this.cmdSetLogo2.UseVisualStyleBackColor = false;
            this.cmdSetLogo2.Click += new System.EventHandler(this.SetLogo_Clicked);
            // 
            // Logo0
            // 
            this.Logo0.BackColor = System.Drawing.Color.White;
            this.Logo0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Logo0.Location = new System.Drawing.Point(10, 107);
            this.Logo0.Name = "Logo0";
            this.Logo0.Size = new System.Drawing.Size(70, 70);
            this.Logo0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Logo0.TabIndex = 0;
            this.Logo0.TabStop = false;
            this.Logo0.Tag = "0";
            this.Logo0.Click += new System.EventHandler(this.SetLogo_Clicked);
            // 
            // cmdSetLogo1
            // 
            this.cmdSetLogo1.aqStrID = "b_set";
            this.cmdSetLogo1.BackColor = System.Drawing.Color.Lavender;
            this.cmdSetLogo1.FlatAppearance.BorderSize = 0;
            this.cmdSetLogo1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSetLogo1.Location = new System.Drawing.Point(86, 183);
            this.cmdSetLogo1.Name = "cmdSetLogo1";
            this.cmdSetLogo1.Size = new System.Drawing.Size(70, 23);
            this.cmdSetLogo1.TabIndex = 1;
            this.cmdSetLogo1.Tag = "1";
            this.cmdSetLogo1.Text = "Set";
            this.cmdSetLogo1.UseVisualStyleBackColor = false;
            this.cmdSetLogo1.Click += new System.EventHandler(this.SetLogo_Clicked);
            // 
            // cmdDelLogo0
            // 
            this.cmdDelLogo0.aqStrID = "b_clear";
            this.cmdDelLogo0.BackColor = System.Drawing.Color.Lavender;
            this.cmdDelLogo0.FlatAppearance.BorderSize = 0;
            this.cmdDelLogo0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelLogo0.Location = new System.Drawing.Point(10, 212);
            this.cmdDelLogo0.Name = "cmdDelLogo0";
            this.cmdDelLogo0.Size = new System.Drawing.Size(70, 23);
            this.cmdDelLogo0.TabIndex = 1;
            this.cmdDelLogo0.Tag = "0";
            this.cmdDelLogo0.Text = "Clear";
            this.cmdDelLogo0.UseVisualStyleBackColor = false;
            this.cmdDelLogo0.Click += new System.EventHandler(this.DelLogo_Clicked);
            // 
            // cmdSetLogo0
            // 
            this.cmdSetLogo0.aqStrID = "b_set";
            this.cmdSetLogo0.BackColor = System.Drawing.Color.Lavender;
            this.cmdSetLogo0.FlatAppearance.BorderSize = 0;
            this.cmdSetLogo0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSetLogo0.Location = new System.Drawing.Point(10, 183);
            this.cmdSetLogo0.Name = "cmdSetLogo0";
            this.cmdSetLogo0.Size = new System.Drawing.Size(70, 23);
            this.cmdSetLogo0.TabIndex = 1;
            this.cmdSetLogo0.Tag = "0";
            this.cmdSetLogo0.Text = "Set";
            this.cmdSetLogo0.UseVisualStyleBackColor = false;
            this.cmdSetLogo0.Click += new System.EventHandler(this.SetLogo_Clicked);
            // 
            // frmSelHdrFtr
            // 
            this.aqButtons = "b_close";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(612, 529);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmSelHdrFtr";
            this.Load += new System.EventHandler(this.frmSelHdrFtr_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.cGroupBox1.ResumeLayout(false);
            this.cGroupBox1.PerformLayout();
            this.cGroupBox2.ResumeLayout(false);
            this.cGroupBox2.PerformLayout();
            this.cGroupBox3.ResumeLayout(false);
            this.cGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Logo5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo0)).EndInit();
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkFtrEven;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdFtrEven;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdFtr;
        private System.Windows.Forms.Label label2;
        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkHdrFirst;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdHdrFirst;
        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkHdrEven;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdHdrEven;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdHdr;
        private System.Windows.Forms.Label label1;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox cGroupBox1;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox cGroupBox2;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox cGroupBox3;
        private System.Windows.Forms.PictureBox Logo0;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox Logo5;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDelLogo5;
        private System.Windows.Forms.PictureBox Logo4;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDelLogo4;
        private System.Windows.Forms.PictureBox Logo3;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDelLogo3;
        private System.Windows.Forms.PictureBox Logo2;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdSetLogo5;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDelLogo2;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdSetLogo4;
        private System.Windows.Forms.PictureBox Logo1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdSetLogo3;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDelLogo1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdSetLogo2;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdSetLogo1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDelLogo0;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdSetLogo0;
    }
}
