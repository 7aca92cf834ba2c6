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
	public class frmRegNoGrid : Gartevex.LorroVik.Engine.Forms.ObjListForm
	{

		private System.ComponentModel.IContainer components;

		public frmRegNoGrid(ObjListMode mode, Guid defValue, GARTEVEX.Core.ObjList.SelectionCriteria sc) :
			base(mode, OLManager.RegNos, defValue, sc)
		{
			InitializeComponent();

            this.FeatureAccessId = "RegNo";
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
			// frmRegNoGrid
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "frmRegNoGrid";
		}
		#endregion

	}//end class
}//end ns
