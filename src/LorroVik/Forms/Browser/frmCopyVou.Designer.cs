namespace Gartevex.LorroVik.Forms.Browser { 
    partial class frmCopyVou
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
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.chkAddList = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(453, 160);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.chkAddList);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(358, 152);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(366, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 89);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(366, 97);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldName
            // 
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(11, 50);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(336, 31);
            this.fldName.TabIndex = 1;
            // 
            // chkAddList
            // 
            this.chkAddList.aqStrID = "t_cv_add_list";
            this.chkAddList.AutoSize = true;
            this.chkAddList.BackColor = System.Drawing.Color.Transparent;
            this.chkAddList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAddList.Location = new System.Drawing.Point(11, 22);
            this.chkAddList.Name = "chkAddList";
            this.chkAddList.Size = new System.Drawing.Size(273, 19);
            this.chkAddList.TabIndex = 2;
            this.chkAddList.Text = "Also Add the Voucher to the List for Future Use";
            this.chkAddList.UseVisualStyleBackColor = false;
            this.chkAddList.CheckedChanged += new System.EventHandler(this.chkAddList_CheckedChanged);
            // 
            // frmCopyVou
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 199);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmCopyVou";
            this.Load += new System.EventHandler(this.frmCopyVou_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
        private Engine.Fields.AqString fldName;
        private Engine.Controls.acCheckBox chkAddList;
    }
}
