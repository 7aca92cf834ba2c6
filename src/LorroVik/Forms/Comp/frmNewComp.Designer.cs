namespace Gartevex.LorroVik.Forms.Comp
{
    partial class frmNewComp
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
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldDescr = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldYear = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.label1 = new System.Windows.Forms.Label();
            this.fldMonth = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldPass2 = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldPass1 = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.lblCurrencyExample = new System.Windows.Forms.Label();
            this.fldDigits = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.fldLower = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldHigher = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddrCountry = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddrPin = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddrCity = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddrLine2 = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddrLine1 = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.gbPassword = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.gnCurrency = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.gbAddress = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.fldStateOther = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddrState = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldGSTN = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldPrName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.chkGST = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.fldBookStart = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.gbPassword.SuspendLayout();
            this.gnCurrency.SuspendLayout();
            this.gbAddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(786, 572);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldBookStart);
            this.panCtrls.Controls.Add(this.chkGST);
            this.panCtrls.Controls.Add(this.fldGSTN);
            this.panCtrls.Controls.Add(this.gbAddress);
            this.panCtrls.Controls.Add(this.gnCurrency);
            this.panCtrls.Controls.Add(this.gbPassword);
            this.panCtrls.Controls.Add(this.fldMonth);
            this.panCtrls.Controls.Add(this.label1);
            this.panCtrls.Controls.Add(this.fldYear);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Controls.Add(this.fldPrName);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(691, 564);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(699, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 501);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(699, 509);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldName
            // 
            this.fldName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldName.aqStrID = "ct_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(9, 9);
            this.fldName.Margin = new System.Windows.Forms.Padding(0);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(313, 31);
            this.fldName.TabIndex = 0;
            // 
            // fldDescr
            // 
            this.fldDescr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldDescr.aqStrID = "ct_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(9, 42);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(0);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(665, 31);
            this.fldDescr.TabIndex = 1;
            // 
            // fldYear
            // 
            this.fldYear.aqStrID = "t_year";
            this.fldYear.BackColor = System.Drawing.Color.Transparent;
            this.fldYear.Error = "";
            this.fldYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldYear.LableAlignID = null;
            this.fldYear.Location = new System.Drawing.Point(173, 130);
            this.fldYear.Margin = new System.Windows.Forms.Padding(0);
            this.fldYear.Name = "fldYear";
            this.fldYear.Size = new System.Drawing.Size(105, 31);
            this.fldYear.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(15, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Acccounting Year Starts On";
            // 
            // fldMonth
            // 
            this.fldMonth.aqStrID = "t_month";
            this.fldMonth.BackColor = System.Drawing.Color.Transparent;
            this.fldMonth.DataSource = null;
            this.fldMonth.Error = "";
            this.fldMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldMonth.LableAlignID = null;
            this.fldMonth.Location = new System.Drawing.Point(278, 130);
            this.fldMonth.Margin = new System.Windows.Forms.Padding(0);
            this.fldMonth.Name = "fldMonth";
            this.fldMonth.Size = new System.Drawing.Size(157, 33);
            this.fldMonth.TabIndex = 4;
            this.fldMonth.Leave += new System.EventHandler(this.fldMonth_Leave);
            // 
            // fldPass2
            // 
            this.fldPass2.aqStrID = "f_pw2";
            this.fldPass2.BackColor = System.Drawing.Color.Transparent;
            this.fldPass2.Error = "";
            this.fldPass2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldPass2.LableAlignID = "2";
            this.fldPass2.Location = new System.Drawing.Point(320, 26);
            this.fldPass2.Margin = new System.Windows.Forms.Padding(0);
            this.fldPass2.MaxLength = 32767;
            this.fldPass2.Name = "fldPass2";
            this.fldPass2.Size = new System.Drawing.Size(336, 31);
            this.fldPass2.TabIndex = 1;
            // 
            // fldPass1
            // 
            this.fldPass1.aqStrID = "f_pw";
            this.fldPass1.BackColor = System.Drawing.Color.Transparent;
            this.fldPass1.Error = "";
            this.fldPass1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldPass1.LableAlignID = "2";
            this.fldPass1.Location = new System.Drawing.Point(8, 26);
            this.fldPass1.Margin = new System.Windows.Forms.Padding(0);
            this.fldPass1.MaxLength = 32767;
            this.fldPass1.Name = "fldPass1";
            this.fldPass1.Size = new System.Drawing.Size(305, 31);
            this.fldPass1.TabIndex = 0;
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
            this.fldDigits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldDigits.LableAlignID = null;
            this.fldDigits.Location = new System.Drawing.Point(8, 26);
            this.fldDigits.Margin = new System.Windows.Forms.Padding(1);
            this.fldDigits.Name = "fldDigits";
            this.fldDigits.Size = new System.Drawing.Size(284, 31);
            this.fldDigits.TabIndex = 0;
            this.fldDigits.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.CurValChanged);
            // 
            // fldLower
            // 
            this.fldLower.aqStrID = "t_low_denom";
            this.fldLower.BackColor = System.Drawing.Color.Transparent;
            this.fldLower.Error = "";
            this.fldLower.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldLower.LableAlignID = null;
            this.fldLower.Location = new System.Drawing.Point(279, 60);
            this.fldLower.Margin = new System.Windows.Forms.Padding(0);
            this.fldLower.MaxLength = 32767;
            this.fldLower.Name = "fldLower";
            this.fldLower.Size = new System.Drawing.Size(234, 31);
            this.fldLower.TabIndex = 2;
            this.fldLower.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.CurValChanged);
            // 
            // fldHigher
            // 
            this.fldHigher.aqStrID = "t_high_denom";
            this.fldHigher.BackColor = System.Drawing.Color.Transparent;
            this.fldHigher.Error = "";
            this.fldHigher.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldHigher.LableAlignID = null;
            this.fldHigher.Location = new System.Drawing.Point(8, 60);
            this.fldHigher.Margin = new System.Windows.Forms.Padding(0);
            this.fldHigher.MaxLength = 32767;
            this.fldHigher.Name = "fldHigher";
            this.fldHigher.Size = new System.Drawing.Size(257, 31);
            this.fldHigher.TabIndex = 1;
            this.fldHigher.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.CurValChanged);
            // 
            // fldAddrCountry
            // 
            this.fldAddrCountry.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldAddrCountry.aqStrID = "t_country";
            this.fldAddrCountry.BackColor = System.Drawing.Color.Transparent;
            this.fldAddrCountry.Error = "";
            this.fldAddrCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldAddrCountry.LableAlignID = "4";
            this.fldAddrCountry.Location = new System.Drawing.Point(351, 127);
            this.fldAddrCountry.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddrCountry.MaxLength = 32767;
            this.fldAddrCountry.Name = "fldAddrCountry";
            this.fldAddrCountry.Size = new System.Drawing.Size(249, 31);
            this.fldAddrCountry.TabIndex = 5;
            // 
            // fldAddrPin
            // 
            this.fldAddrPin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldAddrPin.aqStrID = "t_pin";
            this.fldAddrPin.BackColor = System.Drawing.Color.Transparent;
            this.fldAddrPin.Error = "";
            this.fldAddrPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldAddrPin.LableAlignID = "3";
            this.fldAddrPin.Location = new System.Drawing.Point(8, 127);
            this.fldAddrPin.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddrPin.MaxLength = 32767;
            this.fldAddrPin.Name = "fldAddrPin";
            this.fldAddrPin.Size = new System.Drawing.Size(337, 31);
            this.fldAddrPin.TabIndex = 3;
            // 
            // fldAddrCity
            // 
            this.fldAddrCity.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldAddrCity.aqStrID = "t_city";
            this.fldAddrCity.BackColor = System.Drawing.Color.Transparent;
            this.fldAddrCity.Error = "";
            this.fldAddrCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldAddrCity.LableAlignID = "3";
            this.fldAddrCity.Location = new System.Drawing.Point(8, 94);
            this.fldAddrCity.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddrCity.MaxLength = 32767;
            this.fldAddrCity.Name = "fldAddrCity";
            this.fldAddrCity.Size = new System.Drawing.Size(337, 31);
            this.fldAddrCity.TabIndex = 2;
            // 
            // fldAddrLine2
            // 
            this.fldAddrLine2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldAddrLine2.aqStrID = "t_line2";
            this.fldAddrLine2.BackColor = System.Drawing.Color.Transparent;
            this.fldAddrLine2.Error = "";
            this.fldAddrLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldAddrLine2.LableAlignID = "3";
            this.fldAddrLine2.Location = new System.Drawing.Point(8, 61);
            this.fldAddrLine2.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddrLine2.MaxLength = 32767;
            this.fldAddrLine2.Name = "fldAddrLine2";
            this.fldAddrLine2.Size = new System.Drawing.Size(653, 31);
            this.fldAddrLine2.TabIndex = 1;
            // 
            // fldAddrLine1
            // 
            this.fldAddrLine1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldAddrLine1.aqStrID = "t_line1";
            this.fldAddrLine1.BackColor = System.Drawing.Color.Transparent;
            this.fldAddrLine1.Error = "";
            this.fldAddrLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldAddrLine1.LableAlignID = "3";
            this.fldAddrLine1.Location = new System.Drawing.Point(8, 28);
            this.fldAddrLine1.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddrLine1.MaxLength = 32767;
            this.fldAddrLine1.Name = "fldAddrLine1";
            this.fldAddrLine1.Size = new System.Drawing.Size(653, 31);
            this.fldAddrLine1.TabIndex = 0;
            // 
            // gbPassword
            // 
            this.gbPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbPassword.aqStrID = "t_admin_pw";
            this.gbPassword.BackColor = System.Drawing.Color.Transparent;
            this.gbPassword.Controls.Add(this.fldPass2);
            this.gbPassword.Controls.Add(this.fldPass1);
            this.gbPassword.Location = new System.Drawing.Point(13, 166);
            this.gbPassword.Name = "gbPassword";
            this.gbPassword.Size = new System.Drawing.Size(670, 67);
            this.gbPassword.TabIndex = 5;
            this.gbPassword.Text = "Administrator Password";
            // 
            // gnCurrency
            // 
            this.gnCurrency.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gnCurrency.aqStrID = "t_currency";
            this.gnCurrency.BackColor = System.Drawing.Color.Transparent;
            this.gnCurrency.Controls.Add(this.lblCurrencyExample);
            this.gnCurrency.Controls.Add(this.fldDigits);
            this.gnCurrency.Controls.Add(this.fldHigher);
            this.gnCurrency.Controls.Add(this.fldLower);
            this.gnCurrency.Location = new System.Drawing.Point(13, 248);
            this.gnCurrency.Name = "gnCurrency";
            this.gnCurrency.Size = new System.Drawing.Size(670, 119);
            this.gnCurrency.TabIndex = 6;
            this.gnCurrency.Text = "Currency";
            // 
            // gbAddress
            // 
            this.gbAddress.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbAddress.aqStrID = "t_addr";
            this.gbAddress.BackColor = System.Drawing.Color.Transparent;
            this.gbAddress.Controls.Add(this.fldStateOther);
            this.gbAddress.Controls.Add(this.fldAddrState);
            this.gbAddress.Controls.Add(this.fldAddrCountry);
            this.gbAddress.Controls.Add(this.fldAddrLine1);
            this.gbAddress.Controls.Add(this.fldAddrLine2);
            this.gbAddress.Controls.Add(this.fldAddrPin);
            this.gbAddress.Controls.Add(this.fldAddrCity);
            this.gbAddress.Location = new System.Drawing.Point(13, 382);
            this.gbAddress.Name = "gbAddress";
            this.gbAddress.Size = new System.Drawing.Size(670, 172);
            this.gbAddress.TabIndex = 7;
            this.gbAddress.Text = "Address";
            // 
            // fldStateOther
            // 
            this.fldStateOther.AqIsTrimed = true;
            this.fldStateOther.aqStrID = "t_state";
            this.fldStateOther.BackColor = System.Drawing.Color.Transparent;
            this.fldStateOther.Error = "";
            this.fldStateOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldStateOther.LableAlignID = "4";
            this.fldStateOther.Location = new System.Drawing.Point(351, 94);
            this.fldStateOther.Margin = new System.Windows.Forms.Padding(1);
            this.fldStateOther.MaxLength = 32767;
            this.fldStateOther.Name = "fldStateOther";
            this.fldStateOther.Size = new System.Drawing.Size(305, 31);
            this.fldStateOther.TabIndex = 1008;
            // 
            // fldAddrState
            // 
            this.fldAddrState.aqStrID = "t_state";
            this.fldAddrState.BackColor = System.Drawing.Color.Transparent;
            this.fldAddrState.DataSource = null;
            this.fldAddrState.Error = "";
            this.fldAddrState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldAddrState.LableAlignID = "4";
            this.fldAddrState.Location = new System.Drawing.Point(351, 94);
            this.fldAddrState.Margin = new System.Windows.Forms.Padding(0);
            this.fldAddrState.Name = "fldAddrState";
            this.fldAddrState.Size = new System.Drawing.Size(249, 33);
            this.fldAddrState.TabIndex = 7;
            // 
            // fldGSTN
            // 
            this.fldGSTN.AqIsTrimed = true;
            this.fldGSTN.aqStrID = "t_gstn_num";
            this.fldGSTN.BackColor = System.Drawing.Color.Transparent;
            this.fldGSTN.Error = "";
            this.fldGSTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldGSTN.LableAlignID = null;
            this.fldGSTN.Location = new System.Drawing.Point(240, 74);
            this.fldGSTN.Margin = new System.Windows.Forms.Padding(1);
            this.fldGSTN.MaxLength = 32767;
            this.fldGSTN.Name = "fldGSTN";
            this.fldGSTN.Size = new System.Drawing.Size(232, 31);
            this.fldGSTN.TabIndex = 8;
            this.fldGSTN.Visible = false;
            // 
            // fldPrName
            // 
            this.fldPrName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldPrName.aqStrID = "ct_pr_name";
            this.fldPrName.BackColor = System.Drawing.Color.Transparent;
            this.fldPrName.Error = "";
            this.fldPrName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldPrName.LableAlignID = null;
            this.fldPrName.Location = new System.Drawing.Point(326, 9);
            this.fldPrName.Margin = new System.Windows.Forms.Padding(0);
            this.fldPrName.MaxLength = 32767;
            this.fldPrName.Name = "fldPrName";
            this.fldPrName.Size = new System.Drawing.Size(348, 31);
            this.fldPrName.TabIndex = 0;
            // 
            // chkGST
            // 
            this.chkGST.aqStrID = "t_gst_flag";
            this.chkGST.AutoSize = true;
            this.chkGST.BackColor = System.Drawing.Color.Transparent;
            this.chkGST.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkGST.Location = new System.Drawing.Point(11, 81);
            this.chkGST.Name = "chkGST";
            this.chkGST.Size = new System.Drawing.Size(178, 19);
            this.chkGST.TabIndex = 9;
            this.chkGST.Text = "Enable GST (India) Features";
            this.chkGST.UseVisualStyleBackColor = false;
            this.chkGST.CheckedChanged += new System.EventHandler(this.chkGST_CheckedChanged);
            // 
            // fldBookStart
            // 
            this.fldBookStart.aqStrID = "t_books_start";
            this.fldBookStart.BackColor = System.Drawing.Color.Transparent;
            this.fldBookStart.Error = "";
            this.fldBookStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fldBookStart.IsNonAccounting = true;
            this.fldBookStart.LableAlignID = null;
            this.fldBookStart.Location = new System.Drawing.Point(447, 130);
            this.fldBookStart.Margin = new System.Windows.Forms.Padding(0);
            this.fldBookStart.Name = "fldBookStart";
            this.fldBookStart.Size = new System.Drawing.Size(236, 31);
            this.fldBookStart.TabIndex = 10;
            // 
            // frmNewComp
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(786, 611);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmNewComp";
            this.Load += new System.EventHandler(this.frmNewComp_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.gbPassword.ResumeLayout(false);
            this.gnCurrency.ResumeLayout(false);
            this.gbAddress.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.Fields.AqString fldDescr;
        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private System.Windows.Forms.Label label1;
        private Gartevex.LorroVik.Engine.Fields.AqInteger fldYear;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldMonth;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPass2;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPass1;
        private Gartevex.LorroVik.Engine.Fields.AqString fldHigher;
        private Gartevex.LorroVik.Engine.Fields.AqString fldLower;
        private Gartevex.LorroVik.Engine.Fields.AqInteger fldDigits;
        private System.Windows.Forms.Label lblCurrencyExample;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddrLine2;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddrLine1;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddrCountry;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddrPin;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddrCity;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox gbPassword;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox gbAddress;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox gnCurrency;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldAddrState;
        private Gartevex.LorroVik.Engine.Fields.AqString fldGSTN;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPrName;
        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkGST;
        private Gartevex.LorroVik.Engine.Fields.AqDate fldBookStart;
        private Gartevex.LorroVik.Engine.Fields.AqString fldStateOther;
    }
}
