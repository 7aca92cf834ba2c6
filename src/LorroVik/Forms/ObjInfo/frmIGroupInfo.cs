/*
 * Edits an IGroupInfo record through the ObjEditForm base, using OLManager.IGroups. SetValues
 * loads name, description and parent into the fields, and for a saved group it may lock the parent
 * field and narrows the parent search to the grp_grpparent criteria with the group's id. ReadData
 * writes the three fields back onto the same object.
 */
using System;
using GARTEVEX.Core.ObjList;
using Gartevex.Core.Common;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using Gartevex.LorroVik.Engine;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmIGroupInfo : Gartevex.LorroVik.Engine.Forms.ObjEditForm
    {
        IGroupInfo grp;

        public frmIGroupInfo(Object obj)
            : base(OLManager.IGroups, obj)
        {
            InitializeComponent();
            grp =(IGroupInfo)obj;

            // Set after InitializeComponent so they replace the designer's 32767.
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;
        }

        protected override void SetValues()
        {
            fldName.Set(grp.name);
            fldDescr.Set(grp.descr);
            fldParent.Set(grp.parent);

            // For a saved group, the parent stays editable only when GetIGroupUsedList returns
            // an empty list. Any other string is passed to Disable with "dm_no_ch_igrp_parent"
            // as the reason shown.
            if (grp.id != Guid.Empty)
            {
                string igu = OLManager.Items.GetIGroupUsedList(grp.id);
                if (!string.IsNullOrEmpty(igu))
                {
                    fldParent.Disable("dm_no_ch_igrp_parent", igu);
                }
            }

            if (grp.id != Guid.Empty)
            {
                fldParent.sc = new SelectionCriteria(scType.grp_grpparent);
                fldParent.sc.grpid = grp.id;
            }
        }

        public override void ReadData()
        {
            grp.name = fldName.Get();
            grp.descr = fldDescr.Get();
            // The parent is written back whether or not SetValues disabled its field.
            grp.parent = fldParent.Get();
        }
    }
}
