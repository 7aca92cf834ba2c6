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
using Gartevex.LorroVik.Forms.ObjInfo;

#endregion


namespace Gartevex.LorroVik.Forms.ObjList
{
	/// <summary>
	/// object list entry form;
	/// </summary>
	public class frmProdProcGrid : Gartevex.LorroVik.Engine.Forms.ObjListForm
	{

		private System.ComponentModel.IContainer components;

		public frmProdProcGrid(ObjListMode mode, Guid defValue, GARTEVEX.Core.ObjList.SelectionCriteria sc) :
			base(mode, OLManager.ProdProcs, defValue, sc)
		{
			InitializeComponent();
		}

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_add":
                    ProdProcInfo info = new ProdProcInfo();
                    info.SetDefaults();
                    info.id = Guid.Empty;
                    frmProdProcInfo frm = new frmProdProcInfo(info);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        objList.gcAdd(info);
                        info.SaveDetails();
                        ListDataChanged(info.id);
                    }
                    break;
                default:
                    base.ProcessButton(btn);
                    break;
            }
        }

        protected override bool EditObject(object obj)
        {
            ProdProcInfo info = (ProdProcInfo)obj;
            {
                OLManager.ProdProcs.LoadProdProc();
                frmProdProcInfo frm = new frmProdProcInfo(info);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    info.SaveDetails();
                    return true;
                }
            }
            return false;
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
			this.list.Size = new System.Drawing.Size(651, 419);
			this.list.TabIndex = 3;
			// 
			// panExHelp
			// 
			this.panExHelp.Size = new System.Drawing.Size(743, 491);
			// 
			// panCtrls
			// 
			this.panCtrls.Size = new System.Drawing.Size(661, 483);
			// 
			// panButtons
			// 
			this.panButtons.Size = new System.Drawing.Size(70, 483);
			// 
			// frmProdProcGrid
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(743, 530);
			this.Name = "frmProdProcGrid";
			this.panExHelp.ResumeLayout(false);
			this.panCtrls.ResumeLayout(false);
			this.panCtrls.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}//end class
}//end ns
