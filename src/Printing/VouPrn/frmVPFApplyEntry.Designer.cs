namespace Gartevex.Printing.VouPrn
{
    partial class frmVPFApplyEntry
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid VouList;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid spTypeList;
        private Gartevex.LorroVik.Engine.Controls.acLabel acLabel1;
        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkHasSPType;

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
            this.spTypeList = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.chkHasSPType = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(574, 470);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.chkHasSPType);
            this.panCtrls.Controls.Add(this.acLabel1);
            this.panCtrls.Controls.Add(this.spTypeList);
            this.panCtrls.Controls.Add(this.VouList);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(479, 462);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(487, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 399);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(487, 407);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // VouList
            // 
            this.VouList.aqCusPaintWidht = 0;
            this.VouList.aqHideToolbar = true;
            this.VouList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VouList.Enabled = false;
            this.VouList.Location = new System.Drawing.Point(8, 38);
            this.VouList.Name = "VouList";
            this.VouList.Size = new System.Drawing.Size(463, 200);
            this.VouList.TabIndex = 7;
            this.VouList.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.VouList_aqValueChanged);
            // 
            // spTypeList
            // 
            this.spTypeList.aqCusPaintWidht = 0;
            this.spTypeList.aqHideToolbar = true;
            this.spTypeList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spTypeList.Enabled = false;
            this.spTypeList.Location = new System.Drawing.Point(8, 279);
            this.spTypeList.Name = "spTypeList";
            this.spTypeList.Size = new System.Drawing.Size(463, 161);
            this.spTypeList.TabIndex = 7;
            // 
            // acLabel1
            // 
            this.acLabel1.aqStrID = "f_vou_type";
            this.acLabel1.AutoSize = true;
            this.acLabel1.BackColor = System.Drawing.Color.Transparent;
            this.acLabel1.Location = new System.Drawing.Point(11, 17);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(81, 15);
            this.acLabel1.TabIndex = 8;
            this.acLabel1.Text = "Voucher Type";
            // 
            // chkHasSPType
            // 
            this.chkHasSPType.aqStrID = "@Applies Only to Specific Sale / Purchase Type";
            this.chkHasSPType.AutoSize = true;
            this.chkHasSPType.BackColor = System.Drawing.Color.Transparent;
            this.chkHasSPType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkHasSPType.Location = new System.Drawing.Point(8, 254);
            this.chkHasSPType.Name = "chkHasSPType";
            this.chkHasSPType.Size = new System.Drawing.Size(267, 19);
            this.chkHasSPType.TabIndex = 9;
            this.chkHasSPType.Text = "Applies Only to Specific Sale / Purchase Type";
            this.chkHasSPType.UseVisualStyleBackColor = false;
            this.chkHasSPType.CheckedChanged += new System.EventHandler(this.chkHasSPType_CheckedChanged);
            // 
            // frmVPFApplyEntry
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(574, 509);
            this.ControlBox = false;
            this.Name = "frmVPFApplyEntry";
            this.Load += new System.EventHandler(this.frmVPFApplyEntry_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
