namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmEditVouAddr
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
            this.panParty = new System.Windows.Forms.Panel();
            this.fldEmail = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.cmdCpBilling = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdSearchAddrBilling = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldPhone = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.fldState = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldCP = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldPin = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldStateOther = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldGSTN = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCountry = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCity = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddr2 = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddr1 = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldPartyName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkShippingIsBilling = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.panShAddr = new System.Windows.Forms.Panel();
            this.fldEmail_s = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.cmdCpShipping = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdSearchAddrShipping = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldPartyName_s = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldPhone_s = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddr1_s = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldState_s = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldAddr2_s = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCP_s = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldPin_s = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldStateOther_s = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCountry_s = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCity_s = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.acLabel2 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panParty.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panShAddr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(937, 491);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panel1);
            this.panCtrls.Controls.Add(this.panParty);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(842, 483);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(850, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 420);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(850, 428);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // panParty
            // 
            this.panParty.BackColor = System.Drawing.Color.Transparent;
            this.panParty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panParty.Controls.Add(this.fldEmail);
            this.panParty.Controls.Add(this.cmdCpBilling);
            this.panParty.Controls.Add(this.cmdSearchAddrBilling);
            this.panParty.Controls.Add(this.fldPhone);
            this.panParty.Controls.Add(this.acLabel1);
            this.panParty.Controls.Add(this.fldState);
            this.panParty.Controls.Add(this.fldCP);
            this.panParty.Controls.Add(this.fldPin);
            this.panParty.Controls.Add(this.fldStateOther);
            this.panParty.Controls.Add(this.fldGSTN);
            this.panParty.Controls.Add(this.fldCountry);
            this.panParty.Controls.Add(this.fldCity);
            this.panParty.Controls.Add(this.fldAddr2);
            this.panParty.Controls.Add(this.fldAddr1);
            this.panParty.Controls.Add(this.fldPartyName);
            this.panParty.Location = new System.Drawing.Point(8, 8);
            this.panParty.Name = "panParty";
            this.panParty.Size = new System.Drawing.Size(408, 466);
            this.panParty.TabIndex = 10;
            // 
            // fldEmail
            // 
            this.fldEmail.AqIsTrimed = true;
            this.fldEmail.aqStrID = "t_email";
            this.fldEmail.BackColor = System.Drawing.Color.Transparent;
            this.fldEmail.Error = "";
            this.fldEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldEmail.LableAlignID = "1";
            this.fldEmail.Location = new System.Drawing.Point(8, 208);
            this.fldEmail.Margin = new System.Windows.Forms.Padding(1);
            this.fldEmail.MaxLength = 32767;
            this.fldEmail.Name = "fldEmail";
            this.fldEmail.Size = new System.Drawing.Size(393, 31);
            this.fldEmail.TabIndex = 1021;
            // 
            // cmdCpBilling
            // 
            this.cmdCpBilling.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCpBilling.aqStrID = "t_cp_addr";
            this.cmdCpBilling.BackColor = System.Drawing.Color.Transparent;
            this.cmdCpBilling.FlatAppearance.BorderSize = 0;
            this.cmdCpBilling.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCpBilling.Location = new System.Drawing.Point(154, 76);
            this.cmdCpBilling.Name = "cmdCpBilling";
            this.cmdCpBilling.Size = new System.Drawing.Size(166, 25);
            this.cmdCpBilling.TabIndex = 19;
            this.cmdCpBilling.TabStop = false;
            this.cmdCpBilling.Text = "Copy from Party Address";
            this.cmdCpBilling.UseVisualStyleBackColor = true;
            this.cmdCpBilling.Click += new System.EventHandler(this.cmdCpBilling_Click);
            // 
            // cmdSearchAddrBilling
            // 
            this.cmdSearchAddrBilling.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSearchAddrBilling.aqStrID = "mnu_search";
            this.cmdSearchAddrBilling.BackColor = System.Drawing.Color.Transparent;
            this.cmdSearchAddrBilling.FlatAppearance.BorderSize = 0;
            this.cmdSearchAddrBilling.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSearchAddrBilling.Location = new System.Drawing.Point(326, 76);
            this.cmdSearchAddrBilling.Name = "cmdSearchAddrBilling";
            this.cmdSearchAddrBilling.Size = new System.Drawing.Size(75, 25);
            this.cmdSearchAddrBilling.TabIndex = 1018;
            this.cmdSearchAddrBilling.TabStop = false;
            this.cmdSearchAddrBilling.Text = "Search";
            this.cmdSearchAddrBilling.UseVisualStyleBackColor = true;
            this.cmdSearchAddrBilling.Click += new System.EventHandler(this.cmdSearchAddrBilling_Click);
            // 
            // fldPhone
            // 
            this.fldPhone.AqIsTrimed = true;
            this.fldPhone.aqStrID = "t_phone";
            this.fldPhone.BackColor = System.Drawing.Color.Transparent;
            this.fldPhone.Error = "";
            this.fldPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPhone.LableAlignID = "1";
            this.fldPhone.Location = new System.Drawing.Point(8, 175);
            this.fldPhone.Margin = new System.Windows.Forms.Padding(1);
            this.fldPhone.MaxLength = 32767;
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.Size = new System.Drawing.Size(269, 31);
            this.fldPhone.TabIndex = 1020;
            // 
            // acLabel1
            // 
            this.acLabel1.AllowDrop = true;
            this.acLabel1.aqStrID = "t_bill_addr";
            this.acLabel1.BackColor = System.Drawing.Color.White;
            this.acLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acLabel1.Location = new System.Drawing.Point(0, 0);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(343, 29);
            this.acLabel1.TabIndex = 11;
            this.acLabel1.Text = "Billing Address";
            this.acLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fldState
            // 
            this.fldState.aqStrID = "t_state";
            this.fldState.BackColor = System.Drawing.Color.Transparent;
            this.fldState.DataSource = null;
            this.fldState.Error = "";
            this.fldState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldState.LableAlignID = "1";
            this.fldState.Location = new System.Drawing.Point(8, 340);
            this.fldState.Margin = new System.Windows.Forms.Padding(0);
            this.fldState.Name = "fldState";
            this.fldState.Size = new System.Drawing.Size(203, 33);
            this.fldState.TabIndex = 15;
            this.fldState.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldState_aqValueChanged);
            // 
            // fldCP
            // 
            this.fldCP.AqIsTrimed = true;
            this.fldCP.aqStrID = "t_cp";
            this.fldCP.BackColor = System.Drawing.Color.Transparent;
            this.fldCP.Error = "";
            this.fldCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCP.LableAlignID = "1";
            this.fldCP.Location = new System.Drawing.Point(8, 142);
            this.fldCP.Margin = new System.Windows.Forms.Padding(1);
            this.fldCP.MaxLength = 32767;
            this.fldCP.Name = "fldCP";
            this.fldCP.Size = new System.Drawing.Size(393, 31);
            this.fldCP.TabIndex = 1019;
            // 
            // fldPin
            // 
            this.fldPin.AqIsTrimed = true;
            this.fldPin.aqStrID = "t_pin";
            this.fldPin.BackColor = System.Drawing.Color.Transparent;
            this.fldPin.Error = "";
            this.fldPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPin.LableAlignID = null;
            this.fldPin.Location = new System.Drawing.Point(203, 374);
            this.fldPin.Margin = new System.Windows.Forms.Padding(1);
            this.fldPin.MaxLength = 32767;
            this.fldPin.Name = "fldPin";
            this.fldPin.Size = new System.Drawing.Size(198, 31);
            this.fldPin.TabIndex = 13;
            // 
            // fldStateOther
            // 
            this.fldStateOther.AqIsTrimed = true;
            this.fldStateOther.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldStateOther.aqStrID = "t_state";
            this.fldStateOther.BackColor = System.Drawing.Color.Transparent;
            this.fldStateOther.Error = "";
            this.fldStateOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldStateOther.LableAlignID = null;
            this.fldStateOther.Location = new System.Drawing.Point(212, 340);
            this.fldStateOther.Margin = new System.Windows.Forms.Padding(1);
            this.fldStateOther.MaxLength = 32767;
            this.fldStateOther.Name = "fldStateOther";
            this.fldStateOther.Size = new System.Drawing.Size(128, 31);
            this.fldStateOther.TabIndex = 14;
            // 
            // fldGSTN
            // 
            this.fldGSTN.AqIsTrimed = true;
            this.fldGSTN.aqStrID = "t_gstn_num";
            this.fldGSTN.BackColor = System.Drawing.Color.Transparent;
            this.fldGSTN.Error = "";
            this.fldGSTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGSTN.LableAlignID = null;
            this.fldGSTN.Location = new System.Drawing.Point(8, 422);
            this.fldGSTN.Margin = new System.Windows.Forms.Padding(1);
            this.fldGSTN.MaxLength = 32767;
            this.fldGSTN.Name = "fldGSTN";
            this.fldGSTN.Size = new System.Drawing.Size(281, 31);
            this.fldGSTN.TabIndex = 12;
            // 
            // fldCountry
            // 
            this.fldCountry.AqIsTrimed = true;
            this.fldCountry.aqStrID = "t_country";
            this.fldCountry.BackColor = System.Drawing.Color.Transparent;
            this.fldCountry.Error = "";
            this.fldCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCountry.LableAlignID = "1";
            this.fldCountry.Location = new System.Drawing.Point(8, 374);
            this.fldCountry.Margin = new System.Windows.Forms.Padding(1);
            this.fldCountry.MaxLength = 32767;
            this.fldCountry.Name = "fldCountry";
            this.fldCountry.Size = new System.Drawing.Size(193, 31);
            this.fldCountry.TabIndex = 8;
            // 
            // fldCity
            // 
            this.fldCity.AqIsTrimed = true;
            this.fldCity.aqStrID = "t_city";
            this.fldCity.BackColor = System.Drawing.Color.Transparent;
            this.fldCity.Error = "";
            this.fldCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCity.LableAlignID = "1";
            this.fldCity.Location = new System.Drawing.Point(8, 308);
            this.fldCity.Margin = new System.Windows.Forms.Padding(1);
            this.fldCity.MaxLength = 32767;
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new System.Drawing.Size(193, 31);
            this.fldCity.TabIndex = 7;
            // 
            // fldAddr2
            // 
            this.fldAddr2.AqIsTrimed = true;
            this.fldAddr2.aqStrID = "t_addr2";
            this.fldAddr2.BackColor = System.Drawing.Color.Transparent;
            this.fldAddr2.Error = "";
            this.fldAddr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddr2.LableAlignID = null;
            this.fldAddr2.Location = new System.Drawing.Point(8, 275);
            this.fldAddr2.Margin = new System.Windows.Forms.Padding(1);
            this.fldAddr2.MaxLength = 32767;
            this.fldAddr2.Name = "fldAddr2";
            this.fldAddr2.Size = new System.Drawing.Size(393, 31);
            this.fldAddr2.TabIndex = 10;
            // 
            // fldAddr1
            // 
            this.fldAddr1.AqIsTrimed = true;
            this.fldAddr1.aqStrID = "t_addr1";
            this.fldAddr1.BackColor = System.Drawing.Color.Transparent;
            this.fldAddr1.Error = "";
            this.fldAddr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddr1.LableAlignID = null;
            this.fldAddr1.Location = new System.Drawing.Point(8, 242);
            this.fldAddr1.Margin = new System.Windows.Forms.Padding(1);
            this.fldAddr1.MaxLength = 32767;
            this.fldAddr1.Name = "fldAddr1";
            this.fldAddr1.Size = new System.Drawing.Size(393, 31);
            this.fldAddr1.TabIndex = 9;
            // 
            // fldPartyName
            // 
            this.fldPartyName.AqIsTrimed = true;
            this.fldPartyName.aqStrID = "t_name";
            this.fldPartyName.BackColor = System.Drawing.Color.Transparent;
            this.fldPartyName.Error = "";
            this.fldPartyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPartyName.LableAlignID = "1";
            this.fldPartyName.Location = new System.Drawing.Point(8, 109);
            this.fldPartyName.Margin = new System.Windows.Forms.Padding(1);
            this.fldPartyName.MaxLength = 32767;
            this.fldPartyName.Name = "fldPartyName";
            this.fldPartyName.Size = new System.Drawing.Size(395, 31);
            this.fldPartyName.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkShippingIsBilling);
            this.panel1.Controls.Add(this.panShAddr);
            this.panel1.Controls.Add(this.acLabel2);
            this.panel1.Location = new System.Drawing.Point(422, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(408, 465);
            this.panel1.TabIndex = 10;
            // 
            // chkShippingIsBilling
            // 
            this.chkShippingIsBilling.aqStrID = "t_same_sh_addr";
            this.chkShippingIsBilling.BackColor = System.Drawing.Color.Transparent;
            this.chkShippingIsBilling.Error = "";
            this.chkShippingIsBilling.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShippingIsBilling.LableAlignID = null;
            this.chkShippingIsBilling.Location = new System.Drawing.Point(6, 34);
            this.chkShippingIsBilling.Margin = new System.Windows.Forms.Padding(0);
            this.chkShippingIsBilling.Name = "chkShippingIsBilling";
            this.chkShippingIsBilling.Size = new System.Drawing.Size(293, 29);
            this.chkShippingIsBilling.TabIndex = 17;
            this.chkShippingIsBilling.TabStop = false;
            this.chkShippingIsBilling.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkShippingIsBilling_aqValueChanged);
            // 
            // panShAddr
            // 
            this.panShAddr.Controls.Add(this.fldEmail_s);
            this.panShAddr.Controls.Add(this.cmdCpShipping);
            this.panShAddr.Controls.Add(this.cmdSearchAddrShipping);
            this.panShAddr.Controls.Add(this.fldPartyName_s);
            this.panShAddr.Controls.Add(this.fldPhone_s);
            this.panShAddr.Controls.Add(this.fldAddr1_s);
            this.panShAddr.Controls.Add(this.fldState_s);
            this.panShAddr.Controls.Add(this.fldAddr2_s);
            this.panShAddr.Controls.Add(this.fldCP_s);
            this.panShAddr.Controls.Add(this.fldPin_s);
            this.panShAddr.Controls.Add(this.fldStateOther_s);
            this.panShAddr.Controls.Add(this.fldCountry_s);
            this.panShAddr.Controls.Add(this.fldCity_s);
            this.panShAddr.Location = new System.Drawing.Point(1, 66);
            this.panShAddr.Name = "panShAddr";
            this.panShAddr.Size = new System.Drawing.Size(403, 380);
            this.panShAddr.TabIndex = 16;
            // 
            // fldEmail_s
            // 
            this.fldEmail_s.AqIsTrimed = true;
            this.fldEmail_s.aqStrID = "t_email";
            this.fldEmail_s.BackColor = System.Drawing.Color.Transparent;
            this.fldEmail_s.Error = "";
            this.fldEmail_s.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldEmail_s.LableAlignID = "2";
            this.fldEmail_s.Location = new System.Drawing.Point(5, 141);
            this.fldEmail_s.Margin = new System.Windows.Forms.Padding(1);
            this.fldEmail_s.MaxLength = 32767;
            this.fldEmail_s.Name = "fldEmail_s";
            this.fldEmail_s.Size = new System.Drawing.Size(393, 31);
            this.fldEmail_s.TabIndex = 1021;
            // 
            // cmdCpShipping
            // 
            this.cmdCpShipping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCpShipping.aqStrID = "t_cp_addr";
            this.cmdCpShipping.BackColor = System.Drawing.Color.Transparent;
            this.cmdCpShipping.FlatAppearance.BorderSize = 0;
            this.cmdCpShipping.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCpShipping.Location = new System.Drawing.Point(153, 9);
            this.cmdCpShipping.Name = "cmdCpShipping";
            this.cmdCpShipping.Size = new System.Drawing.Size(166, 25);
            this.cmdCpShipping.TabIndex = 1019;
            this.cmdCpShipping.TabStop = false;
            this.cmdCpShipping.Text = "Copy from Party Address";
            this.cmdCpShipping.UseVisualStyleBackColor = true;
            this.cmdCpShipping.Click += new System.EventHandler(this.cmdCpShipping_Click);
            // 
            // cmdSearchAddrShipping
            // 
            this.cmdSearchAddrShipping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSearchAddrShipping.aqStrID = "mnu_search";
            this.cmdSearchAddrShipping.BackColor = System.Drawing.Color.Transparent;
            this.cmdSearchAddrShipping.FlatAppearance.BorderSize = 0;
            this.cmdSearchAddrShipping.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSearchAddrShipping.Location = new System.Drawing.Point(325, 9);
            this.cmdSearchAddrShipping.Name = "cmdSearchAddrShipping";
            this.cmdSearchAddrShipping.Size = new System.Drawing.Size(75, 25);
            this.cmdSearchAddrShipping.TabIndex = 1018;
            this.cmdSearchAddrShipping.TabStop = false;
            this.cmdSearchAddrShipping.Text = "Search";
            this.cmdSearchAddrShipping.UseVisualStyleBackColor = true;
            this.cmdSearchAddrShipping.Click += new System.EventHandler(this.cmdSearchAddrShipping_Click);
            // 
            // fldPartyName_s
            // 
            this.fldPartyName_s.AqIsTrimed = true;
            this.fldPartyName_s.aqStrID = "t_name";
            this.fldPartyName_s.BackColor = System.Drawing.Color.Transparent;
            this.fldPartyName_s.Error = "";
            this.fldPartyName_s.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPartyName_s.LableAlignID = "2";
            this.fldPartyName_s.Location = new System.Drawing.Point(5, 41);
            this.fldPartyName_s.Margin = new System.Windows.Forms.Padding(1);
            this.fldPartyName_s.MaxLength = 32767;
            this.fldPartyName_s.Name = "fldPartyName_s";
            this.fldPartyName_s.Size = new System.Drawing.Size(394, 31);
            this.fldPartyName_s.TabIndex = 11;
            // 
            // fldPhone_s
            // 
            this.fldPhone_s.AqIsTrimed = true;
            this.fldPhone_s.aqStrID = "t_phone";
            this.fldPhone_s.BackColor = System.Drawing.Color.Transparent;
            this.fldPhone_s.Error = "";
            this.fldPhone_s.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPhone_s.LableAlignID = "2";
            this.fldPhone_s.Location = new System.Drawing.Point(5, 108);
            this.fldPhone_s.Margin = new System.Windows.Forms.Padding(1);
            this.fldPhone_s.MaxLength = 32767;
            this.fldPhone_s.Name = "fldPhone_s";
            this.fldPhone_s.Size = new System.Drawing.Size(269, 31);
            this.fldPhone_s.TabIndex = 1020;
            // 
            // fldAddr1_s
            // 
            this.fldAddr1_s.AqIsTrimed = true;
            this.fldAddr1_s.aqStrID = "t_addr1";
            this.fldAddr1_s.BackColor = System.Drawing.Color.Transparent;
            this.fldAddr1_s.Error = "";
            this.fldAddr1_s.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddr1_s.LableAlignID = null;
            this.fldAddr1_s.Location = new System.Drawing.Point(5, 175);
            this.fldAddr1_s.Margin = new System.Windows.Forms.Padding(1);
            this.fldAddr1_s.MaxLength = 32767;
            this.fldAddr1_s.Name = "fldAddr1_s";
            this.fldAddr1_s.Size = new System.Drawing.Size(394, 31);
            this.fldAddr1_s.TabIndex = 9;
            // 
            // fldState_s
            // 
            this.fldState_s.aqStrID = "t_state";
            this.fldState_s.BackColor = System.Drawing.Color.Transparent;
            this.fldState_s.DataSource = null;
            this.fldState_s.Error = "";
            this.fldState_s.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldState_s.LableAlignID = "2";
            this.fldState_s.Location = new System.Drawing.Point(3, 273);
            this.fldState_s.Margin = new System.Windows.Forms.Padding(0);
            this.fldState_s.Name = "fldState_s";
            this.fldState_s.Size = new System.Drawing.Size(203, 33);
            this.fldState_s.TabIndex = 15;
            this.fldState_s.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldState_s_aqValueChanged);
            // 
            // fldAddr2_s
            // 
            this.fldAddr2_s.AqIsTrimed = true;
            this.fldAddr2_s.aqStrID = "t_addr2";
            this.fldAddr2_s.BackColor = System.Drawing.Color.Transparent;
            this.fldAddr2_s.Error = "";
            this.fldAddr2_s.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddr2_s.LableAlignID = null;
            this.fldAddr2_s.Location = new System.Drawing.Point(5, 208);
            this.fldAddr2_s.Margin = new System.Windows.Forms.Padding(1);
            this.fldAddr2_s.MaxLength = 32767;
            this.fldAddr2_s.Name = "fldAddr2_s";
            this.fldAddr2_s.Size = new System.Drawing.Size(394, 31);
            this.fldAddr2_s.TabIndex = 10;
            // 
            // fldCP_s
            // 
            this.fldCP_s.AqIsTrimed = true;
            this.fldCP_s.aqStrID = "t_cp";
            this.fldCP_s.BackColor = System.Drawing.Color.Transparent;
            this.fldCP_s.Error = "";
            this.fldCP_s.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCP_s.LableAlignID = "2";
            this.fldCP_s.Location = new System.Drawing.Point(5, 75);
            this.fldCP_s.Margin = new System.Windows.Forms.Padding(1);
            this.fldCP_s.MaxLength = 32767;
            this.fldCP_s.Name = "fldCP_s";
            this.fldCP_s.Size = new System.Drawing.Size(393, 31);
            this.fldCP_s.TabIndex = 1019;
            // 
            // fldPin_s
            // 
            this.fldPin_s.AqIsTrimed = true;
            this.fldPin_s.aqStrID = "t_pin";
            this.fldPin_s.BackColor = System.Drawing.Color.Transparent;
            this.fldPin_s.Error = "";
            this.fldPin_s.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPin_s.LableAlignID = null;
            this.fldPin_s.Location = new System.Drawing.Point(200, 307);
            this.fldPin_s.Margin = new System.Windows.Forms.Padding(1);
            this.fldPin_s.MaxLength = 32767;
            this.fldPin_s.Name = "fldPin_s";
            this.fldPin_s.Size = new System.Drawing.Size(199, 31);
            this.fldPin_s.TabIndex = 13;
            // 
            // fldStateOther_s
            // 
            this.fldStateOther_s.AqIsTrimed = true;
            this.fldStateOther_s.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldStateOther_s.aqStrID = "t_state";
            this.fldStateOther_s.BackColor = System.Drawing.Color.Transparent;
            this.fldStateOther_s.Error = "";
            this.fldStateOther_s.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldStateOther_s.LableAlignID = null;
            this.fldStateOther_s.Location = new System.Drawing.Point(206, 273);
            this.fldStateOther_s.Margin = new System.Windows.Forms.Padding(1);
            this.fldStateOther_s.MaxLength = 32767;
            this.fldStateOther_s.Name = "fldStateOther_s";
            this.fldStateOther_s.Size = new System.Drawing.Size(128, 31);
            this.fldStateOther_s.TabIndex = 14;
            // 
            // fldCountry_s
            // 
            this.fldCountry_s.AqIsTrimed = true;
            this.fldCountry_s.aqStrID = "t_country";
            this.fldCountry_s.BackColor = System.Drawing.Color.Transparent;
            this.fldCountry_s.Error = "";
            this.fldCountry_s.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCountry_s.LableAlignID = "2";
            this.fldCountry_s.Location = new System.Drawing.Point(5, 307);
            this.fldCountry_s.Margin = new System.Windows.Forms.Padding(1);
            this.fldCountry_s.MaxLength = 32767;
            this.fldCountry_s.Name = "fldCountry_s";
            this.fldCountry_s.Size = new System.Drawing.Size(193, 31);
            this.fldCountry_s.TabIndex = 8;
            // 
            // fldCity_s
            // 
            this.fldCity_s.AqIsTrimed = true;
            this.fldCity_s.aqStrID = "t_city";
            this.fldCity_s.BackColor = System.Drawing.Color.Transparent;
            this.fldCity_s.Error = "";
            this.fldCity_s.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCity_s.LableAlignID = "2";
            this.fldCity_s.Location = new System.Drawing.Point(5, 241);
            this.fldCity_s.Margin = new System.Windows.Forms.Padding(1);
            this.fldCity_s.MaxLength = 32767;
            this.fldCity_s.Name = "fldCity_s";
            this.fldCity_s.Size = new System.Drawing.Size(193, 31);
            this.fldCity_s.TabIndex = 7;
            // 
            // acLabel2
            // 
            this.acLabel2.AllowDrop = true;
            this.acLabel2.aqStrID = "t_ship_addr";
            this.acLabel2.BackColor = System.Drawing.Color.White;
            this.acLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acLabel2.Location = new System.Drawing.Point(0, 0);
            this.acLabel2.Name = "acLabel2";
            this.acLabel2.Size = new System.Drawing.Size(343, 29);
            this.acLabel2.TabIndex = 11;
            this.acLabel2.Text = "Shipping Address";
            this.acLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmEditVouAddr
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 530);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmEditVouAddr";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panParty.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panShAddr.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panParty;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldState;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPin;
        private Gartevex.LorroVik.Engine.Fields.AqString fldStateOther;
        private Gartevex.LorroVik.Engine.Fields.AqString fldGSTN;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCountry;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCity;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddr2;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddr1;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPartyName;
        private System.Windows.Forms.Panel panel1;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldState_s;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPin_s;
        private Gartevex.LorroVik.Engine.Fields.AqString fldStateOther_s;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCountry_s;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCity_s;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddr2_s;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddr1_s;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPartyName_s;
        private Gartevex.LorroVik.Engine.Controls.acLabel acLabel2;
        private Gartevex.LorroVik.Engine.Controls.acLabel acLabel1;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkShippingIsBilling;
        private System.Windows.Forms.Panel panShAddr;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdSearchAddrBilling;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdSearchAddrShipping;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdCpBilling;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdCpShipping;
        private Gartevex.LorroVik.Engine.Fields.AqString fldEmail;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPhone;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCP;
        private Gartevex.LorroVik.Engine.Fields.AqString fldEmail_s;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPhone_s;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCP_s;
    }
}
