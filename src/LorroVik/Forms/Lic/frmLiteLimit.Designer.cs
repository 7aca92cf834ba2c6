namespace Gartevex.LorroVik.Forms.Lic
{
    partial class frmLiteLimit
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
			this.smlRender = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
			this.cmdHowToUpgrade = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(683, 220);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.cmdHowToUpgrade);
			this.panCtrls.Controls.Add(this.smlRender);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(588, 212);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(596, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 149);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(596, 157);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// smlRender
			// 
			this.smlRender.aqStrID = null;
			this.smlRender.BackColor = System.Drawing.Color.White;
			this.smlRender.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.smlRender.IsMsgParsing = true;
			this.smlRender.Location = new System.Drawing.Point(7, 8);
			this.smlRender.Name = "smlRender";
			this.smlRender.Size = new System.Drawing.Size(577, 169);
			this.smlRender.SMLText = "";
			this.smlRender.TabIndex = 6;
			// 
			// cmdHowToUpgrade
			// 
			this.cmdHowToUpgrade.aqStrID = "b_how_prf";
			this.cmdHowToUpgrade.BackColor = System.Drawing.Color.Lavender;
			this.cmdHowToUpgrade.FlatAppearance.BorderSize = 0;
			this.cmdHowToUpgrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdHowToUpgrade.Location = new System.Drawing.Point(321, 182);
			this.cmdHowToUpgrade.Name = "cmdHowToUpgrade";
			this.cmdHowToUpgrade.Size = new System.Drawing.Size(262, 23);
			this.cmdHowToUpgrade.TabIndex = 7;
			this.cmdHowToUpgrade.Text = "How to Get the Professional Version";
			this.cmdHowToUpgrade.UseVisualStyleBackColor = true;
			this.cmdHowToUpgrade.Click += new System.EventHandler(this.cmdHowToUpgrade_Click);
			// 
			// frmLiteLimit
			// 
			this.aqButtons = "b_close";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(683, 259);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmLiteLimit";
			this.Load += new System.EventHandler(this.frmLiteLimit_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion

        private Engine.PanelFields.pfSML smlRender;
        private Engine.Controls.acButton cmdHowToUpgrade;
    }
}
