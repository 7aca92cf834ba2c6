namespace Gartevex.LorroVik.Forms.Comp
{
	partial class frmSelectWC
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
			this.smlMessage = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
			this.panVersions = new Gartevex.LorroVik.Engine.Panels.pVertStack();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(852, 437);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.panVersions);
			this.panCtrls.Controls.Add(this.smlMessage);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(757, 429);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(765, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 429);
			// 
			// smlMessage
			// 
			this.smlMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.smlMessage.aqStrID = "";
			this.smlMessage.BackColor = System.Drawing.Color.Transparent;
			this.smlMessage.IsMsgParsing = true;
			this.smlMessage.Location = new System.Drawing.Point(8, 11);
			this.smlMessage.Name = "smlMessage";
			this.smlMessage.Size = new System.Drawing.Size(740, 115);
			this.smlMessage.SMLText = "";
			this.smlMessage.TabIndex = 1006;
			// 
			// panVersions
			// 
			this.panVersions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panVersions.AutoScroll = true;
			this.panVersions.BackColor = System.Drawing.Color.Transparent;
			this.panVersions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panVersions.Location = new System.Drawing.Point(9, 132);
			this.panVersions.Name = "panVersions";
			this.panVersions.Size = new System.Drawing.Size(739, 286);
			this.panVersions.TabIndex = 1007;
			// 
			// aqButtons
			// 
			this.aqButtons = "b_close";
			// 
			// frmSelectWC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(852, 476);
			this.ControlBox = false;
			this.Name = "frmSelectWC";
			this.Load += new System.EventHandler(this.frmSelectWC_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectWC_FormClosing);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

    private Gartevex.LorroVik.Engine.PanelFields.pfSML smlMessage;
    private Gartevex.LorroVik.Engine.Panels.pVertStack panVersions;
	}
}
