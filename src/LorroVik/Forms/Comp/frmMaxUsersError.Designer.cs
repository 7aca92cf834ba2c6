namespace Gartevex.LorroVik.Forms.Comp
{
    partial class frmMaxUsersError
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
            this.smlMessage = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.lstUsers = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(768, 398);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lstUsers);
            this.panCtrls.Controls.Add(this.smlMessage);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(673, 390);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(681, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 390);
            // 
            // smlMessage
            // 
            this.smlMessage.aqStrID = "sml_max_activeusers";
            this.smlMessage.BackColor = System.Drawing.Color.Transparent;
            this.smlMessage.IsMsgParsing = true;
            this.smlMessage.Location = new System.Drawing.Point(10, 8);
            this.smlMessage.Name = "smlMessage";
            this.smlMessage.Size = new System.Drawing.Size(658, 115);
            this.smlMessage.SMLText = "[l]Cannot open company.\nYour license permits maximum {0} users. You have already reached this limit. Following is the list of users using GARTEVEX. To proceed,";
            this.smlMessage.TabIndex = 0;
            // 
            // lstUsers
            // 
            this.lstUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstUsers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstUsers.Location = new System.Drawing.Point(9, 129);
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.Size = new System.Drawing.Size(651, 252);
            this.lstUsers.TabIndex = 13;
            // 
            // frmMaxUsersError
            // 
            this.aqButtons = "b_close";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(768, 437);
            this.ControlBox = false;
            this.Name = "frmMaxUsersError";
            this.Load += new System.EventHandler(this.frmMaxUsersError_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.PanelFields.pfSML smlMessage;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid lstUsers;
    }
}
