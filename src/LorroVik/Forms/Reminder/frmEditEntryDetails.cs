/*
 * Dialog that collects a comment and an assignee for a reminder entry; ReadData copies them into
 * the public comment and newassignee fields, which the caller reads after the dialog closes.
 */
using System;
using System.Windows.Forms;
using Gartevex.LorroVik.Engine.Forms;
using Gartevex.LorroVik.Engine.Fields;

using GARTEVEX.Core.OLHelper;
using GARTEVEX.Core.ObjList;

namespace Gartevex.LorroVik.Forms.Reminder
{
    public partial class frmEditEntryDetails : af
    {
        public string comment;
        public Guid newassignee;
        ReminderButton btn;
        ReminderInfo info;
        public frmEditEntryDetails(ReminderButton btn,ReminderInfo info)
        {
            this.info = info;
            this.btn = btn;
            newassignee = Guid.Empty;
            InitializeComponent();
            fldComments.MaxLength = 300;
         
        }
        private void frmEditEntryDetails_Load(object sender, EventArgs e)
        {
            bool isSecret = false;
            if (!isSecret)
            {
                fldAssignee.Visible = false;
                fldAssignee.IsFieldRequired = false;
                // Grows the comments box by the gap it gains before moving it, because Top must
                // still hold the old value here; with the designer values, 158 + (39 − 6) gives
                // 191.
                fldComments.Height += fldComments.Top - fldAssignee.Top;
                fldComments.Top = fldAssignee.Top;
            }
        }
        public override void ReadData()
        {
            comment = fldComments.Get();
            // With the assignee field hidden, the assignee comes from the ReminderButton instead.
            if (fldAssignee.Visible)
                newassignee = fldAssignee.Get();
            else newassignee =btn.newassignee;
        }
    }
}
