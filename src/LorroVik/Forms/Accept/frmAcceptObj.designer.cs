namespace Gartevex.LorroVik.Forms.Accept {
    partial class frmAcceptObj {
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
            this.fldAcc = new Gartevex.LorroVik.Engine.Fields.AqObjList();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(434, 433);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblPrompt);
            this.panCtrls.Controls.Add(this.fldAcc);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(339, 425);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(347, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 425);
            // 
            // fldAcc
            // 
            this.fldAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAcc.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldAcc.aqStrID = "";
            this.fldAcc.BackColor = System.Drawing.Color.Transparent;
            this.fldAcc.DataSource = "account";
            this.fldAcc.Error = "";
            this.fldAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAcc.IsFieldRequired = true;
            this.fldAcc.LableAlignID = null;
            this.fldAcc.Location = new System.Drawing.Point(5, 30);
            this.fldAcc.Margin = new System.Windows.Forms.Padding(0);
            this.fldAcc.Name = "fldAcc";
            this.fldAcc.Size = new System.Drawing.Size(330, 356);
            this.fldAcc.TabIndex = 1;
            this.fldAcc.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.fldAcc_aqDoubleClick);
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.BackColor = System.Drawing.Color.Transparent;
            this.lblPrompt.Location = new System.Drawing.Point(10, 13);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(41, 15);
            this.lblPrompt.TabIndex = 2;
            this.lblPrompt.Text = "label1";
            // 
            // frmAcceptObj
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(434, 472);
            this.ControlBox = false;
            this.Name = "frmAcceptObj";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Engine.Fields.AqObjList fldAcc;
        private System.Windows.Forms.Label lblPrompt;
    }
}
