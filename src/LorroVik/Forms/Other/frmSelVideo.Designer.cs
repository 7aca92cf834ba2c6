namespace Gartevex.LorroVik.Forms.Other
{
  partial class frmSelVideo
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
      this.pVertStack = new Gartevex.LorroVik.Engine.Panels.pVertStack ();
      this.panExHelp.SuspendLayout ();
      this.panCtrls.SuspendLayout ();
      this.SuspendLayout ();
      // 
      // panExHelp
      // 
      this.panExHelp.Location = new System.Drawing.Point (0, 39);
      this.panExHelp.Size = new System.Drawing.Size (618, 356);
      // 
      // panCtrls
      // 
      this.panCtrls.Controls.Add (this.pVertStack);
      this.panCtrls.Location = new System.Drawing.Point (4, 4);
      this.panCtrls.Size = new System.Drawing.Size (523, 348);
      // 
      // panButtons
      // 
      this.panButtons.Location = new System.Drawing.Point (531, 4);
      this.panButtons.Size = new System.Drawing.Size (83, 285);
      // 
      // panAnch
      // 
      this.panAnch.Location = new System.Drawing.Point (531, 293);
      this.panAnch.Size = new System.Drawing.Size (83, 59);
      // 
      // pVertStack
      // 
      this.pVertStack.AutoScroll = true;
      this.pVertStack.BackColor = System.Drawing.Color.Green;
      this.pVertStack.Location = new System.Drawing.Point (8, 7);
      this.pVertStack.Name = "pVertStack";
      this.pVertStack.Size = new System.Drawing.Size (510, 336);
      this.pVertStack.TabIndex = 0;
      // 
      // frmSelVideo
      // 
      this.aqButtons = "b_cancel";
      this.AutoScaleDimensions = new System.Drawing.SizeF (7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size (618, 395);
      this.ControlBox = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "frmSelVideo";
      this.Load += new System.EventHandler (this.frmSelVideo_Load);
      this.panExHelp.ResumeLayout (false);
      this.panCtrls.ResumeLayout (false);
      this.ResumeLayout (false);

    }

    #endregion

    private Gartevex.LorroVik.Engine.Panels.pVertStack pVertStack;

  }
}
