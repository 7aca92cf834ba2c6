namespace Gartevex.LorroVik.Forms.Cnf {
    partial class frmEditDBItem {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.fldTitle = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCmd = new Gartevex.LorroVik.Engine.Fields.AqTree();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panCol = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbHotkey = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panel17.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(540, 523);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.cbHotkey);
            this.panCtrls.Controls.Add(this.panel17);
            this.panCtrls.Controls.Add(this.fldCmd);
            this.panCtrls.Controls.Add(this.fldTitle);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(445, 515);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(453, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 452);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(453, 460);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldTitle
            // 
            this.fldTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTitle.aqStrID = "t_title";
            this.fldTitle.BackColor = System.Drawing.Color.Transparent;
            this.fldTitle.Error = "";
            this.fldTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldTitle.IsFieldRequired = true;
            this.fldTitle.LableAlignID = null;
            this.fldTitle.Location = new System.Drawing.Point(6, 367);
            this.fldTitle.Margin = new System.Windows.Forms.Padding(1);
            this.fldTitle.MaxLength = 32767;
            this.fldTitle.Name = "fldTitle";
            this.fldTitle.Size = new System.Drawing.Size(433, 31);
            this.fldTitle.TabIndex = 1;
            // 
            // fldCmd
            // 
            this.fldCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCmd.aqIdType = Gartevex.Engine.UniqueIDType.stringId;
            this.fldCmd.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldCmd.aqStrID = "t_command";
            this.fldCmd.BackColor = System.Drawing.Color.Transparent;
            this.fldCmd.Error = "";
            this.fldCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldCmd.LableAlignID = null;
            this.fldCmd.Location = new System.Drawing.Point(6, 6);
            this.fldCmd.Margin = new System.Windows.Forms.Padding(1);
            this.fldCmd.Name = "fldCmd";
            this.fldCmd.Size = new System.Drawing.Size(433, 312);
            this.fldCmd.TabIndex = 0;
            this.fldCmd.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldCmd_aqValueChangedByUser);
            this.fldCmd.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.fldCmd_aqDoubleClick);
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(192, 42);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(34, 24);
            this.panel3.TabIndex = 2;
            this.panel3.Tag = "3";
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel3.Click += new System.EventHandler(this.col_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(74, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(34, 24);
            this.panel1.TabIndex = 2;
            this.panel1.Tag = "0";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel1.Click += new System.EventHandler(this.col_Click);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(114, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(34, 24);
            this.panel2.TabIndex = 2;
            this.panel2.Tag = "1";
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel2.Click += new System.EventHandler(this.col_Click);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(154, 42);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(34, 24);
            this.panel4.TabIndex = 2;
            this.panel4.Tag = "2";
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel4.Click += new System.EventHandler(this.col_Click);
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(350, 42);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(34, 24);
            this.panel5.TabIndex = 2;
            this.panel5.Tag = "7";
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel5.Click += new System.EventHandler(this.col_Click);
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(232, 42);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(34, 24);
            this.panel6.TabIndex = 2;
            this.panel6.Tag = "4";
            this.panel6.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel6.Click += new System.EventHandler(this.col_Click);
            // 
            // panel7
            // 
            this.panel7.Location = new System.Drawing.Point(272, 42);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(34, 24);
            this.panel7.TabIndex = 2;
            this.panel7.Tag = "5";
            this.panel7.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel7.Click += new System.EventHandler(this.col_Click);
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(312, 42);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(34, 24);
            this.panel8.TabIndex = 2;
            this.panel8.Tag = "6";
            this.panel8.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel8.Click += new System.EventHandler(this.col_Click);
            // 
            // panCol
            // 
            this.panCol.Location = new System.Drawing.Point(54, 9);
            this.panCol.Name = "panCol";
            this.panCol.Size = new System.Drawing.Size(34, 24);
            this.panCol.TabIndex = 2;
            this.panCol.Tag = "0";
            this.panCol.Paint += new System.Windows.Forms.PaintEventHandler(this.panCol_Paint);
            // 
            // panel9
            // 
            this.panel9.Location = new System.Drawing.Point(192, 69);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(34, 24);
            this.panel9.TabIndex = 2;
            this.panel9.Tag = "11";
            this.panel9.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel9.Click += new System.EventHandler(this.col_Click);
            // 
            // panel10
            // 
            this.panel10.Location = new System.Drawing.Point(74, 69);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(34, 24);
            this.panel10.TabIndex = 2;
            this.panel10.Tag = "8";
            this.panel10.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel10.Click += new System.EventHandler(this.col_Click);
            // 
            // panel11
            // 
            this.panel11.Location = new System.Drawing.Point(350, 69);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(34, 24);
            this.panel11.TabIndex = 2;
            this.panel11.Tag = "15";
            this.panel11.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel11.Click += new System.EventHandler(this.col_Click);
            // 
            // panel12
            // 
            this.panel12.Location = new System.Drawing.Point(232, 69);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(34, 24);
            this.panel12.TabIndex = 2;
            this.panel12.Tag = "12";
            this.panel12.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel12.Click += new System.EventHandler(this.col_Click);
            // 
            // panel13
            // 
            this.panel13.Location = new System.Drawing.Point(114, 69);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(34, 24);
            this.panel13.TabIndex = 2;
            this.panel13.Tag = "9";
            this.panel13.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel13.Click += new System.EventHandler(this.col_Click);
            // 
            // panel14
            // 
            this.panel14.Location = new System.Drawing.Point(272, 69);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(34, 24);
            this.panel14.TabIndex = 2;
            this.panel14.Tag = "13";
            this.panel14.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel14.Click += new System.EventHandler(this.col_Click);
            // 
            // panel15
            // 
            this.panel15.Location = new System.Drawing.Point(154, 69);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(34, 24);
            this.panel15.TabIndex = 2;
            this.panel15.Tag = "10";
            this.panel15.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel15.Click += new System.EventHandler(this.col_Click);
            // 
            // panel16
            // 
            this.panel16.Location = new System.Drawing.Point(312, 69);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(34, 24);
            this.panel16.TabIndex = 2;
            this.panel16.Tag = "14";
            this.panel16.Paint += new System.Windows.Forms.PaintEventHandler(this.col_Paint);
            this.panel16.Click += new System.EventHandler(this.col_Click);
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.Transparent;
            this.panel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel17.Controls.Add(this.label1);
            this.panel17.Controls.Add(this.panCol);
            this.panel17.Controls.Add(this.panel16);
            this.panel17.Controls.Add(this.panel3);
            this.panel17.Controls.Add(this.panel8);
            this.panel17.Controls.Add(this.panel1);
            this.panel17.Controls.Add(this.panel15);
            this.panel17.Controls.Add(this.panel9);
            this.panel17.Controls.Add(this.panel4);
            this.panel17.Controls.Add(this.panel10);
            this.panel17.Controls.Add(this.panel14);
            this.panel17.Controls.Add(this.panel5);
            this.panel17.Controls.Add(this.panel7);
            this.panel17.Controls.Add(this.panel11);
            this.panel17.Controls.Add(this.panel13);
            this.panel17.Controls.Add(this.panel6);
            this.panel17.Controls.Add(this.panel2);
            this.panel17.Controls.Add(this.panel12);
            this.panel17.Location = new System.Drawing.Point(8, 405);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(424, 102);
            this.panel17.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Color";
            // 
            // cbHotkey
            // 
            this.cbHotkey.aqStrID = "t_hotkey";
            this.cbHotkey.BackColor = System.Drawing.Color.Transparent;
            this.cbHotkey.DataSource = null;
            this.cbHotkey.Error = "";
            this.cbHotkey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cbHotkey.LableAlignID = null;
            this.cbHotkey.Location = new System.Drawing.Point(8, 319);
            this.cbHotkey.Margin = new System.Windows.Forms.Padding(0);
            this.cbHotkey.Name = "cbHotkey";
            this.cbHotkey.Size = new System.Drawing.Size(424, 33);
            this.cbHotkey.TabIndex = 4;
            // 
            // frmEditDBItem
            // 
            this.aqButtons = "b_ok|b_cancel||b_del";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(540, 562);
            this.ControlBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmEditDBItem";
            this.Load += new System.EventHandler(this.frmEditDBItem_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Engine.Fields.AqString fldTitle;
        private Engine.Fields.AqTree fldCmd;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panCol;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label1;
        private Engine.Fields.AqQComboBox cbHotkey;
    }
}
