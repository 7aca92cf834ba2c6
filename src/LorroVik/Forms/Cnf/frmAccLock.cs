/*
 * Dialog for one account's lock date, where DataBase.MinDate means unlocked. Load shows the
 * current state and pre-fills a locked date. OK stores the date field into info, asking first when
 * this would clear an existing lock. The unlock button clears the lock after a prompt and closes.
 */
using System;
using System.Windows.Forms;

using Gartevex.Core.Common;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Common;

namespace Gartevex.LorroVik.Forms.Cnf
{
    public partial class frmAccLock : af
    {
        AccountInfo info;

        public frmAccLock(AccountInfo info)
        {
            InitializeComponent();

            fldDate.ReferanceDate = UserConfigManager.config.CurDate;

            this.info = info;
            _VidNames.Insert(0, "lock");
            HelpTag = "bg_lock";
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_unlock":
                    // The lock is cleared only when the prompt returns 0.
                    if (MsgBox.Show("y_unlock_acc") == 0)
                    {
                        info.lockdate = DataBase.MinDate;
                        this.Close();
                    }
                    break;
                default:
                    base.ProcessButton(btn);
                    break;
            }
        }

        public override bool CanAcceptData()
        {
            // Asks only when a blank date would remove an existing lock. Any answer other than 0
            // keeps the dialog open with info unchanged.
            if (info.lockdate != DataBase.MinDate && fldDate.Get() == DataBase.MinDate)
                if (MsgBox.Show("y_unlock_acc") != 0)
                    return false;

            info.lockdate = fldDate.Get();

            return base.CanAcceptData();
        }

        private void frmAccLock_Load(object sender, EventArgs e)
        {
            string smlstr;

            if (info.lockdate == DataBase.MinDate)
            {
                smlstr = StrTable.GetString("sml_acc_unlocked");
                // With no lock there is nothing to unlock, so that button is hidden and the date
                // field keeps its default.
                HideButton("b_unlock");
            }
            else
            {
                smlstr = String.Format(StrTable.GetString("sml_acc_locked"), Util.DateToStringDisp(info.lockdate));
                fldDate.Set(info.lockdate);
            }

            lockStat.Text = smlstr;
        }
    }
}
