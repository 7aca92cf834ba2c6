namespace Gartevex.LorroVik.Forms.ObjInfo
{
    partial class frmIGroupInfo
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
            this.fldParent = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldDescr = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Size = new System.Drawing.Size(487, 182);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldParent);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Size = new System.Drawing.Size(392, 174);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(400, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 174);
            // 
            // fldParent
            // 
            this.fldParent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldParent.aqStrID = "t_parent";
            this.fldParent.BackColor = System.Drawing.Color.Transparent;
            this.fldParent.DataSource = "igroup";
            this.fldParent.Error = "";
            this.fldParent.IsFieldRequired = true;
            this.fldParent.LableAlignID = "1";
            this.fldParent.Location = new System.Drawing.Point(8, 63);
            this.fldParent.Margin = new System.Windows.Forms.Padding(1);
            this.fldParent.Name = "fldParent";
            this.fldParent.Size = new System.Drawing.Size(377, 26);
            this.fldParent.TabIndex = 108;
            // 
            // fldName
            // 
            this.fldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(8, 7);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(377, 26);
            this.fldName.TabIndex = 106;
            // 
            // fldDescr
            // 
            this.fldDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(8, 35);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(1);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(377, 26);
            this.fldDescr.TabIndex = 107;
            // 
            // frmIGroupInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(487, 221);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmIGroupInfo";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Engine.Fields.AqObjSearch fldParent;
        private Engine.Fields.AqString fldName;
        private Engine.Fields.AqString fldDescr;
    }
}
