namespace Gartevex.LorroVik.Forms.VouEdit {
    partial class frmImpStatMultipleRules {
        private System.ComponentModel.IContainer components = null;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid list;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.list = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(744, 351);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(649, 343);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(657, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 280);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(657, 288);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // list
            // 
            this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.list.aqCusPaintWidht = 0;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Enabled = false;
            this.list.Location = new System.Drawing.Point(8, 8);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(634, 330);
            this.list.TabIndex = 1;
            this.list.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.list_aqValueChanged);
            // 
            // frmImpStatMultipleRules
            // 
            this.aqButtons = "b_use_rule||b_close";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 390);
            this.ControlBox = false;
            this.Name = "frmImpStatMultipleRules";
            this.Load += new System.EventHandler(this.frmImpStatMultipleRules_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
