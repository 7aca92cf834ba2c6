/*
 * Asks only for the name of a new script; `ReadData` trims the entered text and stores it in the
 * `scriptInfo` passed to the base form along with `OLManager.scripts`.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Script
{
	public class frmNewScript : ObjEditForm
	{
		private System.ComponentModel.Container components=null;
		private Gartevex.LorroVik.Engine.Fields.AqString fldName;
		/// <summary>
		/// Same object handed to the base form, so the name written by `ReadData` is on the object
		/// the base form receives.
		/// </summary>
		private scriptInfo info;

		public frmNewScript(scriptInfo info):base(OLManager.scripts, info)
		{
			this.info=info;
			InitializeComponent();
		}

		public override void ReadData()
		{
			// Trimmed here in addition to the field's `AqIsTrimed` setting.
			info.name=fldName.Get().Trim();
		}
		
		#region Form initialization code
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            this.fldName = new Gartevex.LorroVik.Engine.Fields.AqString();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Size = new System.Drawing.Size(531, 307);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Size = new System.Drawing.Size(436, 299);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(444, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 236);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(444, 244);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldName
            // 
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldName.LableAlignID = "1";
            this.fldName.Location = new System.Drawing.Point(8, 6);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(429, 31);
            this.fldName.TabIndex = 4;
            // 
            // frmNewScript
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(531, 346);
            this.Name = "frmNewScript";
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
