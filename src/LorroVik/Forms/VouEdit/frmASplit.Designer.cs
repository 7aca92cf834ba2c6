namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmASplit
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
            this.fldSide = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.fldAccount = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldAmount = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldCusFld = new Gartevex.LorroVik.Engine.PanelFields.pfCusFields();
            this.panOsbOld = new System.Windows.Forms.Panel();
            this.lblOsbDetails = new System.Windows.Forms.Label();
            this.cmdChangeOSB = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldRemark = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panOsbNew = new System.Windows.Forms.Panel();
            this.rdOsbNew = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.panCsSplit = new System.Windows.Forms.Panel();
            this.lblCSplitDetails = new System.Windows.Forms.Label();
            this.cmdChangeCsSplit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldRate = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.panOsb = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAccBal = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panOsbOld.SuspendLayout();
            this.panOsbNew.SuspendLayout();
            this.panCsSplit.SuspendLayout();
            this.panOsb.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(668, 554);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblAccBal);
            this.panCtrls.Controls.Add(this.fldRate);
            this.panCtrls.Controls.Add(this.fldRemark);
            this.panCtrls.Controls.Add(this.fldCusFld);
            this.panCtrls.Controls.Add(this.fldAmount);
            this.panCtrls.Controls.Add(this.fldAccount);
            this.panCtrls.Controls.Add(this.fldSide);
            this.panCtrls.Controls.Add(this.panCsSplit);
            this.panCtrls.Controls.Add(this.panOsb);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(573, 546);
            this.panCtrls.TabIndex = 0;
            this.panCtrls.Paint += new System.Windows.Forms.PaintEventHandler(this.panCtrls_Paint);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(581, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 483);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(581, 491);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldSide
            // 
            this.fldSide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSide.aqButtons = "t_dr|t_cr";
            this.fldSide.aqStrID = "@";
            this.fldSide.BackColor = System.Drawing.Color.Transparent;
            this.fldSide.Error = "";
            this.fldSide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSide.LableAlignID = null;
            this.fldSide.Location = new System.Drawing.Point(7, 9);
            this.fldSide.Margin = new System.Windows.Forms.Padding(1);
            this.fldSide.Name = "fldSide";
            this.fldSide.Size = new System.Drawing.Size(557, 29);
            this.fldSide.TabIndex = 0;
            this.fldSide.TabStop = false;
            this.fldSide.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldSide_aqValueChangedByUser);
            // 
            // fldAccount
            // 
            this.fldAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAccount.aqStrID = "t_acc";
            this.fldAccount.BackColor = System.Drawing.Color.Transparent;
            this.fldAccount.DataSource = "account";
            this.fldAccount.Error = "";
            this.fldAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAccount.IsFieldRequired = true;
            this.fldAccount.LableAlignID = "1";
            this.fldAccount.Location = new System.Drawing.Point(11, 48);
            this.fldAccount.Margin = new System.Windows.Forms.Padding(1);
            this.fldAccount.Name = "fldAccount";
            this.fldAccount.Size = new System.Drawing.Size(419, 31);
            this.fldAccount.TabIndex = 1;
            this.fldAccount.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAccount_aqValueChangedByUser);
            this.fldAccount.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAccount_aqValueChanged);
            // 
            // fldAmount
            // 
            this.fldAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAmount.aqStrID = "t_amt";
            this.fldAmount.BackColor = System.Drawing.Color.Transparent;
            this.fldAmount.Error = "";
            this.fldAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAmount.LableAlignID = "1";
            this.fldAmount.Location = new System.Drawing.Point(9, 81);
            this.fldAmount.Margin = new System.Windows.Forms.Padding(1);
            this.fldAmount.Name = "fldAmount";
            this.fldAmount.Size = new System.Drawing.Size(201, 31);
            this.fldAmount.TabIndex = 2;
            // 
            // fldCusFld
            // 
            this.fldCusFld.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCusFld.Location = new System.Drawing.Point(7, 191);
            this.fldCusFld.Name = "fldCusFld";
            this.fldCusFld.Size = new System.Drawing.Size(557, 145);
            this.fldCusFld.TabIndex = 4;
            // 
            // panOsbOld
            // 
            this.panOsbOld.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panOsbOld.Controls.Add(this.lblOsbDetails);
            this.panOsbOld.Controls.Add(this.cmdChangeOSB);
            this.panOsbOld.Location = new System.Drawing.Point(4, 24);
            this.panOsbOld.Name = "panOsbOld";
            this.panOsbOld.Size = new System.Drawing.Size(552, 74);
            this.panOsbOld.TabIndex = 5;
            // 
            // lblOsbDetails
            // 
            this.lblOsbDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOsbDetails.Location = new System.Drawing.Point(7, 6);
            this.lblOsbDetails.Name = "lblOsbDetails";
            this.lblOsbDetails.Size = new System.Drawing.Size(460, 64);
            this.lblOsbDetails.TabIndex = 0;
            this.lblOsbDetails.Text = "label1";
            // 
            // cmdChangeOSB
            // 
            this.cmdChangeOSB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdChangeOSB.aqStrID = "t_change";
            this.cmdChangeOSB.BackColor = System.Drawing.Color.Transparent;
            this.cmdChangeOSB.FlatAppearance.BorderSize = 0;
            this.cmdChangeOSB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdChangeOSB.Location = new System.Drawing.Point(473, 11);
            this.cmdChangeOSB.Name = "cmdChangeOSB";
            this.cmdChangeOSB.Size = new System.Drawing.Size(75, 23);
            this.cmdChangeOSB.TabIndex = 1;
            this.cmdChangeOSB.Text = "Change";
            this.cmdChangeOSB.UseVisualStyleBackColor = true;
            this.cmdChangeOSB.Click += new System.EventHandler(this.cmdChangeOSB_Click);
            // 
            // fldRemark
            // 
            this.fldRemark.aqStrID = "t_rem";
            this.fldRemark.BackColor = System.Drawing.Color.Transparent;
            this.fldRemark.Error = "";
            this.fldRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRemark.LableAlignID = "1";
            this.fldRemark.Location = new System.Drawing.Point(11, 113);
            this.fldRemark.Margin = new System.Windows.Forms.Padding(0);
            this.fldRemark.MaxLength = 32767;
            this.fldRemark.Name = "fldRemark";
            this.fldRemark.Size = new System.Drawing.Size(556, 31);
            this.fldRemark.TabIndex = 3;
            // 
            // panOsbNew
            // 
            this.panOsbNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panOsbNew.Controls.Add(this.rdOsbNew);
            this.panOsbNew.Location = new System.Drawing.Point(4, 24);
            this.panOsbNew.Name = "panOsbNew";
            this.panOsbNew.Size = new System.Drawing.Size(552, 74);
            this.panOsbNew.TabIndex = 5;
            this.panOsbNew.Visible = false;
            // 
            // rdOsbNew
            // 
            this.rdOsbNew.aqButtons = "t_new_osb|t_osb_adj|t_osb_onacc";
            this.rdOsbNew.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.rdOsbNew.aqStrID = null;
            this.rdOsbNew.BackColor = System.Drawing.Color.Transparent;
            this.rdOsbNew.Error = "";
            this.rdOsbNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdOsbNew.LableAlignID = null;
            this.rdOsbNew.Location = new System.Drawing.Point(6, 5);
            this.rdOsbNew.Margin = new System.Windows.Forms.Padding(0);
            this.rdOsbNew.Name = "rdOsbNew";
            this.rdOsbNew.Size = new System.Drawing.Size(351, 65);
            this.rdOsbNew.TabIndex = 0;
            // 
            // panCsSplit
            // 
            this.panCsSplit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panCsSplit.Controls.Add(this.label2);
            this.panCsSplit.Controls.Add(this.lblCSplitDetails);
            this.panCsSplit.Controls.Add(this.cmdChangeCsSplit);
            this.panCsSplit.Location = new System.Drawing.Point(6, 341);
            this.panCsSplit.Name = "panCsSplit";
            this.panCsSplit.Size = new System.Drawing.Size(561, 91);
            this.panCsSplit.TabIndex = 5;
            // 
            // lblCSplitDetails
            // 
            this.lblCSplitDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCSplitDetails.Location = new System.Drawing.Point(7, 27);
            this.lblCSplitDetails.Name = "lblCSplitDetails";
            this.lblCSplitDetails.Size = new System.Drawing.Size(469, 60);
            this.lblCSplitDetails.TabIndex = 0;
            this.lblCSplitDetails.Text = "label1";
            // 
            // cmdChangeCsSplit
            // 
            this.cmdChangeCsSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdChangeCsSplit.aqStrID = "t_change";
            this.cmdChangeCsSplit.BackColor = System.Drawing.Color.Transparent;
            this.cmdChangeCsSplit.FlatAppearance.BorderSize = 0;
            this.cmdChangeCsSplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdChangeCsSplit.Location = new System.Drawing.Point(481, 27);
            this.cmdChangeCsSplit.Name = "cmdChangeCsSplit";
            this.cmdChangeCsSplit.Size = new System.Drawing.Size(75, 23);
            this.cmdChangeCsSplit.TabIndex = 1;
            this.cmdChangeCsSplit.Text = "Change";
            this.cmdChangeCsSplit.UseVisualStyleBackColor = true;
            this.cmdChangeCsSplit.Click += new System.EventHandler(this.cmdChangeCsSplit_Click);
            // 
            // fldRate
            // 
            this.fldRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldRate.aqStrID = "t_rate";
            this.fldRate.BackColor = System.Drawing.Color.Transparent;
            this.fldRate.Error = "";
            this.fldRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRate.IsFieldRequired = true;
            this.fldRate.LableAlignID = "1";
            this.fldRate.Location = new System.Drawing.Point(11, 145);
            this.fldRate.Margin = new System.Windows.Forms.Padding(1);
            this.fldRate.Name = "fldRate";
            this.fldRate.Size = new System.Drawing.Size(199, 31);
            this.fldRate.TabIndex = 6;
            // 
            // panOsb
            // 
            this.panOsb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panOsb.Controls.Add(this.label1);
            this.panOsb.Controls.Add(this.panOsbOld);
            this.panOsb.Controls.Add(this.panOsbNew);
            this.panOsb.Location = new System.Drawing.Point(6, 438);
            this.panOsb.Name = "panOsb";
            this.panOsb.Size = new System.Drawing.Size(561, 102);
            this.panOsb.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(559, 21);
            this.label1.TabIndex = 6;
            this.label1.Text = "Bill Adjustments";
            // 
            // lblAccBal
            // 
            this.lblAccBal.BackColor = System.Drawing.Color.Transparent;
            this.lblAccBal.Location = new System.Drawing.Point(434, 48);
            this.lblAccBal.Name = "lblAccBal";
            this.lblAccBal.Size = new System.Drawing.Size(131, 19);
            this.lblAccBal.TabIndex = 7;
            this.lblAccBal.Text = "label4";
            this.lblAccBal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(559, 21);
            this.label2.TabIndex = 7;
            this.label2.Text = "Cost Centre Distribution";
            // 
            // frmASplit
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(668, 593);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmASplit";
            this.Load += new System.EventHandler(this.dlgASplit_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panOsbOld.ResumeLayout(false);
            this.panOsbNew.ResumeLayout(false);
            this.panCsSplit.ResumeLayout(false);
            this.panOsb.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Engine.Fields.AqRadioList fldSide;
        private Engine.Fields.AqUAmt fldAmount;
        private Engine.Fields.AqObjSearch fldAccount;
        private Engine.PanelFields.pfCusFields fldCusFld;
        private System.Windows.Forms.Panel panOsbOld;
        private Engine.Controls.acButton cmdChangeOSB;
        private System.Windows.Forms.Label lblOsbDetails;
        private Engine.Fields.AqString fldRemark;
        private System.Windows.Forms.Panel panOsbNew;
        private Engine.Fields.AqRadioList rdOsbNew;
        private System.Windows.Forms.Panel panCsSplit;
        private System.Windows.Forms.Label lblCSplitDetails;
        private Engine.Controls.acButton cmdChangeCsSplit;
        private Engine.Fields.AqUAmt fldRate;
        private System.Windows.Forms.Panel panOsb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAccBal;
        private System.Windows.Forms.Label label2;
    }
}
