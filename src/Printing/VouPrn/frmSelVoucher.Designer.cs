namespace Gartevex.Printing.VouPrn
{
    partial class frmSelVoucher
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
            this.lstVouList = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.lblCurYear = new System.Windows.Forms.Label();
            this.cmdPrevYear = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdNextYear = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.MainSplitter = new Gartevex.LorroVik.Engine.Controls.acSplitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.smlPreview = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.MainSplitter.Panel1.SuspendLayout();
            this.MainSplitter.Panel2.SuspendLayout();
            this.MainSplitter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(932, 549);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.MainSplitter);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(837, 541);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(845, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 478);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(845, 486);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // lstVouList
            // 
            this.lstVouList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstVouList.aqCusPaintWidht = 0;
            this.lstVouList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstVouList.Enabled = false;
            this.lstVouList.Location = new System.Drawing.Point(0, 45);
            this.lstVouList.Name = "lstVouList";
            this.lstVouList.Size = new System.Drawing.Size(341, 494);
            this.lstVouList.TabIndex = 2;
            this.lstVouList.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.lstVouList_aqValueChanged);
            this.lstVouList.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.lstVouList_aqDoubleClick);
            // 
            // lblCurYear
            // 
            this.lblCurYear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCurYear.BackColor = System.Drawing.Color.Transparent;
            this.lblCurYear.Location = new System.Drawing.Point(122, 11);
            this.lblCurYear.Name = "lblCurYear";
            this.lblCurYear.Size = new System.Drawing.Size(93, 15);
            this.lblCurYear.TabIndex = 3;
            this.lblCurYear.Text = "lblCurYear";
            this.lblCurYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdPrevYear
            // 
            this.cmdPrevYear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdPrevYear.aqStrID = null;
            this.cmdPrevYear.BackColor = System.Drawing.Color.Transparent;
            this.cmdPrevYear.FlatAppearance.BorderSize = 0;
            this.cmdPrevYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPrevYear.Image = global::Gartevex.Properties.Resources.iCmdPreviousYear;
            this.cmdPrevYear.Location = new System.Drawing.Point(79, 3);
            this.cmdPrevYear.Name = "cmdPrevYear";
            this.cmdPrevYear.Size = new System.Drawing.Size(39, 33);
            this.cmdPrevYear.TabIndex = 4;
            this.cmdPrevYear.Text = "<NULL>";
            this.cmdPrevYear.UseVisualStyleBackColor = true;
            this.cmdPrevYear.Click += new System.EventHandler(this.cmdPrevYear_Click);
            // 
            // cmdNextYear
            // 
            this.cmdNextYear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdNextYear.aqStrID = null;
            this.cmdNextYear.BackColor = System.Drawing.Color.Transparent;
            this.cmdNextYear.FlatAppearance.BorderSize = 0;
            this.cmdNextYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNextYear.Image = global::Gartevex.Properties.Resources.iCmdNextYear;
            this.cmdNextYear.Location = new System.Drawing.Point(218, 4);
            this.cmdNextYear.Name = "cmdNextYear";
            this.cmdNextYear.Size = new System.Drawing.Size(39, 33);
            this.cmdNextYear.TabIndex = 4;
            this.cmdNextYear.Text = "<NULL>";
            this.cmdNextYear.UseVisualStyleBackColor = true;
            this.cmdNextYear.Click += new System.EventHandler(this.cmdNextYear_Click);
            // 
            // MainSplitter
            // 
            this.MainSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.MainSplitter.BackColor = System.Drawing.Color.Transparent;
            this.MainSplitter.Config = "0.410071942446043";
            this.MainSplitter.Location = new System.Drawing.Point(1, 2);
            this.MainSplitter.Name = "MainSplitter";
            // 
            // MainSplitter.Panel1
            // 
            this.MainSplitter.Panel1.Controls.Add(this.panel1);
            this.MainSplitter.Panel1.Controls.Add(this.lstVouList);
            // 
            // MainSplitter.Panel2
            // 
            this.MainSplitter.Panel2.Controls.Add(this.smlPreview);
            this.MainSplitter.Size = new System.Drawing.Size(834, 539);
            this.MainSplitter.SplitterDistance = 342;
            this.MainSplitter.SplitterWidth = 4;
            this.MainSplitter.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.cmdNextYear);
            this.panel1.Controls.Add(this.lblCurYear);
            this.panel1.Controls.Add(this.cmdPrevYear);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(336, 39);
            this.panel1.TabIndex = 9;
            // 
            // smlPreview
            // 
            this.smlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.smlPreview.aqStrID = null;
            this.smlPreview.BackColor = System.Drawing.Color.White;
            this.smlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.smlPreview.IsMsgParsing = true;
            this.smlPreview.Location = new System.Drawing.Point(0, 0);
            this.smlPreview.Name = "smlPreview";
            this.smlPreview.Size = new System.Drawing.Size(488, 539);
            this.smlPreview.SMLText = "";
            this.smlPreview.TabIndex = 1;
            // 
            // frmSelVoucher
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(932, 588);
            this.ControlBox = false;
            this.aqButtons = "b_ok|b_cancel";
            this.Name = "frmSelVoucher";
            this.Load += new System.EventHandler(this.dlgSelVoucher_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.MainSplitter.Panel1.ResumeLayout(false);
            this.MainSplitter.Panel2.ResumeLayout(false);
            this.MainSplitter.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid lstVouList;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdNextYear;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdPrevYear;
        private System.Windows.Forms.Label lblCurYear;
        private Gartevex.LorroVik.Engine.Controls.acSplitter MainSplitter;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML smlPreview;
        private System.Windows.Forms.Panel panel1;
    }
}
