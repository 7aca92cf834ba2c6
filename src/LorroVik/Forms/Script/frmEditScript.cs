/*
 * Edits a script's name and source and lets the user test-compile the source before saving. Test
 * compiles run on the scratch object `infoTemp`; the `info` object being edited is written only in
 * `ReadData`. The status label and caret position both depend on `infoTemp.errorMessage`, and
 * `srcChanged` tracks whether the text has been edited since the last compile. Accepting the form
 * compiles again and asks for confirmation if errors remain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Common;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Script
{
	public class frmEditScript : ObjEditForm
	{
		private System.ComponentModel.Container components=null;

		/// <summary>
		/// The object passed to the base form, which `ReadData` fills in.
		/// </summary>
		private scriptInfo info;
		private AqString fldName;
		/// <summary>
		/// Scratch copy used only for trial compilation and its error details.
		/// </summary>
		private scriptInfo infoTemp=new scriptInfo();
		private AqTextBlock fldSrc;
		/// <summary>
		/// Set by user edits and cleared by a compile.
		/// </summary>
		private bool srcChanged=false;
		private System.Windows.Forms.Label lblMessage;
		
		public frmEditScript(scriptInfo info):base(OLManager.scripts, info)
		{
			this.info=info;
			InitializeComponent();
		}
		
		private void dlgEditScript_Load(object sender, System.EventArgs e)
		{
			fldSrc.Set(info.src);
			fldName.Set(info.name);
			UpdateStatus(false);
			PositionCarret();
		}

		private void PositionCarret()
		{
			if (infoTemp.errorMessage!=null)
			{
				try
				{
					fldSrc.Focus();
					int Pos=0;
					for (int i = 0; i < fldSrc.GetControl().Lines.Length && i < infoTemp.errorLine-1; i++)
					{
						Pos+=fldSrc.GetControl().Lines[i].Length+2;
					}
					Pos+=infoTemp.errorCol-1;
					if (Pos>fldSrc.GetControl().Text.Length)
						Pos=fldSrc.GetControl().Text.Length;
					fldSrc.GetControl().SelectionStart=Pos;
					fldSrc.GetControl().SelectionLength=0;
				}catch{}
			}
		}

		/// <summary>
		/// Priority is error text in red, then the "needs re-compilation" notice, then a success
		/// message only when `ShowSuccess` is true, and otherwise an empty label.
		/// </summary>
		private void UpdateStatus(bool ShowSuccess)
		{
			if (infoTemp.errorMessage == null)
			{
				if (srcChanged)
				{
					lblMessage.Text="Source changed. Needs re-compilation";
					lblMessage.ForeColor=System.Drawing.Color.Black;
				}
				else
				{
					if (ShowSuccess)
					{
						lblMessage.Text="Compilation Successful";
						lblMessage.ForeColor=System.Drawing.Color.Green;
					}
					else
					{
						lblMessage.Text="";
					}
				}
			}
			else
			{
				lblMessage.Text=infoTemp.errorMessage;
				lblMessage.ForeColor=System.Drawing.Color.Red;
			}
		}

		public override void ProcessButton(string btn)
		{
			switch (btn)
			{
				case "b_compile":
					infoTemp.src=fldSrc.Get();
					infoTemp.Compile();
					// `srcChanged` is cleared before `UpdateStatus`, so a clean compile reports
					// success instead of the re-compilation notice.
					srcChanged=false;
					UpdateStatus(true);
					PositionCarret();
					break;
				default:
					base.ProcessButton (btn);
					break;
			}
		}

		private void fldSrc_aqValueChangedByUser()
		{
			srcChanged=true;
			UpdateStatus(false);
		}

		/// <summary>
		/// Compiles the current text first; if errors remain, the form is kept open unless `MsgBox`
		/// returns 0.
		/// </summary>
		public override bool CanAcceptData()
		{
			ProcessButton("b_compile");
			if (infoTemp.errorMessage!=null)
				if (MsgBox.Show("y_save_errors")!=0)
					return false;
			return base.CanAcceptData ();
		}

		public override void ReadData()
		{
			info.name=fldName.Get();
			info.src=fldSrc.Get();
			// Compiles the saved object itself, so its compile state matches the stored source.
			info.Compile();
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
            this.fldSrc = new Gartevex.LorroVik.Engine.Fields.AqTextBlock();
            this.lblMessage = new System.Windows.Forms.Label();
            this.panExHelp.SuspendLayout();
            this.panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Size = new System.Drawing.Size(799, 509);
            // 
            // panCtrls
            // 
            this.panCtrls.Controls.Add(this.lblMessage);
            this.panCtrls.Controls.Add(this.fldName);
            this.panCtrls.Controls.Add(this.fldSrc);
            this.panCtrls.Size = new System.Drawing.Size(704, 501);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(712, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 438);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(712, 446);
            this.panAnch.Size = new System.Drawing.Size(83, 59);
            // 
            // fldName
            // 
            this.fldName.AqIsTrimed = true;
            this.fldName.aqStrID = "t_name";
            this.fldName.BackColor = System.Drawing.Color.Transparent;
            this.fldName.Error = "";
            this.fldName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fldName.LableAlignID = null;
            this.fldName.Location = new System.Drawing.Point(9, 8);
            this.fldName.Margin = new System.Windows.Forms.Padding(1);
            this.fldName.MaxLength = 32767;
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(286, 31);
            this.fldName.TabIndex = 3;
            // 
            // fldSrc
            // 
            this.fldSrc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSrc.aqLabelPos = Gartevex.LorroVik.Engine.Fields.LabelPos.None;
            this.fldSrc.aqStrID = null;
            this.fldSrc.BackColor = System.Drawing.Color.Transparent;
            this.fldSrc.Error = "";
            this.fldSrc.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.fldSrc.LableAlignID = null;
            this.fldSrc.Location = new System.Drawing.Point(9, 35);
            this.fldSrc.Margin = new System.Windows.Forms.Padding(1);
            this.fldSrc.Name = "fldSrc";
            this.fldSrc.Size = new System.Drawing.Size(688, 380);
            this.fldSrc.TabIndex = 4;
            this.fldSrc.aqValueChangedByUser += new Gartevex.LorroVik.Engine.Fields.ValueChanged(this.fldSrc_aqValueChangedByUser);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblMessage.Location = new System.Drawing.Point(13, 418);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(678, 73);
            this.lblMessage.TabIndex = 5;
            // 
            // frmEditScript
            // 
            this.aqButtons = "b_ok|b_cancel||b_compile";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(799, 548);
            this.Name = "frmEditScript";
            this.Load += new System.EventHandler(this.dlgEditScript_Load);
            this.panExHelp.ResumeLayout(false);
            this.panCtrls.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
