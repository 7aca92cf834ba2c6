namespace Gartevex.LorroVik.Forms.BarCode
{
    partial class frmBarcodeText
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbText = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.rbName = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.rbCode = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.rbCusFld = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.fldText = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.lstFontName = new Gartevex.LorroVik.Engine.Controls.acListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkItalic = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.chkBold = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.cmdFontSizeMinus = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdFontSizePlus = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldCusFld = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.rbPrice = new Gartevex.LorroVik.Engine.Controls.acRadioButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(444, 366);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldCusFld);
            this.panCtrls.Controls.Add(this.lstFontName);
            this.panCtrls.Controls.Add(this.label5);
            this.panCtrls.Controls.Add(this.chkItalic);
            this.panCtrls.Controls.Add(this.label2);
            this.panCtrls.Controls.Add(this.lblFontSize);
            this.panCtrls.Controls.Add(this.chkBold);
            this.panCtrls.Controls.Add(this.cmdFontSizeMinus);
            this.panCtrls.Controls.Add(this.cmdFontSizePlus);
            this.panCtrls.Controls.Add(this.fldText);
            this.panCtrls.Controls.Add(this.rbCusFld);
            this.panCtrls.Controls.Add(this.rbPrice);
            this.panCtrls.Controls.Add(this.rbCode);
            this.panCtrls.Controls.Add(this.rbName);
            this.panCtrls.Controls.Add(this.rbText);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(349, 358);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(357, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 358);
            // 
            // rbText
            // 
            this.rbText.aqStrID = "@Text";
            this.rbText.AutoSize = true;
            this.rbText.BackColor = System.Drawing.Color.Transparent;
            this.rbText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbText.Location = new System.Drawing.Point(17, 17);
            this.rbText.Name = "rbText";
            this.rbText.Size = new System.Drawing.Size(47, 19);
            this.rbText.TabIndex = 0;
            this.rbText.TabStop = true;
            this.rbText.Text = "Text";
            this.rbText.UseVisualStyleBackColor = false;
            this.rbText.CheckedChanged += new System.EventHandler(this.TypeChanged);
            // 
            // rbName
            // 
            this.rbName.aqStrID = "@Item Name";
            this.rbName.AutoSize = true;
            this.rbName.BackColor = System.Drawing.Color.Transparent;
            this.rbName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbName.Location = new System.Drawing.Point(17, 40);
            this.rbName.Name = "rbName";
            this.rbName.Size = new System.Drawing.Size(85, 19);
            this.rbName.TabIndex = 0;
            this.rbName.TabStop = true;
            this.rbName.Text = "Item Name";
            this.rbName.UseVisualStyleBackColor = false;
            this.rbName.CheckedChanged += new System.EventHandler(this.TypeChanged);
            // 
            // rbCode
            // 
            this.rbCode.aqStrID = "@Item Code";
            this.rbCode.AutoSize = true;
            this.rbCode.BackColor = System.Drawing.Color.Transparent;
            this.rbCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbCode.Location = new System.Drawing.Point(17, 63);
            this.rbCode.Name = "rbCode";
            this.rbCode.Size = new System.Drawing.Size(80, 19);
            this.rbCode.TabIndex = 0;
            this.rbCode.TabStop = true;
            this.rbCode.Text = "Item Code";
            this.rbCode.UseVisualStyleBackColor = false;
            this.rbCode.CheckedChanged += new System.EventHandler(this.TypeChanged);
            // 
            // rbCusFld
            // 
            this.rbCusFld.aqStrID = "@Item Custom Field";
            this.rbCusFld.AutoSize = true;
            this.rbCusFld.BackColor = System.Drawing.Color.Transparent;
            this.rbCusFld.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbCusFld.Location = new System.Drawing.Point(17, 110);
            this.rbCusFld.Name = "rbCusFld";
            this.rbCusFld.Size = new System.Drawing.Size(123, 19);
            this.rbCusFld.TabIndex = 0;
            this.rbCusFld.TabStop = true;
            this.rbCusFld.Text = "Item Custom Field";
            this.rbCusFld.UseVisualStyleBackColor = false;
            this.rbCusFld.CheckedChanged += new System.EventHandler(this.TypeChanged);
            // 
            // fldText
            // 
            this.fldText.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldText.aqStrID = "t_text";
            this.fldText.BackColor = System.Drawing.Color.Transparent;
            this.fldText.Error = "";
            this.fldText.LableAlignID = null;
            this.fldText.Location = new System.Drawing.Point(143, 11);
            this.fldText.Margin = new System.Windows.Forms.Padding(1);
            this.fldText.MaxLength = 32767;
            this.fldText.Name = "fldText";
            this.fldText.Size = new System.Drawing.Size(188, 31);
            this.fldText.TabIndex = 1;
            // 
            // lstFontName
            // 
            this.lstFontName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstFontName.FormattingEnabled = true;
            this.lstFontName.IntegralHeight = false;
            this.lstFontName.ItemHeight = 15;
            this.lstFontName.Location = new System.Drawing.Point(17, 173);
            this.lstFontName.Name = "lstFontName";
            this.lstFontName.Size = new System.Drawing.Size(314, 115);
            this.lstFontName.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(19, 324);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 15);
            this.label5.TabIndex = 17;
            this.label5.Text = "Font Size :";
            // 
            // chkItalic
            // 
            this.chkItalic.aqStrID = "t_italic";
            this.chkItalic.AutoSize = true;
            this.chkItalic.BackColor = System.Drawing.Color.Transparent;
            this.chkItalic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkItalic.Location = new System.Drawing.Point(77, 294);
            this.chkItalic.Name = "chkItalic";
            this.chkItalic.Size = new System.Drawing.Size(48, 19);
            this.chkItalic.TabIndex = 22;
            this.chkItalic.Text = "Italic";
            this.chkItalic.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(14, 155);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 15);
            this.label2.TabIndex = 15;
            this.label2.Text = "Font :";
            // 
            // lblFontSize
            // 
            this.lblFontSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFontSize.Location = new System.Drawing.Point(89, 326);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(43, 16);
            this.lblFontSize.TabIndex = 18;
            this.lblFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkBold
            // 
            this.chkBold.aqStrID = "t_bold";
            this.chkBold.AutoSize = true;
            this.chkBold.BackColor = System.Drawing.Color.Transparent;
            this.chkBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkBold.Location = new System.Drawing.Point(17, 294);
            this.chkBold.Name = "chkBold";
            this.chkBold.Size = new System.Drawing.Size(48, 19);
            this.chkBold.TabIndex = 21;
            this.chkBold.Text = "Bold";
            this.chkBold.UseVisualStyleBackColor = false;
            // 
            // cmdFontSizeMinus
            // 
            this.cmdFontSizeMinus.aqStrID = "@-";
            this.cmdFontSizeMinus.BackColor = System.Drawing.Color.Transparent;
            this.cmdFontSizeMinus.FlatAppearance.BorderSize = 0;
            this.cmdFontSizeMinus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFontSizeMinus.Location = new System.Drawing.Point(143, 323);
            this.cmdFontSizeMinus.Name = "cmdFontSizeMinus";
            this.cmdFontSizeMinus.Size = new System.Drawing.Size(24, 23);
            this.cmdFontSizeMinus.TabIndex = 19;
            this.cmdFontSizeMinus.Text = "-";
            this.cmdFontSizeMinus.UseVisualStyleBackColor = false;
            this.cmdFontSizeMinus.Click += new System.EventHandler(this.cmdFontSizeMinus_Click);
            // 
            // cmdFontSizePlus
            // 
            this.cmdFontSizePlus.aqStrID = "@+";
            this.cmdFontSizePlus.BackColor = System.Drawing.Color.Transparent;
            this.cmdFontSizePlus.FlatAppearance.BorderSize = 0;
            this.cmdFontSizePlus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFontSizePlus.Location = new System.Drawing.Point(169, 323);
            this.cmdFontSizePlus.Name = "cmdFontSizePlus";
            this.cmdFontSizePlus.Size = new System.Drawing.Size(24, 23);
            this.cmdFontSizePlus.TabIndex = 20;
            this.cmdFontSizePlus.Text = "+";
            this.cmdFontSizePlus.UseVisualStyleBackColor = false;
            this.cmdFontSizePlus.Click += new System.EventHandler(this.cmdFontSizePlus_Click);
            // 
            // fldCusFld
            // 
            this.fldCusFld.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldCusFld.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldCusFld.aqStrID = "t_acc";
            this.fldCusFld.BackColor = System.Drawing.Color.Transparent;
            this.fldCusFld.DataSource = "cusflddef";
            this.fldCusFld.Error = "";
            this.fldCusFld.IsFieldRequired = true;
            this.fldCusFld.LableAlignID = "1";
            this.fldCusFld.Location = new System.Drawing.Point(144, 106);
            this.fldCusFld.Margin = new System.Windows.Forms.Padding(1);
            this.fldCusFld.Name = "fldCusFld";
            this.fldCusFld.Size = new System.Drawing.Size(188, 31);
            this.fldCusFld.TabIndex = 23;
            // 
            // rbPrice
            // 
            this.rbPrice.aqStrID = "@Sale Price";
            this.rbPrice.AutoSize = true;
            this.rbPrice.BackColor = System.Drawing.Color.Transparent;
            this.rbPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbPrice.Location = new System.Drawing.Point(17, 86);
            this.rbPrice.Name = "rbPrice";
            this.rbPrice.Size = new System.Drawing.Size(80, 19);
            this.rbPrice.TabIndex = 0;
            this.rbPrice.TabStop = true;
            this.rbPrice.Text = "Sale Price";
            this.rbPrice.UseVisualStyleBackColor = false;
            this.rbPrice.CheckedChanged += new System.EventHandler(this.TypeChanged);
            // 
            // frmBarcodeText
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(444, 405);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmBarcodeText";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbText;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbCusFld;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbCode;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbName;
        private Gartevex.LorroVik.Engine.Fields.AqString fldText;
        private Gartevex.LorroVik.Engine.Controls.acListBox lstFontName;
        private System.Windows.Forms.Label label5;
        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkItalic;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFontSize;
        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkBold;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdFontSizeMinus;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdFontSizePlus;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldCusFld;
        private Gartevex.LorroVik.Engine.Controls.acRadioButton rbPrice;

    }
}
