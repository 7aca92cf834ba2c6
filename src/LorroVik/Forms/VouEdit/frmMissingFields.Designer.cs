namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmMissingFields
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Engine.Panels.pVertStack panEntries;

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
            this.panEntries = new Gartevex.LorroVik.Engine.Panels.pVertStack();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(755, 429);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panEntries);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(660, 421);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(668, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 421);
            // 
            // panEntries
            // 
            this.panEntries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panEntries.AutoScroll = true;
            this.panEntries.BackColor = System.Drawing.Color.Silver;
            this.panEntries.Location = new System.Drawing.Point(0, 42);
            this.panEntries.Name = "panEntries";
            this.panEntries.Size = new System.Drawing.Size(660, 312);
            this.panEntries.TabIndex = 12;
            // 
            // frmMissingFields
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(755, 468);
            this.ControlBox = false;
            this.Name = "frmMissingFields";
            this.Load += new System.EventHandler(this.frmMissingFields_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
