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

#endregion


namespace Gartevex.LorroVik.Forms.ObjList
{
	/// <summary>
	/// object list entry form;
	/// </summary>
	public class frmSavedBrowGrid : Gartevex.LorroVik.Engine.Forms.ObjListForm
	{

		private System.ComponentModel.IContainer components;

		public frmSavedBrowGrid(ObjListMode mode, Guid defValue, GARTEVEX.Core.ObjList.SelectionCriteria sc) :
			base(mode, OLManager.SavedBrows, defValue, sc, false, true, false, "")
		 {
			InitializeComponent();
		}

		public override void EntryDeleted(Guid id)
		{
			EngineEvents.SavedBrowserChanged();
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
			this.list.Location = new System.Drawing.Point(5, 5);
			this.list.Size = new System.Drawing.Size(654, 436);
			// 
			// frmSavedBrowGrid
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(743, 511);
			this.Name = "frmSavedBrowGrid";
			this.Text = "<ObjListForm NOT FOUND>";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}//end class
}//end ns
