namespace Gartevex.LorroVik.Forms.User
{
  partial class frmMenuAccess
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
      this.fldAccess = new Gartevex.LorroVik.Engine.Fields.AqTree();
      this.panExHelp.SuspendLayout();
      this.panCtrls.SuspendLayout();
      this.SuspendLayout();
      // 
      // panExHelp
      // 
      this.panExHelp.Location = new System.Drawing.Point(0, 39);
      this.panExHelp.Size = new System.Drawing.Size(565, 385);
      // 
      // panCtrls
      // 
      this.panCtrls.Controls.Add(this.fldAccess);
      this.panCtrls.Location = new System.Drawing.Point(4, 4);
      this.panCtrls.Size = new System.Drawing.Size(470, 377);
      // 
      // panButtons
      // 
      this.panButtons.Location = new System.Drawing.Point(478, 4);
      this.panButtons.Size = new System.Drawing.Size(83, 377);
      // 
      // fldAccess
      // 
      this.fldAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.fldAccess.aqHasCheckBoxes = true;
      this.fldAccess.aqIdType = Gartevex.Engine.UniqueIDType.stringId;
      this.fldAccess.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
      this.fldAccess.aqStrID = "str_chk_access";
      this.fldAccess.BackColor = System.Drawing.Color.Transparent;
      this.fldAccess.Error = "";
      this.fldAccess.LableAlignID = null;
      this.fldAccess.Location = new System.Drawing.Point(7, 7);
      this.fldAccess.Margin = new System.Windows.Forms.Padding(1);
      this.fldAccess.Name = "fldAccess";
      this.fldAccess.Size = new System.Drawing.Size(455, 361);
      this.fldAccess.TabIndex = 0;
      // 
      // frmMenuAccess
      // 
      this.aqButtons = "b_ok|b_cancel";
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(565, 424);
      this.ControlBox = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "frmMenuAccess";
      this.Load += new System.EventHandler(this.frmMenuAccess_Load);
      this.panExHelp.ResumeLayout(false);
      this.panCtrls.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private Gartevex.LorroVik.Engine.Fields.AqTree fldAccess;
  }
}
