namespace Gartevex.LorroVik.Forms.VouEdit {
	partial class frmSearchAddr {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.fldSearchStr = new Gartevex.LorroVik.Engine.Fields.AqString();
			this.cmdSearchAddr = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.Grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
			this.lblToomayResults = new System.Windows.Forms.Label();
			this.chkInactive = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(903, 408);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.chkInactive);
			this.panCtrls.Controls.Add(this.lblToomayResults);
			this.panCtrls.Controls.Add(this.Grid);
			this.panCtrls.Controls.Add(this.cmdSearchAddr);
			this.panCtrls.Controls.Add(this.fldSearchStr);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(804, 400);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(812, 4);
			this.panButtons.Size = new System.Drawing.Size(87, 337);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(812, 345);
			this.panAnch.Size = new System.Drawing.Size(87, 59);
			// 
			// fldSearchStr
			// 
			this.fldSearchStr.aqStrID = "t_search_text";
			this.fldSearchStr.BackColor = System.Drawing.Color.Transparent;
			this.fldSearchStr.Error = "";
			this.fldSearchStr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldSearchStr.LableAlignID = null;
			this.fldSearchStr.Location = new System.Drawing.Point(8, 13);
			this.fldSearchStr.Margin = new System.Windows.Forms.Padding(0);
			this.fldSearchStr.MaxLength = 32767;
			this.fldSearchStr.Name = "fldSearchStr";
			this.fldSearchStr.Size = new System.Drawing.Size(310, 31);
			this.fldSearchStr.TabIndex = 0;
			// 
			// cmdSearchAddr
			// 
			this.cmdSearchAddr.aqStrID = "mnu_search";
			this.cmdSearchAddr.BackColor = System.Drawing.Color.Transparent;
			this.cmdSearchAddr.FlatAppearance.BorderSize = 0;
			this.cmdSearchAddr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdSearchAddr.Location = new System.Drawing.Point(486, 18);
			this.cmdSearchAddr.Name = "cmdSearchAddr";
			this.cmdSearchAddr.Size = new System.Drawing.Size(75, 25);
			this.cmdSearchAddr.TabIndex = 1018;
			this.cmdSearchAddr.Text = "Search";
			this.cmdSearchAddr.UseVisualStyleBackColor = true;
			this.cmdSearchAddr.Click += new System.EventHandler(this.cmdSearchAddr_Click);
			// 
			// Grid
			// 
			this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.Grid.aqCusPaintWidht = 0;
			this.Grid.aqMultiSelect = true;
			this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Grid.Enabled = false;
			this.Grid.Location = new System.Drawing.Point(8, 80);
			this.Grid.Name = "Grid";
			this.Grid.Size = new System.Drawing.Size(785, 308);
			this.Grid.TabIndex = 1019;
			this.Grid.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.Grid_aqValueChanged);
			this.Grid.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.Grid_aqDoubleClick);
			// 
			// lblToomayResults
			// 
			this.lblToomayResults.AutoSize = true;
			this.lblToomayResults.BackColor = System.Drawing.Color.Transparent;
			this.lblToomayResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblToomayResults.ForeColor = System.Drawing.Color.Maroon;
			this.lblToomayResults.Location = new System.Drawing.Point(11, 52);
			this.lblToomayResults.Name = "lblToomayResults";
			this.lblToomayResults.Size = new System.Drawing.Size(0, 15);
			this.lblToomayResults.TabIndex = 1020;
			// 
			// chkInactive
			// 
			this.chkInactive.aqStrID = "cb_show_inactive";
			this.chkInactive.BackColor = System.Drawing.Color.Transparent;
			this.chkInactive.Error = "";
			this.chkInactive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkInactive.LableAlignID = null;
			this.chkInactive.Location = new System.Drawing.Point(326, 14);
			this.chkInactive.Margin = new System.Windows.Forms.Padding(0);
			this.chkInactive.Name = "chkInactive";
			this.chkInactive.Size = new System.Drawing.Size(146, 29);
			this.chkInactive.TabIndex = 1021;
			// 
			// frmSearchAddr
			// 
			this.aqButtons = "b_ok|b_cancel||b_set_inactive|b_set_active";
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(903, 447);
			this.ControlBox = false;
			this.Name = "frmSearchAddr";
			this.Load += new System.EventHandler(this.frmSearchAddr_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panCtrls.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private Gartevex.LorroVik.Engine.Fields.AqString fldSearchStr;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdSearchAddr;
		private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid Grid;
		private System.Windows.Forms.Label lblToomayResults;
		private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkInactive;
	}
}
