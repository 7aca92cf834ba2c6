/*
 * Shows the license user-limit error. The constructor stores the user list and the limit, and Load
 * puts both on screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Controls;
using Gartevex.LorroVik.Engine.PanelFields;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.Core.Common;
using System.Data.SqlServerCe;
using GARTEVEX.Core.Common;

namespace Gartevex.LorroVik.Forms.Comp
{
    public partial class frmMaxUsersError : af
    {
        private EditGridData userlist = null;
        private int maxusers;

        public frmMaxUsersError(EditGridData userlist, int maxusers)
        {
            this.userlist = userlist;
            this.maxusers = maxusers;
            InitializeComponent();
        }
        
        private void frmMaxUsersError_Load(object sender, EventArgs e)
        {
            // The string-table text overrides the designer default; a limit of 5 fills any {0}
            // slot, giving "maximum 5 users".
            smlMessage.SMLText = string.Format(StrTable.GetString("sml_max_activeusers"), maxusers );
            // Binds the grid to the stored list, passing no column definitions.
            lstUsers.Init((IGridData)userlist, (List<LccDef>)null);
        }
    }
}
