namespace Gartevex.LorroVik.Forms.Cnf
{
    partial class frmAccLockMult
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
            this.acGroupBox1 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.cmdLock = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.smlLock = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.acGroupBox2 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.cmdUnlock = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.pfSML1 = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.acGroupBox1.SuspendLayout();
            this.acGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(489, 336);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.acGroupBox2);
            this.panCtrls.Controls.Add(this.acGroupBox1);
            this.panCtrls.Controls.Add(this.lockInfo);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(394, 328);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(402, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 328);
            // 
            // fldDate
            // 
            this.fldDate.aqStrID = "l_lock_upto";
            this.fldDate.BackColor = System.Drawing.Color.Transparent;
            this.fldDate.Error = "";
            this.fldDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldDate.LableAlignID = null;
            this.fldDate.Location = new System.Drawing.Point(26, 80);
            this.fldDate.Margin = new System.Windows.Forms.Padding(1);
            this.fldDate.Name = "fldDate";
            this.fldDate.Size = new System.Drawing.Size(254, 31);
            this.fldDate.TabIndex = 6;
            // 
            // lockInfo
            // 
            this.lockInfo.aqStrID = null;
            this.lockInfo.BackColor = System.Drawing.Color.Transparent;
            this.lockInfo.Location = new System.Drawing.Point(8, 7);
            this.lockInfo.Name = "lockInfo";
            this.lockInfo.Size = new System.Drawing.Size(371, 29);
            this.lockInfo.SMLText = "";
            this.lockInfo.TabIndex = 7;
            // 
            // acGroupBox1
            // 
            this.acGroupBox1.aqStrID = "t_lock_accs";
            this.acGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox1.Controls.Add(this.cmdLock);
            this.acGroupBox1.Controls.Add(this.fldDate);
            this.acGroupBox1.Controls.Add(this.smlLock);
            this.acGroupBox1.Location = new System.Drawing.Point(8, 42);
            this.acGroupBox1.Name = "acGroupBox1";
            this.acGroupBox1.Size = new System.Drawing.Size(376, 145);
            this.acGroupBox1.TabIndex = 8;
            this.acGroupBox1.Text = "Lock Account";
            // 
            // cmdLock
            // 
            this.cmdLock.aqStrID = "b_lock";
            this.cmdLock.BackColor = System.Drawing.Color.Transparent;
            this.cmdLock.FlatAppearance.BorderSize = 0;
            this.cmdLock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLock.Location = new System.Drawing.Point(292, 113);
            this.cmdLock.Name = "cmdLock";
            this.cmdLock.Size = new System.Drawing.Size(75, 23);
            this.cmdLock.TabIndex = 7;
            this.cmdLock.Text = "Lock";
            this.cmdLock.UseVisualStyleBackColor = true;
            this.cmdLock.Click += new System.EventHandler(this.cmdLock_Click);
            // 
            // smlLock
            // 
            this.smlLock.aqStrID = "sml_lock_accs";
            this.smlLock.BackColor = System.Drawing.Color.Transparent;
            this.smlLock.Location = new System.Drawing.Point(11, 27);
            this.smlLock.Name = "smlLock";
            this.smlLock.Size = new System.Drawing.Size(352, 53);
            this.smlLock.SMLText = "To lock all selected accounts upto a same date, specify the date in the field below and click the 'Lock' button.";
            this.smlLock.TabIndex = 7;
            // 
            // acGroupBox2
            // 
            this.acGroupBox2.aqStrID = "t_unlock_accs";
            this.acGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox2.Controls.Add(this.cmdUnlock);
            this.acGroupBox2.Controls.Add(this.pfSML1);
            this.acGroupBox2.Location = new System.Drawing.Point(8, 197);
            this.acGroupBox2.Name = "acGroupBox2";
            this.acGroupBox2.Size = new System.Drawing.Size(376, 121);
            this.acGroupBox2.TabIndex = 8;
            this.acGroupBox2.Text = "Unlock Accounts";
            // 
            // cmdUnlock
            // 
            this.cmdUnlock.aqStrID = "b_unlock";
            this.cmdUnlock.BackColor = System.Drawing.Color.Transparent;
            this.cmdUnlock.FlatAppearance.BorderSize = 0;
            this.cmdUnlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdUnlock.Location = new System.Drawing.Point(292, 89);
            this.cmdUnlock.Name = "cmdUnlock";
            this.cmdUnlock.Size = new System.Drawing.Size(75, 23);
            this.cmdUnlock.TabIndex = 7;
            this.cmdUnlock.Text = "Unlock";
            this.cmdUnlock.UseVisualStyleBackColor = true;
            this.cmdUnlock.Click += new System.EventHandler(this.cmdUnlock_Click);
            // 
            // pfSML1
            // 
            this.pfSML1.aqStrID = "sml_unlock_accs";
            this.pfSML1.BackColor = System.Drawing.Color.Transparent;
            this.pfSML1.Location = new System.Drawing.Point(11, 30);
            this.pfSML1.Name = "pfSML1";
            this.pfSML1.Size = new System.Drawing.Size(352, 53);
            this.pfSML1.SMLText = "To unlock all selected accounts, click the 'Unlock' button.";
            this.pfSML1.TabIndex = 7;
            // 
            // frmAccLockMult
            // 
            this.aqButtons = "b_close";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(489, 375);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmAccLockMult";
            this.Load += new System.EventHandler(this.frmAccLockMult_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.acGroupBox1.ResumeLayout(false);
            this.acGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Gartevex.LorroVik.Engine.Fields.AqDate fldDate;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML lockInfo;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox acGroupBox2;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox acGroupBox1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdUnlock;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdLock;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML smlLock;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML pfSML1;
    }
}
