namespace Gartevex.LorroVik.Forms.Accept {
    partial class frmAcceptUAmt {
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
            this.fldAmt = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(334, 102);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldAmt);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(239, 94);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(247, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 94);
            // 
            // fldAmt
            // 
            this.fldAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.fldAmt.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldAmt.aqStrID = null;
            this.fldAmt.BackColor = System.Drawing.Color.Transparent;
            this.fldAmt.Error = "";
            this.fldAmt.LableAlignID = null;
            this.fldAmt.Location = new System.Drawing.Point(8, 18);
            this.fldAmt.Margin = new System.Windows.Forms.Padding(0);
            this.fldAmt.Name = "fldAmt";
            this.fldAmt.Size = new System.Drawing.Size(225, 51);
            this.fldAmt.TabIndex = 0;
            // 
            // frmAcceptUAmt
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(334, 141);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmAcceptUAmt";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldAmt;
    }
}
