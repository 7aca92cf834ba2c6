/*
 * Shows the user list of OLManager.Users, keeping the base list form's buttons and behaviour
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Forms;


namespace Gartevex.LorroVik.Forms.ObjList
{
    public class frmUserGrid : ObjListForm
    {
        private System.ComponentModel.IContainer components;

        public frmUserGrid(ObjListMode mode, Guid defValue, SelectionCriteria sc) :
            base(mode, OLManager.Users, defValue, sc)
        {
            InitializeComponent();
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
        /// Creates components, which Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "frmUserGrid";
        }

        #endregion
    }
}
