/*
 * Edits one role: it fills the name and description fields from the role, and reads them back into
 * it. It also keeps one UserAccess object, built from the role's access-rights string. Every
 * access button opens a modal dialog that is handed that same object, and ReadData turns it back
 * into the role's string.
 */
using System;
using System.Windows.Forms;

using GARTEVEX;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    public partial class frmRoleInfo : ObjEditForm
    {
        private RoleInfo role;
        private UserAccess ua;

        public frmRoleInfo(Object obj) : base(OLManager.Roles, obj)
        {
            InitializeComponent();
            // The object given to the base form is cast here, so anything other than a RoleInfo
            // throws InvalidCastException before the fields are set.
            role = (RoleInfo)obj;
            // Built once per form and shared by all seven dialogs, so each dialog starts from
            // whatever state earlier dialogs left.
            ua = new UserAccess(role.accessrights, role.IsAdmin());
            // Set after InitializeComponent, which assigns 32767 to both fields, so these limits
            // are the ones that apply.
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;
        }

        protected override void SetValues()
        {
            fldName.Set(role.name);
            fldDescr.Set(role.descr);
        }

        public override void ReadData()
        {
            role.name = fldName.Get();
            role.descr = fldDescr.Get();
            // Written on every ReadData, even when no dialog was opened.
            role.accessrights = ua.objtostr();
        }

        private void cmdMenuAccess_Click(object sender, EventArgs e)
        {
            Gartevex.LorroVik.Forms.User.frmMenuAccess ma = new Gartevex.LorroVik.Forms.User.frmMenuAccess(ua);
            ma.ShowDialog();
        }

        private void cmdVouAccess_Click(object sender, EventArgs e)
        {
            Gartevex.LorroVik.Forms.User.frmVouAccess vou = new Gartevex.LorroVik.Forms.User.frmVouAccess(ua);
            vou.ShowDialog();
        }

        private void cmdSbr_Click(object sender, EventArgs e)
        {
            Gartevex.LorroVik.Forms.User.frmSbrAccess ma = new Gartevex.LorroVik.Forms.User.frmSbrAccess(ua);
            ma.ShowDialog();
        }

        private void cmdCF_Click(object sender, EventArgs e)
        {
            Gartevex.LorroVik.Forms.User.frmCFAccess ma = new Gartevex.LorroVik.Forms.User.frmCFAccess(ua);
            ma.ShowDialog();
        }

        private void cmdBrowserAccess_Click(object sender, EventArgs e)
        {
            Gartevex.LorroVik.Forms.User.frmBrowserAccess b = new Gartevex.LorroVik.Forms.User.frmBrowserAccess(ua);
            b.ShowDialog();
        }

        private void cmdFeaturesAccess_Click(object sender, EventArgs e)
        {
            Gartevex.LorroVik.Forms.User.frmFeatureAccess b = new Gartevex.LorroVik.Forms.User.frmFeatureAccess(ua);
            b.ShowDialog();
        }

        private void cmdAccAccess_Click(object sender, EventArgs e)
        {
            Gartevex.LorroVik.Forms.User.frmAccAccess b = new Gartevex.LorroVik.Forms.User.frmAccAccess(ua);
            b.ShowDialog();
        }
    }
}
