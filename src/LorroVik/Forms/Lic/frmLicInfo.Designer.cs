namespace Gartevex.LorroVik.Forms.Lic
{
	partial class frmLicInfo
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.panAqLite = new System.Windows.Forms.Panel();
            this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.panAqProf = new System.Windows.Forms.Panel();
            this.lblContactInfo2 = new System.Windows.Forms.Label();
            this.lblContactInfo1 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.acLabel2 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmdValidate = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.chkAutoValidate = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUserId = new System.Windows.Forms.Label();
            this.lblNextValidation = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblNumUsers = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panSurrender = new System.Windows.Forms.Panel();
            this.cmdSurrender = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.pfSML = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.panDropUserID = new System.Windows.Forms.Panel();
            this.cmdDrop = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.smlDrop = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panAqLite.SuspendLayout();
            this.panAqProf.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panSurrender.SuspendLayout();
            this.panDropUserID.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(1011, 519);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panAqProf);
            this.panCtrls.Controls.Add(this.panAqLite);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(1003, 511);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(937, 4);
            this.panButtons.Size = new System.Drawing.Size(70, 511);
            // 
            // panAqLite
            // 
            this.panAqLite.BackColor = System.Drawing.Color.Transparent;
            this.panAqLite.Controls.Add(this.acLabel1);
            this.panAqLite.Location = new System.Drawing.Point(19, 20);
            this.panAqLite.Name = "panAqLite";
            this.panAqLite.Size = new System.Drawing.Size(345, 281);
            this.panAqLite.TabIndex = 0;
            this.panAqLite.Visible = false;
            // 
            // acLabel1
            // 
            this.acLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.acLabel1.aqStrID = "lic_no_user_id";
            this.acLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acLabel1.Location = new System.Drawing.Point(-24, 45);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(387, 96);
            this.acLabel1.TabIndex = 0;
            this.acLabel1.Text = "No GARTEVEX Licence  found on this computer.\nGARTEVEX is working in Lite mode.";
            this.acLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panAqProf
            // 
            this.panAqProf.BackColor = System.Drawing.Color.Transparent;
            this.panAqProf.Controls.Add(this.lblContactInfo2);
            this.panAqProf.Controls.Add(this.lblContactInfo1);
            this.panAqProf.Controls.Add(this.lblMsg);
            this.panAqProf.Controls.Add(this.acLabel2);
            this.panAqProf.Controls.Add(this.panel4);
            this.panAqProf.Controls.Add(this.cmdValidate);
            this.panAqProf.Controls.Add(this.chkAutoValidate);
            this.panAqProf.Controls.Add(this.panel2);
            this.panAqProf.Controls.Add(this.panel1);
            this.panAqProf.Controls.Add(this.lblUserId);
            this.panAqProf.Controls.Add(this.lblNextValidation);
            this.panAqProf.Controls.Add(this.lblExpDate);
            this.panAqProf.Controls.Add(this.lblNumUsers);
            this.panAqProf.Controls.Add(this.label1);
            this.panAqProf.Controls.Add(this.panel3);
            this.panAqProf.Location = new System.Drawing.Point(417, 20);
            this.panAqProf.Name = "panAqProf";
            this.panAqProf.Size = new System.Drawing.Size(570, 443);
            this.panAqProf.TabIndex = 0;
            this.panAqProf.Visible = false;
            // 
            // lblContactInfo2
            // 
            this.lblContactInfo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactInfo2.Location = new System.Drawing.Point(10, 209);
            this.lblContactInfo2.Name = "lblContactInfo2";
            this.lblContactInfo2.Size = new System.Drawing.Size(549, 23);
            this.lblContactInfo2.TabIndex = 25;
            this.lblContactInfo2.Text = "Email: renewals@licensing.example        Phone: +00 00000 00000";
            this.lblContactInfo2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContactInfo2.Visible = false;
            // 
            // lblContactInfo1
            // 
            this.lblContactInfo1.Location = new System.Drawing.Point(10, 186);
            this.lblContactInfo1.Name = "lblContactInfo1";
            this.lblContactInfo1.Size = new System.Drawing.Size(549, 21);
            this.lblContactInfo1.TabIndex = 25;
            this.lblContactInfo1.Text = "To renew your licence, get in touch with Mr. Alex Morgan";
            this.lblContactInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContactInfo1.Visible = false;
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg.BackColor = System.Drawing.Color.White;
            this.lblMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.Location = new System.Drawing.Point(9, 42);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(551, 137);
            this.lblMsg.TabIndex = 24;
            this.lblMsg.Text = "lblMsg";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // acLabel2
            // 
            this.acLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.acLabel2.aqStrID = "msg_lic_valinfo";
            this.acLabel2.Location = new System.Drawing.Point(6, 266);
            this.acLabel2.Name = "acLabel2";
            this.acLabel2.Size = new System.Drawing.Size(557, 34);
            this.acLabel2.TabIndex = 23;
            this.acLabel2.Text = "To validate the license, please make sure that your computer is connected to the" +
                " Internet, and click the \'Validate Now\' button.";
            this.acLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(-15, 243);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(827, 2);
            this.panel4.TabIndex = 20;
            // 
            // cmdValidate
            // 
            this.cmdValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdValidate.aqStrID = "b_validate";
            this.cmdValidate.BackColor = System.Drawing.Color.Transparent;
            this.cmdValidate.FlatAppearance.BorderSize = 0;
            this.cmdValidate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdValidate.Location = new System.Drawing.Point(472, 306);
            this.cmdValidate.Name = "cmdValidate";
            this.cmdValidate.Size = new System.Drawing.Size(91, 23);
            this.cmdValidate.TabIndex = 21;
            this.cmdValidate.Text = "Validate Now";
            this.cmdValidate.UseVisualStyleBackColor = true;
            this.cmdValidate.Click += new System.EventHandler(this.cmdValidate_Click);
            // 
            // chkAutoValidate
            // 
            this.chkAutoValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAutoValidate.aqStrID = "b_auto_validate";
            this.chkAutoValidate.AutoSize = true;
            this.chkAutoValidate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAutoValidate.Location = new System.Drawing.Point(9, 308);
            this.chkAutoValidate.Name = "chkAutoValidate";
            this.chkAutoValidate.Size = new System.Drawing.Size(254, 19);
            this.chkAutoValidate.TabIndex = 22;
            this.chkAutoValidate.Text = "Automatically Validate Whenever Required";
            this.chkAutoValidate.UseVisualStyleBackColor = true;
            this.chkAutoValidate.CheckedChanged += new System.EventHandler(this.chkAutoValidate_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(-22, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(827, 2);
            this.panel2.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(-42, 336);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(827, 2);
            this.panel1.TabIndex = 20;
            // 
            // lblUserId
            // 
            this.lblUserId.BackColor = System.Drawing.Color.Transparent;
            this.lblUserId.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserId.Location = new System.Drawing.Point(83, 6);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Size = new System.Drawing.Size(52, 20);
            this.lblUserId.TabIndex = 19;
            this.lblUserId.Text = "User ID :";
            // 
            // lblNextValidation
            // 
            this.lblNextValidation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNextValidation.BackColor = System.Drawing.Color.Transparent;
            this.lblNextValidation.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNextValidation.Location = new System.Drawing.Point(218, 248);
            this.lblNextValidation.Name = "lblNextValidation";
            this.lblNextValidation.Size = new System.Drawing.Size(345, 20);
            this.lblNextValidation.TabIndex = 18;
            this.lblNextValidation.Text = "Validation Date";
            this.lblNextValidation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblNextValidation.Click += new System.EventHandler(this.lblNextValidation_Click);
            // 
            // lblExpDate
            // 
            this.lblExpDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExpDate.BackColor = System.Drawing.Color.Transparent;
            this.lblExpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.Location = new System.Drawing.Point(198, 6);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(369, 20);
            this.lblExpDate.TabIndex = 18;
            this.lblExpDate.Text = "Exp Date";
            this.lblExpDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNumUsers
            // 
            this.lblNumUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNumUsers.BackColor = System.Drawing.Color.Transparent;
            this.lblNumUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumUsers.Location = new System.Drawing.Point(5, 248);
            this.lblNumUsers.Name = "lblNumUsers";
            this.lblNumUsers.Size = new System.Drawing.Size(153, 20);
            this.lblNumUsers.TabIndex = 18;
            this.lblNumUsers.Text = "User ID :";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 20);
            this.label1.TabIndex = 18;
            this.label1.Text = "User ID :";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.panSurrender);
            this.panel3.Controls.Add(this.panDropUserID);
            this.panel3.Location = new System.Drawing.Point(1, 340);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(567, 100);
            this.panel3.TabIndex = 0;
            // 
            // panSurrender
            // 
            this.panSurrender.BackColor = System.Drawing.Color.Transparent;
            this.panSurrender.Controls.Add(this.cmdSurrender);
            this.panSurrender.Controls.Add(this.pfSML);
            this.panSurrender.Location = new System.Drawing.Point(261, 4);
            this.panSurrender.Name = "panSurrender";
            this.panSurrender.Size = new System.Drawing.Size(289, 96);
            this.panSurrender.TabIndex = 0;
            this.panSurrender.Visible = false;
            // 
            // cmdSurrender
            // 
            this.cmdSurrender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSurrender.aqStrID = "b_learn_more";
            this.cmdSurrender.BackColor = System.Drawing.Color.Lavender;
            this.cmdSurrender.FlatAppearance.BorderSize = 0;
            this.cmdSurrender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSurrender.Location = new System.Drawing.Point(192, 67);
            this.cmdSurrender.Name = "cmdSurrender";
            this.cmdSurrender.Size = new System.Drawing.Size(92, 22);
            this.cmdSurrender.TabIndex = 14;
            this.cmdSurrender.Text = "Learn More";
            this.cmdSurrender.UseVisualStyleBackColor = true;
            this.cmdSurrender.Click += new System.EventHandler(this.cmdSurrender_Click);
            // 
            // pfSML
            // 
            this.pfSML.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pfSML.aqStrID = "sml_mov_lic_ms";
            this.pfSML.BackColor = System.Drawing.Color.Transparent;
            this.pfSML.IsMsgParsing = true;
            this.pfSML.Location = new System.Drawing.Point(3, 3);
            this.pfSML.Name = "pfSML";
            this.pfSML.Size = new System.Drawing.Size(177, 96);
            this.pfSML.SMLText = "[l]Moving the License\nIf you need to move your license from this computer to othe" +
                "r computer, you should first remove it from this computer.";
            this.pfSML.TabIndex = 13;
            // 
            // panDropUserID
            // 
            this.panDropUserID.BackColor = System.Drawing.Color.Transparent;
            this.panDropUserID.Controls.Add(this.cmdDrop);
            this.panDropUserID.Controls.Add(this.smlDrop);
            this.panDropUserID.Location = new System.Drawing.Point(1, 3);
            this.panDropUserID.Name = "panDropUserID";
            this.panDropUserID.Size = new System.Drawing.Size(237, 94);
            this.panDropUserID.TabIndex = 0;
            this.panDropUserID.Visible = false;
            // 
            // cmdDrop
            // 
            this.cmdDrop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDrop.aqStrID = "t_drop_lic";
            this.cmdDrop.BackColor = System.Drawing.Color.Lavender;
            this.cmdDrop.FlatAppearance.BorderSize = 0;
            this.cmdDrop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDrop.Location = new System.Drawing.Point(139, 66);
            this.cmdDrop.Name = "cmdDrop";
            this.cmdDrop.Size = new System.Drawing.Size(92, 22);
            this.cmdDrop.TabIndex = 14;
            this.cmdDrop.Text = "Drop Licence";
            this.cmdDrop.UseVisualStyleBackColor = true;
            this.cmdDrop.Click += new System.EventHandler(this.cmdDrop_Click);
            // 
            // smlDrop
            // 
            this.smlDrop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smlDrop.aqStrID = "sml_drop_lic_ms";
            this.smlDrop.BackColor = System.Drawing.Color.Transparent;
            this.smlDrop.IsMsgParsing = true;
            this.smlDrop.Location = new System.Drawing.Point(2, 3);
            this.smlDrop.Name = "smlDrop";
            this.smlDrop.Size = new System.Drawing.Size(134, 85);
            this.smlDrop.SMLText = "[l]Forget About the Licence\nIf you have moved this licence to some other computer" +
                " and wish to use GARTEVEX in Lite mode on this computer, click the Drop Licence but" +
                "ton.";
            this.smlDrop.TabIndex = 13;
            // 
            // frmLicInfo
            // 
            this.aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.none;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1011, 558);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmLicInfo";
            this.Load += new System.EventHandler(this.frmLicInfo_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panAqLite.ResumeLayout(false);
            this.panAqProf.ResumeLayout(false);
            this.panAqProf.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panSurrender.ResumeLayout(false);
            this.panDropUserID.ResumeLayout(false);
            this.ResumeLayout(false);

		}


		#endregion

        private System.Windows.Forms.Panel panDropUserID;
        private System.Windows.Forms.Panel panAqProf;
        private System.Windows.Forms.Panel panAqLite;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panSurrender;
		private Engine.Controls.acLabel acLabel1;
		private System.Windows.Forms.Label lblUserId;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblExpDate;
		private System.Windows.Forms.Label lblNextValidation;
		private Engine.PanelFields.pfSML pfSML;
		private Engine.Controls.acButton cmdSurrender;
        private Engine.Controls.acButton cmdDrop;
		private Engine.PanelFields.pfSML smlDrop;
        private System.Windows.Forms.Panel panel1;
        private Engine.Controls.acButton cmdValidate;
        private Engine.Controls.acCheckBox chkAutoValidate;
        private System.Windows.Forms.Panel panel2;
        private Engine.Controls.acLabel acLabel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblNumUsers;
        private System.Windows.Forms.Label lblContactInfo1;
        private System.Windows.Forms.Label lblContactInfo2;
	}
}
