namespace Gartevex.LorroVik.Forms.Other
{
  partial class frmStockEdit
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
      this.fldAmt = new Gartevex.LorroVik.Engine.Fields.AqSAmt ();
      this.acGroupBox1 = new Gartevex.LorroVik.Engine.Controls.acGroupBox ();
      this.lblError = new System.Windows.Forms.Label ();
      this.cmdCompute = new Gartevex.LorroVik.Engine.Controls.acButton ();
      this.rlMethod = new Gartevex.LorroVik.Engine.Fields.AqRadioList ();
      this.panExHelp.SuspendLayout ();
      this.panCtrls.SuspendLayout ();
      this.acGroupBox1.SuspendLayout ();
      this.SuspendLayout ();
      // 
      // panExHelp
      // 
      this.panExHelp.Location = new System.Drawing.Point (0, 39);
      this.panExHelp.Size = new System.Drawing.Size (574, 391);
      // 
      // panCtrls
      // 
      this.panCtrls.Controls.Add (this.acGroupBox1);
      this.panCtrls.Controls.Add (this.fldAmt);
      this.panCtrls.Location = new System.Drawing.Point (4, 4);
      this.panCtrls.Size = new System.Drawing.Size (479, 383);
      // 
      // panButtons
      // 
      this.panButtons.Location = new System.Drawing.Point (487, 4);
      this.panButtons.Size = new System.Drawing.Size (83, 320);
      // 
      // panAnch
      // 
      this.panAnch.Location = new System.Drawing.Point (487, 328);
      this.panAnch.Size = new System.Drawing.Size (83, 59);
      // 
      // fldAmt
      // 
      this.fldAmt.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.fldAmt.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
      this.fldAmt.aqStrID = "@Stock Value as on";
      this.fldAmt.BackColor = System.Drawing.Color.Transparent;
      this.fldAmt.Error = "";
      this.fldAmt.Font = new System.Drawing.Font ("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.fldAmt.LableAlignID = null;
      this.fldAmt.Location = new System.Drawing.Point (10, 11);
      this.fldAmt.Margin = new System.Windows.Forms.Padding (0);
      this.fldAmt.Name = "fldAmt";
      this.fldAmt.Size = new System.Drawing.Size (408, 51);
      this.fldAmt.TabIndex = 1;
      // 
      // acGroupBox1
      // 
      this.acGroupBox1.aqStrID = "t_cmp_stk";
      this.acGroupBox1.BackColor = System.Drawing.Color.Transparent;
      this.acGroupBox1.Controls.Add (this.lblError);
      this.acGroupBox1.Controls.Add (this.cmdCompute);
      this.acGroupBox1.Controls.Add (this.rlMethod);
      this.acGroupBox1.Location = new System.Drawing.Point (10, 65);
      this.acGroupBox1.Name = "acGroupBox1";
      this.acGroupBox1.Size = new System.Drawing.Size (463, 310);
      this.acGroupBox1.TabIndex = 2;
      this.acGroupBox1.Text = "Compute Inventory Value";
      // 
      // lblError
      // 
      this.lblError.ForeColor = System.Drawing.Color.Maroon;
      this.lblError.Location = new System.Drawing.Point (8, 169);
      this.lblError.Name = "lblError";
      this.lblError.Size = new System.Drawing.Size (442, 121);
      this.lblError.TabIndex = 2;
      this.lblError.Text = "label1";
      this.lblError.Visible = false;
      // 
      // cmdCompute
      // 
      this.cmdCompute.aqStrID = "t_compute";
      this.cmdCompute.BackColor = System.Drawing.Color.Transparent;
      this.cmdCompute.FlatAppearance.BorderSize = 0;
      this.cmdCompute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cmdCompute.Location = new System.Drawing.Point (9, 135);
      this.cmdCompute.Name = "cmdCompute";
      this.cmdCompute.Size = new System.Drawing.Size (107, 25);
      this.cmdCompute.TabIndex = 1;
      this.cmdCompute.Text = "Compute";
      this.cmdCompute.UseVisualStyleBackColor = true;
      this.cmdCompute.Click += new System.EventHandler (this.cmdCompute_Click);
      // 
      // rlMethod
      // 
      this.rlMethod.aqButtons = "t_se_last_purc|t_se_last_sale|t_se_def_purc|t_se_def_sale";
      this.rlMethod.aqIsVertical = true;
      this.rlMethod.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
      this.rlMethod.aqStrID = "@";
      this.rlMethod.BackColor = System.Drawing.Color.Transparent;
      this.rlMethod.Error = "";
      this.rlMethod.Font = new System.Drawing.Font ("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
      this.rlMethod.LableAlignID = null;
      this.rlMethod.Location = new System.Drawing.Point (9, 33);
      this.rlMethod.Margin = new System.Windows.Forms.Padding (0);
      this.rlMethod.Name = "rlMethod";
      this.rlMethod.Size = new System.Drawing.Size (320, 96);
      this.rlMethod.TabIndex = 0;
      // 
      // frmStockEdit
      // 
      this.aqButtons = "b_ok|b_cancel";
      this.AutoScaleDimensions = new System.Drawing.SizeF (7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size (574, 430);
      this.ControlBox = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "frmStockEdit";
      this.panExHelp.ResumeLayout (false);
      this.panCtrls.ResumeLayout (false);
      this.acGroupBox1.ResumeLayout (false);
      this.ResumeLayout (false);

    }

    #endregion
    private Gartevex.LorroVik.Engine.Fields.AqSAmt fldAmt;
    private Gartevex.LorroVik.Engine.Controls.acGroupBox acGroupBox1;
    private Gartevex.LorroVik.Engine.Fields.AqRadioList rlMethod;
    private Gartevex.LorroVik.Engine.Controls.acButton cmdCompute;
    private System.Windows.Forms.Label lblError;
  }
}
