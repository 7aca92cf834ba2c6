namespace Gartevex.LorroVik.Forms.Browser
{
  partial class frmCompColList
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
      this.panExHelp.Size = new System.Drawing.Size(837, 360);
      // 
      // panCtrls
      // 
      this.panCtrls.Controls.Add(this.list);
      this.panCtrls.Location = new System.Drawing.Point(4, 4);
      this.panCtrls.Size = new System.Drawing.Size(742, 352);
      // 
      // panButtons
      // 
      this.panButtons.Location = new System.Drawing.Point(750, 4);
      this.panButtons.Size = new System.Drawing.Size(83, 352);
      // 
      // list
      // 
      this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.list.aqMultiSelect = true;
      this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.list.Location = new System.Drawing.Point(6, 9);
      this.list.Name = "list";
      this.list.Size = new System.Drawing.Size(729, 335);
      this.list.TabIndex = 1;
      this.list.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.list_aqValueChanged);
      // 
      // frmCompColList
      // 
      this.aqButtons = "b_close|b_add|b_edit|b_del";
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(837, 399);
      this.ControlBox = false;
      this.Name = "frmCompColList";
      this.Load += new System.EventHandler(this.frmCompCol_Load);
      this.panExHelp.ResumeLayout(false);
      this.panCtrls.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    protected Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid list;
  }
}
