using Gartevex.LorroVik.Engine.Forms;
namespace Gartevex.LorroVik.Forms.Comp
{
    partial class frmSessDetails : af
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.list = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.acSplitter = new Gartevex.LorroVik.Engine.Controls.acSplitter();
            this.smlPreview = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.acSplitter.Panel1.SuspendLayout();
            this.acSplitter.Panel2.SuspendLayout();
            this.acSplitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(1051, 525);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.acSplitter);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(969, 517);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(977, 4);
            this.panButtons.Size = new System.Drawing.Size(70, 454);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(977, 462);
            this.panAnch.Size = new System.Drawing.Size(70, 59);
            // 
            // list
            // 
            this.list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.list.aqCusPaintWidht = 0;
            this.list.aqEGType = Gartevex.LorroVik.Engine.Controls.acEditGrid.EGridType.edit;
            this.list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list.Location = new System.Drawing.Point(3, 3);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(365, 501);
            this.list.TabIndex = 1007;
            this.list.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.list_aqValueChanged);
            // 
            // acSplitter
            // 
            this.acSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.acSplitter.BackColor = System.Drawing.Color.Transparent;
            this.acSplitter.Config = "0.386861313868613";
            this.acSplitter.Location = new System.Drawing.Point(5, 4);
            this.acSplitter.Name = "acSplitter";
            // 
            // acSplitter.Panel1
            // 
            this.acSplitter.Panel1.Controls.Add(this.list);
            // 
            // acSplitter.Panel2
            // 
            this.acSplitter.Panel2.Controls.Add(this.smlPreview);
            this.acSplitter.Size = new System.Drawing.Size(959, 507);
            this.acSplitter.SplitterDistance = 371;
            this.acSplitter.SplitterWidth = 4;
            this.acSplitter.TabIndex = 1008;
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
            this.smlPreview.Location = new System.Drawing.Point(3, 4);
            this.smlPreview.Name = "smlPreview";
            this.smlPreview.Size = new System.Drawing.Size(578, 500);
            this.smlPreview.SMLText = "";
            this.smlPreview.TabIndex = 2;
            // 
            // frmSessDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1051, 564);
            this.ControlBox = false;
            this.Name = "frmSessDetails";
            this.Load += new System.EventHandler(this.frmSessDetails_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.acSplitter.Panel1.ResumeLayout(false);
            this.acSplitter.Panel2.ResumeLayout(false);
            this.acSplitter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid list;
        private Gartevex.LorroVik.Engine.Controls.acSplitter acSplitter;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML smlPreview;


    }
}
