#region USING DIRECTIVES

using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Gartevex.Core;
using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;

using GARTEVEX.Core.OLHelper;
using Gartevex.Core.OLHelper;



#endregion


namespace Gartevex.LorroVik.Forms.ObjList
{
	/// <summary>
	/// object list entry form;
	/// </summary>
	public class frmpartytypeGrid : Gartevex.LorroVik.Engine.Forms.ObjListForm
	{

		private System.ComponentModel.IContainer components;

		public frmpartytypeGrid(ObjListMode mode, Guid defValue, GARTEVEX.Core.ObjList.SelectionCriteria sc) :
			base(mode, OLManager.spTypes, defValue, sc)
		{
            this._ConfigId = sc.isPurc ? "frmPurcTypeGrid" :"frmSaleTypeGrid";
            InitializeComponent();
        }
        protected override void PreAddObject(object info)
        {
            ((GARTEVEX.Core.ObjList.spTypeInfo)info).isPurc = this.sc.isPurc;
            ((GARTEVEX.Core.ObjList.spTypeInfo)info).nonGst = !Gartevex.Core.OLHelper.CompSettingManager.settings.IsIndiaGST;
        }
		protected override string GetObjectName()
		{
			return StrTable.GetString(sc.isPurc? "on_purcType": "on_saleType");
		}

		protected override string GetObjectNamePural()
		{
			return StrTable.GetString(sc.isPurc? "onp_purcType": "onp_saleType");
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
			this.list.Size = new System.Drawing.Size(655, 212);
			this.list.TabIndex = 3;
			// 
			// panExHelp
			// 
			this.panExHelp.Size = new System.Drawing.Size(747, 295);
			// 
			// panCtrls
			// 
			this.panCtrls.Size = new System.Drawing.Size(665, 287);
			// 
			// panButtons
			// 
			this.panButtons.Location = new System.Drawing.Point(673, 4);
			this.panButtons.Size = new System.Drawing.Size(70, 287);
			// 
			// frmpartytypeGrid
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(747, 334);
			this.Name = "frmpartytypeGrid";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panCtrls.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}//end class
}//end ns
