namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmSelOSDoc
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.smlPreview = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.OSDocsGrid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.MainSplitter = new Gartevex.LorroVik.Engine.Controls.acSplitter();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.MainSplitter.Panel1.SuspendLayout();
            this.MainSplitter.Panel2.SuspendLayout();
            this.MainSplitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(885, 413);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.MainSplitter);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(790, 405);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(798, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 405);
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
            this.smlPreview.Size = new System.Drawing.Size(461, 405);
            this.smlPreview.SMLText = "";
            this.smlPreview.TabIndex = 1;
            // 
            // OSDocsGrid
            // 
            this.OSDocsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OSDocsGrid.aqMultiSelect = true;
            this.OSDocsGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OSDocsGrid.Location = new System.Drawing.Point(0, 24);
            this.OSDocsGrid.Name = "OSDocsGrid";
            this.OSDocsGrid.Size = new System.Drawing.Size(325, 381);
            this.OSDocsGrid.TabIndex = 5;
            this.OSDocsGrid.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.OSDocsGrid_aqValueChangedByUser);
            this.OSDocsGrid.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.OSDocsGrid_aqDoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "Source Document";
            // 
            // MainSplitter
            // 
            this.MainSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainSplitter.BackColor = System.Drawing.Color.Transparent;
            this.MainSplitter.Config = "325";
            this.MainSplitter.Location = new System.Drawing.Point(0, 0);
            this.MainSplitter.Name = "MainSplitter";
            // 
            // MainSplitter.Panel1
            // 
            this.MainSplitter.Panel1.Controls.Add(this.label1);
            this.MainSplitter.Panel1.Controls.Add(this.OSDocsGrid);
            // 
            // MainSplitter.Panel2
            // 
            this.MainSplitter.Panel2.Controls.Add(this.smlPreview);
            this.MainSplitter.Size = new System.Drawing.Size(790, 405);
            this.MainSplitter.SplitterDistance = 325;
            this.MainSplitter.SplitterWidth = 4;
            this.MainSplitter.TabIndex = 7;
            // 
            // aqButtons
            // 
            this.aqButtons = "b_ok|b_cancel";
            // 
            // frmSelOSDoc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(885, 452);
            this.ControlBox = false;
            this.Name = "frmSelOSDoc";
            this.Load += new System.EventHandler(this.frmSelOSDoc_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.MainSplitter.Panel1.ResumeLayout(false);
            this.MainSplitter.Panel1.PerformLayout();
            this.MainSplitter.Panel2.ResumeLayout(false);
            this.MainSplitter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Engine.PanelFields.pfSML smlPreview;
        private Engine.Controls.acEditGrid.acEditGrid OSDocsGrid;
        private System.Windows.Forms.Label label1;
        private Engine.Controls.acSplitter MainSplitter;
    }
}
