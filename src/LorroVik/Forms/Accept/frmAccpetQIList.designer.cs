namespace Gartevex.LorroVik.Forms.Accept {
    partial class frmAccpetQIList {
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
            this.list = new Gartevex.LorroVik.Engine.Fields.AqQListBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(433, 287);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.list);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(338, 279);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(346, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 279);
            // 
            // list
            // 
            this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.list.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.list.aqStrID = null;
            this.list.BackColor = System.Drawing.Color.Transparent;
            this.list.DataSource = null;
            this.list.Error = "";
            this.list.LableAlignID = null;
            this.list.Location = new System.Drawing.Point(6, 12);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(329, 262);
            this.list.TabIndex = 0;
            this.list.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.list_aqDoubleClick);
            // 
            // frmAccpetQIList
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(433, 326);
            this.ControlBox = false;
            this.Name = "frmAccpetQIList";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Fields.AqQListBox list;
    }
}
