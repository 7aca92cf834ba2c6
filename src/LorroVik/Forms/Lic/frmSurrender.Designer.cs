namespace Gartevex.LorroVik.Forms.Lic
{
	partial class frmSurrender
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Gartevex.LorroVik.Engine.Panels.pVertStack pVertStack1;
		private System.Windows.Forms.Panel panel1;
		private Gartevex.LorroVik.Engine.Controls.acButton cmdSurrender;
		private Gartevex.LorroVik.Engine.Fields.AqString fldAccessCode;
		private Gartevex.HTMLRender.HtmlPanel hlpHTML;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSurrender));
			this.pVertStack1 = new Gartevex.LorroVik.Engine.Panels.pVertStack();
			this.hlpHTML = new Gartevex.HTMLRender.HtmlPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmdSurrender = new Gartevex.LorroVik.Engine.Controls.acButton();
			this.fldAccessCode = new Gartevex.LorroVik.Engine.Fields.AqString();
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.pVertStack1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panExHelp
			// 
			this.panExHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panExHelp.Location = new System.Drawing.Point(0, 39);
			this.panExHelp.Size = new System.Drawing.Size(559, 425);
			// 
			// panCtrls
			// 
			this.panCtrls.Controls.Add(this.pVertStack1);
			this.panCtrls.Location = new System.Drawing.Point(4, 4);
			this.panCtrls.Size = new System.Drawing.Size(462, 415);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(470, 4);
			this.panButtons.Size = new System.Drawing.Size(83, 352);
			// 
			// panAnch
			// 
			this.panAnch.Location = new System.Drawing.Point(470, 360);
			this.panAnch.Size = new System.Drawing.Size(83, 59);
			// 
			// pVertStack1
			// 
			this.pVertStack1.AutoScroll = true;
			this.pVertStack1.BackColor = System.Drawing.Color.Transparent;
			this.pVertStack1.Controls.Add(this.hlpHTML);
			this.pVertStack1.Controls.Add(this.panel1);
			this.pVertStack1.Location = new System.Drawing.Point(10, 12);
			this.pVertStack1.Name = "pVertStack1";
			this.pVertStack1.Size = new System.Drawing.Size(447, 395);
			this.pVertStack1.TabIndex = 0;
			// 
			// hlpHTML
			// 
			this.hlpHTML.aqStrID = "sml_mov_lic";
			this.hlpHTML.aqType = Gartevex.HTMLRender.StyleSheetType.helppanel;
			this.hlpHTML.AutoScroll = true;
			this.hlpHTML.AutoScrollMinSize = new System.Drawing.Size(441, 243);
			this.hlpHTML.BackColor = System.Drawing.Color.Transparent;
			this.hlpHTML.Location = new System.Drawing.Point(3, 3);
			this.hlpHTML.Name = "hlpHTML";
			this.hlpHTML.Size = new System.Drawing.Size(441, 249);
			this.hlpHTML.TabIndex = 2;
			this.hlpHTML.Text = resources.GetString("hlpHTML.Text");
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.cmdSurrender);
			this.panel1.Controls.Add(this.fldAccessCode);
			this.panel1.Location = new System.Drawing.Point(3, 258);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(441, 39);
			this.panel1.TabIndex = 1;
			// 
			// cmdSurrender
			// 
			this.cmdSurrender.aqStrID = "b_surr_now";
			this.cmdSurrender.AutoSize = true;
			this.cmdSurrender.BackColor = System.Drawing.Color.Lavender;
			this.cmdSurrender.FlatAppearance.BorderSize = 0;
			this.cmdSurrender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdSurrender.Location = new System.Drawing.Point(259, 5);
			this.cmdSurrender.Name = "cmdSurrender";
			this.cmdSurrender.Size = new System.Drawing.Size(129, 25);
			this.cmdSurrender.TabIndex = 6;
			this.cmdSurrender.Text = "Surrender Now";
			this.cmdSurrender.UseVisualStyleBackColor = true;
			this.cmdSurrender.Click += new System.EventHandler(this.cmdSurrender_Click);
			// 
			// fldAccessCode
			// 
			this.fldAccessCode.aqStrID = "f_ent_acc_code";
			this.fldAccessCode.BackColor = System.Drawing.Color.Transparent;
			this.fldAccessCode.Error = "";
			this.fldAccessCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldAccessCode.LableAlignID = null;
			this.fldAccessCode.Location = new System.Drawing.Point(7, 2);
			this.fldAccessCode.Margin = new System.Windows.Forms.Padding(1);
			this.fldAccessCode.MaxLength = 32767;
			this.fldAccessCode.Name = "fldAccessCode";
			this.fldAccessCode.Size = new System.Drawing.Size(247, 31);
			this.fldAccessCode.TabIndex = 5;
			// 
			// frmSurrender
			// 
			this.aqButtons = "b_close";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(559, 464);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "frmSurrender";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.pVertStack1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
