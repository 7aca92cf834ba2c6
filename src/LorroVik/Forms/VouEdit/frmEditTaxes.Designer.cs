using System;

namespace Gartevex.LorroVik.Forms.VouEdit
{
	partial class frmEditTaxes
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(740, 397);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.grid);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(585, 389);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(593, 4);
			this.panButtons.Size = new System.Drawing.Size(143, 389);
			// 
			// grid
			// 
			this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.grid.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.grid.Location = new System.Drawing.Point(8, 8);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(569, 373);
			this.grid.TabIndex = 3;
			this.grid.aqSetData += new Gartevex.LorroVik.Engine.Fields.CanSetEDData(this.grid_aqSetData);
			// 
			// frmEditTaxes
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(740, 436);
			this.ControlBox = false;
			this.Name = "frmEditTaxes";
			this.aqButtons = "b_ok|b_cancel||t_use_comp_tax";
			this.Load += new System.EventHandler(this.frmEditTaxes_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid grid;
	}
}
