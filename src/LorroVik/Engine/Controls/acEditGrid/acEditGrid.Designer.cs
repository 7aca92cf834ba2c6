namespace Gartevex.LorroVik.Engine.Controls.acEditGrid
{
    partial class acEditGrid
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(acEditGrid));
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.panList = new System.Windows.Forms.Panel();
            this.PanRows = new Gartevex.LorroVik.Engine.Panels.pWheelPanel();
            this.ipe = new ucInPlaceEdit();
            this.ToolBar = new System.Windows.Forms.ToolStrip();
            this.lblFind = new System.Windows.Forms.ToolStripLabel();
            this.lblFindText = new System.Windows.Forms.ToolStripLabel();
            this.txtFind = new System.Windows.Forms.ToolStripTextBox();
            this.lblMatchCount = new System.Windows.Forms.ToolStripLabel();
            this.cmdClearSearch = new System.Windows.Forms.ToolStripButton();
            this.cmdFindNext = new System.Windows.Forms.ToolStripButton();
            this.cmdFindPrev = new System.Windows.Forms.ToolStripButton();
            this.lblFilter = new System.Windows.Forms.ToolStripLabel();
            this.cmdShowAll = new System.Windows.Forms.ToolStripButton();
            this.cmdFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdFitCol = new System.Windows.Forms.ToolStripButton();
            this.cmdEditSeq = new System.Windows.Forms.ToolStripButton();
            this.cmdMode = new System.Windows.Forms.ToolStripButton();
            this.cmdExport = new System.Windows.Forms.ToolStripButton();
            this.cmdAddCol = new System.Windows.Forms.ToolStripButton();
            this.cmdDump = new System.Windows.Forms.ToolStripButton();
            this.qsTimer = new System.Windows.Forms.Timer(this.components);
            this.lblName = new System.Windows.Forms.Label();
            this.panList.SuspendLayout();
            this.PanRows.SuspendLayout();
            this.ToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // hScrollBar
            // 
            this.hScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar.Location = new System.Drawing.Point(0, 372);
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.Size = new System.Drawing.Size(1012, 16);
            this.hScrollBar.TabIndex = 1;
            this.hScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_Scroll);
            // 
            // vScrollBar
            // 
            this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar.Location = new System.Drawing.Point(1012, 0);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(16, 372);
            this.vScrollBar.TabIndex = 2;
            this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
            // 
            // panList
            // 
            this.panList.Controls.Add(this.PanRows);
            this.panList.Controls.Add(this.vScrollBar);
            this.panList.Controls.Add(this.hScrollBar);
            this.panList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panList.Location = new System.Drawing.Point(0, 30);
            this.panList.Name = "panList";
            this.panList.Size = new System.Drawing.Size(1028, 388);
            this.panList.TabIndex = 6;
            // 
            // PanRows
            // 
            this.PanRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanRows.BackColor = System.Drawing.Color.White;
            this.PanRows.Controls.Add(this.ipe);
            this.PanRows.Location = new System.Drawing.Point(0, 0);
            this.PanRows.Name = "PanRows";
            this.PanRows.Size = new System.Drawing.Size(1012, 372);
            this.PanRows.TabIndex = 0;
            this.PanRows.TabStop = true;
            this.PanRows.Paint += new System.Windows.Forms.PaintEventHandler(this.PanRows_Paint);
            this.PanRows.SizeChanged += new System.EventHandler(this.PanRows_SizeChanged);
            this.PanRows.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanRows_MouseMove);
            this.PanRows.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PanRows_MouseDoubleClick);
            this.PanRows.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PanRows_MouseClick);
            this.PanRows.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanRows_MouseDown);
            this.PanRows.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PanRows_MouseUp);
            // 
            // ipe
            // 
            this.ipe.BackColor = System.Drawing.Color.DarkOrange;
            this.ipe.Location = new System.Drawing.Point(33, 48);
            this.ipe.Name = "ipe";
            this.ipe.Size = new System.Drawing.Size(263, 83);
            this.ipe.TabIndex = 0;
            this.ipe.Visible = false;
            // 
            // ToolBar
            // 
            this.ToolBar.AutoSize = false;
            this.ToolBar.BackColor = System.Drawing.SystemColors.Control;
            this.ToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolBar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblFind,
            this.lblFindText,
            this.txtFind,
            this.lblMatchCount,
            this.cmdClearSearch,
            this.cmdFindNext,
            this.cmdFindPrev,
            this.lblFilter,
            this.cmdShowAll,
            this.cmdFilter,
            this.toolStripSeparator1,
            this.cmdFitCol,
            this.cmdEditSeq,
            this.cmdMode,
            this.cmdExport,
            this.cmdAddCol,
            this.cmdDump});
            this.ToolBar.Location = new System.Drawing.Point(0, 0);
            this.ToolBar.Name = "ToolBar";
            this.ToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ToolBar.Size = new System.Drawing.Size(1028, 30);
            this.ToolBar.TabIndex = 7;
            this.ToolBar.Text = "toolStrip1";
            // 
            // lblFind
            // 
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(31, 27);
            this.lblFind.Text = "Find:";
            // 
            // lblFindText
            // 
            this.lblFindText.AutoSize = false;
            this.lblFindText.BackColor = System.Drawing.Color.White;
            this.lblFindText.Name = "lblFindText";
            this.lblFindText.Size = new System.Drawing.Size(100, 22);
            this.lblFindText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFindText.Click += new System.EventHandler(this.lblFindText_Click);
            // 
            // txtFind
            // 
            this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(100, 30);
            this.txtFind.Visible = false;
            this.txtFind.Leave += new System.EventHandler(this.txtFind_Leave);
            this.txtFind.TextChanged += new System.EventHandler(this.txtFind_TextChanged);
            // 
            // lblMatchCount
            // 
            this.lblMatchCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMatchCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblMatchCount.Name = "lblMatchCount";
            this.lblMatchCount.Size = new System.Drawing.Size(88, 27);
            this.lblMatchCount.Text = "lblMatchCount";
            this.lblMatchCount.Visible = false;
            // 
            // cmdClearSearch
            // 
            this.cmdClearSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdClearSearch.Image = global::Gartevex.Properties.Resources.iClear;
            this.cmdClearSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdClearSearch.Name = "cmdClearSearch";
            this.cmdClearSearch.Size = new System.Drawing.Size(28, 27);
            this.cmdClearSearch.Text = "Clear";
            this.cmdClearSearch.Visible = false;
            this.cmdClearSearch.Click += new System.EventHandler(this.cmdClearSearch_Click);
            // 
            // cmdFindNext
            // 
            this.cmdFindNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdFindNext.Image = global::Gartevex.Properties.Resources.iDown;
            this.cmdFindNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdFindNext.Name = "cmdFindNext";
            this.cmdFindNext.Size = new System.Drawing.Size(28, 27);
            this.cmdFindNext.Text = "Find Next (F3)";
            this.cmdFindNext.Visible = false;
            this.cmdFindNext.Click += new System.EventHandler(this.cmdFindNext_Click);
            // 
            // cmdFindPrev
            // 
            this.cmdFindPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdFindPrev.Image = global::Gartevex.Properties.Resources.iUp;
            this.cmdFindPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdFindPrev.Name = "cmdFindPrev";
            this.cmdFindPrev.Size = new System.Drawing.Size(28, 27);
            this.cmdFindPrev.Text = "Find Previous";
            this.cmdFindPrev.Visible = false;
            this.cmdFindPrev.Click += new System.EventHandler(this.cmdFindPrev_Click);
            // 
            // lblFilter
            // 
            this.lblFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(114, 27);
            this.lblFilter.Text = "Results matching \'\'";
            this.lblFilter.Visible = false;
            // 
            // cmdShowAll
            // 
            this.cmdShowAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdShowAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdShowAll.Name = "cmdShowAll";
            this.cmdShowAll.Size = new System.Drawing.Size(87, 27);
            this.cmdShowAll.Text = "Show All Entries";
            this.cmdShowAll.Visible = false;
            this.cmdShowAll.Click += new System.EventHandler(this.cmdShowAll_Click);
            // 
            // cmdFilter
            // 
            this.cmdFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdFilter.Image = global::Gartevex.Properties.Resources.iFilter;
            this.cmdFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Size = new System.Drawing.Size(28, 27);
            this.cmdFilter.Text = "Filter (Show only matching lines)";
            this.cmdFilter.Visible = false;
            this.cmdFilter.Click += new System.EventHandler(this.cmdFilter_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // cmdFitCol
            // 
            this.cmdFitCol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdFitCol.Image = global::Gartevex.Properties.Resources.iFitCol;
            this.cmdFitCol.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdFitCol.Name = "cmdFitCol";
            this.cmdFitCol.Size = new System.Drawing.Size(28, 27);
            this.cmdFitCol.Text = "Fit Columns to Width (Alt+W)";
            this.cmdFitCol.Click += new System.EventHandler(this.cmdFitCol_Click);
            // 
            // cmdEditSeq
            // 
            this.cmdEditSeq.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdEditSeq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdEditSeq.Name = "cmdEditSeq";
            this.cmdEditSeq.Size = new System.Drawing.Size(23, 27);
            this.cmdEditSeq.Text = "Change Edit Sequence";
            this.cmdEditSeq.Click += new System.EventHandler(this.cmdEditSeq_Click);
            // 
            // cmdMode
            // 
            this.cmdMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdMode.Name = "cmdMode";
            this.cmdMode.Size = new System.Drawing.Size(23, 27);
            this.cmdMode.Click += new System.EventHandler(this.cmdMode_Click);
            // 
            // cmdExport
            // 
            this.cmdExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdExport.Image = global::Gartevex.Properties.Resources.iExport;
            this.cmdExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(28, 27);
            this.cmdExport.Text = "Export to CSV File";
            this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
            // 
            // cmdAddCol
            // 
            this.cmdAddCol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdAddCol.Image = global::Gartevex.Properties.Resources.iAddCusFldCol;
            this.cmdAddCol.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdAddCol.Name = "cmdAddCol";
            this.cmdAddCol.Size = new System.Drawing.Size(28, 27);
            this.cmdAddCol.Text = "Add Custom Fields as Columns";
            this.cmdAddCol.Click += new System.EventHandler(this.cmdAddCol_Click);
            // 
            // cmdDump
            // 
            this.cmdDump.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdDump.Image = ((System.Drawing.Image)(resources.GetObject("cmdDump.Image")));
            this.cmdDump.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdDump.Name = "cmdDump";
            this.cmdDump.Size = new System.Drawing.Size(38, 27);
            this.cmdDump.Text = "Dump";
            this.cmdDump.Visible = false;
            this.cmdDump.Click += new System.EventHandler(this.cmdDump_Click);
            // 
            // qsTimer
            // 
            this.qsTimer.Interval = 3000;
            this.qsTimer.Tick += new System.EventHandler(this.qsTimer_Tick);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Black;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(3, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(51, 16);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "label1";
            this.lblName.Visible = false;
            this.lblName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblName_MouseClick);
            // 
            // acEditGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.panList);
            this.Controls.Add(this.ToolBar);
            this.Name = "acEditGrid";
            this.Size = new System.Drawing.Size(1028, 418);
            this.Load += new System.EventHandler(this.EditGrid_Load);
            this.panList.ResumeLayout(false);
            this.PanRows.ResumeLayout(false);
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ucInPlaceEdit ipe;
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private Gartevex.LorroVik.Engine.Panels.pWheelPanel PanRows;
        private System.Windows.Forms.Panel panList;
        private System.Windows.Forms.ToolStrip ToolBar;
        private System.Windows.Forms.ToolStripLabel lblFind;
        private System.Windows.Forms.ToolStripTextBox txtFind;
        private System.Windows.Forms.ToolStripButton cmdFindNext;
        private System.Windows.Forms.ToolStripButton cmdFindPrev;
        private System.Windows.Forms.ToolStripLabel lblFilter;
        private System.Windows.Forms.ToolStripButton cmdShowAll;
        private System.Windows.Forms.ToolStripButton cmdFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel lblFindText;
        private System.Windows.Forms.Timer qsTimer;
        private System.Windows.Forms.ToolStripButton cmdClearSearch;
        private System.Windows.Forms.ToolStripButton cmdFitCol;
        private System.Windows.Forms.ToolStripButton cmdEditSeq;
        private System.Windows.Forms.ToolStripButton cmdMode;
        private System.Windows.Forms.ToolStripLabel lblMatchCount;
        private System.Windows.Forms.ToolStripButton cmdExport;
        private System.Windows.Forms.ToolStripButton cmdAddCol;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ToolStripButton cmdDump;
    }
}
