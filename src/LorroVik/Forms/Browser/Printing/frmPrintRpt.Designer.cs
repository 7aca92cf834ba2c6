using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Browsers.Printing;
using GARTEVEX.Core.Browsers;
using GARTEVEX.Core.Browsers.Printing;
using GARTEVEX.Core.Common;
using Gartevex.Printing.Other;
using Font = GARTEVEX.Core.Browsers.Printing.AqFont;
using Gartevex.Properties;
using Gartevex.LorroVik.Engine.Panels;


namespace Gartevex.LorroVik.Forms.Browser.Printing
{
	partial class frmPrintRpt
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		private Button cmdPDF;
		private Button cmdPreview;
		private Panel panel2;
		private Panel ScrollPanal;
	    private pWheelPanel panPreview;
	    private Panel panTB;
		private ToolStrip toolStripOne;
		private ToolStripButton cmdZoomIn;
		private ToolStripButton cmdZoomOut;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton cmdPrint;
		private ToolStripButton cmdFit;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripLabel toolStripLabel1;
		private ToolStripLabel lblFontSize;
		private ToolStripButton cmdFontSizeMinus;
		private ToolStripButton cmdFontSizePlus;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripLabel toolStripLabel2;
		private ToolStripComboBox cmbPrinter;
		private ToolStripLabel toolStripLabel3;
		private ToolStripComboBox cmbPaperSize;
		private ToolStripButton radPortrait;
		private ToolStripButton radLandscape;
		private ToolStripButton cmdCountPages;
		private ToolStripButton chkHrzLines;
		private ToolStripButton chkVertLines;
		private ToolStripComboBox cmbNumCopies;
		private ToolStripLabel toolStripLabel4;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintRpt));
            this.cmdPDF = new System.Windows.Forms.Button();
            this.cmdPreview = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ScrollPanal = new System.Windows.Forms.Panel();
            this.panPreview = new Gartevex.LorroVik.Engine.Panels.pWheelPanel();
            this.panTB = new System.Windows.Forms.Panel();
            this.toolStripOne = new System.Windows.Forms.ToolStrip();
            this.cmdZoomIn = new System.Windows.Forms.ToolStripButton();
            this.cmdZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lblFontSize = new System.Windows.Forms.ToolStripLabel();
            this.cmdFontSizeMinus = new System.Windows.Forms.ToolStripButton();
            this.cmdFontSizePlus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdFit = new System.Windows.Forms.ToolStripButton();
            this.chkVertLines = new System.Windows.Forms.ToolStripButton();
            this.chkHrzLines = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.cmbPrinter = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cmbPaperSize = new System.Windows.Forms.ToolStripComboBox();
            this.radPortrait = new System.Windows.Forms.ToolStripButton();
            this.radLandscape = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdCountPages = new System.Windows.Forms.ToolStripButton();
            this.cmdPrint = new System.Windows.Forms.ToolStripButton();
            this.cmbNumCopies = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ScrollPanal.SuspendLayout();
            this.panTB.SuspendLayout();
            this.toolStripOne.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(1214, 621);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.panTB);
            this.panCtrls.Controls.Add(this.panel2);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(1206, 613);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(1141, 3);
            this.panButtons.Size = new System.Drawing.Size(70, 615);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(1023, 409);
            // 
            // cmdPDF
            // 
            this.cmdPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdPDF.BackColor = System.Drawing.Color.White;
            this.cmdPDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPDF.Location = new System.Drawing.Point(7, 16);
            this.cmdPDF.Name = "cmdPDF";
            this.cmdPDF.Size = new System.Drawing.Size(95, 23);
            this.cmdPDF.TabIndex = 10;
            this.cmdPDF.Text = "Print to PDF";
            this.cmdPDF.UseVisualStyleBackColor = false;
            this.cmdPDF.Visible = false;
            this.cmdPDF.Click += new System.EventHandler(this.cmdPDF_Click);
            // 
            // cmdPreview
            // 
            this.cmdPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdPreview.BackColor = System.Drawing.Color.White;
            this.cmdPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPreview.Location = new System.Drawing.Point(108, 16);
            this.cmdPreview.Name = "cmdPreview";
            this.cmdPreview.Size = new System.Drawing.Size(95, 23);
            this.cmdPreview.TabIndex = 9;
            this.cmdPreview.Text = "Preview";
            this.cmdPreview.UseVisualStyleBackColor = false;
            this.cmdPreview.Visible = false;
            this.cmdPreview.Click += new System.EventHandler(this.cmdPreview_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.cmdPreview);
            this.panel2.Controls.Add(this.cmdPDF);
            this.panel2.Location = new System.Drawing.Point(994, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 45);
            this.panel2.TabIndex = 11;
            this.panel2.Visible = false;
            // 
            // ScrollPanal
            // 
            this.ScrollPanal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.ScrollPanal.AutoScroll = true;
            this.ScrollPanal.Controls.Add(this.panPreview);
            this.ScrollPanal.Location = new System.Drawing.Point(0, 36);
            this.ScrollPanal.Name = "ScrollPanal";
            this.ScrollPanal.Size = new System.Drawing.Size(1205, 577);
            this.ScrollPanal.TabIndex = 12;
            // 
            // panPreview
            // 
            this.panPreview.BackColor = System.Drawing.Color.White;
            this.panPreview.Location = new System.Drawing.Point(0, 0);
            this.panPreview.Name = "panPreview";
            this.panPreview.Size = new System.Drawing.Size(100, 100);
            this.panPreview.TabIndex = 0;
            this.panPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.panPreview_Paint);
            this.panPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panPreview_MouseMove);
            this.panPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panPreview_MouseDown);
            this.panPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panPreview_MouseUp);
            // 
            // panTB
            // 
            this.panTB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.panTB.BackColor = System.Drawing.Color.Transparent;
            this.panTB.Controls.Add(this.toolStripOne);
            this.panTB.Controls.Add(this.ScrollPanal);
            this.panTB.Location = new System.Drawing.Point(0, 0);
            this.panTB.Name = "panTB";
            this.panTB.Size = new System.Drawing.Size(1205, 613);
            this.panTB.TabIndex = 13;
            // 
            // toolStripOne
            // 
            this.toolStripOne.AutoSize = false;
            this.toolStripOne.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOne.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripOne.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdZoomIn,
            this.cmdZoomOut,
            this.toolStripSeparator8,
            this.toolStripLabel1,
            this.lblFontSize,
            this.cmdFontSizeMinus,
            this.cmdFontSizePlus,
            this.toolStripSeparator1,
            this.cmdFit,
            this.chkVertLines,
            this.chkHrzLines,
            this.toolStripSeparator9,
            this.toolStripLabel3,
            this.cmbPrinter,
            this.toolStripLabel2,
            this.cmbPaperSize,
            this.radPortrait,
            this.radLandscape,
            this.toolStripSeparator4,
            this.toolStripLabel4,
            this.cmbNumCopies,
            this.cmdCountPages,
            this.cmdPrint});
            this.toolStripOne.Location = new System.Drawing.Point(0, 0);
            this.toolStripOne.Name = "toolStripOne";
            this.toolStripOne.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripOne.Size = new System.Drawing.Size(1205, 36);
            this.toolStripOne.TabIndex = 13;
            this.toolStripOne.Text = "toolStrip1";
            // 
            // cmdZoomIn
            // 
            this.cmdZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdZoomIn.Image = global::Gartevex.Properties.Resources.iZoomIn;
            this.cmdZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdZoomIn.Name = "cmdZoomIn";
            this.cmdZoomIn.Size = new System.Drawing.Size(28, 33);
            this.cmdZoomIn.Tag = "bcZoomOut";
            this.cmdZoomIn.Text = "Zoom In";
            this.cmdZoomIn.Click += new System.EventHandler(this.cmdZoomIn_Click);
            // 
            // cmdZoomOut
            // 
            this.cmdZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdZoomOut.Image = global::Gartevex.Properties.Resources.iZoomOut;
            this.cmdZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdZoomOut.Name = "cmdZoomOut";
            this.cmdZoomOut.Size = new System.Drawing.Size(28, 33);
            this.cmdZoomOut.Tag = "bcZoomIn";
            this.cmdZoomOut.Text = "Zoom Out";
            this.cmdZoomOut.Click += new System.EventHandler(this.cmdZoomOut_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 36);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(58, 33);
            this.toolStripLabel1.Text = "Font Size :";
            // 
            // lblFontSize
            // 
            this.lblFontSize.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(62, 33);
            this.lblFontSize.Text = "FontSize";
            // 
            // cmdFontSizeMinus
            // 
            this.cmdFontSizeMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdFontSizeMinus.Image = global::Gartevex.Properties.Resources.iFontMinus;
            this.cmdFontSizeMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdFontSizeMinus.Name = "cmdFontSizeMinus";
            this.cmdFontSizeMinus.Size = new System.Drawing.Size(28, 33);
            this.cmdFontSizeMinus.Text = "toolStripButton3";
            this.cmdFontSizeMinus.ToolTipText = "Smaller Font";
            this.cmdFontSizeMinus.Click += new System.EventHandler(this.cmdFontSizeMinus_Click);
            // 
            // cmdFontSizePlus
            // 
            this.cmdFontSizePlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdFontSizePlus.Image = global::Gartevex.Properties.Resources.iFontPlus;
            this.cmdFontSizePlus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdFontSizePlus.Name = "cmdFontSizePlus";
            this.cmdFontSizePlus.Size = new System.Drawing.Size(28, 33);
            this.cmdFontSizePlus.Text = "toolStripButton3";
            this.cmdFontSizePlus.ToolTipText = "Larger Font";
            this.cmdFontSizePlus.Click += new System.EventHandler(this.cmdFontSizePlus_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // cmdFit
            // 
            this.cmdFit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdFit.Image = global::Gartevex.Properties.Resources.iFitCol;
            this.cmdFit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdFit.Name = "cmdFit";
            this.cmdFit.Size = new System.Drawing.Size(28, 33);
            this.cmdFit.Tag = "";
            this.cmdFit.Text = "Fit Comlumns In Width (Alt + W)";
            this.cmdFit.ToolTipText = "Fit Comlumns In Width";
            this.cmdFit.Click += new System.EventHandler(this.cmdFit_Click);
            // 
            // chkVertLines
            // 
            this.chkVertLines.CheckOnClick = true;
            this.chkVertLines.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.chkVertLines.Image = global::Gartevex.Properties.Resources.vertLines;
            this.chkVertLines.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.chkVertLines.Name = "chkVertLines";
            this.chkVertLines.Size = new System.Drawing.Size(28, 33);
            this.chkVertLines.Text = "toolStripButton1";
            this.chkVertLines.Click += new System.EventHandler(this.chkVertLines_CheckedChanged);
            // 
            // chkHrzLines
            // 
            this.chkHrzLines.CheckOnClick = true;
            this.chkHrzLines.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.chkHrzLines.Image = global::Gartevex.Properties.Resources.hrzLines;
            this.chkHrzLines.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.chkHrzLines.Name = "chkHrzLines";
            this.chkHrzLines.Size = new System.Drawing.Size(28, 33);
            this.chkHrzLines.Text = "toolStripButton1";
            this.chkHrzLines.CheckedChanged += new System.EventHandler(this.chkHrzLines_CheckedChanged);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 36);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(46, 33);
            this.toolStripLabel3.Text = "Printer :";
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(121, 36);
            this.cmbPrinter.SelectedIndexChanged += new System.EventHandler(this.cmbPrinter_SelectedIndexChanged);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(60, 33);
            this.toolStripLabel2.Text = "Page Size :";
            // 
            // cmbPaperSize
            // 
            this.cmbPaperSize.Name = "cmbPaperSize";
            this.cmbPaperSize.Size = new System.Drawing.Size(121, 36);
            this.cmbPaperSize.SelectedIndexChanged += new System.EventHandler(this.PaperSizeChanged);
            // 
            // radPortrait
            // 
            this.radPortrait.CheckOnClick = true;
            this.radPortrait.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.radPortrait.Image = global::Gartevex.Properties.Resources.iPortrait;
            this.radPortrait.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.radPortrait.Name = "radPortrait";
            this.radPortrait.Size = new System.Drawing.Size(28, 33);
            this.radPortrait.Text = "Portrait Orientation";
            this.radPortrait.Click += new System.EventHandler(this.radPortrait_Click);
            // 
            // radLandscape
            // 
            this.radLandscape.CheckOnClick = true;
            this.radLandscape.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.radLandscape.Image = global::Gartevex.Properties.Resources.iLandscape;
            this.radLandscape.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.radLandscape.Name = "radLandscape";
            this.radLandscape.Size = new System.Drawing.Size(28, 33);
            this.radLandscape.Text = "Landscape Orientation";
            this.radLandscape.Click += new System.EventHandler(this.radLandscape_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
            // 
            // cmdCountPages
            // 
            this.cmdCountPages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdCountPages.Image = ((System.Drawing.Image)(resources.GetObject("cmdCountPages.Image")));
            this.cmdCountPages.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdCountPages.Name = "cmdCountPages";
            this.cmdCountPages.Size = new System.Drawing.Size(72, 33);
            this.cmdCountPages.Text = "Count Pages";
            this.cmdCountPages.Click += new System.EventHandler(this.cmdCountPages_Click);
            // 
            // cmdPrint
            // 
            this.cmdPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdPrint.Image = global::Gartevex.Properties.Resources.iPrint;
            this.cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(28, 33);
            this.cmdPrint.Tag = "bcPrint";
            this.cmdPrint.Text = "Print";
            this.cmdPrint.ToolTipText = "Print";
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // cmbNumCopies
            // 
            this.cmbNumCopies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumCopies.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cmbNumCopies.Name = "cmbNumCopies";
            this.cmbNumCopies.Size = new System.Drawing.Size(75, 36);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(92, 33);
            this.toolStripLabel4.Text = "Number of Copies";
            // 
            // frmPrintRpt
            // 
            this.aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.none;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1214, 660);
            this.ControlBox = false;
            this.Name = "frmPrintRpt";
            this.Load += new System.EventHandler(this.frmPrintRpt_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintRpt_FormClosing);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ScrollPanal.ResumeLayout(false);
            this.panTB.ResumeLayout(false);
            this.toolStripOne.ResumeLayout(false);
            this.toolStripOne.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
