namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmNoBills
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.cmdNewRef = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdOnAccount = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(244, 106);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.cmdOnAccount);
            this.panCtrls.Controls.Add(this.cmdNewRef);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(236, 98);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(171, 3);
            this.panButtons.Size = new System.Drawing.Size(70, 100);
            // 
            // cmdNewRef
            // 
            this.cmdNewRef.aqStrID = "t_new_osb";
            this.cmdNewRef.BackColor = System.Drawing.Color.Transparent;
            this.cmdNewRef.FlatAppearance.BorderSize = 0;
            this.cmdNewRef.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNewRef.Location = new System.Drawing.Point(8, 15);
            this.cmdNewRef.Name = "cmdNewRef";
            this.cmdNewRef.Size = new System.Drawing.Size(221, 23);
            this.cmdNewRef.TabIndex = 0;
            this.cmdNewRef.Text = "Create New Outstanding Reference";
            this.cmdNewRef.UseVisualStyleBackColor = true;
            this.cmdNewRef.Click += new System.EventHandler(this.cmdNewRef_Click);
            // 
            // cmdOnAccount
            // 
            this.cmdOnAccount.aqStrID = "t_osb_onacc";
            this.cmdOnAccount.BackColor = System.Drawing.Color.Transparent;
            this.cmdOnAccount.FlatAppearance.BorderSize = 0;
            this.cmdOnAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdOnAccount.Location = new System.Drawing.Point(8, 44);
            this.cmdOnAccount.Name = "cmdOnAccount";
            this.cmdOnAccount.Size = new System.Drawing.Size(221, 23);
            this.cmdOnAccount.TabIndex = 1;
            this.cmdOnAccount.Text = "Post This Amount on Account";
            this.cmdOnAccount.UseVisualStyleBackColor = true;
            this.cmdOnAccount.Click += new System.EventHandler(this.cmdOnAccount_Click);
            // 
            // frmNoBills
            // 
            this.aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.none;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(244, 145);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmNoBills";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acButton cmdOnAccount;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdNewRef;
    }
}
