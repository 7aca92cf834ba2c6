namespace Gartevex.LorroVik.Forms.Other
{
  partial class frmEdirCtr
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
      this.fldNum = new Gartevex.LorroVik.Engine.Fields.AqInteger ();
      this.smlMessage = new Gartevex.LorroVik.Engine.PanelFields.pfSML ();
      this.pVertStack1 = new Gartevex.LorroVik.Engine.Panels.pVertStack ();
      this.panel1 = new System.Windows.Forms.Panel ();
      this.panExHelp.SuspendLayout ();
      this.panCtrls.SuspendLayout ();
      this.pVertStack1.SuspendLayout ();
      this.panel1.SuspendLayout ();
      this.SuspendLayout ();
      // 
      // panExHelp
      // 
      this.panExHelp.Location = new System.Drawing.Point (0, 39);
      this.panExHelp.Size = new System.Drawing.Size (431, 204);
      // 
      // panCtrls
      // 
      this.panCtrls.Controls.Add (this.pVertStack1);
      this.panCtrls.Location = new System.Drawing.Point (4, 4);
      this.panCtrls.Size = new System.Drawing.Size (336, 196);
      // 
      // panButtons
      // 
      this.panButtons.Location = new System.Drawing.Point (344, 4);
      this.panButtons.Size = new System.Drawing.Size (83, 133);
      // 
      // panAnch
      // 
      this.panAnch.Location = new System.Drawing.Point (344, 141);
      this.panAnch.Size = new System.Drawing.Size (83, 59);
      // 
      // fldNum
      // 
      this.fldNum.aqStrID = "t_next_vnum";
      this.fldNum.BackColor = System.Drawing.Color.Transparent;
      this.fldNum.Error = "";
      this.fldNum.Font = new System.Drawing.Font ("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.fldNum.LableAlignID = null;
      this.fldNum.Location = new System.Drawing.Point (0, 0);
      this.fldNum.Margin = new System.Windows.Forms.Padding (0);
      this.fldNum.Name = "fldNum";
      this.fldNum.Size = new System.Drawing.Size (197, 31);
      this.fldNum.TabIndex = 0;
      // 
      // smlMessage
      // 
      this.smlMessage.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.smlMessage.aqStrID = "";
      this.smlMessage.BackColor = System.Drawing.Color.Transparent;
      this.smlMessage.IsMsgParsing = true;
      this.smlMessage.Location = new System.Drawing.Point (3, 3);
      this.smlMessage.Name = "smlMessage";
      this.smlMessage.Size = new System.Drawing.Size (317, 53);
      this.smlMessage.SMLText = "";
      this.smlMessage.TabIndex = 1008;
      // 
      // pVertStack1
      // 
      this.pVertStack1.AutoScroll = true;
      this.pVertStack1.BackColor = System.Drawing.Color.Transparent;
      this.pVertStack1.Controls.Add (this.smlMessage);
      this.pVertStack1.Controls.Add (this.panel1);
      this.pVertStack1.Location = new System.Drawing.Point (8, 4);
      this.pVertStack1.Name = "pVertStack1";
      this.pVertStack1.Size = new System.Drawing.Size (323, 187);
      this.pVertStack1.TabIndex = 1009;
      // 
      // panel1
      // 
      this.panel1.Controls.Add (this.fldNum);
      this.panel1.Location = new System.Drawing.Point (3, 62);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size (317, 31);
      this.panel1.TabIndex = 1009;
      // 
      // frmEdirCtr
      // 
      this.aqButtons = "b_ok|b_cancel";
      this.AutoScaleDimensions = new System.Drawing.SizeF (7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size (431, 243);
      this.ControlBox = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "frmEdirCtr";
      this.Load += new System.EventHandler (this.frmEdirCtr_Load);
      this.panExHelp.ResumeLayout (false);
      this.panCtrls.ResumeLayout (false);
      this.pVertStack1.ResumeLayout (false);
      this.panel1.ResumeLayout (false);
      this.ResumeLayout (false);

    }

    #endregion

    private Gartevex.LorroVik.Engine.Fields.AqInteger fldNum;
    private Gartevex.LorroVik.Engine.PanelFields.pfSML smlMessage;
    private Gartevex.LorroVik.Engine.Panels.pVertStack pVertStack1;
    private System.Windows.Forms.Panel panel1;
  }
}
