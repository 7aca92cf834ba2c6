namespace Gartevex.Internal
{
    partial class frmTest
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
            this.panHTML = new Gartevex.HTMLRender.HtmlPanel();
            this.txtSML = new Gartevex.LorroVik.Engine.Fields.AqTextBlock();
            this.txtCSS = new Gartevex.LorroVik.Engine.Fields.AqTextBlock();
            this.smlPreview = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(1709, 722);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.smlPreview);
            this.panCtrls.Controls.Add(this.txtCSS);
            this.panCtrls.Controls.Add(this.txtSML);
            this.panCtrls.Controls.Add(this.panHTML);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(1627, 714);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(1635, 4);
            this.panButtons.Size = new System.Drawing.Size(70, 651);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(1635, 659);
            this.panAnch.Size = new System.Drawing.Size(70, 59);
            // 
            // panHTML
            // 
            this.panHTML.aqStrID = null;
            this.panHTML.AutoScroll = true;
            this.panHTML.AutoScrollMinSize = new System.Drawing.Size(561, 38);
            this.panHTML.BackColor = System.Drawing.Color.White;
            this.panHTML.Location = new System.Drawing.Point(514, 27);
            this.panHTML.Name = "panHTML";
            this.panHTML.Size = new System.Drawing.Size(561, 679);
            this.panHTML.TabIndex = 2;
            this.panHTML.Text = "htmlPanel1";
            this.panHTML.aqHTMLLinkClicked += new Gartevex.HTMLRender.dHTMLLinkClicked(this.panHTML_aqHTMLLinkClicked);
            // 
            // txtSML
            // 
            this.txtSML.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.txtSML.aqStrID = "@SML";
            this.txtSML.BackColor = System.Drawing.Color.Transparent;
            this.txtSML.Error = "";
            this.txtSML.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSML.LableAlignID = null;
            this.txtSML.Location = new System.Drawing.Point(16, 8);
            this.txtSML.Margin = new System.Windows.Forms.Padding(0);
            this.txtSML.MaxLength = 32767;
            this.txtSML.Name = "txtSML";
            this.txtSML.Size = new System.Drawing.Size(495, 409);
            this.txtSML.TabIndex = 3;
            this.txtSML.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.txtSML_aqValueChanged);
            // 
            // txtCSS
            // 
            this.txtCSS.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.Top;
            this.txtCSS.aqStrID = "@CSS";
            this.txtCSS.BackColor = System.Drawing.Color.Transparent;
            this.txtCSS.Error = "";
            this.txtCSS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCSS.LableAlignID = null;
            this.txtCSS.Location = new System.Drawing.Point(16, 417);
            this.txtCSS.Margin = new System.Windows.Forms.Padding(0);
            this.txtCSS.MaxLength = 32767;
            this.txtCSS.Name = "txtCSS";
            this.txtCSS.Size = new System.Drawing.Size(495, 292);
            this.txtCSS.TabIndex = 3;
            this.txtCSS.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.txtSML_aqValueChanged);
            // 
            // smlPreview
            // 
            this.smlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.smlPreview.aqStrID = null;
            this.smlPreview.BackColor = System.Drawing.Color.White;
            this.smlPreview.IsMsgParsing = true;
            this.smlPreview.Location = new System.Drawing.Point(1097, 27);
            this.smlPreview.Name = "smlPreview";
            this.smlPreview.Size = new System.Drawing.Size(510, 679);
            this.smlPreview.SMLText = "";
            this.smlPreview.TabIndex = 4;
            // 
            // frmTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1709, 761);
            this.ControlBox = false;
            this.Name = "frmTest";
            this.Load += new System.EventHandler(this.frmTest_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Gartevex.HTMLRender.HtmlPanel panHTML;
        private Gartevex.LorroVik.Engine.Fields.AqTextBlock txtSML;
        private Gartevex.LorroVik.Engine.Fields.AqTextBlock txtCSS;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML smlPreview;
    }
}
