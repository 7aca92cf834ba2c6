namespace Gartevex.LorroVik.Forms.ObjInfo
{
    partial class frmPartyInfo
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
            this.fldPrName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldTrackOSB = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldPriceList = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldDescr = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fldEmail = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldPhone = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCP = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.chkDefAddr = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.fldState = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldPin = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldStateOther = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldGSTN = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCountry = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCity = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddr2 = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddr1 = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddrName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCreditPeriod = new Gartevex.LorroVik.Engine.Fields.AqInteger();
            this.fldPartType = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(630, 583);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldPartType);
            this.panCtrls.Controls.Add(this.fldCreditPeriod);
            this.panCtrls.Controls.Add(this.groupBox1);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Controls.Add(this.fldPriceList);
            this.panCtrls.Controls.Add(this.fldTrackOSB);
            this.panCtrls.Controls.Add(this.fldPrName);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(535, 575);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(543, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 512);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(543, 520);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldPrName
            // 
            this.fldPrName.aqStrID = "ct_pr_name";
            this.fldPrName.BackColor = System.Drawing.Color.Transparent;
            this.fldPrName.Error = "";
            this.fldPrName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPrName.LableAlignID = "1";
            this.fldPrName.Location = new System.Drawing.Point(15, 38);
            this.fldPrName.Margin = new System.Windows.Forms.Padding(0);
            this.fldPrName.MaxLength = 32767;
            this.fldPrName.Name = "fldPrName";
            this.fldPrName.Size = new System.Drawing.Size(445, 31);
            this.fldPrName.TabIndex = 117;
            // 
            // fldName
            // 
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(15, 6);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(445, 31);
            this.fldName.TabIndex = 116;
            // 
            // fldTrackOSB
            // 
            this.fldTrackOSB.aqStrID = "l_track_osb";
            this.fldTrackOSB.BackColor = System.Drawing.Color.Transparent;
            this.fldTrackOSB.Error = "";
            this.fldTrackOSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldTrackOSB.LableAlignID = null;
            this.fldTrackOSB.Location = new System.Drawing.Point(287, 105);
            this.fldTrackOSB.Margin = new System.Windows.Forms.Padding(1);
            this.fldTrackOSB.Name = "fldTrackOSB";
            this.fldTrackOSB.Size = new System.Drawing.Size(231, 27);
            this.fldTrackOSB.TabIndex = 118;
            // 
            // fldPriceList
            // 
            this.fldPriceList.aqStrID = "t_price_list";
            this.fldPriceList.BackColor = System.Drawing.Color.Transparent;
            this.fldPriceList.DataSource = "plHeader";
            this.fldPriceList.Error = "";
            this.fldPriceList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPriceList.IsFieldRequired = true;
            this.fldPriceList.LableAlignID = "1";
            this.fldPriceList.Location = new System.Drawing.Point(15, 138);
            this.fldPriceList.Margin = new System.Windows.Forms.Padding(1);
            this.fldPriceList.Name = "fldPriceList";
            this.fldPriceList.Size = new System.Drawing.Size(318, 31);
            this.fldPriceList.TabIndex = 119;
            // 
            // fldDescr
            // 
            this.fldDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(15, 70);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(1);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(400, 31);
            this.fldDescr.TabIndex = 120;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.fldEmail);
            this.groupBox1.Controls.Add(this.fldPhone);
            this.groupBox1.Controls.Add(this.fldCP);
            this.groupBox1.Controls.Add(this.chkDefAddr);
            this.groupBox1.Controls.Add(this.fldState);
            this.groupBox1.Controls.Add(this.fldPin);
            this.groupBox1.Controls.Add(this.fldStateOther);
            this.groupBox1.Controls.Add(this.fldGSTN);
            this.groupBox1.Controls.Add(this.fldCountry);
            this.groupBox1.Controls.Add(this.fldCity);
            this.groupBox1.Controls.Add(this.fldAddr2);
            this.groupBox1.Controls.Add(this.fldAddr1);
            this.groupBox1.Controls.Add(this.fldAddrName);
            this.groupBox1.Location = new System.Drawing.Point(15, 173);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(509, 394);
            this.groupBox1.TabIndex = 121;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Default Loacation";
            // 
            // fldEmail
            // 
            this.fldEmail.AqIsTrimed = true;
            this.fldEmail.aqStrID = "t_email";
            this.fldEmail.BackColor = System.Drawing.Color.Transparent;
            this.fldEmail.Error = "";
            this.fldEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldEmail.LableAlignID = null;
            this.fldEmail.Location = new System.Drawing.Point(242, 115);
            this.fldEmail.Margin = new System.Windows.Forms.Padding(1);
            this.fldEmail.MaxLength = 32767;
            this.fldEmail.Name = "fldEmail";
            this.fldEmail.Size = new System.Drawing.Size(247, 31);
            this.fldEmail.TabIndex = 18;
            // 
            // fldPhone
            // 
            this.fldPhone.AqIsTrimed = true;
            this.fldPhone.aqStrID = "t_phone";
            this.fldPhone.BackColor = System.Drawing.Color.Transparent;
            this.fldPhone.Error = "";
            this.fldPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPhone.LableAlignID = "1";
            this.fldPhone.Location = new System.Drawing.Point(9, 115);
            this.fldPhone.Margin = new System.Windows.Forms.Padding(1);
            this.fldPhone.MaxLength = 32767;
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.Size = new System.Drawing.Size(216, 31);
            this.fldPhone.TabIndex = 17;
            // 
            // fldCP
            // 
            this.fldCP.AqIsTrimed = true;
            this.fldCP.aqStrID = "t_cp";
            this.fldCP.BackColor = System.Drawing.Color.Transparent;
            this.fldCP.Error = "";
            this.fldCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCP.LableAlignID = "1";
            this.fldCP.Location = new System.Drawing.Point(12, 82);
            this.fldCP.Margin = new System.Windows.Forms.Padding(1);
            this.fldCP.MaxLength = 32767;
            this.fldCP.Name = "fldCP";
            this.fldCP.Size = new System.Drawing.Size(477, 31);
            this.fldCP.TabIndex = 16;
            // 
            // chkDefAddr
            // 
            this.chkDefAddr.aqStrID = "@Specify Default Address";
            this.chkDefAddr.BackColor = System.Drawing.Color.Transparent;
            this.chkDefAddr.Error = "";
            this.chkDefAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDefAddr.LableAlignID = null;
            this.chkDefAddr.Location = new System.Drawing.Point(12, 17);
            this.chkDefAddr.Margin = new System.Windows.Forms.Padding(0);
            this.chkDefAddr.Name = "chkDefAddr";
            this.chkDefAddr.Size = new System.Drawing.Size(232, 29);
            this.chkDefAddr.TabIndex = 15;
            this.chkDefAddr.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.chkDefAddr_aqValueChangedByUser);
            // 
            // fldState
            // 
            this.fldState.aqStrID = "t_state";
            this.fldState.BackColor = System.Drawing.Color.Transparent;
            this.fldState.DataSource = null;
            this.fldState.Error = "";
            this.fldState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldState.LableAlignID = "2";
            this.fldState.Location = new System.Drawing.Point(12, 250);
            this.fldState.Margin = new System.Windows.Forms.Padding(0);
            this.fldState.Name = "fldState";
            this.fldState.Size = new System.Drawing.Size(281, 33);
            this.fldState.TabIndex = 14;
            this.fldState.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldState_aqValueChanged);
            // 
            // fldPin
            // 
            this.fldPin.AqIsTrimed = true;
            this.fldPin.aqStrID = "t_pin";
            this.fldPin.BackColor = System.Drawing.Color.Transparent;
            this.fldPin.Error = "";
            this.fldPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPin.LableAlignID = "2";
            this.fldPin.Location = new System.Drawing.Point(12, 318);
            this.fldPin.Margin = new System.Windows.Forms.Padding(1);
            this.fldPin.MaxLength = 32767;
            this.fldPin.Name = "fldPin";
            this.fldPin.Size = new System.Drawing.Size(281, 31);
            this.fldPin.TabIndex = 10;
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
            this.fldStateOther.Location = new System.Drawing.Point(306, 250);
            this.fldStateOther.Margin = new System.Windows.Forms.Padding(1);
            this.fldStateOther.MaxLength = 32767;
            this.fldStateOther.Name = "fldStateOther";
            this.fldStateOther.Size = new System.Drawing.Size(128, 31);
            this.fldStateOther.TabIndex = 13;
            // 
            // fldGSTN
            // 
            this.fldGSTN.AqIsTrimed = true;
            this.fldGSTN.aqStrID = "t_gstn_num";
            this.fldGSTN.BackColor = System.Drawing.Color.Transparent;
            this.fldGSTN.Error = "";
            this.fldGSTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGSTN.LableAlignID = "2";
            this.fldGSTN.Location = new System.Drawing.Point(12, 351);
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
            this.fldCountry.LableAlignID = "2";
            this.fldCountry.Location = new System.Drawing.Point(12, 285);
            this.fldCountry.Margin = new System.Windows.Forms.Padding(1);
            this.fldCountry.MaxLength = 32767;
            this.fldCountry.Name = "fldCountry";
            this.fldCountry.Size = new System.Drawing.Size(281, 31);
            this.fldCountry.TabIndex = 11;
            // 
            // fldCity
            // 
            this.fldCity.AqIsTrimed = true;
            this.fldCity.aqStrID = "t_city";
            this.fldCity.BackColor = System.Drawing.Color.Transparent;
            this.fldCity.Error = "";
            this.fldCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCity.LableAlignID = "2";
            this.fldCity.Location = new System.Drawing.Point(12, 217);
            this.fldCity.Margin = new System.Windows.Forms.Padding(1);
            this.fldCity.MaxLength = 32767;
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new System.Drawing.Size(281, 31);
            this.fldCity.TabIndex = 6;
            // 
            // fldAddr2
            // 
            this.fldAddr2.AqIsTrimed = true;
            this.fldAddr2.aqStrID = "t_addr2";
            this.fldAddr2.BackColor = System.Drawing.Color.Transparent;
            this.fldAddr2.Error = "";
            this.fldAddr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddr2.LableAlignID = "2";
            this.fldAddr2.Location = new System.Drawing.Point(12, 184);
            this.fldAddr2.Margin = new System.Windows.Forms.Padding(1);
            this.fldAddr2.MaxLength = 32767;
            this.fldAddr2.Name = "fldAddr2";
            this.fldAddr2.Size = new System.Drawing.Size(480, 31);
            this.fldAddr2.TabIndex = 9;
            // 
            // fldAddr1
            // 
            this.fldAddr1.AqIsTrimed = true;
            this.fldAddr1.aqStrID = "t_addr1";
            this.fldAddr1.BackColor = System.Drawing.Color.Transparent;
            this.fldAddr1.Error = "";
            this.fldAddr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddr1.LableAlignID = "2";
            this.fldAddr1.Location = new System.Drawing.Point(12, 151);
            this.fldAddr1.Margin = new System.Windows.Forms.Padding(1);
            this.fldAddr1.MaxLength = 32767;
            this.fldAddr1.Name = "fldAddr1";
            this.fldAddr1.Size = new System.Drawing.Size(480, 31);
            this.fldAddr1.TabIndex = 8;
            // 
            // fldAddrName
            // 
            this.fldAddrName.AqIsTrimed = true;
            this.fldAddrName.aqStrID = "t_loc";
            this.fldAddrName.BackColor = System.Drawing.Color.Transparent;
            this.fldAddrName.Error = "";
            this.fldAddrName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddrName.IsFieldRequired = true;
            this.fldAddrName.LableAlignID = "2";
            this.fldAddrName.Location = new System.Drawing.Point(12, 49);
            this.fldAddrName.Margin = new System.Windows.Forms.Padding(1);
            this.fldAddrName.MaxLength = 32767;
            this.fldAddrName.Name = "fldAddrName";
            this.fldAddrName.Size = new System.Drawing.Size(480, 31);
            this.fldAddrName.TabIndex = 7;
            // 
            // fldCreditPeriod
            // 
            this.fldCreditPeriod.aqStrID = "l_credit_period";
            this.fldCreditPeriod.BackColor = System.Drawing.Color.Transparent;
            this.fldCreditPeriod.Error = "";
            this.fldCreditPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCreditPeriod.LableAlignID = null;
            this.fldCreditPeriod.Location = new System.Drawing.Point(335, 138);
            this.fldCreditPeriod.Margin = new System.Windows.Forms.Padding(1);
            this.fldCreditPeriod.Name = "fldCreditPeriod";
            this.fldCreditPeriod.Size = new System.Drawing.Size(154, 31);
            this.fldCreditPeriod.TabIndex = 122;
            // 
            // fldPartType
            // 
            this.fldPartType.aqStrID = "t_party_type";
            this.fldPartType.BackColor = System.Drawing.Color.Transparent;
            this.fldPartType.DataSource = null;
            this.fldPartType.Error = "";
            this.fldPartType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPartType.LableAlignID = "1";
            this.fldPartType.Location = new System.Drawing.Point(15, 103);
            this.fldPartType.Margin = new System.Windows.Forms.Padding(1);
            this.fldPartType.Name = "fldPartType";
            this.fldPartType.Size = new System.Drawing.Size(251, 33);
            this.fldPartType.TabIndex = 123;
            this.fldPartType.Tag = "7:0";
            // 
            // frmPartyInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.aqButtons = "b_ok|b_cancel";
            this.ClientSize = new System.Drawing.Size(630, 622);
            this.ControlBox = false;
            this.Name = "frmPartyInfo";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqString fldPrName;
        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldTrackOSB;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldPriceList;
        private Gartevex.LorroVik.Engine.Fields.AqString fldDescr;
        private System.Windows.Forms.GroupBox groupBox1;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldState;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPin;
        private Gartevex.LorroVik.Engine.Fields.AqString fldStateOther;
        private Gartevex.LorroVik.Engine.Fields.AqString fldGSTN;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCountry;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCity;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddr2;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddr1;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddrName;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkDefAddr;
        private Gartevex.LorroVik.Engine.Fields.AqInteger fldCreditPeriod;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldPartType;
        private Gartevex.LorroVik.Engine.Fields.AqString fldEmail;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPhone;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCP;
    }
}
