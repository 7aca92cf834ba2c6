using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;


namespace Gartevex.LorroVik.Forms.Other
{
  partial class frmVNumSerCounter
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
      this.list = new acEditGrid ();
      this.panExHelp.SuspendLayout ();
      this.panCtrls.SuspendLayout ();
      this.SuspendLayout ();
      // 
      // panExHelp
      // 
      this.panExHelp.Location = new System.Drawing.Point (0, 39);
      this.panExHelp.Size = new System.Drawing.Size (382, 366);
      // 
      // panCtrls
      // 
      this.panCtrls.Controls.Add (this.list);
      this.panCtrls.Location = new System.Drawing.Point (4, 4);
      this.panCtrls.Size = new System.Drawing.Size (287, 358);
      // 
      // panButtons
      // 
      this.panButtons.Location = new System.Drawing.Point (295, 4);
      this.panButtons.Size = new System.Drawing.Size (83, 295);
      // 
      // panAnch
      // 
      this.panAnch.Location = new System.Drawing.Point (295, 303);
      this.panAnch.Size = new System.Drawing.Size (83, 59);
      // 
      // list
      // 
      this.list.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.list.aqCusPaintWidht = 0;
      this.list.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
      this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.list.Location = new System.Drawing.Point (8, 8);
      this.list.Name = "list";
      this.list.Size = new System.Drawing.Size (271, 342);
      this.list.TabIndex = 1008;
      this.list.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked (this.list_aqDoubleClick);
      // 
      // frmVNumSerCounter
      // 
      this.aqButtons = "b_close|b_edit";
      this.AutoScaleDimensions = new System.Drawing.SizeF (7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size (382, 405);
      this.ControlBox = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "frmVNumSerCounter";
      this.Load += new System.EventHandler (this.frmVNumSerCounter_Load);
      this.panExHelp.ResumeLayout (false);
      this.panCtrls.ResumeLayout (false);
      this.ResumeLayout (false);

    }

    #endregion

    private acEditGrid list;

  }
}
