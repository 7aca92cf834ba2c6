namespace Gartevex.LorroVik.Forms.Browser
{
	partial class frmEditFilter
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
            this.label1 = new System.Windows.Forms.Label();
            this.FilterList = new Gartevex.LorroVik.PanelControls.pFilterList();
            this.label2 = new System.Windows.Forms.Label();
            this.fldAndOr = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.fldMatchMismatch = new Gartevex.LorroVik.Engine.Fields.AqRadioList();
            this.ColumnGrid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panVouList = new System.Windows.Forms.Panel();
            this.chkUnLocked = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.chkLocked = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.chkCancelled = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.chkUnPosted = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.chkPosted = new Gartevex.LorroVik.Engine.Fields.AqCheckBox();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panVouList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(906, 547);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panVouList);
            this.panCtrls.Controls.Add(this.ColumnGrid);
            this.panCtrls.Controls.Add(this.fldMatchMismatch);
            this.panCtrls.Controls.Add(this.fldAndOr);
            this.panCtrls.Controls.Add(this.FilterList);
            this.panCtrls.Controls.Add(this.label2);
            this.panCtrls.Controls.Add(this.label1);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(811, 539);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(819, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 539);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Columns:";
            // 
            // FilterList
            // 
            this.FilterList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FilterList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FilterList.Location = new System.Drawing.Point(355, 31);
            this.FilterList.Name = "FilterList";
            this.FilterList.Size = new System.Drawing.Size(452, 500);
            this.FilterList.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(355, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Condition :";
            // 
            // fldAndOr
            // 
            this.fldAndOr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fldAndOr.aqButtons = "f_filter_and|f_filter_or";
            this.fldAndOr.aqIsVertical = true;
            this.fldAndOr.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldAndOr.aqStrID = null;
            this.fldAndOr.BackColor = System.Drawing.Color.Transparent;
            this.fldAndOr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fldAndOr.Error = "";
            this.fldAndOr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldAndOr.LableAlignID = null;
            this.fldAndOr.Location = new System.Drawing.Point(9, 252);
            this.fldAndOr.Margin = new System.Windows.Forms.Padding(1);
            this.fldAndOr.Name = "fldAndOr";
            this.fldAndOr.Size = new System.Drawing.Size(340, 57);
            this.fldAndOr.TabIndex = 4;
            // 
            // fldMatchMismatch
            // 
            this.fldMatchMismatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fldMatchMismatch.aqButtons = "f_filter_match|f_filter_no_match";
            this.fldMatchMismatch.aqIsVertical = true;
            this.fldMatchMismatch.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldMatchMismatch.aqStrID = null;
            this.fldMatchMismatch.BackColor = System.Drawing.Color.Transparent;
            this.fldMatchMismatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fldMatchMismatch.Error = "";
            this.fldMatchMismatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldMatchMismatch.LableAlignID = null;
            this.fldMatchMismatch.Location = new System.Drawing.Point(9, 315);
            this.fldMatchMismatch.Margin = new System.Windows.Forms.Padding(1);
            this.fldMatchMismatch.Name = "fldMatchMismatch";
            this.fldMatchMismatch.Size = new System.Drawing.Size(340, 58);
            this.fldMatchMismatch.TabIndex = 4;
            // 
            // ColumnGrid
            // 
            this.ColumnGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ColumnGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ColumnGrid.Location = new System.Drawing.Point(9, 33);
            this.ColumnGrid.Name = "ColumnGrid";
            this.ColumnGrid.Size = new System.Drawing.Size(340, 215);
            this.ColumnGrid.TabIndex = 5;
            this.ColumnGrid.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.ColumnGrid_aqValueChangedByUser);
            // 
            // panVouList
            // 
            this.panVouList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panVouList.BackColor = System.Drawing.Color.Transparent;
            this.panVouList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panVouList.Controls.Add(this.chkUnLocked);
            this.panVouList.Controls.Add(this.chkLocked);
            this.panVouList.Controls.Add(this.chkCancelled);
            this.panVouList.Controls.Add(this.chkUnPosted);
            this.panVouList.Controls.Add(this.chkPosted);
            this.panVouList.Location = new System.Drawing.Point(9, 377);
            this.panVouList.Name = "panVouList";
            this.panVouList.Size = new System.Drawing.Size(340, 154);
            this.panVouList.TabIndex = 6;
            // 
            // chkUnLocked
            // 
            this.chkUnLocked.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.chkUnLocked.aqStrID = "t_sh_unlocked";
            this.chkUnLocked.BackColor = System.Drawing.Color.Transparent;
            this.chkUnLocked.Error = "";
            this.chkUnLocked.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUnLocked.LableAlignID = null;
            this.chkUnLocked.Location = new System.Drawing.Point(3, 109);
            this.chkUnLocked.Margin = new System.Windows.Forms.Padding(0);
            this.chkUnLocked.Name = "chkUnLocked";
            this.chkUnLocked.Size = new System.Drawing.Size(232, 29);
            this.chkUnLocked.TabIndex = 0;
            // 
            // chkLocked
            // 
            this.chkLocked.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.chkLocked.aqStrID = "t_sh_locked";
            this.chkLocked.BackColor = System.Drawing.Color.Transparent;
            this.chkLocked.Error = "";
            this.chkLocked.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLocked.LableAlignID = null;
            this.chkLocked.Location = new System.Drawing.Point(3, 87);
            this.chkLocked.Margin = new System.Windows.Forms.Padding(0);
            this.chkLocked.Name = "chkLocked";
            this.chkLocked.Size = new System.Drawing.Size(232, 29);
            this.chkLocked.TabIndex = 0;
            // 
            // chkCancelled
            // 
            this.chkCancelled.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.chkCancelled.aqStrID = "t_sh_cancel";
            this.chkCancelled.BackColor = System.Drawing.Color.Transparent;
            this.chkCancelled.Error = "";
            this.chkCancelled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCancelled.LableAlignID = null;
            this.chkCancelled.Location = new System.Drawing.Point(3, 47);
            this.chkCancelled.Margin = new System.Windows.Forms.Padding(0);
            this.chkCancelled.Name = "chkCancelled";
            this.chkCancelled.Size = new System.Drawing.Size(232, 29);
            this.chkCancelled.TabIndex = 0;
            // 
            // chkUnPosted
            // 
            this.chkUnPosted.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.chkUnPosted.aqStrID = "t_sh_unpost";
            this.chkUnPosted.BackColor = System.Drawing.Color.Transparent;
            this.chkUnPosted.Error = "";
            this.chkUnPosted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUnPosted.LableAlignID = null;
            this.chkUnPosted.Location = new System.Drawing.Point(3, 25);
            this.chkUnPosted.Margin = new System.Windows.Forms.Padding(0);
            this.chkUnPosted.Name = "chkUnPosted";
            this.chkUnPosted.Size = new System.Drawing.Size(232, 29);
            this.chkUnPosted.TabIndex = 0;
            // 
            // chkPosted
            // 
            this.chkPosted.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.chkPosted.aqStrID = "t_sh_post";
            this.chkPosted.BackColor = System.Drawing.Color.Transparent;
            this.chkPosted.Error = "";
            this.chkPosted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPosted.LableAlignID = null;
            this.chkPosted.Location = new System.Drawing.Point(3, 3);
            this.chkPosted.Margin = new System.Windows.Forms.Padding(0);
            this.chkPosted.Name = "chkPosted";
            this.chkPosted.Size = new System.Drawing.Size(232, 29);
            this.chkPosted.TabIndex = 0;
            // 
            // frmEditFilter
            // 
            this.aqButtons = "b_ok|b_cancel||b_clear";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(906, 586);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmEditFilter";
            this.Load += new System.EventHandler(this.frmEditFilter_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panCtrls.PerformLayout();
            this.panVouList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

		private System.Windows.Forms.Label label1;
		private Gartevex.LorroVik.PanelControls.pFilterList FilterList;
		private System.Windows.Forms.Label label2;
		private Gartevex.LorroVik.Engine.Fields.AqRadioList fldAndOr;
		private Gartevex.LorroVik.Engine.Fields.AqRadioList fldMatchMismatch;
		private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid ColumnGrid;
		private System.Windows.Forms.Panel panVouList;
		private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkPosted;
		private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkCancelled;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkUnPosted;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkLocked;
        private Gartevex.LorroVik.Engine.Fields.AqCheckBox chkUnLocked;
    }
}
