namespace Gartevex.LorroVik.Forms.ObjInfo
{
    partial class frmRoleInfo
    {
        private System.ComponentModel.IContainer components = null;

        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private Gartevex.LorroVik.Engine.Fields.AqString fldDescr;
        private System.Windows.Forms.Label label2;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdMenuAccess;
        private System.Windows.Forms.Label label3;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdVouAccess;
        private System.Windows.Forms.Label label4;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdSbr;
        private System.Windows.Forms.Label label5;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdCF;
        private System.Windows.Forms.Label label1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdBrowserAccess;
        private System.Windows.Forms.Label label6;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdFeaturesAccess;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdAccAccess;
        private System.Windows.Forms.Label label7;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.fldDescr = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.cmdMenuAccess = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdVouAccess = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdSbr = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdCF = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdBrowserAccess = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdFeaturesAccess = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdAccAccess = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label7 = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Size = new System.Drawing.Size(563, 444);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.label5);
            this.panCtrls.Controls.Add(this.label7);
            this.panCtrls.Controls.Add(this.label6);
            this.panCtrls.Controls.Add(this.label1);
            this.panCtrls.Controls.Add(this.label4);
            this.panCtrls.Controls.Add(this.cmdCF);
            this.panCtrls.Controls.Add(this.label3);
            this.panCtrls.Controls.Add(this.cmdSbr);
            this.panCtrls.Controls.Add(this.label2);
            this.panCtrls.Controls.Add(this.cmdAccAccess);
            this.panCtrls.Controls.Add(this.cmdFeaturesAccess);
            this.panCtrls.Controls.Add(this.cmdVouAccess);
            this.panCtrls.Controls.Add(this.cmdBrowserAccess);
            this.panCtrls.Controls.Add(this.cmdMenuAccess);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Size = new System.Drawing.Size(468, 436);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(476, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 436);
            // 
            // fldName
            // 
            this.fldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(9, 9);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(451, 31);
            this.fldName.TabIndex = 104;
            // 
            // fldDescr
            // 
            this.fldDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(11, 42);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(1);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(451, 31);
            this.fldDescr.TabIndex = 105;
            // 
            // cmdMenuAccess
            // 
            this.cmdMenuAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdMenuAccess.aqStrID = "b_ua_menucmd";
            this.cmdMenuAccess.BackColor = System.Drawing.Color.Transparent;
            this.cmdMenuAccess.FlatAppearance.BorderSize = 0;
            this.cmdMenuAccess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMenuAccess.Location = new System.Drawing.Point(311, 354);
            this.cmdMenuAccess.Name = "cmdMenuAccess";
            this.cmdMenuAccess.Size = new System.Drawing.Size(140, 23);
            this.cmdMenuAccess.TabIndex = 107;
            this.cmdMenuAccess.Text = "Menu Commands";
            this.cmdMenuAccess.UseVisualStyleBackColor = true;
            this.cmdMenuAccess.Click += new System.EventHandler(this.cmdMenuAccess_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 354);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(239, 37);
            this.label2.TabIndex = 108;
            this.label2.Text = "Use the \'Menu Commands\' button to grant or denay access to menu items indivisual" +
                "y.";
            this.label2.Visible = false;
            // 
            // cmdVouAccess
            // 
            this.cmdVouAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdVouAccess.aqStrID = "b_ua_vou";
            this.cmdVouAccess.BackColor = System.Drawing.Color.Transparent;
            this.cmdVouAccess.FlatAppearance.BorderSize = 0;
            this.cmdVouAccess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdVouAccess.Location = new System.Drawing.Point(311, 81);
            this.cmdVouAccess.Name = "cmdVouAccess";
            this.cmdVouAccess.Size = new System.Drawing.Size(140, 23);
            this.cmdVouAccess.TabIndex = 107;
            this.cmdVouAccess.Text = "Voucher Access";
            this.cmdVouAccess.UseVisualStyleBackColor = true;
            this.cmdVouAccess.Click += new System.EventHandler(this.cmdVouAccess_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(8, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(239, 37);
            this.label3.TabIndex = 108;
            this.label3.Text = "Use the \'Voucher Access\' button to grant or denay access to indivisual voucher t" +
                "ypes.";
            // 
            // cmdSbr
            // 
            this.cmdSbr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSbr.aqStrID = "b_ua_sbr";
            this.cmdSbr.BackColor = System.Drawing.Color.Transparent;
            this.cmdSbr.FlatAppearance.BorderSize = 0;
            this.cmdSbr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSbr.Location = new System.Drawing.Point(311, 121);
            this.cmdSbr.Name = "cmdSbr";
            this.cmdSbr.Size = new System.Drawing.Size(140, 23);
            this.cmdSbr.TabIndex = 107;
            this.cmdSbr.Text = "Saved Reports Access";
            this.cmdSbr.UseVisualStyleBackColor = true;
            this.cmdSbr.Click += new System.EventHandler(this.cmdSbr_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(8, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(239, 37);
            this.label4.TabIndex = 108;
            this.label4.Text = "Use the \'Saved Report Access\' button to grant or denay access to indivisual publ" +
                "ic saved reports.";
            // 
            // cmdCF
            // 
            this.cmdCF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCF.aqStrID = "b_ua_cf";
            this.cmdCF.BackColor = System.Drawing.Color.Transparent;
            this.cmdCF.FlatAppearance.BorderSize = 0;
            this.cmdCF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCF.Location = new System.Drawing.Point(311, 161);
            this.cmdCF.Name = "cmdCF";
            this.cmdCF.Size = new System.Drawing.Size(140, 23);
            this.cmdCF.TabIndex = 107;
            this.cmdCF.Text = "Custom Field Access";
            this.cmdCF.UseVisualStyleBackColor = true;
            this.cmdCF.Click += new System.EventHandler(this.cmdCF_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(8, 161);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(239, 37);
            this.label5.TabIndex = 108;
            this.label5.Text = "Use the \'Custom Field Access\' button to grant or denay access to indivisual custo" +
                "m fields";
            // 
            // cmdBrowserAccess
            // 
            this.cmdBrowserAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBrowserAccess.aqStrID = "b_ua_rpt";
            this.cmdBrowserAccess.BackColor = System.Drawing.Color.Transparent;
            this.cmdBrowserAccess.FlatAppearance.BorderSize = 0;
            this.cmdBrowserAccess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBrowserAccess.Location = new System.Drawing.Point(312, 198);
            this.cmdBrowserAccess.Name = "cmdBrowserAccess";
            this.cmdBrowserAccess.Size = new System.Drawing.Size(140, 23);
            this.cmdBrowserAccess.TabIndex = 107;
            this.cmdBrowserAccess.Text = "Reports Access";
            this.cmdBrowserAccess.UseVisualStyleBackColor = true;
            this.cmdBrowserAccess.Click += new System.EventHandler(this.cmdBrowserAccess_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 198);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(239, 34);
            this.label1.TabIndex = 108;
            this.label1.Text = "Use the \'Reports Access\' button to grant or denay access to indivisual reports.";
            // 
            // cmdFeaturesAccess
            // 
            this.cmdFeaturesAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFeaturesAccess.aqStrID = "b_ua_feat";
            this.cmdFeaturesAccess.BackColor = System.Drawing.Color.Transparent;
            this.cmdFeaturesAccess.FlatAppearance.BorderSize = 0;
            this.cmdFeaturesAccess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFeaturesAccess.Location = new System.Drawing.Point(313, 238);
            this.cmdFeaturesAccess.Name = "cmdFeaturesAccess";
            this.cmdFeaturesAccess.Size = new System.Drawing.Size(140, 23);
            this.cmdFeaturesAccess.TabIndex = 107;
            this.cmdFeaturesAccess.Text = "Features Access";
            this.cmdFeaturesAccess.UseVisualStyleBackColor = true;
            this.cmdFeaturesAccess.Click += new System.EventHandler(this.cmdFeaturesAccess_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(9, 238);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(239, 34);
            this.label6.TabIndex = 108;
            this.label6.Text = "Use the \'Features Access\' button to grant or denay access to various features of" +
                " GARTEVEX";
            // 
            // cmdAccAccess
            // 
            this.cmdAccAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAccAccess.aqStrID = "b_ua_acc";
            this.cmdAccAccess.BackColor = System.Drawing.Color.Transparent;
            this.cmdAccAccess.FlatAppearance.BorderSize = 0;
            this.cmdAccAccess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAccAccess.Location = new System.Drawing.Point(313, 280);
            this.cmdAccAccess.Name = "cmdAccAccess";
            this.cmdAccAccess.Size = new System.Drawing.Size(140, 23);
            this.cmdAccAccess.TabIndex = 107;
            this.cmdAccAccess.Text = "Accounts Access";
            this.cmdAccAccess.UseVisualStyleBackColor = true;
            this.cmdAccAccess.Click += new System.EventHandler(this.cmdAccAccess_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(9, 285);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(239, 34);
            this.label7.TabIndex = 108;
            this.label7.Text = "Use the \'Accounts Access\' button to grant or denay access to accounts created u" +
                "nder specific ledger group.";
            // 
            // frmRoleInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(563, 483);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmRoleInfo";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
