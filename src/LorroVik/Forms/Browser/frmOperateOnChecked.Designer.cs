namespace Gartevex.LorroVik.Forms.Browser
{
    partial class frmOperateOnChecked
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
            this.pVertStack1 = new Gartevex.LorroVik.Engine.Panels.pVertStack();
            this.htmlSelect = new Gartevex.HTMLRender.HtmlPanel();
            this.panSelect = new System.Windows.Forms.Panel();
            this.cmdSelected = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.htmlCheck = new Gartevex.HTMLRender.HtmlPanel();
            this.panCheck = new System.Windows.Forms.Panel();
            this.cmdChecked = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdCancel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.pVertStack1.SuspendLayout();
            this.panSelect.SuspendLayout();
            this.panCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(648, 384);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.cmdCancel);
            this.panCtrls.Controls.Add(this.pVertStack1);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(640, 376);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(575, 3);
            this.panButtons.Size = new System.Drawing.Size(70, 378);
            // 
            // pVertStack1
            // 
            this.pVertStack1.AutoScroll = true;
            this.pVertStack1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pVertStack1.Controls.Add(this.htmlSelect);
            this.pVertStack1.Controls.Add(this.panSelect);
            this.pVertStack1.Controls.Add(this.htmlCheck);
            this.pVertStack1.Controls.Add(this.panCheck);
            this.pVertStack1.Location = new System.Drawing.Point(13, 12);
            this.pVertStack1.Name = "pVertStack1";
            this.pVertStack1.Size = new System.Drawing.Size(621, 329);
            this.pVertStack1.TabIndex = 1;
            // 
            // htmlSelect
            // 
            this.htmlSelect.aqStrID = null;
            this.htmlSelect.aqType = Gartevex.HTMLRender.StyleSheetType.helppanel;
            this.htmlSelect.AutoScroll = true;
            this.htmlSelect.AutoScrollMinSize = new System.Drawing.Size(597, 43);
            this.htmlSelect.BackColor = System.Drawing.Color.Transparent;
            this.htmlSelect.Location = new System.Drawing.Point(3, 3);
            this.htmlSelect.Name = "htmlSelect";
            this.htmlSelect.Size = new System.Drawing.Size(613, 23);
            this.htmlSelect.TabIndex = 4;
            this.htmlSelect.Text = "htmlSelect";
            // 
            // panSelect
            // 
            this.panSelect.Controls.Add(this.cmdSelected);
            this.panSelect.Location = new System.Drawing.Point(3, 32);
            this.panSelect.Name = "panSelect";
            this.panSelect.Size = new System.Drawing.Size(613, 38);
            this.panSelect.TabIndex = 2;
            // 
            // cmdSelected
            // 
            this.cmdSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSelected.aqStrID = null;
            this.cmdSelected.BackColor = System.Drawing.Color.Transparent;
            this.cmdSelected.FlatAppearance.BorderSize = 0;
            this.cmdSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSelected.Location = new System.Drawing.Point(322, 7);
            this.cmdSelected.Name = "cmdSelected";
            this.cmdSelected.Size = new System.Drawing.Size(286, 23);
            this.cmdSelected.TabIndex = 0;
            this.cmdSelected.Text = "<NULL>";
            this.cmdSelected.UseVisualStyleBackColor = true;
            this.cmdSelected.Click += new System.EventHandler(this.cmdSelected_Click);
            // 
            // htmlCheck
            // 
            this.htmlCheck.aqStrID = null;
            this.htmlCheck.aqType = Gartevex.HTMLRender.StyleSheetType.helppanel;
            this.htmlCheck.AutoScroll = true;
            this.htmlCheck.AutoScrollMinSize = new System.Drawing.Size(597, 43);
            this.htmlCheck.BackColor = System.Drawing.Color.Transparent;
            this.htmlCheck.Location = new System.Drawing.Point(3, 76);
            this.htmlCheck.Name = "htmlCheck";
            this.htmlCheck.Size = new System.Drawing.Size(613, 23);
            this.htmlCheck.TabIndex = 5;
            this.htmlCheck.Text = "htmlCheck";
            // 
            // panCheck
            // 
            this.panCheck.Controls.Add(this.cmdChecked);
            this.panCheck.Location = new System.Drawing.Point(3, 105);
            this.panCheck.Name = "panCheck";
            this.panCheck.Size = new System.Drawing.Size(613, 38);
            this.panCheck.TabIndex = 1;
            // 
            // cmdChecked
            // 
            this.cmdChecked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdChecked.aqStrID = null;
            this.cmdChecked.BackColor = System.Drawing.Color.Transparent;
            this.cmdChecked.FlatAppearance.BorderSize = 0;
            this.cmdChecked.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdChecked.Location = new System.Drawing.Point(322, 7);
            this.cmdChecked.Name = "cmdChecked";
            this.cmdChecked.Size = new System.Drawing.Size(286, 23);
            this.cmdChecked.TabIndex = 0;
            this.cmdChecked.Text = "<NULL>";
            this.cmdChecked.UseVisualStyleBackColor = true;
            this.cmdChecked.Click += new System.EventHandler(this.cmdChecked_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.aqStrID = "b_cancel";
            this.cmdCancel.BackColor = System.Drawing.Color.Transparent;
            this.cmdCancel.FlatAppearance.BorderSize = 0;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancel.Location = new System.Drawing.Point(488, 347);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(141, 23);
            this.cmdCancel.TabIndex = 0;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmOperateOnChecked
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.none;
            this.ClientSize = new System.Drawing.Size(648, 423);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmOperateOnChecked";
            this.Load += new System.EventHandler(this.frmOperateOnChecked_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.pVertStack1.ResumeLayout(false);
            this.panSelect.ResumeLayout(false);
            this.panCheck.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Panels.pVertStack pVertStack1;
        private System.Windows.Forms.Panel panSelect;
        private System.Windows.Forms.Panel panCheck;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdSelected;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdChecked;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdCancel;
        private Gartevex.HTMLRender.HtmlPanel htmlCheck;
        private Gartevex.HTMLRender.HtmlPanel htmlSelect;


    }
}
