/*
 * A small strip of previous, close and next buttons whose clicks are forwarded to the public
 * onprev, onclose and onnext delegates, so the owner decides what each button does. HasPrev and
 * HasNext let the owner disable the arrows at the ends of a sequence.
 */
using System.ComponentModel;
using System;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Engine.BaloonHelp
{
	public class ucBHelpButtons : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
        acButton cmdPrev;
        acButton cmdNext;
        acButton cmdClose;

		public  ucBHelpButtons()
		{
            InitializeComponent();
		}
        /// <summary>
        /// Each delegate is invoked with no arguments and may be left null, in which case its
        /// button does nothing.
        /// </summary>
        public aSigVoid onnext, onprev, onclose;

        /// <summary>
        /// Set-only; the value goes straight to the button's Enabled flag.
        /// </summary>
        public bool HasNext { set { cmdNext.Enabled = value; } }
        public bool HasPrev { set { cmdPrev.Enabled = value; } }

        private void cmdPrev_Click(object sender, System.EventArgs e)
        {
            if (onprev != null)
                onprev();
        }



        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            if (onclose != null)
                onclose();
        }

        private void cmdNext_Click(object sender, System.EventArgs e)
        {
            if (onnext != null)
                onnext();
        }

		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmdClose = new acButton();
            this.cmdNext = new acButton();
            this.cmdPrev = new acButton();
            this.SuspendLayout();
            // 
            // cmdClose
            // 
            this.cmdClose.aqStrID = null;
            this.cmdClose.BackColor = System.Drawing.Color.Transparent;
            this.cmdClose.FlatAppearance.BorderSize = 0;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClose.Location = new System.Drawing.Point(34, 0);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(56, 28);
            this.cmdClose.TabIndex = 0;
            this.cmdClose.Text = "X";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.aqStrID = null;
            this.cmdNext.BackColor = System.Drawing.Color.Transparent;
            this.cmdNext.FlatAppearance.BorderSize = 0;
            this.cmdNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNext.Image = global::Gartevex.Properties.Resources.iNext;
            this.cmdNext.Location = new System.Drawing.Point(96, 0);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(28, 28);
            this.cmdNext.TabIndex = 0;
            this.cmdNext.Text = "<NULL>";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdPrev
            // 
            this.cmdPrev.aqStrID = null;
            this.cmdPrev.BackColor = System.Drawing.Color.Transparent;
            this.cmdPrev.FlatAppearance.BorderSize = 0;
            this.cmdPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPrev.Image = global::Gartevex.Properties.Resources.iPrev;
            this.cmdPrev.Location = new System.Drawing.Point(0, 0);
            this.cmdPrev.Name = "cmdPrev";
            this.cmdPrev.Size = new System.Drawing.Size(28, 28);
            this.cmdPrev.TabIndex = 0;
            this.cmdPrev.Text = "<NULL>";
            this.cmdPrev.UseVisualStyleBackColor = true;
            this.cmdPrev.Click += new System.EventHandler(this.cmdPrev_Click);
            // 
            // ucBHelpButtons
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.cmdPrev);
            this.Name = "ucBHelpButtons";
            this.Size = new System.Drawing.Size(124, 28);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
