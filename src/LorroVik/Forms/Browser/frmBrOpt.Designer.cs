using Gartevex.LorroVik.Engine.Panels;

namespace Gartevex.LorroVik.Forms.Browser
{
  partial class frmBrOpt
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
      this.panOptions = new pVertStack();
      this.panExHelp.SuspendLayout();
      this.panCtrls.SuspendLayout();
      this.SuspendLayout();
      // 
      // panExHelp
      // 
      this.panExHelp.Location = new System.Drawing.Point(0, 39);
      this.panExHelp.Size = new System.Drawing.Size(817, 413);
      // 
      // panCtrls
      // 
      this.panCtrls.Controls.Add(this.panOptions);
      this.panCtrls.Location = new System.Drawing.Point(4, 4);
      this.panCtrls.Size = new System.Drawing.Size(722, 405);
      // 
      // panButtons
      // 
      this.panButtons.Location = new System.Drawing.Point(730, 4);
      this.panButtons.Size = new System.Drawing.Size(83, 405);
      // 
      // panOptions
      // 
      this.panOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.panOptions.AutoScroll = true;
      this.panOptions.BackColor = System.Drawing.Color.Transparent;
      this.panOptions.Location = new System.Drawing.Point(3, 3);
      this.panOptions.Name = "panOptions";
      this.panOptions.Size = new System.Drawing.Size(717, 399);
      this.panOptions.TabIndex = 0;
      // 
      // frmBrOpt
      // 
      this.aqButtons = "b_ok|b_cancel";
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(817, 452);
      this.ControlBox = false;
      this.Name = "frmBrOpt";
      this.Load += new System.EventHandler(this.frmBrOpt_Load);
      this.panExHelp.ResumeLayout(false);
      this.panCtrls.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private pVertStack panOptions;
  }
}
