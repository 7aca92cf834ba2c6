namespace Gartevex.LorroVik.Forms.ObjInfo
{
	partial class frmImpCSV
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
			this.cmdReadCB = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.listRaw = new Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid();
			this.cmdCreate = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.chkIgnore = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
			this.lblStat = new System.Windows.Forms.Label();
			this.lblErr = new System.Windows.Forms.Label();
			this.chkUpdate = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
			this.panGodown = new System.Windows.Forms.Panel();
			this.cmdChangeGodown = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.msgGodown = new Gartevex.HTMLRender.HtmlPanel();
			this.chkHasHeaders = new Gartevex.LorroVik.Engine.Controls.acCheckBox();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.panGodown.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(878, 553);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.chkHasHeaders);
			this.panCtrls.Controls.Add(this.panGodown);
			this.panCtrls.Controls.Add(this.chkUpdate);
			this.panCtrls.Controls.Add(this.lblErr);
			this.panCtrls.Controls.Add(this.lblStat);
			this.panCtrls.Controls.Add(this.chkIgnore);
			this.panCtrls.Controls.Add(this.cmdCreate);
			this.panCtrls.Controls.Add(this.cmdReadCB);
			this.panCtrls.Controls.Add(this.listRaw);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(783, 545);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(791, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 482);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(791, 490);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// cmdReadCB
			// 
			this.cmdReadCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdReadCB.aqStrID = "b_read_cb";
			this.cmdReadCB.AutoSize = true;
			this.cmdReadCB.BackColor = System.Drawing.Color.Transparent;
			this.cmdReadCB.FlatAppearance.BorderSize = 0;
			this.cmdReadCB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdReadCB.Location = new System.Drawing.Point(627, 11);
			this.cmdReadCB.Name = "cmdReadCB";
			this.cmdReadCB.Size = new System.Drawing.Size(147, 25);
			this.cmdReadCB.TabIndex = 5;
			this.cmdReadCB.Text = "Read From Clipboard";
			this.cmdReadCB.UseVisualStyleBackColor = true;
			this.cmdReadCB.Click += new System.EventHandler(this.cmdReadCB_Click);
			// 
			// listRaw
			// 
			this.listRaw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.listRaw.aqCusPaintWidht = 0;
			this.listRaw.aqNoSort = true;
			this.listRaw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listRaw.Enabled = false;
			this.listRaw.Location = new System.Drawing.Point(7, 135);
			this.listRaw.Name = "listRaw";
			this.listRaw.Size = new System.Drawing.Size(767, 313);
			this.listRaw.TabIndex = 4;
			this.listRaw.aqValueChanged += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.listRaw_aqValueChanged);
			this.listRaw.Load += new System.EventHandler(this.listRaw_Load);
			this.listRaw.aqHeaderClicked += new Gartevex.LorroVik.Engine.Fields.ColumnHeaderClicked(this.listRaw_aqHeaderClicked);
			// 
			// cmdCreate
			// 
			this.cmdCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCreate.aqStrID = "t_val";
			this.cmdCreate.AutoSize = true;
			this.cmdCreate.BackColor = System.Drawing.Color.Transparent;
			this.cmdCreate.FlatAppearance.BorderSize = 0;
			this.cmdCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdCreate.Location = new System.Drawing.Point(627, 514);
			this.cmdCreate.Name = "cmdCreate";
			this.cmdCreate.Size = new System.Drawing.Size(147, 25);
			this.cmdCreate.TabIndex = 5;
			this.cmdCreate.Text = "Validate";
			this.cmdCreate.UseVisualStyleBackColor = true;
			this.cmdCreate.Click += new System.EventHandler(this.cmdCreate_Click);
			// 
			// chkIgnore
			// 
			this.chkIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkIgnore.aqStrID = "t_ign_err";
			this.chkIgnore.AutoSize = true;
			this.chkIgnore.BackColor = System.Drawing.Color.Transparent;
			this.chkIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkIgnore.Location = new System.Drawing.Point(605, 489);
			this.chkIgnore.Name = "chkIgnore";
			this.chkIgnore.Size = new System.Drawing.Size(169, 19);
			this.chkIgnore.TabIndex = 6;
			this.chkIgnore.Text = "Import Ignoring Error Lines";
			this.chkIgnore.UseVisualStyleBackColor = false;
			this.chkIgnore.CheckedChanged += new System.EventHandler(this.chkIgnore_CheckedChanged);
			// 
			// lblStat
			// 
			this.lblStat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblStat.BackColor = System.Drawing.Color.Transparent;
			this.lblStat.Location = new System.Drawing.Point(261, 514);
			this.lblStat.Name = "lblStat";
			this.lblStat.Size = new System.Drawing.Size(360, 23);
			this.lblStat.TabIndex = 7;
			this.lblStat.Text = "label1";
			this.lblStat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblErr
			// 
			this.lblErr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblErr.BackColor = System.Drawing.Color.Transparent;
			this.lblErr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblErr.ForeColor = System.Drawing.Color.DarkRed;
			this.lblErr.Location = new System.Drawing.Point(8, 453);
			this.lblErr.Name = "lblErr";
			this.lblErr.Size = new System.Drawing.Size(766, 35);
			this.lblErr.TabIndex = 8;
			// 
			// chkUpdate
			// 
			this.chkUpdate.aqStrID = null;
			this.chkUpdate.AutoSize = true;
			this.chkUpdate.BackColor = System.Drawing.Color.Transparent;
			this.chkUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkUpdate.Location = new System.Drawing.Point(8, 17);
			this.chkUpdate.Name = "chkUpdate";
			this.chkUpdate.Size = new System.Drawing.Size(69, 19);
			this.chkUpdate.TabIndex = 9;
			this.chkUpdate.Text = "<NULL>";
			this.chkUpdate.UseVisualStyleBackColor = false;
			this.chkUpdate.CheckedChanged += new System.EventHandler(this.chkUpdate_CheckedChanged);
			// 
			// panGodown
			// 
			this.panGodown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panGodown.Controls.Add(this.cmdChangeGodown);
			this.panGodown.Controls.Add(this.msgGodown);
			this.panGodown.Location = new System.Drawing.Point(7, 42);
			this.panGodown.Name = "panGodown";
			this.panGodown.Size = new System.Drawing.Size(767, 63);
			this.panGodown.TabIndex = 10;
			// 
			// cmdChangeGodown
			// 
			this.cmdChangeGodown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdChangeGodown.aqStrID = "t_change";
			this.cmdChangeGodown.AutoSize = true;
			this.cmdChangeGodown.BackColor = System.Drawing.Color.Transparent;
			this.cmdChangeGodown.FlatAppearance.BorderSize = 0;
			this.cmdChangeGodown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdChangeGodown.Location = new System.Drawing.Point(674, 7);
			this.cmdChangeGodown.Name = "cmdChangeGodown";
			this.cmdChangeGodown.Size = new System.Drawing.Size(86, 25);
			this.cmdChangeGodown.TabIndex = 1009;
			this.cmdChangeGodown.Text = "Change";
			this.cmdChangeGodown.UseVisualStyleBackColor = true;
			this.cmdChangeGodown.Click += new System.EventHandler(this.cmdChangeGodown_Click);
			// 
			// msgGodown
			// 
			this.msgGodown.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.msgGodown.aqStrID = null;
			this.msgGodown.aqType = Gartevex.HTMLRender.StyleSheetType.msgbox;
			this.msgGodown.AutoScroll = true;
			this.msgGodown.AutoScrollMinSize = new System.Drawing.Size(664, 38);
			this.msgGodown.AutoSize = true;
			this.msgGodown.BackColor = System.Drawing.Color.Transparent;
			this.msgGodown.Location = new System.Drawing.Point(4, 3);
			this.msgGodown.Name = "msgGodown";
			this.msgGodown.Size = new System.Drawing.Size(664, 57);
			this.msgGodown.TabIndex = 1008;
			this.msgGodown.Text = "abcd";
			// 
			// chkHasHeaders
			// 
			this.chkHasHeaders.aqStrID = "@First Line is header";
			this.chkHasHeaders.AutoSize = true;
			this.chkHasHeaders.BackColor = System.Drawing.Color.Transparent;
			this.chkHasHeaders.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkHasHeaders.Location = new System.Drawing.Point(8, 111);
			this.chkHasHeaders.Name = "chkHasHeaders";
			this.chkHasHeaders.Size = new System.Drawing.Size(127, 19);
			this.chkHasHeaders.TabIndex = 11;
			this.chkHasHeaders.Text = "First Line is header";
			this.chkHasHeaders.UseVisualStyleBackColor = false;
			this.chkHasHeaders.CheckedChanged += new System.EventHandler(this.chkUpdate_CheckedChanged);
			// 
			// frmImpCSV
			// 
			this.aqButtons = "b_close";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(878, 592);
			this.ControlBox = false;
			this.Name = "frmImpCSV";
			this.Load += new System.EventHandler(this.frmImpCSV_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panCtrls.PerformLayout();
			this.panGodown.ResumeLayout(false);
			this.panGodown.PerformLayout();
			this.ResumeLayout(false);
		}

		private Gartevex.LorroVik.Engine.Controls.acButton cmdCreate;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdReadCB;
		private Gartevex.LorroVik.Engine.Controls.acEditGrid.acEditGrid listRaw;
		private Gartevex.LorroVik.Engine.Controls.acCheckBox chkIgnore;
		private System.Windows.Forms.Label lblStat;
		private System.Windows.Forms.Label lblErr;
		private Gartevex.LorroVik.Engine.Controls.acCheckBox chkUpdate;
		private System.Windows.Forms.Panel panGodown;
		private Gartevex.HTMLRender.HtmlPanel msgGodown;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdChangeGodown;
		private Gartevex.LorroVik.Engine.Controls.acCheckBox chkHasHeaders;
	}
}
