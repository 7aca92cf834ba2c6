namespace Gartevex.Printing.VouPrn
{
	partial class frmEditVPFmt
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditVPFmt));
			this.cSplitContainer = new Gartevex.LorroVik.Engine.Controls.acSplitter();
			this.panScrOpt = new System.Windows.Forms.Panel();
			this.panOpt = new Gartevex.Printing.VouPrn.ucVPFOptions();
			this.txtSrc = new Gartevex.LorroVik.Engine.Fields.AqCodeBox();
			this.cmdUpdatePreview = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.panView = new System.Windows.Forms.Panel();
			this.panNoVou = new System.Windows.Forms.Panel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.cmdSelVouc = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.lblNoVou = new System.Windows.Forms.Label();
			this.panError = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.cmdGotoErro = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.lblError = new System.Windows.Forms.Label();
			this.ScrollPanal = new Gartevex.LorroVik.Engine.Panels.pPaintScrollPanal();
			this.panPreview = new Gartevex.LorroVik.Engine.Panels.pWheelPanel();
			this.panProperties = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.cmdSelVou = new System.Windows.Forms.ToolStripButton();
			this.cmdZoomIn = new System.Windows.Forms.ToolStripButton();
			this.cmdZoomOut = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tlLblFontSize = new System.Windows.Forms.ToolStripLabel();
			this.tlFontSize = new System.Windows.Forms.ToolStripLabel();
			this.tbFntPlus = new System.Windows.Forms.ToolStripButton();
			this.tbFntMinus = new System.Windows.Forms.ToolStripButton();
			this.sepFont = new System.Windows.Forms.ToolStripSeparator();
			this.tlLblWidth = new System.Windows.Forms.ToolStripLabel();
			this.tlWidth = new System.Windows.Forms.ToolStripLabel();
			this.tlWidthPlus = new System.Windows.Forms.ToolStripButton();
			this.tlWidthMinus = new System.Windows.Forms.ToolStripButton();
			this.tbResetWidth = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdAddText = new System.Windows.Forms.ToolStripButton();
			this.cmdRefImage = new System.Windows.Forms.ToolStripButton();
			this.panPropSurface = new System.Windows.Forms.Panel();
			this.panPropImage = new System.Windows.Forms.Panel();
			this.AutoCompileTimer = new System.Windows.Forms.Timer(this.components);
			this.Table = new System.Windows.Forms.Label();
			this.lblSelTbl = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblSelSur = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblSelElm = new System.Windows.Forms.Label();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.cSplitContainer.Panel1.SuspendLayout();
			this.cSplitContainer.Panel2.SuspendLayout();
			this.cSplitContainer.SuspendLayout();
			this.panScrOpt.SuspendLayout();
			this.panView.SuspendLayout();
			this.panNoVou.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panError.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.ScrollPanal.SuspendLayout();
			this.panProperties.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(1102, 528);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.lblSelElm);
			this.panCtrls.Controls.Add(this.panPropImage);
			this.panCtrls.Controls.Add(this.panPropSurface);
			this.panCtrls.Controls.Add(this.lblSelSur);
			this.panCtrls.Controls.Add(this.lblSelTbl);
			this.panCtrls.Controls.Add(this.label5);
			this.panCtrls.Controls.Add(this.label3);
			this.panCtrls.Controls.Add(this.Table);
			this.panCtrls.Controls.Add(this.cSplitContainer);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(1007, 520);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(1015, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 457);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(1015, 465);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// cSplitContainer
			// 
			this.cSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.cSplitContainer.BackColor = System.Drawing.Color.Transparent;
			this.cSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cSplitContainer.Config = "0.30188679245283";
			this.cSplitContainer.Location = new System.Drawing.Point(0, 46);
			this.cSplitContainer.Name = "cSplitContainer";
			// 
			// cSplitContainer.Panel1
			// 
			this.cSplitContainer.Panel1.Controls.Add(this.panScrOpt);
			this.cSplitContainer.Panel1.Controls.Add(this.cmdUpdatePreview);
			// 
			// cSplitContainer.Panel2
			// 
			this.cSplitContainer.Panel2.Controls.Add(this.panView);
			this.cSplitContainer.Panel2.Controls.Add(this.panProperties);
			this.cSplitContainer.Size = new System.Drawing.Size(1007, 474);
			this.cSplitContainer.SplitterDistance = 304;
			this.cSplitContainer.SplitterWidth = 4;
			this.cSplitContainer.TabIndex = 0;
			this.cSplitContainer.TabStop = false;
			// 
			// panScrOpt
			// 
			this.panScrOpt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panScrOpt.Controls.Add(this.panOpt);
			this.panScrOpt.Controls.Add(this.txtSrc);
			this.panScrOpt.Location = new System.Drawing.Point(0, 29);
			this.panScrOpt.Name = "panScrOpt";
			this.panScrOpt.Size = new System.Drawing.Size(302, 442);
			this.panScrOpt.TabIndex = 3;
			// 
			// panOpt
			// 
			this.panOpt.Location = new System.Drawing.Point(55, 234);
			this.panOpt.Name = "panOpt";
			this.panOpt.Size = new System.Drawing.Size(206, 172);
			this.panOpt.TabIndex = 3;
			// 
			// txtSrc
			// 
			this.txtSrc.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
			this.txtSrc.aqStrID = null;
			this.txtSrc.BackColor = System.Drawing.Color.Transparent;
			this.txtSrc.Error = "";
			this.txtSrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.txtSrc.LableAlignID = null;
			this.txtSrc.Location = new System.Drawing.Point(18, 7);
			this.txtSrc.Margin = new System.Windows.Forms.Padding(1);
			this.txtSrc.Name = "txtSrc";
			this.txtSrc.Size = new System.Drawing.Size(95, 129);
			this.txtSrc.TabIndex = 2;
			this.txtSrc.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.txtSrc_aqValueChangedByUser);
			this.txtSrc.aqCursorPosChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.txtSrc_aqCursorPosChanged);
			// 
			// cmdUpdatePreview
			// 
			this.cmdUpdatePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdUpdatePreview.aqStrID = "b_update_prev";
			this.cmdUpdatePreview.BackColor = System.Drawing.Color.Transparent;
			this.cmdUpdatePreview.FlatAppearance.BorderSize = 0;
			this.cmdUpdatePreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdUpdatePreview.Location = new System.Drawing.Point(166, 3);
			this.cmdUpdatePreview.Name = "cmdUpdatePreview";
			this.cmdUpdatePreview.Size = new System.Drawing.Size(133, 23);
			this.cmdUpdatePreview.TabIndex = 1;
			this.cmdUpdatePreview.Text = "UpdatePreview >";
			this.cmdUpdatePreview.UseVisualStyleBackColor = true;
			this.cmdUpdatePreview.Click += new System.EventHandler(this.cmdUpdatePreview_Click);
			// 
			// panView
			// 
			this.panView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panView.Controls.Add(this.panNoVou);
			this.panView.Controls.Add(this.panError);
			this.panView.Controls.Add(this.ScrollPanal);
			this.panView.Location = new System.Drawing.Point(2, 34);
			this.panView.Name = "panView";
			this.panView.Size = new System.Drawing.Size(692, 435);
			this.panView.TabIndex = 7;
			// 
			// panNoVou
			// 
			this.panNoVou.Controls.Add(this.tableLayoutPanel2);
			this.panNoVou.Controls.Add(this.lblNoVou);
			this.panNoVou.Location = new System.Drawing.Point(106, 166);
			this.panNoVou.Name = "panNoVou";
			this.panNoVou.Size = new System.Drawing.Size(288, 182);
			this.panNoVou.TabIndex = 7;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.cmdSelVouc, 1, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 148);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(281, 32);
			this.tableLayoutPanel2.TabIndex = 9;
			// 
			// cmdSelVouc
			// 
			this.cmdSelVouc.aqStrID = "t_sel_vou";
			this.cmdSelVouc.BackColor = System.Drawing.Color.Transparent;
			this.cmdSelVouc.FlatAppearance.BorderSize = 0;
			this.cmdSelVouc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdSelVouc.Location = new System.Drawing.Point(93, 3);
			this.cmdSelVouc.Name = "cmdSelVouc";
			this.cmdSelVouc.Size = new System.Drawing.Size(94, 23);
			this.cmdSelVouc.TabIndex = 6;
			this.cmdSelVouc.Text = "Select Voucher";
			this.cmdSelVouc.UseVisualStyleBackColor = true;
			this.cmdSelVouc.Click += new System.EventHandler(this.cmdSelVouc_Click);
			// 
			// lblNoVou
			// 
			this.lblNoVou.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblNoVou.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNoVou.ForeColor = System.Drawing.Color.Black;
			this.lblNoVou.Location = new System.Drawing.Point(6, 2);
			this.lblNoVou.Name = "lblNoVou";
			this.lblNoVou.Size = new System.Drawing.Size(275, 143);
			this.lblNoVou.TabIndex = 8;
			this.lblNoVou.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// panError
			// 
			this.panError.Controls.Add(this.tableLayoutPanel1);
			this.panError.Controls.Add(this.lblError);
			this.panError.Location = new System.Drawing.Point(394, 50);
			this.panError.Name = "panError";
			this.panError.Size = new System.Drawing.Size(166, 153);
			this.panError.TabIndex = 6;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.cmdGotoErro, 1, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 101);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(166, 32);
			this.tableLayoutPanel1.TabIndex = 7;
			// 
			// cmdGotoErro
			// 
			this.cmdGotoErro.aqStrID = "b_go_error";
			this.cmdGotoErro.BackColor = System.Drawing.Color.Transparent;
			this.cmdGotoErro.FlatAppearance.BorderSize = 0;
			this.cmdGotoErro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdGotoErro.Location = new System.Drawing.Point(36, 3);
			this.cmdGotoErro.Name = "cmdGotoErro";
			this.cmdGotoErro.Size = new System.Drawing.Size(94, 23);
			this.cmdGotoErro.TabIndex = 6;
			this.cmdGotoErro.Text = "Goto Error Line";
			this.cmdGotoErro.UseVisualStyleBackColor = true;
			this.cmdGotoErro.Click += new System.EventHandler(this.cmdGotoErro_Click);
			// 
			// lblError
			// 
			this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblError.Location = new System.Drawing.Point(3, 61);
			this.lblError.Name = "lblError";
			this.lblError.Size = new System.Drawing.Size(160, 37);
			this.lblError.TabIndex = 5;
			this.lblError.Text = "label1";
			this.lblError.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// ScrollPanal
			// 
			this.ScrollPanal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.ScrollPanal.AutoScroll = true;
			this.ScrollPanal.BackColor = System.Drawing.Color.White;
			this.ScrollPanal.Controls.Add(this.panPreview);
			this.ScrollPanal.Location = new System.Drawing.Point(24, 50);
			this.ScrollPanal.Name = "ScrollPanal";
			this.ScrollPanal.Size = new System.Drawing.Size(386, 203);
			this.ScrollPanal.TabIndex = 4;
			// 
			// panPreview
			// 
			this.panPreview.Location = new System.Drawing.Point(0, 0);
			this.panPreview.Name = "panPreview";
			this.panPreview.Size = new System.Drawing.Size(100, 100);
			this.panPreview.TabIndex = 0;
			this.panPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.panPreview_Paint);
			this.panPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panPreview_MouseMove);
			this.panPreview.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panPreview_MouseDoubleClick);
			this.panPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panPreview_MouseDown);
			this.panPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panPreview_MouseUp);
			// 
			// panProperties
			// 
			this.panProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panProperties.Controls.Add(this.toolStrip1);
			this.panProperties.Location = new System.Drawing.Point(1, 0);
			this.panProperties.Name = "panProperties";
			this.panProperties.Size = new System.Drawing.Size(697, 29);
			this.panProperties.TabIndex = 7;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdSelVou,
            this.cmdZoomIn,
            this.cmdZoomOut,
            this.toolStripSeparator1,
            this.tlLblFontSize,
            this.tlFontSize,
            this.tbFntPlus,
            this.tbFntMinus,
            this.sepFont,
            this.tlLblWidth,
            this.tlWidth,
            this.tlWidthPlus,
            this.tlWidthMinus,
            this.tbResetWidth,
            this.toolStripSeparator2,
            this.cmdAddText,
            this.cmdRefImage});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(697, 25);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// cmdSelVou
			// 
			this.cmdSelVou.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdSelVou.Image = global::Gartevex.Properties.Resources.voucher;
			this.cmdSelVou.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdSelVou.Name = "cmdSelVou";
			this.cmdSelVou.Size = new System.Drawing.Size(23, 22);
			this.cmdSelVou.Text = "Select Voucher";
			this.cmdSelVou.Click += new System.EventHandler(this.cmdSelVou_Click);
			// 
			// cmdZoomIn
			// 
			this.cmdZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdZoomIn.Image = global::Gartevex.Properties.Resources.iZoomIn;
			this.cmdZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdZoomIn.Name = "cmdZoomIn";
			this.cmdZoomIn.Size = new System.Drawing.Size(23, 22);
			this.cmdZoomIn.Text = "Zoom In";
			this.cmdZoomIn.Click += new System.EventHandler(this.cmdZoomIn_Click);
			// 
			// cmdZoomOut
			// 
			this.cmdZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdZoomOut.Image = global::Gartevex.Properties.Resources.iZoomOut;
			this.cmdZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdZoomOut.Name = "cmdZoomOut";
			this.cmdZoomOut.Size = new System.Drawing.Size(23, 22);
			this.cmdZoomOut.Text = "Zoom Out";
			this.cmdZoomOut.Click += new System.EventHandler(this.cmdZoomOut_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tlLblFontSize
			// 
			this.tlLblFontSize.Name = "tlLblFontSize";
			this.tlLblFontSize.Size = new System.Drawing.Size(27, 22);
			this.tlLblFontSize.Text = "Size";
			// 
			// tlFontSize
			// 
			this.tlFontSize.Name = "tlFontSize";
			this.tlFontSize.Size = new System.Drawing.Size(19, 22);
			this.tlFontSize.Text = "12";
			// 
			// tbFntPlus
			// 
			this.tbFntPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFntPlus.Image = global::Gartevex.Properties.Resources.iPlus;
			this.tbFntPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFntPlus.Name = "tbFntPlus";
			this.tbFntPlus.Size = new System.Drawing.Size(23, 22);
			this.tbFntPlus.Text = "toolStripButton1";
			this.tbFntPlus.Click += new System.EventHandler(this.tbFntPlus_Click);
			// 
			// tbFntMinus
			// 
			this.tbFntMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbFntMinus.Image = global::Gartevex.Properties.Resources.iMinus;
			this.tbFntMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbFntMinus.Name = "tbFntMinus";
			this.tbFntMinus.Size = new System.Drawing.Size(23, 22);
			this.tbFntMinus.Text = "toolStripButton2";
			this.tbFntMinus.Click += new System.EventHandler(this.tbFntMinus_Click);
			// 
			// sepFont
			// 
			this.sepFont.Name = "sepFont";
			this.sepFont.Size = new System.Drawing.Size(6, 25);
			// 
			// tlLblWidth
			// 
			this.tlLblWidth.Name = "tlLblWidth";
			this.tlLblWidth.Size = new System.Drawing.Size(39, 22);
			this.tlLblWidth.Text = "Width";
			// 
			// tlWidth
			// 
			this.tlWidth.Name = "tlWidth";
			this.tlWidth.Size = new System.Drawing.Size(19, 22);
			this.tlWidth.Text = "12";
			// 
			// tlWidthPlus
			// 
			this.tlWidthPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlWidthPlus.Image = global::Gartevex.Properties.Resources.iPlus;
			this.tlWidthPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tlWidthPlus.Name = "tlWidthPlus";
			this.tlWidthPlus.Size = new System.Drawing.Size(23, 22);
			this.tlWidthPlus.Text = "toolStripButton1";
			this.tlWidthPlus.Click += new System.EventHandler(this.tlWidthPlus_Click);
			// 
			// tlWidthMinus
			// 
			this.tlWidthMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlWidthMinus.Image = global::Gartevex.Properties.Resources.iMinus;
			this.tlWidthMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tlWidthMinus.Name = "tlWidthMinus";
			this.tlWidthMinus.Size = new System.Drawing.Size(23, 22);
			this.tlWidthMinus.Text = "toolStripButton2";
			this.tlWidthMinus.Click += new System.EventHandler(this.tlWidthMinus_Click);
			// 
			// tbResetWidth
			// 
			this.tbResetWidth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbResetWidth.Image = global::Gartevex.Properties.Resources.iFillWidth;
			this.tbResetWidth.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbResetWidth.Name = "tbResetWidth";
			this.tbResetWidth.Size = new System.Drawing.Size(23, 22);
			this.tbResetWidth.Text = "Fill Width";
			this.tbResetWidth.Click += new System.EventHandler(this.tbResetWidth_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// cmdAddText
			// 
			this.cmdAddText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.cmdAddText.Image = global::Gartevex.Properties.Resources.iFontMinus;
			this.cmdAddText.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdAddText.Name = "cmdAddText";
			this.cmdAddText.Size = new System.Drawing.Size(23, 22);
			this.cmdAddText.Text = "toolStripButton1";
			this.cmdAddText.Click += new System.EventHandler(this.cmdAddText_Click);
			// 
			// cmdRefImage
			// 
			this.cmdRefImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdRefImage.Image = ((System.Drawing.Image)(resources.GetObject("cmdRefImage.Image")));
			this.cmdRefImage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdRefImage.Name = "cmdRefImage";
			this.cmdRefImage.Size = new System.Drawing.Size(23, 22);
			this.cmdRefImage.Text = "toolStripButton1";
			this.cmdRefImage.Click += new System.EventHandler(this.cmdRefImage_Click);
			// 
			// panPropSurface
			// 
			this.panPropSurface.Location = new System.Drawing.Point(477, 6);
			this.panPropSurface.Name = "panPropSurface";
			this.panPropSurface.Size = new System.Drawing.Size(63, 26);
			this.panPropSurface.TabIndex = 0;
			// 
			// panPropImage
			// 
			this.panPropImage.Location = new System.Drawing.Point(568, 6);
			this.panPropImage.Name = "panPropImage";
			this.panPropImage.Size = new System.Drawing.Size(39, 26);
			this.panPropImage.TabIndex = 0;
			// 
			// AutoCompileTimer
			// 
			this.AutoCompileTimer.Enabled = true;
			this.AutoCompileTimer.Tick += new System.EventHandler(this.AutoCompileTimer_Tick);
			// 
			// Table
			// 
			this.Table.AutoSize = true;
			this.Table.Location = new System.Drawing.Point(9, 6);
			this.Table.Name = "Table";
			this.Table.Size = new System.Drawing.Size(38, 15);
			this.Table.TabIndex = 1;
			this.Table.Text = "Table";
			// 
			// lblSelTbl
			// 
			this.lblSelTbl.AutoSize = true;
			this.lblSelTbl.Location = new System.Drawing.Point(53, 6);
			this.lblSelTbl.Name = "lblSelTbl";
			this.lblSelTbl.Size = new System.Drawing.Size(38, 15);
			this.lblSelTbl.TabIndex = 1;
			this.lblSelTbl.Text = "Table";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(115, 6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 15);
			this.label3.TabIndex = 1;
			this.label3.Text = "Surface";
			// 
			// lblSelSur
			// 
			this.lblSelSur.AutoSize = true;
			this.lblSelSur.Location = new System.Drawing.Point(170, 6);
			this.lblSelSur.Name = "lblSelSur";
			this.lblSelSur.Size = new System.Drawing.Size(38, 15);
			this.lblSelSur.TabIndex = 1;
			this.lblSelSur.Text = "Table";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(234, 6);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 15);
			this.label5.TabIndex = 1;
			this.label5.Text = "Element";
			// 
			// lblSelElm
			// 
			this.lblSelElm.AutoSize = true;
			this.lblSelElm.Location = new System.Drawing.Point(293, 6);
			this.lblSelElm.Name = "lblSelElm";
			this.lblSelElm.Size = new System.Drawing.Size(38, 15);
			this.lblSelElm.TabIndex = 1;
			this.lblSelElm.Text = "Table";
			// 
			// aqButtons
			// 
			this.aqButtons = "b_ok|b_cancel";
			// 
			// frmEditVPFmt
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1102, 567);
			this.ControlBox = false;
			this.Name = "frmEditVPFmt";
			this.Load += new System.EventHandler(this.frmEditVouPrnFrmt_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panCtrls.PerformLayout();
			this.cSplitContainer.Panel1.ResumeLayout(false);
			this.cSplitContainer.Panel2.ResumeLayout(false);
			this.cSplitContainer.ResumeLayout(false);
			this.panScrOpt.ResumeLayout(false);
			this.panView.ResumeLayout(false);
			this.panNoVou.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.panError.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ScrollPanal.ResumeLayout(false);
			this.panProperties.ResumeLayout(false);
			this.panProperties.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private Gartevex.LorroVik.Engine.Controls.acSplitter cSplitContainer;
		private Gartevex.LorroVik.Engine.Panels.pPaintScrollPanal ScrollPanal;
		private Gartevex.LorroVik.Engine.Panels.pWheelPanel panPreview;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdUpdatePreview;
		private System.Windows.Forms.Label lblError;
		private System.Windows.Forms.Timer AutoCompileTimer;
		private Gartevex.LorroVik.Engine.Fields.AqCodeBox txtSrc;
		private System.Windows.Forms.Panel panError;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdGotoErro;
		private System.Windows.Forms.Panel panView;
		private System.Windows.Forms.Panel panProperties;
		private System.Windows.Forms.Panel panPropSurface;
		private System.Windows.Forms.Panel panPropImage;
		private System.Windows.Forms.Panel panNoVou;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdSelVouc;
		private System.Windows.Forms.Label lblNoVou;
		private System.Windows.Forms.Label Table;
		private System.Windows.Forms.Label lblSelTbl;
		private System.Windows.Forms.Label lblSelElm;
		private System.Windows.Forms.Label lblSelSur;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel tlFontSize;
		private System.Windows.Forms.ToolStripLabel tlLblWidth;
		private System.Windows.Forms.ToolStripButton tbFntPlus;
		private System.Windows.Forms.ToolStripButton tbFntMinus;
		private System.Windows.Forms.ToolStripSeparator sepFont;
		private System.Windows.Forms.ToolStripButton cmdAddText;
		private System.Windows.Forms.ToolStripLabel tlLblFontSize;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel tlWidth;
		private System.Windows.Forms.ToolStripButton tlWidthPlus;
		private System.Windows.Forms.ToolStripButton tlWidthMinus;
		private System.Windows.Forms.ToolStripButton tbResetWidth;
		private System.Windows.Forms.ToolStripButton cmdZoomIn;
		private System.Windows.Forms.ToolStripButton cmdZoomOut;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Panel panScrOpt;
		private System.Windows.Forms.ToolStripButton cmdSelVou;
		private ucVPFOptions panOpt;
		private System.Windows.Forms.ToolStripButton cmdRefImage;
	}
}
