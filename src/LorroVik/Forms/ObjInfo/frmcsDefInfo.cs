/*
 * Edits a csDefInfo record. The constructor stores the record and the parent selection criteria,
 * SetValues copies name, description and parent into the fields, and ReadData copies them back.
 */
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmcsDefInfo : ObjEditForm
    {
        SelectionCriteria sc;
        csDefInfo cs;

        public frmcsDefInfo(object obj, SelectionCriteria sc)
            :base (OLManager.csDefs, obj)
        {
            InitializeComponent();


            this.sc = sc;
            cs = (csDefInfo)obj;

            // Caps the designer's lengths of 32767 at 60 and 120 characters.
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;

            fldParent.sc = sc;
            
        }

        /// <summary>
        /// Without criteria, the parent search uses SelectionCriteria.all.
        /// </summary>
        public frmcsDefInfo(object obj)
            :this (obj, SelectionCriteria.all)
        {

        }

        protected override void SetValues()
        {
            fldName.Set(cs.name);
            fldDescr.Set(cs.descr);
            fldParent.Set(cs.parent);
        }

        public override void ReadData()
        {
            cs.name = fldName.Get();
            cs.descr = fldDescr.Get();
            cs.parent = fldParent.Get();
        }

    }
}
