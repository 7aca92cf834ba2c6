namespace Gartevex.LorroVik.Forms.Browser {
    partial class frmBrShowCols {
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
            this.fldHiddenCols = new Gartevex.LorroVik.Engine.Fields.AqCheckedList();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(372, 247);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldHiddenCols);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(277, 239);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(285, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 176);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(285, 184);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldHiddenCols
            // 
            this.fldHiddenCols.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldHiddenCols.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldHiddenCols.aqStrID = "@Check Columns to Show";
            this.fldHiddenCols.BackColor = System.Drawing.Color.Transparent;
            this.fldHiddenCols.DataSource = null;
            this.fldHiddenCols.Error = "";
            this.fldHiddenCols.FillingItems = false;
            this.fldHiddenCols.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldHiddenCols.LableAlignID = null;
            this.fldHiddenCols.Location = new System.Drawing.Point(10, 6);
            this.fldHiddenCols.Margin = new System.Windows.Forms.Padding(0);
            this.fldHiddenCols.Name = "fldHiddenCols";
            this.fldHiddenCols.Size = new System.Drawing.Size(260, 228);
            this.fldHiddenCols.TabIndex = 0;
            // 
            // frmBrShowCols
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 286);
            this.ControlBox = false;
            this.Name = "frmBrShowCols";
            this.Load += new System.EventHandler(this.frmBrCols_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Engine.Fields.AqCheckedList fldHiddenCols;
    }
}
