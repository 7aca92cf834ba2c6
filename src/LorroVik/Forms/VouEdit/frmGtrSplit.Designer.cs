namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmGtrSplit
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
            this.fldCusFld = new Gartevex.LorroVik.Engine.PanelFields.pfCusFields();
            this.fldAmount = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldQty = new Gartevex.LorroVik.Engine.Fields.AqUQty();
            this.fldRate = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.txtRateDetault = new System.Windows.Forms.Label();
            this.txtRatePrList = new System.Windows.Forms.Label();
            this.txtRateLaset = new System.Windows.Forms.Label();
            this.lblRateDefault = new System.Windows.Forms.Label();
            this.lblRatePrList = new System.Windows.Forms.Label();
            this.lblRateLaset = new System.Windows.Forms.Label();
            this.lnkUseDefault = new System.Windows.Forms.LinkLabel();
            this.lnkUsePrList = new System.Windows.Forms.LinkLabel();
            this.lnkUseLast = new System.Windows.Forms.LinkLabel();
            this.panRates = new System.Windows.Forms.Panel();
            this.cmdReCompute = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldUnit = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.lblPrUnit = new System.Windows.Forms.Label();
            this.fldItem = new Gartevex.LorroVik.Engine.Fields.aqItemCode();
            this.panAmtDiff = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblEffectiveRate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panRates.SuspendLayout();
            this.panAmtDiff.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(575, 450);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panAmtDiff);
            this.panCtrls.Controls.Add(this.fldItem);
            this.panCtrls.Controls.Add(this.lblPrUnit);
            this.panCtrls.Controls.Add(this.fldUnit);
            this.panCtrls.Controls.Add(this.cmdReCompute);
            this.panCtrls.Controls.Add(this.panRates);
            this.panCtrls.Controls.Add(this.fldCusFld);
            this.panCtrls.Controls.Add(this.fldRate);
            this.panCtrls.Controls.Add(this.fldQty);
            this.panCtrls.Controls.Add(this.fldAmount);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(480, 442);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(488, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 442);
            // 
            // fldCusFld
            // 
            this.fldCusFld.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCusFld.Location = new System.Drawing.Point(8, 241);
            this.fldCusFld.Name = "fldCusFld";
            this.fldCusFld.Size = new System.Drawing.Size(462, 191);
            this.fldCusFld.TabIndex = 10;
            // 
            // fldAmount
            // 
            this.fldAmount.aqStrID = "t_amt";
            this.fldAmount.BackColor = System.Drawing.Color.Transparent;
            this.fldAmount.Error = "";
            this.fldAmount.IsFieldRequired = true;
            this.fldAmount.LableAlignID = "1";
            this.fldAmount.Location = new System.Drawing.Point(10, 181);
            this.fldAmount.Margin = new System.Windows.Forms.Padding(1);
            this.fldAmount.Name = "fldAmount";
            this.fldAmount.Size = new System.Drawing.Size(189, 26);
            this.fldAmount.TabIndex = 7;
            this.fldAmount.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAmount_aqValueChangedByUser);
            this.fldAmount.aqValidateValue += new Gartevex.LorroVik.Engine.Fields.ValidateValue(this.fldAmount_aqValidateValue);
            // 
            // fldQty
            // 
            this.fldQty.aqStrID = "t_qntty";
            this.fldQty.BackColor = System.Drawing.Color.Transparent;
            this.fldQty.Error = "";
            this.fldQty.IsFieldRequired = true;
            this.fldQty.LableAlignID = "1";
            this.fldQty.Location = new System.Drawing.Point(10, 64);
            this.fldQty.Margin = new System.Windows.Forms.Padding(1);
            this.fldQty.Name = "fldQty";
            this.fldQty.Size = new System.Drawing.Size(149, 26);
            this.fldQty.TabIndex = 5;
            this.fldQty.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldQty_aqValueChangedByUser);
            this.fldQty.aqValidateValue += new Gartevex.LorroVik.Engine.Fields.ValidateValue(this.fldQty_aqValidateValue);
            // 
            // fldRate
            // 
            this.fldRate.aqStrID = "t_rate";
            this.fldRate.BackColor = System.Drawing.Color.Transparent;
            this.fldRate.Error = "";
            this.fldRate.IsFieldRequired = true;
            this.fldRate.LableAlignID = null;
            this.fldRate.Location = new System.Drawing.Point(334, 64);
            this.fldRate.Margin = new System.Windows.Forms.Padding(1);
            this.fldRate.Name = "fldRate";
            this.fldRate.Size = new System.Drawing.Size(136, 26);
            this.fldRate.TabIndex = 6;
            this.fldRate.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldRate_aqValueChangedByUser);
            // 
            // txtRateDetault
            // 
            this.txtRateDetault.AutoSize = true;
            this.txtRateDetault.BackColor = System.Drawing.Color.Transparent;
            this.txtRateDetault.Location = new System.Drawing.Point(3, 19);
            this.txtRateDetault.Name = "txtRateDetault";
            this.txtRateDetault.Size = new System.Drawing.Size(129, 13);
            this.txtRateDetault.TabIndex = 0;
            this.txtRateDetault.Text = "Rate from default price list";
            // 
            // txtRatePrList
            // 
            this.txtRatePrList.AutoSize = true;
            this.txtRatePrList.BackColor = System.Drawing.Color.Transparent;
            this.txtRatePrList.Location = new System.Drawing.Point(3, 3);
            this.txtRatePrList.Name = "txtRatePrList";
            this.txtRatePrList.Size = new System.Drawing.Size(129, 13);
            this.txtRatePrList.TabIndex = 0;
            this.txtRatePrList.Text = "Rate from default price list";
            // 
            // txtRateLaset
            // 
            this.txtRateLaset.AutoSize = true;
            this.txtRateLaset.BackColor = System.Drawing.Color.Transparent;
            this.txtRateLaset.Location = new System.Drawing.Point(3, 36);
            this.txtRateLaset.Name = "txtRateLaset";
            this.txtRateLaset.Size = new System.Drawing.Size(68, 13);
            this.txtRateLaset.TabIndex = 0;
            this.txtRateLaset.Text = "Recent Rate";
            // 
            // lblRateDefault
            // 
            this.lblRateDefault.BackColor = System.Drawing.Color.Transparent;
            this.lblRateDefault.Location = new System.Drawing.Point(174, 19);
            this.lblRateDefault.Name = "lblRateDefault";
            this.lblRateDefault.Size = new System.Drawing.Size(113, 13);
            this.lblRateDefault.TabIndex = 0;
            this.lblRateDefault.Text = "lblRateDefault";
            this.lblRateDefault.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRatePrList
            // 
            this.lblRatePrList.BackColor = System.Drawing.Color.Transparent;
            this.lblRatePrList.Location = new System.Drawing.Point(174, 3);
            this.lblRatePrList.Name = "lblRatePrList";
            this.lblRatePrList.Size = new System.Drawing.Size(113, 13);
            this.lblRatePrList.TabIndex = 0;
            this.lblRatePrList.Text = "lblRatePrList";
            this.lblRatePrList.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRateLaset
            // 
            this.lblRateLaset.BackColor = System.Drawing.Color.Transparent;
            this.lblRateLaset.Location = new System.Drawing.Point(174, 36);
            this.lblRateLaset.Name = "lblRateLaset";
            this.lblRateLaset.Size = new System.Drawing.Size(113, 13);
            this.lblRateLaset.TabIndex = 0;
            this.lblRateLaset.Text = "lblRateLaset";
            this.lblRateLaset.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lnkUseDefault
            // 
            this.lnkUseDefault.AutoSize = true;
            this.lnkUseDefault.BackColor = System.Drawing.Color.Transparent;
            this.lnkUseDefault.Location = new System.Drawing.Point(293, 19);
            this.lnkUseDefault.Name = "lnkUseDefault";
            this.lnkUseDefault.Size = new System.Drawing.Size(26, 13);
            this.lnkUseDefault.TabIndex = 11;
            this.lnkUseDefault.TabStop = true;
            this.lnkUseDefault.Text = "Use";
            this.lnkUseDefault.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUseDefault_LinkClicked);
            // 
            // lnkUsePrList
            // 
            this.lnkUsePrList.AutoSize = true;
            this.lnkUsePrList.BackColor = System.Drawing.Color.Transparent;
            this.lnkUsePrList.Location = new System.Drawing.Point(293, 3);
            this.lnkUsePrList.Name = "lnkUsePrList";
            this.lnkUsePrList.Size = new System.Drawing.Size(26, 13);
            this.lnkUsePrList.TabIndex = 11;
            this.lnkUsePrList.TabStop = true;
            this.lnkUsePrList.Text = "Use";
            this.lnkUsePrList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUsePrList_LinkClicked);
            // 
            // lnkUseLast
            // 
            this.lnkUseLast.AutoSize = true;
            this.lnkUseLast.BackColor = System.Drawing.Color.Transparent;
            this.lnkUseLast.Location = new System.Drawing.Point(293, 36);
            this.lnkUseLast.Name = "lnkUseLast";
            this.lnkUseLast.Size = new System.Drawing.Size(26, 13);
            this.lnkUseLast.TabIndex = 11;
            this.lnkUseLast.TabStop = true;
            this.lnkUseLast.Text = "Use";
            this.lnkUseLast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUseLast_LinkClicked);
            // 
            // panRates
            // 
            this.panRates.BackColor = System.Drawing.Color.Transparent;
            this.panRates.Controls.Add(this.txtRatePrList);
            this.panRates.Controls.Add(this.lnkUseLast);
            this.panRates.Controls.Add(this.txtRateDetault);
            this.panRates.Controls.Add(this.lnkUsePrList);
            this.panRates.Controls.Add(this.lblRateDefault);
            this.panRates.Controls.Add(this.lnkUseDefault);
            this.panRates.Controls.Add(this.lblRatePrList);
            this.panRates.Controls.Add(this.txtRateLaset);
            this.panRates.Controls.Add(this.lblRateLaset);
            this.panRates.Location = new System.Drawing.Point(63, 121);
            this.panRates.Name = "panRates";
            this.panRates.Size = new System.Drawing.Size(333, 56);
            this.panRates.TabIndex = 12;
            this.panRates.Visible = false;
            // 
            // cmdReCompute
            // 
            this.cmdReCompute.aqStrID = "t_recompute";
            this.cmdReCompute.BackColor = System.Drawing.Color.Transparent;
            this.cmdReCompute.FlatAppearance.BorderSize = 0;
            this.cmdReCompute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdReCompute.Location = new System.Drawing.Point(203, 183);
            this.cmdReCompute.Name = "cmdReCompute";
            this.cmdReCompute.Size = new System.Drawing.Size(110, 23);
            this.cmdReCompute.TabIndex = 13;
            this.cmdReCompute.Text = "Recompute";
            this.cmdReCompute.UseVisualStyleBackColor = true;
            this.cmdReCompute.Click += new System.EventHandler(this.cmdReCompute_Click);
            // 
            // fldUnit
            // 
            this.fldUnit.aqStrID = "t_unit";
            this.fldUnit.BackColor = System.Drawing.Color.Transparent;
            this.fldUnit.DataSource = null;
            this.fldUnit.Error = "";
            this.fldUnit.LableAlignID = null;
            this.fldUnit.Location = new System.Drawing.Point(163, 64);
            this.fldUnit.Name = "fldUnit";
            this.fldUnit.Size = new System.Drawing.Size(167, 27);
            this.fldUnit.TabIndex = 14;
            this.fldUnit.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldUnit_aqValueChanged);
            this.fldUnit.FldLostFocus += new Gartevex.LorroVik.Engine.Fields.FocusChanged(this.fldUnit_FldLostFocus);
            // 
            // lblPrUnit
            // 
            this.lblPrUnit.AutoSize = true;
            this.lblPrUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblPrUnit.Location = new System.Drawing.Point(64, 94);
            this.lblPrUnit.Name = "lblPrUnit";
            this.lblPrUnit.Size = new System.Drawing.Size(35, 13);
            this.lblPrUnit.TabIndex = 15;
            this.lblPrUnit.Text = "label3";
            // 
            // fldItem
            // 
            this.fldItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldItem.aqStrID = "t_item";
            this.fldItem.BackColor = System.Drawing.Color.Transparent;
            this.fldItem.Error = "";
            this.fldItem.LableAlignID = "1";
            this.fldItem.Location = new System.Drawing.Point(10, 8);
            this.fldItem.Name = "fldItem";
            this.fldItem.Size = new System.Drawing.Size(459, 52);
            this.fldItem.TabIndex = 16;
            this.fldItem.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldItem_aqValueChanged);
            this.fldItem.FldLostFocus += new Gartevex.LorroVik.Engine.Fields.FocusChanged(this.fldItem_aqLostFocus);
            // 
            // panAmtDiff
            // 
            this.panAmtDiff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panAmtDiff.BackColor = System.Drawing.Color.Transparent;
            this.panAmtDiff.Controls.Add(this.label2);
            this.panAmtDiff.Controls.Add(this.lblDiscount);
            this.panAmtDiff.Controls.Add(this.lblEffectiveRate);
            this.panAmtDiff.Controls.Add(this.label1);
            this.panAmtDiff.Location = new System.Drawing.Point(63, 210);
            this.panAmtDiff.Name = "panAmtDiff";
            this.panAmtDiff.Size = new System.Drawing.Size(403, 27);
            this.panAmtDiff.TabIndex = 17;
            this.panAmtDiff.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(173, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Discount :";
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscount.ForeColor = System.Drawing.Color.DarkRed;
            this.lblDiscount.Location = new System.Drawing.Point(230, 7);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(67, 13);
            this.lblDiscount.TabIndex = 0;
            this.lblDiscount.Text = " ------------- ";
            // 
            // lblEffectiveRate
            // 
            this.lblEffectiveRate.AutoSize = true;
            this.lblEffectiveRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEffectiveRate.ForeColor = System.Drawing.Color.DarkRed;
            this.lblEffectiveRate.Location = new System.Drawing.Point(80, 7);
            this.lblEffectiveRate.Name = "lblEffectiveRate";
            this.lblEffectiveRate.Size = new System.Drawing.Size(67, 13);
            this.lblEffectiveRate.TabIndex = 0;
            this.lblEffectiveRate.Text = " ------------- ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Effective Rate :";
            // 
            // frmGtrSplit
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(575, 489);
            this.ControlBox = false;
            this.Name = "frmGtrSplit";
            this.Load += new System.EventHandler(this.frmISplit_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.panRates.ResumeLayout(false);
            this.panRates.PerformLayout();
            this.panAmtDiff.ResumeLayout(false);
            this.panAmtDiff.PerformLayout();
            this.ResumeLayout(false);

        }

        private Gartevex.LorroVik.Engine.PanelFields.pfCusFields fldCusFld;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldAmount;
        private Gartevex.LorroVik.Engine.Fields.AqUQty fldQty;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldRate;
        private System.Windows.Forms.Label txtRateLaset;
        private System.Windows.Forms.Label txtRatePrList;
        private System.Windows.Forms.Label lblRateLaset;
        private System.Windows.Forms.Label lblRatePrList;
        private System.Windows.Forms.Label lblRateDefault;
        private System.Windows.Forms.Label txtRateDetault;
        private System.Windows.Forms.LinkLabel lnkUseLast;
        private System.Windows.Forms.LinkLabel lnkUsePrList;
        private System.Windows.Forms.LinkLabel lnkUseDefault;
        private System.Windows.Forms.Panel panRates;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdReCompute;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldUnit;
        private System.Windows.Forms.Label lblPrUnit;
        private Gartevex.LorroVik.Engine.Fields.aqItemCode fldItem;
        private System.Windows.Forms.Panel panAmtDiff;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblEffectiveRate;
        private System.Windows.Forms.Label label1;
    }
}
