namespace Gartevex.LorroVik.Forms.Accept {
    partial class frmAcceptSType {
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
            this.fldSType = new Gartevex.LorroVik.Engine.Fields.AqObjList();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(436, 400);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldSType);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(341, 392);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(349, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 392);
            // 
            // fldSType
            // 
            this.fldSType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSType.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldSType.aqStrID = "ct_sale_type";
            this.fldSType.BackColor = System.Drawing.Color.Transparent;
            this.fldSType.DataSource = "sptype";
            this.fldSType.Error = "";
            this.fldSType.IsFieldRequired = true;
            this.fldSType.LableAlignID = null;
            this.fldSType.Location = new System.Drawing.Point(4, 3);
            this.fldSType.Margin = new System.Windows.Forms.Padding(0);
            this.fldSType.Name = "fldSType";
            this.fldSType.Size = new System.Drawing.Size(334, 386);
            this.fldSType.TabIndex = 0;
            this.fldSType.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.fldAcc_aqDoubleClick);
            // 
            // frmAcceptSType
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(436, 439);
            this.ControlBox = false;
            this.Name = "frmAcceptSType";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqObjList fldSType;
    }
}
