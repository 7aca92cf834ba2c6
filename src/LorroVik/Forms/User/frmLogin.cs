/*
 * Login dialog: on load it fills the user grid and preselects the company's recent user;
 * validation compares the typed password with the selected user's stored value, and ReadData hands
 * the selected id to the caller through result_SelectedUser.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using Gartevex.Engine;
using GARTEVEX.Core.OLHelper;

using Gartevex.LorroVik.Engine.Controls.acEditGrid;
using Gartevex.LorroVik.Engine.Fields;

using Gartevex.LorroVik.Engine.PanelFields;

namespace Gartevex.LorroVik.Forms.User
{
	public partial class frmLogin : af
  {
    public Guid result_SelectedUser;
		public frmLogin()
		{
			InitializeComponent();
      result_SelectedUser = Guid.Empty;
      // Caps password entry at 25 characters, overriding the designer's 32767.
      fldPassword.MaxLength = 25;

		}

		#region Events
		private void frmLogin_Load(object sender, EventArgs e)
		{
      UserList.Init(OLManager.Users.GetListForLogin(),null);
      Guid recentUser = Config.GetRecentUser(Company.info.id);
      if (recentUser != Guid.Empty)
      {
        UserList.SelectRow(recentUser);
      }
		}

		public override bool ValidateValues()
		{
      UserInfo ui;
      Guid id = UserList.GetSelectedGuid();
      if (id != Guid.Empty)
      {
        ui = (UserInfo)OLManager.Users.gcGet(id);
        // The typed text is turned into an integer by Util.PasswordToInt and compared with the
        // stored integer; a mismatch sets the field's Error text.
        if (Util.PasswordToInt(fldPassword.Get()) != ui.password)
          fldPassword.Error = "Incorrect password";
      }
			return true;
		}

		public override void ReadData()
		{
      result_SelectedUser = UserList.GetSelectedGuid();
		}

		private void UserList_aqDoubleClick(object id)
		{
			AcceptDialog();
		}
		#endregion
	}
}
