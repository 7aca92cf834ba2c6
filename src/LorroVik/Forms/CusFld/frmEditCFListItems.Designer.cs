using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;


namespace Gartevex.LorroVik.Forms.CusFld 
{
    partial class frmEditCFListItems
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
            this.fldItems = new Gartevex.LorroVik.Engine.Fields.AqTextBlock();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 25);
            this.panExHelp.Size = new System.Drawing.Size(562, 411);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldItems);
            this.panCtrls.Location = new System.Drawing.Point(3, 3);
            this.panCtrls.Size = new System.Drawing.Size(474, 405);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(480, 3);
            this.panButtons.Size = new System.Drawing.Size(79, 405);
            // 
            // fldItems
            // 
            this.fldItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldItems.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldItems.aqStrID = "f_cf_list_vals";
            this.fldItems.BackColor = System.Drawing.Color.Transparent;
            this.fldItems.Error = "";
            this.fldItems.LableAlignID = null;
            this.fldItems.Location = new System.Drawing.Point(4, 6);
            this.fldItems.Margin = new System.Windows.Forms.Padding(1);
            this.fldItems.Name = "fldItems";
            this.fldItems.Size = new System.Drawing.Size(465, 396);
            this.fldItems.TabIndex = 0;
            // 
            // frmEditCFListItems
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(562, 436);
            this.Name = "frmEditCFListItems";
            this.Text = "<af NOT FOUND>";
            this.Shown += new System.EventHandler(this.frmEditCFListItems_Shown);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqTextBlock fldItems;
    }
}
