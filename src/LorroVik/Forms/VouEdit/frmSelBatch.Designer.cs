namespace Gartevex.LorroVik.Forms.VouEdit {
	partial class frmSelBatch {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(465, 332);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.grid);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(364, 324);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(372, 4);
			this.panButtons.Size = new System.Drawing.Size(89, 261);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(372, 269);
			this.panAnch.Size = new System.Drawing.Size(89, 59);
			// 
			// grid
			// 
			this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grid.aqCusPaintWidht = 0;
			this.grid.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.grid.Location = new System.Drawing.Point(8, 8);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(348, 308);
			this.grid.TabIndex = 1010;
			this.grid.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.grid_aqDoubleClick);
			this.grid.EditColumns += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.grid_EditColumns);
			// 
			// frmSelBatch
			// 
			this.aqButtons = "b_ok|b_cancel||t_createnew|b_edit";
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(465, 371);
			this.ControlBox = false;
			this.Name = "frmSelBatch";
			this.Load += new System.EventHandler(this.frmSelBatch_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid grid;
	}
}
