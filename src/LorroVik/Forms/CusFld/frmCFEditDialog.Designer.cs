using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.CusFld 
{
    partial class frmCFEditDialog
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
            this.fldCusFld = new Gartevex.LorroVik.Engine.PanelFields.pfCusFields();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(828, 410);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldCusFld);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(733, 402);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(741, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 402);
            // 
            // fldCusFld
            // 
            this.fldCusFld.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCusFld.aqIsInSeprateDialog = true;
            this.fldCusFld.Location = new System.Drawing.Point(8, 8);
            this.fldCusFld.Name = "fldCusFld";
            this.fldCusFld.Size = new System.Drawing.Size(722, 361);
            this.fldCusFld.TabIndex = 10;
            // 
            // frmCFEditDialog
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(828, 449);
            this.ControlBox = false;
            this.Name = "frmCFEditDialog";
            this.Load += new System.EventHandler(this.frmCFEditDialog_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.PanelFields.pfCusFields fldCusFld;
    }
}
