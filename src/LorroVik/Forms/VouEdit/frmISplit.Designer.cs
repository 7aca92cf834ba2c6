namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmISplit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.fldCusFld = new Gartevex.LorroVik.Engine.PanelFields.pfCusFields();
            this.fldAmount = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldAccount = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldSide = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.fldQty = new Gartevex.LorroVik.Engine.Fields.AqUQty();
            this.fldRate = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldUSeItem = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.panSrc = new System.Windows.Forms.Panel();
            this.cmdShowTarg = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdShowSrc = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblAdjQty = new System.Windows.Forms.Label();
            this.lblSrcVou = new System.Windows.Forms.Label();
            this.panAmtDiff = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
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
            this.cmdAmount = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldGodown = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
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
            this.fldOtherRates = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.panTaxCal = new System.Windows.Forms.Panel();
            this.lblTaxCalcNewTag = new System.Windows.Forms.Label();
            this.lblTaxCalcShouldBe = new System.Windows.Forms.Label();
            this.lblTaxCalcCur = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdCorrectTaxCalc = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldUnit = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.lblPrUnit = new System.Windows.Forms.Label();
            this.fldRemark = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panCsSplit = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCSplitDetails = new System.Windows.Forms.Label();
            this.cmdChangeCsSplit = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldMRP = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.stack = new Gartevex.LorroVik.Engine.Panels.pVertStack();
            this.panUseItem = new System.Windows.Forms.Panel();
            this.panItem = new System.Windows.Forms.Panel();
            this.fldItemList = new Gartevex.LorroVik.Engine.Fields.AqPosItem();
            this.lblItemTax = new System.Windows.Forms.Label();
            this.lblGodownBal = new System.Windows.Forms.Label();
            this.lblItemBal = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panMRP = new System.Windows.Forms.Panel();
            this.panBatch = new System.Windows.Forms.Panel();
            this.cmdChangeBatch = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblBatchInfo = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAccTax = new System.Windows.Forms.Label();
            this.lblAccBal = new System.Windows.Forms.Label();
            this.panAssVal = new System.Windows.Forms.Panel();
            this.fldAsesVal = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldHasAsesVal = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panSrc.SuspendLayout();
            this.panAmtDiff.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panDiscount.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panRates.SuspendLayout();
            this.panTaxCal.SuspendLayout();
            this.panCsSplit.SuspendLayout();
            this.panel2.SuspendLayout();
            this.stack.SuspendLayout();
            this.panUseItem.SuspendLayout();
            this.panItem.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panMRP.SuspendLayout();
            this.panBatch.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panAssVal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(698, 560);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.stack);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(603, 552);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(611, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 489);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(611, 497);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldCusFld
            // 
            this.fldCusFld.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCusFld.Location = new System.Drawing.Point(3, 732);
            this.fldCusFld.Name = "fldCusFld";
            this.fldCusFld.Size = new System.Drawing.Size(578, 112);
            this.fldCusFld.TabIndex = 16;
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
            this.fldAmount.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAmount_aqValueChangedByUser);
            this.fldAmount.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAmount_aqValueChanged);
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
            this.fldAccount.Location = new System.Drawing.Point(3, 3);
            this.fldAccount.Margin = new System.Windows.Forms.Padding(1);
            this.fldAccount.Name = "fldAccount";
            this.fldAccount.Size = new System.Drawing.Size(416, 31);
            this.fldAccount.TabIndex = 5;
            this.fldAccount.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldAccount_aqValueChanged);
            this.fldAccount.FldLostFocus += new Gartevex.LorroVik.Engine.Fields.FocusChanged(this.fldAccount_aqLostFocus);
            // 
            // fldSide
            // 
            this.fldSide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSide.aqButtons = "Debit|Credit";
            this.fldSide.aqStrID = null;
            this.fldSide.BackColor = System.Drawing.Color.Transparent;
            this.fldSide.Error = "";
            this.fldSide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldSide.LableAlignID = null;
            this.fldSide.Location = new System.Drawing.Point(1, 1);
            this.fldSide.Margin = new System.Windows.Forms.Padding(1);
            this.fldSide.Name = "fldSide";
            this.fldSide.Size = new System.Drawing.Size(582, 29);
            this.fldSide.TabIndex = 1;
            this.fldSide.TabStop = false;
            this.fldSide.Visible = false;
            // 
            // fldQty
            // 
            this.fldQty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldQty.aqStrID = "t_qntty";
            this.fldQty.BackColor = System.Drawing.Color.Transparent;
            this.fldQty.Error = "";
            this.fldQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldQty.IsFieldRequired = true;
            this.fldQty.LableAlignID = "1";
            this.fldQty.Location = new System.Drawing.Point(0, 0);
            this.fldQty.Margin = new System.Windows.Forms.Padding(0);
            this.fldQty.Name = "fldQty";
            this.fldQty.Size = new System.Drawing.Size(143, 31);
            this.fldQty.TabIndex = 6;
            this.fldQty.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldQty_aqValueChangedByUser);
            this.fldQty.aqValidateValue += new Gartevex.LorroVik.Engine.Fields.ValidateValue(this.fldQty_aqValidateValue);
            // 
            // fldRate
            // 
            this.fldRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldRate.aqStrID = "t_rate";
            this.fldRate.BackColor = System.Drawing.Color.Transparent;
            this.fldRate.Error = "";
            this.fldRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRate.LableAlignID = null;
            this.fldRate.Location = new System.Drawing.Point(287, 1);
            this.fldRate.Margin = new System.Windows.Forms.Padding(1);
            this.fldRate.Name = "fldRate";
            this.fldRate.Size = new System.Drawing.Size(141, 31);
            this.fldRate.TabIndex = 8;
            this.fldRate.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldRate_aqValueChangedByUser);
            this.fldRate.FldLostFocus += new Gartevex.LorroVik.Engine.Fields.FocusChanged(this.fldRate_aqLostFocus);
            // 
            // fldUSeItem
            // 
            this.fldUSeItem.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldUSeItem.aqStrID = "t_use_item";
            this.fldUSeItem.BackColor = System.Drawing.Color.Transparent;
            this.fldUSeItem.Error = "";
            this.fldUSeItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldUSeItem.LableAlignID = null;
            this.fldUSeItem.Location = new System.Drawing.Point(2, 1);
            this.fldUSeItem.Margin = new System.Windows.Forms.Padding(1);
            this.fldUSeItem.Name = "fldUSeItem";
            this.fldUSeItem.Size = new System.Drawing.Size(100, 29);
            this.fldUSeItem.TabIndex = 2;
            this.fldUSeItem.TabStop = false;
            this.fldUSeItem.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldUSeItem_aqValueChanged);
            // 
            // panSrc
            // 
            this.panSrc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panSrc.BackColor = System.Drawing.Color.LavenderBlush;
            this.panSrc.Controls.Add(this.cmdShowTarg);
            this.panSrc.Controls.Add(this.cmdShowSrc);
            this.panSrc.Controls.Add(this.lblAdjQty);
            this.panSrc.Controls.Add(this.lblSrcVou);
            this.panSrc.Location = new System.Drawing.Point(3, 34);
            this.panSrc.Name = "panSrc";
            this.panSrc.Size = new System.Drawing.Size(578, 26);
            this.panSrc.TabIndex = 0;
            // 
            // cmdShowTarg
            // 
            this.cmdShowTarg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdShowTarg.aqStrID = null;
            this.cmdShowTarg.BackColor = System.Drawing.Color.LavenderBlush;
            this.cmdShowTarg.FlatAppearance.BorderSize = 0;
            this.cmdShowTarg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdShowTarg.Image = global::Gartevex.Properties.Resources.iLinkOut;
            this.cmdShowTarg.Location = new System.Drawing.Point(553, 2);
            this.cmdShowTarg.Name = "cmdShowTarg";
            this.cmdShowTarg.Size = new System.Drawing.Size(20, 20);
            this.cmdShowTarg.TabIndex = 9;
            this.cmdShowTarg.TabStop = false;
            this.cmdShowTarg.Text = "<NULL>";
            this.cmdShowTarg.UseVisualStyleBackColor = false;
            this.cmdShowTarg.Click += new System.EventHandler(this.cmdShowTarg_Click);
            // 
            // cmdShowSrc
            // 
            this.cmdShowSrc.aqStrID = null;
            this.cmdShowSrc.BackColor = System.Drawing.Color.LavenderBlush;
            this.cmdShowSrc.FlatAppearance.BorderSize = 0;
            this.cmdShowSrc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdShowSrc.Image = global::Gartevex.Properties.Resources.iLinkIn;
            this.cmdShowSrc.Location = new System.Drawing.Point(2, 2);
            this.cmdShowSrc.Name = "cmdShowSrc";
            this.cmdShowSrc.Size = new System.Drawing.Size(20, 20);
            this.cmdShowSrc.TabIndex = 9;
            this.cmdShowSrc.TabStop = false;
            this.cmdShowSrc.Text = "<NULL>";
            this.cmdShowSrc.UseVisualStyleBackColor = false;
            this.cmdShowSrc.Click += new System.EventHandler(this.cmdShowSrc_Click);
            // 
            // lblAdjQty
            // 
            this.lblAdjQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAdjQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdjQty.Location = new System.Drawing.Point(207, 6);
            this.lblAdjQty.Name = "lblAdjQty";
            this.lblAdjQty.Size = new System.Drawing.Size(107, 13);
            this.lblAdjQty.TabIndex = 0;
            this.lblAdjQty.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSrcVou
            // 
            this.lblSrcVou.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSrcVou.Location = new System.Drawing.Point(24, 6);
            this.lblSrcVou.Name = "lblSrcVou";
            this.lblSrcVou.Size = new System.Drawing.Size(194, 13);
            this.lblSrcVou.TabIndex = 0;
            // 
            // panAmtDiff
            // 
            this.panAmtDiff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panAmtDiff.BackColor = System.Drawing.Color.Transparent;
            this.panAmtDiff.Controls.Add(this.flowLayoutPanel1);
            this.panAmtDiff.Location = new System.Drawing.Point(3, 440);
            this.panAmtDiff.Name = "panAmtDiff";
            this.panAmtDiff.Size = new System.Drawing.Size(578, 55);
            this.panAmtDiff.TabIndex = 13;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panDiscount);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(569, 53);
            this.flowLayoutPanel1.TabIndex = 13;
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
            this.panDiscount.Location = new System.Drawing.Point(0, 0);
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
            this.panel3.Location = new System.Drawing.Point(437, 0);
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
            // fldGodown
            // 
            this.fldGodown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldGodown.aqStrID = "t_godown";
            this.fldGodown.BackColor = System.Drawing.Color.Transparent;
            this.fldGodown.DataSource = "godown";
            this.fldGodown.Error = "";
            this.fldGodown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGodown.IsFieldRequired = true;
            this.fldGodown.LableAlignID = "1";
            this.fldGodown.Location = new System.Drawing.Point(8, 49);
            this.fldGodown.Margin = new System.Windows.Forms.Padding(1);
            this.fldGodown.Name = "fldGodown";
            this.fldGodown.Size = new System.Drawing.Size(284, 31);
            this.fldGodown.TabIndex = 4;
            this.fldGodown.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldGodown_aqValueChanged);
            // 
            // txtRateDetault
            // 
            this.txtRateDetault.AutoSize = true;
            this.txtRateDetault.BackColor = System.Drawing.Color.Transparent;
            this.txtRateDetault.Location = new System.Drawing.Point(3, 19);
            this.txtRateDetault.Name = "txtRateDetault";
            this.txtRateDetault.Size = new System.Drawing.Size(149, 15);
            this.txtRateDetault.TabIndex = 0;
            this.txtRateDetault.Text = "Rate from default price list";
            // 
            // txtRatePrList
            // 
            this.txtRatePrList.AutoSize = true;
            this.txtRatePrList.BackColor = System.Drawing.Color.Transparent;
            this.txtRatePrList.Location = new System.Drawing.Point(3, 3);
            this.txtRatePrList.Name = "txtRatePrList";
            this.txtRatePrList.Size = new System.Drawing.Size(149, 15);
            this.txtRatePrList.TabIndex = 0;
            this.txtRatePrList.Text = "Rate from default price list";
            // 
            // txtRateLaset
            // 
            this.txtRateLaset.AutoSize = true;
            this.txtRateLaset.BackColor = System.Drawing.Color.Transparent;
            this.txtRateLaset.Location = new System.Drawing.Point(3, 36);
            this.txtRateLaset.Name = "txtRateLaset";
            this.txtRateLaset.Size = new System.Drawing.Size(75, 15);
            this.txtRateLaset.TabIndex = 0;
            this.txtRateLaset.Text = "Recent Rate";
            // 
            // lblRateDefault
            // 
            this.lblRateDefault.BackColor = System.Drawing.Color.Transparent;
            this.lblRateDefault.Location = new System.Drawing.Point(174, 19);
            this.lblRateDefault.Name = "lblRateDefault";
            this.lblRateDefault.Size = new System.Drawing.Size(113, 15);
            this.lblRateDefault.TabIndex = 0;
            this.lblRateDefault.Text = "lblRateDefault";
            this.lblRateDefault.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRatePrList
            // 
            this.lblRatePrList.BackColor = System.Drawing.Color.Transparent;
            this.lblRatePrList.Location = new System.Drawing.Point(174, 3);
            this.lblRatePrList.Name = "lblRatePrList";
            this.lblRatePrList.Size = new System.Drawing.Size(113, 15);
            this.lblRatePrList.TabIndex = 0;
            this.lblRatePrList.Text = "lblRatePrList";
            this.lblRatePrList.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRateLaset
            // 
            this.lblRateLaset.BackColor = System.Drawing.Color.Transparent;
            this.lblRateLaset.Location = new System.Drawing.Point(174, 36);
            this.lblRateLaset.Name = "lblRateLaset";
            this.lblRateLaset.Size = new System.Drawing.Size(113, 15);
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
            this.lnkUseDefault.Size = new System.Drawing.Size(29, 15);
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
            this.lnkUsePrList.Size = new System.Drawing.Size(29, 15);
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
            this.lnkUseLast.Size = new System.Drawing.Size(29, 15);
            this.lnkUseLast.TabIndex = 11;
            this.lnkUseLast.TabStop = true;
            this.lnkUseLast.Text = "Use";
            this.lnkUseLast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUseLast_LinkClicked);
            // 
            // panRates
            // 
            this.panRates.BackColor = System.Drawing.Color.Transparent;
            this.panRates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panRates.Controls.Add(this.fldOtherRates);
            this.panRates.Controls.Add(this.txtRatePrList);
            this.panRates.Controls.Add(this.lnkUseLast);
            this.panRates.Controls.Add(this.txtRateDetault);
            this.panRates.Controls.Add(this.lnkUsePrList);
            this.panRates.Controls.Add(this.lblRateDefault);
            this.panRates.Controls.Add(this.lnkUseDefault);
            this.panRates.Controls.Add(this.lblRatePrList);
            this.panRates.Controls.Add(this.txtRateLaset);
            this.panRates.Controls.Add(this.lblRateLaset);
            this.panRates.Location = new System.Drawing.Point(176, 3);
            this.panRates.Name = "panRates";
            this.panRates.Size = new System.Drawing.Size(390, 88);
            this.panRates.TabIndex = 10;
            this.panRates.Visible = false;
            // 
            // fldOtherRates
            // 
            this.fldOtherRates.aqStrID = "@All Rates";
            this.fldOtherRates.BackColor = System.Drawing.Color.Transparent;
            this.fldOtherRates.DataSource = null;
            this.fldOtherRates.Error = "";
            this.fldOtherRates.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldOtherRates.LableAlignID = null;
            this.fldOtherRates.Location = new System.Drawing.Point(6, 53);
            this.fldOtherRates.Margin = new System.Windows.Forms.Padding(0);
            this.fldOtherRates.Name = "fldOtherRates";
            this.fldOtherRates.Size = new System.Drawing.Size(340, 33);
            this.fldOtherRates.TabIndex = 12;
            this.fldOtherRates.TabStop = false;
            this.fldOtherRates.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldOtherRates_aqValueChangedByUser);
            // 
            // panTaxCal
            // 
            this.panTaxCal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panTaxCal.BackColor = System.Drawing.Color.Pink;
            this.panTaxCal.Controls.Add(this.cmdCorrectTaxCalc);
            this.panTaxCal.Controls.Add(this.lblTaxCalcNewTag);
            this.panTaxCal.Controls.Add(this.lblTaxCalcShouldBe);
            this.panTaxCal.Controls.Add(this.lblTaxCalcCur);
            this.panTaxCal.Controls.Add(this.label6);
            this.panTaxCal.Location = new System.Drawing.Point(3, 541);
            this.panTaxCal.Name = "panTaxCal";
            this.panTaxCal.Size = new System.Drawing.Size(578, 49);
            this.panTaxCal.TabIndex = 14;
            this.panTaxCal.Visible = false;
            // 
            // lblTaxCalcNewTag
            // 
            this.lblTaxCalcNewTag.AutoSize = true;
            this.lblTaxCalcNewTag.Location = new System.Drawing.Point(4, 27);
            this.lblTaxCalcNewTag.Name = "lblTaxCalcNewTag";
            this.lblTaxCalcNewTag.Size = new System.Drawing.Size(70, 15);
            this.lblTaxCalcNewTag.TabIndex = 0;
            this.lblTaxCalcNewTag.Text = "Should Be :";
            this.lblTaxCalcNewTag.Visible = false;
            // 
            // lblTaxCalcShouldBe
            // 
            this.lblTaxCalcShouldBe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxCalcShouldBe.ForeColor = System.Drawing.Color.DarkRed;
            this.lblTaxCalcShouldBe.Location = new System.Drawing.Point(101, 27);
            this.lblTaxCalcShouldBe.Name = "lblTaxCalcShouldBe";
            this.lblTaxCalcShouldBe.Size = new System.Drawing.Size(186, 13);
            this.lblTaxCalcShouldBe.TabIndex = 0;
            this.lblTaxCalcShouldBe.Text = " ------------- ";
            this.lblTaxCalcShouldBe.Visible = false;
            // 
            // lblTaxCalcCur
            // 
            this.lblTaxCalcCur.AutoSize = true;
            this.lblTaxCalcCur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxCalcCur.ForeColor = System.Drawing.Color.Black;
            this.lblTaxCalcCur.Location = new System.Drawing.Point(113, 9);
            this.lblTaxCalcCur.Name = "lblTaxCalcCur";
            this.lblTaxCalcCur.Size = new System.Drawing.Size(11, 13);
            this.lblTaxCalcCur.TabIndex = 0;
            this.lblTaxCalcCur.Text = " ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "Tax Calculations :";
            // 
            // cmdCorrectTaxCalc
            // 
            this.cmdCorrectTaxCalc.aqStrID = "t_change";
            this.cmdCorrectTaxCalc.BackColor = System.Drawing.Color.Transparent;
            this.cmdCorrectTaxCalc.FlatAppearance.BorderSize = 0;
            this.cmdCorrectTaxCalc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCorrectTaxCalc.Location = new System.Drawing.Point(324, 22);
            this.cmdCorrectTaxCalc.Name = "cmdCorrectTaxCalc";
            this.cmdCorrectTaxCalc.Size = new System.Drawing.Size(75, 23);
            this.cmdCorrectTaxCalc.TabIndex = 1;
            this.cmdCorrectTaxCalc.TabStop = false;
            this.cmdCorrectTaxCalc.Text = "Change";
            this.cmdCorrectTaxCalc.UseVisualStyleBackColor = true;
            this.cmdCorrectTaxCalc.Visible = false;
            this.cmdCorrectTaxCalc.Click += new System.EventHandler(this.cmdCorrectTaxCalc_Click);
            // 
            // fldUnit
            // 
            this.fldUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldUnit.aqStrID = "t_unit";
            this.fldUnit.BackColor = System.Drawing.Color.Transparent;
            this.fldUnit.DataSource = null;
            this.fldUnit.Error = "";
            this.fldUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldUnit.LableAlignID = null;
            this.fldUnit.Location = new System.Drawing.Point(143, 0);
            this.fldUnit.Margin = new System.Windows.Forms.Padding(0);
            this.fldUnit.Name = "fldUnit";
            this.fldUnit.Size = new System.Drawing.Size(143, 33);
            this.fldUnit.TabIndex = 7;
            this.fldUnit.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldUnit_aqValueChanged);
            this.fldUnit.FldLostFocus += new Gartevex.LorroVik.Engine.Fields.FocusChanged(this.fldUnit_FldLostFocus);
            // 
            // lblPrUnit
            // 
            this.lblPrUnit.AutoSize = true;
            this.lblPrUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblPrUnit.Location = new System.Drawing.Point(3, 0);
            this.lblPrUnit.Name = "lblPrUnit";
            this.lblPrUnit.Size = new System.Drawing.Size(41, 15);
            this.lblPrUnit.TabIndex = 9;
            this.lblPrUnit.Text = "label3";
            // 
            // fldRemark
            // 
            this.fldRemark.aqStrID = "t_rem";
            this.fldRemark.BackColor = System.Drawing.Color.Transparent;
            this.fldRemark.Error = "";
            this.fldRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRemark.LableAlignID = "1";
            this.fldRemark.Location = new System.Drawing.Point(0, 593);
            this.fldRemark.Margin = new System.Windows.Forms.Padding(0);
            this.fldRemark.MaxLength = 32767;
            this.fldRemark.Name = "fldRemark";
            this.fldRemark.Size = new System.Drawing.Size(584, 31);
            this.fldRemark.TabIndex = 15;
            // 
            // panCsSplit
            // 
            this.panCsSplit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panCsSplit.Controls.Add(this.panel2);
            this.panCsSplit.Controls.Add(this.lblCSplitDetails);
            this.panCsSplit.Controls.Add(this.cmdChangeCsSplit);
            this.panCsSplit.Location = new System.Drawing.Point(3, 627);
            this.panCsSplit.Name = "panCsSplit";
            this.panCsSplit.Size = new System.Drawing.Size(578, 99);
            this.panCsSplit.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel2.Controls.Add(this.label3);
            this.panel2.ForeColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(575, 23);
            this.panel2.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Cost Center Splits :";
            // 
            // lblCSplitDetails
            // 
            this.lblCSplitDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCSplitDetails.Location = new System.Drawing.Point(3, 27);
            this.lblCSplitDetails.Name = "lblCSplitDetails";
            this.lblCSplitDetails.Size = new System.Drawing.Size(491, 68);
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
            this.cmdChangeCsSplit.Location = new System.Drawing.Point(500, 72);
            this.cmdChangeCsSplit.Name = "cmdChangeCsSplit";
            this.cmdChangeCsSplit.Size = new System.Drawing.Size(75, 23);
            this.cmdChangeCsSplit.TabIndex = 1;
            this.cmdChangeCsSplit.Text = "Change";
            this.cmdChangeCsSplit.UseVisualStyleBackColor = true;
            this.cmdChangeCsSplit.Click += new System.EventHandler(this.cmdChangeCsSplit_Click);
            // 
            // fldMRP
            // 
            this.fldMRP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldMRP.aqStrID = "t_mrp";
            this.fldMRP.BackColor = System.Drawing.Color.Transparent;
            this.fldMRP.Error = "";
            this.fldMRP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMRP.IsFieldRequired = true;
            this.fldMRP.LableAlignID = null;
            this.fldMRP.Location = new System.Drawing.Point(0, 0);
            this.fldMRP.Margin = new System.Windows.Forms.Padding(0);
            this.fldMRP.Name = "fldMRP";
            this.fldMRP.Size = new System.Drawing.Size(139, 31);
            this.fldMRP.TabIndex = 8;
            this.fldMRP.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldRate_aqValueChangedByUser);
            this.fldMRP.FldLostFocus += new Gartevex.LorroVik.Engine.Fields.FocusChanged(this.fldRate_aqLostFocus);
            // 
            // stack
            // 
            this.stack.AutoScroll = true;
            this.stack.BackColor = System.Drawing.Color.Transparent;
            this.stack.Controls.Add(this.fldSide);
            this.stack.Controls.Add(this.panSrc);
            this.stack.Controls.Add(this.panUseItem);
            this.stack.Controls.Add(this.panItem);
            this.stack.Controls.Add(this.panBatch);
            this.stack.Controls.Add(this.panel1);
            this.stack.Controls.Add(this.panAmtDiff);
            this.stack.Controls.Add(this.panAssVal);
            this.stack.Controls.Add(this.panTaxCal);
            this.stack.Controls.Add(this.fldRemark);
            this.stack.Controls.Add(this.panCsSplit);
            this.stack.Controls.Add(this.fldCusFld);
            this.stack.Location = new System.Drawing.Point(0, 0);
            this.stack.Name = "stack";
            this.stack.Size = new System.Drawing.Size(600, 550);
            this.stack.TabIndex = 18;
            // 
            // panUseItem
            // 
            this.panUseItem.Controls.Add(this.fldUSeItem);
            this.panUseItem.Location = new System.Drawing.Point(3, 66);
            this.panUseItem.Name = "panUseItem";
            this.panUseItem.Size = new System.Drawing.Size(578, 34);
            this.panUseItem.TabIndex = 2;
            // 
            // panItem
            // 
            this.panItem.Controls.Add(this.fldItemList);
            this.panItem.Controls.Add(this.lblItemTax);
            this.panItem.Controls.Add(this.lblGodownBal);
            this.panItem.Controls.Add(this.lblItemBal);
            this.panItem.Controls.Add(this.tableLayoutPanel2);
            this.panItem.Controls.Add(this.tableLayoutPanel1);
            this.panItem.Controls.Add(this.fldGodown);
            this.panItem.Location = new System.Drawing.Point(3, 106);
            this.panItem.Name = "panItem";
            this.panItem.Size = new System.Drawing.Size(578, 217);
            this.panItem.TabIndex = 3;
            // 
            // fldItemList
            // 
            this.fldItemList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldItemList.aqStrID = "t_item";
            this.fldItemList.BackColor = System.Drawing.Color.Transparent;
            this.fldItemList.DataSource = "item";
            this.fldItemList.Error = "";
            this.fldItemList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldItemList.LableAlignID = null;
            this.fldItemList.Location = new System.Drawing.Point(2, 2);
            this.fldItemList.Margin = new System.Windows.Forms.Padding(0);
            this.fldItemList.Name = "fldItemList";
            this.fldItemList.Size = new System.Drawing.Size(414, 31);
            this.fldItemList.TabIndex = 7;
            this.fldItemList.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldItemList_aqValueChanged);
            this.fldItemList.FldLostFocus += new Gartevex.LorroVik.Engine.Fields.FocusChanged(this.fldItemList_FldLostFocus);
            // 
            // lblItemTax
            // 
            this.lblItemTax.BackColor = System.Drawing.Color.Thistle;
            this.lblItemTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblItemTax.ForeColor = System.Drawing.Color.Black;
            this.lblItemTax.Location = new System.Drawing.Point(437, 23);
            this.lblItemTax.Name = "lblItemTax";
            this.lblItemTax.Size = new System.Drawing.Size(134, 21);
            this.lblItemTax.TabIndex = 6;
            this.lblItemTax.Text = "label4";
            this.lblItemTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGodownBal
            // 
            this.lblGodownBal.Location = new System.Drawing.Point(307, 53);
            this.lblGodownBal.Name = "lblGodownBal";
            this.lblGodownBal.Size = new System.Drawing.Size(134, 19);
            this.lblGodownBal.TabIndex = 6;
            this.lblGodownBal.Text = "label4";
            this.lblGodownBal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItemBal
            // 
            this.lblItemBal.Location = new System.Drawing.Point(437, 4);
            this.lblItemBal.Name = "lblItemBal";
            this.lblItemBal.Size = new System.Drawing.Size(134, 19);
            this.lblItemBal.TabIndex = 6;
            this.lblItemBal.Text = "label4";
            this.lblItemBal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.5026F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 69.4974F));
            this.tableLayoutPanel2.Controls.Add(this.lblPrUnit, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panRates, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 120);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(569, 94);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.panMRP, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.fldQty, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.fldUnit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.fldRate, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 84);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(573, 29);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // panMRP
            // 
            this.panMRP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panMRP.Controls.Add(this.fldMRP);
            this.panMRP.Location = new System.Drawing.Point(429, 0);
            this.panMRP.Margin = new System.Windows.Forms.Padding(0);
            this.panMRP.Name = "panMRP";
            this.panMRP.Size = new System.Drawing.Size(144, 32);
            this.panMRP.TabIndex = 9;
            this.panMRP.Visible = false;
            // 
            // panBatch
            // 
            this.panBatch.Controls.Add(this.cmdChangeBatch);
            this.panBatch.Controls.Add(this.lblBatchInfo);
            this.panBatch.Controls.Add(this.label7);
            this.panBatch.Location = new System.Drawing.Point(3, 329);
            this.panBatch.Name = "panBatch";
            this.panBatch.Size = new System.Drawing.Size(578, 44);
            this.panBatch.TabIndex = 3;
            this.panBatch.Visible = false;
            // 
            // cmdChangeBatch
            // 
            this.cmdChangeBatch.aqStrID = "t_change";
            this.cmdChangeBatch.BackColor = System.Drawing.Color.Transparent;
            this.cmdChangeBatch.FlatAppearance.BorderSize = 0;
            this.cmdChangeBatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdChangeBatch.Location = new System.Drawing.Point(290, 10);
            this.cmdChangeBatch.Name = "cmdChangeBatch";
            this.cmdChangeBatch.Size = new System.Drawing.Size(75, 23);
            this.cmdChangeBatch.TabIndex = 2;
            this.cmdChangeBatch.TabStop = false;
            this.cmdChangeBatch.Text = "Change";
            this.cmdChangeBatch.UseVisualStyleBackColor = true;
            this.cmdChangeBatch.Click += new System.EventHandler(this.cmdChangeBatch_Click);
            // 
            // lblBatchInfo
            // 
            this.lblBatchInfo.AutoSize = true;
            this.lblBatchInfo.Location = new System.Drawing.Point(60, 14);
            this.lblBatchInfo.Name = "lblBatchInfo";
            this.lblBatchInfo.Size = new System.Drawing.Size(44, 15);
            this.lblBatchInfo.TabIndex = 0;
            this.lblBatchInfo.Text = "Batch :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "Batch :";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblAccTax);
            this.panel1.Controls.Add(this.lblAccBal);
            this.panel1.Controls.Add(this.fldAccount);
            this.panel1.Location = new System.Drawing.Point(3, 379);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(578, 55);
            this.panel1.TabIndex = 4;
            // 
            // lblAccTax
            // 
            this.lblAccTax.BackColor = System.Drawing.Color.Thistle;
            this.lblAccTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAccTax.ForeColor = System.Drawing.Color.Black;
            this.lblAccTax.Location = new System.Drawing.Point(437, 26);
            this.lblAccTax.Name = "lblAccTax";
            this.lblAccTax.Size = new System.Drawing.Size(134, 21);
            this.lblAccTax.TabIndex = 6;
            this.lblAccTax.Text = "label4";
            this.lblAccTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAccBal
            // 
            this.lblAccBal.Location = new System.Drawing.Point(440, 7);
            this.lblAccBal.Name = "lblAccBal";
            this.lblAccBal.Size = new System.Drawing.Size(131, 19);
            this.lblAccBal.TabIndex = 6;
            this.lblAccBal.Text = "label4";
            this.lblAccBal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panAssVal
            // 
            this.panAssVal.Controls.Add(this.fldAsesVal);
            this.panAssVal.Controls.Add(this.fldHasAsesVal);
            this.panAssVal.Location = new System.Drawing.Point(3, 501);
            this.panAssVal.Name = "panAssVal";
            this.panAssVal.Size = new System.Drawing.Size(578, 34);
            this.panAssVal.TabIndex = 4;
            // 
            // fldAsesVal
            // 
            this.fldAsesVal.aqStrID = "t_ases_val";
            this.fldAsesVal.BackColor = System.Drawing.Color.Transparent;
            this.fldAsesVal.Error = "";
            this.fldAsesVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAsesVal.LableAlignID = null;
            this.fldAsesVal.Location = new System.Drawing.Point(329, 1);
            this.fldAsesVal.Margin = new System.Windows.Forms.Padding(1);
            this.fldAsesVal.Name = "fldAsesVal";
            this.fldAsesVal.Size = new System.Drawing.Size(212, 31);
            this.fldAsesVal.TabIndex = 13;
            // 
            // fldHasAsesVal
            // 
            this.fldHasAsesVal.aqStrID = "t_has_ases_val";
            this.fldHasAsesVal.BackColor = System.Drawing.Color.Transparent;
            this.fldHasAsesVal.Error = "";
            this.fldHasAsesVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldHasAsesVal.LableAlignID = null;
            this.fldHasAsesVal.Location = new System.Drawing.Point(2, 1);
            this.fldHasAsesVal.Margin = new System.Windows.Forms.Padding(0);
            this.fldHasAsesVal.Name = "fldHasAsesVal";
            this.fldHasAsesVal.Size = new System.Drawing.Size(319, 29);
            this.fldHasAsesVal.TabIndex = 0;
            this.fldHasAsesVal.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldHasAsesVal_aqValueChangedByUser);
            // 
            // frmISplit
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.aqNoAutoTabSeq = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(698, 599);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmISplit";
            this.Load += new System.EventHandler(this.frmISplit_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panSrc.ResumeLayout(false);
            this.panAmtDiff.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panDiscount.ResumeLayout(false);
            this.panDiscount.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panRates.ResumeLayout(false);
            this.panRates.PerformLayout();
            this.panTaxCal.ResumeLayout(false);
            this.panTaxCal.PerformLayout();
            this.panCsSplit.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.stack.ResumeLayout(false);
            this.panUseItem.ResumeLayout(false);
            this.panItem.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panMRP.ResumeLayout(false);
            this.panBatch.ResumeLayout(false);
            this.panBatch.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panAssVal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.PanelFields.pfCusFields fldCusFld;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldAmount;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldAccount;
        private Gartevex.LorroVik.Engine.Fields.AqRadioList fldSide;
        private Gartevex.LorroVik.Engine.Fields.AqUQty fldQty;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldRate;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldUSeItem;
        private System.Windows.Forms.Panel panSrc;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdShowSrc;
        private System.Windows.Forms.Label lblSrcVou;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdShowTarg;
        private System.Windows.Forms.Label lblAdjQty;
        private System.Windows.Forms.Panel panAmtDiff;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldGodown;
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
        private System.Windows.Forms.Panel panTaxCal;
        private System.Windows.Forms.Label lblTaxCalcNewTag;
        private System.Windows.Forms.Label lblTaxCalcShouldBe;
        private System.Windows.Forms.Label lblTaxCalcCur;
        private System.Windows.Forms.Label label6;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdCorrectTaxCalc;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdReCompute;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldUnit;
        private System.Windows.Forms.Label lblPrUnit;
        private Gartevex.LorroVik.Engine.Fields.AqString fldRemark;
        private System.Windows.Forms.Panel panCsSplit;
        private System.Windows.Forms.Label lblCSplitDetails;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdChangeCsSplit;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldMRP;
        private Gartevex.LorroVik.Engine.Panels.pVertStack stack;
        private System.Windows.Forms.Panel panUseItem;
        private System.Windows.Forms.Panel panItem;
        private System.Windows.Forms.Panel panMRP;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblItemBal;
        private System.Windows.Forms.Label lblAccBal;
        private System.Windows.Forms.Label lblItemTax;
        private System.Windows.Forms.Label lblAccTax;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAmount;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDiscount;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldDiscount;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDiscountPerc;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldDiscountPerc;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDiscountRate;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldDiscountRate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panDiscount;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblGodownBal;
        private System.Windows.Forms.Panel panBatch;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdChangeBatch;
        private System.Windows.Forms.Label lblBatchInfo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panAssVal;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldHasAsesVal;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldAsesVal;
        private Gartevex.LorroVik.Engine.Fields.AqPosItem fldItemList;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldOtherRates;
    }
}
