namespace Gartevex.LorroVik.Forms.Accept {
    partial class frmAcceptString {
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
            this.fldStr = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(455, 109);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldStr);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(360, 101);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(368, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 101);
            // 
            // fldStr
            // 
            this.fldStr.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldStr.aqStrID = null;
            this.fldStr.BackColor = System.Drawing.Color.Transparent;
            this.fldStr.Error = "";
            this.fldStr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldStr.LableAlignID = null;
            this.fldStr.Location = new System.Drawing.Point(5, 5);
            this.fldStr.Margin = new System.Windows.Forms.Padding(0);
            this.fldStr.MaxLength = 32767;
            this.fldStr.Name = "fldStr";
            this.fldStr.Size = new System.Drawing.Size(350, 71);
            this.fldStr.TabIndex = 0;
            // 
            // frmAcceptString
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(455, 148);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmAcceptString";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqString fldStr;
    }
}
