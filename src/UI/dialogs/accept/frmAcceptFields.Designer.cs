namespace Gartevex.UI.dialogs.accept
{
	partial class frmAcceptFields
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
            this.vericalPanel = new Gartevex.LorroVik.Engine.Panels.pVertStack();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(586, 487);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.vericalPanel);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(491, 479);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(499, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 479);
            // 
            // vericalPanel
            // 
            this.vericalPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.vericalPanel.AutoScroll = true;
            this.vericalPanel.Location = new System.Drawing.Point(4, 3);
            this.vericalPanel.Name = "vericalPanel";
            this.vericalPanel.Size = new System.Drawing.Size(483, 473);
            this.vericalPanel.TabIndex = 1;
            // 
            // frmAcceptFields
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(586, 526);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmAcceptFields";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private Gartevex.LorroVik.Engine.Panels.pVertStack vericalPanel;
	}
}
