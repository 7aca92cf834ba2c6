namespace Gartevex.LorroVik.Engine.Panels
{
	partial class pProgress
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblOf = new System.Windows.Forms.Label();
			this.lblCurCount = new System.Windows.Forms.Label();
			this.pb = new System.Windows.Forms.PictureBox();
			this.lblTotalCount = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pb)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(27, 5);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(300, 13);
			this.lblTitle.TabIndex = 5;
			this.lblTitle.Text = "Reposting Vouchers";
			// 
			// lblOf
			// 
			this.lblOf.Location = new System.Drawing.Point(411, 5);
			this.lblOf.Name = "lblOf";
			this.lblOf.Size = new System.Drawing.Size(20, 13);
			this.lblOf.TabIndex = 4;
			this.lblOf.Text = "of";
			this.lblOf.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblOf.Visible = false;
			// 
			// lblCurCount
			// 
			this.lblCurCount.Location = new System.Drawing.Point(333, 5);
			this.lblCurCount.Name = "lblCurCount";
			this.lblCurCount.Size = new System.Drawing.Size(75, 13);
			this.lblCurCount.TabIndex = 3;
			this.lblCurCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// pb
			// 
			this.pb.Location = new System.Drawing.Point(5, 3);
			this.pb.Name = "pb";
			this.pb.Size = new System.Drawing.Size(16, 16);
			this.pb.TabIndex = 6;
			this.pb.TabStop = false;
			// 
			// lblTotalCount
			// 
			this.lblTotalCount.Location = new System.Drawing.Point(434, 5);
			this.lblTotalCount.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblTotalCount.Name = "lblTotalCount";
			this.lblTotalCount.Size = new System.Drawing.Size(75, 13);
			this.lblTotalCount.TabIndex = 4;
			this.lblTotalCount.Visible = false;
			// 
			// pProgress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pb);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblTotalCount);
			this.Controls.Add(this.lblOf);
			this.Controls.Add(this.lblCurCount);
			this.Name = "pProgress";
			this.Size = new System.Drawing.Size(514, 23);
			((System.ComponentModel.ISupportInitialize)(this.pb)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblOf;
		private System.Windows.Forms.Label lblCurCount;
		private System.Windows.Forms.PictureBox pb;
		private System.Windows.Forms.Label lblTotalCount;
	}
}
