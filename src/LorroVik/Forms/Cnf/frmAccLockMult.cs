/*
 * Sets or clears the lock date on a batch of accounts given by id. Load shows how many accounts
 * are selected. Lock checks that a date was entered. Both buttons hand the id list and a date to
 * eng.BGProc with SetLockDateBG as the worker, then close the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Gartevex.Core.Common;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.OLHelper;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Forms.Cnf
{
    public partial class frmAccLockMult : af
    {
        List<Guid> ids;

        public frmAccLockMult(List<Guid> ids)
        {
            this.ids = ids;
            InitializeComponent();

            fldDate.ReferanceDate = UserConfigManager.config.CurDate;

            _VidNames.Insert(0, "lock");
            HelpTag = "bg_lock";
        }

        private void frmAccLockMult_Load(object sender, EventArgs e)
        {
            string smlstr = String.Format(StrTable.GetString("sml_sel_accs"), ids.Count);
            lockInfo.SMLText = smlstr;
        }

        private static void SetLockDateBG(object sender, DoWorkEventArgs e)
        {
            // Reads its arguments by the keys "ids" and "date" that both click handlers put in the
            // dictionary. The date is unboxed, so it has to be stored as a DateTime.
            DateTime dt = (DateTime)((Dictionary<string, object>)e.Argument)["date"];
            List<Guid> ids = (List<Guid>)((Dictionary<string, object>)e.Argument)["ids"];

            AqProgress obj = (AqProgress)sender;

            // The progress total is the id count, and each id advances it once, found or not. With
            // three ids and one missing account, two accounts are saved and three steps complete.
            obj.BeginStep(ids.Count);

            foreach (Guid g in ids)
            {
                AccountInfo info = (AccountInfo)OLManager.Accounts.gcGet(g);
                if (info != null)
                {
                    info.lockdate = dt;
                    OLManager.Accounts.gcSet(info);
                }

                obj.DoneOneMore();
            }
        }

        private void cmdLock_Click(object sender, EventArgs e)
        {
            DateTime dt = fldDate.Get();
            fldDate.Error = "";

            // MinDate is the unlocked value, so it is reported here as a blank field and locking
            // never writes it.
            if (dt != DataBase.MinDate)
            {
                eng.BGProc(
                    "Locking Accounts",
                    new string[] { "Locking Accounts", },
                    new Dictionary<string, object>()
                {
                    { "ids", ids },
                    { "date", dt },
                },
                new DoWorkEventHandler(SetLockDateBG), false)
                ;
                this.Close();
            }
            else
            {
                fldDate.Error = String.Format(StrTable.GetString("err_blank_fld"), fldDate.GetLabelText());
                fldDate.Focus();
            }
        }

        private void cmdUnlock_Click(object sender, EventArgs e)
        {
            // Unlocking reuses the same worker and writes DataBase.MinDate, the value frmAccLock
            // treats as unlocked.
            eng.BGProc(
                "Unlocking Accounts",
                new string[] { "Unlocking Accounts", },
                new Dictionary<string, object>()
                {
                    { "ids", ids },
                    { "date", DataBase.MinDate },
                },
            new DoWorkEventHandler(SetLockDateBG), false)
            ;
            this.Close();
        }
    }
}
