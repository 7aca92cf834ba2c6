namespace Gartevex.LorroVik.Forms.Browser {
    partial class frmSelBrowser {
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
            this.fldBrList = new Gartevex.LorroVik.Engine.Fields.AqTree();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(420, 370);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldBrList);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(325, 362);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(333, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 362);
            // 
            // fldBrList
            // 
            this.fldBrList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldBrList.aqIdType = Gartevex.Engine.UniqueIDType.stringId;
            this.fldBrList.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldBrList.aqStrID = "mnu_rpt";
            this.fldBrList.BackColor = System.Drawing.Color.Transparent;
            this.fldBrList.Error = "";
            this.fldBrList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldBrList.LableAlignID = null;
            this.fldBrList.Location = new System.Drawing.Point(6, 5);
            this.fldBrList.Margin = new System.Windows.Forms.Padding(1);
            this.fldBrList.Name = "fldBrList";
            this.fldBrList.Size = new System.Drawing.Size(312, 349);
            this.fldBrList.TabIndex = 0;
            this.fldBrList.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.fldBrList_aqDoubleClick);
            // 
            // aqButtons
            // 
            aqButtons = "b_ok|b_cancel";
            // 
            // frmSelBrowser
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(420, 409);
            ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmSelBrowser";
            this.Load += new System.EventHandler(this.frmSelBrowser_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqTree fldBrList;
    }
}
