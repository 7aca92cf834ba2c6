using Gartevex.LorroVik.Engine.Controls.acEditGrid;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
	partial class frmImpColType
	{
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lstFields = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
			this.lstCusFld = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
			this.lblCusFld = new Gartevex.LorroVik.Engine.Controls.acLabel();
			this.acLabel2 = new Gartevex.LorroVik.Engine.Controls.acLabel();
			this.chkIgnore = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(551, 564);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.chkIgnore);
			this.panCtrls.Controls.Add(this.acLabel2);
			this.panCtrls.Controls.Add(this.lblCusFld);
			this.panCtrls.Controls.Add(this.lstFields);
			this.panCtrls.Controls.Add(this.lstCusFld);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(456, 556);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(464, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 493);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(464, 501);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// lstFields
			// 
			this.lstFields.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lstFields.aqCusPaintWidht = 0;
			this.lstFields.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstFields.Enabled = false;
			this.lstFields.Location = new System.Drawing.Point(8, 59);
			this.lstFields.Name = "lstFields";
			this.lstFields.Size = new System.Drawing.Size(439, 191);
			this.lstFields.TabIndex = 0;
			this.lstFields.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.lstFields_aqValueChanged);
			this.lstFields.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.lstFields_aqDoubleClick);
			// 
			// lstCusFld
			// 
			this.lstCusFld.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.lstCusFld.aqCusPaintWidht = 0;
			this.lstCusFld.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstCusFld.Enabled = false;
			this.lstCusFld.Location = new System.Drawing.Point(8, 275);
			this.lstCusFld.Name = "lstCusFld";
			this.lstCusFld.Size = new System.Drawing.Size(439, 273);
			this.lstCusFld.TabIndex = 0;
			this.lstCusFld.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(lstCusFld_aqValueChanged);
			this.lstCusFld.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(lstCusFld_aqDoubleClick);
			// 
			// lblCusFld
			// 
			this.lblCusFld.aqStrID = "onp_cusflddef";
			this.lblCusFld.AutoSize = true;
			this.lblCusFld.BackColor = System.Drawing.Color.Transparent;
			this.lblCusFld.Location = new System.Drawing.Point(8, 259);
			this.lblCusFld.Name = "lblCusFld";
			this.lblCusFld.Size = new System.Drawing.Size(85, 15);
			this.lblCusFld.TabIndex = 1;
			this.lblCusFld.Text = "Custom Fields";
			// 
			// acLabel2
			// 
			this.acLabel2.aqStrID = "t_columns";
			this.acLabel2.AutoSize = true;
			this.acLabel2.BackColor = System.Drawing.Color.Transparent;
			this.acLabel2.Location = new System.Drawing.Point(8, 43);
			this.acLabel2.Name = "acLabel2";
			this.acLabel2.Size = new System.Drawing.Size(56, 15);
			this.acLabel2.TabIndex = 1;
			this.acLabel2.Text = "Columns";
			// 
			// chkIgnore
			// 
			this.chkIgnore.aqStrID = "t_ignore_col";
			this.chkIgnore.AutoSize = true;
			this.chkIgnore.BackColor = System.Drawing.Color.Transparent;
			this.chkIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkIgnore.Location = new System.Drawing.Point(8, 12);
			this.chkIgnore.Name = "chkIgnore";
			this.chkIgnore.Size = new System.Drawing.Size(130, 19);
			this.chkIgnore.TabIndex = 2;
			this.chkIgnore.Text = "Ignore This Column";
			this.chkIgnore.UseVisualStyleBackColor = false;
			this.chkIgnore.CheckedChanged += new System.EventHandler(this.chkIgnore_CheckedChanged);
			// 
			// frmImpColType
			// 
			this.aqButtons = "b_ok|b_cancel";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(551, 603);
			this.ControlBox = false;
			this.Name = "frmImpColType";
			this.Load += new System.EventHandler(this.frmImpColType_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panCtrls.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		acEditGrid lstFields;
		acEditGrid lstCusFld;
		Engine.Controls.acLabel acLabel2;
		Engine.Controls.acLabel lblCusFld;
		Engine.Controls.acCheckBox chkIgnore;
	}
}
