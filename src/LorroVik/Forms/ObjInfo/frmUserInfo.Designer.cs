namespace Gartevex.LorroVik.Forms.ObjInfo
{
    partial class frmUserInfo
    {
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldRole;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private Gartevex.LorroVik.Engine.Fields.AqString fldDescr;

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
            this.fldRole = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.fldDescr = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Size = new System.Drawing.Size( 480, 130 );
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add( this.fldRole );
            this.panCtrls.Controls.Add( this.fldName );
            this.panCtrls.Controls.Add( this.fldDescr );
            this.panCtrls.Size = new System.Drawing.Size( 392, 124 );
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point( 398, 3 );
            this.panButtons.Size = new System.Drawing.Size( 79, 124 );
            // 
            // fldRole
            // 
            this.fldRole.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldRole.aqStrID = "ct_role";
            this.fldRole.BackColor = System.Drawing.Color.Transparent;
            this.fldRole.DataSource = "role";
            this.fldRole.Error = "";
            this.fldRole.IsFieldRequired = true;
            this.fldRole.LableAlignID = null;
            this.fldRole.Location = new System.Drawing.Point( 9, 65 );
            this.fldRole.Margin = new System.Windows.Forms.Padding( 1 );
            this.fldRole.Name = "fldRole";
            this.fldRole.Size = new System.Drawing.Size( 375, 26 );
            this.fldRole.TabIndex = 105;
            // 
            // fldDescr
            // 
            this.fldDescr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.LableAlignID = null;
            this.fldDescr.Location = new System.Drawing.Point( 9, 37 );
            this.fldDescr.Margin = new System.Windows.Forms.Padding( 1 );
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size( 375, 26 );
            this.fldDescr.TabIndex = 104;
            // 
            // fldName
            // 
            this.fldName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = null;
            this.fldName.Location = new System.Drawing.Point( 9, 9 );
            this.fldName.Margin = new System.Windows.Forms.Padding( 1 );
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size( 375, 26 );
            this.fldName.TabIndex = 103;
            // 
            // frmUserInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size( 480, 155 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmUserInfo";
            this.Text = "<ObjEditForm NOT FOUND>";
            this.panExHelp.ResumeLayout( false );
            this.panCtrls.ResumeLayout( false );
            this.ResumeLayout( false );

        }
        #endregion
    }
}
