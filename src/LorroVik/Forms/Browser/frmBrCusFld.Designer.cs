using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Forms.Browser
{
  partial class frmBrCusFld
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
      this.lstFields = new System.Windows.Forms.CheckedListBox();
      this.fldCVSrc = new AqVertTabs();
      this.panExHelp.SuspendLayout();
      this.panCtrls.SuspendLayout();
      this.SuspendLayout();
      // 
      // panExHelp
      // 
      this.panExHelp.Location = new System.Drawing.Point(0, 39);
      this.panExHelp.Size = new System.Drawing.Size(553, 356);
      // 
      // panCtrls
      // 
      this.panCtrls.Controls.Add(this.fldCVSrc);
      this.panCtrls.Controls.Add(this.lstFields);
      this.panCtrls.Location = new System.Drawing.Point(4, 4);
      this.panCtrls.Size = new System.Drawing.Size(452, 348);
      // 
      // panButtons
      // 
      this.panButtons.Location = new System.Drawing.Point(460, 4);
      this.panButtons.Size = new System.Drawing.Size(89, 348);
      // 
      // lstFields
      // 
      this.lstFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lstFields.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lstFields.CheckOnClick = true;
      this.lstFields.FormattingEnabled = true;
      this.lstFields.IntegralHeight = false;
      this.lstFields.Location = new System.Drawing.Point(152, 4);
      this.lstFields.Name = "lstFields";
      this.lstFields.Size = new System.Drawing.Size(299, 341);
      this.lstFields.TabIndex = 104;
      this.lstFields.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstFields_ItemCheck);
      // 
      // fldCVSrc
      // 
      this.fldCVSrc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.fldCVSrc.aqLabelPos = LabelPos.None;
      this.fldCVSrc.aqStrID = null;
      this.fldCVSrc.aqTabs = null;
      this.fldCVSrc.BackColor = System.Drawing.Color.Transparent;
      this.fldCVSrc.Error = "";
      this.fldCVSrc.LableAlignID = null;
      this.fldCVSrc.Location = new System.Drawing.Point(0, 0);
      this.fldCVSrc.Margin = new System.Windows.Forms.Padding(0);
      this.fldCVSrc.Name = "fldCVSrc";
      this.fldCVSrc.Size = new System.Drawing.Size(154, 348);
      this.fldCVSrc.TabIndex = 105;
      this.fldCVSrc.aqValueChanged += new ValueChanged(this.fldCVSrc_aqValueChanged);
      // 
      // frmBrCusFld
      // 
      this.aqButtons = "b_ok|b_cancel||b_chk_all|b_uchk_all";
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(553, 395);
      this.ControlBox = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MinimumSize = new System.Drawing.Size(300, 300);
      this.Name = "frmBrCusFld";
      this.Load += new System.EventHandler(this.frmBrCusFld_Load);
      this.panExHelp.ResumeLayout(false);
      this.panCtrls.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.CheckedListBox lstFields;
    private AqVertTabs fldCVSrc;
  }
}
