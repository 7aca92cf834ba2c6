namespace Gartevex.LorroVik.Forms.Other
{
  partial class frmUpdateReninder
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose (bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose ();
      }
      base.Dispose (disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent ()
    {
      this.smlMessage = new Gartevex.LorroVik.Engine.PanelFields.pfSML ();
      this.cmdCheckNow = new Gartevex.LorroVik.Engine.Controls.acButton ();
      this.cmdNotNow = new Gartevex.LorroVik.Engine.Controls.acButton ();
      this.cmdMute = new Gartevex.LorroVik.Engine.Controls.acButton ();
      this.panExHelp.SuspendLayout ();
      this.panCtrls.SuspendLayout ();
      this.SuspendLayout ();
      // 
      // panExHelp
      // 
      this.panExHelp.Location = new System.Drawing.Point (0, 39);
      this.panExHelp.Size = new System.Drawing.Size (328, 230);
      // 
      // panCtrls
      // 
      this.panCtrls.Controls.Add (this.cmdMute);
      this.panCtrls.Controls.Add (this.cmdNotNow);
      this.panCtrls.Controls.Add (this.cmdCheckNow);
      this.panCtrls.Controls.Add (this.smlMessage);
      this.panCtrls.Location = new System.Drawing.Point (4, 4);
      this.panCtrls.Size = new System.Drawing.Size (320, 222);
      // 
      // panButtons
      // 
      this.panButtons.Location = new System.Drawing.Point (254, 4);
      this.panButtons.Size = new System.Drawing.Size (70, 222);
      // 
      // smlMessage
      // 
      this.smlMessage.aqStrID = "str_updrmd";
      this.smlMessage.BackColor = System.Drawing.Color.Transparent;
      this.smlMessage.IsMsgParsing = true;
      this.smlMessage.Location = new System.Drawing.Point (8, 8);
      this.smlMessage.Name = "smlMessage";
      this.smlMessage.Size = new System.Drawing.Size (300, 107);
      this.smlMessage.SMLText = "[l] Check for Updates\nAt Dalveto, we are continuously improving GARTEVEX. Click the Check for Upgrades button to find out about the changes.";
      this.smlMessage.TabIndex = 0;
      // 
      // cmdCheckNow
      // 
      this.cmdCheckNow.aqStrID = "t_chk_updates";
      this.cmdCheckNow.BackColor = System.Drawing.Color.Transparent;
      this.cmdCheckNow.FlatAppearance.BorderSize = 0;
      this.cmdCheckNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cmdCheckNow.Location = new System.Drawing.Point (8, 121);
      this.cmdCheckNow.Name = "cmdCheckNow";
      this.cmdCheckNow.Size = new System.Drawing.Size (300, 25);
      this.cmdCheckNow.TabIndex = 1;
      this.cmdCheckNow.Text = "Check Updates";
      this.cmdCheckNow.UseVisualStyleBackColor = true;
      this.cmdCheckNow.Click += new System.EventHandler (this.cmdCheckNow_Click);
      // 
      // cmdNotNow
      // 
      this.cmdNotNow.aqStrID = "b_not_now";
      this.cmdNotNow.BackColor = System.Drawing.Color.Transparent;
      this.cmdNotNow.FlatAppearance.BorderSize = 0;
      this.cmdNotNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cmdNotNow.Location = new System.Drawing.Point (8, 152);
      this.cmdNotNow.Name = "cmdNotNow";
      this.cmdNotNow.Size = new System.Drawing.Size (300, 25);
      this.cmdNotNow.TabIndex = 1;
      this.cmdNotNow.Text = "Not Now";
      this.cmdNotNow.UseVisualStyleBackColor = true;
      this.cmdNotNow.Click += new System.EventHandler (this.cmdNotNow_Click);
      // 
      // cmdMute
      // 
      this.cmdMute.aqStrID = "b_upd_mute";
      this.cmdMute.BackColor = System.Drawing.Color.Transparent;
      this.cmdMute.FlatAppearance.BorderSize = 0;
      this.cmdMute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cmdMute.Location = new System.Drawing.Point (8, 183);
      this.cmdMute.Name = "cmdMute";
      this.cmdMute.Size = new System.Drawing.Size (300, 25);
      this.cmdMute.TabIndex = 1;
      this.cmdMute.Text = "Do Not Remind Me for Another Month";
      this.cmdMute.UseVisualStyleBackColor = true;
      this.cmdMute.Click += new System.EventHandler (this.cmdMute_Click);
      // 
      // frmUpdateReninder
      // 
      this.aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.none;
      this.AutoScaleDimensions = new System.Drawing.SizeF (7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size (328, 269);
      this.ControlBox = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "frmUpdateReninder";
      this.panExHelp.ResumeLayout (false);
      this.panCtrls.ResumeLayout (false);
      this.ResumeLayout (false);

    }

    #endregion

    private Gartevex.LorroVik.Engine.PanelFields.pfSML smlMessage;
    private Gartevex.LorroVik.Engine.Controls.acButton cmdCheckNow;
    private Gartevex.LorroVik.Engine.Controls.acButton cmdNotNow;
    private Gartevex.LorroVik.Engine.Controls.acButton cmdMute;
  }
}
