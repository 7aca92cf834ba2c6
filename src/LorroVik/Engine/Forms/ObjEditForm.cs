/*
 * Base edit form that keeps the object list and the object being edited, and checks the typed name
 * for duplicates before the dialog is accepted. PreAcceptData reads the edited object's public
 * "id" field by reflection and finds the form's field named "fldName". It then looks the name up
 * both in objList and in the database. A name found in the database but not in the list is loaded
 * into the list, and result_buffersUpdated is raised. A name owned by a different id blocks
 * acceptance. Otherwise the base check decides.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using GARTEVEX.Core.ObjList;

using Gartevex.Core.Common;
using Gartevex.LorroVik.Engine.Fields;
using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Forms.Accept;
using Gartevex.LorroVik.Engine.Common;
using Gartevex.LorroVik.Engine.Controls;

namespace Gartevex.LorroVik.Engine.Forms
{

    public class ObjEditForm : af
    {
        protected IObjList objList;
        /// <summary>
        /// The object being edited; PreAcceptData calls GetType on it unconditionally, so it must
        /// be non-null there, which only the two-argument constructor provides.
        /// </summary>
        protected object ei;

        /// <summary>
        /// Only ever set to true here, never cleared.
        /// </summary>
        public bool result_buffersUpdated;     //Update document buffers

        private System.ComponentModel.IContainer components = null;

        public ObjEditForm()
        {
            InitializeComponent();
        }


        public ObjEditForm(IObjList objList, object info)
        {
            this.objList = objList;
            this.ei = info;
            InitializeComponent();
        }


        //Check for duplicates in indexed list (use the object's id field and the name)
        //
        //  Precondition: Has a field named fldName (AqString)
        public override bool PreAcceptData()
        {
            Guid gid;   //id from database
            Guid pid;   //previous id for this edit
            Guid id = Guid.Empty;
            BaseField fName = null;

            // Type.GetField(string) finds public fields only, so an object that keeps its id in a
            // property or non-public field skips the whole duplicate check.
            FieldInfo pInfo = this.ei.GetType().GetField("id");
            if (pInfo != null)
            {
                // The field must hold a Guid or the unboxing cast throws.
                id = (Guid)pInfo.GetValue(this.ei);
            }

            foreach (BaseField f in this.GetFields(this))
            {
                if (f.Name == "fldName")
                {
                    fName = f;
                    break;
                }
            }

            if (fName != null && pInfo != null)
            {
                // fldName must be an AqString or this cast throws.
                String name = ((AqString)fName).Get();

                pid = this.objList.GetId(name);     //previous id for this edit
                gid = this.objList.GetIdFromDatabase(name); //id from database

                if (pid == Guid.Empty && gid != Guid.Empty)
                {
                    this.objList.gcGet(gid);
                    this.result_buffersUpdated = true;
                }

                // Example: editing id A with a name the database holds under id B blocks
                // acceptance; under A, or not in the database at all (gid empty), it passes.
                if (gid != Guid.Empty && gid != id)
                {
                    MsgBox.Show("e_dup", new Object[] { StrTable.GetString("on_" + this.objList.ObjName.ToLower()), name });
                    fName.Focus();
                    return false;
                }
            }

            return base.PreAcceptData();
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
            this.panExHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // panExHelp
            // 
            this.panExHelp.Location = new System.Drawing.Point(0, 39);
            this.panExHelp.Size = new System.Drawing.Size(525, 372);
            // 
            // panCtrls
            // 
            this.panCtrls.Location = new System.Drawing.Point(4, 4);
            this.panCtrls.Size = new System.Drawing.Size(430, 364);
            // 
            // panButtons
            // 
            this.panButtons.Location = new System.Drawing.Point(438, 4);
            this.panButtons.Size = new System.Drawing.Size(83, 364);
            // 
            // ObjEditForm
            // 
            this.aqButtons = "b_ok|b_cancel";
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(525, 411);
            this.ControlBox = false;
            this.Name = "ObjEditForm";
            this.panExHelp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }

}
