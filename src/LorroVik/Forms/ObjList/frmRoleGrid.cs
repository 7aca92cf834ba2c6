#region USING DIRECTIVES

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Gartevex.Core;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;

#endregion


namespace Gartevex.LorroVik.Forms.ObjList
{
	/// <summary>
	/// object list entry form;
	/// </summary>
	public class frmRoleGrid : Gartevex.LorroVik.Engine.Forms.ObjListForm
	{

		private System.ComponentModel.IContainer components;

		public frmRoleGrid(ObjListMode mode, Guid defValue, GARTEVEX.Core.ObjList.SelectionCriteria sc) :
			base(mode, OLManager.Roles, defValue, sc)
		 {
			InitializeComponent();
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
			this.components = new System.ComponentModel.Container();
			// 
			// frmRoleGrid
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "frmRoleGrid";
		}
		#endregion

	}//end class
}//end ns
