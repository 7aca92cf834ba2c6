namespace Gartevex.LorroVik.Forms.ObjInfo
{
    partial class frmImpItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImpItem));
            this.acButton1 = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.listRaw = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.cmbOpBal = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmbParent = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.pfInfo = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.cmbName = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.cmbOpVal = new Gartevex.LorroVik.Engine.Fields.AqQComboBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(917, 545);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.acButton1);
            this.panCtrls.Controls.Add(this.listRaw);
            this.panCtrls.Controls.Add(this.cmbOpVal);
            this.panCtrls.Controls.Add(this.cmbOpBal);
            this.panCtrls.Controls.Add(this.cmbParent);
            this.panCtrls.Controls.Add(this.pfInfo);
            this.panCtrls.Controls.Add(this.cmbName);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(811, 537);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(819, 4);
            this.panButtons.Size = new System.Drawing.Size(94, 474);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(819, 482);
            this.panAnch.Size = new System.Drawing.Size(94, 59);
            // 
            // acButton1
            // 
            this.acButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.acButton1.aqStrID = "b_read_cb";
            this.acButton1.AutoSize = true;
            this.acButton1.BackColor = System.Drawing.Color.Transparent;
            this.acButton1.FlatAppearance.BorderSize = 0;
            this.acButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acButton1.Location = new System.Drawing.Point(657, 413);
            this.acButton1.Name = "acButton1";
            this.acButton1.Size = new System.Drawing.Size(147, 25);
            this.acButton1.TabIndex = 9;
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
            this.listRaw.Location = new System.Drawing.Point(8, 108);
            this.listRaw.Name = "listRaw";
            this.listRaw.Size = new System.Drawing.Size(796, 301);
            this.listRaw.TabIndex = 8;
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
            this.cmbOpBal.Location = new System.Drawing.Point(9, 469);
            this.cmbOpBal.Margin = new System.Windows.Forms.Padding(0);
            this.cmbOpBal.Name = "cmbOpBal";
            this.cmbOpBal.Size = new System.Drawing.Size(233, 33);
            this.cmbOpBal.TabIndex = 7;
            this.cmbOpBal.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.UpdateScreen);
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
            this.cmbParent.Location = new System.Drawing.Point(221, 436);
            this.cmbParent.Margin = new System.Windows.Forms.Padding(0);
            this.cmbParent.Name = "cmbParent";
            this.cmbParent.Size = new System.Drawing.Size(212, 33);
            this.cmbParent.TabIndex = 5;
            this.cmbParent.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.UpdateScreen);
            // 
            // pfInfo
            // 
            this.pfInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pfInfo.aqStrID = "smt_imstat";
            this.pfInfo.BackColor = System.Drawing.Color.Transparent;
            this.pfInfo.Location = new System.Drawing.Point(5, 6);
            this.pfInfo.Name = "pfInfo";
            this.pfInfo.Size = new System.Drawing.Size(799, 96);
            this.pfInfo.SMLText = resources.GetString("pfInfo.SMLText");
            this.pfInfo.TabIndex = 4;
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
            this.cmbName.Location = new System.Drawing.Point(7, 436);
            this.cmbName.Margin = new System.Windows.Forms.Padding(0);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new System.Drawing.Size(193, 33);
            this.cmbName.TabIndex = 6;
            this.cmbName.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.UpdateScreen);
            // 
            // cmbOpVal
            // 
            this.cmbOpVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbOpVal.aqStrID = "f_opbal_col";
            this.cmbOpVal.BackColor = System.Drawing.Color.Transparent;
            this.cmbOpVal.DataSource = null;
            this.cmbOpVal.Error = "";
            this.cmbOpVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOpVal.LableAlignID = null;
            this.cmbOpVal.Location = new System.Drawing.Point(273, 469);
            this.cmbOpVal.Margin = new System.Windows.Forms.Padding(0);
            this.cmbOpVal.Name = "cmbOpVal";
            this.cmbOpVal.Size = new System.Drawing.Size(233, 33);
            this.cmbOpVal.TabIndex = 7;
            this.cmbOpVal.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.UpdateScreen);
            // 
            // frmImpItem
            // 
            this.aqButtons = "t_crea_item|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(917, 584);
            this.ControlBox = false;
            this.Name = "frmImpItem";
            this.Load += new System.EventHandler(this.frmImpItem_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid listRaw;
        private Engine.Fields.AqQComboBox cmbOpBal;
        private Engine.Fields.AqQComboBox cmbParent;
        private Engine.PanelFields.pfSML pfInfo;
        private Engine.Fields.AqQComboBox cmbName;
        private Engine.Controls.acButton acButton1;
        private Engine.Fields.AqQComboBox cmbOpVal;
    }
}
