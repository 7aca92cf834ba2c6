/*
 * Edits a UserInfo in a form with name, description and role fields: the constructor caps field
 * lengths, SetValues fills the fields from the user, and ReadData writes them back.
 */
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.ObjInfo
{
    /// <summary>
    /// Информация о пользователе
    /// </summary>
    public partial class frmUserInfo : ObjEditForm
    {
        UserInfo usr; // пользователь

        /// <summary>
        /// Инициализация информации о пользователе
        /// </summary>
        /// <param name="obj">пользователь</param>
        public frmUserInfo( object obj )
            : base( OLManager.Users, obj )
        {
            InitializeComponent();
            // The cast throws if obj is not a UserInfo.
            usr = (UserInfo)obj;
            // Set after InitializeComponent so these limits replace the designer's 32767.
            fldName.MaxLength = 60;
            fldDescr.MaxLength = 120;
        }

        protected override void SetValues()
        {
            fldName.Set( usr.name );
            fldDescr.Set( usr.descr );
            fldRole.Set( usr.role );
        }

        public override void ReadData()
        {
            usr.name = fldName.Get();
            usr.descr = fldDescr.Get();
            usr.role = fldRole.Get();
        }
    }
}
