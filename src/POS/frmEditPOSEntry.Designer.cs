namespace Gartevex.POS {
    partial class frmEditPOSEntry {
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
            this.fldAccount = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldQty = new Gartevex.LorroVik.Engine.Fields.AqUQty();
            this.fldUnit = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldRate = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.panDiscount = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdReCompute = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.fldDiscount = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldDiscountPerc = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.cmdDiscountRate = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldDiscountRate = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.cmdDiscountPerc = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdDiscount = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.fldAmount = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.cmdAmount = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldRemark = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.lblPrUnit = new System.Windows.Forms.Label();
            this.fldItem = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panDiscount.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(662, 376);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldItem);
            this.panCtrls.Controls.Add(this.lblPrUnit);
            this.panCtrls.Controls.Add(this.fldRemark);
            this.panCtrls.Controls.Add(this.panDiscount);
            this.panCtrls.Controls.Add(this.panel3);
            this.panCtrls.Controls.Add(this.fldQty);
            this.panCtrls.Controls.Add(this.fldUnit);
            this.panCtrls.Controls.Add(this.fldRate);
            this.panCtrls.Controls.Add(this.fldAccount);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(567, 368);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(575, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 305);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(575, 313);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldAccount
            // 
            this.fldAccount.aqStrID = "t_acc";
            this.fldAccount.BackColor = System.Drawing.Color.Transparent;
            this.fldAccount.DataSource = "account";
            this.fldAccount.Error = "";
            this.fldAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAccount.IsFieldRequired = true;
            this.fldAccount.LableAlignID = null;
            this.fldAccount.Location = new System.Drawing.Point(5, 114);
            this.fldAccount.Margin = new System.Windows.Forms.Padding(1);
            this.fldAccount.Name = "fldAccount";
            this.fldAccount.Size = new System.Drawing.Size(416, 31);
            this.fldAccount.TabIndex = 6;
            // 
            // fldQty
            // 
            this.fldQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.fldQty.aqStrID = "t_qntty";
            this.fldQty.BackColor = System.Drawing.Color.Transparent;
            this.fldQty.Error = "";
            this.fldQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldQty.IsFieldRequired = true;
            this.fldQty.LableAlignID = "1";
            this.fldQty.Location = new System.Drawing.Point(5, 47);
            this.fldQty.Margin = new System.Windows.Forms.Padding(0);
            this.fldQty.Name = "fldQty";
            this.fldQty.Size = new System.Drawing.Size(153, 31);
            this.fldQty.TabIndex = 9;
            this.fldQty.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldQty_aqValueChangedByUser);
            // 
            // fldUnit
            // 
            this.fldUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.fldUnit.aqStrID = "t_unit";
            this.fldUnit.BackColor = System.Drawing.Color.Transparent;
            this.fldUnit.DataSource = null;
            this.fldUnit.Error = "";
            this.fldUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldUnit.LableAlignID = null;
            this.fldUnit.Location = new System.Drawing.Point(158, 47);
            this.fldUnit.Margin = new System.Windows.Forms.Padding(0);
            this.fldUnit.Name = "fldUnit";
            this.fldUnit.Size = new System.Drawing.Size(193, 33);
            this.fldUnit.TabIndex = 10;
            // 
            // fldRate
            // 
            this.fldRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.fldRate.aqStrID = "t_rate";
            this.fldRate.BackColor = System.Drawing.Color.Transparent;
            this.fldRate.Error = "";
            this.fldRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRate.LableAlignID = null;
            this.fldRate.Location = new System.Drawing.Point(10, 81);
            this.fldRate.Margin = new System.Windows.Forms.Padding(1);
            this.fldRate.Name = "fldRate";
            this.fldRate.Size = new System.Drawing.Size(166, 31);
            this.fldRate.TabIndex = 11;
            this.fldRate.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldRate_aqValueChangedByUser);
            // 
            // panDiscount
            // 
            this.panDiscount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panDiscount.Controls.Add(this.label2);
            this.panDiscount.Controls.Add(this.cmdReCompute);
            this.panDiscount.Controls.Add(this.label1);
            this.panDiscount.Controls.Add(this.label4);
            this.panDiscount.Controls.Add(this.fldDiscount);
            this.panDiscount.Controls.Add(this.fldDiscountPerc);
            this.panDiscount.Controls.Add(this.cmdDiscountRate);
            this.panDiscount.Controls.Add(this.fldDiscountRate);
            this.panDiscount.Controls.Add(this.cmdDiscountPerc);
            this.panDiscount.Controls.Add(this.cmdDiscount);
            this.panDiscount.Location = new System.Drawing.Point(5, 188);
            this.panDiscount.Margin = new System.Windows.Forms.Padding(0);
            this.panDiscount.Name = "panDiscount";
            this.panDiscount.Size = new System.Drawing.Size(437, 52);
            this.panDiscount.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Discount :";
            // 
            // cmdReCompute
            // 
            this.cmdReCompute.aqStrID = "b_clear";
            this.cmdReCompute.BackColor = System.Drawing.Color.Transparent;
            this.cmdReCompute.FlatAppearance.BorderSize = 0;
            this.cmdReCompute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdReCompute.Location = new System.Drawing.Point(321, 20);
            this.cmdReCompute.Name = "cmdReCompute";
            this.cmdReCompute.Size = new System.Drawing.Size(98, 23);
            this.cmdReCompute.TabIndex = 12;
            this.cmdReCompute.TabStop = false;
            this.cmdReCompute.Text = "Clear";
            this.cmdReCompute.UseVisualStyleBackColor = true;
            this.cmdReCompute.Visible = false;
            this.cmdReCompute.Click += new System.EventHandler(this.cmdReCompute_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(213, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Effective Rate :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(107, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Discount % :";
            // 
            // fldDiscount
            // 
            this.fldDiscount.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldDiscount.aqStrID = "t_amt";
            this.fldDiscount.BackColor = System.Drawing.Color.Transparent;
            this.fldDiscount.Error = "";
            this.fldDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDiscount.LableAlignID = "1";
            this.fldDiscount.Location = new System.Drawing.Point(4, 17);
            this.fldDiscount.Margin = new System.Windows.Forms.Padding(1);
            this.fldDiscount.Name = "fldDiscount";
            this.fldDiscount.Size = new System.Drawing.Size(104, 31);
            this.fldDiscount.TabIndex = 11;
            this.fldDiscount.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldDiscount_aqValueChanged);
            // 
            // fldDiscountPerc
            // 
            this.fldDiscountPerc.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldDiscountPerc.aqStrID = "t_amt";
            this.fldDiscountPerc.BackColor = System.Drawing.Color.Transparent;
            this.fldDiscountPerc.Error = "";
            this.fldDiscountPerc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDiscountPerc.LableAlignID = "1";
            this.fldDiscountPerc.Location = new System.Drawing.Point(110, 17);
            this.fldDiscountPerc.Margin = new System.Windows.Forms.Padding(1);
            this.fldDiscountPerc.Name = "fldDiscountPerc";
            this.fldDiscountPerc.Size = new System.Drawing.Size(104, 31);
            this.fldDiscountPerc.TabIndex = 11;
            this.fldDiscountPerc.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldDiscountPerc_aqValueChanged);
            // 
            // cmdDiscountRate
            // 
            this.cmdDiscountRate.aqStrID = "@";
            this.cmdDiscountRate.BackColor = System.Drawing.Color.Transparent;
            this.cmdDiscountRate.FlatAppearance.BorderSize = 0;
            this.cmdDiscountRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDiscountRate.Location = new System.Drawing.Point(219, 20);
            this.cmdDiscountRate.Name = "cmdDiscountRate";
            this.cmdDiscountRate.Size = new System.Drawing.Size(95, 23);
            this.cmdDiscountRate.TabIndex = 12;
            this.cmdDiscountRate.TabStop = false;
            this.cmdDiscountRate.UseVisualStyleBackColor = true;
            this.cmdDiscountRate.Visible = false;
            this.cmdDiscountRate.Click += new System.EventHandler(this.cmdDiscountRate_Click);
            // 
            // fldDiscountRate
            // 
            this.fldDiscountRate.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldDiscountRate.aqStrID = "t_amt";
            this.fldDiscountRate.BackColor = System.Drawing.Color.Transparent;
            this.fldDiscountRate.Error = "";
            this.fldDiscountRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDiscountRate.LableAlignID = "1";
            this.fldDiscountRate.Location = new System.Drawing.Point(216, 17);
            this.fldDiscountRate.Margin = new System.Windows.Forms.Padding(1);
            this.fldDiscountRate.Name = "fldDiscountRate";
            this.fldDiscountRate.Size = new System.Drawing.Size(104, 31);
            this.fldDiscountRate.TabIndex = 11;
            this.fldDiscountRate.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldDiscountRate_aqValueChanged);
            // 
            // cmdDiscountPerc
            // 
            this.cmdDiscountPerc.aqStrID = "@";
            this.cmdDiscountPerc.BackColor = System.Drawing.Color.Transparent;
            this.cmdDiscountPerc.FlatAppearance.BorderSize = 0;
            this.cmdDiscountPerc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDiscountPerc.Location = new System.Drawing.Point(114, 20);
            this.cmdDiscountPerc.Name = "cmdDiscountPerc";
            this.cmdDiscountPerc.Size = new System.Drawing.Size(95, 23);
            this.cmdDiscountPerc.TabIndex = 12;
            this.cmdDiscountPerc.TabStop = false;
            this.cmdDiscountPerc.UseVisualStyleBackColor = true;
            this.cmdDiscountPerc.Visible = false;
            this.cmdDiscountPerc.Click += new System.EventHandler(this.cmdDiscountPerc_Click);
            // 
            // cmdDiscount
            // 
            this.cmdDiscount.aqStrID = "@";
            this.cmdDiscount.BackColor = System.Drawing.Color.Transparent;
            this.cmdDiscount.FlatAppearance.BorderSize = 0;
            this.cmdDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDiscount.Location = new System.Drawing.Point(8, 20);
            this.cmdDiscount.Name = "cmdDiscount";
            this.cmdDiscount.Size = new System.Drawing.Size(95, 23);
            this.cmdDiscount.TabIndex = 12;
            this.cmdDiscount.TabStop = false;
            this.cmdDiscount.UseVisualStyleBackColor = true;
            this.cmdDiscount.Visible = false;
            this.cmdDiscount.Click += new System.EventHandler(this.cmdDiscount_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.fldAmount);
            this.panel3.Controls.Add(this.cmdAmount);
            this.panel3.Location = new System.Drawing.Point(5, 253);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(112, 52);
            this.panel3.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "Amount :";
            // 
            // fldAmount
            // 
            this.fldAmount.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldAmount.aqStrID = "t_amt";
            this.fldAmount.BackColor = System.Drawing.Color.Transparent;
            this.fldAmount.Error = "";
            this.fldAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAmount.LableAlignID = "1";
            this.fldAmount.Location = new System.Drawing.Point(6, 17);
            this.fldAmount.Margin = new System.Windows.Forms.Padding(1);
            this.fldAmount.Name = "fldAmount";
            this.fldAmount.Size = new System.Drawing.Size(104, 31);
            this.fldAmount.TabIndex = 11;
            this.fldAmount.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAmount_aqValueChanged);
            // 
            // cmdAmount
            // 
            this.cmdAmount.aqStrID = "@";
            this.cmdAmount.BackColor = System.Drawing.Color.Transparent;
            this.cmdAmount.FlatAppearance.BorderSize = 0;
            this.cmdAmount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAmount.Location = new System.Drawing.Point(9, 19);
            this.cmdAmount.Name = "cmdAmount";
            this.cmdAmount.Size = new System.Drawing.Size(95, 23);
            this.cmdAmount.TabIndex = 12;
            this.cmdAmount.TabStop = false;
            this.cmdAmount.UseVisualStyleBackColor = true;
            this.cmdAmount.Visible = false;
            this.cmdAmount.Click += new System.EventHandler(this.cmdAmount_Click);
            // 
            // fldRemark
            // 
            this.fldRemark.aqStrID = "t_rem";
            this.fldRemark.BackColor = System.Drawing.Color.Transparent;
            this.fldRemark.Error = "";
            this.fldRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRemark.LableAlignID = "1";
            this.fldRemark.Location = new System.Drawing.Point(5, 321);
            this.fldRemark.Margin = new System.Windows.Forms.Padding(0);
            this.fldRemark.MaxLength = 32767;
            this.fldRemark.Name = "fldRemark";
            this.fldRemark.Size = new System.Drawing.Size(545, 31);
            this.fldRemark.TabIndex = 16;
            // 
            // lblPrUnit
            // 
            this.lblPrUnit.AutoSize = true;
            this.lblPrUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblPrUnit.Location = new System.Drawing.Point(355, 55);
            this.lblPrUnit.Name = "lblPrUnit";
            this.lblPrUnit.Size = new System.Drawing.Size(41, 15);
            this.lblPrUnit.TabIndex = 17;
            this.lblPrUnit.Text = "label3";
            // 
            // fldItem
            // 
            this.fldItem.aqStrID = "t_item";
            this.fldItem.BackColor = System.Drawing.Color.Transparent;
            this.fldItem.Error = "";
            this.fldItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldItem.LableAlignID = null;
            this.fldItem.Location = new System.Drawing.Point(14, 11);
            this.fldItem.Margin = new System.Windows.Forms.Padding(0);
            this.fldItem.Name = "fldItem";
            this.fldItem.Size = new System.Drawing.Size(232, 24);
            this.fldItem.TabIndex = 18;
            this.fldItem.TabStop = false;
            // 
            // frmEditPOSEntry
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 415);
            this.ControlBox = false;
            this.Name = "frmEditPOSEntry";
            this.Load += new System.EventHandler(this.frmEditPOSEntry_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.panDiscount.ResumeLayout(false);
            this.panDiscount.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldAccount;
        private Gartevex.LorroVik.Engine.Fields.AqUQty fldQty;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldUnit;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldRate;
        private System.Windows.Forms.Panel panDiscount;
        private System.Windows.Forms.Label label2;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdReCompute;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldDiscount;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldDiscountPerc;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDiscountRate;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldDiscountRate;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDiscountPerc;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDiscount;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldAmount;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAmount;
        private Gartevex.LorroVik.Engine.Fields.AqString fldRemark;
        private System.Windows.Forms.Label lblPrUnit;
        private Gartevex.LorroVik.Engine.Fields.AqLabel fldItem;
    }
}
