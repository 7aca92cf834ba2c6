using Gartevex.LorroVik.Engine.Forms;
namespace Gartevex.LorroVik.Forms.Other
{
    partial class frmCalc : af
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

        private void InitializeComponent()
        {
            this.txtExpr = new System.Windows.Forms.TextBox();
            this.lblAnswer = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(423, 109);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.txtExpr);
            this.panCtrls.Controls.Add(this.lblAnswer);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(328, 101);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(336, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 101);
            // 
            // txtExpr
            // 
            this.txtExpr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExpr.Location = new System.Drawing.Point(12, 15);
            this.txtExpr.Name = "txtExpr";
            this.txtExpr.Size = new System.Drawing.Size(304, 26);
            this.txtExpr.TabIndex = 1;
            this.txtExpr.TextChanged += new System.EventHandler(this.txtExpr_TextChanged);
            // 
            // lblAnswer
            // 
            this.lblAnswer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnswer.Location = new System.Drawing.Point(12, 52);
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.Size = new System.Drawing.Size(304, 26);
            this.lblAnswer.TabIndex = 2;
            this.lblAnswer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmCalc
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 148);
            this.ControlBox = false;
            this.Name = "frmCalc";
            this.Shown += new System.EventHandler(this.frmCalc_Shown);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtExpr;
        private System.Windows.Forms.Label lblAnswer;
    }
}
