using System;
using System.Windows.Forms;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
namespace Gartevex.LorroVik.Forms.Other
{
    partial class frmAdjDetails
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
                components.Dispose();
            base.Dispose( disposing );
        }


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panDetails = new System.Windows.Forms.Panel();
            this.panOut = new System.Windows.Forms.Panel();
            this.panIn = new System.Windows.Forms.Panel();
            this.panCurVou = new System.Windows.Forms.Panel();
            this.panBadOSB = new System.Windows.Forms.Panel();
            this.cmdBadVouDetilas = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblBadVou = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.panVouDetails = new System.Windows.Forms.Panel();
            this.lblAmt = new System.Windows.Forms.Label();
            this.cmdPreview = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblVouType = new System.Windows.Forms.Label();
            this.lblVNum = new System.Windows.Forms.Label();
            this.lblRem = new System.Windows.Forms.Label();
            this.lblRef = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.cmdClose = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdBack = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panDetails.SuspendLayout();
            this.panCurVou.SuspendLayout();
            this.panBadOSB.SuspendLayout();
            this.panVouDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(788, 509);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.cmdBack);
            this.panCtrls.Controls.Add(this.cmdClose);
            this.panCtrls.Controls.Add(this.panDetails);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(780, 501);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(715, 3);
            this.panButtons.Size = new System.Drawing.Size(70, 503);
            // 
            // panDetails
            // 
            this.panDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panDetails.AutoScroll = true;
            this.panDetails.BackColor = System.Drawing.Color.White;
            this.panDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panDetails.Controls.Add(this.panOut);
            this.panDetails.Controls.Add(this.panIn);
            this.panDetails.Controls.Add(this.panCurVou);
            this.panDetails.Location = new System.Drawing.Point(2, 36);
            this.panDetails.Name = "panDetails";
            this.panDetails.Size = new System.Drawing.Size(776, 430);
            this.panDetails.TabIndex = 0;
            // 
            // panOut
            // 
            this.panOut.Location = new System.Drawing.Point(465, 0);
            this.panOut.Name = "panOut";
            this.panOut.Size = new System.Drawing.Size(280, 197);
            this.panOut.TabIndex = 2;
            // 
            // panIn
            // 
            this.panIn.Location = new System.Drawing.Point(0, 0);
            this.panIn.Name = "panIn";
            this.panIn.Size = new System.Drawing.Size(280, 197);
            this.panIn.TabIndex = 1;
            // 
            // panCurVou
            // 
            this.panCurVou.BackColor = System.Drawing.Color.Gainsboro;
            this.panCurVou.Controls.Add(this.panBadOSB);
            this.panCurVou.Controls.Add(this.panVouDetails);
            this.panCurVou.Location = new System.Drawing.Point(280, 1);
            this.panCurVou.Name = "panCurVou";
            this.panCurVou.Size = new System.Drawing.Size(184, 351);
            this.panCurVou.TabIndex = 0;
            // 
            // panBadOSB
            // 
            this.panBadOSB.BackColor = System.Drawing.Color.MistyRose;
            this.panBadOSB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panBadOSB.Controls.Add(this.cmdBadVouDetilas);
            this.panBadOSB.Controls.Add(this.lblBadVou);
            this.panBadOSB.Controls.Add(this.lblNote);
            this.panBadOSB.Location = new System.Drawing.Point(2, 212);
            this.panBadOSB.Name = "panBadOSB";
            this.panBadOSB.Size = new System.Drawing.Size(180, 133);
            this.panBadOSB.TabIndex = 2;
            // 
            // cmdBadVouDetilas
            // 
            this.cmdBadVouDetilas.aqStrID = "t_details";
            this.cmdBadVouDetilas.BackColor = System.Drawing.Color.Transparent;
            this.cmdBadVouDetilas.FlatAppearance.BorderSize = 0;
            this.cmdBadVouDetilas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBadVouDetilas.Location = new System.Drawing.Point(42, 102);
            this.cmdBadVouDetilas.Name = "cmdBadVouDetilas";
            this.cmdBadVouDetilas.Size = new System.Drawing.Size(96, 23);
            this.cmdBadVouDetilas.TabIndex = 3;
            this.cmdBadVouDetilas.Text = "Details";
            this.cmdBadVouDetilas.UseVisualStyleBackColor = true;
            this.cmdBadVouDetilas.Click += new System.EventHandler(this.cmdBadVouDetilas_Click);
            // 
            // lblBadVou
            // 
            this.lblBadVou.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBadVou.Location = new System.Drawing.Point(5, 28);
            this.lblBadVou.Name = "lblBadVou";
            this.lblBadVou.Size = new System.Drawing.Size(169, 67);
            this.lblBadVou.TabIndex = 1;
            this.lblBadVou.Text = "This voucher is involved in a referance with multiple debit and multiple credit ad" +
    "justments.";
            // 
            // lblNote
            // 
            this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNote.BackColor = System.Drawing.Color.DarkRed;
            this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.ForeColor = System.Drawing.Color.White;
            this.lblNote.Location = new System.Drawing.Point(0, 0);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(178, 22);
            this.lblNote.TabIndex = 0;
            this.lblNote.Text = "NOTE";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panVouDetails
            // 
            this.panVouDetails.BackColor = System.Drawing.Color.White;
            this.panVouDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panVouDetails.Controls.Add(this.lblAmt);
            this.panVouDetails.Controls.Add(this.cmdPreview);
            this.panVouDetails.Controls.Add(this.lblVouType);
            this.panVouDetails.Controls.Add(this.lblVNum);
            this.panVouDetails.Controls.Add(this.lblRem);
            this.panVouDetails.Controls.Add(this.lblRef);
            this.panVouDetails.Controls.Add(this.lblDate);
            this.panVouDetails.Location = new System.Drawing.Point(13, 17);
            this.panVouDetails.Name = "panVouDetails";
            this.panVouDetails.Size = new System.Drawing.Size(160, 193);
            this.panVouDetails.TabIndex = 2;
            // 
            // lblAmt
            // 
            this.lblAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblAmt.Location = new System.Drawing.Point(2, 68);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(153, 13);
            this.lblAmt.TabIndex = 4;
            this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdPreview
            // 
            this.cmdPreview.aqStrID = "t_preview";
            this.cmdPreview.BackColor = System.Drawing.Color.Transparent;
            this.cmdPreview.FlatAppearance.BorderSize = 0;
            this.cmdPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPreview.Location = new System.Drawing.Point(31, 165);
            this.cmdPreview.Name = "cmdPreview";
            this.cmdPreview.Size = new System.Drawing.Size(96, 23);
            this.cmdPreview.TabIndex = 3;
            this.cmdPreview.Text = "Preview";
            this.cmdPreview.UseVisualStyleBackColor = true;
            this.cmdPreview.Click += new System.EventHandler(this.cmdPreview_Click);
            // 
            // lblVouType
            // 
            this.lblVouType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVouType.BackColor = System.Drawing.Color.MidnightBlue;
            this.lblVouType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVouType.ForeColor = System.Drawing.Color.White;
            this.lblVouType.Location = new System.Drawing.Point(0, 0);
            this.lblVouType.Name = "lblVouType";
            this.lblVouType.Size = new System.Drawing.Size(158, 22);
            this.lblVouType.TabIndex = 0;
            this.lblVouType.Text = "VNum";
            this.lblVouType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVNum
            // 
            this.lblVNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVNum.BackColor = System.Drawing.Color.Transparent;
            this.lblVNum.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVNum.Location = new System.Drawing.Point(2, 25);
            this.lblVNum.Name = "lblVNum";
            this.lblVNum.Size = new System.Drawing.Size(153, 13);
            this.lblVNum.TabIndex = 0;
            this.lblVNum.Text = "VNum";
            this.lblVNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRem
            // 
            this.lblRem.Location = new System.Drawing.Point(2, 86);
            this.lblRem.Name = "lblRem";
            this.lblRem.Size = new System.Drawing.Size(153, 61);
            this.lblRem.TabIndex = 2;
            this.lblRem.Text = "Date";
            // 
            // lblRef
            // 
            this.lblRef.BackColor = System.Drawing.Color.Transparent;
            this.lblRef.Location = new System.Drawing.Point(2, 53);
            this.lblRef.Name = "lblRef";
            this.lblRef.Size = new System.Drawing.Size(153, 13);
            this.lblRef.TabIndex = 2;
            this.lblRef.Text = "Date";
            this.lblRef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(2, 38);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(153, 13);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "Date";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cmdClose.aqStrID = "b_close";
            this.cmdClose.BackColor = System.Drawing.Color.Transparent;
            this.cmdClose.FlatAppearance.BorderSize = 0;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClose.Location = new System.Drawing.Point(703, 472);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 1;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdBack
            // 
            this.cmdBack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmdBack.aqStrID = "t_back";
            this.cmdBack.BackColor = System.Drawing.Color.Transparent;
            this.cmdBack.FlatAppearance.BorderSize = 0;
            this.cmdBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBack.Location = new System.Drawing.Point(2, 8);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(86, 23);
            this.cmdBack.TabIndex = 1;
            this.cmdBack.Text = "Back";
            this.cmdBack.UseVisualStyleBackColor = true;
            this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
            // 
            // frmAdjDetails
            // 
            this.aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.none;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(788, 548);
            this.ControlBox = false;
            this.Name = "frmAdjDetails";
            this.Load += new System.EventHandler(this.frmAdjDetails_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panDetails.ResumeLayout(false);
            this.panCurVou.ResumeLayout(false);
            this.panBadOSB.ResumeLayout(false);
            this.panVouDetails.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private Panel panDetails;
        private Panel panOut;
        private Panel panIn;
        private Panel panCurVou;
        private Panel panBadOSB;
        private Label lblNote;
        private Label lblBadVou;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdBack;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdClose;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdBadVouDetilas;
        private Panel panVouDetails;
        private Label lblVouType;
        private Label lblVNum;
        private Label lblRem;
        private Label lblRef;
        private Label lblDate;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdPreview;
        private Label lblAmt;
    }
}
