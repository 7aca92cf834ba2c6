/*
 * Shows a help page built from local string-table text and then tries to replace it with a fresher
 * copy fetched over the network. Load puts the local text for the help id into the viewer and sets
 * the title. Shown then starts the fetch. The top banner reports the fetch's progress. If the
 * fetch fails, the banner offers Retry and the local text stays on screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARTEVEX.Core.Common;
using core = GARTEVEX.Core;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;

namespace Gartevex.LorroVik.Forms.Other
{
	public class frmOnlineHelp : af
	{
		string hlpId;
		string title;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panINetError;
		private System.Windows.Forms.Panel panHlp;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdRetry;
		private System.Windows.Forms.Label lblConnectError;
		private System.Windows.Forms.Label lblReading;
		private Gartevex.LorroVik.Engine.PanelFields.pfSML smlRender;

		public frmOnlineHelp(string hlpId, string title)
		{
			this.hlpId = hlpId;
			InitializeComponent();
			this.title = title;
		}

		/// <summary>
		/// Fetches the help page while keeping the form responsive. On success with a non-empty
		/// answer, the fetched text replaces the viewer content and the banner is hidden. Otherwise
		/// the banner switches from the reading notice to the error notice and shows Retry. The
		/// text already in the viewer is left as it was.
		/// </summary>
		void UpdateHelp()
		{
			panINetError.Visible = true;
			lblReading.Visible = true;
			lblConnectError.Visible = false;

			var wq = new WebQuery("hlp", hlpId, null);

			// Waits for the fetch to finish, pumping UI messages every 10 ms. The form keeps
			// repainting, but the call does not return until the query's thread has ended.
			while (wq.t.IsAlive)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}

			if (wq.isSuccess && wq.answer != "")
			{
				smlRender.SMLText = wq.answer;
				panINetError.Visible = false;
			}
			else
			{
				cmdRetry.Visible = true;
				lblReading.Visible = false;
				lblConnectError.Visible = true;
			}
		}

		private void frmOnlineHelp_Load(object sender, EventArgs e)
		{
			Text = title;
			smlRender.SMLText = StrTable.GetString(hlpId);
		}

		/// <summary>
		/// The fetch runs on Shown rather than Load so that the window and its "reading" banner are
		/// already visible during the wait.
		/// </summary>
		private void frmOnlineHelp_Shown(object sender, EventArgs e)
		{
			UpdateHelp();
		}

		private void cmdRetry_Click(object sender, EventArgs e)
		{
			// The button is hidden before the new attempt, so it cannot be clicked again while
			// that attempt runs. It reappears only if this attempt also fails.
			cmdRetry.Visible = false;
			UpdateHelp();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			this.panINetError = new System.Windows.Forms.Panel();
			this.cmdRetry = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.lblReading = new System.Windows.Forms.Label();
			this.lblConnectError = new System.Windows.Forms.Label();
			this.panHlp = new System.Windows.Forms.Panel();
			this.smlRender = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.panINetError.SuspendLayout();
			this.panHlp.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(656, 350);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.panHlp);
			this.panCtrls.Controls.Add(this.panINetError);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(561, 342);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(569, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 342);
			// 
			// panINetError
			// 
			this.panINetError.Controls.Add(this.cmdRetry);
			this.panINetError.Controls.Add(this.lblReading);
			this.panINetError.Controls.Add(this.lblConnectError);
			this.panINetError.Dock = System.Windows.Forms.DockStyle.Top;
			this.panINetError.Location = new System.Drawing.Point(5, 5);
			this.panINetError.Name = "panINetError";
			this.panINetError.Size = new System.Drawing.Size(551, 39);
			this.panINetError.TabIndex = 0;
			// 
			// cmdRetry
			// 
			this.cmdRetry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdRetry.aqStrID = "t_retry";
			this.cmdRetry.BackColor = System.Drawing.Color.Lavender;
			this.cmdRetry.FlatAppearance.BorderSize = 0;
			this.cmdRetry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdRetry.Location = new System.Drawing.Point(481, 5);
			this.cmdRetry.Name = "cmdRetry";
			this.cmdRetry.Size = new System.Drawing.Size(64, 26);
			this.cmdRetry.TabIndex = 1;
			this.cmdRetry.Text = "Retry";
			this.cmdRetry.UseVisualStyleBackColor = true;
			this.cmdRetry.Visible = false;
			this.cmdRetry.Click += new System.EventHandler(this.cmdRetry_Click);
			// 
			// lblReading
			// 
			this.lblReading.AutoSize = true;
			this.lblReading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblReading.ForeColor = System.Drawing.Color.Blue;
			this.lblReading.Location = new System.Drawing.Point(9, 11);
			this.lblReading.Name = "lblReading";
			this.lblReading.Size = new System.Drawing.Size(315, 15);
			this.lblReading.TabIndex = 0;
			this.lblReading.Text = "Reading the latest information from the Internet.";
			// 
			// lblConnectError
			// 
			this.lblConnectError.AutoSize = true;
			this.lblConnectError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConnectError.ForeColor = System.Drawing.Color.Red;
			this.lblConnectError.Location = new System.Drawing.Point(9, 11);
			this.lblConnectError.Name = "lblConnectError";
			this.lblConnectError.Size = new System.Drawing.Size(403, 15);
			this.lblConnectError.TabIndex = 0;
			this.lblConnectError.Text = "Could not read the help from Internet. Showing buffered page.";
			this.lblConnectError.Visible = false;
			// 
			// panHlp
			// 
			this.panHlp.Controls.Add(this.smlRender);
			this.panHlp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panHlp.Location = new System.Drawing.Point(5, 44);
			this.panHlp.Name = "panHlp";
			this.panHlp.Size = new System.Drawing.Size(551, 293);
			this.panHlp.TabIndex = 1;
			// 
			// smlRender
			// 
			this.smlRender.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.smlRender.aqStrID = null;
			this.smlRender.BackColor = System.Drawing.Color.White;
			this.smlRender.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.smlRender.ForeColor = System.Drawing.SystemColors.ControlText;
			this.smlRender.IsMsgParsing = true;
			this.smlRender.Location = new System.Drawing.Point(7, 6);
			this.smlRender.Name = "smlRender";
			this.smlRender.Size = new System.Drawing.Size(538, 281);
			this.smlRender.SMLText = "";
			this.smlRender.TabIndex = 1;
			// 
			// frmOnlineHelp
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(656, 389);
			this.aqButtons = "b_close";
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmOnlineHelp";
			this.Load += new System.EventHandler(this.frmOnlineHelp_Load);
			this.Shown += new System.EventHandler(this.frmOnlineHelp_Shown);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panINetError.ResumeLayout(false);
			this.panINetError.PerformLayout();
			this.panHlp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
