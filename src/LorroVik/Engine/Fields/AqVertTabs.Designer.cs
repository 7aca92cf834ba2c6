using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Fields
{
    partial class AqVertTabs
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panTabs;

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
            this.panTabs = new System.Windows.Forms.Panel();
            this.panControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panControl
            // 
            this.panControl.Controls.Add(this.panTabs);
            this.panControl.Size = new System.Drawing.Size(262, 236);
            // 
            // panTabs
            // 
            this.panTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panTabs.BackColor = System.Drawing.Color.Navy;
            this.panTabs.Location = new System.Drawing.Point(0, 0);
            this.panTabs.Name = "panTabs";
            this.panTabs.Size = new System.Drawing.Size(262, 236);
            this.panTabs.TabIndex = 1;
            // 
            // AqVertTabs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AqVertTabs";
            this.Size = new System.Drawing.Size(324, 237);
            this.Load += new System.EventHandler(this.AqVertTabs_Load);
            this.panControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
