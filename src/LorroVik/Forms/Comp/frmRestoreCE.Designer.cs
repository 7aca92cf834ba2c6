namespace Gartevex.LorroVik.Forms.Comp
{
  public partial class frmRestoreCE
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
			this.label3 = new System.Windows.Forms.Label();
			this.lstComp = new Gartevex.LorroVik.Engine.Controls.acListBox();
			this.lstBkup = new Gartevex.LorroVik.Engine.Controls.acListBox();
			this.tabType = new System.Windows.Forms.TabControl();
			this.tabAuto = new System.Windows.Forms.TabPage();
			this.acSplitter1 = new Gartevex.LorroVik.Engine.Controls.acSplitter();
			this.tabFile = new System.Windows.Forms.TabPage();
			this.lstBkupFiles = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
			this.cmdGetList = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.cmdBrowse = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.fldDir = new Gartevex.LorroVik.Engine.Fields.AqString();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.tabType.SuspendLayout();
			this.tabAuto.SuspendLayout();
			this.acSplitter1.Panel1.SuspendLayout();
			this.acSplitter1.Panel2.SuspendLayout();
			this.acSplitter1.SuspendLayout();
			this.tabFile.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(873, 500);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.tabType);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(778, 492);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(786, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 429);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(786, 437);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(7, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Backedup Companies";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(5, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 15);
			this.label3.TabIndex = 0;
			this.label3.Text = "Backups";
			// 
			// lstComp
			// 
			this.lstComp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstComp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstComp.FormattingEnabled = true;
			this.lstComp.IntegralHeight = false;
			this.lstComp.ItemHeight = 15;
			this.lstComp.Location = new System.Drawing.Point(10, 23);
			this.lstComp.Name = "lstComp";
			this.lstComp.Size = new System.Drawing.Size(300, 421);
			this.lstComp.TabIndex = 1;
			this.lstComp.SelectedIndexChanged += new System.EventHandler(this.lstComp_SelectedIndexChanged);
			// 
			// lstBkup
			// 
			this.lstBkup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstBkup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstBkup.FormattingEnabled = true;
			this.lstBkup.IntegralHeight = false;
			this.lstBkup.ItemHeight = 15;
			this.lstBkup.Location = new System.Drawing.Point(8, 23);
			this.lstBkup.Name = "lstBkup";
			this.lstBkup.Size = new System.Drawing.Size(424, 421);
			this.lstBkup.TabIndex = 1;
			this.lstBkup.SelectedIndexChanged += new System.EventHandler(this.lstBkup_SelectedIndexChanged);
			// 
			// tabType
			// 
			this.tabType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabType.Controls.Add(this.tabAuto);
			this.tabType.Controls.Add(this.tabFile);
			this.tabType.Location = new System.Drawing.Point(3, 8);
			this.tabType.Name = "tabType";
			this.tabType.SelectedIndex = 0;
			this.tabType.Size = new System.Drawing.Size(771, 481);
			this.tabType.TabIndex = 2;
			this.tabType.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabAuto
			// 
			this.tabAuto.Controls.Add(this.acSplitter1);
			this.tabAuto.Location = new System.Drawing.Point(4, 24);
			this.tabAuto.Name = "tabAuto";
			this.tabAuto.Padding = new System.Windows.Forms.Padding(3);
			this.tabAuto.Size = new System.Drawing.Size(763, 453);
			this.tabAuto.TabIndex = 0;
			this.tabAuto.Text = "Restrore from Auto Backup";
			this.tabAuto.UseVisualStyleBackColor = true;
			// 
			// acSplitter1
			// 
			this.acSplitter1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.acSplitter1.BackColor = System.Drawing.Color.Transparent;
			this.acSplitter1.Config = "0.416775884665793";
			this.acSplitter1.Location = new System.Drawing.Point(0, 0);
			this.acSplitter1.Name = "acSplitter1";
			// 
			// acSplitter1.Panel1
			// 
			this.acSplitter1.Panel1.Controls.Add(this.label1);
			this.acSplitter1.Panel1.Controls.Add(this.lstComp);
			this.acSplitter1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.acSplitter1_Panel1_Paint);
			// 
			// acSplitter1.Panel2
			// 
			this.acSplitter1.Panel2.Controls.Add(this.label3);
			this.acSplitter1.Panel2.Controls.Add(this.lstBkup);
			this.acSplitter1.Size = new System.Drawing.Size(763, 453);
			this.acSplitter1.SplitterDistance = 318;
			this.acSplitter1.SplitterWidth = 4;
			this.acSplitter1.TabIndex = 2;
			// 
			// tabFile
			// 
			this.tabFile.Controls.Add(this.lstBkupFiles);
			this.tabFile.Controls.Add(this.cmdGetList);
			this.tabFile.Controls.Add(this.cmdBrowse);
			this.tabFile.Controls.Add(this.fldDir);
			this.tabFile.Location = new System.Drawing.Point(4, 24);
			this.tabFile.Name = "tabFile";
			this.tabFile.Padding = new System.Windows.Forms.Padding(3);
			this.tabFile.Size = new System.Drawing.Size(682, 422);
			this.tabFile.TabIndex = 1;
			this.tabFile.Text = "Restrore from File";
			this.tabFile.UseVisualStyleBackColor = true;
			// 
			// lstBkupFiles
			// 
			this.lstBkupFiles.aqCusPaintWidht = 0;
			this.lstBkupFiles.aqHideToolbar = true;
			this.lstBkupFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstBkupFiles.Enabled = false;
			this.lstBkupFiles.Location = new System.Drawing.Point(5, 98);
			this.lstBkupFiles.Name = "lstBkupFiles";
			this.lstBkupFiles.Size = new System.Drawing.Size(580, 300);
			this.lstBkupFiles.TabIndex = 5;
			// 
			// cmdGetList
			// 
			this.cmdGetList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdGetList.aqStrID = "b_get_lst";
			this.cmdGetList.BackColor = System.Drawing.Color.Transparent;
			this.cmdGetList.FlatAppearance.BorderSize = 0;
			this.cmdGetList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdGetList.Location = new System.Drawing.Point(92, 68);
			this.cmdGetList.Name = "cmdGetList";
			this.cmdGetList.Size = new System.Drawing.Size(105, 23);
			this.cmdGetList.TabIndex = 4;
			this.cmdGetList.Text = "Get List";
			this.cmdGetList.UseVisualStyleBackColor = true;
			this.cmdGetList.Click += new System.EventHandler(this.cmdGetList_Click);
			// 
			// cmdBrowse
			// 
			this.cmdBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdBrowse.aqStrID = "b_browse";
			this.cmdBrowse.BackColor = System.Drawing.Color.Transparent;
			this.cmdBrowse.FlatAppearance.BorderSize = 0;
			this.cmdBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdBrowse.Location = new System.Drawing.Point(566, 16);
			this.cmdBrowse.Name = "cmdBrowse";
			this.cmdBrowse.Size = new System.Drawing.Size(105, 23);
			this.cmdBrowse.TabIndex = 4;
			this.cmdBrowse.Text = "Browse";
			this.cmdBrowse.UseVisualStyleBackColor = true;
			this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
			// 
			// fldDir
			// 
			this.fldDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fldDir.aqStrID = "t_dir";
			this.fldDir.BackColor = System.Drawing.Color.Transparent;
			this.fldDir.Error = "";
			this.fldDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldDir.LableAlignID = "1";
			this.fldDir.Location = new System.Drawing.Point(5, 14);
			this.fldDir.Margin = new System.Windows.Forms.Padding(1);
			this.fldDir.MaxLength = 32767;
			this.fldDir.Name = "fldDir";
			this.fldDir.Size = new System.Drawing.Size(543, 31);
			this.fldDir.TabIndex = 3;
			// 
			// aqButtons
			// 
			this.aqButtons = "b_restore|b_close";
			// 
			// frmRestoreCE
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(873, 539);
			this.ControlBox = false;
			this.Name = "frmRestoreCE";
			this.Load += new System.EventHandler(this.frmRestoreCE_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.tabType.ResumeLayout(false);
			this.tabAuto.ResumeLayout(false);
			this.acSplitter1.Panel1.ResumeLayout(false);
			this.acSplitter1.Panel1.PerformLayout();
			this.acSplitter1.Panel2.ResumeLayout(false);
			this.acSplitter1.Panel2.PerformLayout();
			this.acSplitter1.ResumeLayout(false);
			this.tabFile.ResumeLayout(false);
			this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label1;
    private Gartevex.LorroVik.Engine.Controls.acListBox lstBkup;
    private Gartevex.LorroVik.Engine.Controls.acListBox lstComp;
    private System.Windows.Forms.TabControl tabType;
    private System.Windows.Forms.TabPage tabAuto;
    private System.Windows.Forms.TabPage tabFile;
    private Gartevex.LorroVik.Engine.Controls.acSplitter acSplitter1;
    private Gartevex.LorroVik.Engine.Controls.acButton cmdBrowse;
    private Gartevex.LorroVik.Engine.Fields.AqString fldDir;
    private Gartevex.LorroVik.Engine.Controls.acButton cmdGetList;
    private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid lstBkupFiles;
  }
}
