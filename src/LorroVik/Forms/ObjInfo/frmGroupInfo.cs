/*
 * Edits a group record through the ObjEditForm base, which is handed OLManager.Groups and the
 * object. The constructor keeps the object as a GroupInfo and loads the group's split definitions
 * once into cachedCsDef. SetValues fills the three fields and narrows the parent search, and
 * ReadData copies the fields back. A change of parent shows the "t_cs_split" button only when the
 * parent lies under GroupList.PDG_REVENUE, and ProcessButton opens frmCsDef on the cached list.
 */
using System;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.Common;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine;
using System.Collections.Generic;
using System.Data.SqlServerCe;


namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmGroupInfo : Gartevex.LorroVik.Engine.Forms.ObjEditForm
    {
        GroupInfo grp;
        /// <summary>
        /// Every frmCsDef opened from ProcessButton gets this same list instance; an unsaved group
        /// starts with an empty list.
        /// </summary>
        public List<csDefSplitInfo> cachedCsDef;

        public frmGroupInfo(Object obj)
            : base(OLManager.Groups, obj)
        {
            InitializeComponent();
            grp =(GroupInfo)obj;

            // These limits must come after InitializeComponent, which sets both fields to 32767.
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;

            // An empty id marks a group that has not been saved, so it has no stored split
            // definitions to load.
            if (grp.id != Guid.Empty)
            {
                cachedCsDef = OLManager.csDefSplits.LoadList(grp.id);
            }
            else
            {
                cachedCsDef = new List<csDefSplitInfo>();
            }
        }

        protected override void SetValues()
        {
            fldName.Set(grp.name);
            fldDescr.Set(grp.descr);
            fldParent.Set(grp.parent);
            if (grp.id != Guid.Empty)
            {
                // For a saved group, the parent search uses the grp_grpparent criteria with this
                // group's id.
                fldParent.sc = new SelectionCriteria(scType.grp_grpparent);
                fldParent.sc.grpid = grp.id;
            }
            // Called directly so the split button's visibility matches the loaded parent before
            // the user changes anything.
            fldParent_aqValueChanged();
        }

        public override void ReadData()
        {
            grp.name = fldName.Get();
            grp.descr = fldDescr.Get();
            grp.parent = fldParent.Get();
        }

        private void  fldParent_aqValueChanged()
        {
            // With no parent the button is hidden and IsUnder is never called.
            if (fldParent.Get() == Guid.Empty)
            {
                HideButton("t_cs_split");
                return;
            }

            if (OLManager.Groups.IsUnder(fldParent.Get(), GroupList.PDG_REVENUE))
            {
               ShowButton("t_cs_split");
            }
            else
            {
               HideButton("t_cs_split");
            }
        }

        public override void  ProcessButton(string btn)
        {
 	         switch (btn)
             {
                 case "t_cs_split":
                    frmCsDef frm = new frmCsDef(cachedCsDef, grp.noInheritCsSplit, fldParent.Get());
                    frm.ShowDialog();
                    // Only the no-inherit flag is read back from the dialog; the split list stays
                    // the cachedCsDef instance passed in.
                    grp.noInheritCsSplit = frm.noInheritCsSplit;
                    break;
             }
        }
    }
}
