using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Forms.Browser
{
  partial class frmCompColInfo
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
      this.fldExpr = new AqString();
      this.fldTitle = new AqString();
      this.lxtLegend = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.lblError = new System.Windows.Forms.Label();
      this.lblWarn = new System.Windows.Forms.Label();
      this.fldDescr = new AqString();
      this.panExHelp.SuspendLayout();
      this.panCtrls.SuspendLayout();
      this.SuspendLayout();
      // 
      // panExHelp
      // 
      this.panExHelp.Location = new System.Drawing.Point(0, 39);
      this.panExHelp.Size = new System.Drawing.Size(587, 544);
      // 
      // panCtrls
      // 
      this.panCtrls.Controls.Add(this.fldDescr);
      this.panCtrls.Controls.Add(this.lblWarn);
      this.panCtrls.Controls.Add(this.lblError);
      this.panCtrls.Controls.Add(this.label1);
      this.panCtrls.Controls.Add(this.lxtLegend);
      this.panCtrls.Controls.Add(this.fldExpr);
      this.panCtrls.Controls.Add(this.fldTitle);
      this.panCtrls.Location = new System.Drawing.Point(4, 4);
      this.panCtrls.Size = new System.Drawing.Size(492, 536);
      this.panCtrls.TabIndex = 0;
      // 
      // panButtons
      // 
      this.panButtons.Location = new System.Drawing.Point(500, 4);
      this.panButtons.Size = new System.Drawing.Size(83, 536);
      // 
      // fldExpr
      // 
      this.fldExpr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldExpr.AqIsTrimed = true;
      this.fldExpr.aqStrID = "t_formula";
      this.fldExpr.BackColor = System.Drawing.Color.Transparent;
      this.fldExpr.Error = "";
      this.fldExpr.LableAlignID = "1";
      this.fldExpr.Location = new System.Drawing.Point(6, 77);
      this.fldExpr.Margin = new System.Windows.Forms.Padding(1);
      this.fldExpr.MaxLength = 32767;
      this.fldExpr.Name = "fldExpr";
      this.fldExpr.Size = new System.Drawing.Size(480, 31);
      this.fldExpr.TabIndex = 1;
      this.fldExpr.aqValueChanged += new ValueChanged(this.fldExpr_aqValueChanged);
      // 
      // fldTitle
      // 
      this.fldTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldTitle.AqIsTrimed = true;
      this.fldTitle.aqStrID = "t_title";
      this.fldTitle.BackColor = System.Drawing.Color.Transparent;
      this.fldTitle.Error = "";
      this.fldTitle.LableAlignID = "1";
      this.fldTitle.Location = new System.Drawing.Point(6, 11);
      this.fldTitle.Margin = new System.Windows.Forms.Padding(1);
      this.fldTitle.MaxLength = 32767;
      this.fldTitle.Name = "fldTitle";
      this.fldTitle.Size = new System.Drawing.Size(480, 31);
      this.fldTitle.TabIndex = 0;
      // 
      // lxtLegend
      // 
      this.lxtLegend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lxtLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lxtLegend.Location = new System.Drawing.Point(6, 182);
      this.lxtLegend.Multiline = true;
      this.lxtLegend.Name = "lxtLegend";
      this.lxtLegend.ReadOnly = true;
      this.lxtLegend.Size = new System.Drawing.Size(480, 281);
      this.lxtLegend.TabIndex = 2;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Location = new System.Drawing.Point(3, 164);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(49, 15);
      this.label1.TabIndex = 3;
      this.label1.Text = "Legend";
      // 
      // lblError
      // 
      this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lblError.BackColor = System.Drawing.Color.Transparent;
      this.lblError.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
      this.lblError.Location = new System.Drawing.Point(6, 113);
      this.lblError.Name = "lblError";
      this.lblError.Size = new System.Drawing.Size(480, 46);
      this.lblError.TabIndex = 4;
      this.lblError.Text = "label1";
      this.lblError.Visible = false;
      // 
      // lblWarn
      // 
      this.lblWarn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lblWarn.BackColor = System.Drawing.Color.Transparent;
      this.lblWarn.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
      this.lblWarn.Location = new System.Drawing.Point(3, 466);
      this.lblWarn.Name = "lblWarn";
      this.lblWarn.Size = new System.Drawing.Size(483, 65);
      this.lblWarn.TabIndex = 4;
      this.lblWarn.Text = "label1";
      // 
      // fldDescr
      // 
      this.fldDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldDescr.aqStrID = "t_descr";
      this.fldDescr.BackColor = System.Drawing.Color.Transparent;
      this.fldDescr.Error = "";
      this.fldDescr.LableAlignID = "1";
      this.fldDescr.Location = new System.Drawing.Point(6, 44);
      this.fldDescr.Margin = new System.Windows.Forms.Padding(1);
      this.fldDescr.MaxLength = 32767;
      this.fldDescr.Name = "fldDescr";
      this.fldDescr.Size = new System.Drawing.Size(480, 31);
      this.fldDescr.TabIndex = 5;
      // 
      // frmCompColInfo
      // 
      this.aqButtons = "b_ok|b_cancel";
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(587, 583);
      this.ControlBox = false;
      this.Name = "frmCompColInfo";
      this.Load += new System.EventHandler(this.frmCompColInfo_Load);
      this.panExHelp.ResumeLayout(false);
      this.panCtrls.ResumeLayout(false);
      this.panCtrls.PerformLayout();
      this.ResumeLayout(false);
    }

    private AqString fldExpr;
    private AqString fldTitle;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox lxtLegend;
    private System.Windows.Forms.Label lblError;
    private System.Windows.Forms.Label lblWarn;
    private AqString fldDescr;
  }
}
