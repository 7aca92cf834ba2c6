namespace Gartevex.LorroVik.Forms.Accept {
    partial class frmAcceptSAmt {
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
            this.fldAmt = new Gartevex.LorroVik.Engine.Fields.AqSAmt();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(412, 122);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldAmt);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(317, 114);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(325, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 114);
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
            this.fldAmt.Size = new System.Drawing.Size(303, 51);
            this.fldAmt.TabIndex = 0;
            // 
            // frmAcceptSAmt
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(412, 161);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmAcceptSAmt";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqSAmt fldAmt;
    }
}
