namespace Gartevex.Printing.VouPrn
{
    partial class frmEditTextElement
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
            this.fldText = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.lstFontName = new Gartevex.LorroVik.Engine.Controls.acListBox();
            this.chkBold = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.chkItalic = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.cmdFontSizeMinus = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdFontSizePlus = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.rbLeft = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.rbCenter = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.rbRight = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.rbRight);
            this.panCtrls.Controls.Add(this.rbCenter);
            this.panCtrls.Controls.Add(this.rbLeft);
            this.panCtrls.Controls.Add(this.cmdFontSizePlus);
            this.panCtrls.Controls.Add(this.cmdFontSizeMinus);
            this.panCtrls.Controls.Add(this.lblFontSize);
            this.panCtrls.Controls.Add(this.label2);
            this.panCtrls.Controls.Add(this.chkItalic);
            this.panCtrls.Controls.Add(this.chkBold);
            this.panCtrls.Controls.Add(this.lstFontName);
            this.panCtrls.Controls.Add(this.fldText);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(420, 300);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(428, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 300);
            // 
            // fldText
            // 
            this.fldText.aqStrID = "t_text";
            this.fldText.BackColor = System.Drawing.Color.Transparent;
            this.fldText.Error = "";
            this.fldText.LableAlignID = "1";
            this.fldText.Location = new System.Drawing.Point(6, 6);
            this.fldText.Margin = new System.Windows.Forms.Padding(1);
            this.fldText.Name = "fldText";
            this.fldText.Size = new System.Drawing.Size(400, 31);
            this.fldText.TabIndex = 0;
            // 
            // lstFontName
            // 
            this.lstFontName.Location = new System.Drawing.Point(6, 45);
            this.lstFontName.Name = "lstFontName";
            this.lstFontName.Size = new System.Drawing.Size(200, 160);
            this.lstFontName.TabIndex = 1;
            // 
            // chkBold
            // 
            this.chkBold.aqStrID = "t_bold";
            this.chkBold.Location = new System.Drawing.Point(220, 45);
            this.chkBold.Name = "chkBold";
            this.chkBold.Size = new System.Drawing.Size(120, 24);
            this.chkBold.TabIndex = 2;
            // 
            // chkItalic
            // 
            this.chkItalic.aqStrID = "t_italic";
            this.chkItalic.Location = new System.Drawing.Point(220, 73);
            this.chkItalic.Name = "chkItalic";
            this.chkItalic.Size = new System.Drawing.Size(120, 24);
            this.chkItalic.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(220, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.Text = "Size";
            // 
            // lblFontSize
            // 
            this.lblFontSize.Location = new System.Drawing.Point(280, 105);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(40, 20);
            // 
            // cmdFontSizeMinus
            // 
            this.cmdFontSizeMinus.aqStrID = "@-";
            this.cmdFontSizeMinus.Location = new System.Drawing.Point(320, 102);
            this.cmdFontSizeMinus.Name = "cmdFontSizeMinus";
            this.cmdFontSizeMinus.Size = new System.Drawing.Size(30, 24);
            this.cmdFontSizeMinus.TabIndex = 4;
            this.cmdFontSizeMinus.Text = "-";
            this.cmdFontSizeMinus.Click += new System.EventHandler(this.cmdFontSizeMinus_Click);
            // 
            // cmdFontSizePlus
            // 
            this.cmdFontSizePlus.aqStrID = "@+";
            this.cmdFontSizePlus.Location = new System.Drawing.Point(354, 102);
            this.cmdFontSizePlus.Name = "cmdFontSizePlus";
            this.cmdFontSizePlus.Size = new System.Drawing.Size(30, 24);
            this.cmdFontSizePlus.TabIndex = 5;
            this.cmdFontSizePlus.Text = "+";
            this.cmdFontSizePlus.Click += new System.EventHandler(this.cmdFontSizePlus_Click);
            // 
            // rbLeft
            // 
            this.rbLeft.aqStrID = "@Left";
            this.rbLeft.Location = new System.Drawing.Point(220, 140);
            this.rbLeft.Name = "rbLeft";
            this.rbLeft.Size = new System.Drawing.Size(120, 20);
            this.rbLeft.TabIndex = 6;
            this.rbLeft.Text = "Left";
            // 
            // rbCenter
            // 
            this.rbCenter.aqStrID = "@Center";
            this.rbCenter.Location = new System.Drawing.Point(220, 163);
            this.rbCenter.Name = "rbCenter";
            this.rbCenter.Size = new System.Drawing.Size(120, 20);
            this.rbCenter.TabIndex = 7;
            this.rbCenter.Text = "Center";
            // 
            // rbRight
            // 
            this.rbRight.aqStrID = "@Right";
            this.rbRight.Location = new System.Drawing.Point(220, 186);
            this.rbRight.Name = "rbRight";
            this.rbRight.Size = new System.Drawing.Size(120, 20);
            this.rbRight.TabIndex = 8;
            this.rbRight.Text = "Right";
            // 
            // frmEditTextElement
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(515, 310);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmEditTextElement";
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Gartevex.LorroVik.Engine.Fields.AqString fldText;
        private Gartevex.LorroVik.Engine.Controls.acListBox lstFontName;
        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkBold;
        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkItalic;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFontSize;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdFontSizeMinus;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdFontSizePlus;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbLeft;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbCenter;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbRight;
    }
}
