using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Panels;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.PanelFields;
using System.Data.SqlServerCe;
using Microsoft.Win32;

namespace Gartevex.LorroVik.PanelControls {
	public partial class pBrPanel : ap {
		/// <summary>
		/// Builds the panel's layout. Right-aligned toolstrip items lay out from the right edge, so
		/// the date range controls appear in reverse of their AddRange order.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pBrPanel));
			this.menuTitle = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmdColHide = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdShowAllCol = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdMangeCols = new System.Windows.Forms.ToolStripMenuItem();
			this.qsTimer = new System.Windows.Forms.Timer(this.components);
			this.toolStripTwo = new System.Windows.Forms.ToolStrip();
			this.lblTitle = new System.Windows.Forms.ToolStripLabel();
			this.lblUnPosted = new System.Windows.Forms.ToolStripLabel();
			this.lblNumRec = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdDrNext = new System.Windows.Forms.ToolStripButton();
			this.cmdDtRange = new System.Windows.Forms.ToolStripSplitButton();
			this.cmdDRangeWholeYear = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdFirstHalf = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdSecondHalf = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdFirstQuarter = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdSecondQuarter = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdThirdQuarter = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdForthQuarter = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdM1 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdM2 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdM3 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdM4 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdM5 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdM6 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdM7 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdM8 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdM9 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdM10 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdM11 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdM12 = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdDrPrev = new System.Windows.Forms.ToolStripButton();
			this.sepTotals = new System.Windows.Forms.ToolStripSeparator();
			this.lblSelectedAvg = new System.Windows.Forms.ToolStripLabel();
			this.lblSelectedAvgLbl = new System.Windows.Forms.ToolStripLabel();
			this.lblSelectedTotal = new System.Windows.Forms.ToolStripLabel();
			this.lblSelectedTotalLbl = new System.Windows.Forms.ToolStripLabel();
			this.lblSelectedCount = new System.Windows.Forms.ToolStripLabel();
			this.lblSelectedCountLbl = new System.Windows.Forms.ToolStripLabel();
			this.cmdSlectId = new System.Windows.Forms.ToolStripButton();
			this.cmdIncomplete = new System.Windows.Forms.ToolStripButton();
			this.cmdRebuildReq = new System.Windows.Forms.ToolStripButton();
			this.PanOuter = new System.Windows.Forms.Panel();
			this.panBrOuter = new System.Windows.Forms.Panel();
			this.previewSplitter = new Gartevex.LorroVik.Engine.Controls.acSplitter();
			this.panBr = new System.Windows.Forms.Panel();
			this.panRows = new Gartevex.LorroVik.Engine.Panels.pWheelPanel();
			this.vScroll = new System.Windows.Forms.VScrollBar();
			this.brTabs = new Gartevex.LorroVik.Engine.Panels.pTabStrip();
			this.hScroll = new System.Windows.Forms.HScrollBar();
			this.smlPreview = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
			this.toolStripOne = new System.Windows.Forms.ToolStrip();
			this.cmdBack = new System.Windows.Forms.ToolStripButton();
			this.cmdQHelp = new System.Windows.Forms.ToolStripButton();
			this.cmdDashBoard = new System.Windows.Forms.ToolStripButton();
			this.cmbModes = new System.Windows.Forms.ToolStripComboBox();
			this.cmdOptions = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdRefresh = new System.Windows.Forms.ToolStripButton();
			this.cmdSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdFilter = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdSort = new System.Windows.Forms.ToolStripButton();
			this.cmdNextDup = new System.Windows.Forms.ToolStripButton();
			this.cmdPrevDup = new System.Windows.Forms.ToolStripButton();
			this.cmdCols = new System.Windows.Forms.ToolStripDropDownButton();
			this.cmdCusFld = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdAddCompCol = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdAccDetCols = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdItemDetCols = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdVouDetCols = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdShowCols = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdFit = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdAcc = new System.Windows.Forms.ToolStripButton();
			this.cmdAddVou = new System.Windows.Forms.ToolStripButton();
			this.cmdDelVou = new System.Windows.Forms.ToolStripButton();
			this.cmdPrintVou = new System.Windows.Forms.ToolStripButton();
			this.cmdLock = new System.Windows.Forms.ToolStripButton();
			this.cmdUnlock = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdZeroBlank = new System.Windows.Forms.ToolStripButton();
			this.cmdPrintName = new System.Windows.Forms.ToolStripButton();
			this.cmdPreview = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdColPlus = new System.Windows.Forms.ToolStripButton();
			this.cmdColMinus = new System.Windows.Forms.ToolStripButton();
			this.cmdZoomIn = new System.Windows.Forms.ToolStripButton();
			this.cmdZoomOut = new System.Windows.Forms.ToolStripButton();
			this.cmdClearSearch = new System.Windows.Forms.ToolStripButton();
			this.cmdPrev = new System.Windows.Forms.ToolStripButton();
			this.cmdNext = new System.Windows.Forms.ToolStripButton();
			this.lblQsNotFound = new System.Windows.Forms.ToolStripLabel();
			this.txtFind = new System.Windows.Forms.ToolStripTextBox();
			this.lblFindText = new System.Windows.Forms.ToolStripLabel();
			this.lblFind = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdPercent = new System.Windows.Forms.ToolStripButton();
			this.cmdExport = new System.Windows.Forms.ToolStripButton();
			this.cmdEditUserInput = new System.Windows.Forms.ToolStripButton();
			this.menuTitle.SuspendLayout();
			this.toolStripTwo.SuspendLayout();
			this.PanOuter.SuspendLayout();
			this.panBrOuter.SuspendLayout();
			this.previewSplitter.Panel1.SuspendLayout();
			this.previewSplitter.Panel2.SuspendLayout();
			this.previewSplitter.SuspendLayout();
			this.panBr.SuspendLayout();
			this.toolStripOne.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuTitle
			// 
			this.menuTitle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.cmdColHide,
				this.cmdShowAllCol,
				this.cmdMangeCols});
			this.menuTitle.Name = "contextMenuStrip1";
			this.menuTitle.Size = new System.Drawing.Size(172, 70);
			// 
			// cmdColHide
			// 
			this.cmdColHide.Name = "cmdColHide";
			this.cmdColHide.Size = new System.Drawing.Size(171, 22);
			this.cmdColHide.Text = "Hide Column";
			// 
			// cmdShowAllCol
			// 
			this.cmdShowAllCol.Name = "cmdShowAllCol";
			this.cmdShowAllCol.Size = new System.Drawing.Size(171, 22);
			this.cmdShowAllCol.Text = "Show All Columns";
			// 
			// cmdMangeCols
			// 
			this.cmdMangeCols.Name = "cmdMangeCols";
			this.cmdMangeCols.Size = new System.Drawing.Size(171, 22);
			this.cmdMangeCols.Text = "Manage Columns";
			this.cmdMangeCols.Click += new System.EventHandler(this.cmdMangeCols_Click);
			// 
			// qsTimer
			// 
			this.qsTimer.Interval = 3000;
			this.qsTimer.Tick += new System.EventHandler(this.qsTimer_Tick);
			// 
			// toolStripTwo
			// 
			this.toolStripTwo.AutoSize = false;
			this.toolStripTwo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripTwo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.lblTitle,
				this.lblUnPosted,
				this.lblNumRec,
				this.toolStripSeparator8,
				this.cmdDrNext,
				this.cmdDtRange,
				this.cmdDrPrev,
				this.sepTotals,
				this.lblSelectedAvg,
				this.lblSelectedAvgLbl,
				this.lblSelectedTotal,
				this.lblSelectedTotalLbl,
				this.lblSelectedCount,
				this.lblSelectedCountLbl,
				this.cmdSlectId,
				this.cmdIncomplete,
				this.cmdRebuildReq});
			this.toolStripTwo.Location = new System.Drawing.Point(0, 0);
			this.toolStripTwo.Name = "toolStripTwo";
			this.toolStripTwo.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStripTwo.Size = new System.Drawing.Size(1417, 36);
			this.toolStripTwo.TabIndex = 16;
			this.toolStripTwo.Text = "toolStrip2";
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(150, 33);
			this.lblTitle.Text = "toolStripLabel1";
			// 
			// lblUnPosted
			// 
			this.lblUnPosted.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lblUnPosted.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUnPosted.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblUnPosted.Name = "lblUnPosted";
			this.lblUnPosted.Size = new System.Drawing.Size(74, 33);
			this.lblUnPosted.Text = "lblUnPosted";
			this.lblUnPosted.Visible = false;
			this.lblUnPosted.Click += new System.EventHandler(this.lblUnPosted_Click);
			// 
			// lblNumRec
			// 
			this.lblNumRec.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lblNumRec.Name = "lblNumRec";
			this.lblNumRec.Size = new System.Drawing.Size(66, 33);
			this.lblNumRec.Text = "lblNumRec";
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 36);
			// 
			// cmdDrNext
			// 
			this.cmdDrNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdDrNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdDrNext.Image = global::Gartevex.Properties.Resources.iNextYear;
			this.cmdDrNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdDrNext.Name = "cmdDrNext";
			this.cmdDrNext.Size = new System.Drawing.Size(23, 33);
			this.cmdDrNext.Text = "toolStripButton2";
			this.cmdDrNext.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdDtRange
			// 
			this.cmdDtRange.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdDtRange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cmdDtRange.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.cmdDRangeWholeYear,
				this.toolStripMenuItem1,
				this.cmdFirstHalf,
				this.cmdSecondHalf,
				this.toolStripMenuItem3,
				this.cmdFirstQuarter,
				this.cmdSecondQuarter,
				this.cmdThirdQuarter,
				this.cmdForthQuarter,
				this.toolStripMenuItem2,
				this.cmdM1,
				this.cmdM2,
				this.cmdM3,
				this.cmdM4,
				this.cmdM5,
				this.cmdM6,
				this.cmdM7,
				this.cmdM8,
				this.cmdM9,
				this.cmdM10,
				this.cmdM11,
				this.cmdM12});
			this.cmdDtRange.Image = global::Gartevex.Properties.Resources.iDateRange;
			this.cmdDtRange.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdDtRange.Name = "cmdDtRange";
			this.cmdDtRange.Size = new System.Drawing.Size(83, 33);
			this.cmdDtRange.Text = "Date Range";
			this.cmdDtRange.ToolTipText = "Change Date Range";
			this.cmdDtRange.Click += new System.EventHandler(this.cmdDtRange_ButtonClick);
			// 
			// cmdDRangeWholeYear
			// 
			this.cmdDRangeWholeYear.Name = "cmdDRangeWholeYear";
			this.cmdDRangeWholeYear.Size = new System.Drawing.Size(156, 22);
			this.cmdDRangeWholeYear.Text = "Whole Year";
			this.cmdDRangeWholeYear.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(153, 6);
			// 
			// cmdFirstHalf
			// 
			this.cmdFirstHalf.Name = "cmdFirstHalf";
			this.cmdFirstHalf.Size = new System.Drawing.Size(156, 22);
			this.cmdFirstHalf.Text = "First Half";
			this.cmdFirstHalf.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdSecondHalf
			// 
			this.cmdSecondHalf.Name = "cmdSecondHalf";
			this.cmdSecondHalf.Size = new System.Drawing.Size(156, 22);
			this.cmdSecondHalf.Text = "Second Half";
			this.cmdSecondHalf.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(153, 6);
			// 
			// cmdFirstQuarter
			// 
			this.cmdFirstQuarter.Name = "cmdFirstQuarter";
			this.cmdFirstQuarter.Size = new System.Drawing.Size(156, 22);
			this.cmdFirstQuarter.Text = "First Quarter";
			this.cmdFirstQuarter.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdSecondQuarter
			// 
			this.cmdSecondQuarter.Name = "cmdSecondQuarter";
			this.cmdSecondQuarter.Size = new System.Drawing.Size(156, 22);
			this.cmdSecondQuarter.Text = "Second Quarter";
			this.cmdSecondQuarter.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdThirdQuarter
			// 
			this.cmdThirdQuarter.Name = "cmdThirdQuarter";
			this.cmdThirdQuarter.Size = new System.Drawing.Size(156, 22);
			this.cmdThirdQuarter.Text = "Third Quarter";
			this.cmdThirdQuarter.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdForthQuarter
			// 
			this.cmdForthQuarter.Name = "cmdForthQuarter";
			this.cmdForthQuarter.Size = new System.Drawing.Size(156, 22);
			this.cmdForthQuarter.Text = "Forth Quarter";
			this.cmdForthQuarter.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(153, 6);
			// 
			// cmdM1
			// 
			this.cmdM1.Name = "cmdM1";
			this.cmdM1.Size = new System.Drawing.Size(156, 22);
			this.cmdM1.Text = "M1";
			this.cmdM1.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdM2
			// 
			this.cmdM2.Name = "cmdM2";
			this.cmdM2.Size = new System.Drawing.Size(156, 22);
			this.cmdM2.Text = "M2";
			this.cmdM2.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdM3
			// 
			this.cmdM3.Name = "cmdM3";
			this.cmdM3.Size = new System.Drawing.Size(156, 22);
			this.cmdM3.Text = "M3";
			this.cmdM3.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdM4
			// 
			this.cmdM4.Name = "cmdM4";
			this.cmdM4.Size = new System.Drawing.Size(156, 22);
			this.cmdM4.Text = "M4";
			this.cmdM4.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdM5
			// 
			this.cmdM5.Name = "cmdM5";
			this.cmdM5.Size = new System.Drawing.Size(156, 22);
			this.cmdM5.Text = "M5";
			this.cmdM5.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdM6
			// 
			this.cmdM6.Name = "cmdM6";
			this.cmdM6.Size = new System.Drawing.Size(156, 22);
			this.cmdM6.Text = "M6";
			this.cmdM6.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdM7
			// 
			this.cmdM7.Name = "cmdM7";
			this.cmdM7.Size = new System.Drawing.Size(156, 22);
			this.cmdM7.Text = "M7";
			this.cmdM7.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdM8
			// 
			this.cmdM8.Name = "cmdM8";
			this.cmdM8.Size = new System.Drawing.Size(156, 22);
			this.cmdM8.Text = "M8";
			this.cmdM8.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdM9
			// 
			this.cmdM9.Name = "cmdM9";
			this.cmdM9.Size = new System.Drawing.Size(156, 22);
			this.cmdM9.Text = "M9";
			this.cmdM9.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdM10
			// 
			this.cmdM10.Name = "cmdM10";
			this.cmdM10.Size = new System.Drawing.Size(156, 22);
			this.cmdM10.Text = "M10";
			this.cmdM10.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdM11
			// 
			this.cmdM11.Name = "cmdM11";
			this.cmdM11.Size = new System.Drawing.Size(156, 22);
			this.cmdM11.Text = "M11";
			this.cmdM11.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdM12
			// 
			this.cmdM12.Name = "cmdM12";
			this.cmdM12.Size = new System.Drawing.Size(156, 22);
			this.cmdM12.Text = "M12";
			this.cmdM12.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// cmdDrPrev
			// 
			this.cmdDrPrev.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdDrPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdDrPrev.Image = global::Gartevex.Properties.Resources.iPrevYear;
			this.cmdDrPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdDrPrev.Name = "cmdDrPrev";
			this.cmdDrPrev.Size = new System.Drawing.Size(23, 33);
			this.cmdDrPrev.Text = "toolStripButton2";
			this.cmdDrPrev.Click += new System.EventHandler(this.dateRangeChange);
			// 
			// sepTotals
			// 
			this.sepTotals.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.sepTotals.Name = "sepTotals";
			this.sepTotals.Size = new System.Drawing.Size(6, 36);
			// 
			// lblSelectedAvg
			// 
			this.lblSelectedAvg.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lblSelectedAvg.Name = "lblSelectedAvg";
			this.lblSelectedAvg.Size = new System.Drawing.Size(86, 33);
			this.lblSelectedAvg.Text = "toolStripLabel2";
			this.lblSelectedAvg.Visible = false;
			// 
			// lblSelectedAvgLbl
			// 
			this.lblSelectedAvgLbl.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lblSelectedAvgLbl.Name = "lblSelectedAvgLbl";
			this.lblSelectedAvgLbl.Size = new System.Drawing.Size(53, 33);
			this.lblSelectedAvgLbl.Text = "Average:";
			this.lblSelectedAvgLbl.Visible = false;
			// 
			// lblSelectedTotal
			// 
			this.lblSelectedTotal.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lblSelectedTotal.Margin = new System.Windows.Forms.Padding(0, 1, 12, 2);
			this.lblSelectedTotal.Name = "lblSelectedTotal";
			this.lblSelectedTotal.Size = new System.Drawing.Size(86, 33);
			this.lblSelectedTotal.Text = "toolStripLabel1";
			this.lblSelectedTotal.Visible = false;
			// 
			// lblSelectedTotalLbl
			// 
			this.lblSelectedTotalLbl.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lblSelectedTotalLbl.Name = "lblSelectedTotalLbl";
			this.lblSelectedTotalLbl.Size = new System.Drawing.Size(35, 33);
			this.lblSelectedTotalLbl.Text = "Total:";
			this.lblSelectedTotalLbl.Visible = false;
			// 
			// lblSelectedCount
			// 
			this.lblSelectedCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lblSelectedCount.Margin = new System.Windows.Forms.Padding(0, 1, 12, 2);
			this.lblSelectedCount.Name = "lblSelectedCount";
			this.lblSelectedCount.Size = new System.Drawing.Size(86, 33);
			this.lblSelectedCount.Text = "toolStripLabel1";
			this.lblSelectedCount.Visible = false;
			// 
			// lblSelectedCountLbl
			// 
			this.lblSelectedCountLbl.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lblSelectedCountLbl.Name = "lblSelectedCountLbl";
			this.lblSelectedCountLbl.Size = new System.Drawing.Size(43, 33);
			this.lblSelectedCountLbl.Text = "Count:";
			this.lblSelectedCountLbl.Visible = false;
			// 
			// cmdSlectId
			// 
			this.cmdSlectId.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cmdSlectId.Image = ((System.Drawing.Image)(resources.GetObject("cmdSlectId.Image")));
			this.cmdSlectId.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdSlectId.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.cmdSlectId.Name = "cmdSlectId";
			this.cmdSlectId.Size = new System.Drawing.Size(42, 33);
			this.cmdSlectId.Text = "Select";
			this.cmdSlectId.Click += new System.EventHandler(this.cmdSlectId_Click);
			// 
			// cmdIncomplete
			// 
			this.cmdIncomplete.BackColor = System.Drawing.Color.LightSalmon;
			this.cmdIncomplete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cmdIncomplete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdIncomplete.ForeColor = System.Drawing.Color.Black;
			this.cmdIncomplete.Image = ((System.Drawing.Image)(resources.GetObject("cmdIncomplete.Image")));
			this.cmdIncomplete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdIncomplete.Name = "cmdIncomplete";
			this.cmdIncomplete.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.cmdIncomplete.Size = new System.Drawing.Size(189, 33);
			this.cmdIncomplete.Text = "Incomplete - Refresh Required";
			this.cmdIncomplete.Visible = false;
			this.cmdIncomplete.Click += new System.EventHandler(this.cmdIncomplete_Click);
			// 
			// cmdRebuildReq
			// 
			this.cmdRebuildReq.BackColor = System.Drawing.Color.Red;
			this.cmdRebuildReq.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cmdRebuildReq.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
			this.cmdRebuildReq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.cmdRebuildReq.Image = ((System.Drawing.Image)(resources.GetObject("cmdRebuildReq.Image")));
			this.cmdRebuildReq.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdRebuildReq.Name = "cmdRebuildReq";
			this.cmdRebuildReq.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.cmdRebuildReq.Size = new System.Drawing.Size(125, 33);
			this.cmdRebuildReq.Text = "Rebuild Required";
			this.cmdRebuildReq.Visible = false;
			this.cmdRebuildReq.Click += new System.EventHandler(this.cmdRebuildReq_Click);
			// 
			// PanOuter
			// 
			this.PanOuter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.PanOuter.Controls.Add(this.panBrOuter);
			this.PanOuter.Location = new System.Drawing.Point(0, 72);
			this.PanOuter.Name = "PanOuter";
			this.PanOuter.Size = new System.Drawing.Size(1417, 448);
			this.PanOuter.TabIndex = 14;
			// 
			// panBrOuter
			// 
			this.panBrOuter.Controls.Add(this.previewSplitter);
			this.panBrOuter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panBrOuter.Location = new System.Drawing.Point(0, 0);
			this.panBrOuter.Name = "panBrOuter";
			this.panBrOuter.Size = new System.Drawing.Size(1417, 448);
			this.panBrOuter.TabIndex = 14;
			// 
			// previewSplitter
			// 
			this.previewSplitter.BackColor = System.Drawing.Color.Transparent;
			this.previewSplitter.Config = "0.720536344389555";
			this.previewSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewSplitter.Location = new System.Drawing.Point(0, 0);
			this.previewSplitter.Name = "previewSplitter";
			this.previewSplitter.Panel1.Controls.Add(this.panBr);
			this.previewSplitter.Panel2.Controls.Add(this.smlPreview);
			this.previewSplitter.Size = new System.Drawing.Size(1417, 448);
			this.previewSplitter.SplitterDistance = 1021;
			this.previewSplitter.SplitterWidth = 4;
			this.previewSplitter.TabIndex = 13;
			// 
			// panBr
			// 
			this.panBr.Controls.Add(this.panRows);
			this.panBr.Controls.Add(this.vScroll);
			this.panBr.Controls.Add(this.brTabs);
			this.panBr.Controls.Add(this.hScroll);
			this.panBr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panBr.Location = new System.Drawing.Point(0, 0);
			this.panBr.Name = "panBr";
			this.panBr.Size = new System.Drawing.Size(1021, 448);
			this.panBr.TabIndex = 12;
			// 
			// panRows
			// 
			this.panRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panRows.BackColor = System.Drawing.Color.DarkGreen;
			this.panRows.Location = new System.Drawing.Point(0, 0);
			this.panRows.Name = "panRows";
			this.panRows.Size = new System.Drawing.Size(1005, 412);
			this.panRows.TabIndex = 6;
			this.panRows.DoubleClick += new System.EventHandler(this.panRows_DoubleClick);
			this.panRows.Paint += new System.Windows.Forms.PaintEventHandler(this.panRows_Paint);
			this.panRows.SizeChanged += new System.EventHandler(this.panRows_SizeChanged);
			this.panRows.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panRows_MouseMove);
			this.panRows.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panRows_MouseDoubleClick);
			this.panRows.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panRows_MouseDown);
			this.panRows.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panRows_MouseUp);
			// 
			// vScroll
			// 
			this.vScroll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.vScroll.Location = new System.Drawing.Point(1005, 0);
			this.vScroll.Name = "vScroll";
			this.vScroll.Size = new System.Drawing.Size(16, 412);
			this.vScroll.TabIndex = 6;
			this.vScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScroll_Scroll);
			// 
			// brTabs
			// 
			this.brTabs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.brTabs.Location = new System.Drawing.Point(0, 428);
			this.brTabs.Name = "brTabs";
			this.brTabs.Size = new System.Drawing.Size(1021, 18);
			this.brTabs.TabIndex = 8;
			this.brTabs.TabClicked += new Gartevex.LorroVik.Engine.Panels.TabClicked(this.brTabs_TabClicked);
			// 
			// hScroll
			// 
			this.hScroll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.hScroll.Location = new System.Drawing.Point(0, 412);
			this.hScroll.Name = "hScroll";
			this.hScroll.Size = new System.Drawing.Size(1005, 16);
			this.hScroll.TabIndex = 7;
			this.hScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScroll_Scroll);
			// 
			// smlPreview
			// 
			this.smlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.smlPreview.aqStrID = null;
			this.smlPreview.BackColor = System.Drawing.Color.White;
			this.smlPreview.IsMsgParsing = true;
			this.smlPreview.Location = new System.Drawing.Point(3, 1);
			this.smlPreview.Name = "smlPreview";
			this.smlPreview.Size = new System.Drawing.Size(388, 446);
			this.smlPreview.SMLText = "";
			this.smlPreview.TabIndex = 3;
			// 
			// toolStripOne
			// 
			this.toolStripOne.AutoSize = false;
			this.toolStripOne.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripOne.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStripOne.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.cmdBack,
				this.cmdQHelp,
				this.cmdDashBoard,
				this.cmbModes,
				this.cmdOptions,
				this.toolStripSeparator1,
				this.cmdRefresh,
				this.cmdSave,
				this.toolStripSeparator4,
				this.cmdFilter,
				this.toolStripSeparator3,
				this.cmdSort,
				this.cmdNextDup,
				this.cmdPrevDup,
				this.cmdCols,
				this.cmdPrint,
				this.toolStripSeparator2,
				this.cmdAcc,
				this.cmdAddVou,
				this.cmdDelVou,
				this.cmdPrintVou,
				this.cmdLock,
				this.cmdUnlock,
				this.toolStripSeparator5,
				this.cmdZeroBlank,
				this.cmdPrintName,
				this.cmdPreview,
				this.toolStripSeparator6,
				this.cmdColPlus,
				this.cmdColMinus,
				this.cmdZoomIn,
				this.cmdZoomOut,
				this.cmdClearSearch,
				this.cmdPrev,
				this.cmdNext,
				this.lblQsNotFound,
				this.txtFind,
				this.lblFindText,
				this.lblFind,
				this.toolStripSeparator7,
				this.cmdPercent,
				this.cmdExport,
				this.cmdEditUserInput});
			this.toolStripOne.Location = new System.Drawing.Point(0, 36);
			this.toolStripOne.Name = "toolStripOne";
			this.toolStripOne.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStripOne.Size = new System.Drawing.Size(1417, 36);
			this.toolStripOne.TabIndex = 9;
			this.toolStripOne.Text = "toolStrip1";
			// 
			// cmdBack
			// 
			this.cmdBack.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdBack.AutoSize = false;
			this.cmdBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdBack.Image = global::Gartevex.Properties.Resources.iClose;
			this.cmdBack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(32, 32);
			this.cmdBack.Text = "Back (Esc)";
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			// 
			// cmdQHelp
			// 
			this.cmdQHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdQHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdQHelp.Image = global::Gartevex.Properties.Resources.iBallon;
			this.cmdQHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdQHelp.Name = "cmdQHelp";
			this.cmdQHelp.Size = new System.Drawing.Size(28, 33);
			this.cmdQHelp.Text = "toolStripButton1";
			this.cmdQHelp.ToolTipText = "Quick Help";
			this.cmdQHelp.Click += new System.EventHandler(this.cmdQHelp_Click);
			// 
			// cmdDashBoard
			// 
			this.cmdDashBoard.AutoSize = false;
			this.cmdDashBoard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdDashBoard.Image = global::Gartevex.Properties.Resources.iLeft;
			this.cmdDashBoard.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdDashBoard.Name = "cmdDashBoard";
			this.cmdDashBoard.Size = new System.Drawing.Size(32, 32);
			this.cmdDashBoard.Text = "Dashboard";
			this.cmdDashBoard.Click += new System.EventHandler(this.cmdDashBoard_Click);
			// 
			// cmbModes
			// 
			this.cmbModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModes.Name = "cmbModes";
			this.cmbModes.Size = new System.Drawing.Size(121, 36);
			this.cmbModes.SelectedIndexChanged += new System.EventHandler(this.cmbModes_SelectedIndexChanged);
			// 
			// cmdOptions
			// 
			this.cmdOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdOptions.Image = global::Gartevex.Properties.Resources.iCmdOpt;
			this.cmdOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdOptions.Name = "cmdOptions";
			this.cmdOptions.Size = new System.Drawing.Size(28, 33);
			this.cmdOptions.Tag = "bcOptions";
			this.cmdOptions.Text = "Options";
			this.cmdOptions.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
			// 
			// cmdRefresh
			// 
			this.cmdRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdRefresh.Image = global::Gartevex.Properties.Resources.iRefresh;
			this.cmdRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdRefresh.Name = "cmdRefresh";
			this.cmdRefresh.Size = new System.Drawing.Size(28, 33);
			this.cmdRefresh.Tag = "bcRefresh";
			this.cmdRefresh.Text = "Refresh Data";
			this.cmdRefresh.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdSave
			// 
			this.cmdSave.AutoSize = false;
			this.cmdSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdSave.Image = global::Gartevex.Properties.Resources.iSave;
			this.cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(32, 32);
			this.cmdSave.Tag = "bcSave";
			this.cmdSave.Text = "Save (Ctrl + S)";
			this.cmdSave.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
			// 
			// cmdFilter
			// 
			this.cmdFilter.AutoSize = false;
			this.cmdFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdFilter.Image = global::Gartevex.Properties.Resources.iFilter;
			this.cmdFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdFilter.Name = "cmdFilter";
			this.cmdFilter.Size = new System.Drawing.Size(32, 32);
			this.cmdFilter.Tag = "bcFilter";
			this.cmdFilter.Text = "Filters (Ctrl + Q)";
			this.cmdFilter.ToolTipText = "Filter Data";
			this.cmdFilter.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 36);
			// 
			// cmdSort
			// 
			this.cmdSort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdSort.Image = global::Gartevex.Properties.Resources.iSort;
			this.cmdSort.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdSort.Name = "cmdSort";
			this.cmdSort.Size = new System.Drawing.Size(28, 33);
			this.cmdSort.Tag = "bcSort";
			this.cmdSort.Text = "toolStripButton1";
			this.cmdSort.ToolTipText = "Sort Data";
			this.cmdSort.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdNextDup
			// 
			this.cmdNextDup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdNextDup.Image = global::Gartevex.Properties.Resources.FindDupNext;
			this.cmdNextDup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdNextDup.Name = "cmdNextDup";
			this.cmdNextDup.Size = new System.Drawing.Size(28, 33);
			this.cmdNextDup.Text = "Find Next Duplicate (Ctrl+D)";
			this.cmdNextDup.Click += new System.EventHandler(this.cmdNextDup_Click);
			// 
			// cmdPrevDup
			// 
			this.cmdPrevDup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdPrevDup.Image = global::Gartevex.Properties.Resources.FindDupPrev;
			this.cmdPrevDup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdPrevDup.Name = "cmdPrevDup";
			this.cmdPrevDup.Size = new System.Drawing.Size(28, 33);
			this.cmdPrevDup.Text = "Find Previous Duplicate (Ctrl+Shift+D)";
			this.cmdPrevDup.Click += new System.EventHandler(this.cmdPrevDup_Click);
			// 
			// cmdCols
			// 
			this.cmdCols.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cmdCols.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.cmdCusFld,
				this.cmdAddCompCol,
				this.cmdAccDetCols,
				this.cmdItemDetCols,
				this.cmdVouDetCols,
				this.toolStripMenuItem4,
				this.cmdShowCols,
				this.cmdFit});
			this.cmdCols.Image = ((System.Drawing.Image)(resources.GetObject("cmdCols.Image")));
			this.cmdCols.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdCols.Name = "cmdCols";
			this.cmdCols.Size = new System.Drawing.Size(68, 33);
			this.cmdCols.Text = "Columns";
			// 
			// cmdCusFld
			// 
			this.cmdCusFld.Name = "cmdCusFld";
			this.cmdCusFld.Size = new System.Drawing.Size(232, 22);
			this.cmdCusFld.Tag = "bcAddCusFld";
			this.cmdCusFld.Text = "Add Custom Field Column";
			this.cmdCusFld.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdAddCompCol
			// 
			this.cmdAddCompCol.Name = "cmdAddCompCol";
			this.cmdAddCompCol.Size = new System.Drawing.Size(232, 22);
			this.cmdAddCompCol.Tag = "bcAddCompCol";
			this.cmdAddCompCol.Text = "Add Computed Column";
			this.cmdAddCompCol.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdAccDetCols
			// 
			this.cmdAccDetCols.Name = "cmdAccDetCols";
			this.cmdAccDetCols.Size = new System.Drawing.Size(232, 22);
			this.cmdAccDetCols.Tag = "bcAccDetCols";
			this.cmdAccDetCols.Text = "Account Detail Columns";
			this.cmdAccDetCols.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdItemDetCols
			// 
			this.cmdItemDetCols.Name = "cmdItemDetCols";
			this.cmdItemDetCols.Size = new System.Drawing.Size(232, 22);
			this.cmdItemDetCols.Tag = "bcItemDetCols";
			this.cmdItemDetCols.Text = "Item Detail Columns";
			this.cmdItemDetCols.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdVouDetCols
			// 
			this.cmdVouDetCols.Name = "cmdVouDetCols";
			this.cmdVouDetCols.Size = new System.Drawing.Size(232, 22);
			this.cmdVouDetCols.Tag = "bcVouDetCols";
			this.cmdVouDetCols.Text = "Voucher Detail Columns";
			this.cmdVouDetCols.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(229, 6);
			// 
			// cmdShowCols
			// 
			this.cmdShowCols.Name = "cmdShowCols";
			this.cmdShowCols.Size = new System.Drawing.Size(232, 22);
			this.cmdShowCols.Tag = "bcShowCols";
			this.cmdShowCols.Text = "Show (Unhide) Columns";
			this.cmdShowCols.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdFit
			// 
			this.cmdFit.Image = global::Gartevex.Properties.Resources.iFitCol;
			this.cmdFit.Name = "cmdFit";
			this.cmdFit.Size = new System.Drawing.Size(232, 22);
			this.cmdFit.Tag = "bcFitCol";
			this.cmdFit.Text = "Fit Columns to Width (Alt+W)";
			this.cmdFit.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdPrint
			// 
			this.cmdPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdPrint.Image = global::Gartevex.Properties.Resources.iPrint;
			this.cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdPrint.Name = "cmdPrint";
			this.cmdPrint.Size = new System.Drawing.Size(28, 33);
			this.cmdPrint.Tag = "bcPrint";
			this.cmdPrint.Text = "Print (Alt+P)";
			this.cmdPrint.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 36);
			// 
			// cmdAcc
			// 
			this.cmdAcc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdAcc.Image = global::Gartevex.Properties.Resources.iAcc;
			this.cmdAcc.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdAcc.Name = "cmdAcc";
			this.cmdAcc.Size = new System.Drawing.Size(28, 33);
			this.cmdAcc.Tag = "bcAcc";
			this.cmdAcc.Text = "Manage Accounts (Ctrl + A)";
			this.cmdAcc.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdAddVou
			// 
			this.cmdAddVou.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdAddVou.Image = global::Gartevex.Properties.Resources.iVouAdd;
			this.cmdAddVou.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdAddVou.Name = "cmdAddVou";
			this.cmdAddVou.Size = new System.Drawing.Size(28, 33);
			this.cmdAddVou.Tag = "bcAddVou";
			this.cmdAddVou.Text = "Add Vouchers (Ctrl + V)";
			this.cmdAddVou.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdDelVou
			// 
			this.cmdDelVou.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdDelVou.Image = global::Gartevex.Properties.Resources.iVouDel;
			this.cmdDelVou.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdDelVou.Name = "cmdDelVou";
			this.cmdDelVou.Size = new System.Drawing.Size(28, 33);
			this.cmdDelVou.Tag = "bcDelVou";
			this.cmdDelVou.Text = "Delete Vouchers";
			this.cmdDelVou.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdPrintVou
			// 
			this.cmdPrintVou.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdPrintVou.Image = global::Gartevex.Properties.Resources.iPrintVou;
			this.cmdPrintVou.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdPrintVou.Name = "cmdPrintVou";
			this.cmdPrintVou.Size = new System.Drawing.Size(28, 33);
			this.cmdPrintVou.Tag = "bcPrnVou";
			this.cmdPrintVou.Text = "Print Vouchers";
			this.cmdPrintVou.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdLock
			// 
			this.cmdLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdLock.Image = global::Gartevex.Properties.Resources.iLock;
			this.cmdLock.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdLock.Name = "cmdLock";
			this.cmdLock.Size = new System.Drawing.Size(28, 33);
			this.cmdLock.Tag = "bcLock";
			this.cmdLock.Text = "Lock Vouchers";
			this.cmdLock.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdUnlock
			// 
			this.cmdUnlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdUnlock.Image = global::Gartevex.Properties.Resources.iUnlock;
			this.cmdUnlock.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdUnlock.Name = "cmdUnlock";
			this.cmdUnlock.Size = new System.Drawing.Size(28, 33);
			this.cmdUnlock.Tag = "bcUnlock";
			this.cmdUnlock.Text = "Unlock Vouchers";
			this.cmdUnlock.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 36);
			// 
			// cmdZeroBlank
			// 
			this.cmdZeroBlank.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdZeroBlank.Image = global::Gartevex.Properties.Resources.iZeroBlank;
			this.cmdZeroBlank.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdZeroBlank.Name = "cmdZeroBlank";
			this.cmdZeroBlank.Size = new System.Drawing.Size(28, 33);
			this.cmdZeroBlank.Tag = "bcZeorBlank";
			this.cmdZeroBlank.ToolTipText = "Show Zeros as Blank (Alt+Z)";
			this.cmdZeroBlank.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdPrintName
			// 
			this.cmdPrintName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdPrintName.Image = global::Gartevex.Properties.Resources.iPrName;
			this.cmdPrintName.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdPrintName.Name = "cmdPrintName";
			this.cmdPrintName.Size = new System.Drawing.Size(28, 33);
			this.cmdPrintName.Tag = "bcPrintName";
			this.cmdPrintName.Text = "Use Print Name";
			this.cmdPrintName.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdPreview
			// 
			this.cmdPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdPreview.Image = global::Gartevex.Properties.Resources.iPreview;
			this.cmdPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdPreview.Name = "cmdPreview";
			this.cmdPreview.Size = new System.Drawing.Size(28, 33);
			this.cmdPreview.Text = "Show Preview";
			this.cmdPreview.Click += new System.EventHandler(this.cmdPreview_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 36);
			// 
			// cmdColPlus
			// 
			this.cmdColPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdColPlus.Image = global::Gartevex.Properties.Resources.iColPlus;
			this.cmdColPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdColPlus.Name = "cmdColPlus";
			this.cmdColPlus.Size = new System.Drawing.Size(28, 33);
			this.cmdColPlus.Tag = "bcColPlus";
			this.cmdColPlus.Text = "Increase Column Widths";
			this.cmdColPlus.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdColMinus
			// 
			this.cmdColMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdColMinus.Image = global::Gartevex.Properties.Resources.iColMinus;
			this.cmdColMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdColMinus.Name = "cmdColMinus";
			this.cmdColMinus.Size = new System.Drawing.Size(28, 33);
			this.cmdColMinus.Tag = "bcColMinus";
			this.cmdColMinus.Text = "Decrease Column Widths";
			this.cmdColMinus.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdZoomIn
			// 
			this.cmdZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdZoomIn.Image = global::Gartevex.Properties.Resources.iZoomIn;
			this.cmdZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdZoomIn.Name = "cmdZoomIn";
			this.cmdZoomIn.Size = new System.Drawing.Size(28, 33);
			this.cmdZoomIn.Tag = "bcZoomIn";
			this.cmdZoomIn.Text = "Zoom In (Larger Text)";
			this.cmdZoomIn.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdZoomOut
			// 
			this.cmdZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdZoomOut.Image = global::Gartevex.Properties.Resources.iZoomOut;
			this.cmdZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdZoomOut.Name = "cmdZoomOut";
			this.cmdZoomOut.Size = new System.Drawing.Size(28, 33);
			this.cmdZoomOut.Tag = "bcZoomOut";
			this.cmdZoomOut.Text = "Zoom Out (Smaller Text)";
			this.cmdZoomOut.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdClearSearch
			// 
			this.cmdClearSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdClearSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdClearSearch.Image = global::Gartevex.Properties.Resources.iClear;
			this.cmdClearSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdClearSearch.Name = "cmdClearSearch";
			this.cmdClearSearch.Size = new System.Drawing.Size(28, 33);
			this.cmdClearSearch.Text = "Clear";
			this.cmdClearSearch.Visible = false;
			this.cmdClearSearch.Click += new System.EventHandler(this.cmdClearSearch_Click);
			// 
			// cmdPrev
			// 
			this.cmdPrev.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdPrev.Image = global::Gartevex.Properties.Resources.iUp;
			this.cmdPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdPrev.Name = "cmdPrev";
			this.cmdPrev.Size = new System.Drawing.Size(28, 33);
			this.cmdPrev.Text = "Find Previous";
			this.cmdPrev.Visible = false;
			this.cmdPrev.Click += new System.EventHandler(this.cmdPrev_Click);
			// 
			// cmdNext
			// 
			this.cmdNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdNext.Image = global::Gartevex.Properties.Resources.iDown;
			this.cmdNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Size = new System.Drawing.Size(28, 33);
			this.cmdNext.Text = "Find Next (F3)";
			this.cmdNext.Visible = false;
			this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
			// 
			// lblQsNotFound
			// 
			this.lblQsNotFound.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lblQsNotFound.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQsNotFound.ForeColor = System.Drawing.Color.Red;
			this.lblQsNotFound.Name = "lblQsNotFound";
			this.lblQsNotFound.Size = new System.Drawing.Size(63, 33);
			this.lblQsNotFound.Text = "Not Found";
			this.lblQsNotFound.Visible = false;
			// 
			// txtFind
			// 
			this.txtFind.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.txtFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(100, 36);
			this.txtFind.Visible = false;
			this.txtFind.Leave += new System.EventHandler(this.txtFind_Leave);
			this.txtFind.TextChanged += new System.EventHandler(this.txtFind_TextChanged);
			// 
			// lblFindText
			// 
			this.lblFindText.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lblFindText.AutoSize = false;
			this.lblFindText.BackColor = System.Drawing.Color.Gainsboro;
			this.lblFindText.Name = "lblFindText";
			this.lblFindText.Size = new System.Drawing.Size(100, 22);
			this.lblFindText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblFindText.Click += new System.EventHandler(this.lblFindText_Click);
			// 
			// lblFind
			// 
			this.lblFind.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.lblFind.Name = "lblFind";
			this.lblFind.Size = new System.Drawing.Size(33, 33);
			this.lblFind.Text = "Find:";
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 36);
			// 
			// cmdPercent
			// 
			this.cmdPercent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdPercent.Image = global::Gartevex.Properties.Resources.iCmdPerc;
			this.cmdPercent.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdPercent.Name = "cmdPercent";
			this.cmdPercent.Size = new System.Drawing.Size(28, 33);
			this.cmdPercent.Tag = "";
			this.cmdPercent.Text = "Percent Mode";
			this.cmdPercent.Click += new System.EventHandler(this.cmdPercent_Click);
			// 
			// cmdExport
			// 
			this.cmdExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdExport.Image = global::Gartevex.Properties.Resources.iExport;
			this.cmdExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdExport.Name = "cmdExport";
			this.cmdExport.Size = new System.Drawing.Size(28, 33);
			this.cmdExport.Tag = "bcExp";
			this.cmdExport.Text = "Export Data";
			this.cmdExport.Click += new System.EventHandler(this.ProcessToolbarCommand);
			// 
			// cmdEditUserInput
			// 
			this.cmdEditUserInput.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cmdEditUserInput.Image = ((System.Drawing.Image)(resources.GetObject("cmdEditUserInput.Image")));
			this.cmdEditUserInput.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdEditUserInput.Name = "cmdEditUserInput";
			this.cmdEditUserInput.Size = new System.Drawing.Size(82, 33);
			this.cmdEditUserInput.Text = "EditUserInput";
			this.cmdEditUserInput.Click += new System.EventHandler(this.cmdEditUserInput_Click);
			// 
			// pBrPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.toolStripOne);
			this.Controls.Add(this.toolStripTwo);
			this.Controls.Add(this.PanOuter);
			this.Name = "pBrPanel";
			this.Size = new System.Drawing.Size(1417, 520);
			this.Load += new System.EventHandler(this.brPanel_Load);
			this.Enter += new System.EventHandler(this.pBrPanel_Enter);
			this.menuTitle.ResumeLayout(false);
			this.toolStripTwo.ResumeLayout(false);
			this.toolStripTwo.PerformLayout();
			this.PanOuter.ResumeLayout(false);
			this.panBrOuter.ResumeLayout(false);
			this.previewSplitter.Panel1.ResumeLayout(false);
			this.previewSplitter.Panel2.ResumeLayout(false);
			this.previewSplitter.ResumeLayout(false);
			this.panBr.ResumeLayout(false);
			this.toolStripOne.ResumeLayout(false);
			this.toolStripOne.PerformLayout();
			this.ResumeLayout(false);

		}
    }
}
