/*
 * Shows one vidInfo as a small tile with an icon, its name and its description. Clicking the tile
 * or any of its three child controls passes that same vidInfo to the Clicked delegate, and
 * hovering over any of them lightens the background.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.Engine;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.Common;



namespace Gartevex.LorroVik.Forms.Other
{
	public class ucVidInfo : System.Windows.Forms.UserControl
	{
		private Label lblTitle;
		private Label lblDescr;
		private PictureBox pbIcon;

		private System.ComponentModel.IContainer components;
		private vidInfo info;
		/// <summary>
		/// Invoked with no null check, so it must be assigned before the user can click the tile.
		/// </summary>
		public dClicked Clicked;

		public ucVidInfo(vidInfo info)
		{
			this.info=info;
			InitializeComponent();
		}

		private void ucVidInfo_Load(object sender, System.EventArgs e)
		{
			// The labels are filled on Load rather than in the constructor, so they show the info
			// object as it is when the control is first shown.
			this.lblTitle.Text=info.name;
			this.lblDescr.Text=info.descr;
		}

		private void lblDescr_Click(object sender, System.EventArgs e)
		{
			Clicked(info);
		}

		private void lblTitle_MouseEnter(object sender, System.EventArgs e)
		{
			// The tile and its children share this handler and the leave handler, so hovering any
			// part colours the whole tile.
			this.BackColor=Color.GhostWhite;
		}

		private void lblTitle_MouseLeave(object sender, System.EventArgs e)
		{
			this.BackColor=Color.LightGray;
		}


		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblDescr = new System.Windows.Forms.Label();
			this.pbIcon = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
			this.SuspendLayout();
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(23, 4);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(57, 20);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "label1";
			this.lblTitle.Click += new System.EventHandler(this.lblDescr_Click);
			this.lblTitle.MouseEnter += new System.EventHandler(this.lblTitle_MouseEnter);
			this.lblTitle.MouseLeave += new System.EventHandler(this.lblTitle_MouseLeave);
			this.lblDescr.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.lblDescr.Location = new System.Drawing.Point(4, 24);
			this.lblDescr.Name = "lblDescr";
			this.lblDescr.Size = new System.Drawing.Size(189, 33);
			this.lblDescr.TabIndex = 0;
			this.lblDescr.Text = "label1";
			this.lblDescr.Click += new System.EventHandler(this.lblDescr_Click);
			this.lblDescr.MouseEnter += new System.EventHandler(this.lblTitle_MouseEnter);
			this.lblDescr.MouseLeave += new System.EventHandler(this.lblTitle_MouseLeave);
			this.pbIcon.Image = global::Gartevex.Properties.Resources.iVideoHelp;
			this.pbIcon.Location = new System.Drawing.Point(3, 4);
			this.pbIcon.Name = "pbIcon";
			this.pbIcon.Size = new System.Drawing.Size(18, 17);
			this.pbIcon.TabIndex = 1;
			this.pbIcon.TabStop = false;
			this.pbIcon.Click += new System.EventHandler(this.lblDescr_Click);
			this.pbIcon.MouseEnter += new System.EventHandler(this.lblTitle_MouseEnter);
			this.pbIcon.MouseLeave += new System.EventHandler(this.lblTitle_MouseLeave);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightGray;
			this.Controls.Add(this.pbIcon);
			this.Controls.Add(this.lblDescr);
			this.Controls.Add(this.lblTitle);
			this.Name = "ucVidInfo";
			this.Size = new System.Drawing.Size(204, 62);
			this.Load += new System.EventHandler(this.ucVidInfo_Load);
			this.Click += new System.EventHandler(this.lblDescr_Click);
			this.MouseEnter += new System.EventHandler(this.lblTitle_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.lblTitle_MouseLeave);
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
