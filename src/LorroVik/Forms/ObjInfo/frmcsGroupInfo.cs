/*
 * Edits a csGroupInfo record: SetValues fills name, description and parent from the group, and
 * ReadData writes the three field values back.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmcsGroupInfo : ObjEditForm
    {
        csGroupInfo grp;

        public frmcsGroupInfo(object obj)
            :base (OLManager.csGroups, obj)
        {
            InitializeComponent();

            grp = (csGroupInfo)obj;

            // Overrides the designer's lengths of 32767.
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120; 
        }

        protected override void SetValues()
        {
            fldName.Set(grp.name);
            fldDescr.Set(grp.descr);
            fldParent.Set(grp.parent);

            // Only when the group has an id is the parent search narrowed to grp_grpparent
            // criteria for that id.
            if (grp.id != Guid.Empty)
            {
                fldParent.sc = new SelectionCriteria(scType.grp_grpparent) { grpid = grp.id };
            }
        }

        public override void ReadData()
        {
            grp.name = fldName.Get();
            grp.descr = fldDescr.Get();
            grp.parent = fldParent.Get();
        }
    }
}
