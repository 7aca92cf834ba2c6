namespace Gartevex.LorroVik.Forms.ObjList
{
    partial class frmPartyDetails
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
            this.list = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(779, 418);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(684, 410);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(692, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 410);
            // 
            // list
            // 
            this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.list.aqMultiSelect = true;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Location = new System.Drawing.Point(7, 5);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(672, 399);
            this.list.TabIndex = 1;
            this.list.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.list_aqDoubleClick);
            // 
            // frmPartyDetails
            // 
            this.aqButtons = "b_close||b_imp_csv";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 457);
            this.ControlBox = false;
            this.Name = "frmPartyDetails";
            this.Load += new System.EventHandler(this.frmPartyDetails_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid list;
    }
}
