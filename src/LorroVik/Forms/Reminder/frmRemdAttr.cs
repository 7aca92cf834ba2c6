/*
 * Dialog that edits a ReminderInfo's subject, assignee, due date, reminder day count and public
 * flag in place: SetValues loads the object's values into the fields, and ReadData writes them
 * back to the same object.
 */
using System;
using System.Windows.Forms;

using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;
using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Reminder
{
    public partial class frmRemdAttr : af
    {
        ReminderInfo info;
        public frmRemdAttr(ReminderInfo info)
        {
            this.info = info;
            InitializeComponent();
            // Overrides the designer's 32767 limit, so subjects hold at most 80 characters.
            this.fldSubject.MaxLength = 80;
            _VidNames.Insert(0, "reminders");
            HelpTag = "bg_reminders";
            
        }
        protected override void SetValues()
        {
            fldSubject.Set(info.subject);
            fldAssignee.Set(info.assignee);
            fldDate.Set(info.duedate);
            fldRemindDays.Set(info.remdDays);
            fldIsPublic.Set(info.ispublic);
        }
        public override void ReadData()
        {
            info.subject = fldSubject.Get();
            // A blank assignee defaults to the currently selected user rather than staying empty.
            if (fldAssignee.FldIsBlank() )
                info.assignee = OLManager.Users.SelectedUserId;
            else
                info.assignee = fldAssignee.Get();

            // A blank due date becomes the current date and time.
            if (fldDate.FldIsBlank() )
                info.duedate = DateTime.Now;
            else
                info.duedate = fldDate.Get();

            info.remdDays = fldRemindDays.Get();
            info.ispublic = fldIsPublic.Get();
        }
    }
}
