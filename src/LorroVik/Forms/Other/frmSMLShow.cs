/*
 * Shows a block of SML text in a read-only viewer, titled by looking up the given id in the string
 * table. Both values are stored by the constructor and applied in Load.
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
	public class frmSMLShow : af
	{
		string smlText;
		string ttlId;

		private System.ComponentModel.IContainer components;
		private Gartevex.LorroVik.Engine.PanelFields.pfSML smlView;

		public frmSMLShow(string ttlId, string smlText)
		{
			this.smlText = smlText;
			InitializeComponent();
			this.ttlId = ttlId;
		}

		private void frmSMLShow_Load(object sender, EventArgs e)
		{
			Text = StrTable.GetString(ttlId);
			smlView.SMLText = smlText;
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


		private void InitializeComponent()
		{
			this.smlView = new Gartevex.LorroVik.Engine.PanelFields.pfSML();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(783, 395);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.smlView);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(688, 387);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(696, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 387);
			// 
			// smlView
			// 
			this.smlView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.smlView.aqStrID = null;
			this.smlView.BackColor = System.Drawing.Color.White;
			this.smlView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.smlView.IsMsgParsing = true;
			this.smlView.Location = new System.Drawing.Point(7, 6);
			this.smlView.Name = "smlView";
			this.smlView.Size = new System.Drawing.Size(675, 375);
			this.smlView.SMLText = "";
			this.smlView.TabIndex = 0;
			// 
			// frmSMLShow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(783, 434);
			this.aqButtons = "b_close";
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmSMLShow";
			this.Load += new System.EventHandler(this.frmSMLShow_Load);
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
