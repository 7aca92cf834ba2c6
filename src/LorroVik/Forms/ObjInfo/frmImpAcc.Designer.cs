namespace Gartevex.LorroVik.Forms.ObjInfo
{
    partial class frmImpAcc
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImpAcc));
            this.panel2 = new System.Windows.Forms.Panel();
            this.ckhBlankZero = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.acButton1 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.listRaw = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.cmbOpBal = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmdReadCB = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmbParent = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.pfInfo = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.cmbName = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(993, 462);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panel2);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(868, 454);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(876, 4);
            this.panButtons.Size = new System.Drawing.Size(113, 391);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(876, 399);
            this.panAnch.Size = new System.Drawing.Size(113, 59);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.ckhBlankZero);
            this.panel2.Controls.Add(this.acButton1);
            this.panel2.Controls.Add(this.listRaw);
            this.panel2.Controls.Add(this.cmbOpBal);
            this.panel2.Controls.Add(this.cmdReadCB);
            this.panel2.Controls.Add(this.cmbParent);
            this.panel2.Controls.Add(this.pfInfo);
            this.panel2.Controls.Add(this.cmbName);
            this.panel2.Location = new System.Drawing.Point(6, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(843, 443);
            this.panel2.TabIndex = 3;
            // 
            // ckhBlankZero
            // 
            this.ckhBlankZero.aqStrID = "b_blankiszero";
            this.ckhBlankZero.AutoSize = true;
            this.ckhBlankZero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ckhBlankZero.Location = new System.Drawing.Point(13, 379);
            this.ckhBlankZero.Name = "ckhBlankZero";
            this.ckhBlankZero.Size = new System.Drawing.Size(198, 19);
            this.ckhBlankZero.TabIndex = 4;
            this.ckhBlankZero.Text = "Treat Blank Cell as Amount Zero";
            this.ckhBlankZero.UseVisualStyleBackColor = true;
            this.ckhBlankZero.CheckedChanged += new System.EventHandler(this.ckhBlankZero_CheckedChanged);
            // 
            // acButton1
            // 
            this.acButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.acButton1.aqStrID = "b_read_cb";
            this.acButton1.AutoSize = true;
            this.acButton1.BackColor = System.Drawing.Color.Transparent;
            this.acButton1.FlatAppearance.BorderSize = 0;
            this.acButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acButton1.Location = new System.Drawing.Point(678, 358);
            this.acButton1.Name = "acButton1";
            this.acButton1.Size = new System.Drawing.Size(147, 25);
            this.acButton1.TabIndex = 3;
            this.acButton1.Text = "Read From Clipboard";
            this.acButton1.UseVisualStyleBackColor = true;
            this.acButton1.Click += new System.EventHandler(this.cmdReadCB_Click);
            // 
            // listRaw
            // 
            this.listRaw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listRaw.aqCusPaintWidht = 0;
            this.listRaw.aqErrorColumn = true;
            this.listRaw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listRaw.Location = new System.Drawing.Point(6, 105);
            this.listRaw.Name = "listRaw";
            this.listRaw.Size = new System.Drawing.Size(819, 249);
            this.listRaw.TabIndex = 2;
            this.listRaw.Load += new System.EventHandler(this.listRaw_Load);
            this.listRaw.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.listRaw_aqDoubleClick);
            // 
            // cmbOpBal
            // 
            this.cmbOpBal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbOpBal.aqStrID = "f_opbal_col";
            this.cmbOpBal.BackColor = System.Drawing.Color.Transparent;
            this.cmbOpBal.DataSource = null;
            this.cmbOpBal.Error = "";
            this.cmbOpBal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOpBal.LableAlignID = null;
            this.cmbOpBal.Location = new System.Drawing.Point(466, 405);
            this.cmbOpBal.Margin = new System.Windows.Forms.Padding(0);
            this.cmbOpBal.Name = "cmbOpBal";
            this.cmbOpBal.Size = new System.Drawing.Size(233, 33);
            this.cmbOpBal.TabIndex = 2;
            this.cmbOpBal.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.UpdateScreen);
            // 
            // cmdReadCB
            // 
            this.cmdReadCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdReadCB.aqStrID = "b_read_cb";
            this.cmdReadCB.AutoSize = true;
            this.cmdReadCB.BackColor = System.Drawing.Color.Transparent;
            this.cmdReadCB.FlatAppearance.BorderSize = 0;
            this.cmdReadCB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdReadCB.Location = new System.Drawing.Point(5, 653);
            this.cmdReadCB.Name = "cmdReadCB";
            this.cmdReadCB.Size = new System.Drawing.Size(147, 25);
            this.cmdReadCB.TabIndex = 0;
            this.cmdReadCB.Text = "Read From Clipboard";
            this.cmdReadCB.UseVisualStyleBackColor = true;
            this.cmdReadCB.Click += new System.EventHandler(this.cmdReadCB_Click);
            // 
            // cmbParent
            // 
            this.cmbParent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbParent.aqStrID = "f_parent_col";
            this.cmbParent.BackColor = System.Drawing.Color.Transparent;
            this.cmbParent.DataSource = null;
            this.cmbParent.Error = "";
            this.cmbParent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbParent.LableAlignID = null;
            this.cmbParent.Location = new System.Drawing.Point(222, 405);
            this.cmbParent.Margin = new System.Windows.Forms.Padding(0);
            this.cmbParent.Name = "cmbParent";
            this.cmbParent.Size = new System.Drawing.Size(212, 33);
            this.cmbParent.TabIndex = 2;
            this.cmbParent.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.UpdateScreen);
            // 
            // pfInfo
            // 
            this.pfInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pfInfo.aqStrID = "smt_imstat";
            this.pfInfo.BackColor = System.Drawing.Color.Transparent;
            this.pfInfo.Location = new System.Drawing.Point(3, 3);
            this.pfInfo.Name = "pfInfo";
            this.pfInfo.Size = new System.Drawing.Size(833, 96);
            this.pfInfo.SMLText = ((string)(resources.GetObject("pfInfo.SMLText")));
            this.pfInfo.TabIndex = 1;
            // 
            // cmbName
            // 
            this.cmbName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbName.aqStrID = "f_name_col";
            this.cmbName.BackColor = System.Drawing.Color.Transparent;
            this.cmbName.DataSource = null;
            this.cmbName.Error = "";
            this.cmbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbName.LableAlignID = null;
            this.cmbName.Location = new System.Drawing.Point(8, 405);
            this.cmbName.Margin = new System.Windows.Forms.Padding(0);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new System.Drawing.Size(193, 33);
            this.cmbName.TabIndex = 2;
            this.cmbName.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.UpdateScreen);
            // 
            // frmImpAcc
            // 
            this.aqButtons = "t_crea_acc|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(993, 501);
            this.ControlBox = false;
            this.Name = "frmImpAcc";
            this.Load += new System.EventHandler(this.frmImpAcc_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Engine.PanelFields.pfSML pfInfo;
        private Engine.Controls.acEditGrid.acEditGrid listRaw;
        private Engine.Controls.acButton cmdReadCB;
        private Engine.Fields.AqQComboBox cmbOpBal;
        private Engine.Fields.AqQComboBox cmbParent;
        private Engine.Fields.AqQComboBox cmbName;
        private Engine.Controls.acButton acButton1;
        private System.Windows.Forms.Panel panel2;
        private Engine.Controls.acCheckBox ckhBlankZero;
    }
}
