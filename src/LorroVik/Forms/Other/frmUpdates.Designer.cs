namespace Gartevex.LorroVik.Forms.Other
{
    partial class frmUpdates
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
            this.components = new System.ComponentModel.Container();
            this.Pages = new Gartevex.LorroVik.Engine.Controls.acMultiPanel();
            this.pageMessage = new Gartevex.LorroVik.Engine.Controls.MultiPanelPage();
            this.lblUpdateMsg = new System.Windows.Forms.Label();
            this.pageChangeList = new Gartevex.LorroVik.Engine.Controls.MultiPanelPage();
            this.cmdUpdateNow = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.txtUpdateChanges = new System.Windows.Forms.TextBox();
            this.lblUpdateChanges = new System.Windows.Forms.Label();
            this.PageInstall = new Gartevex.LorroVik.Engine.Controls.MultiPanelPage();
            this.cmdNo = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdYes = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.acLabel1 = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.pageProgress = new Gartevex.LorroVik.Engine.Controls.MultiPanelPage();
            this.cmdClose = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dlProgress = new System.Windows.Forms.ProgressBar();
            this.tmrProgress = new System.Windows.Forms.Timer(this.components);
            this.panClose = new System.Windows.Forms.Panel();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.Pages.SuspendLayout();
            this.pageMessage.SuspendLayout();
            this.pageChangeList.SuspendLayout();
            this.PageInstall.SuspendLayout();
            this.pageProgress.SuspendLayout();
            this.panClose.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(697, 499);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.Pages);
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(689, 491);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(624, 3);
            this.panButtons.Size = new System.Drawing.Size(70, 493);
            // 
            // Pages
            // 
            this.Pages.BackColor = System.Drawing.Color.Transparent;
            this.Pages.Controls.Add(this.pageMessage);
            this.Pages.Controls.Add(this.pageChangeList);
            this.Pages.Controls.Add(this.PageInstall);
            this.Pages.Controls.Add(this.pageProgress);
            this.Pages.Location = new System.Drawing.Point(12, 10);
            this.Pages.Name = "Pages";
            this.Pages.SelectedPage = this.pageProgress;
            this.Pages.Size = new System.Drawing.Size(665, 470);
            this.Pages.TabIndex = 0;
            // 
            // pageMessage
            // 
            this.pageMessage.Controls.Add(this.lblUpdateMsg);
            this.pageMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageMessage.Location = new System.Drawing.Point(0, 0);
            this.pageMessage.Name = "pageMessage";
            this.pageMessage.Size = new System.Drawing.Size(665, 470);
            this.pageMessage.TabIndex = 2;
            this.pageMessage.Text = "Page_3";
            // 
            // lblUpdateMsg
            // 
            this.lblUpdateMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateMsg.Location = new System.Drawing.Point(58, 77);
            this.lblUpdateMsg.Name = "lblUpdateMsg";
            this.lblUpdateMsg.Size = new System.Drawing.Size(551, 143);
            this.lblUpdateMsg.TabIndex = 2;
            this.lblUpdateMsg.Text = "Could not communicate with dalveto.com. Please make sure that you are connect" +
                "ed  to the Internet, and try again.";
            this.lblUpdateMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pageChangeList
            // 
            this.pageChangeList.Controls.Add(this.cmdUpdateNow);
            this.pageChangeList.Controls.Add(this.txtUpdateChanges);
            this.pageChangeList.Controls.Add(this.lblUpdateChanges);
            this.pageChangeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageChangeList.Location = new System.Drawing.Point(0, 0);
            this.pageChangeList.Name = "pageChangeList";
            this.pageChangeList.Size = new System.Drawing.Size(665, 470);
            this.pageChangeList.TabIndex = 3;
            this.pageChangeList.Text = "Page_4";
            // 
            // cmdUpdateNow
            // 
            this.cmdUpdateNow.aqStrID = "t_update_now";
            this.cmdUpdateNow.BackColor = System.Drawing.Color.Transparent;
            this.cmdUpdateNow.FlatAppearance.BorderSize = 0;
            this.cmdUpdateNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdUpdateNow.Location = new System.Drawing.Point(551, 431);
            this.cmdUpdateNow.Name = "cmdUpdateNow";
            this.cmdUpdateNow.Size = new System.Drawing.Size(110, 23);
            this.cmdUpdateNow.TabIndex = 13;
            this.cmdUpdateNow.Text = "Update Now";
            this.cmdUpdateNow.UseVisualStyleBackColor = true;
            this.cmdUpdateNow.Click += new System.EventHandler(this.cmdUpdateNow_Click);
            // 
            // txtUpdateChanges
            // 
            this.txtUpdateChanges.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtUpdateChanges.BackColor = System.Drawing.Color.White;
            this.txtUpdateChanges.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUpdateChanges.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUpdateChanges.Location = new System.Drawing.Point(9, 56);
            this.txtUpdateChanges.Multiline = true;
            this.txtUpdateChanges.Name = "txtUpdateChanges";
            this.txtUpdateChanges.ReadOnly = true;
            this.txtUpdateChanges.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtUpdateChanges.Size = new System.Drawing.Size(652, 360);
            this.txtUpdateChanges.TabIndex = 12;
            // 
            // lblUpdateChanges
            // 
            this.lblUpdateChanges.AutoSize = true;
            this.lblUpdateChanges.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateChanges.ForeColor = System.Drawing.Color.Black;
            this.lblUpdateChanges.Location = new System.Drawing.Point(9, 25);
            this.lblUpdateChanges.Name = "lblUpdateChanges";
            this.lblUpdateChanges.Size = new System.Drawing.Size(198, 16);
            this.lblUpdateChanges.TabIndex = 11;
            this.lblUpdateChanges.Text = "Changes in new version are";
            // 
            // PageInstall
            // 
            this.PageInstall.Controls.Add(this.cmdNo);
            this.PageInstall.Controls.Add(this.cmdYes);
            this.PageInstall.Controls.Add(this.acLabel1);
            this.PageInstall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PageInstall.Location = new System.Drawing.Point(0, 0);
            this.PageInstall.Name = "PageInstall";
            this.PageInstall.Size = new System.Drawing.Size(665, 470);
            this.PageInstall.TabIndex = 4;
            this.PageInstall.Text = "Page_1";
            // 
            // cmdNo
            // 
            this.cmdNo.aqStrID = "t_no";
            this.cmdNo.BackColor = System.Drawing.Color.Transparent;
            this.cmdNo.FlatAppearance.BorderSize = 0;
            this.cmdNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNo.Location = new System.Drawing.Point(551, 238);
            this.cmdNo.Name = "cmdNo";
            this.cmdNo.Size = new System.Drawing.Size(75, 25);
            this.cmdNo.TabIndex = 1;
            this.cmdNo.Text = "No";
            this.cmdNo.UseVisualStyleBackColor = true;
            this.cmdNo.Click += new System.EventHandler(this.cmdNo_Click);
            // 
            // cmdYes
            // 
            this.cmdYes.aqStrID = "t_yes";
            this.cmdYes.BackColor = System.Drawing.Color.Transparent;
            this.cmdYes.FlatAppearance.BorderSize = 0;
            this.cmdYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdYes.Location = new System.Drawing.Point(470, 238);
            this.cmdYes.Name = "cmdYes";
            this.cmdYes.Size = new System.Drawing.Size(75, 25);
            this.cmdYes.TabIndex = 1;
            this.cmdYes.Text = "Yes";
            this.cmdYes.UseVisualStyleBackColor = true;
            this.cmdYes.Click += new System.EventHandler(this.cmdYes_Click);
            // 
            // acLabel1
            // 
            this.acLabel1.aqStrID = "y_dload_succ";
            this.acLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.acLabel1.Location = new System.Drawing.Point(22, 54);
            this.acLabel1.Name = "acLabel1";
            this.acLabel1.Size = new System.Drawing.Size(620, 181);
            this.acLabel1.TabIndex = 0;
            this.acLabel1.Text = "GARTEVEX has downloaded new version. \nTo install this version GARTEVEX needs to quit.\n" +
                "Do you want to install it now?\nIf you opt not to install it now, you can instal" +
                "l it when you start GARTEVEX next time.";
            this.acLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pageProgress
            // 
            this.pageProgress.Controls.Add(this.panClose);
            this.pageProgress.Controls.Add(this.label1);
            this.pageProgress.Controls.Add(this.dlProgress);
            this.pageProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageProgress.Location = new System.Drawing.Point(0, 0);
            this.pageProgress.Name = "pageProgress";
            this.pageProgress.Size = new System.Drawing.Size(665, 470);
            this.pageProgress.TabIndex = 5;
            this.pageProgress.Text = "Page_1";
            // 
            // cmdClose
            // 
            this.cmdClose.aqStrID = "b_close";
            this.cmdClose.BackColor = System.Drawing.Color.Transparent;
            this.cmdClose.FlatAppearance.BorderSize = 0;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClose.Location = new System.Drawing.Point(578, 40);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 25);
            this.cmdClose.TabIndex = 4;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(540, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "GARTEVEX will continue downloading and You will be informed when the download is fin" +
                "ished.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(230, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "If you wish, you can close this screen. ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(213, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(219, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "Downloading the new version.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dlProgress
            // 
            this.dlProgress.Location = new System.Drawing.Point(36, 137);
            this.dlProgress.Name = "dlProgress";
            this.dlProgress.Size = new System.Drawing.Size(587, 23);
            this.dlProgress.TabIndex = 0;
            // 
            // tmrProgress
            // 
            this.tmrProgress.Interval = 1000;
            this.tmrProgress.Tick += new System.EventHandler(this.tmrProgress_Tick);
            // 
            // panClose
            // 
            this.panClose.Controls.Add(this.label2);
            this.panClose.Controls.Add(this.cmdClose);
            this.panClose.Controls.Add(this.label3);
            this.panClose.Location = new System.Drawing.Point(5, 398);
            this.panClose.Name = "panClose";
            this.panClose.Size = new System.Drawing.Size(656, 67);
            this.panClose.TabIndex = 5;
            // 
            // frmUpdates
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(697, 538);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmUpdates";
            this.aqFormStyle = Gartevex.LorroVik.Engine.Forms.formstryle.none;
            this.Load += new System.EventHandler(this.frmUpdates_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.pageMessage.ResumeLayout(false);
            this.pageChangeList.ResumeLayout(false);
            this.pageChangeList.PerformLayout();
            this.PageInstall.ResumeLayout(false);
            this.pageProgress.ResumeLayout(false);
            this.pageProgress.PerformLayout();
            this.panClose.ResumeLayout(false);
            this.panClose.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Gartevex.LorroVik.Engine.Controls.acMultiPanel Pages;
        private Gartevex.LorroVik.Engine.Controls.MultiPanelPage pageMessage;
        private Gartevex.LorroVik.Engine.Controls.MultiPanelPage pageChangeList;
        private System.Windows.Forms.TextBox txtUpdateChanges;
        private System.Windows.Forms.Label lblUpdateChanges;
        private System.Windows.Forms.Label lblUpdateMsg;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdUpdateNow;
        private Gartevex.LorroVik.Engine.Controls.MultiPanelPage PageInstall;
        private Gartevex.LorroVik.Engine.Controls.acLabel acLabel1;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdNo;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdYes;
        private Gartevex.LorroVik.Engine.Controls.MultiPanelPage pageProgress;
        private System.Windows.Forms.Timer tmrProgress;
        private System.Windows.Forms.ProgressBar dlProgress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdClose;
        private System.Windows.Forms.Panel panClose;
    }
}
