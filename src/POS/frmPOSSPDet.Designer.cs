namespace Gartevex.POS
{
    partial class frmPOSSPDet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldForceIgst;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox acGroupBox1;
        private Gartevex.LorroVik.Engine.Fields.AqString fldEmail;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPhone;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCP;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdSearchAddr;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPartyName;
        private Gartevex.LorroVik.Engine.Fields.AqQComboBox fldState;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddr1;
        private Gartevex.LorroVik.Engine.Fields.AqString fldPin;
        private Gartevex.LorroVik.Engine.Fields.AqString fldAddr2;
        private Gartevex.LorroVik.Engine.Fields.AqString fldStateOther;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCity;
        private Gartevex.LorroVik.Engine.Fields.AqString fldGSTN;
        private Gartevex.LorroVik.Engine.Fields.AqString fldCountry;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.Panel panPartyType;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdChangePartyType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPartyType;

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
            this.fldForceIgst = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.acGroupBox1 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.fldEmail = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldPhone = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCP = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.cmdSearchAddr = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldPartyName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldState = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.fldAddr1 = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldPin = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldAddr2 = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldStateOther = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCity = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldGSTN = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCountry = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.lblParty = new System.Windows.Forms.Label();
            this.panPartyType = new System.Windows.Forms.Panel();
            this.cmdChangePartyType = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPartyType = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.acGroupBox1.SuspendLayout();
            this.panPartyType.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(718, 432);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.acGroupBox1);
            this.panCtrls.Controls.Add(this.lblParty);
            this.panCtrls.Controls.Add(this.panPartyType);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(623, 424);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(631, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 361);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(631, 369);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldForceIgst
            // 
            this.fldForceIgst.aqStrID = "t_force_igst";
            this.fldForceIgst.BackColor = System.Drawing.Color.Transparent;
            this.fldForceIgst.Error = "";
            this.fldForceIgst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldForceIgst.LableAlignID = null;
            this.fldForceIgst.Location = new System.Drawing.Point(301, 298);
            this.fldForceIgst.Margin = new System.Windows.Forms.Padding(0);
            this.fldForceIgst.Name = "fldForceIgst";
            this.fldForceIgst.Size = new System.Drawing.Size(232, 29);
            this.fldForceIgst.TabIndex = 1022;
            this.fldForceIgst.TabStop = false;
            // 
            // acGroupBox1
            // 
            this.acGroupBox1.aqStrID = "t_addr";
            this.acGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox1.Controls.Add(this.fldForceIgst);
            this.acGroupBox1.Controls.Add(this.fldEmail);
            this.acGroupBox1.Controls.Add(this.fldPhone);
            this.acGroupBox1.Controls.Add(this.fldCP);
            this.acGroupBox1.Controls.Add(this.cmdSearchAddr);
            this.acGroupBox1.Controls.Add(this.fldPartyName);
            this.acGroupBox1.Controls.Add(this.fldState);
            this.acGroupBox1.Controls.Add(this.fldAddr1);
            this.acGroupBox1.Controls.Add(this.fldPin);
            this.acGroupBox1.Controls.Add(this.fldAddr2);
            this.acGroupBox1.Controls.Add(this.fldStateOther);
            this.acGroupBox1.Controls.Add(this.fldCity);
            this.acGroupBox1.Controls.Add(this.fldGSTN);
            this.acGroupBox1.Controls.Add(this.fldCountry);
            this.acGroupBox1.Location = new System.Drawing.Point(8, 33);
            this.acGroupBox1.Name = "acGroupBox1";
            this.acGroupBox1.Size = new System.Drawing.Size(608, 339);
            this.acGroupBox1.TabIndex = 1021;
            this.acGroupBox1.Text = "Address";
            this.acGroupBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.acGroupBox1_Paint);
            // 
            // fldEmail
            // 
            this.fldEmail.AqIsTrimed = true;
            this.fldEmail.aqStrID = "t_email";
            this.fldEmail.BackColor = System.Drawing.Color.Transparent;
            this.fldEmail.Error = "";
            this.fldEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldEmail.LableAlignID = null;
            this.fldEmail.Location = new System.Drawing.Point(235, 99);
            this.fldEmail.Margin = new System.Windows.Forms.Padding(1);
            this.fldEmail.MaxLength = 32767;
            this.fldEmail.Name = "fldEmail";
            this.fldEmail.Size = new System.Drawing.Size(247, 31);
            this.fldEmail.TabIndex = 1020;
            // 
            // fldPhone
            // 
            this.fldPhone.AqIsTrimed = true;
            this.fldPhone.aqStrID = "t_phone";
            this.fldPhone.BackColor = System.Drawing.Color.Transparent;
            this.fldPhone.Error = "";
            this.fldPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPhone.LableAlignID = "1";
            this.fldPhone.Location = new System.Drawing.Point(5, 99);
            this.fldPhone.Margin = new System.Windows.Forms.Padding(1);
            this.fldPhone.MaxLength = 32767;
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.Size = new System.Drawing.Size(230, 31);
            this.fldPhone.TabIndex = 1019;
            // 
            // fldCP
            // 
            this.fldCP.AqIsTrimed = true;
            this.fldCP.aqStrID = "t_cp";
            this.fldCP.BackColor = System.Drawing.Color.Transparent;
            this.fldCP.Error = "";
            this.fldCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCP.LableAlignID = "1";
            this.fldCP.Location = new System.Drawing.Point(5, 66);
            this.fldCP.Margin = new System.Windows.Forms.Padding(1);
            this.fldCP.MaxLength = 32767;
            this.fldCP.Name = "fldCP";
            this.fldCP.Size = new System.Drawing.Size(477, 31);
            this.fldCP.TabIndex = 1018;
            // 
            // cmdSearchAddr
            // 
            this.cmdSearchAddr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSearchAddr.aqStrID = "mnu_search";
            this.cmdSearchAddr.BackColor = System.Drawing.Color.Transparent;
            this.cmdSearchAddr.FlatAppearance.BorderSize = 0;
            this.cmdSearchAddr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSearchAddr.Location = new System.Drawing.Point(533, 3);
            this.cmdSearchAddr.Name = "cmdSearchAddr";
            this.cmdSearchAddr.Size = new System.Drawing.Size(75, 25);
            this.cmdSearchAddr.TabIndex = 1017;
            this.cmdSearchAddr.Text = "Search";
            this.cmdSearchAddr.UseVisualStyleBackColor = true;
            this.cmdSearchAddr.Click += new System.EventHandler(this.cmdSearchAddr_Click);
            // 
            // fldPartyName
            // 
            this.fldPartyName.AqIsTrimed = true;
            this.fldPartyName.aqStrID = "t_name";
            this.fldPartyName.BackColor = System.Drawing.Color.Transparent;
            this.fldPartyName.Error = "";
            this.fldPartyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPartyName.LableAlignID = "1";
            this.fldPartyName.Location = new System.Drawing.Point(5, 33);
            this.fldPartyName.Margin = new System.Windows.Forms.Padding(1);
            this.fldPartyName.MaxLength = 32767;
            this.fldPartyName.Name = "fldPartyName";
            this.fldPartyName.Size = new System.Drawing.Size(477, 31);
            this.fldPartyName.TabIndex = 1012;
            // 
            // fldState
            // 
            this.fldState.aqStrID = "t_state";
            this.fldState.BackColor = System.Drawing.Color.Transparent;
            this.fldState.DataSource = null;
            this.fldState.Error = "";
            this.fldState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldState.LableAlignID = "1";
            this.fldState.Location = new System.Drawing.Point(5, 225);
            this.fldState.Margin = new System.Windows.Forms.Padding(0);
            this.fldState.Name = "fldState";
            this.fldState.Size = new System.Drawing.Size(230, 33);
            this.fldState.TabIndex = 1016;
            this.fldState.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldState_aqValueChanged);
            // 
            // fldAddr1
            // 
            this.fldAddr1.AqIsTrimed = true;
            this.fldAddr1.aqStrID = "t_addr1";
            this.fldAddr1.BackColor = System.Drawing.Color.Transparent;
            this.fldAddr1.Error = "";
            this.fldAddr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddr1.LableAlignID = "1";
            this.fldAddr1.Location = new System.Drawing.Point(5, 132);
            this.fldAddr1.Margin = new System.Windows.Forms.Padding(1);
            this.fldAddr1.MaxLength = 32767;
            this.fldAddr1.Name = "fldAddr1";
            this.fldAddr1.Size = new System.Drawing.Size(332, 31);
            this.fldAddr1.TabIndex = 1010;
            // 
            // fldPin
            // 
            this.fldPin.AqIsTrimed = true;
            this.fldPin.aqStrID = "t_pin";
            this.fldPin.BackColor = System.Drawing.Color.Transparent;
            this.fldPin.Error = "";
            this.fldPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPin.LableAlignID = null;
            this.fldPin.Location = new System.Drawing.Point(235, 261);
            this.fldPin.Margin = new System.Windows.Forms.Padding(1);
            this.fldPin.MaxLength = 32767;
            this.fldPin.Name = "fldPin";
            this.fldPin.Size = new System.Drawing.Size(247, 31);
            this.fldPin.TabIndex = 1014;
            // 
            // fldAddr2
            // 
            this.fldAddr2.AqIsTrimed = true;
            this.fldAddr2.aqStrID = "t_addr2";
            this.fldAddr2.BackColor = System.Drawing.Color.Transparent;
            this.fldAddr2.Error = "";
            this.fldAddr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAddr2.LableAlignID = "1";
            this.fldAddr2.Location = new System.Drawing.Point(5, 165);
            this.fldAddr2.Margin = new System.Windows.Forms.Padding(1);
            this.fldAddr2.MaxLength = 32767;
            this.fldAddr2.Name = "fldAddr2";
            this.fldAddr2.Size = new System.Drawing.Size(332, 31);
            this.fldAddr2.TabIndex = 1011;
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
            this.fldStateOther.Location = new System.Drawing.Point(236, 227);
            this.fldStateOther.Margin = new System.Windows.Forms.Padding(1);
            this.fldStateOther.MaxLength = 32767;
            this.fldStateOther.Name = "fldStateOther";
            this.fldStateOther.Size = new System.Drawing.Size(128, 31);
            this.fldStateOther.TabIndex = 1015;
            // 
            // fldCity
            // 
            this.fldCity.AqIsTrimed = true;
            this.fldCity.aqStrID = "t_city";
            this.fldCity.BackColor = System.Drawing.Color.Transparent;
            this.fldCity.Error = "";
            this.fldCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCity.LableAlignID = "1";
            this.fldCity.Location = new System.Drawing.Point(5, 198);
            this.fldCity.Margin = new System.Windows.Forms.Padding(1);
            this.fldCity.MaxLength = 32767;
            this.fldCity.Name = "fldCity";
            this.fldCity.Size = new System.Drawing.Size(229, 31);
            this.fldCity.TabIndex = 1008;
            // 
            // fldGSTN
            // 
            this.fldGSTN.AqIsTrimed = true;
            this.fldGSTN.aqStrID = "t_gstn_num";
            this.fldGSTN.BackColor = System.Drawing.Color.Transparent;
            this.fldGSTN.Error = "";
            this.fldGSTN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldGSTN.LableAlignID = "1";
            this.fldGSTN.Location = new System.Drawing.Point(5, 298);
            this.fldGSTN.Margin = new System.Windows.Forms.Padding(1);
            this.fldGSTN.MaxLength = 32767;
            this.fldGSTN.Name = "fldGSTN";
            this.fldGSTN.Size = new System.Drawing.Size(281, 31);
            this.fldGSTN.TabIndex = 1013;
            // 
            // fldCountry
            // 
            this.fldCountry.AqIsTrimed = true;
            this.fldCountry.aqStrID = "t_country";
            this.fldCountry.BackColor = System.Drawing.Color.Transparent;
            this.fldCountry.Error = "";
            this.fldCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCountry.LableAlignID = "1";
            this.fldCountry.Location = new System.Drawing.Point(5, 261);
            this.fldCountry.Margin = new System.Windows.Forms.Padding(1);
            this.fldCountry.MaxLength = 32767;
            this.fldCountry.Name = "fldCountry";
            this.fldCountry.Size = new System.Drawing.Size(227, 31);
            this.fldCountry.TabIndex = 1009;
            // 
            // lblParty
            // 
            this.lblParty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblParty.BackColor = System.Drawing.Color.Transparent;
            this.lblParty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblParty.Location = new System.Drawing.Point(11, 8);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(541, 22);
            this.lblParty.TabIndex = 1019;
            // 
            // panPartyType
            // 
            this.panPartyType.BackColor = System.Drawing.Color.Transparent;
            this.panPartyType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panPartyType.Controls.Add(this.cmdChangePartyType);
            this.panPartyType.Controls.Add(this.label3);
            this.panPartyType.Controls.Add(this.lblPartyType);
            this.panPartyType.Location = new System.Drawing.Point(8, 378);
            this.panPartyType.Name = "panPartyType";
            this.panPartyType.Size = new System.Drawing.Size(608, 37);
            this.panPartyType.TabIndex = 1020;
            // 
            // cmdChangePartyType
            // 
            this.cmdChangePartyType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdChangePartyType.aqStrID = "t_change";
            this.cmdChangePartyType.BackColor = System.Drawing.Color.Transparent;
            this.cmdChangePartyType.FlatAppearance.BorderSize = 0;
            this.cmdChangePartyType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdChangePartyType.Location = new System.Drawing.Point(528, 5);
            this.cmdChangePartyType.Name = "cmdChangePartyType";
            this.cmdChangePartyType.Size = new System.Drawing.Size(75, 25);
            this.cmdChangePartyType.TabIndex = 10;
            this.cmdChangePartyType.Text = "Change";
            this.cmdChangePartyType.UseVisualStyleBackColor = true;
            this.cmdChangePartyType.Click += new System.EventHandler(this.cmdChangePartyType_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(7, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Party Type :";
            // 
            // lblPartyType
            // 
            this.lblPartyType.AutoSize = true;
            this.lblPartyType.Location = new System.Drawing.Point(82, 9);
            this.lblPartyType.Name = "lblPartyType";
            this.lblPartyType.Size = new System.Drawing.Size(0, 15);
            this.lblPartyType.TabIndex = 9;
            // 
            // frmPOSSPDet
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 471);
            this.ControlBox = false;
            this.Name = "frmPOSSPDet";
            this.Load += new System.EventHandler(this.frmPOSSPDet_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.acGroupBox1.ResumeLayout(false);
            this.panPartyType.ResumeLayout(false);
            this.panPartyType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
