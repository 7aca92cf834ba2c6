namespace Gartevex.LorroVik.Forms.Accept { 
    partial class frmAcceptQIListMult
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
            this.listbox = new System.Windows.Forms.CheckedListBox();
            this.lblList = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(479, 374);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblList);
            this.panCtrls.Controls.Add(this.listbox);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(384, 366);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(392, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 303);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(392, 311);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // listbox
            // 
            this.listbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.listbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listbox.FormattingEnabled = true;
            this.listbox.IntegralHeight = false;
            this.listbox.Location = new System.Drawing.Point(6, 32);
            this.listbox.Name = "listbox";
            this.listbox.Size = new System.Drawing.Size(370, 327);
            this.listbox.TabIndex = 2;
            // 
            // lblList
            // 
            this.lblList.AutoSize = true;
            this.lblList.BackColor = System.Drawing.Color.Transparent;
            this.lblList.Location = new System.Drawing.Point(8, 10);
            this.lblList.Name = "lblList";
            this.lblList.Size = new System.Drawing.Size(41, 15);
            this.lblList.TabIndex = 3;
            this.lblList.Text = "label1";
            // 
            // frmAccpetQIListMult
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 413);
            this.ControlBox = false;
            this.Name = "frmAccpetQIListMult";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.CheckedListBox listbox;
        private System.Windows.Forms.Label lblList;
    }
}
