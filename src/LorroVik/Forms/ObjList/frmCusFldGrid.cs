/*
 * Shows the custom field definitions from OLManager.CusFldDefs as a list form. Listing, adding,
 * editing and deleting all come from ObjListForm. This class only passes the list and its
 * constructor flags to the base and sets the size and position of the grid and button panels.
 */
using System;
using System.ComponentModel;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public class frmCusFldGrid : ObjListForm
    {
        private IContainer components = null;
        public frmCusFldGrid(LorroVik.Engine.Forms.ObjListMode mode, Guid defValue, SelectionCriteria sc)
            : base(mode, OLManager.CusFldDefs, defValue, sc, true, false, true, "")
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release its own
        /// controls.
        /// </summary>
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
            // panButtons
            // 
            this.panButtons.Size = new System.Drawing.Size(70, 401);
            // 
            // panAnch
            // 
            this.panAnch.Location = new System.Drawing.Point(669, 409);
            this.panAnch.Size = new System.Drawing.Size(70, 59);
            // 
            // frmCusFldGrid
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(743, 511);
            this.Name = "frmCusFldGrid";
            panExHelp.ResumeLayout(false);
            panCtrls.ResumeLayout(false);
            panCtrls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
