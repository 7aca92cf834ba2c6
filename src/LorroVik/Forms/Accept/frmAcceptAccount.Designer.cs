namespace Gartevex.LorroVik.Forms.Accept
{
    partial class frmAcceptAccount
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
            this.fldAcc = new Gartevex.LorroVik.Engine.Fields.AqObjList();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(493, 474);
            // 
            // fldAcc
            // 
            this.fldAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAcc.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldAcc.aqStrID = "t_accs";
            this.fldAcc.BackColor = System.Drawing.Color.Transparent;
            this.fldAcc.DataSource = "account";
            this.fldAcc.Error = "";
            this.fldAcc.IsFieldRequired = true;
            this.fldAcc.LableAlignID = null;
            this.fldAcc.Location = new System.Drawing.Point(4, 3);
            this.fldAcc.Margin = new System.Windows.Forms.Padding(0);
            this.fldAcc.Name = "fldAcc";
            this.fldAcc.Size = new System.Drawing.Size(391, 463);
            this.fldAcc.TabIndex = 0;
            this.fldAcc.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.fldAcc_aqDoubleClick);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldAcc);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(398, 466);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(406, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 466);
            // 
            // frmAcceptAccount
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(493, 513);
            this.ControlBox = false;
            this.Name = "frmAcceptAccount";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqObjList fldAcc;

    }
}
