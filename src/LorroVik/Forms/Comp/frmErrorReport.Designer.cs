namespace Gartevex.LorroVik.Forms.Comp
{
    partial class frmErrorReport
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
            this.cmdSendReport = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.smlMessage = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(613, 224);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.smlMessage);
            this.panCtrls.Controls.Add(this.cmdSendReport);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(605, 216);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(540, 3);
            this.panButtons.Size = new System.Drawing.Size(70, 218);
            // 
            // cmdSendReport
            // 
            this.cmdSendReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSendReport.aqStrID = "b_rpt_err";
            this.cmdSendReport.BackColor = System.Drawing.Color.Transparent;
            this.cmdSendReport.FlatAppearance.BorderSize = 0;
            this.cmdSendReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSendReport.Location = new System.Drawing.Point(390, 183);
            this.cmdSendReport.Name = "cmdSendReport";
            this.cmdSendReport.Size = new System.Drawing.Size(207, 23);
            this.cmdSendReport.TabIndex = 0;
            this.cmdSendReport.Text = "Report This Error";
            this.cmdSendReport.UseVisualStyleBackColor = true;
            this.cmdSendReport.Click += new System.EventHandler(this.cmdSendReport_Click);
            // 
            // smlMessage
            // 
            this.smlMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.smlMessage.aqStrID = "";
            this.smlMessage.BackColor = System.Drawing.Color.Transparent;
            this.smlMessage.IsMsgParsing = true;
            this.smlMessage.Location = new System.Drawing.Point(9, 15);
            this.smlMessage.Name = "smlMessage";
            this.smlMessage.Size = new System.Drawing.Size(587, 164);
            this.smlMessage.SMLText = "";
            this.smlMessage.TabIndex = 1007;
            // 
            // frmErrorReport
            // 
            this.aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.none;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(613, 263);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmErrorReport";
            this.Load += new System.EventHandler(this.frmErrorReport_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.Controls.acButton cmdSendReport;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML smlMessage;
    }
}
