namespace Gartevex.LorroVik.Forms.Accept
{
	partial class frmAcceptDate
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
            this.fldDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(359, 140);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldDate);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(264, 132);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(272, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 132);
            // 
            // fldDate
            // 
            this.fldDate.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldDate.aqStrID = "";
            this.fldDate.BackColor = System.Drawing.Color.Transparent;
            this.fldDate.Error = "";
            this.fldDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDate.IsFieldRequired = true;
            this.fldDate.LableAlignID = "1";
            this.fldDate.Location = new System.Drawing.Point(10, 15);
            this.fldDate.Margin = new System.Windows.Forms.Padding(1);
            this.fldDate.Name = "fldDate";
            this.fldDate.Size = new System.Drawing.Size(187, 51);
            this.fldDate.TabIndex = 1;
            // 
            // frmAcceptDate
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(359, 179);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmAcceptDate";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private Engine.Fields.AqDate fldDate;
    }
}
