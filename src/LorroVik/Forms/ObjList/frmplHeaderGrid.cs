#region USING DIRECTIVES

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Gartevex.Core;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Forms.Other;

#endregion


namespace Gartevex.LorroVik.Forms.ObjList
{
	/// <summary>
	/// object list entry form;
	/// </summary>
	public class frmplHeaderGrid : Gartevex.LorroVik.Engine.Forms.ObjListForm
	{

		private System.ComponentModel.IContainer components;

		public frmplHeaderGrid(ObjListMode mode, Guid defValue, GARTEVEX.Core.ObjList.SelectionCriteria sc) :
			base(mode, OLManager.plHeaders, defValue, sc, true, true, true, "b_edprices")
		 {
			InitializeComponent();
		}

		public override void ProcessButton(string btn)
		{
			switch(btn)
			{
				case "b_edprices":
					Guid id = list.GetSelectedGuid();
					if(id != Guid.Empty)
					{
						frmEditPrices frm = new frmEditPrices(id);
						frm.ShowDialog();
					}

					break;
			}

			base.ProcessButton(btn);
		}

		protected override void Dispose( bool disposing )
		{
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
		/// DO NOT EDIT THIS CODE
		/// </summary>
		private void InitializeComponent()
		{
			this.panExHelp.SuspendLayout();
			this.panCtrls.SuspendLayout();
			this.SuspendLayout();
			// 
			// list
			// 
			this.list.Location = new System.Drawing.Point(5, 25);
			this.list.Size = new System.Drawing.Size(651, 389);
			this.list.TabIndex = 3;
			// 
			// frmplHeaderGrid
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(743, 511);
			this.Name = "frmplHeaderGrid";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panCtrls.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}//end class
}//end ns
