using Gartevex.LorroVik.Engine.Forms;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.PanelFields;

namespace Gartevex.LorroVik.Forms.VouEdit
{
    partial class frmOSBRefDetails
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
            this.MainSplitter = new Gartevex.LorroVik.Engine.Controls.acSplitter();
            this.label1 = new System.Windows.Forms.Label();
            this.OSDocsGrid = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.smlPreview = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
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
            this.panExHelp.Size = new System.Drawing.Size(978, 489);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.MainSplitter);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(883, 481);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(891, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 481);
            // 
            // MainSplitter
            // 
            this.MainSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainSplitter.BackColor = System.Drawing.Color.Transparent;
            this.MainSplitter.Config = "333";
            this.MainSplitter.Location = new System.Drawing.Point(7, 7);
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
            this.MainSplitter.Size = new System.Drawing.Size(870, 468);
            this.MainSplitter.SplitterDistance = 333;
            this.MainSplitter.SplitterWidth = 4;
            this.MainSplitter.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Vouchers Participating in the Referance";
            // 
            // OSDocsGrid
            // 
            this.OSDocsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OSDocsGrid.aqMultiSelect = true;
            this.OSDocsGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OSDocsGrid.Location = new System.Drawing.Point(3, 23);
            this.OSDocsGrid.Name = "OSDocsGrid";
            this.OSDocsGrid.Size = new System.Drawing.Size(328, 444);
            this.OSDocsGrid.TabIndex = 6;
            this.OSDocsGrid.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.OSDocsGrid_aqValueChangedByUser);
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
            this.smlPreview.Location = new System.Drawing.Point(3, 0);
            this.smlPreview.Name = "smlPreview";
            this.smlPreview.Size = new System.Drawing.Size(527, 465);
            this.smlPreview.SMLText = "";
            this.smlPreview.TabIndex = 2;
            // 
            // frmOSBRefDetails
            // 
            this.aqButtons = "b_close";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(978, 528);
            this.ControlBox = false;
            this.Name = "frmOSBRefDetails";
            this.Load += new System.EventHandler(this.frmOSBRefDetails_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.MainSplitter.Panel1.ResumeLayout(false);
            this.MainSplitter.Panel1.PerformLayout();
            this.MainSplitter.Panel2.ResumeLayout(false);
            this.MainSplitter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private acSplitter MainSplitter;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid OSDocsGrid;
        private System.Windows.Forms.Label label1;
        private pfSML smlPreview;



    }
}
