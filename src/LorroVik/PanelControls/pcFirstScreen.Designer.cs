namespace Gartevex.LorroVik.PanelControls
{
    partial class pcFirstScreen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pcFirstScreen));
            this.panSideBar = new System.Windows.Forms.Panel();
            this.cmdVideo = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdHelp = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdBaloonHelp = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.smlGetHelp = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panLanguage = new System.Windows.Forms.Panel();
            this.cmdMarathi = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdEnglish = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.panCompList = new System.Windows.Forms.Panel();
            this.panComp = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.cmdRefreshList = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.chkReadOnly = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
            this.lblCompList = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.CompList = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
            this.panCompListButtons = new Gartevex.LorroVik.Engine.Panels.pAutoWidthRightAline();
            this.cmdImpTally = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdUpdates = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdBackup = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdImpTxt = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdRestore = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdSelect = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.cmdCreate = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.acGroupBox1 = new Gartevex.LorroVik.Engine.Controls.acGroupBox();
            this.tlDataPath = new System.Windows.Forms.TableLayoutPanel();
            this.cmdDataPath = new Gartevex.LorroVik.Engine.Controls.acButton();
            this.lblDataPath = new System.Windows.Forms.Label();
            this.aclblDatapath = new Gartevex.LorroVik.Engine.Controls.acLabel();
            this.lblName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.panSideBar.SuspendLayout();
            this.panLanguage.SuspendLayout();
            this.panCompList.SuspendLayout();
            this.panComp.SuspendLayout();
            this.panCompListButtons.SuspendLayout();
            this.acGroupBox1.SuspendLayout();
            this.tlDataPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // panSideBar
            // 
            this.panSideBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.panSideBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panSideBar.Controls.Add(this.cmdVideo);
            this.panSideBar.Controls.Add(this.cmdHelp);
            this.panSideBar.Controls.Add(this.cmdBaloonHelp);
            this.panSideBar.Controls.Add(this.smlGetHelp);
            this.panSideBar.Controls.Add(this.label6);
            this.panSideBar.Controls.Add(this.label5);
            this.panSideBar.Controls.Add(this.label3);
            this.panSideBar.Controls.Add(this.panLanguage);
            this.panSideBar.Location = new System.Drawing.Point(639, 75);
            this.panSideBar.Name = "panSideBar";
            this.panSideBar.Size = new System.Drawing.Size(243, 422);
            this.panSideBar.TabIndex = 0;
            // 
            // cmdVideo
            // 
            this.cmdVideo.aqIsFlat = true;
            this.cmdVideo.aqStrID = null;
            this.cmdVideo.BackColor = System.Drawing.Color.Transparent;
            this.cmdVideo.FlatAppearance.BorderSize = 0;
            this.cmdVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdVideo.Image = global::Gartevex.Properties.Resources.iVideoHelp;
            this.cmdVideo.Location = new System.Drawing.Point(12, 269);
            this.cmdVideo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cmdVideo.Name = "cmdVideo";
            this.cmdVideo.Size = new System.Drawing.Size(24, 24);
            this.cmdVideo.TabIndex = 7;
            this.cmdVideo.TabStop = false;
            this.cmdVideo.Text = "<NULL>";
            this.cmdVideo.UseVisualStyleBackColor = true;
            this.cmdVideo.Visible = false;
            this.cmdVideo.Click += new System.EventHandler(this.cmdVideo_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.aqIsFlat = true;
            this.cmdHelp.aqStrID = "@";
            this.cmdHelp.BackColor = System.Drawing.Color.Transparent;
            this.cmdHelp.FlatAppearance.BorderSize = 0;
            this.cmdHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHelp.Image = global::Gartevex.Properties.Resources.iDetHelp;
            this.cmdHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdHelp.Location = new System.Drawing.Point(12, 240);
            this.cmdHelp.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(24, 24);
            this.cmdHelp.TabIndex = 6;
            this.cmdHelp.TabStop = false;
            this.cmdHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdHelp.UseVisualStyleBackColor = false;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // cmdBaloonHelp
            // 
            this.cmdBaloonHelp.aqIsFlat = true;
            this.cmdBaloonHelp.aqStrID = null;
            this.cmdBaloonHelp.BackColor = System.Drawing.Color.Transparent;
            this.cmdBaloonHelp.FlatAppearance.BorderSize = 0;
            this.cmdBaloonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBaloonHelp.Image = global::Gartevex.Properties.Resources.iBallon;
            this.cmdBaloonHelp.Location = new System.Drawing.Point(12, 211);
            this.cmdBaloonHelp.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.cmdBaloonHelp.Name = "cmdBaloonHelp";
            this.cmdBaloonHelp.Size = new System.Drawing.Size(24, 24);
            this.cmdBaloonHelp.TabIndex = 5;
            this.cmdBaloonHelp.TabStop = false;
            this.cmdBaloonHelp.Text = "<NULL>";
            this.cmdBaloonHelp.UseVisualStyleBackColor = true;
            this.cmdBaloonHelp.Click += new System.EventHandler(this.cmdBaloonHelp_Click);
            // 
            // smlGetHelp
            // 
            this.smlGetHelp.aqStrID = "sml_gethelp";
            this.smlGetHelp.BackColor = System.Drawing.Color.Transparent;
            this.smlGetHelp.IsMsgParsing = true;
            this.smlGetHelp.Location = new System.Drawing.Point(4, 5);
            this.smlGetHelp.Name = "smlGetHelp";
            this.smlGetHelp.Size = new System.Drawing.Size(235, 187);
            this.smlGetHelp.SMLText = resources.GetString("smlGetHelp.SMLText");
            this.smlGetHelp.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(42, 272);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 20);
            this.label6.TabIndex = 3;
            this.label6.Text = "Video Tutorial";
            this.label6.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(42, 243);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 20);
            this.label5.TabIndex = 3;
            this.label5.Text = "Detailed Help";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(42, 214);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "Quick Help";
            // 
            // panLanguage
            // 
            this.panLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panLanguage.Controls.Add(this.cmdMarathi);
            this.panLanguage.Controls.Add(this.cmdEnglish);
            this.panLanguage.Location = new System.Drawing.Point(4, 343);
            this.panLanguage.Name = "panLanguage";
            this.panLanguage.Size = new System.Drawing.Size(236, 76);
            this.panLanguage.TabIndex = 0;
            this.panLanguage.Visible = false;
            // 
            // cmdMarathi
            // 
            this.cmdMarathi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdMarathi.aqStrID = "@भाषा : मराठी";
            this.cmdMarathi.BackColor = System.Drawing.Color.Lavender;
            this.cmdMarathi.FlatAppearance.BorderSize = 0;
            this.cmdMarathi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMarathi.Location = new System.Drawing.Point(3, 42);
            this.cmdMarathi.Name = "cmdMarathi";
            this.cmdMarathi.Size = new System.Drawing.Size(225, 26);
            this.cmdMarathi.TabIndex = 5;
            this.cmdMarathi.TabStop = false;
            this.cmdMarathi.Text = "भाषा : मराठी";
            this.cmdMarathi.UseVisualStyleBackColor = true;
            this.cmdMarathi.Click += new System.EventHandler(this.cmdMarathi_Click);
            // 
            // cmdEnglish
            // 
            this.cmdEnglish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEnglish.aqStrID = "@Language : English";
            this.cmdEnglish.BackColor = System.Drawing.Color.Lavender;
            this.cmdEnglish.FlatAppearance.BorderSize = 0;
            this.cmdEnglish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEnglish.Location = new System.Drawing.Point(5, 11);
            this.cmdEnglish.Name = "cmdEnglish";
            this.cmdEnglish.Size = new System.Drawing.Size(225, 26);
            this.cmdEnglish.TabIndex = 5;
            this.cmdEnglish.TabStop = false;
            this.cmdEnglish.Text = "Language : English";
            this.cmdEnglish.UseVisualStyleBackColor = true;
            this.cmdEnglish.Click += new System.EventHandler(this.cmdEnglish_Click);
            // 
            // panCompList
            // 
            this.panCompList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panCompList.Controls.Add(this.panComp);
            this.panCompList.Controls.Add(this.acGroupBox1);
            this.panCompList.Location = new System.Drawing.Point(0, 75);
            this.panCompList.Name = "panCompList";
            this.panCompList.Size = new System.Drawing.Size(640, 422);
            this.panCompList.TabIndex = 0;
            // 
            // panComp
            // 
            this.panComp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panComp.aqHasTitle = false;
            this.panComp.aqStrID = null;
            this.panComp.BackColor = System.Drawing.Color.Transparent;
            this.panComp.Controls.Add(this.cmdRefreshList);
            this.panComp.Controls.Add(this.chkReadOnly);
            this.panComp.Controls.Add(this.lblCompList);
            this.panComp.Controls.Add(this.CompList);
            this.panComp.Controls.Add(this.panCompListButtons);
            this.panComp.Location = new System.Drawing.Point(0, 0);
            this.panComp.Name = "panComp";
            this.panComp.Size = new System.Drawing.Size(640, 377);
            this.panComp.TabIndex = 0;
            this.panComp.Text = "<NULL>";
            // 
            // cmdRefreshList
            // 
            this.cmdRefreshList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRefreshList.aqStrID = "t_refresh";
            this.cmdRefreshList.AutoSize = true;
            this.cmdRefreshList.BackColor = System.Drawing.Color.Lavender;
            this.cmdRefreshList.FlatAppearance.BorderSize = 0;
            this.cmdRefreshList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRefreshList.Location = new System.Drawing.Point(315, 8);
            this.cmdRefreshList.Name = "cmdRefreshList";
            this.cmdRefreshList.Size = new System.Drawing.Size(83, 25);
            this.cmdRefreshList.TabIndex = 5;
            this.cmdRefreshList.TabStop = false;
            this.cmdRefreshList.Text = "Refresh";
            this.cmdRefreshList.UseVisualStyleBackColor = true;
            this.cmdRefreshList.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // chkReadOnly
            // 
            this.chkReadOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkReadOnly.aqStrID = "t_readonly";
            this.chkReadOnly.AutoSize = true;
            this.chkReadOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkReadOnly.Location = new System.Drawing.Point(8, 350);
            this.chkReadOnly.Name = "chkReadOnly";
            this.chkReadOnly.Size = new System.Drawing.Size(234, 19);
            this.chkReadOnly.TabIndex = 16;
            this.chkReadOnly.Text = "Open the company in Read Only mode";
            this.chkReadOnly.UseVisualStyleBackColor = true;
            // 
            // lblCompList
            // 
            this.lblCompList.aqStrID = "t_cmp_list";
            this.lblCompList.AutoSize = true;
            this.lblCompList.Location = new System.Drawing.Point(7, 18);
            this.lblCompList.Name = "lblCompList";
            this.lblCompList.Size = new System.Drawing.Size(105, 15);
            this.lblCompList.TabIndex = 0;
            this.lblCompList.Text = "List of Companies";
            // 
            // CompList
            // 
            this.CompList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CompList.aqCusPaintWidht = 0;
            this.CompList.aqErrorColumn = true;
            this.CompList.aqMultiSelect = true;
            this.CompList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CompList.Enabled = false;
            this.CompList.Location = new System.Drawing.Point(8, 40);
            this.CompList.Name = "CompList";
            this.CompList.Size = new System.Drawing.Size(390, 306);
            this.CompList.TabIndex = 1;
            this.CompList.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.CompList_aqValueChangedByUser);
            this.CompList.aqDoubleClick += new Gartevex.LorroVik.Engine.Fields.ItemDoubleClicked(this.CompList_aqDoubleClick);
            // 
            // panCompListButtons
            // 
            this.panCompListButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panCompListButtons.Controls.Add(this.cmdImpTally);
            this.panCompListButtons.Controls.Add(this.cmdUpdates);
            this.panCompListButtons.Controls.Add(this.cmdBackup);
            this.panCompListButtons.Controls.Add(this.cmdImpTxt);
            this.panCompListButtons.Controls.Add(this.cmdRestore);
            this.panCompListButtons.Controls.Add(this.cmdSelect);
            this.panCompListButtons.Controls.Add(this.cmdCreate);
            this.panCompListButtons.Location = new System.Drawing.Point(423, 27);
            this.panCompListButtons.Name = "panCompListButtons";
            this.panCompListButtons.Size = new System.Drawing.Size(168, 304);
            this.panCompListButtons.TabIndex = 2;
            // 
            // cmdImpTally
            // 
            this.cmdImpTally.aqStrID = "t_imp_tally";
            this.cmdImpTally.AutoSize = true;
            this.cmdImpTally.BackColor = System.Drawing.Color.Lavender;
            this.cmdImpTally.FlatAppearance.BorderSize = 0;
            this.cmdImpTally.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdImpTally.Location = new System.Drawing.Point(4, 265);
            this.cmdImpTally.Name = "cmdImpTally";
            this.cmdImpTally.Size = new System.Drawing.Size(164, 26);
            this.cmdImpTally.TabIndex = 6;
            this.cmdImpTally.Text = "Import from Tally";
            this.cmdImpTally.UseVisualStyleBackColor = true;
            this.cmdImpTally.Visible = false;
            this.cmdImpTally.Click += new System.EventHandler(this.cmdImpTally_Click);
            // 
            // cmdUpdates
            // 
            this.cmdUpdates.aqStrID = "bt_chkupd";
            this.cmdUpdates.AutoSize = true;
            this.cmdUpdates.BackColor = System.Drawing.Color.Lavender;
            this.cmdUpdates.FlatAppearance.BorderSize = 0;
            this.cmdUpdates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdUpdates.Location = new System.Drawing.Point(4, 233);
            this.cmdUpdates.Name = "cmdUpdates";
            this.cmdUpdates.Size = new System.Drawing.Size(164, 26);
            this.cmdUpdates.TabIndex = 5;
            this.cmdUpdates.Text = "Check for Updates";
            this.cmdUpdates.UseVisualStyleBackColor = true;
            this.cmdUpdates.Click += new System.EventHandler(this.cmdUpdates_Click);
            // 
            // cmdBackup
            // 
            this.cmdBackup.aqStrID = "b_backup";
            this.cmdBackup.AutoSize = true;
            this.cmdBackup.BackColor = System.Drawing.Color.Lavender;
            this.cmdBackup.FlatAppearance.BorderSize = 0;
            this.cmdBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBackup.Location = new System.Drawing.Point(4, 187);
            this.cmdBackup.Name = "cmdBackup";
            this.cmdBackup.Size = new System.Drawing.Size(164, 26);
            this.cmdBackup.TabIndex = 4;
            this.cmdBackup.Text = "Backup Data";
            this.cmdBackup.UseVisualStyleBackColor = true;
            this.cmdBackup.Click += new System.EventHandler(this.cmdBackup_Click);
            // 
            // cmdImpTxt
            // 
            this.cmdImpTxt.aqStrID = "t_imp_txt";
            this.cmdImpTxt.AutoSize = true;
            this.cmdImpTxt.BackColor = System.Drawing.Color.Lavender;
            this.cmdImpTxt.FlatAppearance.BorderSize = 0;
            this.cmdImpTxt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdImpTxt.Location = new System.Drawing.Point(4, 139);
            this.cmdImpTxt.Name = "cmdImpTxt";
            this.cmdImpTxt.Size = new System.Drawing.Size(164, 26);
            this.cmdImpTxt.TabIndex = 3;
            this.cmdImpTxt.Text = "Import from Text File";
            this.cmdImpTxt.UseVisualStyleBackColor = true;
            this.cmdImpTxt.Click += new System.EventHandler(this.cmdImpTxt_Click);
            // 
            // cmdRestore
            // 
            this.cmdRestore.aqStrID = "b_restore";
            this.cmdRestore.AutoSize = true;
            this.cmdRestore.BackColor = System.Drawing.Color.Lavender;
            this.cmdRestore.FlatAppearance.BorderSize = 0;
            this.cmdRestore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRestore.Location = new System.Drawing.Point(4, 91);
            this.cmdRestore.Name = "cmdRestore";
            this.cmdRestore.Size = new System.Drawing.Size(164, 26);
            this.cmdRestore.TabIndex = 2;
            this.cmdRestore.Text = "Restore";
            this.cmdRestore.UseVisualStyleBackColor = true;
            this.cmdRestore.Click += new System.EventHandler(this.cmdRestore_Click);
            // 
            // cmdSelect
            // 
            this.cmdSelect.aqStrID = "t_open";
            this.cmdSelect.AutoSize = true;
            this.cmdSelect.BackColor = System.Drawing.Color.Lavender;
            this.cmdSelect.FlatAppearance.BorderSize = 0;
            this.cmdSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSelect.Location = new System.Drawing.Point(4, 60);
            this.cmdSelect.Name = "cmdSelect";
            this.cmdSelect.Size = new System.Drawing.Size(164, 26);
            this.cmdSelect.TabIndex = 1;
            this.cmdSelect.Text = "Open";
            this.cmdSelect.UseVisualStyleBackColor = true;
            this.cmdSelect.Click += new System.EventHandler(this.cmdSelect_Click);
            // 
            // cmdCreate
            // 
            this.cmdCreate.aqStrID = "t_createnew";
            this.cmdCreate.AutoSize = true;
            this.cmdCreate.BackColor = System.Drawing.Color.Lavender;
            this.cmdCreate.FlatAppearance.BorderSize = 0;
            this.cmdCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCreate.Location = new System.Drawing.Point(4, 29);
            this.cmdCreate.Name = "cmdCreate";
            this.cmdCreate.Size = new System.Drawing.Size(164, 26);
            this.cmdCreate.TabIndex = 0;
            this.cmdCreate.Text = "Create New";
            this.cmdCreate.UseVisualStyleBackColor = true;
            this.cmdCreate.Click += new System.EventHandler(this.cmdCreate_Click);
            // 
            // acGroupBox1
            // 
            this.acGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.acGroupBox1.aqHasTitle = false;
            this.acGroupBox1.aqStrID = null;
            this.acGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.acGroupBox1.Controls.Add(this.tlDataPath);
            this.acGroupBox1.Location = new System.Drawing.Point(0, 379);
            this.acGroupBox1.Name = "acGroupBox1";
            this.acGroupBox1.Size = new System.Drawing.Size(640, 40);
            this.acGroupBox1.TabIndex = 15;
            this.acGroupBox1.Text = "<NULL>";
            // 
            // tlDataPath
            // 
            this.tlDataPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlDataPath.ColumnCount = 3;
            this.tlDataPath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlDataPath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlDataPath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlDataPath.Controls.Add(this.cmdDataPath, 2, 0);
            this.tlDataPath.Controls.Add(this.lblDataPath, 1, 0);
            this.tlDataPath.Controls.Add(this.aclblDatapath, 0, 0);
            this.tlDataPath.Location = new System.Drawing.Point(4, 2);
            this.tlDataPath.Name = "tlDataPath";
            this.tlDataPath.RowCount = 1;
            this.tlDataPath.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlDataPath.Size = new System.Drawing.Size(632, 33);
            this.tlDataPath.TabIndex = 13;
            // 
            // cmdDataPath
            // 
            this.cmdDataPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDataPath.aqStrID = "t_change";
            this.cmdDataPath.AutoSize = true;
            this.cmdDataPath.BackColor = System.Drawing.Color.Lavender;
            this.cmdDataPath.FlatAppearance.BorderSize = 0;
            this.cmdDataPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDataPath.Location = new System.Drawing.Point(539, 3);
            this.cmdDataPath.Name = "cmdDataPath";
            this.cmdDataPath.Size = new System.Drawing.Size(90, 25);
            this.cmdDataPath.TabIndex = 5;
            this.cmdDataPath.TabStop = false;
            this.cmdDataPath.Text = "Change";
            this.cmdDataPath.UseVisualStyleBackColor = true;
            this.cmdDataPath.Click += new System.EventHandler(this.cmdDataPath_Click);
            // 
            // lblDataPath
            // 
            this.lblDataPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDataPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDataPath.Location = new System.Drawing.Point(70, 3);
            this.lblDataPath.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblDataPath.Name = "lblDataPath";
            this.lblDataPath.Size = new System.Drawing.Size(463, 22);
            this.lblDataPath.TabIndex = 6;
            this.lblDataPath.Text = "label2";
            this.lblDataPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // aclblDatapath
            // 
            this.aclblDatapath.aqStrID = "t_datapath";
            this.aclblDatapath.AutoSize = true;
            this.aclblDatapath.Location = new System.Drawing.Point(3, 7);
            this.aclblDatapath.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.aclblDatapath.Name = "aclblDatapath";
            this.aclblDatapath.Size = new System.Drawing.Size(61, 15);
            this.aclblDatapath.TabIndex = 7;
            this.aclblDatapath.Text = "Data Path";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblName.Location = new System.Drawing.Point(42, 32);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(117, 34);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "GARTEVEX";
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(157, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(187, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Accounting & Inventory";
            this.label2.UseMnemonic = false;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.Black;
            this.lblVersion.Location = new System.Drawing.Point(692, 45);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(187, 18);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "xx.xxx";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVersion.UseMnemonic = false;
            this.lblVersion.Click += new System.EventHandler(this.VersionClicked);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(692, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(187, 18);
            this.label4.TabIndex = 2;
            this.label4.Text = "Version";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.UseMnemonic = false;
            this.label4.Click += new System.EventHandler(this.VersionClicked);
            // 
            // pbLogo
            // 
            this.pbLogo.Image = global::Gartevex.Properties.Resources.logo;
            this.pbLogo.Location = new System.Drawing.Point(10, 32);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(36, 37);
            this.pbLogo.TabIndex = 3;
            this.pbLogo.TabStop = false;
            this.pbLogo.Click += new System.EventHandler(this.pbLogo_Click);
            // 
            // pcFirstScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.panCompList);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panSideBar);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblName);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "pcFirstScreen";
            this.Size = new System.Drawing.Size(882, 497);
            this.Load += new System.EventHandler(this.pcFirstScreen_Load);
            this.Enter += new System.EventHandler(this.pcFirstScreen_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pcFirstScreen_KeyDown);
            this.panSideBar.ResumeLayout(false);
            this.panSideBar.PerformLayout();
            this.panLanguage.ResumeLayout(false);
            this.panCompList.ResumeLayout(false);
            this.panComp.ResumeLayout(false);
            this.panComp.PerformLayout();
            this.panCompListButtons.ResumeLayout(false);
            this.panCompListButtons.PerformLayout();
            this.acGroupBox1.ResumeLayout(false);
            this.tlDataPath.ResumeLayout(false);
            this.tlDataPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panSideBar;
        private System.Windows.Forms.Panel panCompList;
        private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid CompList;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdCreate;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdSelect;
        private System.Windows.Forms.Label lblDataPath;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdDataPath;
        private Gartevex.LorroVik.Engine.Controls.acLabel aclblDatapath;
        private System.Windows.Forms.TableLayoutPanel tlDataPath;
        private System.Windows.Forms.Panel panLanguage;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdEnglish;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdMarathi;
        private Gartevex.LorroVik.Engine.Panels.pAutoWidthRightAline panCompListButtons;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox panComp;
        private Gartevex.LorroVik.Engine.Controls.acGroupBox acGroupBox1;
        private Gartevex.LorroVik.Engine.Controls.acLabel lblCompList;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label4;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdRestore;
        private Gartevex.LorroVik.Engine.Controls.acCheckBox chkReadOnly;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pbLogo;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdBaloonHelp;
        private System.Windows.Forms.Label label5;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdHelp;
        private System.Windows.Forms.Label label6;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdVideo;
        private Gartevex.LorroVik.Engine.PanelFields.pfSML smlGetHelp;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdImpTxt;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdBackup;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdImpTally;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdRefreshList;
        private Gartevex.LorroVik.Engine.Controls.acButton cmdUpdates;
    }
}
