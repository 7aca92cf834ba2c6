namespace Gartevex.LorroVik.Forms.Comp
{
	public partial class frmCompUsage : Engine.Forms.af
	{
		private System.ComponentModel.IContainer components = null;
		private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid list;

		#region Windows Form Designer generated code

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

		private void InitializeComponent()
		{
            this.list = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(837, 503);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(728, 495);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(736, 4);
            this.panButtons.Size = new System.Drawing.Size(97, 432);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(736, 440);
            this.panAnch.Size = new System.Drawing.Size(97, 59);
            // 
            // list
            // 
            this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.list.aqCusPaintWidht = 0;
            this.list.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Location = new System.Drawing.Point(7, 5);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(715, 486);
            this.list.TabIndex = 1006;
            this.list.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.list_aqDoubleClick);
            // 
            // frmCompUsage
            // 
            this.aqButtons = "b_close||t_show_details";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(837, 542);
            this.ControlBox = false;
            this.Name = "frmCompUsage";
            this.Load += new System.EventHandler(this.frmCompUsage_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
