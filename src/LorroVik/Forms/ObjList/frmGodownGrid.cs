/*
 * Lists godowns from OLManager.Godowns with the standard ObjListForm behaviour. It adds only a
 * feature access key and the grid's size and position.
 */
using System;
using System.ComponentModel;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public class frmGodownGrid : ObjListForm
    {
        private IContainer components = null;
        public frmGodownGrid(LorroVik.Engine.Forms.ObjListMode mode, Guid defValue, SelectionCriteria sc)
            : base(mode, OLManager.Godowns, defValue, sc)
        {
            InitializeComponent();
            // The key is set after InitializeComponent as the literal "Godown". The group and item
            // grids set their own keys the same way.
            FeatureAccessId = "Godown";
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panExHelp.SuspendLayout();
            panCtrls.SuspendLayout();
            this.SuspendLayout();
            // 
            // list
            // 
            this.list.Location = new System.Drawing.Point(5, 25);
            this.list.Size = new System.Drawing.Size(651, 389);
            this.list.TabIndex = 3;
            // 
            // frmGodownGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(743, 511);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "frmGodownGrid";
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
