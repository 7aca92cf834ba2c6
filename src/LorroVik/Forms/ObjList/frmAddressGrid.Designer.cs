namespace Gartevex.LorroVik.Forms.ObjList
{
    partial class frmAddressGrid
    {
        private System.ComponentModel.IContainer components = null;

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
            this.Grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(662, 404);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.Grid);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(567, 396);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(575, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 396);
            // 
            // Grid
            // 
            this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Grid.aqMultiSelect = true;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Grid.Location = new System.Drawing.Point(8, 49);
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(553, 341);
            this.Grid.TabIndex = 8;
            // 
            // frmAddressGrid
            // 
            this.aqButtons = "b_close||b_add|b_edit|b_del";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(662, 443);
            this.ControlBox = false;
            this.Name = "frmAddressGrid";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid Grid;
    }
}
