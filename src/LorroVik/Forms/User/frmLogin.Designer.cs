namespace Gartevex.LorroVik.Forms.User
{
  partial class frmLogin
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
      this.fldPassword = new Gartevex.LorroVik.Engine.Fields.AqString();
      this.UserList = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
      this.panExHelp.SuspendLayout();
      this.panCtrls.SuspendLayout();
      this.SuspendLayout();
      // 
      // panExHelp
      // 
      this.panExHelp.Location = new System.Drawing.Point(0, 39);
      this.panExHelp.Size = new System.Drawing.Size(426, 339);
      // 
      // panCtrls
      // 
      this.panCtrls.Controls.Add(this.UserList);
      this.panCtrls.Controls.Add(this.fldPassword);
      this.panCtrls.Location = new System.Drawing.Point(4, 4);
      this.panCtrls.Size = new System.Drawing.Size(331, 331);
      // 
      // panButtons
      // 
      this.panButtons.Location = new System.Drawing.Point(339, 4);
      this.panButtons.Size = new System.Drawing.Size(83, 331);
      // 
      // fldPassword
      // 
      this.fldPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.fldPassword.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
      this.fldPassword.aqStrID = "f_pw";
      this.fldPassword.BackColor = System.Drawing.Color.Transparent;
      this.fldPassword.Error = "";
      this.fldPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fldPassword.IsPassword = true;
      this.fldPassword.LableAlignID = null;
      this.fldPassword.Location = new System.Drawing.Point(6, 274);
      this.fldPassword.Margin = new System.Windows.Forms.Padding(1);
      this.fldPassword.MaxLength = 32767;
      this.fldPassword.Name = "fldPassword";
      this.fldPassword.Size = new System.Drawing.Size(315, 51);
      this.fldPassword.TabIndex = 1;
      // 
      // UserList
      // 
      this.UserList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.UserList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.UserList.Location = new System.Drawing.Point(6, 8);
      this.UserList.Name = "UserList";
      this.UserList.Size = new System.Drawing.Size(317, 262);
      this.UserList.TabIndex = 2;
      this.UserList.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.UserList_aqDoubleClick);
      // 
      // frmLogin
      // 
      this.aqButtons = "b_ok|b_cancel";
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(426, 378);
      this.ControlBox = false;
      this.MinimumSize = new System.Drawing.Size(300, 300);
      this.Name = "frmLogin";
      this.Load += new System.EventHandler(this.frmLogin_Load);
      this.panExHelp.ResumeLayout(false);
      this.panCtrls.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private Gartevex.LorroVik.Engine.Fields.AqString fldPassword;
    private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid UserList;
  }
}
