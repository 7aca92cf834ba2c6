namespace Gartevex.LorroVik.Forms.Other
{
    partial class frmAdjItems
    {
        private System.ComponentModel.IContainer components = null;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid list;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
                components.Dispose();
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
            this.panExHelp.Size = new System.Drawing.Size(515, 317);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(420, 309);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(428, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 309);
            // 
            // list
            // 
            this.list.aqHideToolbar = true;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Location = new System.Drawing.Point(8, 7);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(404, 294);
            this.list.TabIndex = 0;
            // 
            // frmAdjItems
            // 
            this.aqButtons = "b_close";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(515, 356);
            this.ControlBox = false;
            this.Name = "frmAdjItems";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
