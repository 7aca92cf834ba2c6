namespace Gartevex.LorroVik.Forms.Comp
{
    partial class frmEditComp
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
            this.fldDeprRoundTo = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldDeprRoundMethod = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.fldGrtSalePurc = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.fldGrtPriceList = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldMonth = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldYear = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.fldDescr = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.cGroupBox2 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.fldAddrState = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldAddrCountry = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddrLine1 = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddrLine2 = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddrPin = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddrCity = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.cGroupBox1 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.lblCurrencyExample = new System.Windows.Forms.Label();
            this.fldDigits = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.fldHigher = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldLower = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.acGroupBox1 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.rbHalfDeprSixMonth = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.rbHalfDeprDays = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.fldHalfDeprDays = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.tabPage1 = new Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage();
            this.tabPage2 = new Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabs = new Gartevex.LorroVik.Engine.Controls.acTabs.acTabControl();
            this.pageDetails = new Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage();
            this.label25 = new System.Windows.Forms.Label();
            this.fldBookStart = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.fldPrName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.pageVouEntry = new Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage();
            this.fldZeroEntryAcc = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldZeroEntrySP = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldCBinJV = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.gbVouEntFields = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmdISplitFld13 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmdISplitFld06 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmdISplitFld08 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmdISplitFld07 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmdISplitFld01 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmdISplitFld04 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmdISplitFld10 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmdISplitFld03 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmdISplitFld14 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cmdISplitFld15 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmdISplitFld12 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmdISplitFld11 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmdISplitFld05 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmdISplitFld02 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmdISplitFld09 = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pageOptions = new Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage();
            this.fldPrnNoAsk = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldUserInv = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldUseCC = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.acGroupBox2 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.fldRoundAccount = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldInvRoundMethod = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldInvRoundTo = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.pageGST = new Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage();
            this.fldGSTN = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panLUTBond = new System.Windows.Forms.Panel();
            this.lblLUTBondDet = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.cmdLUTBondDet = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panRegType = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.cmdChangeGSTRates = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panRate0 = new System.Windows.Forms.Panel();
            this.lblGstDate0 = new System.Windows.Forms.Label();
            this.lblGstRate0 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panRate1 = new System.Windows.Forms.Panel();
            this.lblGstDate1 = new System.Windows.Forms.Label();
            this.lblGstRate1 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.panRate2 = new System.Windows.Forms.Panel();
            this.lblGstDate2 = new System.Windows.Forms.Label();
            this.lblGstRate2 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.chkURDRCM = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.chkGST = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.fldStateOther = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.cGroupBox2.SuspendLayout();
            this.cGroupBox1.SuspendLayout();
            this.acGroupBox1.SuspendLayout();
            this.tabs.SuspendLayout();
            this.pageDetails.SuspendLayout();
            this.pageVouEntry.SuspendLayout();
            this.gbVouEntFields.SuspendLayout();
            this.pageOptions.SuspendLayout();
            this.acGroupBox2.SuspendLayout();
            this.pageGST.SuspendLayout();
            this.panLUTBond.SuspendLayout();
            this.panRegType.SuspendLayout();
            this.panRate0.SuspendLayout();
            this.panRate1.SuspendLayout();
            this.panRate2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(799, 540);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.tabs);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(704, 532);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(712, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 469);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(712, 477);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldDeprRoundTo
            // 
            this.fldDeprRoundTo.aqStrID = "t_rnd_to";
            this.fldDeprRoundTo.BackColor = System.Drawing.Color.Transparent;
            this.fldDeprRoundTo.Error = "";
            this.fldDeprRoundTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDeprRoundTo.LableAlignID = null;
            this.fldDeprRoundTo.Location = new System.Drawing.Point(357, 26);
            this.fldDeprRoundTo.Margin = new System.Windows.Forms.Padding(0);
            this.fldDeprRoundTo.Name = "fldDeprRoundTo";
            this.fldDeprRoundTo.Size = new System.Drawing.Size(124, 31);
            this.fldDeprRoundTo.TabIndex = 11;
            // 
            // fldDeprRoundMethod
            // 
            this.fldDeprRoundMethod.aqStrID = "t_rnd_method";
            this.fldDeprRoundMethod.BackColor = System.Drawing.Color.Transparent;
            this.fldDeprRoundMethod.DataSource = null;
            this.fldDeprRoundMethod.Error = "";
            this.fldDeprRoundMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDeprRoundMethod.LableAlignID = null;
            this.fldDeprRoundMethod.Location = new System.Drawing.Point(13, 26);
            this.fldDeprRoundMethod.Margin = new System.Windows.Forms.Padding(0);
            this.fldDeprRoundMethod.Name = "fldDeprRoundMethod";
            this.fldDeprRoundMethod.Size = new System.Drawing.Size(293, 33);
            this.fldDeprRoundMethod.TabIndex = 10;
            this.fldDeprRoundMethod.Tag = "13:0";
            this.fldDeprRoundMethod.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldDeprRoundMethod_aqValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(13, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 15);
            this.label2.TabIndex = 14;
            this.label2.Text = "In Godown Transfer Voucher Use ";
            // 
            // fldGrtSalePurc
            // 
            this.fldGrtSalePurc.aqButtons = "t_purc_price|t_sale_price";
            this.fldGrtSalePurc.aqStrID = "@";
            this.fldGrtSalePurc.BackColor = System.Drawing.Color.Transparent;
            this.fldGrtSalePurc.Error = "";
            this.fldGrtSalePurc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGrtSalePurc.LableAlignID = null;
            this.fldGrtSalePurc.Location = new System.Drawing.Point(214, 9);
            this.fldGrtSalePurc.Margin = new System.Windows.Forms.Padding(0);
            this.fldGrtSalePurc.Name = "fldGrtSalePurc";
            this.fldGrtSalePurc.Size = new System.Drawing.Size(220, 31);
            this.fldGrtSalePurc.TabIndex = 15;
            // 
            // fldGrtPriceList
            // 
            this.fldGrtPriceList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fldGrtPriceList.aqStrID = "t_price_list";
            this.fldGrtPriceList.BackColor = System.Drawing.Color.Transparent;
            this.fldGrtPriceList.DataSource = "plHeader";
            this.fldGrtPriceList.Error = "";
            this.fldGrtPriceList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGrtPriceList.IsFieldRequired = true;
            this.fldGrtPriceList.LableAlignID = null;
            this.fldGrtPriceList.Location = new System.Drawing.Point(434, 9);
            this.fldGrtPriceList.Margin = new System.Windows.Forms.Padding(0);
            this.fldGrtPriceList.Name = "fldGrtPriceList";
            this.fldGrtPriceList.Size = new System.Drawing.Size(229, 31);
            this.fldGrtPriceList.TabIndex = 16;
            // 
            // fldMonth
            // 
            this.fldMonth.aqStrID = "t_month";
            this.fldMonth.BackColor = System.Drawing.Color.Transparent;
            this.fldMonth.DataSource = null;
            this.fldMonth.Error = "";
            this.fldMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMonth.LableAlignID = null;
            this.fldMonth.Location = new System.Drawing.Point(299, 139);
            this.fldMonth.Margin = new System.Windows.Forms.Padding(0);
            this.fldMonth.Name = "fldMonth";
            this.fldMonth.Size = new System.Drawing.Size(135, 33);
            this.fldMonth.TabIndex = 21;
            // 
            // fldYear
            // 
            this.fldYear.aqStrID = "t_year";
            this.fldYear.BackColor = System.Drawing.Color.Transparent;
            this.fldYear.Enabled = false;
            this.fldYear.Error = "";
            this.fldYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldYear.LableAlignID = null;
            this.fldYear.Location = new System.Drawing.Point(168, 139);
            this.fldYear.Margin = new System.Windows.Forms.Padding(0);
            this.fldYear.Name = "fldYear";
            this.fldYear.Size = new System.Drawing.Size(127, 31);
            this.fldYear.TabIndex = 20;
            // 
            // fldDescr
            // 
            this.fldDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDescr.aqStrID = "ct_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(9, 39);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(0);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(663, 31);
            this.fldDescr.TabIndex = 18;
            // 
            // fldName
            // 
            this.fldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fldName.aqStrID = "ct_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(9, 8);
            this.fldName.Margin = new System.Windows.Forms.Padding(0);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(313, 31);
            this.fldName.TabIndex = 17;
            // 
            // cGroupBox2
            // 
            this.cGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cGroupBox2.aqStrID = "t_addr";
            this.cGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.cGroupBox2.Controls.Add(this.fldStateOther);
            this.cGroupBox2.Controls.Add(this.fldAddrState);
            this.cGroupBox2.Controls.Add(this.fldAddrCountry);
            this.cGroupBox2.Controls.Add(this.fldAddrLine1);
            this.cGroupBox2.Controls.Add(this.fldAddrLine2);
            this.cGroupBox2.Controls.Add(this.fldAddrPin);
            this.cGroupBox2.Controls.Add(this.fldAddrCity);
            this.cGroupBox2.Location = new System.Drawing.Point(7, 303);
            this.cGroupBox2.Name = "cGroupBox2";
            this.cGroupBox2.Size = new System.Drawing.Size(663, 166);
            this.cGroupBox2.TabIndex = 23;
            this.cGroupBox2.Text = "Address";
            // 
            // fldAddrState
            // 
            this.fldAddrState.aqStrID = "t_state";
            this.fldAddrState.BackColor = System.Drawing.Color.Transparent;
            this.fldAddrState.DataSource = null;
            this.fldAddrState.Error = "";
            this.fldAddrState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddrState.LableAlignID = "4";
            this.fldAddrState.Location = new System.Drawing.Point(292, 94);
            this.fldAddrState.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddrState.Name = "fldAddrState";
            this.fldAddrState.Size = new System.Drawing.Size(281, 33);
            this.fldAddrState.TabIndex = 6;
            // 
            // fldAddrCountry
            // 
            this.fldAddrCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAddrCountry.aqStrID = "t_country";
            this.fldAddrCountry.BackColor = System.Drawing.Color.Transparent;
            this.fldAddrCountry.Error = "";
            this.fldAddrCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddrCountry.LableAlignID = "3";
            this.fldAddrCountry.Location = new System.Drawing.Point(7, 127);
            this.fldAddrCountry.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddrCountry.MaxLength = 32767;
            this.fldAddrCountry.Name = "fldAddrCountry";
            this.fldAddrCountry.Size = new System.Drawing.Size(285, 31);
            this.fldAddrCountry.TabIndex = 5;
            // 
            // fldAddrLine1
            // 
            this.fldAddrLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAddrLine1.aqStrID = "t_line1";
            this.fldAddrLine1.BackColor = System.Drawing.Color.Transparent;
            this.fldAddrLine1.Error = "";
            this.fldAddrLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddrLine1.LableAlignID = "3";
            this.fldAddrLine1.Location = new System.Drawing.Point(8, 28);
            this.fldAddrLine1.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddrLine1.MaxLength = 32767;
            this.fldAddrLine1.Name = "fldAddrLine1";
            this.fldAddrLine1.Size = new System.Drawing.Size(646, 31);
            this.fldAddrLine1.TabIndex = 0;
            // 
            // fldAddrLine2
            // 
            this.fldAddrLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAddrLine2.aqStrID = "t_line2";
            this.fldAddrLine2.BackColor = System.Drawing.Color.Transparent;
            this.fldAddrLine2.Error = "";
            this.fldAddrLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddrLine2.LableAlignID = "3";
            this.fldAddrLine2.Location = new System.Drawing.Point(8, 61);
            this.fldAddrLine2.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddrLine2.MaxLength = 32767;
            this.fldAddrLine2.Name = "fldAddrLine2";
            this.fldAddrLine2.Size = new System.Drawing.Size(646, 31);
            this.fldAddrLine2.TabIndex = 1;
            // 
            // fldAddrPin
            // 
            this.fldAddrPin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAddrPin.aqStrID = "t_pin";
            this.fldAddrPin.BackColor = System.Drawing.Color.Transparent;
            this.fldAddrPin.Error = "";
            this.fldAddrPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddrPin.LableAlignID = "4";
            this.fldAddrPin.Location = new System.Drawing.Point(292, 127);
            this.fldAddrPin.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddrPin.MaxLength = 32767;
            this.fldAddrPin.Name = "fldAddrPin";
            this.fldAddrPin.Size = new System.Drawing.Size(285, 31);
            this.fldAddrPin.TabIndex = 3;
            // 
            // fldAddrCity
            // 
            this.fldAddrCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAddrCity.aqStrID = "t_city";
            this.fldAddrCity.BackColor = System.Drawing.Color.Transparent;
            this.fldAddrCity.Error = "";
            this.fldAddrCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddrCity.LableAlignID = "3";
            this.fldAddrCity.Location = new System.Drawing.Point(8, 94);
            this.fldAddrCity.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddrCity.MaxLength = 32767;
            this.fldAddrCity.Name = "fldAddrCity";
            this.fldAddrCity.Size = new System.Drawing.Size(284, 31);
            this.fldAddrCity.TabIndex = 2;
            // 
            // cGroupBox1
            // 
            this.cGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cGroupBox1.aqStrID = "t_currency";
            this.cGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.cGroupBox1.Controls.Add(this.lblCurrencyExample);
            this.cGroupBox1.Controls.Add(this.fldDigits);
            this.cGroupBox1.Controls.Add(this.fldHigher);
            this.cGroupBox1.Controls.Add(this.fldLower);
            this.cGroupBox1.Location = new System.Drawing.Point(7, 178);
            this.cGroupBox1.Name = "cGroupBox1";
            this.cGroupBox1.Size = new System.Drawing.Size(663, 119);
            this.cGroupBox1.TabIndex = 22;
            this.cGroupBox1.Text = "Currency";
            // 
            // lblCurrencyExample
            // 
            this.lblCurrencyExample.Location = new System.Drawing.Point(284, 93);
            this.lblCurrencyExample.Name = "lblCurrencyExample";
            this.lblCurrencyExample.Size = new System.Drawing.Size(229, 16);
            this.lblCurrencyExample.TabIndex = 3;
            this.lblCurrencyExample.Text = "label2";
            this.lblCurrencyExample.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fldDigits
            // 
            this.fldDigits.aqStrID = "t_numdb";
            this.fldDigits.BackColor = System.Drawing.Color.Transparent;
            this.fldDigits.Error = "";
            this.fldDigits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDigits.LableAlignID = null;
            this.fldDigits.Location = new System.Drawing.Point(8, 26);
            this.fldDigits.Margin = new System.Windows.Forms.Padding(1);
            this.fldDigits.Name = "fldDigits";
            this.fldDigits.Size = new System.Drawing.Size(284, 31);
            this.fldDigits.TabIndex = 0;
            // 
            // fldHigher
            // 
            this.fldHigher.aqStrID = "t_high_denom";
            this.fldHigher.BackColor = System.Drawing.Color.Transparent;
            this.fldHigher.Error = "";
            this.fldHigher.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldHigher.LableAlignID = null;
            this.fldHigher.Location = new System.Drawing.Point(8, 60);
            this.fldHigher.Margin = new System.Windows.Forms.Padding(0);
            this.fldHigher.MaxLength = 32767;
            this.fldHigher.Name = "fldHigher";
            this.fldHigher.Size = new System.Drawing.Size(257, 31);
            this.fldHigher.TabIndex = 1;
            this.fldHigher.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.CurValChanged);
            // 
            // fldLower
            // 
            this.fldLower.aqStrID = "t_low_denom";
            this.fldLower.BackColor = System.Drawing.Color.Transparent;
            this.fldLower.Error = "";
            this.fldLower.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldLower.LableAlignID = null;
            this.fldLower.Location = new System.Drawing.Point(279, 60);
            this.fldLower.Margin = new System.Windows.Forms.Padding(0);
            this.fldLower.MaxLength = 32767;
            this.fldLower.Name = "fldLower";
            this.fldLower.Size = new System.Drawing.Size(234, 31);
            this.fldLower.TabIndex = 2;
            this.fldLower.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.CurValChanged);
            // 
            // acGroupBox1
            // 
            this.acGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.acGroupBox1.aqStrID = "@Depreciation Calculations";
            this.acGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox1.Controls.Add(this.rbHalfDeprSixMonth);
            this.acGroupBox1.Controls.Add(this.rbHalfDeprDays);
            this.acGroupBox1.Controls.Add(this.label1);
            this.acGroupBox1.Controls.Add(this.fldHalfDeprDays);
            this.acGroupBox1.Controls.Add(this.fldDeprRoundMethod);
            this.acGroupBox1.Controls.Add(this.fldDeprRoundTo);
            this.acGroupBox1.Location = new System.Drawing.Point(10, 12);
            this.acGroupBox1.Name = "acGroupBox1";
            this.acGroupBox1.Size = new System.Drawing.Size(657, 123);
            this.acGroupBox1.TabIndex = 22;
            this.acGroupBox1.Text = "Depreciation Calculations";
            // 
            // rbHalfDeprSixMonth
            // 
            this.rbHalfDeprSixMonth.aqStrID = "@Full Depreciation is Applicable if Asset is Held for Atleast Six Months";
            this.rbHalfDeprSixMonth.AutoSize = true;
            this.rbHalfDeprSixMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbHalfDeprSixMonth.Location = new System.Drawing.Point(13, 62);
            this.rbHalfDeprSixMonth.Name = "rbHalfDeprSixMonth";
            this.rbHalfDeprSixMonth.Size = new System.Drawing.Size(391, 19);
            this.rbHalfDeprSixMonth.TabIndex = 14;
            this.rbHalfDeprSixMonth.TabStop = true;
            this.rbHalfDeprSixMonth.Text = "Full Depreciation is Applicable if Asset is Held for Atleast Six Months";
            this.rbHalfDeprSixMonth.UseVisualStyleBackColor = true;
            this.rbHalfDeprSixMonth.CheckedChanged += new System.EventHandler(this.DeprDaysChanged);
            // 
            // rbHalfDeprDays
            // 
            this.rbHalfDeprDays.aqStrID = "@Full Depreciation is Applicable if Asset is Held for Atleast ";
            this.rbHalfDeprDays.AutoSize = true;
            this.rbHalfDeprDays.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbHalfDeprDays.Location = new System.Drawing.Point(13, 87);
            this.rbHalfDeprDays.Name = "rbHalfDeprDays";
            this.rbHalfDeprDays.Size = new System.Drawing.Size(330, 19);
            this.rbHalfDeprDays.TabIndex = 14;
            this.rbHalfDeprDays.TabStop = true;
            this.rbHalfDeprDays.Text = "Full Depreciation is Applicable if Asset is Held for Atleast ";
            this.rbHalfDeprDays.UseVisualStyleBackColor = true;
            this.rbHalfDeprDays.CheckedChanged += new System.EventHandler(this.DeprDaysChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(399, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 15);
            this.label1.TabIndex = 13;
            this.label1.Text = "Days";
            // 
            // fldHalfDeprDays
            // 
            this.fldHalfDeprDays.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldHalfDeprDays.aqStrID = "";
            this.fldHalfDeprDays.BackColor = System.Drawing.Color.Transparent;
            this.fldHalfDeprDays.Error = "";
            this.fldHalfDeprDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldHalfDeprDays.LableAlignID = null;
            this.fldHalfDeprDays.Location = new System.Drawing.Point(343, 84);
            this.fldHalfDeprDays.Margin = new System.Windows.Forms.Padding(0);
            this.fldHalfDeprDays.Name = "fldHalfDeprDays";
            this.fldHalfDeprDays.Size = new System.Drawing.Size(53, 31);
            this.fldHalfDeprDays.TabIndex = 12;
            // 
            // tabPage1
            // 
            this.tabPage1.aqStrID = null;
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.tabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage1.ImageIndex = -1;
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(365, 155);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // tabPage2
            // 
            this.tabPage2.aqStrID = null;
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.tabPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage2.ImageIndex = -1;
            this.tabPage2.Location = new System.Drawing.Point(4, 30);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(365, 155);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "label3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(191, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "label4";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(139, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "label5";
            // 
            // tabs
            // 
            this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabs.BackColor = System.Drawing.SystemColors.Control;
            this.tabs.Controls.Add(this.pageDetails);
            this.tabs.Controls.Add(this.pageVouEntry);
            this.tabs.Controls.Add(this.pageOptions);
            this.tabs.Controls.Add(this.pageGST);
            this.tabs.ImageIndex = -1;
            this.tabs.ImageList = null;
            this.tabs.Location = new System.Drawing.Point(8, 8);
            this.tabs.Name = "tabs";
            this.tabs.OverIndex = -1;
            this.tabs.ScrollButtonStyle = Gartevex.LorroVik.Engine.Controls.acTabs.acScrollButtonStyle.Auto;
            this.tabs.SelectedIndex = 0;
            this.tabs.SelectedTab = this.pageDetails;
            this.tabs.Size = new System.Drawing.Size(688, 515);
            this.tabs.TabDock = System.Windows.Forms.DockStyle.Top;
            this.tabs.TabDrawer = null;
            this.tabs.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabs.TabIndex = 24;
            this.tabs.Text = "Tabs";
            this.tabs.TabChanged += new System.EventHandler(this.tabs_TabChanged);
            // 
            // pageDetails
            // 
            this.pageDetails.aqStrID = "t_details";
            this.pageDetails.BackColor = System.Drawing.Color.Transparent;
            this.pageDetails.Controls.Add(this.label25);
            this.pageDetails.Controls.Add(this.fldBookStart);
            this.pageDetails.Controls.Add(this.fldPrName);
            this.pageDetails.Controls.Add(this.fldName);
            this.pageDetails.Controls.Add(this.cGroupBox2);
            this.pageDetails.Controls.Add(this.fldDescr);
            this.pageDetails.Controls.Add(this.fldYear);
            this.pageDetails.Controls.Add(this.cGroupBox1);
            this.pageDetails.Controls.Add(this.fldMonth);
            this.pageDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageDetails.ImageIndex = -1;
            this.pageDetails.Location = new System.Drawing.Point(4, 30);
            this.pageDetails.Name = "pageDetails";
            this.pageDetails.Size = new System.Drawing.Size(680, 481);
            this.pageDetails.TabIndex = 0;
            this.pageDetails.Text = "Details";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(11, 145);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(154, 15);
            this.label25.TabIndex = 26;
            this.label25.Text = "Acccounting Year Starts On";
            // 
            // fldBookStart
            // 
            this.fldBookStart.aqStrID = "t_books_start";
            this.fldBookStart.BackColor = System.Drawing.Color.Transparent;
            this.fldBookStart.Error = "";
            this.fldBookStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldBookStart.IsNonAccounting = true;
            this.fldBookStart.LableAlignID = null;
            this.fldBookStart.Location = new System.Drawing.Point(434, 141);
            this.fldBookStart.Margin = new System.Windows.Forms.Padding(0);
            this.fldBookStart.Name = "fldBookStart";
            this.fldBookStart.Size = new System.Drawing.Size(236, 31);
            this.fldBookStart.TabIndex = 25;
            // 
            // fldPrName
            // 
            this.fldPrName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fldPrName.aqStrID = "ct_pr_name";
            this.fldPrName.BackColor = System.Drawing.Color.Transparent;
            this.fldPrName.Error = "";
            this.fldPrName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPrName.LableAlignID = null;
            this.fldPrName.Location = new System.Drawing.Point(328, 8);
            this.fldPrName.Margin = new System.Windows.Forms.Padding(0);
            this.fldPrName.MaxLength = 32767;
            this.fldPrName.Name = "fldPrName";
            this.fldPrName.Size = new System.Drawing.Size(342, 31);
            this.fldPrName.TabIndex = 24;
            // 
            // pageVouEntry
            // 
            this.pageVouEntry.aqStrID = "frmAccEntry";
            this.pageVouEntry.BackColor = System.Drawing.Color.Transparent;
            this.pageVouEntry.Controls.Add(this.fldZeroEntryAcc);
            this.pageVouEntry.Controls.Add(this.fldZeroEntrySP);
            this.pageVouEntry.Controls.Add(this.fldCBinJV);
            this.pageVouEntry.Controls.Add(this.gbVouEntFields);
            this.pageVouEntry.Controls.Add(this.label2);
            this.pageVouEntry.Controls.Add(this.fldGrtSalePurc);
            this.pageVouEntry.Controls.Add(this.fldGrtPriceList);
            this.pageVouEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageVouEntry.ImageIndex = -1;
            this.pageVouEntry.Location = new System.Drawing.Point(4, 30);
            this.pageVouEntry.Name = "pageVouEntry";
            this.pageVouEntry.Size = new System.Drawing.Size(680, 481);
            this.pageVouEntry.TabIndex = 1;
            this.pageVouEntry.Text = "Voucher Entry";
            // 
            // fldZeroEntryAcc
            // 
            this.fldZeroEntryAcc.aqStrID = "t_zero_acc";
            this.fldZeroEntryAcc.BackColor = System.Drawing.Color.Transparent;
            this.fldZeroEntryAcc.Error = "";
            this.fldZeroEntryAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldZeroEntryAcc.LableAlignID = null;
            this.fldZeroEntryAcc.Location = new System.Drawing.Point(9, 98);
            this.fldZeroEntryAcc.Margin = new System.Windows.Forms.Padding(0);
            this.fldZeroEntryAcc.Name = "fldZeroEntryAcc";
            this.fldZeroEntryAcc.Size = new System.Drawing.Size(319, 29);
            this.fldZeroEntryAcc.TabIndex = 25;
            // 
            // fldZeroEntrySP
            // 
            this.fldZeroEntrySP.aqStrID = "t_zero_sp";
            this.fldZeroEntrySP.BackColor = System.Drawing.Color.Transparent;
            this.fldZeroEntrySP.Error = "";
            this.fldZeroEntrySP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldZeroEntrySP.LableAlignID = null;
            this.fldZeroEntrySP.Location = new System.Drawing.Point(9, 69);
            this.fldZeroEntrySP.Margin = new System.Windows.Forms.Padding(0);
            this.fldZeroEntrySP.Name = "fldZeroEntrySP";
            this.fldZeroEntrySP.Size = new System.Drawing.Size(319, 29);
            this.fldZeroEntrySP.TabIndex = 25;
            // 
            // fldCBinJV
            // 
            this.fldCBinJV.aqStrID = "t_cb_in_jv";
            this.fldCBinJV.BackColor = System.Drawing.Color.Transparent;
            this.fldCBinJV.Error = "";
            this.fldCBinJV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCBinJV.LableAlignID = null;
            this.fldCBinJV.Location = new System.Drawing.Point(9, 40);
            this.fldCBinJV.Margin = new System.Windows.Forms.Padding(0);
            this.fldCBinJV.Name = "fldCBinJV";
            this.fldCBinJV.Size = new System.Drawing.Size(319, 29);
            this.fldCBinJV.TabIndex = 25;
            // 
            // gbVouEntFields
            // 
            this.gbVouEntFields.BackColor = System.Drawing.Color.Transparent;
            this.gbVouEntFields.Controls.Add(this.label6);
            this.gbVouEntFields.Controls.Add(this.label7);
            this.gbVouEntFields.Controls.Add(this.label12);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld13);
            this.gbVouEntFields.Controls.Add(this.label9);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld06);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld08);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld07);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld01);
            this.gbVouEntFields.Controls.Add(this.label8);
            this.gbVouEntFields.Controls.Add(this.label10);
            this.gbVouEntFields.Controls.Add(this.label11);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld04);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld10);
            this.gbVouEntFields.Controls.Add(this.label13);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld03);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld14);
            this.gbVouEntFields.Controls.Add(this.label14);
            this.gbVouEntFields.Controls.Add(this.label15);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld15);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld12);
            this.gbVouEntFields.Controls.Add(this.label16);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld11);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld05);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld02);
            this.gbVouEntFields.Controls.Add(this.cmdISplitFld09);
            this.gbVouEntFields.Controls.Add(this.label17);
            this.gbVouEntFields.Location = new System.Drawing.Point(13, 156);
            this.gbVouEntFields.Name = "gbVouEntFields";
            this.gbVouEntFields.Size = new System.Drawing.Size(654, 317);
            this.gbVouEntFields.TabIndex = 24;
            this.gbVouEntFields.TabStop = false;
            this.gbVouEntFields.Text = "Fields During Voucher Entry";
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
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(16, 201);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 15);
            this.label7.TabIndex = 36;
            this.label7.Text = "Purchase Order Out";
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
            this.cmdISplitFld13.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld13.aqStrID = "t_date_fmt";
            this.cmdISplitFld13.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld13.DataSource = null;
            this.cmdISplitFld13.Error = "";
            this.cmdISplitFld13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdISplitFld13.LableAlignID = null;
            this.cmdISplitFld13.Location = new System.Drawing.Point(289, 216);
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
            this.cmdISplitFld06.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld06.aqStrID = "t_date_fmt";
            this.cmdISplitFld06.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld06.DataSource = null;
            this.cmdISplitFld06.Error = "";
            this.cmdISplitFld06.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdISplitFld06.LableAlignID = null;
            this.cmdISplitFld06.Location = new System.Drawing.Point(289, 100);
            this.cmdISplitFld06.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld06.Name = "cmdISplitFld06";
            this.cmdISplitFld06.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld06.TabIndex = 29;
            this.cmdISplitFld06.Tag = "7:1";
            // 
            // cmdISplitFld08
            // 
            this.cmdISplitFld08.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld08.aqStrID = "t_date_fmt";
            this.cmdISplitFld08.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld08.DataSource = null;
            this.cmdISplitFld08.Error = "";
            this.cmdISplitFld08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdISplitFld08.LableAlignID = null;
            this.cmdISplitFld08.Location = new System.Drawing.Point(289, 158);
            this.cmdISplitFld08.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld08.Name = "cmdISplitFld08";
            this.cmdISplitFld08.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld08.TabIndex = 30;
            this.cmdISplitFld08.Tag = "12:1";
            // 
            // cmdISplitFld07
            // 
            this.cmdISplitFld07.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld07.aqStrID = "t_date_fmt";
            this.cmdISplitFld07.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld07.DataSource = null;
            this.cmdISplitFld07.Error = "";
            this.cmdISplitFld07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdISplitFld07.LableAlignID = null;
            this.cmdISplitFld07.Location = new System.Drawing.Point(462, 129);
            this.cmdISplitFld07.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld07.Name = "cmdISplitFld07";
            this.cmdISplitFld07.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld07.TabIndex = 28;
            this.cmdISplitFld07.Tag = "6:2";
            // 
            // cmdISplitFld01
            // 
            this.cmdISplitFld01.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld01.aqStrID = "t_date_fmt";
            this.cmdISplitFld01.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld01.DataSource = null;
            this.cmdISplitFld01.Error = "";
            this.cmdISplitFld01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdISplitFld01.LableAlignID = null;
            this.cmdISplitFld01.Location = new System.Drawing.Point(289, 42);
            this.cmdISplitFld01.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld01.Name = "cmdISplitFld01";
            this.cmdISplitFld01.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld01.TabIndex = 18;
            this.cmdISplitFld01.Tag = "11:1";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(17, 172);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 15);
            this.label8.TabIndex = 35;
            this.label8.Text = "Quotation In";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(17, 288);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 15);
            this.label10.TabIndex = 38;
            this.label10.Text = "Godown Transfer";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(17, 259);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 15);
            this.label11.TabIndex = 41;
            this.label11.Text = "Purchase";
            // 
            // cmdISplitFld04
            // 
            this.cmdISplitFld04.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld04.aqStrID = "t_date_fmt";
            this.cmdISplitFld04.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld04.DataSource = null;
            this.cmdISplitFld04.Error = "";
            this.cmdISplitFld04.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdISplitFld04.LableAlignID = null;
            this.cmdISplitFld04.Location = new System.Drawing.Point(462, 71);
            this.cmdISplitFld04.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld04.Name = "cmdISplitFld04";
            this.cmdISplitFld04.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld04.TabIndex = 17;
            this.cmdISplitFld04.Tag = "9:2";
            // 
            // cmdISplitFld10
            // 
            this.cmdISplitFld10.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld10.aqStrID = "t_date_fmt";
            this.cmdISplitFld10.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld10.DataSource = null;
            this.cmdISplitFld10.Error = "";
            this.cmdISplitFld10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdISplitFld10.LableAlignID = null;
            this.cmdISplitFld10.Location = new System.Drawing.Point(289, 187);
            this.cmdISplitFld10.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld10.Name = "cmdISplitFld10";
            this.cmdISplitFld10.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld10.TabIndex = 26;
            this.cmdISplitFld10.Tag = "10:1";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(286, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(139, 15);
            this.label13.TabIndex = 39;
            this.label13.Text = "Sale / Purchase Account";
            // 
            // cmdISplitFld03
            // 
            this.cmdISplitFld03.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld03.aqStrID = "t_date_fmt";
            this.cmdISplitFld03.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld03.DataSource = null;
            this.cmdISplitFld03.Error = "";
            this.cmdISplitFld03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdISplitFld03.LableAlignID = null;
            this.cmdISplitFld03.Location = new System.Drawing.Point(289, 71);
            this.cmdISplitFld03.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld03.Name = "cmdISplitFld03";
            this.cmdISplitFld03.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld03.TabIndex = 20;
            this.cmdISplitFld03.Tag = "9:1";
            // 
            // cmdISplitFld14
            // 
            this.cmdISplitFld14.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld14.aqStrID = "t_date_fmt";
            this.cmdISplitFld14.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld14.DataSource = null;
            this.cmdISplitFld14.Error = "";
            this.cmdISplitFld14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdISplitFld14.LableAlignID = null;
            this.cmdISplitFld14.Location = new System.Drawing.Point(462, 245);
            this.cmdISplitFld14.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld14.Name = "cmdISplitFld14";
            this.cmdISplitFld14.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld14.TabIndex = 21;
            this.cmdISplitFld14.Tag = "4:2";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(16, 114);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 15);
            this.label14.TabIndex = 40;
            this.label14.Text = "Challan Out";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(16, 85);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(106, 15);
            this.label15.TabIndex = 31;
            this.label15.Text = "Purchase Order In";
            // 
            // cmdISplitFld15
            // 
            this.cmdISplitFld15.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld15.aqStrID = "t_date_fmt";
            this.cmdISplitFld15.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld15.DataSource = null;
            this.cmdISplitFld15.Error = "";
            this.cmdISplitFld15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.cmdISplitFld12.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld12.aqStrID = "t_date_fmt";
            this.cmdISplitFld12.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld12.DataSource = null;
            this.cmdISplitFld12.Error = "";
            this.cmdISplitFld12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdISplitFld12.LableAlignID = null;
            this.cmdISplitFld12.Location = new System.Drawing.Point(137, 216);
            this.cmdISplitFld12.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld12.Name = "cmdISplitFld12";
            this.cmdISplitFld12.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld12.TabIndex = 22;
            this.cmdISplitFld12.Tag = "8:0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(459, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 15);
            this.label16.TabIndex = 32;
            this.label16.Text = "Godown";
            // 
            // cmdISplitFld11
            // 
            this.cmdISplitFld11.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld11.aqStrID = "t_date_fmt";
            this.cmdISplitFld11.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld11.DataSource = null;
            this.cmdISplitFld11.Error = "";
            this.cmdISplitFld11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdISplitFld11.LableAlignID = null;
            this.cmdISplitFld11.Location = new System.Drawing.Point(462, 187);
            this.cmdISplitFld11.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld11.Name = "cmdISplitFld11";
            this.cmdISplitFld11.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld11.TabIndex = 16;
            this.cmdISplitFld11.Tag = "10:2";
            // 
            // cmdISplitFld05
            // 
            this.cmdISplitFld05.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld05.aqStrID = "t_date_fmt";
            this.cmdISplitFld05.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld05.DataSource = null;
            this.cmdISplitFld05.Error = "";
            this.cmdISplitFld05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.cmdISplitFld02.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld02.aqStrID = "t_date_fmt";
            this.cmdISplitFld02.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld02.DataSource = null;
            this.cmdISplitFld02.Error = "";
            this.cmdISplitFld02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdISplitFld02.LableAlignID = null;
            this.cmdISplitFld02.Location = new System.Drawing.Point(462, 42);
            this.cmdISplitFld02.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld02.Name = "cmdISplitFld02";
            this.cmdISplitFld02.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld02.TabIndex = 25;
            this.cmdISplitFld02.Tag = "11:2";
            // 
            // cmdISplitFld09
            // 
            this.cmdISplitFld09.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.cmdISplitFld09.aqStrID = "t_date_fmt";
            this.cmdISplitFld09.BackColor = System.Drawing.Color.Transparent;
            this.cmdISplitFld09.DataSource = null;
            this.cmdISplitFld09.Error = "";
            this.cmdISplitFld09.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdISplitFld09.LableAlignID = null;
            this.cmdISplitFld09.Location = new System.Drawing.Point(462, 158);
            this.cmdISplitFld09.Margin = new System.Windows.Forms.Padding(1);
            this.cmdISplitFld09.Name = "cmdISplitFld09";
            this.cmdISplitFld09.Size = new System.Drawing.Size(124, 33);
            this.cmdISplitFld09.TabIndex = 27;
            this.cmdISplitFld09.Tag = "12:2";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(17, 230);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(62, 15);
            this.label17.TabIndex = 33;
            this.label17.Text = "Challan In";
            // 
            // pageOptions
            // 
            this.pageOptions.aqStrID = "frmOptions";
            this.pageOptions.BackColor = System.Drawing.Color.Transparent;
            this.pageOptions.Controls.Add(this.fldPrnNoAsk);
            this.pageOptions.Controls.Add(this.fldUserInv);
            this.pageOptions.Controls.Add(this.fldUseCC);
            this.pageOptions.Controls.Add(this.acGroupBox2);
            this.pageOptions.Controls.Add(this.acGroupBox1);
            this.pageOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageOptions.ImageIndex = -1;
            this.pageOptions.Location = new System.Drawing.Point(4, 30);
            this.pageOptions.Name = "pageOptions";
            this.pageOptions.Size = new System.Drawing.Size(680, 481);
            this.pageOptions.TabIndex = 2;
            this.pageOptions.Text = "Options";
            // 
            // fldPrnNoAsk
            // 
            this.fldPrnNoAsk.aqStrID = "t_noask_prnvou";
            this.fldPrnNoAsk.BackColor = System.Drawing.Color.Transparent;
            this.fldPrnNoAsk.Error = "";
            this.fldPrnNoAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPrnNoAsk.LableAlignID = null;
            this.fldPrnNoAsk.Location = new System.Drawing.Point(10, 323);
            this.fldPrnNoAsk.Margin = new System.Windows.Forms.Padding(0);
            this.fldPrnNoAsk.Name = "fldPrnNoAsk";
            this.fldPrnNoAsk.Size = new System.Drawing.Size(319, 29);
            this.fldPrnNoAsk.TabIndex = 23;
            // 
            // fldUserInv
            // 
            this.fldUserInv.aqStrID = "t_use_inv";
            this.fldUserInv.BackColor = System.Drawing.Color.Transparent;
            this.fldUserInv.Error = "";
            this.fldUserInv.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldUserInv.LableAlignID = null;
            this.fldUserInv.Location = new System.Drawing.Point(10, 294);
            this.fldUserInv.Margin = new System.Windows.Forms.Padding(0);
            this.fldUserInv.Name = "fldUserInv";
            this.fldUserInv.Size = new System.Drawing.Size(232, 29);
            this.fldUserInv.TabIndex = 23;
            // 
            // fldUseCC
            // 
            this.fldUseCC.aqStrID = "t_use_cc";
            this.fldUseCC.BackColor = System.Drawing.Color.Transparent;
            this.fldUseCC.Error = "";
            this.fldUseCC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldUseCC.LableAlignID = null;
            this.fldUseCC.Location = new System.Drawing.Point(10, 265);
            this.fldUseCC.Margin = new System.Windows.Forms.Padding(0);
            this.fldUseCC.Name = "fldUseCC";
            this.fldUseCC.Size = new System.Drawing.Size(232, 29);
            this.fldUseCC.TabIndex = 23;
            // 
            // acGroupBox2
            // 
            this.acGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.acGroupBox2.aqStrID = "t_round_inv";
            this.acGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox2.Controls.Add(this.fldRoundAccount);
            this.acGroupBox2.Controls.Add(this.fldInvRoundMethod);
            this.acGroupBox2.Controls.Add(this.fldInvRoundTo);
            this.acGroupBox2.Location = new System.Drawing.Point(10, 145);
            this.acGroupBox2.Name = "acGroupBox2";
            this.acGroupBox2.Size = new System.Drawing.Size(657, 104);
            this.acGroupBox2.TabIndex = 22;
            this.acGroupBox2.Text = "Invoice Rounding";
            // 
            // fldRoundAccount
            // 
            this.fldRoundAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fldRoundAccount.aqStrID = "t_round_acc";
            this.fldRoundAccount.BackColor = System.Drawing.Color.Transparent;
            this.fldRoundAccount.DataSource = "account";
            this.fldRoundAccount.Error = "";
            this.fldRoundAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRoundAccount.LableAlignID = "1";
            this.fldRoundAccount.Location = new System.Drawing.Point(11, 64);
            this.fldRoundAccount.Margin = new System.Windows.Forms.Padding(1);
            this.fldRoundAccount.Name = "fldRoundAccount";
            this.fldRoundAccount.Size = new System.Drawing.Size(467, 31);
            this.fldRoundAccount.TabIndex = 25;
            // 
            // fldInvRoundMethod
            // 
            this.fldInvRoundMethod.aqStrID = "t_rnd_method";
            this.fldInvRoundMethod.BackColor = System.Drawing.Color.Transparent;
            this.fldInvRoundMethod.DataSource = null;
            this.fldInvRoundMethod.Error = "";
            this.fldInvRoundMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldInvRoundMethod.LableAlignID = null;
            this.fldInvRoundMethod.Location = new System.Drawing.Point(10, 30);
            this.fldInvRoundMethod.Margin = new System.Windows.Forms.Padding(0);
            this.fldInvRoundMethod.Name = "fldInvRoundMethod";
            this.fldInvRoundMethod.Size = new System.Drawing.Size(293, 33);
            this.fldInvRoundMethod.TabIndex = 10;
            this.fldInvRoundMethod.Tag = "13:0";
            this.fldInvRoundMethod.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldInvRoundMethod_aqValueChanged);
            // 
            // fldInvRoundTo
            // 
            this.fldInvRoundTo.aqStrID = "t_rnd_to";
            this.fldInvRoundTo.BackColor = System.Drawing.Color.Transparent;
            this.fldInvRoundTo.Error = "";
            this.fldInvRoundTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldInvRoundTo.LableAlignID = null;
            this.fldInvRoundTo.Location = new System.Drawing.Point(354, 30);
            this.fldInvRoundTo.Margin = new System.Windows.Forms.Padding(0);
            this.fldInvRoundTo.Name = "fldInvRoundTo";
            this.fldInvRoundTo.Size = new System.Drawing.Size(124, 31);
            this.fldInvRoundTo.TabIndex = 11;
            // 
            // pageGST
            // 
            this.pageGST.aqStrID = "t_opt_gst";
            this.pageGST.Controls.Add(this.fldGSTN);
            this.pageGST.Controls.Add(this.panLUTBond);
            this.pageGST.Controls.Add(this.panRegType);
            this.pageGST.Controls.Add(this.chkURDRCM);
            this.pageGST.Controls.Add(this.chkGST);
            this.pageGST.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageGST.ImageIndex = -1;
            this.pageGST.Location = new System.Drawing.Point(4, 30);
            this.pageGST.Name = "pageGST";
            this.pageGST.Size = new System.Drawing.Size(680, 481);
            this.pageGST.TabIndex = 3;
            this.pageGST.Text = "GST Options (India Specific)";
            // 
            // fldGSTN
            // 
            this.fldGSTN.AqIsTrimed = true;
            this.fldGSTN.aqStrID = "t_gstn_num";
            this.fldGSTN.BackColor = System.Drawing.Color.Transparent;
            this.fldGSTN.Error = "";
            this.fldGSTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGSTN.LableAlignID = null;
            this.fldGSTN.Location = new System.Drawing.Point(9, 45);
            this.fldGSTN.Margin = new System.Windows.Forms.Padding(1);
            this.fldGSTN.MaxLength = 32767;
            this.fldGSTN.Name = "fldGSTN";
            this.fldGSTN.Size = new System.Drawing.Size(232, 31);
            this.fldGSTN.TabIndex = 144;
            // 
            // panLUTBond
            // 
            this.panLUTBond.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panLUTBond.Controls.Add(this.lblLUTBondDet);
            this.panLUTBond.Controls.Add(this.label27);
            this.panLUTBond.Controls.Add(this.cmdLUTBondDet);
            this.panLUTBond.Location = new System.Drawing.Point(9, 268);
            this.panLUTBond.Name = "panLUTBond";
            this.panLUTBond.Size = new System.Drawing.Size(632, 76);
            this.panLUTBond.TabIndex = 143;
            // 
            // lblLUTBondDet
            // 
            this.lblLUTBondDet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLUTBondDet.Location = new System.Drawing.Point(10, 43);
            this.lblLUTBondDet.Name = "lblLUTBondDet";
            this.lblLUTBondDet.Size = new System.Drawing.Size(523, 15);
            this.lblLUTBondDet.TabIndex = 141;
            this.lblLUTBondDet.Text = "LUT / Bond Details (for export)";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(13, 13);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(171, 15);
            this.label27.TabIndex = 141;
            this.label27.Text = "LUT / Bond Details (for export)";
            // 
            // cmdLUTBondDet
            // 
            this.cmdLUTBondDet.aqStrID = "t_change";
            this.cmdLUTBondDet.BackColor = System.Drawing.Color.Transparent;
            this.cmdLUTBondDet.FlatAppearance.BorderSize = 0;
            this.cmdLUTBondDet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLUTBondDet.Location = new System.Drawing.Point(552, 38);
            this.cmdLUTBondDet.Name = "cmdLUTBondDet";
            this.cmdLUTBondDet.Size = new System.Drawing.Size(75, 25);
            this.cmdLUTBondDet.TabIndex = 142;
            this.cmdLUTBondDet.Text = "Change";
            this.cmdLUTBondDet.UseVisualStyleBackColor = true;
            this.cmdLUTBondDet.Click += new System.EventHandler(this.cmdLUTBondDet_Click);
            // 
            // panRegType
            // 
            this.panRegType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panRegType.Controls.Add(this.label18);
            this.panRegType.Controls.Add(this.cmdChangeGSTRates);
            this.panRegType.Controls.Add(this.panRate0);
            this.panRegType.Controls.Add(this.panRate1);
            this.panRegType.Controls.Add(this.panRate2);
            this.panRegType.Location = new System.Drawing.Point(9, 120);
            this.panRegType.Name = "panRegType";
            this.panRegType.Size = new System.Drawing.Size(304, 131);
            this.panRegType.TabIndex = 143;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(13, 13);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(102, 15);
            this.label18.TabIndex = 141;
            this.label18.Text = "Registration Type";
            // 
            // cmdChangeGSTRates
            // 
            this.cmdChangeGSTRates.aqStrID = "t_change";
            this.cmdChangeGSTRates.BackColor = System.Drawing.Color.Transparent;
            this.cmdChangeGSTRates.FlatAppearance.BorderSize = 0;
            this.cmdChangeGSTRates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdChangeGSTRates.Location = new System.Drawing.Point(212, 10);
            this.cmdChangeGSTRates.Name = "cmdChangeGSTRates";
            this.cmdChangeGSTRates.Size = new System.Drawing.Size(75, 25);
            this.cmdChangeGSTRates.TabIndex = 142;
            this.cmdChangeGSTRates.Text = "Change";
            this.cmdChangeGSTRates.UseVisualStyleBackColor = true;
            this.cmdChangeGSTRates.Click += new System.EventHandler(this.cmdChangeGSTRates_Click);
            // 
            // panRate0
            // 
            this.panRate0.Controls.Add(this.lblGstDate0);
            this.panRate0.Controls.Add(this.lblGstRate0);
            this.panRate0.Controls.Add(this.label23);
            this.panRate0.Controls.Add(this.label24);
            this.panRate0.Location = new System.Drawing.Point(12, 43);
            this.panRate0.Name = "panRate0";
            this.panRate0.Size = new System.Drawing.Size(273, 23);
            this.panRate0.TabIndex = 138;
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
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(111, 3);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(10, 15);
            this.label23.TabIndex = 0;
            this.label23.Text = ":";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(3, 3);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(36, 15);
            this.label24.TabIndex = 0;
            this.label24.Text = "From";
            // 
            // panRate1
            // 
            this.panRate1.Controls.Add(this.lblGstDate1);
            this.panRate1.Controls.Add(this.lblGstRate1);
            this.panRate1.Controls.Add(this.label21);
            this.panRate1.Controls.Add(this.label22);
            this.panRate1.Location = new System.Drawing.Point(13, 67);
            this.panRate1.Name = "panRate1";
            this.panRate1.Size = new System.Drawing.Size(273, 23);
            this.panRate1.TabIndex = 139;
            // 
            // lblGstDate1
            // 
            this.lblGstDate1.AutoSize = true;
            this.lblGstDate1.Location = new System.Drawing.Point(45, 3);
            this.lblGstDate1.Name = "lblGstDate1";
            this.lblGstDate1.Size = new System.Drawing.Size(36, 15);
            this.lblGstDate1.TabIndex = 0;
            this.lblGstDate1.Text = "From";
            // 
            // lblGstRate1
            // 
            this.lblGstRate1.AutoSize = true;
            this.lblGstRate1.Location = new System.Drawing.Point(127, 3);
            this.lblGstRate1.Name = "lblGstRate1";
            this.lblGstRate1.Size = new System.Drawing.Size(10, 15);
            this.lblGstRate1.TabIndex = 0;
            this.lblGstRate1.Text = ":";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(111, 3);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(10, 15);
            this.label21.TabIndex = 0;
            this.label21.Text = ":";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(3, 3);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(36, 15);
            this.label22.TabIndex = 0;
            this.label22.Text = "From";
            // 
            // panRate2
            // 
            this.panRate2.Controls.Add(this.lblGstDate2);
            this.panRate2.Controls.Add(this.lblGstRate2);
            this.panRate2.Controls.Add(this.label19);
            this.panRate2.Controls.Add(this.label20);
            this.panRate2.Location = new System.Drawing.Point(13, 91);
            this.panRate2.Name = "panRate2";
            this.panRate2.Size = new System.Drawing.Size(273, 23);
            this.panRate2.TabIndex = 140;
            // 
            // lblGstDate2
            // 
            this.lblGstDate2.AutoSize = true;
            this.lblGstDate2.Location = new System.Drawing.Point(45, 3);
            this.lblGstDate2.Name = "lblGstDate2";
            this.lblGstDate2.Size = new System.Drawing.Size(36, 15);
            this.lblGstDate2.TabIndex = 0;
            this.lblGstDate2.Text = "From";
            // 
            // lblGstRate2
            // 
            this.lblGstRate2.AutoSize = true;
            this.lblGstRate2.Location = new System.Drawing.Point(127, 3);
            this.lblGstRate2.Name = "lblGstRate2";
            this.lblGstRate2.Size = new System.Drawing.Size(10, 15);
            this.lblGstRate2.TabIndex = 0;
            this.lblGstRate2.Text = ":";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(111, 3);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(10, 15);
            this.label19.TabIndex = 0;
            this.label19.Text = ":";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(3, 3);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(36, 15);
            this.label20.TabIndex = 0;
            this.label20.Text = "From";
            // 
            // chkURDRCM
            // 
            this.chkURDRCM.aqStrID = "@RCM is Applicable on URD Purchases";
            this.chkURDRCM.BackColor = System.Drawing.Color.Transparent;
            this.chkURDRCM.Error = "";
            this.chkURDRCM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkURDRCM.LableAlignID = null;
            this.chkURDRCM.Location = new System.Drawing.Point(9, 88);
            this.chkURDRCM.Margin = new System.Windows.Forms.Padding(0);
            this.chkURDRCM.Name = "chkURDRCM";
            this.chkURDRCM.Size = new System.Drawing.Size(232, 29);
            this.chkURDRCM.TabIndex = 1;
            // 
            // chkGST
            // 
            this.chkGST.aqStrID = "t_gst_flag";
            this.chkGST.BackColor = System.Drawing.Color.Transparent;
            this.chkGST.Error = "";
            this.chkGST.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGST.LableAlignID = null;
            this.chkGST.Location = new System.Drawing.Point(9, 15);
            this.chkGST.Margin = new System.Windows.Forms.Padding(0);
            this.chkGST.Name = "chkGST";
            this.chkGST.Size = new System.Drawing.Size(232, 29);
            this.chkGST.TabIndex = 1;
            this.chkGST.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkGST_aqValueChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(154, 77);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(230, 15);
            this.label26.TabIndex = 1;
            // 
            // fldStateOther
            // 
            this.fldStateOther.AqIsTrimed = true;
            this.fldStateOther.aqStrID = "t_state";
            this.fldStateOther.BackColor = System.Drawing.Color.Transparent;
            this.fldStateOther.Error = "";
            this.fldStateOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldStateOther.LableAlignID = "4";
            this.fldStateOther.Location = new System.Drawing.Point(293, 93);
            this.fldStateOther.Margin = new System.Windows.Forms.Padding(1);
            this.fldStateOther.MaxLength = 32767;
            this.fldStateOther.Name = "fldStateOther";
            this.fldStateOther.Size = new System.Drawing.Size(280, 31);
            this.fldStateOther.TabIndex = 1007;
            // 
            // frmEditComp
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(799, 579);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmEditComp";
            this.Load += new System.EventHandler(this.frmEditComp_Load);
            this.Shown += new System.EventHandler(this.frmEditComp_Shown);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.cGroupBox2.ResumeLayout(false);
            this.cGroupBox1.ResumeLayout(false);
            this.acGroupBox1.ResumeLayout(false);
            this.acGroupBox1.PerformLayout();
            this.tabs.ResumeLayout(false);
            this.pageDetails.ResumeLayout(false);
            this.pageDetails.PerformLayout();
            this.pageVouEntry.ResumeLayout(false);
            this.pageVouEntry.PerformLayout();
            this.gbVouEntFields.ResumeLayout(false);
            this.gbVouEntFields.PerformLayout();
            this.pageOptions.ResumeLayout(false);
            this.acGroupBox2.ResumeLayout(false);
            this.pageGST.ResumeLayout(false);
            this.panLUTBond.ResumeLayout(false);
            this.panLUTBond.PerformLayout();
            this.panRegType.ResumeLayout(false);
            this.panRegType.PerformLayout();
            this.panRate0.ResumeLayout(false);
            this.panRate0.PerformLayout();
            this.panRate1.ResumeLayout(false);
            this.panRate1.PerformLayout();
            this.panRate2.ResumeLayout(false);
            this.panRate2.PerformLayout();
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldDeprRoundTo;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldDeprRoundMethod;
        private Gartevex.LorroVik.Engine.Fields.AqRadioList fldGrtSalePurc;
        private System.Windows.Forms.Label label2;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldGrtPriceList;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldMonth;
        private Gartevex.LorroVik.Engine.Fields.AqInteger fldYear;
        private Gartevex.LorroVik.Engine.Fields.AqString fldDescr;
        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox cGroupBox2;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddrCountry;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddrLine1;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddrLine2;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddrPin;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddrCity;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox cGroupBox1;
        private System.Windows.Forms.Label lblCurrencyExample;
        private Gartevex.LorroVik.Engine.Fields.AqInteger fldDigits;
        private Gartevex.LorroVik.Engine.Fields.AqString fldHigher;
        private Gartevex.LorroVik.Engine.Fields.AqString fldLower;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox acGroupBox1;
        private Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage tabPage1;
        private Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage tabPage2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Gartevex.LorroVik.Engine.Controls.acTabs.acTabControl tabs;
        private Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage pageDetails;
        private Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage pageVouEntry;
        private Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage pageOptions;
        private System.Windows.Forms.GroupBox gbVouEntFields;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld13;
        private System.Windows.Forms.Label label9;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld06;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld08;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld07;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld01;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld04;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld10;
        private System.Windows.Forms.Label label13;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld03;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld14;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld15;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld12;
        private System.Windows.Forms.Label label16;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld11;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld05;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld02;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox cmdISplitFld09;
        private System.Windows.Forms.Label label17;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldUseCC;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldUserInv;
        private Gartevex.LorroVik.Engine.Controls.acTabs.acTabPage pageGST;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldAddrState;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPrName;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldPrnNoAsk;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldCBinJV;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkGST;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldZeroEntryAcc;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldZeroEntrySP;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkURDRCM;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdChangeGSTRates;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panRate2;
        private System.Windows.Forms.Label lblGstDate2;
        private System.Windows.Forms.Label lblGstRate2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panRate1;
        private System.Windows.Forms.Label lblGstDate1;
        private System.Windows.Forms.Label lblGstRate1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panRate0;
        private System.Windows.Forms.Label lblGstDate0;
        private System.Windows.Forms.Label lblGstRate0;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panRegType;
        private Gartevex.LorroVik.Engine.Fields.AqString fldGSTN;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldBookStart;
        private System.Windows.Forms.Label label25;
        private Gartevex.LorroVik.Engine.Fields.AqInteger fldHalfDeprDays;
        private System.Windows.Forms.Label label1;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbHalfDeprSixMonth;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbHalfDeprDays;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldInvRoundMethod;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldInvRoundTo;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldRoundAccount;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox acGroupBox2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panLUTBond;
        private System.Windows.Forms.Label label27;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdLUTBondDet;
        private System.Windows.Forms.Label lblLUTBondDet;
        private Gartevex.LorroVik.Engine.Fields.AqString fldStateOther;
    }
}
