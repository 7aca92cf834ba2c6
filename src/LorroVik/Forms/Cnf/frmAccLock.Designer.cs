namespace Gartevex.LorroVik.Forms.Cnf
{
    partial class frmAccLock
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
            this.fldDate = new Gartevex.LorroVik.Engine.Fields.AqDate();
            this.lockInfo = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.lockStat = new Gartevex.HTMLRender.HtmlPanel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(492, 273);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lockStat);
            this.panCtrls.Controls.Add(this.fldDate);
            this.panCtrls.Controls.Add(this.lockInfo);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(397, 265);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(405, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 202);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(405, 210);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldDate
            // 
            this.fldDate.aqStrID = "l_lock_upto";
            this.fldDate.BackColor = System.Drawing.Color.Transparent;
            this.fldDate.Error = "";
            this.fldDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDate.LableAlignID = null;
            this.fldDate.Location = new System.Drawing.Point(5, 229);
            this.fldDate.Margin = new System.Windows.Forms.Padding(1);
            this.fldDate.Name = "fldDate";
            this.fldDate.Size = new System.Drawing.Size(289, 31);
            this.fldDate.TabIndex = 5;
            // 
            // lockInfo
            // 
            this.lockInfo.aqStrID = null;
            this.lockInfo.BackColor = System.Drawing.Color.Transparent;
            this.lockInfo.Location = new System.Drawing.Point(11, 8);
            this.lockInfo.Name = "lockInfo";
            this.lockInfo.Size = new System.Drawing.Size(382, 29);
            this.lockInfo.SMLText = "";
            this.lockInfo.TabIndex = 4;
            // 
            // lockStat
            // 
            this.lockStat.aqStrID = null;
            this.lockStat.aqType = Gartevex.HTMLRender.StyleSheetType.helppanel;
            this.lockStat.AutoScroll = true;
            this.lockStat.AutoScrollMinSize = new System.Drawing.Size(378, 44);
            this.lockStat.BackColor = System.Drawing.Color.Transparent;
            this.lockStat.Location = new System.Drawing.Point(11, 86);
            this.lockStat.Name = "lockStat";
            this.lockStat.Size = new System.Drawing.Size(378, 127);
            this.lockStat.TabIndex = 6;
            this.lockStat.Text = "htmlPanel1";
            // 
            // frmAccLock
            // 
            this.aqButtons = "b_ok|b_cancel||b_unlock";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(492, 312);
            this.ControlBox = false;
            this.Name = "frmAccLock";
            this.Load += new System.EventHandler(this.frmAccLock_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.Fields.AqDate fldDate;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML lockInfo;
        private Gartevex.HTMLRender.HtmlPanel lockStat;
    }
}
