/*
 * Keeps each tax group's entry rows in step with its dialog. After an add it stores the
 * frmTaxGroupInfo list under the new group's id, after an edit it replaces those rows, and after a
 * delete it removes them.
 */
using System;
using System.Windows.Forms;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Forms.ObjInfo;

namespace Gartevex.LorroVik.Forms.ObjList
{
    public class frmTaxGroupGrid : ObjListForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The tax group list is passed as the list, using the four-argument base constructor with
        /// add, edit and delete buttons.
        /// </summary>
        public frmTaxGroupGrid(ObjListMode mode, Guid defValue, SelectionCriteria sc)
            : base(mode, (IObjList)OLManager.TaxGroups, defValue, sc)
        {
            InitializeComponent();
        }

        protected override void AddedObjectUsingDialog(Form frm, object obj)
        {
            frmTaxGroupInfo tgi = frm as frmTaxGroupInfo;
            TaxGroupInfo t = obj as TaxGroupInfo;
            // Nothing is stored unless the dialog is a frmTaxGroupInfo and the object a
            // TaxGroupInfo.
            if (tgi != null && t != null)
                OLManager.TaxGroups.AddEntries(t.id, tgi.list);
        }

        protected override void EditedObjectUsingDialog(Form frm, object obj)
        {
            frmTaxGroupInfo tgi = frm as frmTaxGroupInfo;
            TaxGroupInfo t = obj as TaxGroupInfo;
            if (tgi != null && t != null)
            {
                // Deleting first makes the dialog's list replace the stored rows rather than add
                // to them.
                OLManager.TaxGroups.DeleteEntries(t.id);
                OLManager.TaxGroups.AddEntries(t.id, tgi.list);
            }
        }

        protected override void DeletedObject(object obj)
        {
            TaxGroupInfo t = obj as TaxGroupInfo;
            if (t != null)
            {
                // Runs after the group itself is deleted in the base delete paths.
                OLManager.TaxGroups.DeleteEntries(t.id);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "frmTaxGroupGrid";
        }
    }
}
