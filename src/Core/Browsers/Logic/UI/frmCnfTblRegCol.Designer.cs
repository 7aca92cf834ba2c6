namespace Gartevex.Core.Browsers.Logic.UI
{
	partial class frmCnfTblRegCol
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pfSML1 = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
			this.list = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
			this.cmdAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cmdEdit = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cmdDel = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(691, 494);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.cmdDel);
			this.panCtrls.Controls.Add(this.cmdEdit);
			this.panCtrls.Controls.Add(this.cmdAdd);
			this.panCtrls.Controls.Add(this.list);
			this.panCtrls.Controls.Add(this.pfSML1);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(596, 486);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(604, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 486);
			// 
			// pfSML1
			// 
			this.pfSML1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pfSML1.aqStrID = "sml_cnf_tbl_reg";
			this.pfSML1.BackColor = System.Drawing.Color.Transparent;
			this.pfSML1.Location = new System.Drawing.Point(9, 12);
			this.pfSML1.Name = "pfSML1";
			this.pfSML1.Size = new System.Drawing.Size(579, 106);
			this.pfSML1.SMLText = "[l]Configurable Tabular Register";
			this.pfSML1.TabIndex = 0;
			// 
			// list
			// 
			this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.list.Location = new System.Drawing.Point(9, 124);
			this.list.Name = "list";
			this.list.numFooterLines = 1;
			this.list.Size = new System.Drawing.Size(498, 354);
			this.list.TabIndex = 3;
			// 
			// cmdAdd
			// 
			this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdAdd.aqStrID = "b_add";
			this.cmdAdd.BackColor = System.Drawing.Color.Transparent;
			this.cmdAdd.FlatAppearance.BorderSize = 0;
			this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdAdd.Location = new System.Drawing.Point(513, 160);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.Size = new System.Drawing.Size(75, 25);
			this.cmdAdd.TabIndex = 4;
			this.cmdAdd.Text = "Add";
			this.cmdAdd.UseVisualStyleBackColor = true;
			this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
			// 
			// cmdEdit
			// 
			this.cmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdEdit.aqStrID = "b_edit";
			this.cmdEdit.BackColor = System.Drawing.Color.Transparent;
			this.cmdEdit.FlatAppearance.BorderSize = 0;
			this.cmdEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdEdit.Location = new System.Drawing.Point(514, 191);
			this.cmdEdit.Name = "cmdEdit";
			this.cmdEdit.Size = new System.Drawing.Size(75, 25);
			this.cmdEdit.TabIndex = 4;
			this.cmdEdit.Text = "Edit";
			this.cmdEdit.UseVisualStyleBackColor = true;
			this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
			// 
			// cmdDel
			// 
			this.cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdDel.aqStrID = "b_del";
			this.cmdDel.BackColor = System.Drawing.Color.Transparent;
			this.cmdDel.FlatAppearance.BorderSize = 0;
			this.cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdDel.Location = new System.Drawing.Point(513, 222);
			this.cmdDel.Name = "cmdDel";
			this.cmdDel.Size = new System.Drawing.Size(75, 25);
			this.cmdDel.TabIndex = 4;
			this.cmdDel.Text = "Delete";
			this.cmdDel.UseVisualStyleBackColor = true;
			this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
			// 
			// frmCnfTblRegCol
			// 
			this.aqButtons = "b_ok|b_cancel";
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(691, 533);
			this.ControlBox = false;
			this.Name = "frmCnfTblRegCol";
			this.Load += new System.EventHandler(this.frmCnfTblRegCol_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private Gartevex.LorroVik.Engine.PanelFields.pfSML pfSML1;
		private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid list;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdDel;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdEdit;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdAdd;
	}
}
