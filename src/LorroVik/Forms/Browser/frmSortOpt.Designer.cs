namespace Gartevex.LorroVik.Forms.Browser {
    partial class frmSortOpt {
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
            this.col1 = new Gartevex.LorroVik.Forms.Browser.ucSortColumn();
            this.col2 = new Gartevex.LorroVik.Forms.Browser.ucSortColumn();
            this.col3 = new Gartevex.LorroVik.Forms.Browser.ucSortColumn();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(495, 378);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.col3);
            this.panCtrls.Controls.Add(this.col2);
            this.panCtrls.Controls.Add(this.col1);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(400, 370);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(408, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 307);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(408, 315);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // col1
            // 
            this.col1.BackColor = System.Drawing.Color.Transparent;
            this.col1.Location = new System.Drawing.Point(7, 5);
            this.col1.Name = "col1";
            this.col1.Size = new System.Drawing.Size(375, 117);
            this.col1.TabIndex = 0;
            this.col1.valuechanged += new System.EventHandler(this.valuechanged);
            // 
            // col2
            // 
            this.col2.BackColor = System.Drawing.Color.Transparent;
            this.col2.Location = new System.Drawing.Point(7, 128);
            this.col2.Name = "col2";
            this.col2.Size = new System.Drawing.Size(375, 119);
            this.col2.TabIndex = 1;
            this.col2.valuechanged += new System.EventHandler(this.valuechanged);
            // 
            // col3
            // 
            this.col3.BackColor = System.Drawing.Color.Transparent;
            this.col3.Location = new System.Drawing.Point(7, 253);
            this.col3.Name = "col3";
            this.col3.Size = new System.Drawing.Size(375, 117);
            this.col3.TabIndex = 2;
            this.col3.valuechanged += new System.EventHandler(this.valuechanged);
            // 
            // aqButtons
            // 
            aqButtons = "b_ok|b_cancel";
            // 
            // frmSortOpt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(495, 417);
            ControlBox = false;
            this.Name = "frmSortOpt";
            this.Load += new System.EventHandler(this.frmSortOpt_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ucSortColumn col1;
        private ucSortColumn col3;
        private ucSortColumn col2;
    }
}
