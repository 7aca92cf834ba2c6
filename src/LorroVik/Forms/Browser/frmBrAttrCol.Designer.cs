namespace Gartevex.LorroVik.Forms.Browser {
    partial class frmBrAttrCol {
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
            this.fldAttrList = new Gartevex.LorroVik.Engine.Fields.AqCheckedList();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(434, 274);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldAttrList);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(339, 266);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(347, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 203);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(347, 211);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldAttrList
            // 
            this.fldAttrList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAttrList.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldAttrList.aqStrID = "@Check the Detail Columns";
            this.fldAttrList.BackColor = System.Drawing.Color.Transparent;
            this.fldAttrList.DataSource = null;
            this.fldAttrList.Error = "";
            this.fldAttrList.FillingItems = false;
            this.fldAttrList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAttrList.LableAlignID = null;
            this.fldAttrList.Location = new System.Drawing.Point(10, 13);
            this.fldAttrList.Margin = new System.Windows.Forms.Padding(0);
            this.fldAttrList.Name = "fldAttrList";
            this.fldAttrList.Size = new System.Drawing.Size(319, 245);
            this.fldAttrList.TabIndex = 0;
            // 
            // frmBrAttrCol
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 313);
            this.ControlBox = false;
            this.Name = "frmBrAttrCol";
            this.Load += new System.EventHandler(this.frmBrAttrCol_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Engine.Fields.AqCheckedList fldAttrList;
    }
}
