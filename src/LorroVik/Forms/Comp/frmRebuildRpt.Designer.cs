using Gartevex.LorroVik.Engine.Forms;
namespace Gartevex.LorroVik.Forms.Comp
{
    partial class frmRebuildRpt : af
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdSendReport = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(488, 194);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.label3);
            this.panCtrls.Controls.Add(this.label2);
            this.panCtrls.Controls.Add(this.label1);
            this.panCtrls.Controls.Add(this.cmdSendReport);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(480, 186);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(414, 4);
            this.panButtons.Size = new System.Drawing.Size(70, 123);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(414, 131);
            this.panAnch.Size = new System.Drawing.Size(70, 59);
            // 
            // cmdSendReport
            // 
            this.cmdSendReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSendReport.aqStrID = "t_send_rtp";
            this.cmdSendReport.BackColor = System.Drawing.Color.Transparent;
            this.cmdSendReport.FlatAppearance.BorderSize = 0;
            this.cmdSendReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSendReport.Location = new System.Drawing.Point(354, 155);
            this.cmdSendReport.Name = "cmdSendReport";
            this.cmdSendReport.Size = new System.Drawing.Size(118, 23);
            this.cmdSendReport.TabIndex = 1;
            this.cmdSendReport.Text = "Send Report";
            this.cmdSendReport.UseVisualStyleBackColor = true;
            this.cmdSendReport.Click += new System.EventHandler(this.cmdSendReport_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(14, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Rebuilding Books Done";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(15, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(322, 38);
            this.label2.TabIndex = 2;
            this.label2.Text = "Please make sure that you are connected to the Internet and click the Send Report" +
                " button.";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(15, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(457, 26);
            this.label3.TabIndex = 2;
            this.label3.Text = "Sending the summary report to will help us improve the product.";
            // 
            // frmRebuildRpt
            // 
            this.aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.none;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 233);
            this.ControlBox = false;
            this.Name = "frmRebuildRpt";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acButton cmdSendReport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    }
}
