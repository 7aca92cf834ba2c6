namespace Gartevex.LorroVik.Forms.Accept {
	partial class frmAcceptIGrpList {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.lstGroups = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(576, 338);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.lstGroups);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(475, 330);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(483, 4);
			this.panButtons.Size = new System.Drawing.Size(89, 330);
			// 
			// lstGroups
			// 
			this.lstGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstGroups.CheckBoxes = true;
			this.lstGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.lstGroups.FullRowSelect = true;
			this.lstGroups.HideSelection = false;
			this.lstGroups.Location = new System.Drawing.Point(7, 7);
			this.lstGroups.Name = "lstGroups";
			this.lstGroups.Size = new System.Drawing.Size(460, 316);
			this.lstGroups.TabIndex = 2;
			this.lstGroups.UseCompatibleStateImageBehavior = false;
			this.lstGroups.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 235;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Parent";
			this.columnHeader2.Width = 147;
			// 
			// frmAcceptIGrpList
			// 
			this.aqButtons = "b_ok|b_cancel||b_chk_all|b_uchk_all";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(576, 377);
			this.ControlBox = false;
			this.Name = "frmAcceptIGrpList";
			this.Load += new System.EventHandler(this.frmAcceptIGrpList_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ListView lstGroups;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
	}
}
