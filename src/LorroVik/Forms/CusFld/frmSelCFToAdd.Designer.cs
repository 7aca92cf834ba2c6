namespace Gartevex.LorroVik.Forms.CusFld
{
    partial class frmSelCFToAdd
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
            this.lstFields = new System.Windows.Forms.CheckedListBox();
            this.txtSearch = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(505, 393);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.txtSearch);
            this.panCtrls.Controls.Add(this.lstFields);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(404, 385);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(412, 4);
            this.panButtons.Size = new System.Drawing.Size(89, 322);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(412, 330);
            this.panAnch.Size = new System.Drawing.Size(89, 59);
            // 
            // lstFields
            // 
            this.lstFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFields.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstFields.CheckOnClick = true;
            this.lstFields.FormattingEnabled = true;
            this.lstFields.IntegralHeight = false;
            this.lstFields.Location = new System.Drawing.Point(7, 37);
            this.lstFields.Name = "lstFields";
            this.lstFields.Size = new System.Drawing.Size(390, 342);
            this.lstFields.TabIndex = 103;
            // 
            // txtSearch
            // 
            this.txtSearch.aqStrID = "mnu_search";
            this.txtSearch.BackColor = System.Drawing.Color.Transparent;
            this.txtSearch.Error = "";
            this.txtSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.LableAlignID = null;
            this.txtSearch.Location = new System.Drawing.Point(8, 8);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(0);
            this.txtSearch.MaxLength = 32767;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(232, 31);
            this.txtSearch.TabIndex = 104;
            this.txtSearch.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.txtSearch_aqValueChanged);
            // 
            // frmSelCFToAdd
            // 
            this.aqButtons = "b_ok|b_cancel||t_createnew";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(505, 432);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "frmSelCFToAdd";
            this.Load += new System.EventHandler(this.frmSelCFToAdd_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox lstFields;
        private Engine.Fields.AqString txtSearch;
    }
}
