/*
 * Dialog whose buttons and text follow Company.info's lock state when it opens. The constructor
 * offers Lock or Unlock, and SetValues describes the current state. ProcessButton calls
 * Company.Lock or Company.Unlock and then closes with OK.
 */
using System;

using Gartevex.LorroVik.Engine.Forms;

using GARTEVEX.Core.Common;
using GARTEVEX.Core.Database;
using GARTEVEX.Core.ObjList;
using GARTEVEX.Core.OLHelper;

namespace Gartevex.LorroVik.Forms.Comp
{
    /// <summary>
    /// Locks the open company, so that it opens read-only from then on, or unlocks it. A lock keeps
    /// who set it, when, and the remark given.
    /// </summary>
    public partial class frmCompLock : af
    {
        public frmCompLock()
        {
            InitializeComponent();
            // The buttons are chosen once, when the dialog is built, from the lock state at that
            // moment.
            SetButtons(Company.info.isLocked ? "b_unlock|b_cancel" : "b_lock|b_cancel");
        }

        protected override void SetValues()
        {
            if (Company.info.isLocked)
            {
                // Each part is left out when its value is unset: a lockedOn of DataBase.MinDate
                // drops the date, and an empty lockedBy drops the user.
                lblStatus.Text = "The company is locked" +
                    (Company.info.lockedOn != DataBase.MinDate ? " since " + Util.DateTimeToStringDisp(Company.info.lockedOn) : "") +
                    (Company.info.lockedBy != Guid.Empty ? " by " + OLManager.Users.GetName(Company.info.lockedBy) : "") + ".";
                fldRemark.Set(Company.info.lockRemark);
                // A stored remark is shown but cannot be edited. Only a new lock takes a remark.
                fldRemark.Disable();
            }
            else
            {
                lblStatus.Text = "The company is not locked. A locked company opens in read-only mode.";
            }
        }

        public override void ProcessButton(string btn)
        {
            switch (btn)
            {
                case "b_lock":
                    Company.Lock(fldRemark.Get());
                    CloseAndOK();
                    break;

                case "b_unlock":
                    Company.Unlock();
                    CloseAndOK();
                    break;

                // Any other button, such as b_cancel, is handled by the base form.
                default:
                    base.ProcessButton(btn);
                    break;
            }
        }
    }
}
