namespace Gartevex.Printing.VouPrn
{
    partial class frmVPFTmpl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid VouList;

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
            this.VouList = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(504, 537);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.VouList);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(409, 529);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(417, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 466);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(417, 474);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // VouList
            // 
            this.VouList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VouList.aqCusPaintWidht = 0;
            this.VouList.aqHideToolbar = true;
            this.VouList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VouList.Enabled = false;
            this.VouList.Location = new System.Drawing.Point(8, 8);
            this.VouList.Name = "VouList";
            this.VouList.Size = new System.Drawing.Size(394, 514);
            this.VouList.TabIndex = 0;
            this.VouList.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.VouList_aqDoubleClick);
            // 
            // frmVPFTmpl
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 576);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmVPFTmpl";
            this.Load += new System.EventHandler(this.frmVPFTmpl_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
