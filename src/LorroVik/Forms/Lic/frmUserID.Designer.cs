namespace Gartevex.LorroVik.Forms.Lic
{
	partial class frmUserID
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Gartevex.LorroVik.Engine.Fields.AqString fldAccessCode;
		private Gartevex.LorroVik.Engine.Fields.AqString fldUserId;
		
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) {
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
			this.fldAccessCode = new Gartevex.LorroVik.Engine.Fields.AqString();
			this.fldUserId = new Gartevex.LorroVik.Engine.Fields.AqString();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(424, 236);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.fldUserId);
			this.panCtrls.Controls.Add(this.fldAccessCode);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(329, 228);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(337, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 228);
			// 
			// fldAccessCode
			// 
			this.fldAccessCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldAccessCode.aqStrID = "t_access_code";
			this.fldAccessCode.BackColor = System.Drawing.Color.Transparent;
			this.fldAccessCode.Error = "";
			this.fldAccessCode.LableAlignID = "1";
			this.fldAccessCode.Location = new System.Drawing.Point(10, 37);
			this.fldAccessCode.Margin = new System.Windows.Forms.Padding(1);
			this.fldAccessCode.MaxLength = 32767;
			this.fldAccessCode.Name = "fldAccessCode";
			this.fldAccessCode.Size = new System.Drawing.Size(311, 26);
			this.fldAccessCode.TabIndex = 3;
			// 
			// fldUserId
			// 
			this.fldUserId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldUserId.aqStrID = "t_uid";
			this.fldUserId.BackColor = System.Drawing.Color.Transparent;
			this.fldUserId.Error = "";
			this.fldUserId.LableAlignID = "1";
			this.fldUserId.Location = new System.Drawing.Point(10, 9);
			this.fldUserId.Margin = new System.Windows.Forms.Padding(1);
			this.fldUserId.MaxLength = 32767;
			this.fldUserId.Name = "fldUserId";
			this.fldUserId.Size = new System.Drawing.Size(311, 26);
			this.fldUserId.TabIndex = 2;
			// 
			// frmUserID
			// 
			this.aqButtons = "b_ok|b_cancel";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(424, 275);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmUserID";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
