namespace Gartevex.LorroVik.Forms.ObjInfo
{
    partial class frmCsDef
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
            this.cmdAdd = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.fldPercent = new Gartevex.LorroVik.Engine.Fields.AqUAmt();
            this.fldCCenter = new Gartevex.LorroVik.Engine.Fields.AqObjSearch();
            this.grid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.fldDestr = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.fldRemain = new Gartevex.LorroVik.Engine.Fields.AqLabel();
            this.lblError = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.fldInherate = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.panDetails = new System.Windows.Forms.Panel();
            this.lblInheritSource = new System.Windows.Forms.Label();
            this.cmdDel = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(753, 542);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblInheritSource);
            this.panCtrls.Controls.Add(this.panDetails);
            this.panCtrls.Controls.Add(this.fldInherate);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(658, 534);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(666, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 471);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(666, 479);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAdd.aqStrID = "b_add";
            this.cmdAdd.BackColor = System.Drawing.Color.Transparent;
            this.cmdAdd.FlatAppearance.BorderSize = 0;
            this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAdd.Location = new System.Drawing.Point(565, 24);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 1008;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // fldPercent
            // 
            this.fldPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fldPercent.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldPercent.aqStrID = "l_percent";
            this.fldPercent.BackColor = System.Drawing.Color.Transparent;
            this.fldPercent.Error = "";
            this.fldPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldPercent.LableAlignID = null;
            this.fldPercent.Location = new System.Drawing.Point(470, 5);
            this.fldPercent.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.fldPercent.Name = "fldPercent";
            this.fldPercent.Size = new System.Drawing.Size(91, 51);
            this.fldPercent.TabIndex = 1007;
            // 
            // fldCCenter
            // 
            this.fldCCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCCenter.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.fldCCenter.aqStrID = "t_ccent";
            this.fldCCenter.BackColor = System.Drawing.Color.Transparent;
            this.fldCCenter.DataSource = "csdef";
            this.fldCCenter.Error = "";
            this.fldCCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldCCenter.LableAlignID = null;
            this.fldCCenter.Location = new System.Drawing.Point(4, 5);
            this.fldCCenter.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.fldCCenter.Name = "fldCCenter";
            this.fldCCenter.Size = new System.Drawing.Size(464, 51);
            this.fldCCenter.TabIndex = 1006;
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.aqCusPaintWidht = 0;
            this.grid.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.Enabled = false;
            this.grid.Location = new System.Drawing.Point(5, 60);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(556, 333);
            this.grid.TabIndex = 1009;
            // 
            // fldDestr
            // 
            this.fldDestr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fldDestr.aqStrID = "t_distr";
            this.fldDestr.BackColor = System.Drawing.Color.Transparent;
            this.fldDestr.Error = "";
            this.fldDestr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDestr.LableAlignID = "1";
            this.fldDestr.Location = new System.Drawing.Point(5, 396);
            this.fldDestr.Margin = new System.Windows.Forms.Padding(0);
            this.fldDestr.Name = "fldDestr";
            this.fldDestr.Size = new System.Drawing.Size(232, 29);
            this.fldDestr.TabIndex = 1010;
            this.fldDestr.TabStop = false;
            // 
            // fldRemain
            // 
            this.fldRemain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fldRemain.aqStrID = "t_remn";
            this.fldRemain.BackColor = System.Drawing.Color.Transparent;
            this.fldRemain.Error = "";
            this.fldRemain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldRemain.LableAlignID = "1";
            this.fldRemain.Location = new System.Drawing.Point(4, 425);
            this.fldRemain.Margin = new System.Windows.Forms.Padding(0);
            this.fldRemain.Name = "fldRemain";
            this.fldRemain.Size = new System.Drawing.Size(232, 29);
            this.fldRemain.TabIndex = 1010;
            this.fldRemain.TabStop = false;
            // 
            // lblError
            // 
            this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblError.aqStrID = "t_csdef_more";
            this.lblError.AutoSize = true;
            this.lblError.BackColor = System.Drawing.Color.Transparent;
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Maroon;
            this.lblError.Location = new System.Drawing.Point(3, 464);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(268, 13);
            this.lblError.TabIndex = 1011;
            this.lblError.Text = "You cannot distribute more that 100% amount.";
            // 
            // fldInherate
            // 
            this.fldInherate.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldInherate.aqStrID = "f_inherit";
            this.fldInherate.BackColor = System.Drawing.Color.Transparent;
            this.fldInherate.Error = "";
            this.fldInherate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldInherate.LableAlignID = null;
            this.fldInherate.Location = new System.Drawing.Point(6, 6);
            this.fldInherate.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.fldInherate.Name = "fldInherate";
            this.fldInherate.Size = new System.Drawing.Size(156, 29);
            this.fldInherate.TabIndex = 1012;
            this.fldInherate.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldInherate_aqValueChangedByUser);
            // 
            // panDetails
            // 
            this.panDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panDetails.BackColor = System.Drawing.Color.Transparent;
            this.panDetails.Controls.Add(this.fldCCenter);
            this.panDetails.Controls.Add(this.fldPercent);
            this.panDetails.Controls.Add(this.lblError);
            this.panDetails.Controls.Add(this.grid);
            this.panDetails.Controls.Add(this.fldRemain);
            this.panDetails.Controls.Add(this.cmdDel);
            this.panDetails.Controls.Add(this.cmdAdd);
            this.panDetails.Controls.Add(this.fldDestr);
            this.panDetails.Location = new System.Drawing.Point(6, 38);
            this.panDetails.Name = "panDetails";
            this.panDetails.Size = new System.Drawing.Size(645, 488);
            this.panDetails.TabIndex = 1013;
            // 
            // lblInheritSource
            // 
            this.lblInheritSource.AutoSize = true;
            this.lblInheritSource.BackColor = System.Drawing.Color.Transparent;
            this.lblInheritSource.Location = new System.Drawing.Point(175, 12);
            this.lblInheritSource.Name = "lblInheritSource";
            this.lblInheritSource.Size = new System.Drawing.Size(41, 15);
            this.lblInheritSource.TabIndex = 1014;
            this.lblInheritSource.Text = "label1";
            // 
            // cmdDel
            // 
            this.cmdDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDel.aqStrID = "b_del";
            this.cmdDel.BackColor = System.Drawing.Color.Transparent;
            this.cmdDel.FlatAppearance.BorderSize = 0;
            this.cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDel.Location = new System.Drawing.Point(565, 92);
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.Size = new System.Drawing.Size(75, 23);
            this.cmdDel.TabIndex = 1008;
            this.cmdDel.Text = "Delete";
            this.cmdDel.UseVisualStyleBackColor = true;
            this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
            // 
            // frmCsDef
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(753, 581);
            this.ControlBox = false;
            this.Name = "frmCsDef";
            this.Load += new System.EventHandler(this.frmCsDef_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.panDetails.ResumeLayout(false);
            this.panDetails.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

        private Gartevex.LorroVik.Engine.Controls.acButton cmdAdd;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid grid;
        private Gartevex.LorroVik.Engine.Fields.AqUAmt fldPercent;
        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldCCenter;
        private Gartevex.LorroVik.Engine.Fields.AqLabel fldRemain;
        private Gartevex.LorroVik.Engine.Fields.AqLabel fldDestr;
        private Gartevex.LorroVik.Engine.Controls.acLabel lblError;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox fldInherate;
        private System.Windows.Forms.Panel panDetails;
        private System.Windows.Forms.Label lblInheritSource;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDel;
	}
	public partial class frmcsDefInfo : Gartevex.LorroVik.Engine.Forms.ObjEditForm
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
            this.panExHelp.Size = new System.Drawing.Size(494, 180);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldParent);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Size = new System.Drawing.Size(399, 172);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(407, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 172);
            // 
            // fldParent
            // 
            this.fldParent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldParent.aqStrID = "t_parent";
            this.fldParent.BackColor = System.Drawing.Color.Transparent;
            this.fldParent.DataSource = "csgroup";
            this.fldParent.Error = "";
            this.fldParent.IsFieldRequired = true;
            this.fldParent.LableAlignID = "1";
            this.fldParent.Location = new System.Drawing.Point(5, 63);
            this.fldParent.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.fldParent.Name = "fldParent";
            this.fldParent.Size = new System.Drawing.Size(386, 26);
            this.fldParent.TabIndex = 111;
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
            this.fldName.Location = new System.Drawing.Point(5, 7);
            this.fldName.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(386, 26);
            this.fldName.TabIndex = 109;
            // 
            // fldDescr
            // 
            this.fldDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(5, 35);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(386, 26);
            this.fldDescr.TabIndex = 110;
            // 
            // frmcsDefInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(494, 219);
            this.Name = "frmcsDefInfo";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldParent;
        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private Gartevex.LorroVik.Engine.Fields.AqString fldDescr;
	}

	public partial class frmcsGroupInfo : Gartevex.LorroVik.Engine.Forms.ObjEditForm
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
            this.panExHelp.Size = new System.Drawing.Size(487, 249);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldParent);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Controls.Add(this.fldDescr);
            this.panCtrls.Size = new System.Drawing.Size(392, 241);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(400, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 241);
            // 
            // fldParent
            // 
            this.fldParent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldParent.aqStrID = "t_parent";
            this.fldParent.BackColor = System.Drawing.Color.Transparent;
            this.fldParent.DataSource = "csgroup";
            this.fldParent.Error = "";
            this.fldParent.IsFieldRequired = true;
            this.fldParent.LableAlignID = "1";
            this.fldParent.Location = new System.Drawing.Point(7, 62);
            this.fldParent.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.fldParent.Name = "fldParent";
            this.fldParent.Size = new System.Drawing.Size(377, 26);
            this.fldParent.TabIndex = 1008;
            // 
            // fldName
            // 
            this.fldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.IsFieldRequired = true;
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(7, 6);
            this.fldName.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(377, 26);
            this.fldName.TabIndex = 1006;
            // 
            // fldDescr
            // 
            this.fldDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDescr.aqStrID = "t_descr";
            this.fldDescr.BackColor = System.Drawing.Color.Transparent;
            this.fldDescr.Error = "";
            this.fldDescr.LableAlignID = "1";
            this.fldDescr.Location = new System.Drawing.Point(7, 34);
            this.fldDescr.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.fldDescr.MaxLength = 32767;
            this.fldDescr.Name = "fldDescr";
            this.fldDescr.Size = new System.Drawing.Size(377, 26);
            this.fldDescr.TabIndex = 1007;
            // 
            // frmcsGroupInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(487, 288);
            this.Name = "frmcsGroupInfo";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private Gartevex.LorroVik.Engine.Fields.AqObjSearch fldParent;
        private Gartevex.LorroVik.Engine.Fields.AqString fldName;
        private Gartevex.LorroVik.Engine.Fields.AqString fldDescr;
	}
}
