namespace Gartevex.LorroVik.Forms.Browser {
    partial class frmSaveBrower {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldCategory = new Gartevex.LorroVik.Engine.Fields.AqEditCombo();
            this.fldIsPublic = new Gartevex.LorroVik.Engine.Fields.AqBoolean();
            this.fldOverright = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.pVertical1 = new Gartevex.LorroVik.Engine.Panels.pVertStack();
            this.fAskAccount = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.pVertical1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(465, 434);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.pVertical1);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(370, 426);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(378, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 426);
            // 
            // fldName
            // 
            this.fldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(1, 71);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(359, 31);
            this.fldName.TabIndex = 2;
            // 
            // fldCategory
            // 
            this.fldCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCategory.aqStrID = "ct_category";
            this.fldCategory.BackColor = System.Drawing.Color.Transparent;
            this.fldCategory.DataSource = null;
            this.fldCategory.Error = "";
            this.fldCategory.IsFieldRequired = true;
            this.fldCategory.LableAlignID = "1";
            this.fldCategory.Location = new System.Drawing.Point(1, 104);
            this.fldCategory.Margin = new System.Windows.Forms.Padding(1);
            this.fldCategory.MaxLength = 32767;
            this.fldCategory.Name = "fldCategory";
            this.fldCategory.Size = new System.Drawing.Size(359, 33);
            this.fldCategory.TabIndex = 104;
            // 
            // fldIsPublic
            // 
            this.fldIsPublic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldIsPublic.aqStrID = "ct_public";
            this.fldIsPublic.BackColor = System.Drawing.Color.Transparent;
            this.fldIsPublic.Error = "";
            this.fldIsPublic.LableAlignID = null;
            this.fldIsPublic.Location = new System.Drawing.Point(1, 146);
            this.fldIsPublic.Margin = new System.Windows.Forms.Padding(1, 8, 1, 1);
            this.fldIsPublic.Name = "fldIsPublic";
            this.fldIsPublic.Size = new System.Drawing.Size(359, 29);
            this.fldIsPublic.TabIndex = 105;
            // 
            // fldOverright
            // 
            this.fldOverright.aqButtons = "t_ow_rpt|t_new_rpt";
            this.fldOverright.aqIsVertical = true;
            this.fldOverright.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldOverright.aqStrID = "@";
            this.fldOverright.BackColor = System.Drawing.Color.Transparent;
            this.fldOverright.Error = "";
            this.fldOverright.LableAlignID = null;
            this.fldOverright.Location = new System.Drawing.Point(1, 1);
            this.fldOverright.Margin = new System.Windows.Forms.Padding(1, 1, 1, 12);
            this.fldOverright.Name = "fldOverright";
            this.fldOverright.Size = new System.Drawing.Size(359, 57);
            this.fldOverright.TabIndex = 1;
            // 
            // pVertical1
            // 
            this.pVertical1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pVertical1.AutoScroll = true;
            this.pVertical1.BackColor = System.Drawing.Color.Transparent;
            this.pVertical1.Controls.Add(this.fldOverright);
            this.pVertical1.Controls.Add(this.fldName);
            this.pVertical1.Controls.Add(this.fldCategory);
            this.pVertical1.Controls.Add(this.fldIsPublic);
            this.pVertical1.Controls.Add(this.fAskAccount);
            this.pVertical1.Location = new System.Drawing.Point(5, 7);
            this.pVertical1.Name = "pVertical1";
            this.pVertical1.Size = new System.Drawing.Size(361, 415);
            this.pVertical1.TabIndex = 108;
            // 
            // fAskAccount
            // 
            this.fAskAccount.aqButtons = "UseAccount|AskAccount";
            this.fAskAccount.aqIsVertical = true;
            this.fAskAccount.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fAskAccount.aqStrID = null;
            this.fAskAccount.BackColor = System.Drawing.Color.Transparent;
            this.fAskAccount.Error = "";
            this.fAskAccount.LableAlignID = null;
            this.fAskAccount.Location = new System.Drawing.Point(1, 177);
            this.fAskAccount.Margin = new System.Windows.Forms.Padding(1);
            this.fAskAccount.Name = "fAskAccount";
            this.fAskAccount.Size = new System.Drawing.Size(359, 53);
            this.fAskAccount.TabIndex = 106;
            // 
            // aqButtons
            // 
            aqButtons = "b_ok|b_cancel";
            // 
            // frmSaveBrower
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(465, 473);
            ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmSaveBrower";
            this.Load += new System.EventHandler(this.frmSaveBrower_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.pVertical1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private Gartevex.LorroVik.Engine.Fields.AqEditCombo fldCategory;
        private Gartevex.LorroVik.Engine.Fields.AqBoolean fldIsPublic;
        private Gartevex.LorroVik.Engine.Fields.AqRadioList fldOverright;
        private Gartevex.LorroVik.Engine.Panels.pVertStack pVertical1;
        private Gartevex.LorroVik.Engine.Fields.AqRadioList fAskAccount;
    }
}
