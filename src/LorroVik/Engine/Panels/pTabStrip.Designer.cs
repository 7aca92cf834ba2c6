namespace Gartevex.LorroVik.Engine.Panels
{
	partial class pTabStrip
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
			this.cmdPrev = new Gartevex.LorroVik.Engine.Controls.acSysImg();
			this.panTabs = new Gartevex.LorroVik.Engine.Panels.pWheelPanel();
			this.cmdNext = new Gartevex.LorroVik.Engine.Controls.acSysImg();
			this.SuspendLayout();
			// 
			// cmdPrev
			// 
			this.cmdPrev.aqImgType = Gartevex.LorroVik.Engine.Controls.SysImageType.leftarrow;
			this.cmdPrev.BackColor = System.Drawing.Color.Transparent;
			this.cmdPrev.FlatAppearance.BorderSize = 0;
			this.cmdPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdPrev.Location = new System.Drawing.Point(0, 0);
			this.cmdPrev.Name = "cmdPrev";
			this.cmdPrev.Size = new System.Drawing.Size(18, 18);
			this.cmdPrev.TabIndex = 2;
			this.cmdPrev.Text = "acSysImg1";
			this.cmdPrev.UseVisualStyleBackColor = true;
			this.cmdPrev.Click += new System.EventHandler(this.cmdPrev_Click);
			// 
			// panTabs
			// 
			this.panTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panTabs.Location = new System.Drawing.Point(35, 0);
			this.panTabs.Name = "panTabs";
			this.panTabs.Size = new System.Drawing.Size(463, 18);
			this.panTabs.TabIndex = 0;
			this.panTabs.Paint += new System.Windows.Forms.PaintEventHandler(this.panTabs_Paint);
			this.panTabs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panTabs_MouseDown);
			// 
			// cmdNext
			// 
			this.cmdNext.aqImgType = Gartevex.LorroVik.Engine.Controls.SysImageType.rightarrow;
			this.cmdNext.BackColor = System.Drawing.Color.Transparent;
			this.cmdNext.FlatAppearance.BorderSize = 0;
			this.cmdNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdNext.Location = new System.Drawing.Point(17, 0);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Size = new System.Drawing.Size(18, 18);
			this.cmdNext.TabIndex = 2;
			this.cmdNext.Text = "acSysImg1";
			this.cmdNext.UseVisualStyleBackColor = true;
			this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
			// 
			// pTabStrip
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.cmdNext);
			this.Controls.Add(this.cmdPrev);
			this.Controls.Add(this.panTabs);
			this.Name = "pTabStrip";
			this.Size = new System.Drawing.Size(498, 18);
			this.ResumeLayout(false);

		}

		#endregion

		private pWheelPanel panTabs;
		private Gartevex.LorroVik.Engine.Controls.acSysImg cmdPrev;
		private Gartevex.LorroVik.Engine.Controls.acSysImg cmdNext;
	}
}
